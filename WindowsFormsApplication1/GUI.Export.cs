using System;
using System.IO;
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    public partial class GUI : System.Windows.Forms.Form
    {
        /// <summary>
        /// Writes one semicolon-separated file with one column per exported measurement: device
        /// data, settings and results, then the spectrum and the time profiles. Each block writes
        /// its label and then loops over all rows, so every line lists the measurements in grid
        /// order.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            // The default cursor comes back in the no-marker branch and after the save dialog,
            // whether or not a file was chosen.
            this.Cursor = Cursors.WaitCursor;
            int zeile = 0;
            bool bool_export_markierungen_vorhanden = false;
            // The button's Name picks the mode. "btnExport_Markiert" writes the rows whose
            // Export_Marker cell is True. "btnExport_Alle" writes every row whose Messung cell is
            // not " * Keine Messung * ".
            Button button = (Button)sender;
            string buttonName = button.Name;


            Stream myStream;
            // Stops at the first marked row; the result matters only for the marked export. Every
            // row below maximaleAnzahlMessungen needs a non-null Export_Marker value, since
            // ToString is called on it.
            for (zeile = 0; zeile < maximaleAnzahlMessungen; zeile++)
            {
                // A checked bool cell turns into "True" here. Because text is compared, a string
                // "True" counts as well.
                if (dataGridView1["Export_Marker", zeile].Value.ToString() == "True")
                {
                    bool_export_markierungen_vorhanden = true;
                    break;
                }
            }

            // A marked export with nothing marked ends with message 3 before any dialog opens. The
            // full export goes on regardless of markers.
            if ((bool_export_markierungen_vorhanden == false) && (buttonName == "btnExport_Markiert"))
            {
                benutzerMeldungAusgeben(3);
                this.Cursor = Cursors.Default;
            }
            else
            {
                SaveFileDialog saveFileDialog1 = new SaveFileDialog();
                saveFileDialog1.Filter = "csv files (*.csv)|*.csv";
                saveFileDialog1.FilterIndex = 2;
                saveFileDialog1.RestoreDirectory = true;

                // Nothing is written when the dialog is cancelled.
                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    StreamWriter data_for_export = null;
                    try
                    {
                        // Opening and closing the file first makes a file held open elsewhere fail
                        // here with an IOException. The catch turns that into message 4 before
                        // anything is written.
                        if ((myStream = File.OpenWrite(saveFileDialog1.FileName)) != null)
                        {
                            myStream.Close();
                            // This StreamWriter overwrites an existing file and writes UTF-8
                            // without a byte order mark.
                            data_for_export = new StreamWriter(saveFileDialog1.FileName);
                            // Row indexes of the marked rows in grid order, with room for 50. In
                            // the full export it stays all zeros, so id_export_messung[0] is row
                            // 0.
                            int[] id_export_messung = new int[50];
                            int id_zaehler = 0;
                            // Collects the marked rows only; in the full export nothing is
                            // collected.
                            for (int i = 0; i < maximaleAnzahlMessungen; i++)
                            {
                                if (buttonName == "btnExport_Markiert")
                                {
                                    if (dataGridView1["Export_Marker", i].Value.ToString() == "True")
                                    {
                                        id_export_messung[id_zaehler] = i;
                                        id_zaehler++;
                                    }
                                }
                            }
                            // For each written row, this is the text put before its value in every
                            // line. It is ";" normally and ";;" when the row's interval differs
                            // from the row written before it. It is indexed by row number, so rows
                            // 0 to 50 fit, and rows never written stay null.
                            string[] separator_var = new string[51];
                            int letzte_messung = 0;
                            int anzahl_markierte_messungen = 0;
                            // Uses the same row selection as every block below. The separators
                            // must come from that same selection, or the columns would not line
                            // up.
                            for (int i = 0; i < maximaleAnzahlMessungen; i++)
                            {
                                if (buttonName == "btnExport_Markiert")
                                {
                                    if (dataGridView1["Export_Marker", i].Value.ToString() == "True")
                                    {
                                        anzahl_markierte_messungen++;
                                        // letzte_messung starts at 0, so the first written row is
                                        // compared with row 0. Example: written rows with
                                        // intervals 1, 1 and 2 get ";", ";" and ";;".
                                        if (zeitverlauf_intervall[letzte_messung] != zeitverlauf_intervall[i])
                                        {
                                            // In the header lines ";;" leaves an empty cell. In
                                            // the spectrum and time blocks it is replaced by ";<x
                                            // value>;", which gives a measurement with another
                                            // interval its own x column. The empty cell keeps that
                                            // measurement's data in the same column in every
                                            // block.
                                            separator_var[i] = ";;";
                                            letzte_messung = i;
                                        }
                                        else
                                        {
                                            separator_var[i] = ";";
                                            letzte_messung = i;
                                        }
                                    }
                                }
                                else
                                {
                                    // Only this exact text, spaces included, marks an empty row;
                                    // any other text is exported.
                                    if (buttonName == "btnExport_Alle" && dataGridView1["Messung", i].Value.ToString() != " * Keine Messung * ")
                                    {
                                        if (zeitverlauf_intervall[letzte_messung] != zeitverlauf_intervall[i])
                                        {
                                            separator_var[i] = ";;";
                                            letzte_messung = i;
                                        }
                                        else
                                        {
                                            separator_var[i] = ";";
                                            letzte_messung = i;
                                        }
                                    }
                                }
                            }
                            // With one marked row no extra x column is needed, so every separator
                            // becomes plain. The count grows only in the marked export, so the
                            // full export never takes this branch.
                            if (anzahl_markierte_messungen == 1)
                            {
                                for (int i = 0; i < maximaleAnzahlMessungen; i++)
                                {
                                    separator_var[i] = ";";
                                }
                            }
                            // The first written row uses the leading x column of each line, so it
                            // never gets its own.
                            separator_var[id_export_messung[0]] = ";";
                            // Serial number, firmware, software and calibration are single values.
                            // They are written once per column so each measurement column carries
                            // them.
                            if (ausgewaehlteSprache == "DE") data_for_export.Write(geraeteName + " Seriennummer:"); else data_for_export.Write(geraeteName + " Serial number:");
                            for (int i = 0; i < maximaleAnzahlMessungen; i++)
                            {
                                if (buttonName == "btnExport_Markiert")
                                {
                                    if (dataGridView1["Export_Marker", i].Value.ToString() == "True")
                                    {
                                        data_for_export.Write(separator_var[i] + uvpad_Serienummer);
                                    }
                                }
                                else
                                {
                                    if (buttonName == "btnExport_Alle" && dataGridView1["Messung", i].Value.ToString() != " * Keine Messung * ")
                                    {
                                        data_for_export.Write(separator_var[i] + uvpad_Serienummer);
                                    }
                                }
                            }
                            data_for_export.Write(System.Environment.NewLine);
                            if (ausgewaehlteSprache == "DE") data_for_export.Write("Firmware-Version " + geraeteName + ":"); else data_for_export.Write("Firmware version " + geraeteName + ":");
                            for (int i = 0; i < maximaleAnzahlMessungen; i++)
                            {
                                if (buttonName == "btnExport_Markiert")
                                {
                                    if (dataGridView1["Export_Marker", i].Value.ToString() == "True")
                                    {
                                        data_for_export.Write(separator_var[i] + geraeteVersion);
                                    }
                                }
                                else
                                {
                                    if (buttonName == "btnExport_Alle" && dataGridView1["Messung", i].Value.ToString() != " * Keine Messung * ")
                                    {
                                        data_for_export.Write(separator_var[i] + geraeteVersion);
                                    }
                                }
                            }
                            data_for_export.Write(System.Environment.NewLine);
                            if (ausgewaehlteSprache == "DE") data_for_export.Write("Software-Version:"); else data_for_export.Write("Software version:");
                            for (int i = 0; i < maximaleAnzahlMessungen; i++)
                            {
                                if (buttonName == "btnExport_Markiert")
                                {
                                    if (dataGridView1["Export_Marker", i].Value.ToString() == "True")
                                    {
                                        data_for_export.Write(separator_var[i] + uvpad_softwareversion);
                                    }
                                }
                                else
                                {
                                    if (buttonName == "btnExport_Alle" && dataGridView1["Messung", i].Value.ToString() != " * Keine Messung * ")
                                    {
                                        data_for_export.Write(separator_var[i] + uvpad_softwareversion);
                                    }
                                }
                            }
                            data_for_export.Write(System.Environment.NewLine);
                            if (ausgewaehlteSprache == "DE") data_for_export.Write("Kalibrierdatum:"); else data_for_export.Write("Calibration:");
                            for (int i = 0; i < maximaleAnzahlMessungen; i++)
                            {
                                if (buttonName == "btnExport_Markiert")
                                {
                                    if (dataGridView1["Export_Marker", i].Value.ToString() == "True")
                                    {
                                        if (ausgewaehlteSprache == "DE") data_for_export.Write(separator_var[i] + uvpad_kali_am_de);
                                        else data_for_export.Write(separator_var[i] + uvpad_kali_am_en);
                                    }
                                }
                                else
                                {
                                    if (buttonName == "btnExport_Alle" && dataGridView1["Messung", i].Value.ToString() != " * Keine Messung * ")
                                    {
                                        if (ausgewaehlteSprache == "DE") data_for_export.Write(separator_var[i] + uvpad_kali_am_de);
                                        else data_for_export.Write(separator_var[i] + uvpad_kali_am_en);
                                    }
                                }
                            }
                            data_for_export.Write(System.Environment.NewLine);
                            if (ausgewaehlteSprache == "DE") data_for_export.Write("Kalibrierung gueltig bis:"); else data_for_export.Write("Calibration valid until:");
                            for (int i = 0; i < maximaleAnzahlMessungen; i++)
                            {
                                if (buttonName == "btnExport_Markiert")
                                {
                                    if (dataGridView1["Export_Marker", i].Value.ToString() == "True")
                                    {
                                        if (ausgewaehlteSprache == "DE") data_for_export.Write(separator_var[i] + uvpad_kali_bis_de);
                                        else data_for_export.Write(separator_var[i] + uvpad_kali_bis_en);
                                    }
                                }
                                else
                                {
                                    if (buttonName == "btnExport_Alle" && dataGridView1["Messung", i].Value.ToString() != " * Keine Messung * ")
                                    {
                                        if (ausgewaehlteSprache == "DE") data_for_export.Write(separator_var[i] + uvpad_kali_bis_de);
                                        else data_for_export.Write(separator_var[i] + uvpad_kali_bis_en);
                                    }
                                }
                            }
                            data_for_export.Write(System.Environment.NewLine);
                            // The title line has no separators; one line per function follows.
                            if (ausgewaehlteSprache == "DE") data_for_export.Write("[Vorhandene Wirkfunktionen]" + System.Environment.NewLine); else data_for_export.Write("[Actinic functions]" + System.Environment.NewLine);
                            int wf_zeilen = 0;
                            // Each function line repeats the same name in every column.
                            for (int wf_nummer = 0; wf_nummer < anzahlVorhandeneWirkfunktionen; wf_nummer++)
                            {
                                if (ausgewaehlteSprache == "DE") data_for_export.Write("Wirkfunktion[" + wf_nummer.ToString() + "]:");
                                else data_for_export.Write("Actinic function[" + wf_nummer.ToString() + "]:");
                                for (int i = 0; i < maximaleAnzahlMessungen; i++)
                                {
                                    if (buttonName == "btnExport_Markiert")
                                    {
                                        if (dataGridView1["Export_Marker", i].Value.ToString() == "True")
                                        {
                                            data_for_export.Write(separator_var[i] + wirkfunktionALLE[wf_zeilen]);
                                        }
                                    }
                                    else
                                    {
                                        if (buttonName == "btnExport_Alle" && dataGridView1["Messung", i].Value.ToString() != " * Keine Messung * ")
                                        {
                                            data_for_export.Write(separator_var[i] + wirkfunktionALLE[wf_zeilen]);
                                        }
                                    }
                                }
                                data_for_export.Write(System.Environment.NewLine);
                                wf_zeilen++;
                            }
                            // Pads the block to at least three lines, so with one to three
                            // functions the blocks below start on the same line. With more than
                            // three nothing is added. Example: two functions get one empty line.
                            if (wf_zeilen < 3)
                            {
                                while (wf_zeilen < 3)
                                {
                                    data_for_export.Write(System.Environment.NewLine);
                                    wf_zeilen++;
                                }
                            }
                            data_for_export.Write(System.Environment.NewLine);
                            if (ausgewaehlteSprache == "DE") data_for_export.Write("Messdatum:"); else data_for_export.Write("Measurement date:");
                            for (int i = 0; i < maximaleAnzahlMessungen; i++)
                            {
                                if (buttonName == "btnExport_Markiert")
                                {
                                    if (dataGridView1["Export_Marker", i].Value.ToString() == "True")
                                    {
                                        // The stamp must hold at least 21 characters. Characters 0
                                        // to 9 are taken as the date here and 12 to 20 as the time
                                        // below. A shorter stamp throws
                                        // ArgumentOutOfRangeException, which the catch below does
                                        // not take.
                                        if (ausgewaehlteSprache == "DE") data_for_export.Write(separator_var[i] + timestamp_de[i, 0].Substring(0, 10));
                                        else data_for_export.Write(separator_var[i] + timestamp_en[i, 0].Substring(0, 10));
                                    }
                                }
                                else
                                {
                                    if (buttonName == "btnExport_Alle" && dataGridView1["Messung", i].Value.ToString() != " * Keine Messung * ")
                                    {
                                        if (ausgewaehlteSprache == "DE") data_for_export.Write(separator_var[i] + timestamp_de[i, 0].Substring(0, 10));
                                        else data_for_export.Write(separator_var[i] + timestamp_en[i, 0].Substring(0, 10));
                                    }
                                }
                            }
                            data_for_export.Write(System.Environment.NewLine);
                            if (ausgewaehlteSprache == "DE") data_for_export.Write("Messuhrzeit:"); else data_for_export.Write("Measurement time:");
                            for (int i = 0; i < maximaleAnzahlMessungen; i++)
                            {
                                if (buttonName == "btnExport_Markiert")
                                {
                                    if (dataGridView1["Export_Marker", i].Value.ToString() == "True")
                                    {
                                        // The time comes from the German stamp in both languages.
                                        data_for_export.Write(separator_var[i] + timestamp_de[i, 0].Substring(12, 9));
                                    }
                                }
                                else
                                {
                                    if (buttonName == "btnExport_Alle" && dataGridView1["Messung", i].Value.ToString() != " * Keine Messung * ")
                                    {
                                        data_for_export.Write(separator_var[i] + timestamp_de[i, 0].Substring(12, 9));
                                    }
                                }
                            }
                            data_for_export.Write(System.Environment.NewLine);
                            if (ausgewaehlteSprache == "DE") data_for_export.Write("Kommentar:"); else data_for_export.Write("Comment:");
                            for (int i = 0; i < maximaleAnzahlMessungen; i++)
                            {
                                if (buttonName == "btnExport_Markiert")
                                {
                                    if (dataGridView1["Export_Marker", i].Value.ToString() == "True")
                                    {
                                        // Line breaks in a comment become "| ", so the comment
                                        // stays on one line of the file.
                                        data_for_export.Write((separator_var[i] + kommentarINmessung[i]).Replace(System.Environment.NewLine, "| "));
                                    }
                                }
                                else
                                {
                                    if (buttonName == "btnExport_Alle" && dataGridView1["Messung", i].Value.ToString() != " * Keine Messung * ")
                                        data_for_export.Write((separator_var[i] + kommentarINmessung[i]).Replace(System.Environment.NewLine, "| "));
                                }
                            }
                            data_for_export.Write(System.Environment.NewLine);

                            if (ausgewaehlteSprache == "DE") data_for_export.Write("Verwendete Wirkfunktion:"); else data_for_export.Write("Used actinic function:");
                            for (int i = 0; i < maximaleAnzahlMessungen; i++)
                            {
                                if (buttonName == "btnExport_Markiert")
                                {
                                    if (dataGridView1["Export_Marker", i].Value.ToString() == "True")
                                    {
                                        data_for_export.Write(separator_var[i] + wirkfunktionInMessung[i, 0]);
                                    }
                                }
                                else
                                {
                                    if (buttonName == "btnExport_Alle" && dataGridView1["Messung", i].Value.ToString() != " * Keine Messung * ")
                                    {
                                        data_for_export.Write(separator_var[i] + wirkfunktionInMessung[i, 0]);
                                    }
                                }
                            }


                            // The empty line closes the header block; each following block is set
                            // apart the same way.
                            data_for_export.Write(System.Environment.NewLine + System.Environment.NewLine);

                            if (ausgewaehlteSprache == "DE") data_for_export.Write("[Bestrahlungsstaerke]"); else data_for_export.Write("[Irradiance]");
                            for (int i = 0; i < maximaleAnzahlMessungen; i++)
                            {
                                if (buttonName == "btnExport_Markiert")
                                {
                                    if (dataGridView1["Export_Marker", i].Value.ToString() == "True")
                                    {
                                        // The superscript is written as a plain digit. Example: a
                                        // unit ending in m² becomes m2.
                                        data_for_export.Write(separator_var[i] + einheit_Bestrahlungsstaerke_in_Messung[i].Replace("²", "2"));
                                    }
                                }
                                else
                                {
                                    if (buttonName == "btnExport_Alle" && dataGridView1["Messung", i].Value.ToString() != " * Keine Messung * ")
                                    {
                                        data_for_export.Write(separator_var[i] + einheit_Bestrahlungsstaerke_in_Messung[i].Replace("²", "2"));
                                    }
                                }
                            }
                            data_for_export.Write(System.Environment.NewLine);

                            // The total is the sum of the four band values in slots 0 to 3.
                            if (ausgewaehlteSprache == "DE") data_for_export.Write("E(ges):"); else data_for_export.Write("E(abs):");

                            // ToString follows the current culture. Only a decimal comma is
                            // swapped for system_trennzeichen, and a decimal point stays. Example:
                            // "1,5" is written as "1", then system_trennzeichen, then "5".
                            for (int i = 0; i < maximaleAnzahlMessungen; i++)
                            {
                                if (buttonName == "btnExport_Markiert")
                                {
                                    if (dataGridView1["Export_Marker", i].Value.ToString() == "True")
                                        data_for_export.Write(separator_var[i] + Convert.ToDouble(values_MaxBes_MaxDosis[i, 0] + values_MaxBes_MaxDosis[i, 1] + values_MaxBes_MaxDosis[i, 2] + values_MaxBes_MaxDosis[i, 3]).ToString().Replace(",", system_trennzeichen));
                                }
                                else
                                {
                                    if ((buttonName == "btnExport_Alle") && (dataGridView1["Messung", i].Value.ToString() != " * Keine Messung * "))
                                        data_for_export.Write(separator_var[i] + Convert.ToDouble(values_MaxBes_MaxDosis[i, 0] + values_MaxBes_MaxDosis[i, 1] + values_MaxBes_MaxDosis[i, 2] + values_MaxBes_MaxDosis[i, 3]).ToString().Replace(",", system_trennzeichen));
                                }
                            }
                            data_for_export.Write(System.Environment.NewLine);


                            // Slots 0 to 3 hold E for the bands E1 to E4 in this order. Slots 4 to
                            // 7 hold the dose D for the same bands.
                            data_for_export.Write("E(" + UVbereich_E1_GUI_Text + "):");
                            for (int i = 0; i < maximaleAnzahlMessungen; i++)
                            {
                                if (buttonName == "btnExport_Markiert")
                                {
                                    if (dataGridView1["Export_Marker", i].Value.ToString() == "True")
                                        data_for_export.Write((separator_var[i] + values_MaxBes_MaxDosis[i, 0].ToString()).Replace(",", system_trennzeichen));
                                }
                                else
                                {
                                    if ((buttonName == "btnExport_Alle") && (dataGridView1["Messung", i].Value.ToString() != " * Keine Messung * "))
                                        data_for_export.Write((separator_var[i] + values_MaxBes_MaxDosis[i, 0].ToString()).Replace(",", system_trennzeichen));
                                }
                            }
                            data_for_export.Write(System.Environment.NewLine);

                            data_for_export.Write("E(" + UVbereich_E2_GUI_Text + "):");
                            for (int i = 0; i < maximaleAnzahlMessungen; i++)
                            {
                                if (buttonName == "btnExport_Markiert")
                                {
                                    if (dataGridView1["Export_Marker", i].Value.ToString() == "True")
                                        data_for_export.Write((separator_var[i] + values_MaxBes_MaxDosis[i, 1].ToString()).Replace(",", system_trennzeichen));
                                }
                                else
                                {
                                    if ((buttonName == "btnExport_Alle") && (dataGridView1["Messung", i].Value.ToString() != " * Keine Messung * "))
                                        data_for_export.Write((separator_var[i] + values_MaxBes_MaxDosis[i, 1].ToString()).Replace(",", system_trennzeichen));
                                }
                            }
                            data_for_export.Write(System.Environment.NewLine);

                            data_for_export.Write("E(" + UVbereich_E3_GUI_Text + "):");
                            for (int i = 0; i < maximaleAnzahlMessungen; i++)
                            {
                                if (buttonName == "btnExport_Markiert")
                                {
                                    if (dataGridView1["Export_Marker", i].Value.ToString() == "True")
                                        data_for_export.Write((separator_var[i] + values_MaxBes_MaxDosis[i, 2].ToString()).Replace(",", system_trennzeichen));
                                }
                                else
                                {
                                    if ((buttonName == "btnExport_Alle") && (dataGridView1["Messung", i].Value.ToString() != " * Keine Messung * "))
                                        data_for_export.Write((separator_var[i] + values_MaxBes_MaxDosis[i, 2].ToString()).Replace(",", system_trennzeichen));
                                }
                            }
                            data_for_export.Write(System.Environment.NewLine);

                            data_for_export.Write("E(" + UVbereich_E4_GUI_Text + "):");
                            for (int i = 0; i < maximaleAnzahlMessungen; i++)
                            {
                                if (buttonName == "btnExport_Markiert")
                                {
                                    if (dataGridView1["Export_Marker", i].Value.ToString() == "True")
                                        data_for_export.Write((separator_var[i] + values_MaxBes_MaxDosis[i, 3].ToString()).Replace(",", system_trennzeichen));
                                }
                                else
                                {
                                    if ((buttonName == "btnExport_Alle") && (dataGridView1["Messung", i].Value.ToString() != " * Keine Messung * "))
                                        data_for_export.Write((separator_var[i] + values_MaxBes_MaxDosis[i, 3].ToString()).Replace(",", system_trennzeichen));
                                }
                            }

                            data_for_export.Write(System.Environment.NewLine + System.Environment.NewLine);

                            // The dose unit gets the same superscript treatment as the irradiance
                            // unit.
                            if (ausgewaehlteSprache == "DE") data_for_export.Write("[Bestrahlungsdosis]"); else data_for_export.Write("[Dose]");
                            for (int i = 0; i < maximaleAnzahlMessungen; i++)
                            {
                                if (buttonName == "btnExport_Markiert")
                                {
                                    if (dataGridView1["Export_Marker", i].Value.ToString() == "True")
                                        data_for_export.Write(separator_var[i] + einheit_Bestrahlungsdosis_in_Messung[i].Replace("²", "2"));
                                }
                                else
                                {
                                    if (buttonName == "btnExport_Alle" && dataGridView1["Messung", i].Value.ToString() != " * Keine Messung * ")
                                        data_for_export.Write(separator_var[i] + einheit_Bestrahlungsdosis_in_Messung[i].Replace("²", "2"));
                                }
                            }
                            data_for_export.Write(System.Environment.NewLine);


                            // The dose total sums slots 4 to 7, formatted like the irradiance
                            // total.
                            if (ausgewaehlteSprache == "DE") data_for_export.Write("D(ges):");
                            else data_for_export.Write("D(abs):");

                            for (int i = 0; i < maximaleAnzahlMessungen; i++)
                            {
                                if (buttonName == "btnExport_Markiert")
                                {
                                    if (dataGridView1["Export_Marker", i].Value.ToString() == "True")
                                        data_for_export.Write(separator_var[i] + Convert.ToDouble(values_MaxBes_MaxDosis[i, 4] + values_MaxBes_MaxDosis[i, 5] + values_MaxBes_MaxDosis[i, 6] + values_MaxBes_MaxDosis[i, 7]).ToString().Replace(",", system_trennzeichen));
                                }
                                else
                                {
                                    if ((buttonName == "btnExport_Alle") && (dataGridView1["Messung", i].Value.ToString() != " * Keine Messung * "))
                                        data_for_export.Write(separator_var[i] + Convert.ToDouble(values_MaxBes_MaxDosis[i, 4] + values_MaxBes_MaxDosis[i, 5] + values_MaxBes_MaxDosis[i, 6] + values_MaxBes_MaxDosis[i, 7]).ToString().Replace(",", system_trennzeichen));
                                }

                            }
                            data_for_export.Write(System.Environment.NewLine);

                            data_for_export.Write("D(" + UVbereich_E1_GUI_Text + "):");
                            for (int i = 0; i < maximaleAnzahlMessungen; i++)
                            {
                                if (buttonName == "btnExport_Markiert")
                                {
                                    if (dataGridView1["Export_Marker", i].Value.ToString() == "True")
                                        data_for_export.Write((separator_var[i] + values_MaxBes_MaxDosis[i, 4].ToString()).Replace(",", system_trennzeichen));
                                }
                                else
                                {
                                    if ((buttonName == "btnExport_Alle") && (dataGridView1["Messung", i].Value.ToString() != " * Keine Messung * "))
                                        data_for_export.Write((separator_var[i] + values_MaxBes_MaxDosis[i, 4].ToString()).Replace(",", system_trennzeichen));
                                }

                            }
                            data_for_export.Write(System.Environment.NewLine);

                            data_for_export.Write("D(" + UVbereich_E2_GUI_Text + "):");
                            for (int i = 0; i < maximaleAnzahlMessungen; i++)
                            {
                                if (buttonName == "btnExport_Markiert")
                                {
                                    if (dataGridView1["Export_Marker", i].Value.ToString() == "True")
                                        data_for_export.Write((separator_var[i] + values_MaxBes_MaxDosis[i, 5].ToString()).Replace(",", system_trennzeichen));
                                }
                                else
                                {
                                    if ((buttonName == "btnExport_Alle") && (dataGridView1["Messung", i].Value.ToString() != " * Keine Messung * "))
                                        data_for_export.Write((separator_var[i] + values_MaxBes_MaxDosis[i, 5].ToString()).Replace(",", system_trennzeichen));
                                }

                            }
                            data_for_export.Write(System.Environment.NewLine);

                            data_for_export.Write("D(" + UVbereich_E3_GUI_Text + "):");
                            for (int i = 0; i < maximaleAnzahlMessungen; i++)
                            {
                                if (buttonName == "btnExport_Markiert")
                                {
                                    if (dataGridView1["Export_Marker", i].Value.ToString() == "True")
                                        data_for_export.Write((separator_var[i] + values_MaxBes_MaxDosis[i, 6].ToString()).Replace(",", system_trennzeichen));
                                }
                                else
                                {
                                    if ((buttonName == "btnExport_Alle") && (dataGridView1["Messung", i].Value.ToString() != " * Keine Messung * "))
                                        data_for_export.Write((separator_var[i] + values_MaxBes_MaxDosis[i, 6].ToString()).Replace(",", system_trennzeichen));
                                }

                            }
                            data_for_export.Write(System.Environment.NewLine);

                            data_for_export.Write("D(" + UVbereich_E4_GUI_Text + "):");
                            for (int i = 0; i < maximaleAnzahlMessungen; i++)
                            {
                                if (buttonName == "btnExport_Markiert")
                                {
                                    if (dataGridView1["Export_Marker", i].Value.ToString() == "True")
                                        data_for_export.Write((separator_var[i] + values_MaxBes_MaxDosis[i, 7].ToString()).Replace(",", system_trennzeichen));
                                }
                                else
                                {
                                    if ((buttonName == "btnExport_Alle") && (dataGridView1["Messung", i].Value.ToString() != " * Keine Messung * "))
                                        data_for_export.Write((separator_var[i] + values_MaxBes_MaxDosis[i, 7].ToString()).Replace(",", system_trennzeichen));
                                }

                            }


                            data_for_export.Write(System.Environment.NewLine + System.Environment.NewLine);

                            // Written as its ToString gives it, with no separator swap; the same
                            // holds for the saturation percentage below.
                            if (ausgewaehlteSprache == "DE") data_for_export.Write("Integrationszeit [ms]:"); else data_for_export.Write("Sampling rate [ms]:");
                            for (int i = 0; i < maximaleAnzahlMessungen; i++)
                            {
                                if (buttonName == "btnExport_Markiert")
                                {
                                    if (dataGridView1["Export_Marker", i].Value.ToString() == "True")
                                        data_for_export.Write(separator_var[i] + integrationszeit_t[i, 0].ToString());
                                }
                                else
                                {
                                    if (buttonName == "btnExport_Alle" && dataGridView1["Messung", i].Value.ToString() != " * Keine Messung * ")
                                        data_for_export.Write(separator_var[i] + integrationszeit_t[i, 0].ToString());
                                }
                            }
                            data_for_export.Write(System.Environment.NewLine);
                            if (ausgewaehlteSprache == "DE") data_for_export.Write("Empfindlichkeit:"); else data_for_export.Write("Sensitivity:");
                            for (int i = 0; i < maximaleAnzahlMessungen; i++)
                            {

                                if (buttonName == "btnExport_Markiert")
                                {
                                    if (dataGridView1["Export_Marker", i].Value.ToString() == "True")
                                    {
                                        // Column 12 holds the sensitivity with a code in brackets.
                                        // The code, not the rest of the cell, picks the exported
                                        // word, so the file follows the chosen language whatever
                                        // the grid shows. The first code found wins.
                                        if (dataGridView1[12, i].Value.ToString().Contains("(n)"))
                                        {
                                            if (ausgewaehlteSprache == "DE") data_for_export.Write(separator_var[i] + "niedrig");
                                            else data_for_export.Write(separator_var[i] + "low");
                                        }
                                        else if (dataGridView1[12, i].Value.ToString().Contains("(a)"))
                                        {
                                            if (ausgewaehlteSprache == "DE") data_for_export.Write(separator_var[i] + "auto");
                                            else data_for_export.Write(separator_var[i] + "auto");
                                        }
                                        else if (dataGridView1[12, i].Value.ToString().Contains("(h)"))
                                        {
                                            if (ausgewaehlteSprache == "DE") data_for_export.Write(separator_var[i] + "hoch");
                                            else data_for_export.Write(separator_var[i] + "high");
                                        }
                                        else if (dataGridView1[12, i].Value.ToString().Contains("(f-)"))
                                        {
                                            if (ausgewaehlteSprache == "DE") data_for_export.Write(separator_var[i] + "Fest mit niedriger Verstaerkung");
                                            else data_for_export.Write(separator_var[i] + "Fixed with low gain");
                                        }
                                        else if (dataGridView1[12, i].Value.ToString().Contains("(f+)"))
                                        {
                                            if (ausgewaehlteSprache == "DE") data_for_export.Write(separator_var[i] + "Fest mit hoher Verstaerkung");
                                            else data_for_export.Write(separator_var[i] + "Fixed with high gain");
                                        }
                                        else if (dataGridView1[12, i].Value.ToString().Contains("(PD)"))
                                        {
                                            if (ausgewaehlteSprache == "DE") data_for_export.Write(separator_var[i] + "Photodiode");
                                            else data_for_export.Write(separator_var[i] + "Photodiode");
                                        }
                                    }
                                }
                                else
                                {
                                    if (buttonName == "btnExport_Alle" && (dataGridView1["Messung", i].Value.ToString() != " * Keine Messung * "))
                                    {
                                        if (ausgewaehlteSprache == "DE")
                                        {
                                            if (dataGridView1[12, i].Value.ToString().Contains("(n)"))
                                                data_for_export.Write(separator_var[i] + "niedrig");
                                            else if (dataGridView1[12, i].Value.ToString().Contains("(a)"))
                                                data_for_export.Write(separator_var[i] + "auto");
                                            else if (dataGridView1[12, i].Value.ToString().Contains("(h)"))
                                                data_for_export.Write(separator_var[i] + "hoch");
                                            else if (dataGridView1[12, i].Value.ToString().Contains("(f-)"))
                                                data_for_export.Write(separator_var[i] + "Fest mit niedriger Verstaerkung");
                                            else if (dataGridView1[12, i].Value.ToString().Contains("(f+)"))
                                                data_for_export.Write(separator_var[i] + "Fest mit hoher Verstaerkung");
                                            else if (dataGridView1[12, i].Value.ToString().Contains("(PD)"))
                                                data_for_export.Write(separator_var[i] + "Photodiode");
                                        }
                                        else
                                        {
                                            if (dataGridView1[12, i].Value.ToString().Contains("(n)"))
                                                data_for_export.Write(separator_var[i] + "low");
                                            else if (dataGridView1[12, i].Value.ToString().Contains("(a)"))
                                                data_for_export.Write(separator_var[i] + "auto");
                                            else if (dataGridView1[12, i].Value.ToString().Contains("(h)"))
                                                data_for_export.Write(separator_var[i] + "high");
                                            else if (dataGridView1[12, i].Value.ToString().Contains("(f-)"))
                                                data_for_export.Write(separator_var[i] + "Fixed with low gain");
                                            else if (dataGridView1[12, i].Value.ToString().Contains("(f+)"))
                                                data_for_export.Write(separator_var[i] + "Fixed with high gain");
                                            else if (dataGridView1[12, i].Value.ToString().Contains("(PD)"))
                                                data_for_export.Write(separator_var[i] + "Photodiode");
                                        }
                                    }
                                }
                            }

                            data_for_export.Write(System.Environment.NewLine);
                            if (ausgewaehlteSprache == "DE") data_for_export.Write("Aussteuerung [%]:"); else data_for_export.Write("Saturation [%]:");
                            for (int i = 0; i < maximaleAnzahlMessungen; i++)
                            {

                                if (buttonName == "btnExport_Markiert")
                                {
                                    if (dataGridView1["Export_Marker", i].Value.ToString() == "True")
                                        data_for_export.Write(separator_var[i] + aussteuerungInProzent[i, 0].ToString());
                                }
                                else
                                {
                                    if (buttonName == "btnExport_Alle" && dataGridView1["Messung", i].Value.ToString() != " * Keine Messung * ")
                                        data_for_export.Write(separator_var[i] + aussteuerungInProzent[i, 0].ToString());
                                }
                            }

                            data_for_export.Write(System.Environment.NewLine);
                            if (ausgewaehlteSprache == "DE") data_for_export.Write("Messergebnis:"); else data_for_export.Write("measurement result:");
                            for (int i = 0; i < maximaleAnzahlMessungen; i++)
                            {

                                if (buttonName == "btnExport_Markiert")
                                {
                                    if (dataGridView1["Export_Marker", i].Value.ToString() == "True")
                                    {

                                        // "D" is checked before "!!!", so a cell holding both
                                        // counts as a dose error. The match is case-sensitive and
                                        // takes any capital D in the cell.
                                        if (dataGridView1[13, i].Value.ToString().Contains("D"))
                                        {
                                            if (ausgewaehlteSprache == "DE") data_for_export.Write(separator_var[i] + "Dosisfehler, Bestrahlungsstaerke ok!");
                                            else data_for_export.Write(separator_var[i] + "Dose error, irradiance ok!");

                                        }
                                        else
                                        {
                                            if (dataGridView1[13, i].Value.ToString().Contains("!!!"))
                                            {
                                                if (ausgewaehlteSprache == "DE") data_for_export.Write(separator_var[i] + "Keine gueltige Messung!");
                                                else data_for_export.Write(separator_var[i] + "No valid measurement!");

                                            }
                                            else
                                            { if (ausgewaehlteSprache == "DE") data_for_export.Write(separator_var[i] + "i.O."); else data_for_export.Write(separator_var[i] + "O.K."); }
                                        }

                                    }
                                }
                                else
                                {
                                    if (buttonName == "btnExport_Alle" && dataGridView1["Messung", i].Value.ToString() != " * Keine Messung * ")
                                    {

                                        if (ausgewaehlteSprache == "DE")
                                        {
                                            if (dataGridView1[13, i].Value.ToString().Contains("D"))
                                                data_for_export.Write(separator_var[i] + "Dosisfehler, Bestrahlungsstaerke ok!");
                                            else if (dataGridView1[13, i].Value.ToString().Contains("!!!"))
                                                data_for_export.Write(separator_var[i] + "Keine gueltige Messung!");
                                            else data_for_export.Write(separator_var[i] + "i.O.");

                                        }
                                        else
                                        {
                                            if (dataGridView1[13, i].Value.ToString().Contains("D"))
                                                data_for_export.Write(separator_var[i] + "Dose error, irradiance ok!");
                                            else if (dataGridView1[13, i].Value.ToString().Contains("!!!"))
                                                data_for_export.Write(separator_var[i] + "No valid measurement!");
                                            else data_for_export.Write(separator_var[i] + "O.K.");

                                        }
                                    }

                                }
                            }

                            data_for_export.Write(System.Environment.NewLine);

                            if (ausgewaehlteSprache == "DE") data_for_export.Write("Messdauer [s]:"); else data_for_export.Write("Measurement time [s]:");
                            for (int i = 0; i < maximaleAnzahlMessungen; i++)
                            {

                                if (buttonName == "btnExport_Markiert")
                                {
                                    // The duration is messdauer_t times the row's interval plus
                                    // one, with the decimal comma swapped as above. Example: 10
                                    // and an interval of 2 give 21.
                                    if (dataGridView1["Export_Marker", i].Value.ToString() == "True")
                                        if (ausgewaehlteSprache == "DE") data_for_export.Write((separator_var[i] + (messdauer_t[i, 0] * zeitverlauf_intervall[i] + 1).ToString()).Replace(",", system_trennzeichen));
                                        else data_for_export.Write((separator_var[i] + (messdauer_t[i, 0] * zeitverlauf_intervall[i] + 1).ToString()).Replace(",", system_trennzeichen));
                                }
                                else
                                {
                                    if (buttonName == "btnExport_Alle" && dataGridView1["Messung", i].Value.ToString() != " * Keine Messung * ")
                                        data_for_export.Write((separator_var[i] + (messdauer_t[i, 0] * zeitverlauf_intervall[i] + 1).ToString()).Replace(",", system_trennzeichen));
                                }
                            }

                            data_for_export.Write(System.Environment.NewLine);
                            if (ausgewaehlteSprache == "DE") data_for_export.Write("Saettigung:"); else data_for_export.Write("Saturation flag:");
                            for (int i = 0; i < maximaleAnzahlMessungen; i++)
                            {

                                if (buttonName == "btnExport_Markiert")
                                {
                                    if (dataGridView1["Export_Marker", i].Value.ToString() == "True")
                                    {
                                        // Only the value 1 means saturated; any other value is
                                        // written as no.
                                        if (saettigung[i, 0] == 1)
                                        {
                                            if (ausgewaehlteSprache == "DE") data_for_export.Write(separator_var[i] + "JA");
                                            else data_for_export.Write(separator_var[i] + "YES");
                                        }
                                        else
                                        {
                                            if (ausgewaehlteSprache == "DE") data_for_export.Write(separator_var[i] + "NEIN");
                                            else data_for_export.Write(separator_var[i] + "NO");
                                        }
                                    }
                                }
                                else
                                {
                                    if (buttonName == "btnExport_Alle" && dataGridView1["Messung", i].Value.ToString() != " * Keine Messung * ")
                                    {
                                        if (saettigung[i, 0] == 1)
                                        {
                                            if (ausgewaehlteSprache == "DE") data_for_export.Write(separator_var[i] + "JA");
                                            else data_for_export.Write(separator_var[i] + "YES");
                                        }
                                        else
                                        {
                                            if (ausgewaehlteSprache == "DE") data_for_export.Write(separator_var[i] + "NEIN");
                                            else data_for_export.Write(separator_var[i] + "NO");
                                        }
                                    }
                                }
                            }
                            data_for_export.Write(System.Environment.NewLine + System.Environment.NewLine);
                            // "[nm]" heads the leading wavelength column. Each measurement's unit
                            // becomes a per-nm unit ("²]" to "2/nm]"), and an extra x column is
                            // headed "[nm]" as well.
                            if (ausgewaehlteSprache == "DE") data_for_export.Write("[Spektrum]:" + System.Environment.NewLine + "[nm]"); else data_for_export.Write("[Spectrum]:" + System.Environment.NewLine + "[nm]");
                            for (int i = 0; i < maximaleAnzahlMessungen; i++)
                            {
                                if (buttonName == "btnExport_Markiert")
                                {
                                    if (dataGridView1["Export_Marker", i].Value.ToString() == "True")
                                        data_for_export.Write((separator_var[i] + einheit_Bestrahlungsstaerke_in_Messung[i].Replace("²]", "2/nm]")).Replace(";;", ";[nm];"));
                                }
                                else
                                {
                                    if (buttonName == "btnExport_Alle" && dataGridView1["Messung", i].Value.ToString() != " * Keine Messung * ")
                                        data_for_export.Write((separator_var[i] + einheit_Bestrahlungsstaerke_in_Messung[i].Replace("²]", "2/nm]")).Replace(";;", ";[nm];"));
                                }

                            }
                            data_for_export.Write(System.Environment.NewLine);

                            // 512 lines, one per wavelength. wellenlaenge and each row of
                            // spektrum_array_pos_messwerte need at least 512 entries.
                            for (int i = 0; i < 512; i++)
                            {
                                // Unlike the blocks above, the spectrum ignores
                                // system_trennzeichen. German keeps the culture's format, and
                                // English turns commas into points.
                                if (ausgewaehlteSprache == "DE") data_for_export.Write(wellenlaenge[i]);
                                else data_for_export.Write(wellenlaenge[i].ToString().Replace(",", "."));
                                for (int k = 0; k < maximaleAnzahlMessungen; k++)
                                {
                                    if (buttonName == "btnExport_Markiert")
                                    {
                                        if (dataGridView1["Export_Marker", k].Value.ToString() == "True")
                                        {
                                            // An extra x column repeats the same wavelength, since
                                            // every column of a line is written for wavelength i.
                                            if (ausgewaehlteSprache == "DE")
                                                data_for_export.Write((separator_var[k] + spektrum_array_pos_messwerte[k, i].ToString()).Replace(";;", ";" + wellenlaenge[i].ToString() + ";"));
                                            else
                                                data_for_export.Write((separator_var[k] + spektrum_array_pos_messwerte[k, i].ToString()).Replace(",", ".").Replace(";;", ";" + wellenlaenge[i].ToString() + ";"));
                                        }
                                    }
                                    else
                                    {
                                        if (buttonName == "btnExport_Alle" && dataGridView1["Messung", k].Value.ToString() != " * Keine Messung * ")
                                        {
                                            if (ausgewaehlteSprache == "DE")  // wird bei Export immer in Komma angegeben!!!!
                                            {
                                                data_for_export.Write((separator_var[k] + spektrum_array_pos_messwerte[k, i].ToString()).Replace(";;", ";" + wellenlaenge[i].ToString() + ";"));
                                            }
                                            else
                                                data_for_export.Write((separator_var[k] + spektrum_array_pos_messwerte[k, i].ToString().Replace(",", ".")).Replace(";;", ";" + wellenlaenge[i].ToString() + ";"));
                                        }
                                    }
                                }

                                data_for_export.Write(System.Environment.NewLine);

                            }



                            data_for_export.Write(System.Environment.NewLine);
                            // The time profiles follow the order total, E2, E3, E4, E1, unlike the
                            // E and D blocks.
                            if (ausgewaehlteSprache == "DE") data_for_export.Write("[Zeitverlauf 'Gesamt']" + System.Environment.NewLine + "[s]"); else data_for_export.Write("[Irradiance profile 'Total']" + System.Environment.NewLine + "[s]");
                            // ";;" becomes ";[s];" to head the extra time column. The unit's
                            // superscript and commas are treated as in the blocks above.
                            for (int i = 0; i < maximaleAnzahlMessungen; i++)
                            {
                                if (buttonName == "btnExport_Markiert")
                                {
                                    if (dataGridView1["Export_Marker", i].Value.ToString() == "True")
                                        data_for_export.Write((separator_var[i] + einheit_Bestrahlungsstaerke_in_Messung[i]).Replace(";;", ";[s];").Replace("²", "2").Replace(",", system_trennzeichen));
                                }
                                else
                                {
                                    if (buttonName == "btnExport_Alle" && dataGridView1["Messung", i].Value.ToString() != " * Keine Messung * ")
                                        data_for_export.Write((separator_var[i] + einheit_Bestrahlungsstaerke_in_Messung[i]).Replace(";;", ";[s];").Replace("²", "2").Replace(",", system_trennzeichen));
                                }

                            }
                            data_for_export.Write(System.Environment.NewLine);

                            // 480 lines per profile. The leading column is the step times the
                            // interval of the first exported measurement, and a row with ";;"
                            // writes its own time instead. Example: with a first interval of 1 and
                            // another row at 5, step 3 starts with 3 and that row writes ";15;"
                            // before its value.
                            for (int i = 0; i < 480; i++)
                            {
                                // In the full export id_export_messung[0] is 0, so row 0's
                                // interval sets this column.
                                data_for_export.Write(i * zeitverlauf_intervall[id_export_messung[0]]);
                                for (int k = 0; k < maximaleAnzahlMessungen; k++)
                                {
                                    if (buttonName == "btnExport_Markiert")
                                    {
                                        if (dataGridView1["Export_Marker", k].Value.ToString() == "True")
                                            data_for_export.Write((separator_var[k] + zeitverlauf_array_pos_messwerte_Gesamt[k, i].ToString()).Replace(";;", ";" + (i * zeitverlauf_intervall[k]).ToString() + ";"));

                                    }
                                    else
                                    {
                                        if (buttonName == "btnExport_Alle" && dataGridView1["Messung", k].Value.ToString() != " * Keine Messung * ")
                                            data_for_export.Write((separator_var[k] + zeitverlauf_array_pos_messwerte_Gesamt[k, i].ToString()).Replace(";;", ";" + (i * zeitverlauf_intervall[k]).ToString() + ";"));
                                    }
                                }
                                data_for_export.Write(System.Environment.NewLine);
                            }


                            data_for_export.Write(System.Environment.NewLine);
                            // The E2 profile is taken from the _UVA array.
                            if (ausgewaehlteSprache == "DE") data_for_export.Write("[Zeitverlauf '" + UVbereich_E2_GUI_Text + "']" + System.Environment.NewLine + "[s]"); else data_for_export.Write("[Irradiance profile '" + UVbereich_E2_GUI_Text + "']" + System.Environment.NewLine + "[s]");
                            for (int i = 0; i < maximaleAnzahlMessungen; i++)
                            {
                                if (buttonName == "btnExport_Markiert")
                                {
                                    if (dataGridView1["Export_Marker", i].Value.ToString() == "True")
                                        data_for_export.Write((separator_var[i] + einheit_Bestrahlungsstaerke_in_Messung[i]).Replace(";;", ";[s];").Replace("²", "2").Replace(",", system_trennzeichen));
                                }
                                else
                                {
                                    if (buttonName == "btnExport_Alle" && dataGridView1["Messung", i].Value.ToString() != " * Keine Messung * ")
                                        data_for_export.Write((separator_var[i] + einheit_Bestrahlungsstaerke_in_Messung[i]).Replace(";;", ";[s];").Replace("²", "2").Replace(",", system_trennzeichen));
                                }
                            }
                            data_for_export.Write(System.Environment.NewLine);

                            for (int i = 0; i < 480; i++)
                            {
                                // Same leading time column as in the total profile.
                                data_for_export.Write(i * zeitverlauf_intervall[id_export_messung[0]]);
                                for (int k = 0; k < maximaleAnzahlMessungen; k++)
                                {
                                    if (buttonName == "btnExport_Markiert")
                                    {
                                        if (dataGridView1["Export_Marker", k].Value.ToString() == "True")
                                            data_for_export.Write((separator_var[k] + zeitverlauf_array_pos_messwerte_UVA[k, i].ToString()).Replace(";;", ";" + (i * zeitverlauf_intervall[k]).ToString() + ";"));
                                    }
                                    else
                                    {
                                        if (buttonName == "btnExport_Alle" && dataGridView1["Messung", k].Value.ToString() != " * Keine Messung * ")
                                            data_for_export.Write((separator_var[k] + zeitverlauf_array_pos_messwerte_UVA[k, i].ToString()).Replace(";;", ";" + (i * zeitverlauf_intervall[k]).ToString() + ";"));
                                    }
                                }
                                data_for_export.Write(System.Environment.NewLine);
                            }

                            data_for_export.Write(System.Environment.NewLine);
                            // The E3 profile is taken from the _UVB array.
                            if (ausgewaehlteSprache == "DE") data_for_export.Write("[Zeitverlauf '" + UVbereich_E3_GUI_Text + "']" + System.Environment.NewLine + "[s]"); else data_for_export.Write("[Irradiance profile '" + UVbereich_E3_GUI_Text + "']" + System.Environment.NewLine + "[s]");
                            for (int i = 0; i < maximaleAnzahlMessungen; i++)
                            {
                                if (buttonName == "btnExport_Markiert")
                                {
                                    if (dataGridView1["Export_Marker", i].Value.ToString() == "True")
                                        data_for_export.Write((separator_var[i] + einheit_Bestrahlungsstaerke_in_Messung[i]).Replace(";;", ";[s];").Replace("²", "2").Replace(",", system_trennzeichen));
                                }
                                else
                                {
                                    if (buttonName == "btnExport_Alle" && dataGridView1["Messung", i].Value.ToString() != " * Keine Messung * ")
                                        data_for_export.Write((separator_var[i] + einheit_Bestrahlungsstaerke_in_Messung[i]).Replace(";;", ";[s];").Replace("²", "2").Replace(",", system_trennzeichen));
                                }

                            }
                            data_for_export.Write(System.Environment.NewLine);
                            for (int i = 0; i < 480; i++)
                            {
                                data_for_export.Write(i * zeitverlauf_intervall[id_export_messung[0]]);
                                for (int k = 0; k < maximaleAnzahlMessungen; k++)
                                {
                                    if (buttonName == "btnExport_Markiert")
                                    {
                                        if (dataGridView1["Export_Marker", k].Value.ToString() == "True")
                                            data_for_export.Write((separator_var[k] + zeitverlauf_array_pos_messwerte_UVB[k, i].ToString()).Replace(";;", ";" + (i * zeitverlauf_intervall[k]).ToString() + ";"));
                                    }
                                    else
                                    {
                                        if (buttonName == "btnExport_Alle" && dataGridView1["Messung", k].Value.ToString() != " * Keine Messung * ")
                                            data_for_export.Write((separator_var[k] + zeitverlauf_array_pos_messwerte_UVB[k, i].ToString()).Replace(";;", ";" + (i * zeitverlauf_intervall[k]).ToString() + ";"));
                                    }
                                }
                                data_for_export.Write(System.Environment.NewLine);
                            }

                            data_for_export.Write(System.Environment.NewLine);
                            // The E4 profile is taken from the _UVC array.
                            if (ausgewaehlteSprache == "DE") data_for_export.Write("[Zeitverlauf '" + UVbereich_E4_GUI_Text + "']" + System.Environment.NewLine + "[s]"); else data_for_export.Write("[Irradiance profile '" + UVbereich_E4_GUI_Text + "']" + System.Environment.NewLine + "[s]");
                            for (int i = 0; i < maximaleAnzahlMessungen; i++)
                            {
                                if (buttonName == "btnExport_Markiert")
                                {
                                    if (dataGridView1["Export_Marker", i].Value.ToString() == "True")
                                        data_for_export.Write((separator_var[i] + einheit_Bestrahlungsstaerke_in_Messung[i]).Replace(";;", ";[s];").Replace("²", "2").Replace(",", system_trennzeichen));
                                }
                                else
                                {
                                    if (buttonName == "btnExport_Alle" && dataGridView1["Messung", i].Value.ToString() != " * Keine Messung * ")
                                        data_for_export.Write((separator_var[i] + einheit_Bestrahlungsstaerke_in_Messung[i]).Replace(";;", ";[s];").Replace("²", "2").Replace(",", system_trennzeichen));
                                }

                            }
                            data_for_export.Write(System.Environment.NewLine);
                            for (int i = 0; i < 480; i++)
                            {
                                data_for_export.Write(i * zeitverlauf_intervall[id_export_messung[0]]);
                                for (int k = 0; k < maximaleAnzahlMessungen; k++)
                                {
                                    if (buttonName == "btnExport_Markiert")
                                    {
                                        if (dataGridView1["Export_Marker", k].Value.ToString() == "True")
                                            data_for_export.Write((separator_var[k] + zeitverlauf_array_pos_messwerte_UVC[k, i].ToString()).Replace(";;", ";" + (i * zeitverlauf_intervall[k]).ToString() + ";"));
                                    }
                                    else
                                    {
                                        if (buttonName == "btnExport_Alle" && dataGridView1["Messung", k].Value.ToString() != " * Keine Messung * ")
                                            data_for_export.Write((separator_var[k] + zeitverlauf_array_pos_messwerte_UVC[k, i].ToString()).Replace(";;", ";" + (i * zeitverlauf_intervall[k]).ToString() + ";"));
                                    }
                                }
                                data_for_export.Write(System.Environment.NewLine);
                            }
                            data_for_export.Write(System.Environment.NewLine);
                            // The E1 profile is taken from the _VIS array.
                            if (ausgewaehlteSprache == "DE") data_for_export.Write("[Zeitverlauf '" + UVbereich_E1_GUI_Text + "']" + System.Environment.NewLine + "[s]"); else data_for_export.Write("[Irradiance profile '" + UVbereich_E1_GUI_Text + "']" + System.Environment.NewLine + "[s]");
                            for (int i = 0; i < maximaleAnzahlMessungen; i++)
                            {
                                if (buttonName == "btnExport_Markiert")
                                {
                                    if (dataGridView1["Export_Marker", i].Value.ToString() == "True")
                                        data_for_export.Write((separator_var[i] + einheit_Bestrahlungsstaerke_in_Messung[i]).Replace(";;", ";[s];").Replace("²", "2").Replace(",", system_trennzeichen));
                                }
                                else
                                {
                                    if (buttonName == "btnExport_Alle" && dataGridView1["Messung", i].Value.ToString() != " * Keine Messung * ")
                                        data_for_export.Write((separator_var[i] + einheit_Bestrahlungsstaerke_in_Messung[i]).Replace(";;", ";[s];").Replace("²", "2").Replace(",", system_trennzeichen));
                                }

                            }
                            data_for_export.Write(System.Environment.NewLine);
                            for (int i = 0; i < 480; i++)
                            {
                                data_for_export.Write(i * zeitverlauf_intervall[id_export_messung[0]]);
                                for (int k = 0; k < maximaleAnzahlMessungen; k++)
                                {
                                    if (buttonName == "btnExport_Markiert")
                                    {
                                        if (dataGridView1["Export_Marker", k].Value.ToString() == "True")
                                            data_for_export.Write((separator_var[k] + zeitverlauf_array_pos_messwerte_VIS[k, i].ToString()).Replace(";;", ";" + (i * zeitverlauf_intervall[k]).ToString() + ";"));
                                    }
                                    else
                                    {
                                        if (buttonName == "btnExport_Alle" && dataGridView1["Messung", k].Value.ToString() != " * Keine Messung * ")
                                            data_for_export.Write((separator_var[k] + zeitverlauf_array_pos_messwerte_VIS[k, i].ToString()).Replace(";;", ";" + (i * zeitverlauf_intervall[k]).ToString() + ";"));
                                    }
                                }
                                data_for_export.Write(System.Environment.NewLine);
                            }
                            data_for_export.Write(System.Environment.NewLine);
                            // Closing here completes the file before export_ausgeführt is set, so
                            // the flag is set only after every block was written.
                            data_for_export.Close();
                            export_ausgeführt = true;
                        }
                    }
                    catch (System.IO.IOException)
                    {
                        benutzerMeldungAusgeben(4);
                    }
                    finally
                    {
                        // Closes the writer when an exception left the file half written. After
                        // the Close above, this second Close has no effect.
                        if (data_for_export != null) data_for_export.Close();
                    }
                }
                // Also reached when the save dialog is cancelled.
                this.Cursor = Cursors.Default;
            }
        }
    }
}
