using System;
using System.IO;
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    public partial class GUI : System.Windows.Forms.Form
    {
        private void btnExport_Click(object sender, EventArgs eea)
        {
            this.Cursor = Cursors.WaitCursor;
            int iii = 0;
            bool bool_export_markierungen_vorhanden = false;
            Button btnn = (Button)sender;
            string ff = btnn.Name;


            Stream myStreamm;
            for (iii = 0; iii < maximaleAnzahlMessungen; iii++)
            {
                if (dataGridView1["Export_Marker", iii].Value.ToString() == "True")
                {
                    bool_export_markierungen_vorhanden = true;
                    break;
                }
            }

            if ((bool_export_markierungen_vorhanden == false) && (ff == "btnExport_Markiert"))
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

                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    StreamWriter data_for_export = null;
                    try
                    {
                        if ((myStreamm = File.OpenWrite(saveFileDialog1.FileName)) != null)
                        {
                            myStreamm.Close();
                            data_for_export = new StreamWriter(saveFileDialog1.FileName);
                            int[] id_export_messung = new int[50];
                            int zz = 0;
                            for (int qwq = 0; qwq < maximaleAnzahlMessungen; qwq++)
                            {
                                if (ff == "btnExport_Markiert")
                                {
                                    if (dataGridView1["Export_Marker", qwq].Value.ToString() == "True")
                                    {
                                        id_export_messung[zz] = qwq;
                                        zz++;
                                    }
                                }
                            }
                            string[] seperator_var = new string[51];
                            int nn = 0;
                            int anzahl_markierte_messungen = 0;
                            for (int qwq = 0; qwq < maximaleAnzahlMessungen; qwq++)
                            {
                                if (ff == "btnExport_Markiert")
                                {
                                    if (dataGridView1["Export_Marker", qwq].Value.ToString() == "True")
                                    {
                                        anzahl_markierte_messungen++;
                                        if (zeitverlauf_intervall[nn] != zeitverlauf_intervall[qwq])
                                        {
                                            seperator_var[qwq] = ";;";
                                            nn = qwq;
                                        }
                                        else
                                        {
                                            seperator_var[qwq] = ";";
                                            nn = qwq;
                                        }
                                    }
                                }
                                else
                                {
                                    if (ff == "btnExport_Alle" && dataGridView1["Messung", qwq].Value.ToString() != " * Keine Messung * ")
                                    {
                                        if (zeitverlauf_intervall[nn] != zeitverlauf_intervall[qwq])
                                        {
                                            seperator_var[qwq] = ";;";
                                            nn = qwq;
                                        }
                                        else
                                        {
                                            seperator_var[qwq] = ";";
                                            nn = qwq;
                                        }
                                    }
                                }
                            }
                            if (anzahl_markierte_messungen == 1)
                            {
                                for (int qwq = 0; qwq < maximaleAnzahlMessungen; qwq++)
                                {
                                    seperator_var[qwq] = ";";
                                }
                            }
                            seperator_var[id_export_messung[0]] = ";";
                            if (ausgewaehlteSprache == "DE") data_for_export.Write(geraeteName + " Seriennummer:"); else data_for_export.Write(geraeteName + " Serial number:");
                            for (int qwq = 0; qwq < maximaleAnzahlMessungen; qwq++)
                            {
                                if (ff == "btnExport_Markiert")
                                {
                                    if (dataGridView1["Export_Marker", qwq].Value.ToString() == "True")
                                    {
                                        data_for_export.Write(seperator_var[qwq] + uvpad_Serienummer);
                                    }
                                }
                                else
                                {
                                    if (ff == "btnExport_Alle" && dataGridView1["Messung", qwq].Value.ToString() != " * Keine Messung * ")
                                    {
                                        data_for_export.Write(seperator_var[qwq] + uvpad_Serienummer);
                                    }
                                }
                            }
                            data_for_export.Write(System.Environment.NewLine);
                            if (ausgewaehlteSprache == "DE") data_for_export.Write("Firmware-Version " + geraeteName + ":"); else data_for_export.Write("Firmware version " + geraeteName + ":");
                            for (int qwq = 0; qwq < maximaleAnzahlMessungen; qwq++)
                            {
                                if (ff == "btnExport_Markiert")
                                {
                                    if (dataGridView1["Export_Marker", qwq].Value.ToString() == "True")
                                    {
                                        data_for_export.Write(seperator_var[qwq] + geraeteVersion);
                                    }
                                }
                                else
                                {
                                    if (ff == "btnExport_Alle" && dataGridView1["Messung", qwq].Value.ToString() != " * Keine Messung * ")
                                    {
                                        data_for_export.Write(seperator_var[qwq] + geraeteVersion);
                                    }
                                }
                            }
                            data_for_export.Write(System.Environment.NewLine);
                            if (ausgewaehlteSprache == "DE") data_for_export.Write("Software-Version:"); else data_for_export.Write("Software version:");
                            for (int qwq = 0; qwq < maximaleAnzahlMessungen; qwq++)
                            {
                                if (ff == "btnExport_Markiert")
                                {
                                    if (dataGridView1["Export_Marker", qwq].Value.ToString() == "True")
                                    {
                                        data_for_export.Write(seperator_var[qwq] + uvpad_softwareversion);
                                    }
                                }
                                else
                                {
                                    if (ff == "btnExport_Alle" && dataGridView1["Messung", qwq].Value.ToString() != " * Keine Messung * ")
                                    {
                                        data_for_export.Write(seperator_var[qwq] + uvpad_softwareversion);
                                    }
                                }
                            }
                            data_for_export.Write(System.Environment.NewLine);
                            if (ausgewaehlteSprache == "DE") data_for_export.Write("Kalibrierdatum:"); else data_for_export.Write("Calibration:");
                            for (int qwq = 0; qwq < maximaleAnzahlMessungen; qwq++)
                            {
                                if (ff == "btnExport_Markiert")
                                {
                                    if (dataGridView1["Export_Marker", qwq].Value.ToString() == "True")
                                    {
                                        if (ausgewaehlteSprache == "DE") data_for_export.Write(seperator_var[qwq] + uvpad_kali_am_de);
                                        else data_for_export.Write(seperator_var[qwq] + uvpad_kali_am_en);
                                    }
                                }
                                else
                                {
                                    if (ff == "btnExport_Alle" && dataGridView1["Messung", qwq].Value.ToString() != " * Keine Messung * ")
                                    {
                                        if (ausgewaehlteSprache == "DE") data_for_export.Write(seperator_var[qwq] + uvpad_kali_am_de);
                                        else data_for_export.Write(seperator_var[qwq] + uvpad_kali_am_en);
                                    }
                                }
                            }
                            data_for_export.Write(System.Environment.NewLine);
                            if (ausgewaehlteSprache == "DE") data_for_export.Write("Kalibrierung gueltig bis:"); else data_for_export.Write("Calibration valid until:");
                            for (int qwq = 0; qwq < maximaleAnzahlMessungen; qwq++)
                            {
                                if (ff == "btnExport_Markiert")
                                {
                                    if (dataGridView1["Export_Marker", qwq].Value.ToString() == "True")
                                    {
                                        if (ausgewaehlteSprache == "DE") data_for_export.Write(seperator_var[qwq] + uvpad_kali_bis_de);
                                        else data_for_export.Write(seperator_var[qwq] + uvpad_kali_bis_en);
                                    }
                                }
                                else
                                {
                                    if (ff == "btnExport_Alle" && dataGridView1["Messung", qwq].Value.ToString() != " * Keine Messung * ")
                                    {
                                        if (ausgewaehlteSprache == "DE") data_for_export.Write(seperator_var[qwq] + uvpad_kali_bis_de);
                                        else data_for_export.Write(seperator_var[qwq] + uvpad_kali_bis_en);
                                    }
                                }
                            }
                            data_for_export.Write(System.Environment.NewLine);
                            if (ausgewaehlteSprache == "DE") data_for_export.Write("[Vorhandene Wirkfunktionen]" + System.Environment.NewLine); else data_for_export.Write("[Actinic functions]" + System.Environment.NewLine);
                            int nnn = 0;
                            for (int xx = 0; xx < anzahlVorhandeneWirkfunktionen; xx++)
                            {
                                if (ausgewaehlteSprache == "DE") data_for_export.Write("Wirkfunktion[" + xx.ToString() + "]:");
                                else data_for_export.Write("Actinic function[" + xx.ToString() + "]:");
                                for (int qwq = 0; qwq < maximaleAnzahlMessungen; qwq++)
                                {
                                    if (ff == "btnExport_Markiert")
                                    {
                                        if (dataGridView1["Export_Marker", qwq].Value.ToString() == "True")
                                        {
                                            data_for_export.Write(seperator_var[qwq] + wirkfunktionALLE[nnn]);
                                        }
                                    }
                                    else
                                    {
                                        if (ff == "btnExport_Alle" && dataGridView1["Messung", qwq].Value.ToString() != " * Keine Messung * ")
                                        {
                                            data_for_export.Write(seperator_var[qwq] + wirkfunktionALLE[nnn]);
                                        }
                                    }
                                }
                                data_for_export.Write(System.Environment.NewLine);
                                nnn++;
                            }
                            if (nnn < 3)
                            {
                                while (nnn < 3)
                                {
                                    data_for_export.Write(System.Environment.NewLine);
                                    nnn++;
                                }
                            }
                            data_for_export.Write(System.Environment.NewLine);
                            if (ausgewaehlteSprache == "DE") data_for_export.Write("Messdatum:"); else data_for_export.Write("Measurement date:");
                            for (int qwq = 0; qwq < maximaleAnzahlMessungen; qwq++)
                            {
                                if (ff == "btnExport_Markiert")
                                {
                                    if (dataGridView1["Export_Marker", qwq].Value.ToString() == "True")
                                    {
                                        if (ausgewaehlteSprache == "DE") data_for_export.Write(seperator_var[qwq] + timestamp_de[qwq, 0].Substring(0, 10));
                                        else data_for_export.Write(seperator_var[qwq] + timestamp_en[qwq, 0].Substring(0, 10));
                                    }
                                }
                                else
                                {
                                    if (ff == "btnExport_Alle" && dataGridView1["Messung", qwq].Value.ToString() != " * Keine Messung * ")
                                    {
                                        if (ausgewaehlteSprache == "DE") data_for_export.Write(seperator_var[qwq] + timestamp_de[qwq, 0].Substring(0, 10));
                                        else data_for_export.Write(seperator_var[qwq] + timestamp_en[qwq, 0].Substring(0, 10));
                                    }
                                }
                            }
                            data_for_export.Write(System.Environment.NewLine);
                            if (ausgewaehlteSprache == "DE") data_for_export.Write("Messuhrzeit:"); else data_for_export.Write("Measurement time:");
                            for (int qwq = 0; qwq < maximaleAnzahlMessungen; qwq++)
                            {
                                if (ff == "btnExport_Markiert")
                                {
                                    if (dataGridView1["Export_Marker", qwq].Value.ToString() == "True")
                                    {
                                        data_for_export.Write(seperator_var[qwq] + timestamp_de[qwq, 0].Substring(12, 9));
                                    }
                                }
                                else
                                {
                                    if (ff == "btnExport_Alle" && dataGridView1["Messung", qwq].Value.ToString() != " * Keine Messung * ")
                                    {
                                        data_for_export.Write(seperator_var[qwq] + timestamp_de[qwq, 0].Substring(12, 9));
                                    }
                                }
                            }
                            data_for_export.Write(System.Environment.NewLine);
                            if (ausgewaehlteSprache == "DE") data_for_export.Write("Kommentar:"); else data_for_export.Write("Comment:");
                            for (int qwq = 0; qwq < maximaleAnzahlMessungen; qwq++)
                            {
                                if (ff == "btnExport_Markiert")
                                {
                                    if (dataGridView1["Export_Marker", qwq].Value.ToString() == "True")
                                    {
                                        data_for_export.Write((seperator_var[qwq] + kommentarINmessung[qwq]).Replace(System.Environment.NewLine, "| "));
                                    }
                                }
                                else
                                {
                                    if (ff == "btnExport_Alle" && dataGridView1["Messung", qwq].Value.ToString() != " * Keine Messung * ")
                                        data_for_export.Write((seperator_var[qwq] + kommentarINmessung[qwq]).Replace(System.Environment.NewLine, "| "));
                                }
                            }
                            data_for_export.Write(System.Environment.NewLine);

                            if (ausgewaehlteSprache == "DE") data_for_export.Write("Verwendete Wirkfunktion:"); else data_for_export.Write("Used actinic function:");
                            for (int qwq = 0; qwq < maximaleAnzahlMessungen; qwq++)
                            {
                                if (ff == "btnExport_Markiert")
                                {
                                    if (dataGridView1["Export_Marker", qwq].Value.ToString() == "True")
                                    {
                                        data_for_export.Write(seperator_var[qwq] + wirkfunktionInMessung[qwq, 0]);
                                    }
                                }
                                else
                                {
                                    if (ff == "btnExport_Alle" && dataGridView1["Messung", qwq].Value.ToString() != " * Keine Messung * ")
                                    {
                                        data_for_export.Write(seperator_var[qwq] + wirkfunktionInMessung[qwq, 0]);
                                    }
                                }
                            }


                            data_for_export.Write(System.Environment.NewLine + System.Environment.NewLine);

                            if (ausgewaehlteSprache == "DE") data_for_export.Write("[Bestrahlungsstaerke]"); else data_for_export.Write("[Irradiance]");
                            for (int qwq = 0; qwq < maximaleAnzahlMessungen; qwq++)
                            {
                                if (ff == "btnExport_Markiert")
                                {
                                    if (dataGridView1["Export_Marker", qwq].Value.ToString() == "True")
                                    {
                                        data_for_export.Write(seperator_var[qwq] + einheit_Bestrahlungsstaerke_in_Messung[qwq].Replace("²", "2"));
                                    }
                                }
                                else
                                {
                                    if (ff == "btnExport_Alle" && dataGridView1["Messung", qwq].Value.ToString() != " * Keine Messung * ")
                                    {
                                        data_for_export.Write(seperator_var[qwq] + einheit_Bestrahlungsstaerke_in_Messung[qwq].Replace("²", "2"));
                                    }
                                }
                            }
                            data_for_export.Write(System.Environment.NewLine);

                            if (ausgewaehlteSprache == "DE") data_for_export.Write("E(ges):"); else data_for_export.Write("E(abs):");

                            for (int qwq = 0; qwq < maximaleAnzahlMessungen; qwq++)
                            {
                                if (ff == "btnExport_Markiert")
                                {
                                    if (dataGridView1["Export_Marker", qwq].Value.ToString() == "True")
                                        data_for_export.Write(seperator_var[qwq] + Convert.ToDouble(values_MaxBes_MaxDosis[qwq, 0] + values_MaxBes_MaxDosis[qwq, 1] + values_MaxBes_MaxDosis[qwq, 2] + values_MaxBes_MaxDosis[qwq, 3]).ToString().Replace(",", system_trennzeichen));
                                }
                                else
                                {
                                    if ((ff == "btnExport_Alle") && (dataGridView1["Messung", qwq].Value.ToString() != " * Keine Messung * "))
                                        data_for_export.Write(seperator_var[qwq] + Convert.ToDouble(values_MaxBes_MaxDosis[qwq, 0] + values_MaxBes_MaxDosis[qwq, 1] + values_MaxBes_MaxDosis[qwq, 2] + values_MaxBes_MaxDosis[qwq, 3]).ToString().Replace(",", system_trennzeichen));
                                }
                            }
                            data_for_export.Write(System.Environment.NewLine);


                            data_for_export.Write("E(" + UVbereich_E1_GUI_Text + "):");
                            for (int qwq = 0; qwq < maximaleAnzahlMessungen; qwq++)
                            {
                                if (ff == "btnExport_Markiert")
                                {
                                    if (dataGridView1["Export_Marker", qwq].Value.ToString() == "True")
                                        data_for_export.Write((seperator_var[qwq] + values_MaxBes_MaxDosis[qwq, 0].ToString()).ToString().Replace(",", system_trennzeichen));
                                }
                                else
                                {
                                    if ((ff == "btnExport_Alle") && (dataGridView1["Messung", qwq].Value.ToString() != " * Keine Messung * "))
                                        data_for_export.Write((seperator_var[qwq] + values_MaxBes_MaxDosis[qwq, 0].ToString()).ToString().Replace(",", system_trennzeichen));
                                }
                            }
                            data_for_export.Write(System.Environment.NewLine);

                            data_for_export.Write("E(" + UVbereich_E2_GUI_Text + "):");
                            for (int qwq = 0; qwq < maximaleAnzahlMessungen; qwq++)
                            {
                                if (ff == "btnExport_Markiert")
                                {
                                    if (dataGridView1["Export_Marker", qwq].Value.ToString() == "True")
                                        data_for_export.Write((seperator_var[qwq] + values_MaxBes_MaxDosis[qwq, 1].ToString()).ToString().Replace(",", system_trennzeichen));
                                }
                                else
                                {
                                    if ((ff == "btnExport_Alle") && (dataGridView1["Messung", qwq].Value.ToString() != " * Keine Messung * "))
                                        data_for_export.Write((seperator_var[qwq] + values_MaxBes_MaxDosis[qwq, 1].ToString()).ToString().Replace(",", system_trennzeichen));
                                }
                            }
                            data_for_export.Write(System.Environment.NewLine);

                            data_for_export.Write("E(" + UVbereich_E3_GUI_Text + "):");
                            for (int qwq = 0; qwq < maximaleAnzahlMessungen; qwq++)
                            {
                                if (ff == "btnExport_Markiert")
                                {
                                    if (dataGridView1["Export_Marker", qwq].Value.ToString() == "True")
                                        data_for_export.Write((seperator_var[qwq] + values_MaxBes_MaxDosis[qwq, 2].ToString()).ToString().Replace(",", system_trennzeichen));
                                }
                                else
                                {
                                    if ((ff == "btnExport_Alle") && (dataGridView1["Messung", qwq].Value.ToString() != " * Keine Messung * "))
                                        data_for_export.Write((seperator_var[qwq] + values_MaxBes_MaxDosis[qwq, 2].ToString()).ToString().Replace(",", system_trennzeichen));
                                }
                            }
                            data_for_export.Write(System.Environment.NewLine);

                            data_for_export.Write("E(" + UVbereich_E4_GUI_Text + "):");
                            for (int qwq = 0; qwq < maximaleAnzahlMessungen; qwq++)
                            {
                                if (ff == "btnExport_Markiert")
                                {
                                    if (dataGridView1["Export_Marker", qwq].Value.ToString() == "True")
                                        data_for_export.Write((seperator_var[qwq] + values_MaxBes_MaxDosis[qwq, 3].ToString()).ToString().Replace(",", system_trennzeichen));
                                }
                                else
                                {
                                    if ((ff == "btnExport_Alle") && (dataGridView1["Messung", qwq].Value.ToString() != " * Keine Messung * "))
                                        data_for_export.Write((seperator_var[qwq] + values_MaxBes_MaxDosis[qwq, 3].ToString()).ToString().Replace(",", system_trennzeichen));
                                }
                            }

                            data_for_export.Write(System.Environment.NewLine + System.Environment.NewLine);

                            if (ausgewaehlteSprache == "DE") data_for_export.Write("[Bestrahlungsdosis]"); else data_for_export.Write("[Dose]");
                            for (int qwq = 0; qwq < maximaleAnzahlMessungen; qwq++)
                            {
                                if (ff == "btnExport_Markiert")
                                {
                                    if (dataGridView1["Export_Marker", qwq].Value.ToString() == "True")
                                        data_for_export.Write(seperator_var[qwq] + einheit_Bestrahlungsdosis_in_Messung[qwq].Replace("²", "2"));
                                }
                                else
                                {
                                    if (ff == "btnExport_Alle" && dataGridView1["Messung", qwq].Value.ToString() != " * Keine Messung * ")
                                        data_for_export.Write(seperator_var[qwq] + einheit_Bestrahlungsdosis_in_Messung[qwq].Replace("²", "2"));
                                }
                            }
                            data_for_export.Write(System.Environment.NewLine);


                            if (ausgewaehlteSprache == "DE") data_for_export.Write("D(ges):");
                            else data_for_export.Write("D(abs):");

                            for (int qwq = 0; qwq < maximaleAnzahlMessungen; qwq++)
                            {
                                if (ff == "btnExport_Markiert")
                                {
                                    if (dataGridView1["Export_Marker", qwq].Value.ToString() == "True")
                                        data_for_export.Write(seperator_var[qwq] + Convert.ToDouble(values_MaxBes_MaxDosis[qwq, 4] + values_MaxBes_MaxDosis[qwq, 5] + values_MaxBes_MaxDosis[qwq, 6] + values_MaxBes_MaxDosis[qwq, 7]).ToString().Replace(",", system_trennzeichen));
                                }
                                else
                                {
                                    if ((ff == "btnExport_Alle") && (dataGridView1["Messung", qwq].Value.ToString() != " * Keine Messung * "))
                                        data_for_export.Write(seperator_var[qwq] + Convert.ToDouble(values_MaxBes_MaxDosis[qwq, 4] + values_MaxBes_MaxDosis[qwq, 5] + values_MaxBes_MaxDosis[qwq, 6] + values_MaxBes_MaxDosis[qwq, 7]).ToString().Replace(",", system_trennzeichen));
                                }

                            }
                            data_for_export.Write(System.Environment.NewLine);

                            data_for_export.Write("D(" + UVbereich_E1_GUI_Text + "):");
                            for (int qwq = 0; qwq < maximaleAnzahlMessungen; qwq++)
                            {
                                if (ff == "btnExport_Markiert")
                                {
                                    if (dataGridView1["Export_Marker", qwq].Value.ToString() == "True")
                                        data_for_export.Write((seperator_var[qwq] + values_MaxBes_MaxDosis[qwq, 4].ToString()).ToString().Replace(",", system_trennzeichen));
                                }
                                else
                                {
                                    if ((ff == "btnExport_Alle") && (dataGridView1["Messung", qwq].Value.ToString() != " * Keine Messung * "))
                                        data_for_export.Write((seperator_var[qwq] + values_MaxBes_MaxDosis[qwq, 4].ToString()).ToString().Replace(",", system_trennzeichen));
                                }

                            }
                            data_for_export.Write(System.Environment.NewLine);

                            data_for_export.Write("D(" + UVbereich_E2_GUI_Text + "):");
                            for (int qwq = 0; qwq < maximaleAnzahlMessungen; qwq++)
                            {
                                if (ff == "btnExport_Markiert")
                                {
                                    if (dataGridView1["Export_Marker", qwq].Value.ToString() == "True")
                                        data_for_export.Write((seperator_var[qwq] + values_MaxBes_MaxDosis[qwq, 5].ToString()).ToString().Replace(",", system_trennzeichen));
                                }
                                else
                                {
                                    if ((ff == "btnExport_Alle") && (dataGridView1["Messung", qwq].Value.ToString() != " * Keine Messung * "))
                                        data_for_export.Write((seperator_var[qwq] + values_MaxBes_MaxDosis[qwq, 5].ToString()).ToString().Replace(",", system_trennzeichen));
                                }

                            }
                            data_for_export.Write(System.Environment.NewLine);

                            data_for_export.Write("D(" + UVbereich_E3_GUI_Text + "):");
                            for (int qwq = 0; qwq < maximaleAnzahlMessungen; qwq++)
                            {
                                if (ff == "btnExport_Markiert")
                                {
                                    if (dataGridView1["Export_Marker", qwq].Value.ToString() == "True")
                                        data_for_export.Write((seperator_var[qwq] + values_MaxBes_MaxDosis[qwq, 6].ToString()).ToString().Replace(",", system_trennzeichen));
                                }
                                else
                                {
                                    if ((ff == "btnExport_Alle") && (dataGridView1["Messung", qwq].Value.ToString() != " * Keine Messung * "))
                                        data_for_export.Write((seperator_var[qwq] + values_MaxBes_MaxDosis[qwq, 6].ToString()).ToString().Replace(",", system_trennzeichen));
                                }

                            }
                            data_for_export.Write(System.Environment.NewLine);

                            data_for_export.Write("D(" + UVbereich_E4_GUI_Text + "):");
                            for (int qwq = 0; qwq < maximaleAnzahlMessungen; qwq++)
                            {
                                if (ff == "btnExport_Markiert")
                                {
                                    if (dataGridView1["Export_Marker", qwq].Value.ToString() == "True")
                                        data_for_export.Write((seperator_var[qwq] + values_MaxBes_MaxDosis[qwq, 7].ToString()).ToString().Replace(",", system_trennzeichen));
                                }
                                else
                                {
                                    if ((ff == "btnExport_Alle") && (dataGridView1["Messung", qwq].Value.ToString() != " * Keine Messung * "))
                                        data_for_export.Write((seperator_var[qwq] + values_MaxBes_MaxDosis[qwq, 7].ToString()).ToString().Replace(",", system_trennzeichen));
                                }

                            }


                            data_for_export.Write(System.Environment.NewLine + System.Environment.NewLine);

                            if (ausgewaehlteSprache == "DE") data_for_export.Write("Integrationszeit [ms]:"); else data_for_export.Write("Sampling rate [ms]:");
                            for (int qwq = 0; qwq < maximaleAnzahlMessungen; qwq++)
                            {
                                if (ff == "btnExport_Markiert")
                                {
                                    if (dataGridView1["Export_Marker", qwq].Value.ToString() == "True")
                                        data_for_export.Write(seperator_var[qwq] + integrationszeit_t[qwq, 0].ToString());
                                }
                                else
                                {
                                    if (ff == "btnExport_Alle" && dataGridView1["Messung", qwq].Value.ToString() != " * Keine Messung * ")
                                        data_for_export.Write(seperator_var[qwq] + integrationszeit_t[qwq, 0].ToString());
                                }
                            }
                            data_for_export.Write(System.Environment.NewLine);
                            if (ausgewaehlteSprache == "DE") data_for_export.Write("Empfindlichkeit:"); else data_for_export.Write("Sensitivity:");
                            for (int qwq = 0; qwq < maximaleAnzahlMessungen; qwq++)
                            {

                                if (ff == "btnExport_Markiert")
                                {
                                    if (dataGridView1["Export_Marker", qwq].Value.ToString() == "True")
                                    {
                                        if (dataGridView1[12, qwq].Value.ToString().Contains("(n)"))
                                        {
                                            if (ausgewaehlteSprache == "DE") data_for_export.Write(seperator_var[qwq] + "niedrig");
                                            else data_for_export.Write(seperator_var[qwq] + "low");
                                        }
                                        else if (dataGridView1[12, qwq].Value.ToString().Contains("(a)"))
                                        {
                                            if (ausgewaehlteSprache == "DE") data_for_export.Write(seperator_var[qwq] + "auto");
                                            else data_for_export.Write(seperator_var[qwq] + "auto");
                                        }
                                        else if (dataGridView1[12, qwq].Value.ToString().Contains("(h)"))
                                        {
                                            if (ausgewaehlteSprache == "DE") data_for_export.Write(seperator_var[qwq] + "hoch");
                                            else data_for_export.Write(seperator_var[qwq] + "high");
                                        }
                                        else if (dataGridView1[12, qwq].Value.ToString().Contains("(f-)"))
                                        {
                                            if (ausgewaehlteSprache == "DE") data_for_export.Write(seperator_var[qwq] + "Fest mit niedriger Verstaerkung");
                                            else data_for_export.Write(seperator_var[qwq] + "Fixed with low gain");
                                        }
                                        else if (dataGridView1[12, qwq].Value.ToString().Contains("(f+)"))
                                        {
                                            if (ausgewaehlteSprache == "DE") data_for_export.Write(seperator_var[qwq] + "Fest mit hoher Verstaerkung");
                                            else data_for_export.Write(seperator_var[qwq] + "Fixed with high gain");
                                        }
                                        else if (dataGridView1[12, qwq].Value.ToString().Contains("(PD)"))
                                        {
                                            if (ausgewaehlteSprache == "DE") data_for_export.Write(seperator_var[qwq] + "Photodiode");
                                            else data_for_export.Write(seperator_var[qwq] + "Photodiode");
                                        }
                                    }
                                }
                                else
                                {
                                    if (ff == "btnExport_Alle" && (dataGridView1["Messung", qwq].Value.ToString() != " * Keine Messung * "))
                                    {
                                        if (ausgewaehlteSprache == "DE")
                                        {
                                            if (dataGridView1[12, qwq].Value.ToString().Contains("(n)"))
                                                data_for_export.Write(seperator_var[qwq] + "niedrig");
                                            else if (dataGridView1[12, qwq].Value.ToString().Contains("(a)"))
                                                data_for_export.Write(seperator_var[qwq] + "auto");
                                            else if (dataGridView1[12, qwq].Value.ToString().Contains("(h)"))
                                                data_for_export.Write(seperator_var[qwq] + "hoch");
                                            else if (dataGridView1[12, qwq].Value.ToString().Contains("(f-)"))
                                                data_for_export.Write(seperator_var[qwq] + "Fest mit niedriger Verstaerkung");
                                            else if (dataGridView1[12, qwq].Value.ToString().Contains("(f+)"))
                                                data_for_export.Write(seperator_var[qwq] + "Fest mit hoher Verstaerkung");
                                            else if (dataGridView1[12, qwq].Value.ToString().Contains("(PD)"))
                                                data_for_export.Write(seperator_var[qwq] + "Photodiode");
                                        }
                                        else
                                        {
                                            if (dataGridView1[12, qwq].Value.ToString().Contains("(n)"))
                                                data_for_export.Write(seperator_var[qwq] + "low");
                                            else if (dataGridView1[12, qwq].Value.ToString().Contains("(a)"))
                                                data_for_export.Write(seperator_var[qwq] + "auto");
                                            else if (dataGridView1[12, qwq].Value.ToString().Contains("(h)"))
                                                data_for_export.Write(seperator_var[qwq] + "high");
                                            else if (dataGridView1[12, qwq].Value.ToString().Contains("(f-)"))
                                                data_for_export.Write(seperator_var[qwq] + "Fixed with low gain");
                                            else if (dataGridView1[12, qwq].Value.ToString().Contains("(f+)"))
                                                data_for_export.Write(seperator_var[qwq] + "Fixed with high gain");
                                            else if (dataGridView1[12, qwq].Value.ToString().Contains("(PD)"))
                                                data_for_export.Write(seperator_var[qwq] + "Photodiode");
                                        }
                                    }
                                }
                            }

                            data_for_export.Write(System.Environment.NewLine);
                            if (ausgewaehlteSprache == "DE") data_for_export.Write("Aussteuerung [%]:"); else data_for_export.Write("Saturation [%]:");
                            for (int qwq = 0; qwq < maximaleAnzahlMessungen; qwq++)
                            {

                                if (ff == "btnExport_Markiert")
                                {
                                    if (dataGridView1["Export_Marker", qwq].Value.ToString() == "True")
                                        data_for_export.Write(seperator_var[qwq] + aussteuerungInProzent[qwq, 0].ToString());
                                }
                                else
                                {
                                    if (ff == "btnExport_Alle" && dataGridView1["Messung", qwq].Value.ToString() != " * Keine Messung * ")
                                        data_for_export.Write(seperator_var[qwq] + aussteuerungInProzent[qwq, 0].ToString());
                                }
                            }

                            data_for_export.Write(System.Environment.NewLine);
                            if (ausgewaehlteSprache == "DE") data_for_export.Write("Messergebnis:"); else data_for_export.Write("measurement result:");
                            for (int qwq = 0; qwq < maximaleAnzahlMessungen; qwq++)
                            {

                                if (ff == "btnExport_Markiert")
                                {
                                    if (dataGridView1["Export_Marker", qwq].Value.ToString() == "True")
                                    {

                                        if (dataGridView1[13, qwq].Value.ToString().Contains("D"))
                                        {
                                            if (ausgewaehlteSprache == "DE") data_for_export.Write(seperator_var[qwq] + "Dosisfehler, Bestrahlungsstaerke ok!");
                                            else data_for_export.Write(seperator_var[qwq] + "Dose error, irradiance ok!");

                                        }
                                        else
                                        {
                                            if (dataGridView1[13, qwq].Value.ToString().Contains("!!!"))
                                            {
                                                if (ausgewaehlteSprache == "DE") data_for_export.Write(seperator_var[qwq] + "Keine gueltige Messung!");
                                                else data_for_export.Write(seperator_var[qwq] + "No valid measurement!");

                                            }
                                            else
                                            { if (ausgewaehlteSprache == "DE") data_for_export.Write(seperator_var[qwq] + "i.O."); else data_for_export.Write(seperator_var[qwq] + "O.K."); }
                                        }

                                    }
                                }
                                else
                                {
                                    if (ff == "btnExport_Alle" && dataGridView1["Messung", qwq].Value.ToString() != " * Keine Messung * ")
                                    {

                                        if (ausgewaehlteSprache == "DE")
                                        {
                                            if (dataGridView1[13, qwq].Value.ToString().Contains("D"))
                                                data_for_export.Write(seperator_var[qwq] + "Dosisfehler, Bestrahlungsstaerke ok!");
                                            else if (dataGridView1[13, qwq].Value.ToString().Contains("!!!"))
                                                data_for_export.Write(seperator_var[qwq] + "Keine gueltige Messung!");
                                            else data_for_export.Write(seperator_var[qwq] + "i.O.");

                                        }
                                        else
                                        {
                                            if (dataGridView1[13, qwq].Value.ToString().Contains("D"))
                                                data_for_export.Write(seperator_var[qwq] + "Dose error, irradiance ok!");
                                            else if (dataGridView1[13, qwq].Value.ToString().Contains("!!!"))
                                                data_for_export.Write(seperator_var[qwq] + "No valid measurement!");
                                            else data_for_export.Write(seperator_var[qwq] + "O.K.");

                                        }
                                    }

                                }
                            }

                            data_for_export.Write(System.Environment.NewLine);

                            if (ausgewaehlteSprache == "DE") data_for_export.Write("Messdauer [s]:"); else data_for_export.Write("Measurement time [s]:");
                            for (int qwq = 0; qwq < maximaleAnzahlMessungen; qwq++)
                            {

                                if (ff == "btnExport_Markiert")
                                {
                                    if (dataGridView1["Export_Marker", qwq].Value.ToString() == "True")
                                        if (ausgewaehlteSprache == "DE") data_for_export.Write((seperator_var[qwq] + (messdauer_t[qwq, 0] * zeitverlauf_intervall[qwq] + 1).ToString()).ToString().Replace(",", system_trennzeichen));
                                        else data_for_export.Write((seperator_var[qwq] + (messdauer_t[qwq, 0] * zeitverlauf_intervall[qwq] + 1).ToString()).ToString().Replace(",", system_trennzeichen));
                                }
                                else
                                {
                                    if (ff == "btnExport_Alle" && dataGridView1["Messung", qwq].Value.ToString() != " * Keine Messung * ")
                                        data_for_export.Write((seperator_var[qwq] + (messdauer_t[qwq, 0] * zeitverlauf_intervall[qwq] + 1).ToString()).ToString().Replace(",", system_trennzeichen));
                                }
                            }

                            data_for_export.Write(System.Environment.NewLine);
                            if (ausgewaehlteSprache == "DE") data_for_export.Write("Saettigung:"); else data_for_export.Write("Saturation flag:");
                            for (int qwq = 0; qwq < maximaleAnzahlMessungen; qwq++)
                            {

                                if (ff == "btnExport_Markiert")
                                {
                                    if (dataGridView1["Export_Marker", qwq].Value.ToString() == "True")
                                    {
                                        if (saettigung[qwq, 0] == 1)
                                        {
                                            if (ausgewaehlteSprache == "DE") data_for_export.Write(seperator_var[qwq] + "JA");
                                            else data_for_export.Write(seperator_var[qwq] + "YES");
                                        }
                                        else
                                        {
                                            if (ausgewaehlteSprache == "DE") data_for_export.Write(seperator_var[qwq] + "NEIN");
                                            else data_for_export.Write(seperator_var[qwq] + "NO");
                                        }
                                    }
                                }
                                else
                                {
                                    if (ff == "btnExport_Alle" && dataGridView1["Messung", qwq].Value.ToString() != " * Keine Messung * ")
                                    {
                                        if (saettigung[qwq, 0] == 1)
                                        {
                                            if (ausgewaehlteSprache == "DE") data_for_export.Write(seperator_var[qwq] + "JA");
                                            else data_for_export.Write(seperator_var[qwq] + "YES");
                                        }
                                        else
                                        {
                                            if (ausgewaehlteSprache == "DE") data_for_export.Write(seperator_var[qwq] + "NEIN");
                                            else data_for_export.Write(seperator_var[qwq] + "NO");
                                        }
                                    }
                                }
                            }
                            data_for_export.Write(System.Environment.NewLine + System.Environment.NewLine);
                            if (ausgewaehlteSprache == "DE") data_for_export.Write("[Spektrum]:" + System.Environment.NewLine + "[nm]"); else data_for_export.Write("[Spectrum]:" + System.Environment.NewLine + "[nm]");
                            for (int qwq = 0; qwq < maximaleAnzahlMessungen; qwq++)
                            {
                                if (ff == "btnExport_Markiert")
                                {
                                    if (dataGridView1["Export_Marker", qwq].Value.ToString() == "True")
                                        data_for_export.Write((seperator_var[qwq] + einheit_Bestrahlungsstaerke_in_Messung[qwq].Replace("²]", "2/nm]")).Replace(";;", ";[nm];"));
                                }
                                else
                                {
                                    if (ff == "btnExport_Alle" && dataGridView1["Messung", qwq].Value.ToString() != " * Keine Messung * ")
                                        data_for_export.Write((seperator_var[qwq] + einheit_Bestrahlungsstaerke_in_Messung[qwq].Replace("²]", "2/nm]")).Replace(";;", ";[nm];"));
                                }

                            }
                            data_for_export.Write(System.Environment.NewLine);

                            for (int qwq = 0; qwq < 512; qwq++)
                            {
                                if (ausgewaehlteSprache == "DE") data_for_export.Write(wellenlaenge[qwq]);
                                else data_for_export.Write(wellenlaenge[qwq].ToString().Replace(",", "."));
                                for (int www = 0; www < maximaleAnzahlMessungen; www++)
                                {
                                    if (ff == "btnExport_Markiert")
                                    {
                                        if (dataGridView1["Export_Marker", www].Value.ToString() == "True")
                                        {
                                            if (ausgewaehlteSprache == "DE")
                                                data_for_export.Write((seperator_var[www] + spektrum_array_pos_messwerte[www, qwq].ToString()).Replace(";;", ";" + wellenlaenge[qwq].ToString() + ";"));
                                            else
                                                data_for_export.Write((seperator_var[www] + spektrum_array_pos_messwerte[www, qwq].ToString()).Replace(",", ".").Replace(";;", ";" + wellenlaenge[qwq].ToString() + ";"));
                                        }
                                    }
                                    else
                                    {
                                        if (ff == "btnExport_Alle" && dataGridView1["Messung", www].Value.ToString() != " * Keine Messung * ")
                                        {
                                            if (ausgewaehlteSprache == "DE")  // wird bei Export immer in Komma angegeben!!!!
                                            {
                                                data_for_export.Write((seperator_var[www] + spektrum_array_pos_messwerte[www, qwq].ToString()).Replace(";;", ";" + wellenlaenge[qwq].ToString() + ";"));
                                            }
                                            else
                                                data_for_export.Write((seperator_var[www] + spektrum_array_pos_messwerte[www, qwq].ToString().Replace(",", ".")).Replace(";;", ";" + wellenlaenge[qwq].ToString() + ";"));
                                        }
                                    }
                                }

                                data_for_export.Write(System.Environment.NewLine);

                            }



                            data_for_export.Write(System.Environment.NewLine);
                            if (ausgewaehlteSprache == "DE") data_for_export.Write("[Zeitverlauf 'Gesamt']" + System.Environment.NewLine + "[s]"); else data_for_export.Write("[Irradiance profile 'Total']" + System.Environment.NewLine + "[s]");
                            for (int qwq = 0; qwq < maximaleAnzahlMessungen; qwq++)
                            {
                                if (ff == "btnExport_Markiert")
                                {
                                    if (dataGridView1["Export_Marker", qwq].Value.ToString() == "True")
                                        data_for_export.Write((seperator_var[qwq] + einheit_Bestrahlungsstaerke_in_Messung[qwq]).Replace(";;", ";[s];").Replace("²", "2").Replace(",", system_trennzeichen));
                                }
                                else
                                {
                                    if (ff == "btnExport_Alle" && dataGridView1["Messung", qwq].Value.ToString() != " * Keine Messung * ")
                                        data_for_export.Write((seperator_var[qwq] + einheit_Bestrahlungsstaerke_in_Messung[qwq]).Replace(";;", ";[s];").Replace("²", "2").Replace(",", system_trennzeichen));
                                }

                            }
                            data_for_export.Write(System.Environment.NewLine);

                            for (int qwq = 0; qwq < 480; qwq++)
                            {
                                data_for_export.Write(qwq * zeitverlauf_intervall[id_export_messung[0]]);
                                for (int www = 0; www < maximaleAnzahlMessungen; www++)
                                {
                                    if (ff == "btnExport_Markiert")
                                    {
                                        if (dataGridView1["Export_Marker", www].Value.ToString() == "True")
                                            data_for_export.Write((seperator_var[www] + zeitverlauf_array_pos_messwerte_Gesamt[www, qwq].ToString()).Replace(";;", ";" + (qwq * zeitverlauf_intervall[www]).ToString() + ";"));

                                    }
                                    else
                                    {
                                        if (ff == "btnExport_Alle" && dataGridView1["Messung", www].Value.ToString() != " * Keine Messung * ")
                                            data_for_export.Write((seperator_var[www] + zeitverlauf_array_pos_messwerte_Gesamt[www, qwq].ToString()).Replace(";;", ";" + (qwq * zeitverlauf_intervall[www]).ToString() + ";"));
                                    }
                                }
                                data_for_export.Write(System.Environment.NewLine);
                            }


                            data_for_export.Write(System.Environment.NewLine);
                            if (ausgewaehlteSprache == "DE") data_for_export.Write("[Zeitverlauf '" + UVbereich_E2_GUI_Text + "']" + System.Environment.NewLine + "[s]"); else data_for_export.Write("[Irradiance profile '" + UVbereich_E2_GUI_Text + "']" + System.Environment.NewLine + "[s]");
                            for (int qwq = 0; qwq < maximaleAnzahlMessungen; qwq++)
                            {
                                if (ff == "btnExport_Markiert")
                                {
                                    if (dataGridView1["Export_Marker", qwq].Value.ToString() == "True")
                                        data_for_export.Write((seperator_var[qwq] + einheit_Bestrahlungsstaerke_in_Messung[qwq]).Replace(";;", ";[s];").Replace("²", "2").Replace(",", system_trennzeichen));
                                }
                                else
                                {
                                    if (ff == "btnExport_Alle" && dataGridView1["Messung", qwq].Value.ToString() != " * Keine Messung * ")
                                        data_for_export.Write((seperator_var[qwq] + einheit_Bestrahlungsstaerke_in_Messung[qwq]).Replace(";;", ";[s];").Replace("²", "2").Replace(",", system_trennzeichen));
                                }
                            }
                            data_for_export.Write(System.Environment.NewLine);

                            for (int qwq = 0; qwq < 480; qwq++)
                            {
                                data_for_export.Write(qwq * zeitverlauf_intervall[id_export_messung[0]]);
                                for (int www = 0; www < maximaleAnzahlMessungen; www++)
                                {
                                    if (ff == "btnExport_Markiert")
                                    {
                                        if (dataGridView1["Export_Marker", www].Value.ToString() == "True")
                                            data_for_export.Write((seperator_var[www] + zeitverlauf_array_pos_messwerte_UVA[www, qwq].ToString()).Replace(";;", ";" + (qwq * zeitverlauf_intervall[www]).ToString() + ";"));
                                    }
                                    else
                                    {
                                        if (ff == "btnExport_Alle" && dataGridView1["Messung", www].Value.ToString() != " * Keine Messung * ")
                                            data_for_export.Write((seperator_var[www] + zeitverlauf_array_pos_messwerte_UVA[www, qwq].ToString()).Replace(";;", ";" + (qwq * zeitverlauf_intervall[www]).ToString() + ";"));
                                    }
                                }
                                data_for_export.Write(System.Environment.NewLine);
                            }

                            data_for_export.Write(System.Environment.NewLine);
                            if (ausgewaehlteSprache == "DE") data_for_export.Write("[Zeitverlauf '" + UVbereich_E3_GUI_Text + "']" + System.Environment.NewLine + "[s]"); else data_for_export.Write("[Irradiance profile '" + UVbereich_E3_GUI_Text + "']" + System.Environment.NewLine + "[s]");
                            for (int qwq = 0; qwq < maximaleAnzahlMessungen; qwq++)
                            {
                                if (ff == "btnExport_Markiert")
                                {
                                    if (dataGridView1["Export_Marker", qwq].Value.ToString() == "True")
                                        data_for_export.Write((seperator_var[qwq] + einheit_Bestrahlungsstaerke_in_Messung[qwq]).Replace(";;", ";[s];").Replace("²", "2").Replace(",", system_trennzeichen));
                                }
                                else
                                {
                                    if (ff == "btnExport_Alle" && dataGridView1["Messung", qwq].Value.ToString() != " * Keine Messung * ")
                                        data_for_export.Write((seperator_var[qwq] + einheit_Bestrahlungsstaerke_in_Messung[qwq]).Replace(";;", ";[s];").Replace("²", "2").Replace(",", system_trennzeichen));
                                }

                            }
                            data_for_export.Write(System.Environment.NewLine);
                            for (int qwq = 0; qwq < 480; qwq++)
                            {
                                data_for_export.Write(qwq * zeitverlauf_intervall[id_export_messung[0]]);
                                for (int www = 0; www < maximaleAnzahlMessungen; www++)
                                {
                                    if (ff == "btnExport_Markiert")
                                    {
                                        if (dataGridView1["Export_Marker", www].Value.ToString() == "True")
                                            data_for_export.Write((seperator_var[www] + zeitverlauf_array_pos_messwerte_UVB[www, qwq].ToString()).Replace(";;", ";" + (qwq * zeitverlauf_intervall[www]).ToString() + ";"));
                                    }
                                    else
                                    {
                                        if (ff == "btnExport_Alle" && dataGridView1["Messung", www].Value.ToString() != " * Keine Messung * ")
                                            data_for_export.Write((seperator_var[www] + zeitverlauf_array_pos_messwerte_UVB[www, qwq].ToString()).Replace(";;", ";" + (qwq * zeitverlauf_intervall[www]).ToString() + ";"));
                                    }
                                }
                                data_for_export.Write(System.Environment.NewLine);
                            }

                            data_for_export.Write(System.Environment.NewLine);
                            if (ausgewaehlteSprache == "DE") data_for_export.Write("[Zeitverlauf '" + UVbereich_E4_GUI_Text + "']" + System.Environment.NewLine + "[s]"); else data_for_export.Write("[Irradiance profile '" + UVbereich_E4_GUI_Text + "']" + System.Environment.NewLine + "[s]");
                            for (int qwq = 0; qwq < maximaleAnzahlMessungen; qwq++)
                            {
                                if (ff == "btnExport_Markiert")
                                {
                                    if (dataGridView1["Export_Marker", qwq].Value.ToString() == "True")
                                        data_for_export.Write((seperator_var[qwq] + einheit_Bestrahlungsstaerke_in_Messung[qwq]).Replace(";;", ";[s];").Replace("²", "2").Replace(",", system_trennzeichen));
                                }
                                else
                                {
                                    if (ff == "btnExport_Alle" && dataGridView1["Messung", qwq].Value.ToString() != " * Keine Messung * ")
                                        data_for_export.Write((seperator_var[qwq] + einheit_Bestrahlungsstaerke_in_Messung[qwq]).Replace(";;", ";[s];").Replace("²", "2").Replace(",", system_trennzeichen));
                                }

                            }
                            data_for_export.Write(System.Environment.NewLine);
                            for (int qwq = 0; qwq < 480; qwq++)
                            {
                                data_for_export.Write(qwq * zeitverlauf_intervall[id_export_messung[0]]);
                                for (int www = 0; www < maximaleAnzahlMessungen; www++)
                                {
                                    if (ff == "btnExport_Markiert")
                                    {
                                        if (dataGridView1["Export_Marker", www].Value.ToString() == "True")
                                            data_for_export.Write((seperator_var[www] + zeitverlauf_array_pos_messwerte_UVC[www, qwq].ToString()).Replace(";;", ";" + (qwq * zeitverlauf_intervall[www]).ToString() + ";"));
                                    }
                                    else
                                    {
                                        if (ff == "btnExport_Alle" && dataGridView1["Messung", www].Value.ToString() != " * Keine Messung * ")
                                            data_for_export.Write((seperator_var[www] + zeitverlauf_array_pos_messwerte_UVC[www, qwq].ToString()).Replace(";;", ";" + (qwq * zeitverlauf_intervall[www]).ToString() + ";"));
                                    }
                                }
                                data_for_export.Write(System.Environment.NewLine);
                            }
                            data_for_export.Write(System.Environment.NewLine);
                            if (ausgewaehlteSprache == "DE") data_for_export.Write("[Zeitverlauf '" + UVbereich_E1_GUI_Text + "']" + System.Environment.NewLine + "[s]"); else data_for_export.Write("[Irradiance profile '" + UVbereich_E1_GUI_Text + "']" + System.Environment.NewLine + "[s]");
                            for (int qwq = 0; qwq < maximaleAnzahlMessungen; qwq++)
                            {
                                if (ff == "btnExport_Markiert")
                                {
                                    if (dataGridView1["Export_Marker", qwq].Value.ToString() == "True")
                                        data_for_export.Write((seperator_var[qwq] + einheit_Bestrahlungsstaerke_in_Messung[qwq]).Replace(";;", ";[s];").Replace("²", "2").Replace(",", system_trennzeichen));
                                }
                                else
                                {
                                    if (ff == "btnExport_Alle" && dataGridView1["Messung", qwq].Value.ToString() != " * Keine Messung * ")
                                        data_for_export.Write((seperator_var[qwq] + einheit_Bestrahlungsstaerke_in_Messung[qwq]).Replace(";;", ";[s];").Replace("²", "2").Replace(",", system_trennzeichen));
                                }

                            }
                            data_for_export.Write(System.Environment.NewLine);
                            for (int qwq = 0; qwq < 480; qwq++)
                            {
                                data_for_export.Write(qwq * zeitverlauf_intervall[id_export_messung[0]]);
                                for (int www = 0; www < maximaleAnzahlMessungen; www++)
                                {
                                    if (ff == "btnExport_Markiert")
                                    {
                                        if (dataGridView1["Export_Marker", www].Value.ToString() == "True")
                                            data_for_export.Write((seperator_var[www] + zeitverlauf_array_pos_messwerte_VIS[www, qwq].ToString()).Replace(";;", ";" + (qwq * zeitverlauf_intervall[www]).ToString() + ";"));
                                    }
                                    else
                                    {
                                        if (ff == "btnExport_Alle" && dataGridView1["Messung", www].Value.ToString() != " * Keine Messung * ")
                                            data_for_export.Write((seperator_var[www] + zeitverlauf_array_pos_messwerte_VIS[www, qwq].ToString()).Replace(";;", ";" + (qwq * zeitverlauf_intervall[www]).ToString() + ";"));
                                    }
                                }
                                data_for_export.Write(System.Environment.NewLine);
                            }
                            data_for_export.Write(System.Environment.NewLine);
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
                        if (data_for_export != null) data_for_export.Close();
                    }
                }
                this.Cursor = Cursors.Default;
            }
        }
    }
}
