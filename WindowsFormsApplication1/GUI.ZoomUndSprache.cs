/*
 * Handles the form's interactive behaviour: mouse-wheel zoom on chartSpectrum, reacting to view
 * changes on chartSpectrum2, picking X-axis tick spacing, redrawing the time-course chart for a
 * chosen spectral range, switching all visible texts between German and English, editing a row
 * comment through a modal dialog, and unlocking device-dependent buttons. The language switch and
 * the range redraw share the imSprachWechsel flag. spracheWechseln sets it around
 * guiSpracheAendern, so spektralBereichAuswahl does nothing while the combo box is being refilled.
 * Both methods also depend on the item order of comboBox_Spektralbereich, where index 0 means all
 * ranges.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Windows.Forms.DataVisualization.Charting;


namespace WindowsFormsApplication1
{
    public partial class GUI : Form
    {
        //****************************************** Methoden ********************************************

        // Events
        private void chartSpectrum2_AxisViewChanged(object sender, System.Windows.Forms.DataVisualization.Charting.ViewEventArgs e)
        {
            // berechne und zeichne die maximale Staerke und Dosis bzw. Integral im angezeigten Bereich                         
            double min = chartSpectrum2.ChartAreas[0].AxisX.ScaleView.ViewMinimum;
            // Only the visible X span of chartSpectrum2 is passed on, so the maximum irradiance
            // and dose are recomputed for the zoomed window rather than the whole data range.
            double max = chartSpectrum2.ChartAreas[0].AxisX.ScaleView.ViewMaximum;

            berechneMaxStaerkeUndMaxDosis(min, max);
        }


        
        // Überprüft ob bereits zu stark reingezoomt wurde, wenn ja kein zoomen mehr möglich, bei zu weit heraus zoomen zurück in den Normalzustand
        private void zoom_MouseWheel(object sender, MouseEventArgs e)
        {
            // Zoom muss bestimmte Grenzen haben die Halt machen
            if (!(chartSpectrum.ChartAreas[0].AxisX.ScaleView.ViewMaximum - chartSpectrum.ChartAreas[0].AxisX.ScaleView.ViewMinimum <= 0.1) &
                !(chartSpectrum2.ChartAreas[0].AxisX.ScaleView.ViewMaximum - chartSpectrum2.ChartAreas[0].AxisX.ScaleView.ViewMinimum <= 0.01) &
                !(chartSpectrum.ChartAreas[0].AxisY.ScaleView.ViewMaximum - chartSpectrum.ChartAreas[0].AxisY.ScaleView.ViewMinimum <= 0.01) &
                !(chartSpectrum2.ChartAreas[0].AxisY.ScaleView.ViewMaximum - chartSpectrum2.ChartAreas[0].AxisY.ScaleView.ViewMinimum <= 0.01))
            {
                // The enclosing check lets the wheel act only while all four visible spans are
                // wider than their limits: 0.1 on the X axis of chartSpectrum, and 0.01 on its Y
                // axis and on both axes of chartSpectrum2. Only chartSpectrum is zoomed, and only
                // while activ_chart is "0".
                if (activ_chart == "0")
                {
                    // A negative delta does not step back one level; it returns both axes to the
                    // fully unzoomed view in one go.
                    if (e.Delta < 0) // Mausrad vorwärts = Verkleinern
                    {
                        chartSpectrum.ChartAreas[0].AxisX.ScaleView.ZoomReset();
                        chartSpectrum.ChartAreas[0].AxisY.ScaleView.ZoomReset();
                    }

                    if (e.Delta > 0) // Mausrad rückwärts = Vergrößern
                    {

                        // The current visible window is read first, because the new window is
                        // built from its edges.
                        double xMin = chartSpectrum.ChartAreas[0].AxisX.ScaleView.ViewMinimum;
                        double xMax = chartSpectrum.ChartAreas[0].AxisX.ScaleView.ViewMaximum;
                        double yMin = chartSpectrum.ChartAreas[0].AxisY.ScaleView.ViewMinimum;
                        double yMax = chartSpectrum.ChartAreas[0].AxisY.ScaleView.ViewMaximum;

                        // Each new edge lies halfway between the cursor value and the old edge, so
                        // the span halves and the point under the cursor keeps its relative place.
                        // Example: X view 0..100 with the cursor at 40 gives 40-(40-0)/2 = 20 and
                        // 40+(100-40)/2 = 70. The cursor stays at 40% of the new span 20..70.
                        double posXStart = chartSpectrum.ChartAreas[0].AxisX.PixelPositionToValue(e.Location.X) - (chartSpectrum.ChartAreas[0].AxisX.PixelPositionToValue(e.Location.X) - xMin) / 2;
                        double posXFinish = chartSpectrum.ChartAreas[0].AxisX.PixelPositionToValue(e.Location.X) + (xMax - chartSpectrum.ChartAreas[0].AxisX.PixelPositionToValue(e.Location.X)) / 2;

                        // The same halving is applied to the Y axis, using the cursor's vertical
                        // pixel position.
                        double posYStart = chartSpectrum.ChartAreas[0].AxisY.PixelPositionToValue(e.Location.Y) - (chartSpectrum.ChartAreas[0].AxisY.PixelPositionToValue(e.Location.Y) - yMin) / 2;
                        double posYFinish = chartSpectrum.ChartAreas[0].AxisY.PixelPositionToValue(e.Location.Y) + (yMax - chartSpectrum.ChartAreas[0].AxisY.PixelPositionToValue(e.Location.Y)) / 2;

                        // Both axes are zoomed together, so one wheel notch narrows the view in
                        // both directions at once.
                        chartSpectrum.ChartAreas[0].AxisX.ScaleView.Zoom(posXStart, posXFinish);
                        chartSpectrum.ChartAreas[0].AxisY.ScaleView.Zoom(posYStart, posYFinish);
                    }
                }
            }
        }


        // setzt den Focus auf dem Chart wenn Maus ins Chart gleitet
        private void chartTracking_MouseEnter(object sender, EventArgs e)
        {
            // WinForms delivers wheel events to the focused control, so the chart takes focus as
            // soon as the mouse enters it.
            chartSpectrum.Focus();
        }

        // setzt den Focus auf dem Elternelement wenn Maus aus dem Chart gleitet
        private void chartTracking_MouseLeave(object sender, EventArgs e)
        {
            // Handing focus back to the parent when the mouse leaves stops further wheel turns
            // from reaching the chart.
            chartSpectrum.Parent.Focus();
        }

        // prüft und setzt das Intervall der X-Achse passend zur Ausschnittsgröße von chart[0]
        private void xAchsenIntervalPruefen()
        {
            // The span is taken from the axis Minimum and Maximum, not from the scale view, so
            // zooming does not change the chosen interval.
            double ausschnittsgroesse = (chartSpectrum.ChartAreas[0].AxisX.Maximum - chartSpectrum.ChartAreas[0].AxisX.Minimum);

            if (ausschnittsgroesse < 10)
            {
                // Below 10 units a label appears every 1 unit, and the minor grid is one fifth of
                // that (0.2).
                chartSpectrum.ChartAreas[0].AxisX.Interval = 1;
                chartSpectrum.ChartAreas[0].AxisX.MinorGrid.Interval = chartSpectrum.ChartAreas[0].AxisX.Interval / 5;
            }

            else if (ausschnittsgroesse < 20)
            {
                // Each bucket up to 160 doubles the interval, keeping roughly 5 to 10 major steps.
                // Example: a span of 30 falls into the "< 40" case, giving interval 4 and minor
                // grid 0.8.
                chartSpectrum.ChartAreas[0].AxisX.Interval = 2;
                chartSpectrum.ChartAreas[0].AxisX.MinorGrid.Interval = chartSpectrum.ChartAreas[0].AxisX.Interval / 5;
            }

            else if (ausschnittsgroesse < 40)
            {
                chartSpectrum.ChartAreas[0].AxisX.Interval = 4;
                chartSpectrum.ChartAreas[0].AxisX.MinorGrid.Interval = chartSpectrum.ChartAreas[0].AxisX.Interval / 5;
            }

            else if (ausschnittsgroesse < 80)
            {
                chartSpectrum.ChartAreas[0].AxisX.Interval = 8;
                chartSpectrum.ChartAreas[0].AxisX.MinorGrid.Interval = chartSpectrum.ChartAreas[0].AxisX.Interval / 5;
            }

            else if (ausschnittsgroesse < 160)
            {
                chartSpectrum.ChartAreas[0].AxisX.Interval = 16;
                chartSpectrum.ChartAreas[0].AxisX.MinorGrid.Interval = chartSpectrum.ChartAreas[0].AxisX.Interval / 5;
            }

            else if (ausschnittsgroesse == 240)
            {
                // Only a span of exactly 240 takes this case: an interval of 20 with the minor
                // grid at half of it (10) instead of one fifth.
                chartSpectrum.ChartAreas[0].AxisX.Interval = 20;
                chartSpectrum.ChartAreas[0].AxisX.MinorGrid.Interval = chartSpectrum.ChartAreas[0].AxisX.Interval / 2;
            }

            else if (ausschnittsgroesse < 320)
            {
                // Other spans from 160 up to below 320 get 32. Spans of 320 or more match no case,
                // and the axis keeps whatever interval it already had.
                chartSpectrum.ChartAreas[0].AxisX.Interval = 32;
                chartSpectrum.ChartAreas[0].AxisX.MinorGrid.Interval = chartSpectrum.ChartAreas[0].AxisX.Interval / 5;
            }


        }

        /// <summary>
        /// Rebuilds the series of chartSpectrum2 for the spectral range selected in
        /// comboBox_Spektralbereich.
        /// </summary>
        void spektralBereichAuswahl(object sender, EventArgs e)
        {
            // While the language is being switched, the combo box is cleared and refilled, and any
            // call in that phase returns without touching the chart.
            if (!imSprachWechsel)
            {
                // Any highlighted spectral range is removed before the series are redrawn.
                if (spektralBereichGezeichnet) loescheSpektralBereich();
                // Series 0 to 13 of chartSpectrum2, fourteen in all, are emptied so that no old
                // points remain under the new selection.
                for (int i = 0; i <= 13; i++)
                {

                    chartSpectrum2.Series[i].Points.Clear();
                }
                // Index 0 is the first item that guiSpracheAendern adds ("Alle" / "All") in either
                // language.
                if (comboBox_Spektralbereich.SelectedIndex == 0) // wenn Alle ausgewählt wurde
                {
                    alleSpektralbereicheUndGesamtInChart2anzeigen(); // zeichne alle Spektralbereiche
                }
                else
                {
                    // Holds the slot number of the measurement found for a marked row. It is set
                    // once before the loop, so a row with no matching slot reuses the previous
                    // row's slot, or 0.
                    int merker_ma_messungsZahl = 0;
                    for (int i = 0; i < maximaleAnzahlMessungen; i++)
                    {
                        // A row takes part only when its Export_Marker cell reads exactly "True".
                        // Rows are scanned from 0 to maximaleAnzahlMessungen - 1.
                        if (dataGridView1["Export_Marker", i].Value.ToString() == "True") // prüfe alle Spalten Export_Marker
                        {
                            // Searches the 10 slots of verknuepfungNummerMessungUndZeilennummer
                            // for the one whose column 1 holds this row index. The slot index
                            // becomes the measurement number.
                            for (int a = 0; a < 10; a++)
                            {
                                if (verknuepfungNummerMessungUndZeilennummer[a, 1] == i)
                                {
                                    merker_ma_messungsZahl = a;
                                    break;
                                }
                            }
                            // Draws the time course of one measurement, identified by both its
                            // slot and its grid row.
                            zeichneZeitverlauf(merker_ma_messungsZahl, i);
                        }
                    }
                    // The legend title is built from the selected item's text, which is already in
                    // the current language after the items were refilled.
                    if (ausgewaehlteSprache == "DE")
                        chartSpectrum2.Legends[0].Title = "Bestrahlungsstärke für " + comboBox_Spektralbereich.SelectedItem.ToString();
                    else
                        chartSpectrum2.Legends[0].Title = "Irradiance for " + comboBox_Spektralbereich.SelectedItem.ToString();
                }
            }
        }

        /// <summary>
        /// Öffnet die Homepage des Herstellers im Browser
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void geheAufHomepage(object sender, EventArgs e)
        {
            // The Process object only launches the browser. EnableRaisingEvents is off, so no
            // Exited event is raised.
            Process homepage = new Process();
            homepage.EnableRaisingEvents = false;
            // The browser executable is started directly, with the page address passed as its
            // command-line argument.
            homepage.StartInfo.FileName = "iexplore.exe";
            homepage.StartInfo.Arguments = "http://www.vendor.example//";
            homepage.Start();

            // Close and Dispose only release this object's handle on the process; the started
            // browser keeps running.
            homepage.Close();
            homepage.Dispose();
        }

        /// <summary>
        /// Ewechselt die GUI-Sprache (DE bzw EN)
        /// </summary>
        /// <param name="ausgewaehlteSprache"></param>
        private void guiSpracheAendern(string ausgewaehlteSprache)
        {
            // Any value other than "DE" falls through to the English texts.
            if (ausgewaehlteSprache == "DE")
            {
                btnCharts.Text = "Diagram speichern";
                btnExport_Alle.Text = "Alle Messungen exportieren";
                btnExport_Markiert.Text = "Markierte Messungen exportieren";
                btnFormatieren.Text = "Speicher löschen";
                btnVerbinden.Text = "Verbinden";
                btn_dateiImport.Text = "Datei Import";

                // The "\n" breaks the button caption onto two lines.
                btnScope.Text = "Live\nMessung";
               btnAnlagenmode.Text = "Anlagen\nMode";
                btnUncheck.Text = "Auswahl aufheben";
                lblBesStaerke.Text = "Bestrahlungsstärke E[*]";
                lblBesDosis.Text = "Bestrahlungsdosis D[*]";
                label_keineMessung.Text = "* * * Keine Messung vorhanden * * *";
                lblSpektralbereich.Text = "Spektralbereich:";
                // Label positions and grid column widths are set per language, since the captions
                // differ in length between the two branches.
                lblSpektralbereich.Location = new Point(785, 218);
                lblGesamt.Text = "Ges:";
                lblGesamt.Location = new Point(37, 49);
                lbl_xAchse.Text = "X-Achse:";
                lbl_xAchse.Location = new Point(7, 34);
                lbl_yAchse.Text = "Y-Achse:";
                lbl_yAchse.Location = new Point(7, 60);
                Aussteuerung.Width = 99;
                Messdauer.Width = 98;
                Kommentar.Width = 98;

                // Only the header texts change here; the cell contents of the grid are left as
                // they are.
                Messung.HeaderText = "Messung";
                Gesamt_BesSt.HeaderText = "Gesamt";
                Gesamt_BesDo.HeaderText = "Gesamt";
                Integrationszeit.HeaderText = "Integrationszeit";
                Aussteuerung.HeaderText = "Aussteuerung";
                Messdauer.HeaderText = "Messdauer";
                Kommentar.HeaderText = "Kommentar";

                tabPage1.Text = "Spektrum";
                tabPage2.Text = "Bestrahlungsverlauf";
                tabPage3.Text = "Bestrahlungsstärke";
                tabPage4.Text = "Bestrahlungsdosis";


                // The selection is saved before Items.Clear, because clearing the items resets the
                // combo box selection to none.
                merkerComboboxSelectedItem = comboBox_Spektralbereich.SelectedIndex;
                comboBox_Spektralbereich.Items.Clear();
                comboBox_Spektralbereich.Items.Add("Alle");
                comboBox_Spektralbereich.Items.Add("Gesamt");
                // The order matters: 0 all, 1 total, then the four range texts E2, E3, E4, E1.
                // spektralBereichAuswahl relies on index 0.
                comboBox_Spektralbereich.Items.Add(UVbereich_E2_GUI_Text);
                comboBox_Spektralbereich.Items.Add(UVbereich_E3_GUI_Text);
                comboBox_Spektralbereich.Items.Add(UVbereich_E4_GUI_Text);
                comboBox_Spektralbereich.Items.Add(UVbereich_E1_GUI_Text);

                // The saved index is restored only when more than one measurement is shown;
                // otherwise the box goes back to "Alle". A disabled box just has its text cleared.
                if (comboBox_Spektralbereich.Enabled)
                {
                   if(messungenAngezeigtCounter >1)
                         comboBox_Spektralbereich.SelectedIndex = merkerComboboxSelectedItem;
                    else
                        comboBox_Spektralbereich.SelectedIndex = 0;
                }
                else
                    comboBox_Spektralbereich.ResetText();

                // SelectedItem was assigned just above whenever the box is enabled, so the title
                // reads the freshly added item text.
                if (comboBox_Spektralbereich.Enabled)
                    chartSpectrum2.Legends[0].Title = "Bestrahlungsstärke für " + comboBox_Spektralbereich.SelectedItem.ToString();



                // Staerkechart
                mess1_Ges_Staerke.AxisLabel = "Gesamt";
                // Each of the ten measurements has its own "total" data point in the irradiance
                // chart and in the dose chart, and each axis label is set one by one.
                mess2_Ges_Staerke.AxisLabel = "Gesamt";
                mess3_Ges_Staerke.AxisLabel = "Gesamt";
                mess4_Ges_Staerke.AxisLabel = "Gesamt";
                mess5_Ges_Staerke.AxisLabel = "Gesamt";
                mess6_Ges_Staerke.AxisLabel = "Gesamt";
                mess7_Ges_Staerke.AxisLabel = "Gesamt";
                mess8_Ges_Staerke.AxisLabel = "Gesamt";
                mess9_Ges_Staerke.AxisLabel = "Gesamt";
                mess10_Ges_Staerke.AxisLabel = "Gesamt";

                // Dosiscchart
                mess1_Ges_Dosis.AxisLabel = "Gesamt";
                mess2_Ges_Dosis.AxisLabel = "Gesamt";
                mess3_Ges_Dosis.AxisLabel = "Gesamt";
                mess4_Ges_Dosis.AxisLabel = "Gesamt";
                mess5_Ges_Dosis.AxisLabel = "Gesamt";
                mess6_Ges_Dosis.AxisLabel = "Gesamt";
                mess7_Ges_Dosis.AxisLabel = "Gesamt";
                mess8_Ges_Dosis.AxisLabel = "Gesamt";
                mess9_Ges_Dosis.AxisLabel = "Gesamt";
                mess10_Ges_Dosis.AxisLabel = "Gesamt";
            }

            else
            {
                // The English branch mirrors the German one step by step, including the same combo
                // box rebuild. Only texts, label positions and column widths differ.
                btnCharts.Text = "Save chart";
                btnExport_Alle.Text = "Export all measurements";
                btnExport_Markiert.Text = "Export selected measurements";
                btnFormatieren.Text = "Clear memory";
                btnVerbinden.Text = "Connect";
                btn_dateiImport.Text = "File Import";
                btnScope.Text = "Live\nmeasurement";
                btnAnlagenmode.Text = "System\nselection";
                btnUncheck.Text = "Deselect all";
                lblBesStaerke.Text = "Irradiance E[*]";
                lblBesDosis.Text = "Dose D[*]";
                label_keineMessung.Text = "* * * No measurements available * * *";
                lblSpektralbereich.Text = "Spectral range:";
                lblSpektralbereich.Location = new Point(785, 218);
                lblGesamt.Text = "Total:";
                lblGesamt.Location = new Point(31, 49);
                lbl_xAchse.Text = " X axis:";
                lbl_xAchse.Location = new Point(20, 34);
                lbl_yAchse.Text = " Y axis:";
                lbl_yAchse.Location = new Point(20, 60);
                // Column widths are adapted to the English headers: Saturation is narrower and
                // Measurement time wider than in German.
                Aussteuerung.Width = 74;
                Messdauer.Width = 123;
                Kommentar.Width = 98;

                Messung.HeaderText = "Measurement";
                Gesamt_BesSt.HeaderText = "Total";
                Gesamt_BesDo.HeaderText = "Total";
                Integrationszeit.HeaderText = "Sampling rate";
                Aussteuerung.HeaderText = "Saturation";
                Messdauer.HeaderText = "Measurement time";
                Kommentar.HeaderText = "Comment";

                tabPage1.Text = "Spectrum";
                tabPage2.Text = "Irradiance profile";
                tabPage3.Text = "Irradiance";
                tabPage4.Text = "Dose";


                // As in the German branch, the selection is saved before the items are cleared, so
                // it can be restored afterwards.
                merkerComboboxSelectedItem = comboBox_Spektralbereich.SelectedIndex;
                comboBox_Spektralbereich.Items.Clear();
                comboBox_Spektralbereich.Items.Add("All");
                comboBox_Spektralbereich.Items.Add("Total");
                comboBox_Spektralbereich.Items.Add(UVbereich_E2_GUI_Text);
                comboBox_Spektralbereich.Items.Add(UVbereich_E3_GUI_Text);
                comboBox_Spektralbereich.Items.Add(UVbereich_E4_GUI_Text);
                comboBox_Spektralbereich.Items.Add(UVbereich_E1_GUI_Text);
                if (comboBox_Spektralbereich.Enabled)
                {
                    // The same rule as in German applies: the old index is kept only with more
                    // than one measurement shown.
                    if (messungenAngezeigtCounter > 1)
                        comboBox_Spektralbereich.SelectedIndex = merkerComboboxSelectedItem;
                    else
                        comboBox_Spektralbereich.SelectedIndex = 0;
                }
                else
                    comboBox_Spektralbereich.ResetText();

                // The legend title is rebuilt in English from the newly added item.
                if (comboBox_Spektralbereich.Enabled)
                    chartSpectrum2.Legends[0].Title = "Irradiance for " + comboBox_Spektralbereich.SelectedItem.ToString();

                // Staerkechart
                mess1_Ges_Staerke.AxisLabel = "Total";
                // The ten per-measurement total points in both charts get the English label.
                mess2_Ges_Staerke.AxisLabel = "Total";
                mess3_Ges_Staerke.AxisLabel = "Total";
                mess4_Ges_Staerke.AxisLabel = "Total";
                mess5_Ges_Staerke.AxisLabel = "Total";
                mess6_Ges_Staerke.AxisLabel = "Total";
                mess7_Ges_Staerke.AxisLabel = "Total";
                mess8_Ges_Staerke.AxisLabel = "Total";
                mess9_Ges_Staerke.AxisLabel = "Total";
                mess10_Ges_Staerke.AxisLabel = "Total";

                // Dosiscchart
                mess1_Ges_Dosis.AxisLabel = "Total";
                mess2_Ges_Dosis.AxisLabel = "Total";
                mess3_Ges_Dosis.AxisLabel = "Total";
                mess4_Ges_Dosis.AxisLabel = "Total";
                mess5_Ges_Dosis.AxisLabel = "Total";
                mess6_Ges_Dosis.AxisLabel = "Total";
                mess7_Ges_Dosis.AxisLabel = "Total";
                mess8_Ges_Dosis.AxisLabel = "Total";
                mess9_Ges_Dosis.AxisLabel = "Total";
                mess10_Ges_Dosis.AxisLabel = "Total";
            }

        }

        /// <summary>
        /// Click handler shared by the DE and EN buttons; the clicked button's text decides the
        /// language.
        /// </summary>
        private void spracheWechseln(object sender, EventArgs e)
        {
            // Setting the flag first keeps spektralBereichAuswahl inactive for the whole rebuild
            // below.
            imSprachWechsel = true;
            Button spracheAendern = (Button)sender;
            // The button text is stored in the shared field, which other handlers such as the
            // comment dialog and the legend title read.
            ausgewaehlteSprache = spracheAendern.Text;
            if (ausgewaehlteSprache == "DE")
            {
                // The button for the active language is disabled so only the other one can be
                // clicked.
                btn_DE.Enabled = false;
                btn_EN.Enabled = true;
                // The footer is re-rendered from letzterStatusBalkenBefehl before the other texts
                // are swapped.
                updateStatusFußZeile(letzterStatusBalkenBefehl);
                guiSpracheAendern(ausgewaehlteSprache);
            }
            else
            {
                btn_DE.Enabled = true;
                btn_EN.Enabled = false;
                updateStatusFußZeile(letzterStatusBalkenBefehl);
                guiSpracheAendern(ausgewaehlteSprache);
            }
            // The flag is cleared before the tooltips are set, so the combo box responds normally
            // again afterwards.
            imSprachWechsel = false;
            setzeToolTipTexte();
        }

        #region Service
        //   Nach Klick in die Zelle des Kommentares öffnet sich ein kleines Insert zur Eingabe des Kommentares
        private void dataGridView1_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Column 15 is the comment column. RowIndex is -1 for the header row, which has no
            // entry in kommentarINmessung, so it is excluded.
            if (e.RowIndex >= 0 && e.ColumnIndex == 15)   // prüfe ob in die Kommentarcolumn geklickt wird (15)( ! Darf nicht die 1. Zelle der Headerzeile sein !, da dort kein Wert für kommentarINmessung gelesen werden kann)
            {
                // A new dialog instance is created on every click and disposed after it closes.
                comment_GUI kleinesInsert = new comment_GUI();
                // The current text is handed over through a static field before the dialog opens.
                // Convert.ToString turns a null cell value into an empty string.
                comment_GUI.userKommentar = Convert.ToString(dataGridView1[15, e.RowIndex].Value);              // kommt jetzt im insert.text zum laufen
                kleinesInsert.sprache = ausgewaehlteSprache;
                // ShowDialog blocks until the dialog is closed, so the lines below see the
                // finished input.
                kleinesInsert.ShowDialog();                                                                 // the dialog appears locked until a button is pressed
                kleinesInsert.Dispose();

                // The result is read from kommentarUebergabe and written in three places that must
                // stay in sync: the array, the cell value and its tooltip.
                kommentarINmessung[e.RowIndex] = kommentarUebergabe;                                                       // die Eingaben übergeben
                dataGridView1[15, e.RowIndex].Value = kommentarUebergabe;
                dataGridView1[15, e.RowIndex].ToolTipText = kommentarUebergabe;
            }
        }
        #endregion


        #region erklaeren
        /// <summary>
        /// Turns device-dependent buttons on. It never turns any off, so buttons already enabled
        /// stay enabled.
        /// </summary>
        private void funktionen_UVpad_Viewer_frei_schalten()
        {
            // A serial number of "noKa" unlocks the calibration button.
            if (uvpad_Serienummer == "noKa")
            {
                btnKalib.Enabled = true;
                btnKalib.Visible = true;
            }
            // For UVpadE and optoSPECE, passing the 1.2.5 check unlocks only the live measurement
            // button. Any other device reaches the 1.3.3 check, which also unlocks system mode.
            if ((geraeteName == "UVpadE" || geraeteName == "optoSPECE") && versionspruefung(geraeteVersion, "1.2.5"))
            {
                btnScope.Enabled = true;
                btnScope.Visible = true;
            }
            else if (versionspruefung(geraeteVersion, "1.3.3"))
            {
                btnScope.Enabled = true;
                btnScope.Visible = true;
                btnAnlagenmode.Enabled = true;
                btnAnlagenmode.Visible = true;
            }

        }
        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are disposed only on an explicit Dispose call (disposing true),
            // not during finalization. The base class always runs afterwards.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
