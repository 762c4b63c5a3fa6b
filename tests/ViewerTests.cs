/*
 * Drives the viewer form against a Geraet device and checks the results in its grid, charts, files
 * and dialog texts. It calls the form's private handlers by name through Hilfe instead of sending
 * real mouse and key input. Dialogs are caught by Dialoge, which fills each one through
 * Hilfe.Eingeben with the static eingabe or datei value, so a test sets that value before the
 * action that opens a dialog. ViewerTests use an unaltered Geraet whose data yields three grid
 * rows. ViewerGeraetedatenTests build their device per test from altered data text, or answer on a
 * FremderPort, and only then create the GUI.
 */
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
        /// <summary>
        /// A field initializer cannot refer to an instance field, so the value handed to dialogs
        /// lives in the static eingabe. xUnit builds a new instance for each test, which is why the
        /// constructor resets it.
        /// </summary>
        readonly Dialoge dialoge = new Dialoge(f => Hilfe.Eingeben(f, eingabe));
        readonly GUI gui = new GUI();
        static string eingabe;

        DataGridView Tabelle { get { return Hilfe.Feld<DataGridView>(gui, "dataGridView1"); } }

        public ViewerTests()
        {
            // eingabe is static and outlives each test, so a value left over from the previous
            // test would otherwise answer this test's dialogs.
            eingabe = null;
            // Removing ini.txt makes the viewer write a fresh one at start, which
            // StartLegtIniDateiAnUndNimmtIhreBereichsnamen then reads.
            File.Delete(Path.Combine(Application.StartupPath, "ini.txt"));
        }

        public void Dispose()
        {
            geraet.Dispose();
            Hilfe.Pause(300);
            gui.Close();
            gui.Dispose();
            dialoge.Dispose();
        }

        void Starte()
        {
            gui.Show();
            // Three rows is the number of measurements in the unaltered device data, so this waits
            // until the viewer has read them all.
            Hilfe.Warte(() => Tabelle.Rows.Count == 3);
        }

        void Klicke(int zeile)
        {
            // Calls the grid's click handler directly with a left click at column 1 of the given
            // row. In the tests below, a first click on a row draws it and a second click removes
            // it.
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

            // Renaming the range in the file and reconnecting shows that the column header text is
            // read from ini.txt at each connect, not only at first start.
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
            // 511 points in the spectrum and 480 in series 10 of chartSpectrum2 are the counts
            // this measurement yields. The grid row takes the colour of its series, so row and
            // curve can be matched by eye.
            Assert.Equal(511, Diagramm("chartSpectrum").Series[0].Points.Count);
            Assert.NotEmpty(Diagramm("chartSpectrum2").Series[0].Points);
            Assert.Equal(480, Diagramm("chartSpectrum2").Series[10].Points.Count);
            Assert.Equal(5, Diagramm("chartSpectrum3").Series[0].Points.Count);
            Assert.Equal(5, Diagramm("chartSpectrum4").Series[0].Points.Count);
            Color farbe = Diagramm("chartSpectrum").Series[0].Color;
            Assert.Equal(farbe, Tabelle[0, 0].Style.BackColor);
            Assert.True(Diagramm("chartSpectrum").Series[0].IsVisibleInLegend);

            Klicke(0);
            // After removal one point is left rather than none, and the series drops out of the
            // legend.
            Assert.Single(Diagramm("chartSpectrum").Series[0].Points);
            Assert.False(Diagramm("chartSpectrum").Series[0].IsVisibleInLegend);
        }

        [Fact]
        public void MausradZoomtDasSpektrumUndRechtsklickSetztZurueck()
        {
            Starte();
            Klicke(0);
            Chart spektrum = Diagramm("chartSpectrum");
            AxisScaleView ansicht = spektrum.ChartAreas[0].AxisX.ScaleView;
            double breite = ansicht.ViewMaximum - ansicht.ViewMinimum;

            // A wheel delta of 120 is one notch, which halves the visible x range. A right
            // mouse-up then restores the width seen before zooming.
            Hilfe.Rufe(spektrum, "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 300, 200, 120));
            Assert.Equal(breite / 2, ansicht.ViewMaximum - ansicht.ViewMinimum, 6);

            Hilfe.Rufe(spektrum, "OnMouseUp", new MouseEventArgs(MouseButtons.Right, 1, 300, 200, 0));
            Assert.Equal(breite, ansicht.ViewMaximum - ansicht.ViewMinimum, 6);
        }

        [Fact]
        public void AuswahlAufhebenNimmtAlleMessungenAusDenDiagrammen()
        {
            Starte();
            Klicke(0);
            Klicke(2);

            Hilfe.Rufe(gui, "btnUncheck_Click", gui, EventArgs.Empty);

            // After clearing, no row stays marked, and each of the first ten series holds at most
            // one point, the same state a second click on a row leaves.
            Assert.DoesNotContain(Tabelle.Rows.Cast<DataGridViewRow>(), r => Convert.ToString(r.Cells["Export_Marker"].Value) == "True");
            Assert.True(Diagramm("chartSpectrum").Series.Take(10).All(reihe => reihe.Points.Count <= 1));
        }

        [Fact]
        public void ZoomDesVerlaufsUeberDieXFelderAendertSpitzeUndDosis()
        {
            Starte();
            Klicke(0);
            TextBox dosis = Hilfe.Feld<TextBox>(gui, "textBox_UVA_Dosis");
            string vorher = dosis.Text;

            // All four zoom limits are filled so CheckZoom has numbers to parse. The asserts
            // expect the x axis to end at xmax = 10, and the dose over the shorter span to differ
            // from before.
            foreach (string box in new[] { "textBox_xmin", "textBox_ymin", "textBox_ymax" }) Hilfe.Feld<TextBox>(gui, box).Text = box == "textBox_ymax" ? "500" : "0";
            TextBox xmax = Hilfe.Feld<TextBox>(gui, "textBox_xmax");
            xmax.Text = "10";
            Hilfe.Rufe(gui, "CheckZoom", xmax, new KeyPressEventArgs((char)Keys.Return));

            Assert.Equal(10, Diagramm("chartSpectrum2").ChartAreas[0].AxisX.Maximum);
            Assert.NotEqual(vorher, dosis.Text);
        }

        [Fact]
        public void EnterImZoomfeldGiltAuchWennEinAnderesLeerIst()
        {
            Starte();
            Klicke(0);
            Hilfe.Feld<TextBox>(gui, "textBox_xmin").Text = "";
            TextBox xmax = Hilfe.Feld<TextBox>(gui, "textBox_xmax");
            xmax.Text = "10";

            // OnKeyPress goes through the text box's own KeyPress event, so this also checks that
            // the handler is wired to the box. It further checks that an empty xmin does not block
            // the zoom.
            Hilfe.Rufe(xmax, "OnKeyPress", new KeyPressEventArgs((char)Keys.Return));

            Assert.Equal(10, Diagramm("chartSpectrum2").ChartAreas[0].AxisX.Maximum);
        }

        [Fact]
        public void DiagrammWirdAlsBildGespeichert()
        {
            Starte();
            Klicke(0);
            // The save dialog is answered with this new path, so the image read below is the file
            // the viewer wrote.
            eingabe = Hilfe.NeueDatei(".jpg");

            Hilfe.Rufe(gui, "btnCharts_Click", gui, EventArgs.Empty);

            using (Image bild = Image.FromFile(eingabe)) Assert.Equal(Diagramm("chartSpectrum").Width, bild.Width);
        }

        [Fact]
        public void SpracheWechseltBeschriftungenSpaltenUndDiagrammtitel()
        {
            Starte();
            Button en = Hilfe.Feld<Button>(gui, "btn_EN"), de = Hilfe.Feld<Button>(gui, "btn_DE");
            string deutsch = Hilfe.Feld<Button>(gui, "btnVerbinden").Text;

            // Two rows are drawn before switching, so the legend title and the per-measurement
            // data points have labels that the switch must change.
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

        /// <summary>
        /// One click handler serves both export buttons and tells them apart by the sender. A null
        /// result means no file was written, as when the export is refused.
        /// </summary>
        string Exportiere(string knopf)
        {
            eingabe = Hilfe.NeueDatei(".csv");
            Hilfe.Rufe(gui, "btnExport_Click", Hilfe.Feld<Button>(gui, knopf), EventArgs.Empty);
            return File.Exists(eingabe) ? File.ReadAllText(eingabe) : null;
        }

        [Fact]
        public void ExportSchreibtAlleOderDieMarkiertenMessungen()
        {
            Starte();

            string alle = Exportiere("btnExport_Alle");
            Assert.Contains("20.03.2026", alle);
            Assert.Contains("02.04.2026", alle);

            // Row 1 holds the 21.03.2026 measurement, so the marked export contains it and not row
            // 0's date.
            Klicke(1);
            string markiert = Exportiere("btnExport_Markiert");
            Assert.Contains("21.03.2026", markiert);
            Assert.DoesNotContain("20.03.2026", markiert);
        }

        [Fact]
        public void ExportDerMarkiertenOhneMarkierungMeldetDas()
        {
            Starte();

            // With nothing marked, no file appears and the user gets a message instead.
            Assert.Null(Exportiere("btnExport_Markiert"));
            Assert.Contains(dialoge.Texte, t => t.Contains("mindestens eine Messung"));
        }

        [Fact]
        public void SpeicherLoeschenLeertDasGeraet()
        {
            Starte();
            // Setting Ja answers the confirmation with yes, so the memory is cleared. The next
            // connect then finds no measurements and reports that in a dialog.
            dialoge.Ja = true;

            Hilfe.Rufe(gui, "speicherUvpadLoeschen", gui, EventArgs.Empty);
            Hilfe.Rufe(gui, "btnVerbinden_Click", gui, EventArgs.Empty);
            Hilfe.Warte(() => dialoge.Texte.Any(t => t.Contains("Keine Messungen")));

            Assert.Equal(0, Tabelle.Rows.Count);
        }

        [Fact]
        public void InfoZeigtDieDatenDesHeaders()
        {
            Starte();

            Hilfe.Rufe(gui, "btnInfo_Click", gui, EventArgs.Empty);

            // Info shows its text in a dialog, so the last captured dialog text is checked for
            // each header item.
            string info = dialoge.Texte.Last();
            foreach (string teil in new[] { "UVpad", "A7K2", "1.3.3", "1.1.19", "15.03.2026", "15.03.2028", "3/50", "Erythem", "Blaulicht" })
                Assert.Contains(teil, info);
        }

        [Fact]
        public void KommentarStehtInDerTabelleUndImExport()
        {
            Starte();
            eingabe = "Probe A";

            // Clicking column 15 opens an input dialog, which is answered with eingabe, and the
            // text lands in that cell of row 1.
            Hilfe.Rufe(gui, "dataGridView1_CellMouseClick", Tabelle, new DataGridViewCellMouseEventArgs(15, 1, 5, 5, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0)));

            Assert.Equal("Probe A", Tabelle[15, 1].Value);
            Assert.Contains("Probe A", Exportiere("btnExport_Alle"));
        }

        [Fact]
        public void NachDemAdminPasswortSpeichertStrgShiftSDieRohdaten()
        {
            Starte();
            Control reiter = Hilfe.Feld<TabControl>(gui, "tabControl1");
            // An empty answer is given to the dialog that Ctrl+Shift+P opens. After it the admin
            // button shows, and Ctrl+Shift+S can save the raw data.
            eingabe = "";
            Hilfe.Rufe(gui, "KeyDown_Clicked", reiter, new KeyEventArgs(Keys.Control | Keys.Shift | Keys.P));
            Assert.True(Hilfe.Feld<Button>(gui, "btnAnlagenmode").Visible);

            eingabe = Hilfe.NeueDatei(".ost");
            Hilfe.Rufe(gui, "KeyDown_Clicked", reiter, new KeyEventArgs(Keys.Control | Keys.Shift | Keys.S));

            // The raw file holds one byte per line as two hex digits, and it has at least 320003
            // lines.
            string[] zeilen = File.ReadAllLines(eingabe);
            Assert.Equal("41", zeilen[0]);
            Assert.Equal("20", zeilen[320002]);
        }

        [Fact]
        public void KlickAufDasLogoGibtDieAdresseAnDenBrowser()
        {
            Starte();
            string protokoll = Hilfe.NeueDatei(".txt");
            Environment.SetEnvironmentVariable("IEXPLORE_PROTOKOLL", protokoll);
            // Putting Hilfe.Ausgabe first on PATH makes the program the viewer starts be looked up
            // there first. IEXPLORE_PROTOKOLL names the file the test waits for, whose text must
            // begin with an http address.
            Environment.SetEnvironmentVariable("PATH", Hilfe.Ausgabe + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH"));

            Hilfe.Rufe(gui, "geheAufHomepage", gui, EventArgs.Empty);

            Hilfe.Warte(() => File.Exists(protokoll));
            Assert.StartsWith("http://", File.ReadAllText(protokoll));
        }

        [Fact]
        public void AnlagenModeStartetDasConfigTool()
        {
            // Lists the ids of processes whose command line in the Linux /proc file system
            // contains Config Tool.exe. A process can end between listing and reading, so an
            // IOException counts as no match.
            Func<int[]> configTools = () => Directory.GetDirectories("/proc").Where(p => Path.GetFileName(p).All(char.IsDigit))
                .Where(p => { try { return File.ReadAllText(Path.Combine(p, "cmdline")).Contains("Config Tool.exe"); } catch (IOException) { return false; } })
                .Select(p => int.Parse(Path.GetFileName(p))).ToArray();
            int[] vorher = configTools();

            Hilfe.Rufe(gui, "btnAnlagenmode_Click", gui, EventArgs.Empty);

            // Only processes that were not running before count. The list is taken again after
            // three seconds, so each one started by then is ended.
            Hilfe.Warte(() => configTools().Except(vorher).Any());
            Hilfe.Pause(3000);
            int[] gestartet = configTools().Except(vorher).ToArray();
            Assert.NotEmpty(gestartet);
            foreach (int id in gestartet) System.Diagnostics.Process.GetProcessById(id).Kill();
        }
    }

    /// <summary>The viewer against devices whose data differ from the sample: an empty slot, large values, no measurements, no header.</summary>
    public class ViewerGeraetedatenTests : IDisposable
    {
        /// <summary>
        /// datei is static for the same reason as eingabe: a field initializer cannot reach an
        /// instance field.
        /// </summary>
        readonly Dialoge dialoge = new Dialoge(f => Hilfe.Eingeben(f, datei));
        static string datei;
        Geraet geraet;
        GUI gui;

        DataGridView Tabelle { get { return Hilfe.Feld<DataGridView>(gui, "dataGridView1"); } }

        public void Dispose()
        {
            // geraet stays null in the test that answers through a FremderPort instead.
            if (geraet != null) geraet.Dispose();
            // UVPAD_PORTS is cleared so the next test does not start with a value left over.
            Environment.SetEnvironmentVariable("UVPAD_PORTS", null);
            Hilfe.Pause(300);
            gui.Close();
            gui.Dispose();
            dialoge.Dispose();
        }

        void Starte(Func<string, string> aendern)
        {
            // The device is built from the altered data text before the GUI exists, so the viewer
            // finds it when it starts.
            geraet = new Geraet(aendern);
            gui = new GUI();
            gui.Show();
        }

        static string LeererErsterPlatz(string daten)
        {
            // Puts an empty slot before the first measurement, so the grid gets four rows instead
            // of three and every real measurement moves down by one.
            return daten.Insert(daten.IndexOf("[messung]"), "[messung]\nleer=ja\n\n");
        }

        int Meldungen(string text) { return dialoge.Texte.Count(t => t.Contains(text)); }

        [Fact]
        public void LeererErsterPlatzGrosseWerteUndVerlaufsfaktorWerdenGelesen()
        {
            // 3000000000 is above the largest int, 2147483647, so the cell showing it unchanged
            // proves the value is not held in an int.
            Starte(daten => LeererErsterPlatz(daten).Replace("staerke=125 320 45 4", "staerke=125 3000000000 45 4")
                .Replace("intervall=1\nemax_zeit=12", "intervall=111\nemax_zeit=12").Replace("wirkfunktion=1\nkalibrierfaktor", "wirkfunktion=0\nkalibrierfaktor"));
            Hilfe.Warte(() => Tabelle.Rows.Count == 4);

            Assert.Equal(" * Keine Messung * ", Tabelle.Rows[0].Cells["Messung"].Value);
            Assert.Equal("20.03.2026 - 14:05:09", Tabelle.Rows[1].Cells["Messung"].Value);
            Assert.Equal("3000000000", Tabelle.Rows[1].Cells["UVA_BesSt"].Value);
            // interval code 0x6F: one sample a second, scaled by 100
            Assert.Equal(310 * 100, Hilfe.Feld<double[,]>(gui, "zeitverlauf_array_pos_messwerte_UVA")[1, 5]);
            // action function number 0 is taken as the second one
            Assert.Equal("UVA-Strahler", Hilfe.Feld<string[,]>(gui, "wirkfunktionInMessung")[1, 0]);
        }

        [Fact]
        public void ExportAllerMitLeeremPlatzHaeltDieSpaltenUndSchreibtDieDauer()
        {
            Starte(LeererErsterPlatz);
            Hilfe.Warte(() => Tabelle.Rows.Count == 4);
            datei = Hilfe.NeueDatei(".csv");

            Hilfe.Rufe(Hilfe.Feld<Button>(gui, "btnExport_Alle"), "OnClick", EventArgs.Empty);

            string[] zeilen = File.ReadAllLines(datei);
            // felder takes the fields after the label of the first line starting with it and drops
            // empty ones. The equal field counts of the date line and the action-function line
            // show that the empty slot keeps the columns aligned.
            Func<string, string[]> felder = anfang => zeilen.First(z => z.StartsWith(anfang)).Split(';').Skip(1).Where(f => f != "").ToArray();
            Assert.Equal(zeilen.First(z => z.StartsWith("Messdatum:")).Split(';').Length, zeilen.First(z => z.StartsWith("Wirkfunktion[0]:")).Split(';').Length);
            // 120 samples of 1 s, 100 of 0.25 s, 60 of 1 s, each plus one
            Assert.Equal(new[] { "121", "26", "61" }, felder("Messdauer [s]:"));
        }

        [Fact]
        public void JederAbrufOhneMessungenMeldetDasEinmal()
        {
            // Cutting the data before the first [messung] leaves a device with header data but no
            // measurements.
            Starte(daten => daten.Substring(0, daten.IndexOf("[messung]")));
            Hilfe.Warte(() => Meldungen("Keine Messungen") == 1);

            Hilfe.Rufe(Hilfe.Feld<Button>(gui, "btnVerbinden"), "OnClick", EventArgs.Empty);
            Hilfe.Warte(() => Meldungen("Keine Messungen") == 2);
            // The pause gives a late extra message time to arrive, so a count of exactly 2 shows
            // that each fetch reports once.
            Hilfe.Pause(1500);

            Assert.Equal(2, Meldungen("Keine Messungen"));
        }

        [Fact]
        public void GeraetOhneHeaderHaeltDenStartNichtAuf()
        {
            bool festgehalten = false;
            // The port answers a 1 on COM3 with four bytes, far short of a header, and nothing
            // else.
            using (new FremderPort("COM3", b => b == 1 ? new byte[] { 1, 2, 3, 4 } : null))
            {
                gui = new GUI();
                // Should the header loop not end by itself, a serial number is handed in to end it.
                using (new System.Threading.Timer(_ =>
                {
                    // "???" is the serial number the viewer still holds while no header has been
                    // read.
                    if (Hilfe.Feld<string>(gui, "uvpad_Serienummer") != "???") return;
                    festgehalten = true;
                    Hilfe.Setze(gui, "uvpad_Serienummer", "A7K2");
                }, null, 30000, System.Threading.Timeout.Infinite))
                    gui.Show();
                Assert.False(festgehalten);
                // The start ends with exactly one not-connected message.
                Assert.Equal(1, Meldungen("nicht verbunden"));
            }
        }
    }
}
