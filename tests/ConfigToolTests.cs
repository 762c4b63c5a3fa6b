/*
 * Drives the configuration tool's Form1 through its own buttons, grid handlers and private
 * methods, which Hilfe reaches by reflection. Each test gets a new form, built after the
 * constructor sets the saved language to German and clears the last port. A background Dialoge
 * watcher hands each modal dialog to PortWaehlen and closes message boxes while keeping their
 * texts. Tests that need a device first start a Geraet process, which points UVPAD_PORTS at it as
 * COM3. They then call Verbinde, which clicks Connect and waits for the connect worker to finish.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using UVPadAnlagenmodus;
using Xunit;

namespace Tests
{
    /// <summary>The Config Tool's jobs through Form1's own code.</summary>
    public class ConfigToolTests : IDisposable
    {
        /// <summary>
        /// The watcher thread starts with this initializer, before the form exists. A field
        /// initializer cannot use instance members, which is why PortWaehlen is static.
        /// </summary>
        readonly Dialoge dialoge = new Dialoge(PortWaehlen);
        readonly Form1 form;
        /// <summary>
        /// Only tests that talk to a device set this; in all other tests it stays null, which
        /// Dispose checks.
        /// </summary>
        Geraet geraet;

        public ConfigToolTests()
        {
            // Properties.Settings is looked up in Form1's assembly and its static Default instance
            // is read, so that the settings can be written before Form1 reads them.
            object einstellungen = typeof(Form1).Assembly.GetType("UVPadAnlagenmodus.Properties.Settings").GetProperty("Default").GetValue(null);
            // German is set before the form is built, because the tests compare German texts such
            // as "Verbinden", "manuell" and "aus".
            einstellungen.GetType().GetProperty("lastLanguage").SetValue(einstellungen, "de");
            einstellungen.GetType().GetProperty("lastCom").SetValue(einstellungen, "");
            form = new Form1();
            form.Show();
        }

        public void Dispose()
        {
            form.Close();
            form.Dispose();
            dialoge.Dispose();
            if (geraet != null) geraet.Dispose();
        }

        /// <summary>
        /// This queue is static like PortWaehlen, which writes to it. It keeps each port dialog's
        /// message text in the order the dialogs appeared, so a test can compare the whole
        /// sequence.
        /// </summary>
        static readonly System.Collections.Concurrent.ConcurrentQueue<string> portDialoge = new System.Collections.Concurrent.ConcurrentQueue<string>();

        /// <summary>Confirms the port dialog each time it shows; where it lists the ports, with COM3 chosen.</summary>
        static bool? PortWaehlen(Form dialog)
        {
            ConnectCOM auswahl = dialog as ConnectCOM;
            // Returning false makes the watcher close any dialog that is not the port dialog.
            if (auswahl == null) return false;
            portDialoge.Enqueue(auswahl.l_NewsText.Text);
            // The port list is only visible in some showings of the dialog, so COM3 is chosen only
            // then. Otherwise the dialog is just confirmed.
            if (auswahl.cB_COMPorts.Visible) auswahl.cB_COMPorts.SelectedItem = "COM3";
            auswahl.AcceptButton.PerformClick();
            // The same dialog is shown a second time.
            return null;
        }

        /// <summary>
        /// Each accessor reads the private field by name on every call, so it always sees the
        /// form's current control.
        /// </summary>
        DataGridView Tabelle { get { return Hilfe.Feld<DataGridView>(form, "dGV_Anlagen"); } }
        Button Knopf(string name) { return Hilfe.Feld<Button>(form, name); }
        string Status { get { return Hilfe.Feld<ToolStripStatusLabel>(form, "tSSL_Wait").Text; } }
        AnlageSettings Texte { get { return Hilfe.Feld<AnlageSettings>(form, "_AnlageSettings"); } }
        DataGridViewComboBoxColumn Spalte(string name) { return (DataGridViewComboBoxColumn)Tabelle.Columns[name]; }

        void Verbinde()
        {
            Knopf("b_Connect").PerformClick();
            // The wait ends when the connect worker is idle and exactly one of the two language
            // buttons is enabled. After 30 s Warte throws TimeoutException.
            Hilfe.Warte(() => !Hilfe.Feld<System.ComponentModel.BackgroundWorker>(form, "bW_ConnectandTest").IsBusy && Knopf("b_Deutsch").Enabled != Knopf("b_Englisch").Enabled, 30000);
        }

        void Bearbeite(int spalte, int zeile, object wert)
        {
            // Setting Value does not run the form's end-edit checks, so the private CellEndEdit
            // handler is called directly, as if the user had finished typing.
            Tabelle[spalte, zeile].Value = wert;
            Hilfe.Rufe(form, "dGV_Anlagen_CellEndEdit", Tabelle, new DataGridViewCellEventArgs(spalte, zeile));
        }

        [Fact]
        public void SpracheWechseltKoepfeUndKnoepfeUndZurueck()
        {
            Knopf("b_Englisch").PerformClick();
            Assert.Equal("Sensitivity", Tabelle.Columns["C_Empf"].HeaderText);
            Assert.Equal("Connect", Knopf("b_Connect").Text);
            Assert.Equal("Save setups", Knopf("b_set").Text);
            Assert.Equal("off", Spalte("C_Gain").Items[0]);

            Knopf("b_Deutsch").PerformClick();
            Assert.Equal("Empfindlichkeit", Tabelle.Columns["C_Empf"].HeaderText);
            Assert.Equal("Verbinden", Knopf("b_Connect").Text);
            Assert.Equal("aus", Spalte("C_Gain").Items[0]);
        }

        [Fact]
        public void LangeIntegrationszeitOhneVerstaerkungWirdZurueckgesetzt()
        {
            // The sensitivity of every row is set without the handler. Only the gain and
            // integration-time edits below go through the form's checks.
            for (int zeile = 0; zeile < 6; zeile++) Tabelle["C_Empf", zeile].Value = Texte.Empfindlichkeit[4];
            Bearbeite(7, 0, Spalte("C_Gain").Items[0]);

            Bearbeite(3, 0, Spalte("C_Tint").Items[4]);

            // With gain off, the long integration time (item 4) is pulled back to item 2, and the
            // status shows Fehler2.
            Assert.Equal(Spalte("C_Tint").Items[2], Tabelle[3, 0].Value);
            Assert.Equal(Texte.Fehler2, Status);
        }

        [Fact]
        public void VerstaerkungNullBeiLangerIntegrationszeitWirdAufEinsGesetzt()
        {
            for (int zeile = 0; zeile < 6; zeile++) Tabelle["C_Empf", zeile].Value = Texte.Empfindlichkeit[4];
            // Gain item 2 is set first so that integration time item 4 is accepted. Turning gain
            // off afterwards is then changed to item 1, and the integration time stays.
            Bearbeite(7, 0, Spalte("C_Gain").Items[2]);
            Bearbeite(3, 0, Spalte("C_Tint").Items[4]);

            Bearbeite(7, 0, Spalte("C_Gain").Items[0]);

            Assert.Equal(Spalte("C_Gain").Items[1], Tabelle[7, 0].Value);
            Assert.Equal(Spalte("C_Tint").Items[4], Tabelle[3, 0].Value);
            Assert.Equal(Texte.Fehler2, Status);
        }

        [Fact]
        public void ByteAntwortIstDasZeichenNachDemDoppelpunkt()
        {
            // The current row is set to 2, matching the "2:" prefix in the reply. The character
            // after the colon comes back as its code, 5. A reply without a colon gives -1.
            Hilfe.Setze(form, "aktAnlage", 2);

            Assert.Equal(5, Hilfe.Rufe(form, "getByteAnswer", "2:\u0005\r\n"));
            Assert.Equal(-1, Hilfe.Rufe(form, "getByteAnswer", "2\r\n"));
        }

        [Fact]
        public void VerbindenFindetDasGeraetUndLiestDieSechsAnlagen()
        {
            geraet = new Geraet();

            Verbinde();

            // The port and serial number come from the device's data file. Each grid value below
            // is read from its six entries.
            Assert.Equal("COM3", Hilfe.Feld<ToolStripStatusLabel>(form, "tSSL_Comport").Text);
            Assert.Equal("UVpad [A7K2]", Hilfe.Feld<ToolStripStatusLabel>(form, "tSSL_SerN").Text);
            Assert.Equal("Trockner1", Tabelle[1, 0].Value);
            Assert.Equal("Reserve", Tabelle[1, 5].Value);
            Assert.Equal("manuell", Tabelle[2, 1].Value);
            Assert.Equal(Spalte("C_Tint").Items[3], Tabelle[3, 1].Value);
            Assert.Equal("UVA-Strahler", Tabelle[4, 1].Value);
            Assert.Equal(Spalte("C_Delay").Items[2], Tabelle[5, 1].Value);
            Assert.Equal("5 min", Tabelle[6, 1].Value);
            Assert.Equal("hoch", Tabelle[7, 1].Value);
        }

        [Fact]
        public void GespeicherteAnlageStehtImGeraetUndWirdZurueckgelesen()
        {
            geraet = new Geraet();
            Verbinde();

            Bearbeite(1, 2, "Neu 3");
            Bearbeite(6, 2, "60 min");
            Knopf("b_set").PerformClick();
            Assert.Equal("Neu 3", Tabelle[1, 2].Value);

            // This click disconnects, because Connect toggles. Verbinde then clicks again to
            // reconnect, so the checked values are read back from the device.
            Knopf("b_Connect").PerformClick();
            Verbinde();
            Assert.Equal("Neu 3", Tabelle[1, 2].Value);
            Assert.Equal("60 min", Tabelle[6, 2].Value);
        }

        [Fact]
        public void TrennenLeertDieZeilen()
        {
            geraet = new Geraet();
            Verbinde();

            Knopf("b_Connect").PerformClick();

            // After a disconnect the cells hold DBNull, not null. Null is what a failed connect
            // leaves, as the firmware test checks.
            Assert.Equal(DBNull.Value, Tabelle[1, 0].Value);
            Assert.Equal(Texte.Meldung4, Status);
            Assert.Equal("Verbinden", Knopf("b_Connect").Text);
        }

        [Fact]
        public void InfoFensterZeigtDieGeraetedaten()
        {
            geraet = new Geraet();
            Verbinde();

            Knopf("b_info").PerformClick();

            DeviceInfo info = Hilfe.Feld<DeviceInfo>(form, "_DeviceInfo");
            Assert.True(info.Visible);
            // Only the Text of the info window's direct child controls is joined and searched.
            string text = string.Join(" ", info.Controls.Cast<Control>().Select(c => c.Text));
            foreach (string teil in new[] { "UVpad", "A7K2", "15.03.2026", "1.3.3", "Erythem", "Blaulicht" })
                Assert.Contains(teil, text);
        }

        [Fact]
        public void AlteFirmwareBeendetDasVerbindenMitWarnung()
        {
            // The data file is changed to report firmware 1.3.2. The connect then ends with a
            // Fehler5 warning box, an empty grid and Fehler4 in the status.
            geraet = new Geraet(daten => daten.Replace("version=1.3.3", "version=1.3.2"));

            Verbinde();

            Assert.Contains(dialoge.Texte, t => t.Contains(Texte.Fehler5));
            Assert.Null(Tabelle[1, 0].Value);
            Assert.Equal(Texte.Fehler4, Status);
        }

        [Fact]
        public void KlickWaehrendDerSucheBrichtSieAbUndBietetDiePortwahlAn()
        {
            geraet = new Geraet();
            // COM1 comes first and answers nothing, so the search is still at its first port.
            var stumm = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            stumm.Start();
            // COM1 is put in front of the COM3 entry that Geraet wrote. Its listener accepts
            // connections but never replies, so the search stays on COM1 while the second click
            // aborts it.
            Environment.SetEnvironmentVariable("UVPAD_PORTS", "COM1=127.0.0.1:" + ((System.Net.IPEndPoint)stumm.LocalEndpoint).Port + ";" + Environment.GetEnvironmentVariable("UVPAD_PORTS"));

            Knopf("b_Connect").PerformClick();
            // The second click, made while the search runs, aborts it. The port dialog then
            // appears twice, first with Meldung31 and then with Meldung32; PortWaehlen picks COM3
            // and the data loads.
            Knopf("b_Connect").PerformClick();
            Hilfe.Warte(() => Tabelle[1, 5].Value != null, 30000);
            stumm.Stop();

            Assert.Equal(new[] { Texte.Meldung31, Texte.Meldung32 }, portDialoge.ToArray());
            Assert.Equal("Reserve", Tabelle[1, 5].Value);
        }

        [Fact]
        public void VerstaerkungNullGiltUndEinUngueltigerWertBleibtBeimBearbeitenUndSprachwechselLeer()
        {
            // The first entry's gain is set to 0, and Band A's sensitivity to 9, which is out of
            // range. A gain of 0 shows as item 0 with no error, while the bad value leaves Fehler9
            // on row 2.
            geraet = new Geraet(daten => daten.Replace("verstaerkung=1\n\n[anlage]\nname=Trockner2", "verstaerkung=0\n\n[anlage]\nname=Trockner2")
                .Replace("name=Band A\nempfindlichkeit=1", "name=Band A\nempfindlichkeit=9"));
            Verbinde();

            Assert.Equal(Spalte("C_Gain").Items[0], Tabelle[7, 0].Value);
            Assert.Equal("", Tabelle[7, 0].ErrorText);
            Assert.Equal(Texte.Fehler9, Tabelle[2, 2].ErrorText);

            Tabelle[1, 0].Value = "Neu 1";
            // This edit goes through the grid's own OnCellEndEdit, which raises the event to the
            // form. It checks that the name reaches the model array.
            Hilfe.Rufe(Tabelle, "OnCellEndEdit", new DataGridViewCellEventArgs(1, 0));
            Assert.Equal("Neu 1", Hilfe.Feld<UVPadAnlage[]>(form, "_UVPadAnlagen")[0].Name);

            Knopf("b_Englisch").PerformClick();
            Assert.Equal("off", Tabelle[7, 0].Value);
        }

        [Fact]
        public void PortDerMehrAlsDenPufferSendetWirdUebergangen()
        {
            geraet = new Geraet();
            // COM1 answers every byte it gets with 600 zero bytes. The search must skip it and
            // still connect on COM3. The listener stops once Verbinde returns.
            using (new FremderPort("COM1", b => new byte[600]))
                Verbinde();

            Assert.Equal("COM3", Hilfe.Feld<ToolStripStatusLabel>(form, "tSSL_Comport").Text);
            Assert.Equal("Trockner1", Tabelle[1, 0].Value);
        }
    }
}
