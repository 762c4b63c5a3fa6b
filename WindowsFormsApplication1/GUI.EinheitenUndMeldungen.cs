/*
 * Builds and refreshes the measurement overview of the main form, along with its unit labels,
 * bilingual message boxes and status-bar texts. PopulateDataGridView is the central refresh. It
 * applies the default units and the interval fallback, computes the pixel wavelengths and rebuilds
 * one grid row per storage slot from the shared per-slot arrays. It then sets the status bar, the
 * button states and the cell tooltips. The chart and unit routines then scan the Export_Marker
 * column by slot index, so they rely on the grid holding one row for every slot, which the rebuild
 * leaves whenever at least one measurement was found. Every text branch chooses German when
 * ausgewaehlteSprache is "DE" and English otherwise.
 */
namespace WindowsFormsApplication1
{
    using System;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using System.Windows.Forms.DataVisualization.Charting;


    public partial class GUI : Form
    {
        #region Einheiten der Parameter bzw einzelner Messungen.       

        /// <summary>
        /// Sets the spectrum chart's X range and fills in default units. When the first pixel
        /// wavelength lies outside 195–205 nm, both axis ends come from the first and last pixel.
        /// Otherwise the axis is pinned to 200–440 nm.
        /// </summary>
        public void einheiten_GUI_Laden()
        {
            // Berechne den min Wert der Wellenlänge.
            if (wellenlaenge[0] > 205 || wellenlaenge[0] < 195)
            {
                // Index 511 is the last of the 512 pixel wavelengths written by
                // berechneWellenlaenge, so the axis spans the whole detector. Both ends go through
                // the same helper.
                chartSpectrum.ChartAreas[0].AxisX.Minimum = berechne_minWellenlaengeSpektrum(wellenlaenge[0]);
                chartSpectrum.ChartAreas[0].AxisX.Maximum = berechne_minWellenlaengeSpektrum(wellenlaenge[511]);
            }
            else
            {
                // The pinned range applies to any first wavelength from 195 to 205 inclusive. For
                // example, wellenlaenge[0] = 198 still gives an axis of 200 to 440.
                chartSpectrum.ChartAreas[0].AxisX.Maximum = 440;
                chartSpectrum.ChartAreas[0].AxisX.Minimum = 200;
            }

            // Standardeinheit bzw. Einheiten in der jeweiligen Messung wird hier zugewiesen. UVpad Viewer Versionsabhängig       
            if(geraeteVersion.Length > 10)
            { 
                // Only slot 0 is tested. If it has no unit, every slot up to
                // maximaleAnzahlMessungen is overwritten, including slots that may have carried
                // their own unit.
                if (einheit_Bestrahlungsstaerke_in_Messung[0] == null)   // Standardeinheit wird zugewiesen, falls keine einheiten in der Messung vorhanden sind       
                {
                    for (int j = 0; j < maximaleAnzahlMessungen; j++)
                    {                                                                    
                        einheit_Bestrahlungsstaerke_in_Messung[j] = @"[mW/cm²]";
                        // The dose unit is derived textually by replacing every "W" with "J", so
                        // "[mW/cm²]" becomes "[mJ/cm²]". Any other W in a unit string would be
                        // replaced as well.
                        einheit_Bestrahlungsdosis_in_Messung[j] = einheit_Bestrahlungsstaerke_in_Messung[j].Replace("W", "J");
                    }

                    for (int j = 0; j < maximaleAnzahlMessungen; j++)
                    {
                        // The Messdauer column multiplies the sample count by this interval, so a
                        // zero left here would show every duration as 0 s. This fallback runs only
                        // inside the default-unit branch.
                        if (zeitverlauf_intervall[j] == 0) zeitverlauf_intervall[j] = 0.25; //fallback value, if the recordingInterval is missing in .mdf                      
                    }
                }
            }
        }

        /// <summary>
        /// The tooltip is only armed while the label carries the "[*]" marker, which einheitenCheck
        /// writes when the marked measurements use different units. SetToolTip runs on every hover,
        /// replacing the text each time in the current language.
        /// </summary>
        private void lblBesStaerke_MouseHover(object sender, EventArgs e)
        {
            if (lblBesStaerke.Text.Contains("[*]") == true)
            {
                // tool tip Dialog
                toolTip_E.ToolTipIcon = ToolTipIcon.Info;
                toolTip_E.IsBalloon = false;
                toolTip_E.ShowAlways = true;

                if (ausgewaehlteSprache == "DE") toolTip_E.SetToolTip(this.lblBesStaerke, @"* - Unterschiedliche Einheiten in Messungen");
                else toolTip_E.SetToolTip(this.lblBesStaerke, @"* - Different units in measurements");
            }
            else toolTip_E.ShowAlways = false;
        }

