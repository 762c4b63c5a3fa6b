/*
 * Tests the hidden live-measurement window scope_Spektrum_GUI and the Kalib mode that GUI opens,
 * against a Geraet process on COM3. Field initializers run in order: the device starts first, then
 * the dialog watcher, then the window. The watcher types the static datei path into any file
 * dialog, and the constructor runs the window's Load handler by reflection. Runs are started
 * through the window's click handlers. A run counts as finished once the watcher has collected
 * enough new message-box texts and no dialog of another thread is open.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using WindowsFormsApplication1;
using Xunit;

namespace Tests
{
    /// <summary>The live measurement window (scope_Spektrum_GUI) and Kalib Mode against the device stand-in.</summary>
    public class LiveMessungTests : IDisposable
    {
        readonly Geraet geraet = new Geraet();
        /// <summary>
        /// The lambda reads datei when a dialog appears. While datei is null, Eingeben returns
        /// false and the watcher closes the dialog.
        /// </summary>
        readonly Dialoge dialoge = new Dialoge(f => Hilfe.Eingeben(f, datei));
        readonly scope_Spektrum_GUI fenster = new scope_Spektrum_GUI();
        /// <summary>
        /// This field is static because a field initializer's lambda cannot use instance fields.
        /// The constructor resets it to null, so an earlier test's path is never typed in.
        /// </summary>
        static string datei;

        public LiveMessungTests()
        {
            datei = null;
            // The port and UV offset are set before Load runs. The Kalib test shows that an offset
            // of 200 becomes the wavelength of pixel 0.
            fenster.comPortUVpad = "COM3";
            fenster.uv_offset = "200";
            // The window stays hidden: its code also draws from the serial thread, and libgdiplus
            // does not take painting on two threads at once.
            Assert.NotEqual(IntPtr.Zero, fenster.Handle);
            // The window is never shown, so Load is not raised by itself and is invoked directly.
            Hilfe.Rufe(fenster, "scope_Spektrum_GUI_Load", fenster, EventArgs.Empty);
        }

        public void Dispose()
        {
            fenster.Close();
            fenster.Dispose();
            dialoge.Dispose();
            geraet.Dispose();
        }

        CheckBox Kasten(string name) { return Hilfe.Feld<CheckBox>(fenster, name); }

        /// <summary>Starts a light or dark run as the window's buttons do and waits for all its spectra.</summary>
        double[] Messe(bool dunkel = false)
        {
            // A dark run must add two message texts and a light run one. For example, with 3 texts
            // kept, a dark run ends once there are more than 4.
            int meldungen = dialoge.Texte.Count + (dunkel ? 1 : 0);
            Hilfe.Rufe(fenster, dunkel ? "btn_start_dark_messungen_Click" : "btn_start_light_messungen_Click", fenster, EventArgs.Empty);
            // The run ends with a message of the serial thread.
            Hilfe.Warte(() => dialoge.Texte.Count > meldungen && !Hilfe.FremderDialogOffen(), 30000);
            // The averaged spectrum is read from the field for the kind of run, dark or light.
            return Hilfe.Feld<double[]>(fenster, dunkel ? "dark_avg_measurement" : "light_avg_measurement");
        }

        [Fact]
        public void FensterLiestWirkfunktionenUndIntegrationszeitDesGeraets()
        {
            string[] namen = Hilfe.Feld<string[]>(fenster, "wirkfunktionen_name");
            // Load reads three effect functions and an integration time of 100 from the device's
            // data file.
            Assert.Equal(new[] { "Erythem", "UVA-Strahler", "Blaulicht" }, namen.Take(3));
            Assert.Equal(3, Hilfe.Feld<int>(fenster, "anzahl_WF_in_UVpad"));
            Assert.Equal("100", Hilfe.Feld<TextBox>(fenster, "textBox_Integrationszeit").Text);
            Assert.Equal(1000, Hilfe.Feld<long[]>(fenster, "tabelle_aktuelle_WF")[0]);
        }

        [Fact]
        public void HellmessungFolgtDerLampeUndGibtDieBereiche()
        {
            double[] spektrum = Messe();

            // lamp 3 counts/ms at pixel 300, 100 ms, high gain 5, dark 40; calibrated: / 100 ms * factor 0.75 * 2
            Assert.Equal((3 * 100 * 5 + 40) / 100.0 * 0.75 * 2, spektrum[300], 6);
            Assert.True(spektrum[300] > spektrum[80]);
            Assert.True(Hilfe.Feld<double>(fenster, "irradiance_UVA") > 0);
            // The total irradiance must equal the sum of the four band values to 6 decimals.
            Assert.Equal(Hilfe.Feld<double>(fenster, "irradiance_GES"), new[] { "irradiance_VIS", "irradiance_UVA", "irradiance_UVB", "irradiance_UVC" }.Sum(f => Hilfe.Feld<double>(fenster, f)), 6);
            Assert.NotEmpty(Hilfe.Feld<Chart>(fenster, "chart2").Series["rohdaten_spektrum"].Points);
        }

        [Fact]
        public void DunkelmessungGibtNurDieDunkelcounts()
        {
            // Raw mode without calibration makes the values plain counts. With the sensor covered,
            // every pixel must read the dark 40.
            Kasten("checkBox_modus_rohdaten").Checked = true;
            Kasten("checkBox_modus_kalibrierung").Checked = false;
            geraet.Sensor("dunkel");

            double[] dunkel = Messe(true);

            Assert.All(dunkel, c => Assert.Equal(40, c));
        }

        [Fact]
        public void IntegrationszeitUndVerstaerkungAendernDieCountsImVerhaeltnis()
        {
            Kasten("checkBox_modus_rohdaten").Checked = true;
            Kasten("checkBox_modus_kalibrierung").Checked = false;
            // Here kurz is the light signal at 100 ms without the dark 40. At 200 ms it doubles.
            // At low gain, the dark level is 12 and the signal is a fifth: with kurz 1500, that is
            // 600 plus 12.
            double kurz = Messe()[300] - 40;

            Hilfe.Feld<TextBox>(fenster, "textBox_Integrationszeit").Text = "200";
            Assert.Equal(2 * kurz, Messe()[300] - 40, 6);

            Kasten("checkBox_lowGain").Checked = true;
            Kasten("checkBox_highGain").Checked = false;
            Assert.Equal(2 * kurz / 5, Messe()[300] - 12, 6);
        }

        [Fact]
        public void AndereWirkfunktionWirdImGeraetGesetzt()
        {
            CheckedListBox liste = Hilfe.Feld<CheckedListBox>(fenster, "checkedListBox_WFs");
            System.Drawing.Rectangle zweite = liste.GetItemRectangle(1);

            // The click lands 5 px right and 2 px down inside item 1's rectangle, so the handler
            // picks the second effect function and loads its factor and table into the window.
            Hilfe.Rufe(fenster, "checkedListBox_WFs_MouseClick", liste, new MouseEventArgs(MouseButtons.Left, 1, zweite.X + 5, zweite.Y + 2, 0));

            Assert.Equal(0.5, Convert.ToDouble(Hilfe.Feld<string>(fenster, "kalibfaktor_importiert")));
            Assert.Equal(10, Hilfe.Feld<long[]>(fenster, "tabelle_aktuelle_WF")[0]);
        }

        [Fact]
        public void ExportSchreibtDieMessungAlsCsv()
        {
            Messe();
            // The path is set only after the run, so that only the export's save dialog gets it.
            datei = Hilfe.NeueDatei(".csv");

            Hilfe.Rufe(fenster, "export_data", Hilfe.Feld<Button>(fenster, "btn_export_measurement"), EventArgs.Empty);

            string text = File.ReadAllText(datei);
            Assert.Contains("Erythem", text);
            Assert.Contains("Seriennummer", text);
        }

        Button Knopf(string name) { return Hilfe.Feld<Button>(fenster, name); }

        /// <summary>Clicks the button and, where the click starts a run, waits for its end.</summary>
        void Klicke(string knopf, bool lauf = false)
        {
            int meldungen = dialoge.Texte.Count;
            Hilfe.Rufe(Knopf(knopf), "OnClick", EventArgs.Empty);
            // With lauf set, this waits like Messe for one new message text and for no dialog of
            // another thread to be open.
            if (lauf) Hilfe.Warte(() => dialoge.Texte.Count > meldungen && !Hilfe.FremderDialogOffen(), 30000);
        }

        [Fact]
        public void AbbruchDerHellmessungGibtIhrenStartWiederFrei()
        {
            Klicke("btn_start_light_messungen");
            Klicke("btn_messung_abbrechen");

            // The abort is clicked without waiting for the run, and the start button must be
            // enabled again.
            Assert.True(Knopf("btn_start_light_messungen").Enabled);
        }

        [Fact]
        public void LeereFelderNehmenIhrenLetztenWert()
        {
            TextBox zeit = Hilfe.Feld<TextBox>(fenster, "textBox_Integrationszeit");
            zeit.Text = "";
            // An empty integration time is restored to 100 when the mouse leaves the field. An
            // empty average count becomes 8 when a run starts.
            Hilfe.Rufe(zeit, "OnMouseLeave", EventArgs.Empty);
            Assert.Equal("100", zeit.Text);

            TextBox mittelungen = Hilfe.Feld<TextBox>(fenster, "textBox_anzahl_messungen");
            mittelungen.Text = "";
            Klicke("btn_start_light_messungen", true);
            Assert.Equal("8", mittelungen.Text);
            Assert.Equal(8, Hilfe.Feld<int>(fenster, "anzahl_importierteMessungen"));
        }

        [Fact]
        public void RohdatenExportMitDunkelmessungSchreibtDieBereinigtenCountsInBeidenSprachen()
        {
            Kasten("checkBox_modus_rohdaten").Checked = true;
            Kasten("checkBox_modus_kalibrierung").Checked = false;
            // Manual dark mode: the dark run with the sensor covered comes first, then the light
            // run with it uncovered, so the export holds both.
            Kasten("checkBox_dark_manuell").Checked = true;
            Kasten("checkBox_dark_auto").Checked = false;
            geraet.Sensor("dunkel");
            Messe(true);
            geraet.Sensor("hell");
            Messe();
            // The CSV row for pixel 300 is found by its wavelength followed by ";" at the start of
            // the line.
            string pixel300 = Hilfe.Feld<double[]>(fenster, "wellenlaenge")[300] + ";";

            foreach (string sprache in new[] { "DE", "EN" })
            {
                fenster.ausgewaehlteSprache = sprache;
                datei = Hilfe.NeueDatei(".csv");
                Klicke("btn_export_measurements");

                // The first field of each matching line is dropped, and so are empty fields. The
                // first match must hold nine values of 1500 and the second nine values of 40.
                string[][] zeilen = File.ReadAllLines(datei).Where(z => z.StartsWith(pixel300)).Select(z => z.Split(';').Skip(1).Where(f => f != "").ToArray()).ToArray();
                // lamp 3 counts/ms at pixel 300, 100 ms, high gain 5: 1500 counts above the dark 40
                Assert.Equal(Enumerable.Repeat("1500", 9), zeilen[0]);
                Assert.Equal(Enumerable.Repeat("40", 9), zeilen[1]);
            }
        }

        [Fact]
        public void OhneAntwortKehrtJedeAnfrageZurueck()
        {
            // Closing the serial port means no reply ever arrives for the request that the item
            // click sends.
            Hilfe.Rufe(Hilfe.Feld<object>(fenster, "serialPort_scope"), "Close");
            bool festgehalten = false;
            CheckedListBox liste = Hilfe.Feld<CheckedListBox>(fenster, "checkedListBox_WFs");
            System.Drawing.Rectangle zweite = liste.GetItemRectangle(1);
            // Should a wait not end by itself, the reply is marked as read to end it.
            using (new System.Threading.Timer(_ => { festgehalten = true; Hilfe.Setze(fenster, "variable_eingelesen", true); }, null, 40000, 100))
                Hilfe.Rufe(liste, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, zweite.X + 5, zweite.Y + 2, 0));

            // The timer fires first after 40 s. The test passes only if the MouseUp handler
            // returned by itself before then.
            Assert.False(festgehalten);
        }
    }

    public class KalibModeTests : IDisposable
    {
        /// <summary>
        /// Each test gets its own device process on COM3, ended in Dispose.
        /// </summary>
        readonly Geraet geraet = new Geraet();

        public void Dispose() { geraet.Dispose(); }

        [Fact]
        public void KalibModeOeffnetDasLivefensterAmPortDesGeraetsUndMisst()
        {
            string port = null;
            double[] wellenlaenge = null;
            // The variable is declared before the watcher is built, so the lambda can read its
            // Texte while a run is awaited.
            Dialoge dialoge = null;
            using (dialoge = new Dialoge(f =>
            {
                // Any dialog other than kalib_GUI is closed.
                if (!(f is kalib_GUI)) return false;
                // While kalib_GUI shows a wait cursor it is still loading. Returning null hands it
                // back to this lambda later.
                if (f.Cursor == Cursors.WaitCursor) return null;
                port = ((kalib_GUI)f).comPortUVpad;
                int meldungen = dialoge.Texte.Count;
                Hilfe.Rufe(Hilfe.Feld<Button>(f, "btn_start_light_messungen"), "OnClick", EventArgs.Empty);
                // The run ends with a message of the serial thread.
                Hilfe.Warte(() => dialoge.Texte.Count > meldungen && !Hilfe.FremderDialogOffen(), 30000);
                wellenlaenge = Hilfe.Feld<double[]>(f, "wellenlaenge");
                // Returning false closes kalib_GUI, which lets the btnKalib click return.
                return false;
            }))
            using (GUI gui = new GUI())
            {
                gui.Show();
                // The grid fills with three rows from the device before Kalib mode is started.
                Hilfe.Warte(() => Hilfe.Feld<DataGridView>(gui, "dataGridView1").Rows.Count == 3);
                Hilfe.Rufe(Hilfe.Feld<Button>(gui, "btnKalib"), "OnClick", EventArgs.Empty);
            }

            Assert.Equal("COM3", port);
            // the device's uv offset (200 in its data file) is the wavelength of pixel 0
            Assert.Equal(200, wellenlaenge[0]);
        }
    }
}
