using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using WindowsFormsApplication1;
using Xunit;

namespace Tests
{
    /// <summary>The viewer's jobs through its own form, against the device stand-in.</summary>
    public class ViewerTests : IDisposable
    {
        readonly Geraet geraet = new Geraet();
        readonly Dialoge dialoge = new Dialoge(Dateiname);
        readonly GUI gui = new GUI();
        static string gewaehlteDatei;

        DataGridView Tabelle { get { return Hilfe.Feld<DataGridView>(gui, "dataGridView1"); } }

        /// <summary>Answers a file dialog with gewaehlteDatei.</summary>
        static bool Dateiname(Form dialog)
        {
            if (gewaehlteDatei == null) return false;
            Control name = Alle(dialog).OfType<ComboBox>().FirstOrDefault(c => c.DropDownStyle == ComboBoxStyle.DropDown);
            if (name == null) return false;
            name.Text = gewaehlteDatei;
            dialog.AcceptButton.PerformClick();
            return true;
        }

        static System.Collections.Generic.IEnumerable<Control> Alle(Control c)
        {
            foreach (Control kind in c.Controls)
            {
                yield return kind;
                foreach (Control enkel in Alle(kind)) yield return enkel;
            }
        }

        public ViewerTests()
        {
            gewaehlteDatei = null;
            File.Delete(Path.Combine(Application.StartupPath, "ini.txt"));
        }

        public void Dispose()
        {
            gui.Dispose();
            dialoge.Dispose();
            geraet.Dispose();
        }

        void Starte()
        {
            gui.Show();
            Hilfe.Warte(() => Tabelle.Rows.Count == 3);
        }

        void Klicke(int zeile)
        {
            Hilfe.Rufe(gui, "ermittleZeilennummerInDataGridView", Tabelle, new DataGridViewCellMouseEventArgs(1, zeile, 5, 5, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0)));
        }

        Chart Diagramm(string name) { return Hilfe.Feld<Chart>(gui, name); }

        [Fact]
        public void StartLaedtJedeMessungDesGeraetsInDieTabelle()
        {
            Starte();

            Assert.Equal("20.03.2026 - 14:05:09", Tabelle.Rows[0].Cells["Messung"].Value);
            Assert.Equal("02.04.2026 - 16:45:30", Tabelle.Rows[2].Cells["Messung"].Value);
            Assert.Equal("320", Tabelle.Rows[0].Cells["UVA_BesSt"].Value);
            Assert.Equal("494", Tabelle.Rows[0].Cells["Gesamt_BesSt"].Value);
            Assert.Equal("5500", Tabelle.Rows[2].Cells["UVA_BesDo"].Value);
            Assert.Equal("200 ms (h)", Tabelle.Rows[1].Cells["Integrationszeit"].Value);
            Assert.Equal("UVpad - FW1.3.3 - SW1.1.19", gui.Text);
        }

        [Fact]
        public void StartLegtIniDateiAnUndNimmtIhreBereichsnamen()
        {
            Starte();
            string ini = Path.Combine(Application.StartupPath, "ini.txt");
            Assert.Contains("Name UVrange_E2: UVA", File.ReadAllLines(ini));

            File.WriteAllText(ini, File.ReadAllText(ini).Replace("E2: UVA", "E2: UVA1"));
            Hilfe.Rufe(gui, "btnVerbinden_Click", gui, EventArgs.Empty);
            Hilfe.Warte(() => Tabelle.Rows.Count == 3);

            Assert.Equal("UVA1", Tabelle.Columns["UVA_BesSt"].HeaderText);
        }

        [Fact]
        public void KlickAufZeileZeichnetSieInAlleVierDiagrammeUndEinZweiterNimmtSieHeraus()
        {
            Starte();

            Klicke(0);
            Assert.Equal(511, Diagramm("chartSpectrum").Series[0].Points.Count);
            Assert.NotEmpty(Diagramm("chartSpectrum2").Series[0].Points);
            Assert.Equal(480, Diagramm("chartSpectrum2").Series[10].Points.Count);
            Assert.Equal(5, Diagramm("chartSpectrum3").Series[0].Points.Count);
            Assert.Equal(5, Diagramm("chartSpectrum4").Series[0].Points.Count);
            Color farbe = Diagramm("chartSpectrum").Series[0].Color;
            Assert.Equal(farbe, Tabelle[0, 0].Style.BackColor);
            Assert.True(Diagramm("chartSpectrum").Series[0].IsVisibleInLegend);

            Klicke(0);
            Assert.Single(Diagramm("chartSpectrum").Series[0].Points);
            Assert.False(Diagramm("chartSpectrum").Series[0].IsVisibleInLegend);
        }

        [Fact]
        public void ZoomDesVerlaufsUeberDieXFelderAendertSpitzeUndDosis()
        {
            Starte();
            Klicke(0);
            TextBox dosis = Hilfe.Feld<TextBox>(gui, "textBox_UVA_Dosis");
            string vorher = dosis.Text;

            foreach (string box in new[] { "textBox_xmin", "textBox_ymin", "textBox_ymax" }) Hilfe.Feld<TextBox>(gui, box).Text = box == "textBox_ymax" ? "500" : "0";
            TextBox xmax = Hilfe.Feld<TextBox>(gui, "textBox_xmax");
            xmax.Text = "10";
            Hilfe.Rufe(gui, "CheckZoom", xmax, new KeyPressEventArgs((char)Keys.Return));

            Assert.Equal(10, Diagramm("chartSpectrum2").ChartAreas[0].AxisX.Maximum);
            Assert.NotEqual(vorher, dosis.Text);
        }

        [Fact]
        public void DiagrammWirdAlsBildGespeichert()
        {
            Starte();
            Klicke(0);
            gewaehlteDatei = Hilfe.NeueDatei(".jpg");

            Hilfe.Rufe(gui, "btnCharts_Click", gui, EventArgs.Empty);

            using (Image bild = Image.FromFile(gewaehlteDatei)) Assert.Equal(Diagramm("chartSpectrum").Width, bild.Width);
        }

        [Fact]
        public void SpracheWechseltBeschriftungenSpaltenUndDiagrammtitel()
        {
            Starte();
            Button en = Hilfe.Feld<Button>(gui, "btn_EN"), de = Hilfe.Feld<Button>(gui, "btn_DE");
            string deutsch = Hilfe.Feld<Button>(gui, "btnVerbinden").Text;

            Klicke(0);
            Klicke(1);

            en.PerformClick();
            Assert.NotEqual(deutsch, Hilfe.Feld<Button>(gui, "btnVerbinden").Text);
            Assert.Equal("Measurement", Tabelle.Columns["Messung"].HeaderText);
            Assert.StartsWith("Irradiance for", Diagramm("chartSpectrum2").Legends[0].Title);
            Assert.Equal("Total", Hilfe.Feld<DataPoint>(gui, "mess1_Ges_Staerke").AxisLabel);

            de.PerformClick();
            Assert.Equal(deutsch, Hilfe.Feld<Button>(gui, "btnVerbinden").Text);
            Assert.Equal("Messung", Tabelle.Columns["Messung"].HeaderText);
            Assert.Equal("Gesamt", Hilfe.Feld<DataPoint>(gui, "mess1_Ges_Staerke").AxisLabel);
        }
    }
}