        /// <summary>
        /// Same scheme as the irradiance label, using the dose label and its own toolTip_D instance
        /// so the two tooltips are configured independently.
        /// </summary>
        private void lblBesDosis_MouseHover(object sender, EventArgs e)
        {
            if (lblBesDosis.Text.Contains("[*]") == true)
            {
                // tool tip Dialog
                toolTip_D.ToolTipIcon = ToolTipIcon.Info;
                toolTip_D.IsBalloon = false;
                toolTip_D.ShowAlways = true;
                if (ausgewaehlteSprache == "DE") toolTip_D.SetToolTip(this.lblBesDosis, @"* - Unterschiedliche Einheiten in Messungen");
                else toolTip_D.SetToolTip(this.lblBesDosis, @"* - Different units in measurements");
            }
            else toolTip_D.ShowAlways = false;
        }

        #endregion

        #region versionspruefung        
        /// Aktuelle Version überprüfen
        public bool versionspruefung(string geraeteVersion, string versionsGrenze)
        {
            // The System.Version constructor throws if the string is null, has fewer than two
            // dot-separated parts, or has non-numeric parts. Each caller must therefore pass
            // strings such as "1.3.3".
            System.Version versionAnalysedDevice = new System.Version(geraeteVersion);
            System.Version versionThreshold = new System.Version(versionsGrenze);
            // Versions are compared component by component as numbers, so "1.10" ranks above
            // "1.9". A missing component counts as lower than zero, so "1.3" ranks below "1.3.0".
            int comparisonResult = versionAnalysedDevice.CompareTo(versionThreshold);

            // Equality returns true, so the method answers "device version is at least the
            // threshold". For example, "1.3.3" against "1.3.3" gives true, and "1.3.2" gives
            // false.
            if (comparisonResult > 0) return true;
            else if (comparisonResult < 0) return false;
            else return true;
        }
        #endregion

