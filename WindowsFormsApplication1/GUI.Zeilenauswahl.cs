/*
 * Toggles a measurement's display when a row of dataGridView1 is clicked: the first click draws
 * the row's data into the spectrum, time-course, irradiance and dose charts, and a second click
 * removes it again. Up to ten measurements can be shown at once. Each is bound to one of ten slots
 * in verknuepfungNummerMessungUndZeilennummer, whose column 1 holds the grid row, or 1000 for a
 * free slot. messungGezeichnetFlag, messungenAngezeigtCounter and the Export_Marker cell are kept
 * in step with those slots. After each toggle the spectral-range view and the axis scaling are
 * rebuilt from the new count.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Drawing;
using System.Drawing.Drawing2D;


namespace WindowsFormsApplication1
{
    public partial class GUI : Form
    {

        /// <summary>
        /// Runs on a mouse event on a grid cell; header clicks give a negative RowIndex and are
        /// ignored by the check below.
        /// </summary>
        private void ermittleZeilennummerInDataGridView(object sender, DataGridViewCellMouseEventArgs e)
        {
            int verknuepfungsNummer = 0;
            if (e.RowIndex >= 0 && wholeString[e.RowIndex * bytesProMessung] != "FF") //FF bedeutet aktuell noch keine Messung, daher die Abfrage
            {
                // Column 0 of messungGezeichnetFlag is 1 while the row is drawn, so this branch
                // adds the measurement and the else branch removes it.
                if (messungGezeichnetFlag[e.RowIndex, 0] == 0)
                {
                    if (messungenAngezeigtCounter < 10)
                    {               
                        // Takes the first free slot. For example, with slots 0 and 2 taken and
                        // slot 1 holding 1000, the new row gets slot 1. The counter check above
                        // relies on staying in step with the slots so that a free one exists.
                        for (int i = 0; i < 10; i++)
                        {
                            if (verknuepfungNummerMessungUndZeilennummer[i,1] == 1000)
                            {
                                verknuepfungsNummer = i;
                                break;
                            }
                        }

                        verknuepfungNummerMessungUndZeilennummer[verknuepfungsNummer, 1] = e.RowIndex;

                        // Called before the drawing calls and before the rgb_ fields are read for
                        // the row background further down.
                        berechneZeilenFarbe(e.RowIndex, false);
                        zeichneSpektrum(verknuepfungsNummer,e.RowIndex);
                        lade_einheiten_tooltip_in_charts(verknuepfungsNummer, e.RowIndex);
                        zeichneZeitverlauf(verknuepfungsNummer,e.RowIndex);
                        zeichneBesStaerke(verknuepfungsNummer,e.RowIndex);
                        zeichneBesDosis(verknuepfungsNummer, e.RowIndex);
                        fuegeLegendeInChartsEin(verknuepfungsNummer, e.RowIndex);
                        messungGezeichnetFlag[e.RowIndex, 0] = 1;
                        dataGridView1["Export_Marker", e.RowIndex].Value = true;
                        dataGridView1[0, e.RowIndex].Style.BackColor = Color.FromArgb(rgb_rot_anteil, rgb_gruen_anteil, rgb_blau_anteil);
                        messungenAngezeigtCounter++;

                        // Warns with message 11 when the row's Aussteuerung cell lacks the "(✓)"
                        // marker; the row is still drawn.
                        if (!Convert.ToString(dataGridView1.Rows[e.RowIndex].Cells["Aussteuerung"].Value).Contains("(✓)"))
                            benutzerMeldungAusgeben(11);
                        einheitenCheck();
                    }
                    else
                    {
                        // Message 2 is shown when ten measurements are already displayed;
                        // returning skips the chart updates below.
                        benutzerMeldungAusgeben(2);
                        return;
                    }

                }
                else
                {
                    int i = 0;
                    // Finds the slot bound to this row, so that the matching series and legend
                    // entries are removed.
                    for (i = 0; i < 10; i++)
                    {
                        if (verknuepfungNummerMessungUndZeilennummer[i, 1] == e.RowIndex)
                        {
                            verknuepfungsNummer = i;
                            break;
                        }
                    }
                   
                    loescheMessungAusCharts(verknuepfungsNummer,e.RowIndex);
                    loescheLegendeAusCharts(verknuepfungsNummer, e.RowIndex);
                    messungGezeichnetFlag[e.RowIndex, 0] = 0;
                    // Writing 1000 frees the slot for the next added row.
                    verknuepfungNummerMessungUndZeilennummer[verknuepfungsNummer, 1] = 1000;
                    dataGridView1["Export_Marker", e.RowIndex].Value = false;
                    dataGridView1[0, e.RowIndex].Style.BackColor = Color.White;
                    messungenAngezeigtCounter--;
                    einheitenCheck();
                }

                // With exactly one measurement, every spectral range plus the total is shown in
                // chartSpectrum2. Otherwise the view falls back to the range at combo index 1, and
                // the selected language picks the legend title.
                if (messungenAngezeigtCounter == 1)
                {
                    alleSpektralbereicheUndGesamtInChart2anzeigen();
                }
                else
                {
                    comboBox_Spektralbereich.SelectedIndex = 1;
                    if (comboBox_Spektralbereich.Enabled)
                    {
                        if (ausgewaehlteSprache == "DE")
                            chartSpectrum2.Legends[0].Title = "Bestrahlungsstärke für " + comboBox_Spektralbereich.SelectedItem.ToString();
                        else
                            chartSpectrum2.Legends[0].Title = "Irradiance for " + comboBox_Spektralbereich.SelectedItem.ToString();
                    }
                    loescheSpektralBereich();
                    groupBox2.Visible = false;
                }
                

                // Axis limits are recomputed from the remaining measurements. With none left,
                // series 0 to 13 of chartSpectrum2 are cleared and both charts' zoom is reset.
                if (messungenAngezeigtCounter != 0)
                {
                    set_max_Y_Value_Chart_Spektrum();
                    set_max_X_Value_Chart_Zeitverlauf();
                    set_max_Y_Value_Chart_Zeitverlauf(false, 0);

                    groupBox1.Visible = false;
                }
                else
                {
                    for (int var = 0; var <= 13; var++)
                    {
                        chartSpectrum2.Series[var].Points.Clear();
                    }

                    chartSpectrum.ChartAreas[0].AxisX.ScaleView.ZoomReset(0);
                    chartSpectrum.ChartAreas[0].AxisY.ScaleView.ZoomReset(0);
                    chartSpectrum2.ChartAreas[0].AxisX.ScaleView.ZoomReset(0);
                    chartSpectrum2.ChartAreas[0].AxisY.ScaleView.ZoomReset(0);
                    groupBox1.Visible = false;
                    groupBox2.Visible = false;
                }
            }
        }
    }
}