        #region benutzerMeldungAusgeben        
        /// Benutzerhinweis in Statusleiste bzw. über Messagebox
        public void benutzerMeldungAusgeben(int id_Message)
        {
            // Messdatenimport ------------------------------------------------------------
            if (id_Message == 0)
            {
                // Each id maps to one fixed dialog. Ids outside 0 to 12 match no branch and show
                // nothing. Texts naming the device insert geraeteName at call time.
                if (ausgewaehlteSprache == "DE") MessageBox.Show("Keine Messungen auf " + geraeteName + " vorhanden.", "Import-Fehler");
                else MessageBox.Show("No measurements on " + geraeteName + " available.", "Import Error");
            }

            // Fehler Messgerät voll ------------------------------------------------------
            else if (id_Message == 1)
            {
                // Both language variants use an OK button and an exclamation icon. The call blocks
                // until the user closes the dialog, like every MessageBox.Show here.
                if (ausgewaehlteSprache == "DE") MessageBox.Show("Ein Fehler ist aufgetreten. \n\nBitte überprüfen sie die USB-Verbindung, starten sie die Software und das " + geraeteName 
                                                                + " erneut. ", "Timeout-Fehler", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                else MessageBox.Show("An error has occurred. \n\nPlease check the USB connection, then restart software and " + geraeteName + ". ", 
                                    "Timeout Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);                
            }

            // Warnung .mdf Viewer ---------------------------------------------------------
            else if (id_Message == 2)
            {
                // This is purely informational. The limit of 10 exists only in the text, and this
                // method does not enforce it.
                if (ausgewaehlteSprache == "DE") MessageBox.Show("Maximal 10 Messungen können gleichzeitig dargestellt werden.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                else MessageBox.Show("More than 10 measurement can't be displayed at the same time.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);                  
            }
            else if (id_Message == 3)
            {
                if (ausgewaehlteSprache == "DE") MessageBox.Show("Bitte wählen sie mindestens eine Messung aus.", "Export-Fehler", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                else MessageBox.Show("Please choose at least one measurement.", "Export Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);                
            }
            else if (id_Message == 4)
            {
                if (ausgewaehlteSprache == "DE") MessageBox.Show("Export konnte nicht ausgeführt werden.\n\nDie Datei wird bereits verwendet.", "Export-Fehler", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                else MessageBox.Show("Export could not be executed.\n\nFile is already in use.", "Export Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else if (id_Message == 5)
            {
                // This is a bare confirmation with no caption or icon, unlike the other messages.
                if (ausgewaehlteSprache == "DE") MessageBox.Show("Alle Messungen wurden gelöscht.");                
                else MessageBox.Show("All measurements have been deleted.");                
            }
            else if (id_Message == 6)
            {
                if (ausgewaehlteSprache == "DE") MessageBox.Show("Speicher konnte nicht gelöscht werden. Überprüfen sie ob das " + geraeteName + 
                                                                 " verbunden ist.\n\nWiederholen sie anschließend den Löschvorgang.","Achtung", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                else MessageBox.Show("Memory couldn't be deleted. Please check the " + geraeteName + " USB connection.\n\n" +
                            "Afterwards repeat the deletion process.", "Attention", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }

            else if (id_Message == 7)
            {
                if (ausgewaehlteSprache == "DE") MessageBox.Show("Messgerät konnte nicht verbunden werden!\n\n" +
                                                                 "Bitte schalten sie das Messgerät ein und überprüfen sie das USB-Kabel.",
                                                                 "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                else MessageBox.Show("Measuring instrument could not be connected!\n\nPlease turn on the measuring instrument and check the USB connection.",
                                                                 "Notice", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else if (id_Message == 8)
            {
                if (ausgewaehlteSprache == "DE") MessageBox.Show("Fehler beim Datenimport. Ist das Messgerät eingeschalten?\n\n" +
                                                                 "Bitte schalten sie das Messgerät ein und überprüfen sie das USB-Kabel.",
                                                                 "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                else MessageBox.Show("An error has occurred during data import. Please turn on the measuring instrument and check the USB connection.",
                                                                "Notice", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else if (id_Message == 9)
            {
                // Ids 9 and 10 are the only questions. Their answer is not returned but stored in
                // the weitermachen field: true only for Yes, false otherwise. Callers must read
                // that field right after this call.
                DialogResult msg = DialogResult.None;
                if (ausgewaehlteSprache == "DE")
                {
                    msg = MessageBox.Show("Bisher wurde noch kein Daten-Export durchgeführt.\n\nFortfahren?", "Hinweis", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (msg == System.Windows.Forms.DialogResult.Yes) weitermachen = true;
                    else weitermachen = false;
                }
                else
                {
                    msg = MessageBox.Show("No data export was done.\n\nContinue?", "Notice", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (msg == System.Windows.Forms.DialogResult.Yes) weitermachen = true;
                    else weitermachen = false;
                }
            }
            else if (id_Message == 10)
            {
                DialogResult msg = DialogResult.None;
                if (ausgewaehlteSprache == "DE")
                {
                    // This asks before deleting everything. A No leaves weitermachen false, which
                    // the caller uses to skip the deletion.
                    msg = MessageBox.Show("Achtung, alle Messungen werden gelöscht!\n\nAlle Messungen löschen?", "Achtung", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);

                    if (msg == System.Windows.Forms.DialogResult.Yes) weitermachen = true;
                    else weitermachen = false;
                }
                else
                {
                    msg = MessageBox.Show("Attention, all measurements will be deleted!\n\nDelete all measurements?", "Attention", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);

                    if (msg == System.Windows.Forms.DialogResult.Yes) weitermachen = true;
                    else weitermachen = false;
                }
            }
            else if (id_Message == 11)
            {
                // Shown for a single measurement whose range was exceeded. Only a warning is
                // given, and no state changes here.
                if (ausgewaehlteSprache == "DE") MessageBox.Show("In dieser Messung wurde der Messbereich überschritten.\n\nDosis kann beeinträchtigt sein.",
                                                                 "Messhinweis", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                else MessageBox.Show("In this measurement the measuring range was exceeded\n\nDose may be affected.",
                                                                 "Measurement note", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else if (id_Message == 12)
            {
                if (ausgewaehlteSprache == "DE") MessageBox.Show("Das angegebene Programm konnte nicht gefunden werden.\n\nNeuinstallation erforderlich. Hinweise beachten!",
                                                                 "Programm Fehler", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                else MessageBox.Show("The requested program could not be found.\n\nNew installation required. Pay attention to the notes!",
                                                                 "Program error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        #endregion

        #region updateStatusFußZeile        
        /// Programmstatus aktualisieren
        public void updateStatusFußZeile(int id_Status)
        {            
            // The id is recorded before any branch runs, so it is kept even for ids 0 or above 6.
            // Those ids match no branch and leave the status text unchanged.
            letzterStatusBalkenBefehl = id_Status;

            if (id_Status == 1)
            {
                // Device texts follow the pattern name[serial] followed by a message. For example,
                // a serial of 1234 gives "…[1234]: Importing measurements...".
                if (ausgewaehlteSprache == "DE") this.toolStripStatuslbl_xAchse.Text = geraeteName + "[" + uvpad_Serienummer + "]: Messungen werden importiert...";
                else this.toolStripStatuslbl_xAchse.Text = geraeteName + "[" + uvpad_Serienummer + "]: Importing measurements...";
            }
            else if (id_Status == 2)
            {
                if (ausgewaehlteSprache == "DE") this.toolStripStatuslbl_xAchse.Text = geraeteName + "[" + uvpad_Serienummer + "] verbunden: Ein Fehler ist aufgetreten. Starten sie die Software erneut.";
                else this.toolStripStatuslbl_xAchse.Text = geraeteName + "[" + uvpad_Serienummer + "] connected: An error has occurred. Restart the software.";
            }
            else if (id_Status == 3)
            {
                if (ausgewaehlteSprache == "DE") this.toolStripStatuslbl_xAchse.Text = geraeteName + "[" + uvpad_Serienummer + "] verbunden";
                else this.toolStripStatuslbl_xAchse.Text = geraeteName + "[" + uvpad_Serienummer + "] connected";
            }
            else if (id_Status == 4)
            {
                if (ausgewaehlteSprache == "DE") this.toolStripStatuslbl_xAchse.Text = geraeteName + "[" + uvpad_Serienummer + "]: Keine Messungen verfügbar.";
                else this.toolStripStatuslbl_xAchse.Text = geraeteName + "[" + uvpad_Serienummer + "]: No measurements available.";
            }
            else if (id_Status == 5)
            {
                if (ausgewaehlteSprache == "DE") this.toolStripStatuslbl_xAchse.Text = geraeteName + "[" + uvpad_Serienummer + "] nicht verbunden.";
                else this.toolStripStatuslbl_xAchse.Text = geraeteName + "[" + uvpad_Serienummer + "] not connected.";
            }
            else if (id_Status == 6)    // Für .mdf-Viewer
            {
                // Id 6 is the only status that omits the device name and serial, since no device
                // is connected.
                if (ausgewaehlteSprache == "DE") this.toolStripStatuslbl_xAchse.Text = @"Messgerät nicht verbunden.";
                else this.toolStripStatuslbl_xAchse.Text = @"Measuring instrument not connected.";
            }
        }
        #endregion        
        
        /// <summary>
        /// Adding rows by the user is switched off before the rebuild. Otherwise the grid's extra
        /// new-row entry would count in Rows.Count, and rows added by PopulateDataGridView would no
        /// longer land at the index of their storage slot.
        /// </summary>
        private void DisplayText(object sender, EventArgs e)
        {
            dataGridView1.AllowUserToAddRows = false;

            // Tabellarische Übersicht aller Messungen befüllen.
            PopulateDataGridView();
        }

        #region berechneWellenlaenge
        /// <summary>
        /// Fills the 512 pixel wavelengths with a linear mapping, offset plus delta times pixel. It
        /// also finds the pixels nearest 200 nm and 440 nm by inverting that mapping. For example,
        /// an offset of 190 and a delta of 0.5 give 190 to 445.5 nm, pixel_200nm = 20 and
        /// pixel_440nm = 500.
        /// </summary>
        private void berechneWellenlaenge()
        {
            for (int j = 0; j < 512; j++) wellenlaenge[j] = (Convert.ToDouble(delta_lambda) * j) + Convert.ToDouble(uv_offset);
            // Math.Round with zero digits rounds halves to the even neighbour. If delta_lambda is
            // zero, the division becomes infinite and Convert.ToInt32 throws an OverflowException.
            pixel_200nm = Convert.ToInt32(Math.Round((200 - Convert.ToDouble(uv_offset)) / Convert.ToDouble(delta_lambda), 0));
            pixel_440nm = Convert.ToInt32(Math.Round((440 - Convert.ToDouble(uv_offset)) / Convert.ToDouble(delta_lambda), 0));
        }

        #endregion

        #region setzeToolTipTexte
        /// <summary>
        /// Sets explanatory tooltips from the cell text in three passes over the rows. It must run
        /// after the grid is filled, because it reads the values PopulateDataGridView has just
        /// written.
        /// </summary>
        private void setzeToolTipTexte()
        {
            // Stelle sicher, dass das ToolTipText in der Tabelle neu geladen wird.
            dataGridView1.ShowCellToolTips = true;

            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                // Rows whose cell is null are skipped. Any other row always receives one of the
                // three texts, including placeholder rows whose cell shows "*".
                if (row.Cells[13].Value != null)
                {
                    if (ausgewaehlteSprache == "DE")
                    {
                        // The "D" test comes first, so a value containing both "D" and "!!!" gets
                        // the dose text rather than the invalid-measurement text.
                        if (Convert.ToString(row.Cells[13].Value).Contains("D")) row.Cells[13].ToolTipText = "Bestrahlungsstärke OK, ggf. Dosisfehler";
                        else if (Convert.ToString(row.Cells[13].Value).Contains("!!!")) row.Cells[13].ToolTipText = "Keine gültige Messung!";
                        else row.Cells[13].ToolTipText = "Messung OK";
                    }
                    else
                    {
                        if (Convert.ToString(row.Cells[13].Value).Contains("D")) row.Cells[13].ToolTipText = "Irradiance OK, may be dose error";
                        else if (Convert.ToString(row.Cells[13].Value).Contains("!!!")) row.Cells[13].ToolTipText = "No valid measurement!";
                        else row.Cells[13].ToolTipText = "Measurement OK";
                    }
                }
            }

            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                if (row.Cells[12].Value != null)
                {
                    if (ausgewaehlteSprache == "DE")
                    {
                        // The tags are tested in a fixed order and the first match wins. A value
                        // with none of them gets an empty tooltip, which clears any earlier text.
                        if (Convert.ToString(row.Cells[12].Value.ToString()).Contains("(n)")) row.Cells[12].ToolTipText = "Empfindlichkeit: niedrig";
                        else if (Convert.ToString(row.Cells[12].Value.ToString()).Contains("(a)")) row.Cells[12].ToolTipText = "Empfindlichkeit: auto";
                        else if (Convert.ToString(row.Cells[12].Value.ToString()).Contains("(h)")) row.Cells[12].ToolTipText = "Empfindlichkeit: hoch";
                        else if (Convert.ToString(row.Cells[12].Value.ToString()).Contains("(f-)")) row.Cells[12].ToolTipText = "Empfindlichkeit: Fest mit niedriger Verstärkung";
                        else if (Convert.ToString(row.Cells[12].Value.ToString()).Contains("(f+)")) row.Cells[12].ToolTipText = "Empfindlichkeit: Fest mit hoher Verstärkung";
                        else if (Convert.ToString(row.Cells[12].Value.ToString()).Contains("(PD)")) row.Cells[12].ToolTipText = "Empfindlichkeit: Photodiode";
                        else row.Cells[12].ToolTipText = "";
                    }
                    else
                    {
                        if (Convert.ToString(row.Cells[12].Value.ToString()).Contains("(n)")) row.Cells[12].ToolTipText = "Sensitivity: low";
                        else if (Convert.ToString(row.Cells[12].Value.ToString()).Contains("(a)")) row.Cells[12].ToolTipText = "Sensitivity: auto";
                        else if (Convert.ToString(row.Cells[12].Value.ToString()).Contains("(h)")) row.Cells[12].ToolTipText = "Sensitivity: high";
                        else if (Convert.ToString(row.Cells[12].Value.ToString()).Contains("(f-)")) row.Cells[12].ToolTipText = "Sensitivity: Fixed with low gain";
                        else if (Convert.ToString(row.Cells[12].Value.ToString()).Contains("(f+)")) row.Cells[12].ToolTipText = "Sensitivity: Fixed with high gain";
                        else if (Convert.ToString(row.Cells[12].Value.ToString()).Contains("(PD)")) row.Cells[12].ToolTipText = "Sensitivity: Photodiode";
                        else row.Cells[12].ToolTipText = "";
                    }
                }
            }

            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                // The version check runs again for every row with the same arguments. The Tmax
                // tooltip appears only for device versions of at least 1.3.3.
                if (row.Cells[1].Value != null && versionspruefung(geraeteVersion, "1.3.3") == true )
                {
                    // t_zeitverlauf_Emax is indexed by grid row, which relies on each row sitting
                    // at its slot index. Both language branches produce the same text.
                    if (ausgewaehlteSprache == "DE") row.Cells[1].ToolTipText = "Tmax: " + t_zeitverlauf_Emax[row.Index].ToString() + " s";
                    else  row.Cells[1].ToolTipText = "Tmax: " + t_zeitverlauf_Emax[row.Index].ToString() + " s";
                }
            }
        }

        #endregion

        #region PopulateDataGridView

        /// <summary>
        /// The units are loaded first, so the interval fallback is in place before the Messdauer
        /// column multiplies by zeitverlauf_intervall.
        /// </summary>
        private void PopulateDataGridView()
        {
            // Einheitentabelle laden
            einheiten_GUI_Laden();

            // A wider Messdauer column is used only when more than six slots exist.
            if (maximaleAnzahlMessungen > 6) Messdauer.Width = 81;

            timer1.Stop();
            timer2.Stop();
            timer3.Stop();

            // The wavelengths are recomputed here, before spektralBereichBenennenGUI reads
            // wellenlaenge[0] further down.
            berechneWellenlaenge();

            // Alles löschen zum neu laden und dann in die Tabelle schreiben.
            dataGridView1.Rows.Clear();
            // Allgemein vorgeben, dass der Export von Messungen noch nicht ausgeführt wurde.
            export_ausgeführt = false;
            // The placeholder row has 15 entries. The first one fills Export_Marker with "false",
            // so the later marker scans treat empty slots as unselected. The second one shows the
            // no-measurement text.
            string[] PC_default_display = new string[] { "false", " * Keine Messung * ","*","*","*","*","*","*","*","*", "*", "*", "*", "*","*" };
            int countMessungen = 0;

            // Each slot occupies bytesProMessung consecutive entries of wholeString. A slot whose
            // first entry is "FF" is treated as empty.
            for (int i = 0; i < maximaleAnzahlMessungen; i++)
            {
                if (wholeString[i * bytesProMessung] != "FF")
                {
                    // The row is then read back as Rows[i], so empty slots before the first
                    // measurement get their placeholder rows here.
                    while (dataGridView1.Rows.Count < i) this.dataGridView1.Rows.Add(PC_default_display);
                    // After the padding loop, Rows.Count equals i, so this blank row becomes
                    // Rows[i]. For example, if slots 0 and 1 are empty and slot 2 is used, two
                    // placeholders are added first and the new row is index 2.
                    dataGridView1.Rows.Add(1);

                    // Markiere fehlerhafte Messungen farblich
                    if (messung_OK[i] != "(✓)") dataGridView1.Rows[i].DefaultCellStyle.BackColor = ColorTranslator.FromHtml("#EF8981");

                    // Later loops treat a row as selected only when its value's text is "True", so
                    // this string leaves every freshly loaded measurement unselected.
                    dataGridView1.Rows[i].Cells["Export_Marker"].Value = @"false";
                    dataGridView1.Rows[i].Cells["Messung"].Value = timestamp_de[i, 0];

                    // Indices 0 to 3 of values_MaxBes_MaxDosis hold the four band irradiances and
                    // 4 to 7 the four band doses. The total is their numeric sum before
                    // conversion, e.g. 1.2 + 0.5 + 0.1 + 0 shows as "1.8".
                    dataGridView1.Rows[i].Cells["Gesamt_BesSt"].Value = Convert.ToString(values_MaxBes_MaxDosis[i, 0] + values_MaxBes_MaxDosis[i, 1] + values_MaxBes_MaxDosis[i, 2] + values_MaxBes_MaxDosis[i, 3]);
                    dataGridView1.Rows[i].Cells["VIS_GesBesSt"].Value = Convert.ToString(values_MaxBes_MaxDosis[i, 0]);
                    dataGridView1.Rows[i].Cells["UVA_BesSt"].Value = Convert.ToString(values_MaxBes_MaxDosis[i, 1]);
                    dataGridView1.Rows[i].Cells["UVB_BesSt"].Value = Convert.ToString(values_MaxBes_MaxDosis[i, 2]);
                    dataGridView1.Rows[i].Cells["UVC_GesSt"].Value = Convert.ToString(values_MaxBes_MaxDosis[i, 3]);

                    dataGridView1.Rows[i].Cells["Gesamt_BesDo"].Value = Convert.ToString(values_MaxBes_MaxDosis[i, 4] + values_MaxBes_MaxDosis[i, 5] + values_MaxBes_MaxDosis[i, 6] + values_MaxBes_MaxDosis[i, 7]);
                    dataGridView1.Rows[i].Cells["VIS_BesDo"].Value = Convert.ToString(values_MaxBes_MaxDosis[i, 4]);
                    dataGridView1.Rows[i].Cells["UVA_BesDo"].Value = Convert.ToString(values_MaxBes_MaxDosis[i, 5]);
                    dataGridView1.Rows[i].Cells["UVB_GesDo"].Value = Convert.ToString(values_MaxBes_MaxDosis[i, 6]);
                    dataGridView1.Rows[i].Cells["UVC_GesDo"].Value = Convert.ToString(values_MaxBes_MaxDosis[i, 7]);

                    dataGridView1.Rows[i].Cells["Integrationszeit"].Value = Convert.ToString(integrationszeit_t[i, 0]) + " ms " + empfindlichkeit_in_Messung[i];
                    // A messung_OK marker other than "(✓)" both highlights the row above and
                    // appears here after the percentage.
                    dataGridView1.Rows[i].Cells["Aussteuerung"].Value = Convert.ToString(aussteuerungInProzent[i, 0].ToString() + " %  " + messung_OK[i]);
                    // The duration is the sample count times the slot's interval, rounded to whole
                    // seconds with halves going to even. For example, 240 × 0.25 gives "60 s".
                    dataGridView1.Rows[i].Cells["Messdauer"].Value = Convert.ToString(Math.Round(messdauer_t[i, 0] * zeitverlauf_intervall[i], 0)) + " s";                    

                    dataGridView1.Rows[i].Cells["Kommentar"].Value = kommentarINmessung[i];

                    // Besides gating the status and buttons below, this count decides whether an
                    // empty slot gets its placeholder immediately or only when a later measurement
                    // pads up to its index. With at least one measurement, the grid ends with one
                    // row per slot.
                    countMessungen = countMessungen + 1;
                }
                else
                if (countMessungen != 0)
                {
                    // Empty slots after a measurement get a placeholder row at once, those before
                    // the first one when it is added.
                    this.dataGridView1.Rows.Add(PC_default_display);
                }
            }

            // Both range bounds start from the first pixel wavelength, with the upper one 240 nm
            // higher. For example, 200 gives 200 and 440, matching the pinned axis span.
            spektralBereichBenennenGUI(berechne_minWellenlaengeSpektrum(wellenlaenge[0]), berechne_minWellenlaengeSpektrum(wellenlaenge[0] + 240));

            // With measurements present, the status shows the connected text, and the interaction
            // buttons and the spectral-range box are enabled. With none, the status reports no
            // measurements and only the export and chart buttons are disabled. The others keep
            // whatever state they had.
            if (countMessungen != 0)
            {
                // Zeige die Statuszeile an.
                updateStatusFußZeile(3);
                label_keineMessung.Visible = false;

                // Entsperren der Interaktionsbuttons
                btnVerbinden.Enabled = true;
                btnExport_Alle.Enabled = true;
                btnExport_Markiert.Enabled = true;
                btnFormatieren.Enabled = true;
                btnInfo.Enabled = true;
                btnCharts.Enabled = true;
                comboBox_Spektralbereich.Enabled = true;

                // Bei erstem Start diese Flag erstmal raus.
                first_start_flag = false;

                comboBox_Spektralbereich.Enabled = true;
            }
            else
            // Keine Messung auf dem Gerät vorhanden.
            {
                // The label_keineMessung visibility is only changed in the other branch, so here
                // it keeps its previous state.
                updateStatusFußZeile(4);

                // Blockieren der Interaktionsbuttons.                
                this.btnExport_Alle.Enabled = false;
                this.btnExport_Markiert.Enabled = false;
                this.btnCharts.Enabled = false;                                          
            }

            // Ladeanimation beenden.
            progressBar1.Visible = false;

            // Selection is cleared after the rebuild so no row appears selected by default.
            dataGridView1.ClearSelection();
            chartSpectrum.Visible = true;
            chartSpectrum2.Visible = true;
            chartSpectrum3.Visible = true;
            chartSpectrum4.Visible = true;
            this.Cursor = Cursors.Default;
            
            // Hinweis - toolTip Texte fehlerhafte Messungen und Empfindlichkeit einfügen
            setzeToolTipTexte();

            // Alles aufwählen Button anzeigen
            btnUncheck.Visible = true;
            btnUncheck.Enabled = true;

            funktionen_UVpad_Viewer_frei_schalten();

            tabPage1.Focus(); // Set input focus to the tab control
        }

        #endregion

        #region alleSpektralbereicheUndGesamtInChart2anzeigen
        // Diese Funktion beginnt bei der ersten Messung mit alle Spektralbereiche und Gesamt_BesSt einzutragen.
        private void alleSpektralbereicheUndGesamtInChart2anzeigen()
        {
            // Draws the time course and spectral bands of the first marked measurement only. The
            // break at the end stops after that row. With no marked row, nothing is drawn beyond
            // resetting the range box and legend title.
            comboBox_Spektralbereich.SelectedIndex = 0;
            this.chartSpectrum2.Legends[0].Title = "";
            // Zeitverlauf in Chart2 zeichnen.
            for (int i = 0; i < maximaleAnzahlMessungen; i++)
            {
                // Reads Export_Marker for every slot index, so it needs the grid to hold a row per
                // slot, as left by PopulateDataGridView after finding measurements.
                if (dataGridView1["Export_Marker", i].Value.ToString() == "True")
                {                    
                    int pos = 0;
                    // Only the first 10 link entries are searched. If none has slot i in column 1,
                    // pos stays 0 and the first entry's time course is drawn.
                    for (int j = 0; j < 10; j++)        // Messzeile an der Stelle "Export_Marker" (i) suchen und die Zugehörige Spalte (j) für Zeitverlauf holen.
                    {
                        if (verknuepfungNummerMessungUndZeilennummer[j, 1] == i) { pos = j; break; }
                    }

                    zeichneZeitverlauf(pos, i);                                 // Zeitverlauf zeichnen                                   
                    zeichneSpektralBereich(i);                                  // Spektralbereiche zeichnen
                    fuegeSpektrallegendeEin();

                    if (comboBox_Spektralbereich.Enabled == true)
                    {
                        // Spektral-Bereich für die Legende
                        if (ausgewaehlteSprache == "DE") this.chartSpectrum2.Legends[0].Title = "Bestrahlungsstärke für " + comboBox_Spektralbereich.SelectedItem.ToString();
                        else  this.chartSpectrum2.Legends[0].Title = "Irradiance for " + comboBox_Spektralbereich.SelectedItem.ToString();
                    }                    

                    set_max_X_Value_Chart_Zeitverlauf();

                    // Maximalstärke und Maximaldosis im sichtbaren Zeitbereich des Zeitverlaufdiagramms anzeigen. [groupBox2]
                    groupBox2.Visible = true;
                    // The maxima are computed over the chart's visible X window. This runs after
                    // set_max_X_Value_Chart_Zeitverlauf, so the window reflects the newly drawn
                    // curve.
                    berechneMaxStaerkeUndMaxDosis(chartSpectrum2.ChartAreas[0].AxisX.ScaleView.ViewMinimum, chartSpectrum2.ChartAreas[0].AxisX.ScaleView.ViewMaximum);

                    break;
                }
            }
        }

        #endregion

        #region einheitenCheck
        // Hier werden die Einheiten ausgewertet. Wenn unterschiedliche Einheiten in zwei verschiedenen Messungen sind, dann wird der Nutzer auf die mögliche Falscheingabe [*] hingewiesen.       
        private void einheitenCheck()
        {
            // Compares the irradiance unit of every pair of marked rows. One mismatch is enough to
            // switch to the "[*]" labels. With no marked row, gleichheit stays true and the loop
            // below writes nothing.
            bool gleichheit = true;
            for (int i = 0; i < maximaleAnzahlMessungen; i++)
            {
                if (dataGridView1["Export_Marker", i].Value.ToString() == "True")
                {
                    for (int j = 0; j < maximaleAnzahlMessungen; j++)
                    {
                        if (dataGridView1["Export_Marker", j].Value.ToString() == "True")
                        {
                            if (einheit_Bestrahlungsstaerke_in_Messung[j] != einheit_Bestrahlungsstaerke_in_Messung[i]) gleichheit = false;
                        }
                    }
                }
            }

            // Every marked row writes the labels in turn. Since all their units are equal here,
            // the result is the same whichever row writes last.
            if (gleichheit)
            {
                for (int j = 0; j < maximaleAnzahlMessungen; j++)
                {
                    if (dataGridView1["Export_Marker", j].Value.ToString() == "True")
                    {
                        lblEmax.Text = "Emax" + "\n" + einheit_Bestrahlungsstaerke_in_Messung[j];
                        lblDosis.Text = "D" + "\n" + einheit_Bestrahlungsdosis_in_Messung[j];
                        lblBesStaerke.Text = "Bestrahlungsstärke " + einheit_Bestrahlungsstaerke_in_Messung[j];
                        lblBesDosis.Text = "Bestrahlungsdosis " + einheit_Bestrahlungsdosis_in_Messung[j];
                        // The spectrum axis is per wavelength, so "/nm" is inserted before each
                        // closing bracket. For example, "[mW/cm²]" becomes "E [mW/cm²/nm]".
                        chartSpectrum.ChartAreas[0].AxisY.Title = "E " + einheit_Bestrahlungsstaerke_in_Messung[j].Replace("]", "/nm]");
                        chartSpectrum2.ChartAreas[0].AxisY.Title = "E " + einheit_Bestrahlungsstaerke_in_Messung[j];
                        chartSpectrum3.ChartAreas[0].AxisY.Title = "E " + einheit_Bestrahlungsstaerke_in_Messung[j];
                        chartSpectrum4.ChartAreas[0].AxisY.Title = "D " + einheit_Bestrahlungsdosis_in_Messung[j];
                    }
                }
            }
            else
            {
                // The "[*]" text written here is what the two MouseHover handlers look for before
                // showing the mixed-units tooltip.
                lblEmax.Text = "Emax" + "\n[*]";
                lblDosis.Text = "D" + "\n[*]";
                lblBesStaerke.Text = "Bestrahlungsstärke [*]";
                lblBesDosis.Text = "Bestrahlungsdosis [*]";
                chartSpectrum.ChartAreas[0].AxisY.Title = "[E */nm]";
                chartSpectrum2.ChartAreas[0].AxisY.Title = "[E *]";
                chartSpectrum3.ChartAreas[0].AxisY.Title = "[E *]";
                chartSpectrum4.ChartAreas[0].AxisY.Title = "[D *]";
            }
        }
        #endregion       
    }
}
