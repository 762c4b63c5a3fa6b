/*
 * Turns a device dump in wholeString into per-record fields, for each of maximaleAnzahlMessungen
 * records, and draws those fields into charts. wholeString holds one hex byte string per entry and
 * bytesProMessung entries per record. formatiereMessdaten fills timestamps, a 512-point spectrum,
 * four 480-sample time courses and their sum, summary values, a weighting-function name, a
 * calibration factor and label strings, then hands over to DisplayText through Invoke. Its order
 * matters: the divisor and y factor come first because the time courses and maximum values use
 * them, and the spectrum is scaled last with the calibration factor and integration time. The
 * three drawing methods only read the filled arrays into chart series.
 */
using System;
using System.Windows.Forms;
using System.Linq;
using System.IO.Ports;
using System.Globalization;
using System.Text;

namespace WindowsFormsApplication1
{
    public partial class GUI
    {
        /// <summary>
        /// Every offset below is relative to the record base k × bytesProMessung. A multi-byte
        /// number is built by joining the hex strings in reverse entry order and parsing the text
        /// once, so entries "10","27","00","00" become "00002710", which is 10000. An entry that is
        /// not valid hex makes the parse throw, and the method then ends before the Invoke at its
        /// end.
        /// </summary>
        private void formatiereMessdaten()
        {
            // Holds the first time-course sample of the current record and channel when
            // flag_user_delay_zeitverlauf is "YES"; every later sample of that channel is compared
            // against it.
            double x_old = 0;

            //Messmodus bestimmen... (beeinflusst den Zeitverlauf)
            for (int i = 0; i < maximaleAnzahlMessungen; i++)
            {
                // Byte 6345 holds the record divisor. The value 0x20 means no division, so the
                // divisor becomes 1. The y factor is set to 1 here, but the byte 6349 loop below
                // sets it again for every listed code.
                if (Int32.Parse(wholeString[6345 + (i * bytesProMessung)], NumberStyles.HexNumber) == 0x20)
                {
                    teiler_messwerte[i] = 1;
                    faktor_messwerte_y_Zeitverlauf[i] = 1;
                }
                else teiler_messwerte[i] = Int32.Parse(wholeString[6345 + (i * bytesProMessung)], NumberStyles.HexNumber);
            }

            // Byte 6349 sets the sample interval in seconds and a y factor of 1 or 100 for the
            // time course; it is read before the courses, which are scaled with the factor. Each
            // interval from 1 down to 0.01 s has one code with factor 1 and another with factor
            // 100. Unlisted codes keep the previous values.
            for (int k = 0; k < maximaleAnzahlMessungen; k++)
            {
                // Each branch parses the same entry again and the first matching code wins. Codes
                // 0x00 and 0x01 both give 1 s with factor 1.
                if (Convert.ToInt32(uint.Parse(wholeString[6349 + (k * bytesProMessung)], NumberStyles.HexNumber)) == 0x00)
                {
                    zeitverlauf_intervall[k] = 1;
                    faktor_messwerte_y_Zeitverlauf[k] = 1;
                }
                else if (Convert.ToInt32(uint.Parse(wholeString[6349 + (k * bytesProMessung)], NumberStyles.HexNumber)) == 0x01)
                {
                    zeitverlauf_intervall[k] = 1;
                    faktor_messwerte_y_Zeitverlauf[k] = 1;
                }
                else if (Convert.ToInt32(uint.Parse(wholeString[6349 + (k * bytesProMessung)], NumberStyles.HexNumber)) == 0x04)
                {
                    zeitverlauf_intervall[k] = 0.25;
                    faktor_messwerte_y_Zeitverlauf[k] = 1;
                }
                else if (Convert.ToInt32(uint.Parse(wholeString[6349 + (k * bytesProMessung)], NumberStyles.HexNumber)) == 0x0A)
                {
                    zeitverlauf_intervall[k] = 0.1;
                    faktor_messwerte_y_Zeitverlauf[k] = 1;
                }
                else if (Convert.ToInt32(uint.Parse(wholeString[6349 + (k * bytesProMessung)], NumberStyles.HexNumber)) == 0x14)
                {
                    zeitverlauf_intervall[k] = 0.05;
                    faktor_messwerte_y_Zeitverlauf[k] = 1;
                }
                else if (Convert.ToInt32(uint.Parse(wholeString[6349 + (k * bytesProMessung)], NumberStyles.HexNumber)) == 0x32)
                {
                    zeitverlauf_intervall[k] = 0.02;
                    faktor_messwerte_y_Zeitverlauf[k] = 1;
                }
                else if (Convert.ToInt32(uint.Parse(wholeString[6349 + (k * bytesProMessung)], NumberStyles.HexNumber)) == 0x64)
                {
                    zeitverlauf_intervall[k] = 0.01;
                    faktor_messwerte_y_Zeitverlauf[k] = 1;
                }
                else if (Convert.ToInt32(uint.Parse(wholeString[6349 + (k * bytesProMessung)], NumberStyles.HexNumber)) == 0x6F)
                {
                    zeitverlauf_intervall[k] = 1;
                    faktor_messwerte_y_Zeitverlauf[k] = 100;
                }
                else if (Convert.ToInt32(uint.Parse(wholeString[6349 + (k * bytesProMessung)], NumberStyles.HexNumber)) == 0x72)
                {
                    zeitverlauf_intervall[k] = 0.25;
                    faktor_messwerte_y_Zeitverlauf[k] = 100;
                }
                else if (Convert.ToInt32(uint.Parse(wholeString[6349 + (k * bytesProMessung)], NumberStyles.HexNumber)) == 0x78)
                {
                    zeitverlauf_intervall[k] = 0.1;
                    faktor_messwerte_y_Zeitverlauf[k] = 100;
                }
                else if (Convert.ToInt32(uint.Parse(wholeString[6349 + (k * bytesProMessung)], NumberStyles.HexNumber)) == 0x82)
                {
                    zeitverlauf_intervall[k] = 0.05;
                    faktor_messwerte_y_Zeitverlauf[k] = 100;
                }
                else if (Convert.ToInt32(uint.Parse(wholeString[6349 + (k * bytesProMessung)], NumberStyles.HexNumber)) == 0xA0)
                {
                    zeitverlauf_intervall[k] = 0.02;
                    faktor_messwerte_y_Zeitverlauf[k] = 100;
                }
                else if (Convert.ToInt32(uint.Parse(wholeString[6349 + (k * bytesProMessung)], NumberStyles.HexNumber)) == 0xD2)
                {
                    zeitverlauf_intervall[k] = 0.01;
                    faktor_messwerte_y_Zeitverlauf[k] = 100;
                }
            }

            //Zeitpunkt der Messung auslesen
            for (int i = 0; i < maximaleAnzahlMessungen; i++)
            {
                // Entries 0 to 6 are joined as text without numeric conversion, so the hex strings
                // appear exactly as stored. Entries 0 and 1 are joined with no separator and the
                // rest follow with underscores: entries a to g give "ab_c_d_e_f_g".
                timestamp_zumWeiterVerarbeiten[i, 0] = Convert.ToString(wholeString[(i * bytesProMessung)]) + Convert.ToString(wholeString[1 + (i * bytesProMessung)]) + "_"
                                    + Convert.ToString(wholeString[2 + (i * bytesProMessung)]) + "_" + Convert.ToString(wholeString[3 + (i * bytesProMessung)]) + "_"
                                    + Convert.ToString(wholeString[4 + (i * bytesProMessung)]) + "_" + Convert.ToString(wholeString[5 + (i * bytesProMessung)]) + "_"
                                    + Convert.ToString(wholeString[6 + (i * bytesProMessung)]);

                // German order puts entry 3 first, then entry 2, then entries 0 and 1 joined,
                // separated by dots, followed by entries 4 to 6 with colons: "d.c.ab - e:f:g".
                timestamp_de[i, 0] = Convert.ToString(wholeString[3 + (i * bytesProMessung)]) + "." + Convert.ToString(wholeString[2 + (i * bytesProMessung)]) + "."
                                    + Convert.ToString(wholeString[(i * bytesProMessung)]) + Convert.ToString(wholeString[1 + (i * bytesProMessung)]) + " - "
                                    + Convert.ToString(wholeString[4 + (i * bytesProMessung)]) + ":" + Convert.ToString(wholeString[5 + (i * bytesProMessung)]) + ":"
                        + Convert.ToString(wholeString[6 + (i * bytesProMessung)]);

                // English order puts entry 2 before entry 3 and otherwise matches the German form:
                // "c/d/ab - e:f:g".
                timestamp_en[i, 0] = Convert.ToString(wholeString[2 + (i * bytesProMessung)]) + "/" + Convert.ToString(wholeString[3 + (i * bytesProMessung)]) + "/"
                                    + Convert.ToString(wholeString[(i * bytesProMessung)]) + Convert.ToString(wholeString[1 + (i * bytesProMessung)]) + " - "
                                    + Convert.ToString(wholeString[4 + (i * bytesProMessung)]) + ":" + Convert.ToString(wholeString[5 + (i * bytesProMessung)]) + ":"
                        + Convert.ToString(wholeString[6 + (i * bytesProMessung)]);
            }

            //Auslesen der Spektrum-Messdaten
            for (int k = 0; k < maximaleAnzahlMessungen; k++)
            {
                // array_pos_messwert is a class field rather than a local, so it must be reset to
                // 0 for each record before the point loop.
                array_pos_messwert = 0;
                // i starts at entry 7, right after the seven timestamp entries, and steps by 4.
                // The point counter ends the loop, so the spectrum occupies entries 7 to 2054.
                for (int i = 7; array_pos_messwert < 512; i = i + 4)
                {
                    // reading in 4 single-bytes (little-endian) and saving them as uint
                    spektrum_array_pos_messwerte[k, array_pos_messwert] = Convert.ToInt64((uint.Parse((wholeString[i + (k * bytesProMessung) + 3])
                                            + (wholeString[i + (k * bytesProMessung) + 2])
                                            + (wholeString[i + (k * bytesProMessung) + 1])
                                            + (wholeString[i + (k * bytesProMessung)]), NumberStyles.HexNumber)));

                    // From index 1 on, each point is replaced by the mean of its raw value and the
                    // already smoothed previous point, so earlier values keep weighing in: raw 10,
                    // 30, 50 become 10, 20, 35.
                    if (array_pos_messwert >= 1) spektrum_array_pos_messwerte[k, array_pos_messwert] = ((spektrum_array_pos_messwerte[k, array_pos_messwert - 1]
                                                                                                            + spektrum_array_pos_messwerte[k, array_pos_messwert]) / 2);

                    array_pos_messwert++;
                }
            }

            //Auslesen der Zeitverlauf-Messdaten
            //Das detektionsintervall beträgt bei einem Teiler von 0x20, 1 sec

            x_old = 0;
            // Each channel reads 480 two-byte samples, 960 entries. The UVA block starts at entry
            // 2055, right after the spectrum. The UVB, UVC and VIS blocks follow in steps of 1056
            // entries, at 3111, 4167 and 5223.
            for (int k = 0; k < maximaleAnzahlMessungen; k++)
            {
                int array_pos_messwert_zeitverlauf = 0;
                // i starts at entry 2055 and steps by 2. The sample counter, not i, ends the loop
                // after 480 samples.
                for (int i = 9 + 2046; array_pos_messwert_zeitverlauf < 480; i += 2)
                {
                    // Each sample is the 16-bit raw value divided by the record divisor and
                    // multiplied by the record's faktor_messwerte_y_Zeitverlauf from byte 6349. The
                    // entries "E8","03" give 1000. With divisor 10 and factor 1 the sample is 100.
                    zeitverlauf_array_pos_messwerte_UVA[k, array_pos_messwert_zeitverlauf] =

                        Convert.ToDouble(Convert.ToInt64(uint.Parse(wholeString[i + (k * bytesProMessung) + 1]
                                                                    + wholeString[i + (k * bytesProMessung)], NumberStyles.HexNumber))) / teiler_messwerte[k] * faktor_messwerte_y_Zeitverlauf[k];

                    // With the flag "YES", the first sample of this record and channel becomes the
                    // reference. x_old is not changed for the rest of this channel's loop.
                    if (array_pos_messwert_zeitverlauf == 0 && flag_user_delay_zeitverlauf == "YES") x_old = zeitverlauf_array_pos_messwerte_UVA[k, array_pos_messwert_zeitverlauf];

                    // Each sample that equals the reference and is above zero is set to 0,
                    // including the first sample itself. A constant starting level is removed
                    // wherever it recurs: 5, 5, 7, 5 becomes 0, 0, 7, 0. A first sample of 0
                    // removes nothing.
                    if (x_old == zeitverlauf_array_pos_messwerte_UVA[k, array_pos_messwert_zeitverlauf] && zeitverlauf_array_pos_messwerte_UVA[k, array_pos_messwert_zeitverlauf] > 0 && flag_user_delay_zeitverlauf == "YES")
                        zeitverlauf_array_pos_messwerte_UVA[k, array_pos_messwert_zeitverlauf] = 0;

                    array_pos_messwert_zeitverlauf++;
                }
            }

            //UVB
            for (int k = 0; k < maximaleAnzahlMessungen; k++)
            {
                int array_pos_messwert_zeitverlauf = 0;
                // Same decoding, divisor, y factor and reference zeroing as UVA, starting at entry
                // 3111.
                for (int i = 9 + 3102; array_pos_messwert_zeitverlauf < 480; i += 2)
                {
                    zeitverlauf_array_pos_messwerte_UVB[k, array_pos_messwert_zeitverlauf] =

                        Convert.ToDouble(Convert.ToInt64(uint.Parse(wholeString[i + (k * bytesProMessung) + 1]
                                                                    + wholeString[i + (k * bytesProMessung)], NumberStyles.HexNumber))) / teiler_messwerte[k] * faktor_messwerte_y_Zeitverlauf[k];

                    // x_old is overwritten by this channel's own first sample, so each channel is
                    // compared only against its own start, never against UVA's.
                    if (array_pos_messwert_zeitverlauf == 0 && flag_user_delay_zeitverlauf == "YES") x_old = zeitverlauf_array_pos_messwerte_UVB[k, array_pos_messwert_zeitverlauf];

                    if (x_old == zeitverlauf_array_pos_messwerte_UVB[k, array_pos_messwert_zeitverlauf] && zeitverlauf_array_pos_messwerte_UVB[k, array_pos_messwert_zeitverlauf] > 0 && flag_user_delay_zeitverlauf == "YES")
                        zeitverlauf_array_pos_messwerte_UVB[k, array_pos_messwert_zeitverlauf] = 0;

                    array_pos_messwert_zeitverlauf++;
                }
            }

            //UVC
            for (int k = 0; k < maximaleAnzahlMessungen; k++)
            {
                int array_pos_messwert_zeitverlauf = 0;
                // Same decoding as UVA, starting at entry 4167.
                for (int i = 9 + 4158; array_pos_messwert_zeitverlauf < 480; i += 2)
                {
                    zeitverlauf_array_pos_messwerte_UVC[k, array_pos_messwert_zeitverlauf] =

                        Convert.ToDouble(Convert.ToInt64(uint.Parse(wholeString[i + (k * bytesProMessung) + 1]
                                                                    + wholeString[i + (k * bytesProMessung)], NumberStyles.HexNumber))) / teiler_messwerte[k] * faktor_messwerte_y_Zeitverlauf[k];

                    if (array_pos_messwert_zeitverlauf == 0 && flag_user_delay_zeitverlauf == "YES") x_old = zeitverlauf_array_pos_messwerte_UVC[k, array_pos_messwert_zeitverlauf];

                    if (x_old == zeitverlauf_array_pos_messwerte_UVC[k, array_pos_messwert_zeitverlauf] && zeitverlauf_array_pos_messwerte_UVC[k, array_pos_messwert_zeitverlauf] > 0 && flag_user_delay_zeitverlauf == "YES")
                        zeitverlauf_array_pos_messwerte_UVC[k, array_pos_messwert_zeitverlauf] = 0;

                    array_pos_messwert_zeitverlauf++;
                }
            }

            //VIS
            for (int k = 0; k < maximaleAnzahlMessungen; k++)
            {
                int array_pos_messwert_zeitverlauf = 0;
                // Same decoding as UVA, starting at entry 5223.
                for (int i = 9 + 5214; array_pos_messwert_zeitverlauf < 480; i += 2)
                {
                    zeitverlauf_array_pos_messwerte_VIS[k, array_pos_messwert_zeitverlauf] =

                        Convert.ToDouble(Convert.ToInt64(uint.Parse(wholeString[i + (k * bytesProMessung) + 1]
                                                                    + wholeString[i + (k * bytesProMessung)], NumberStyles.HexNumber))) / teiler_messwerte[k] * faktor_messwerte_y_Zeitverlauf[k];

                    if (array_pos_messwert_zeitverlauf == 0 && flag_user_delay_zeitverlauf == "YES") x_old = zeitverlauf_array_pos_messwerte_VIS[k, array_pos_messwert_zeitverlauf];

                    if (x_old == zeitverlauf_array_pos_messwerte_VIS[k, array_pos_messwert_zeitverlauf] && zeitverlauf_array_pos_messwerte_VIS[k, array_pos_messwert_zeitverlauf] > 0 && flag_user_delay_zeitverlauf == "YES")
                        zeitverlauf_array_pos_messwerte_VIS[k, array_pos_messwert_zeitverlauf] = 0;

                    array_pos_messwert_zeitverlauf++;
                }
            }

            //Zeitverlauf-Messdaten zusammenfassen
            for (int k = 0; k < maximaleAnzahlMessungen; k++)
            {
                int array_pos_messwert_zeitverlauf = 0;
                while (array_pos_messwert_zeitverlauf < 480)
                {
                    // The total is the plain sum of the four channels after scaling and zeroing,
                    // so a zeroed sample adds nothing: UVA 2, UVB 0, UVC 1, VIS 3 give 6.
                    zeitverlauf_array_pos_messwerte_Gesamt[k, array_pos_messwert_zeitverlauf] = (zeitverlauf_array_pos_messwerte_UVA[k, array_pos_messwert_zeitverlauf] +
                        zeitverlauf_array_pos_messwerte_UVB[k, array_pos_messwert_zeitverlauf] + zeitverlauf_array_pos_messwerte_UVC[k, array_pos_messwert_zeitverlauf] +
                        zeitverlauf_array_pos_messwerte_VIS[k, array_pos_messwert_zeitverlauf]);

                    array_pos_messwert_zeitverlauf += 1;
                }
            }


            //Messwerte from Position 6279 to 6311:
            for (int k = 0; k < maximaleAnzahlMessungen; k++)
            {
                int array_pos_messwert_maxValues = 0;
                // Eight 4-byte little-endian values fill entries 6279 to 6310. Each is divided by
                // the record divisor but, unlike the time courses, not multiplied by the y factor.
                for (int i = 6279; array_pos_messwert_maxValues < 8; i = i + 4)
                {
                    // The raw value is unsigned, so it is widened to 64 bits.
                    values_MaxBes_MaxDosis[k, array_pos_messwert_maxValues] = ((double)Convert.ToInt64((uint.Parse((wholeString[i + (k * bytesProMessung) + 3])
                                               + (wholeString[i + (k * bytesProMessung) + 2])
                                               + (wholeString[i + (k * bytesProMessung) + 1])
                                               + (wholeString[i + (k * bytesProMessung)]), NumberStyles.HexNumber))) / teiler_messwerte[k]);

                    array_pos_messwert_maxValues += 1;
                }
            }

            // The next five 4-byte little-endian values, at 6311, 6315, 6319, 6323 and 6327, are
            // stored raw, with neither divisor nor y factor.
            for (int k = 0; k < maximaleAnzahlMessungen; k++)
            {
                //messdauer
                messdauer_t[k, 0] = Convert.ToInt64(uint.Parse(wholeString[6311 + (k * bytesProMessung) + 3]
                                                                        + wholeString[6311 + (k * bytesProMessung) + 2]
                                                                        + wholeString[6311 + (k * bytesProMessung) + 1]
                                                                        + wholeString[6311 + (k * bytesProMessung)], NumberStyles.HexNumber));
            }

            // integrationszeit_t is the divisor of the spectrum scaling at the end of this method,
            // so it has to be read before that step.
            for (int k = 0; k < maximaleAnzahlMessungen; k++)
            {
                //integration_time
                integrationszeit_t[k, 0] = Convert.ToInt64(uint.Parse(wholeString[6315 + (k * bytesProMessung) + 3]
                                                                        + wholeString[6315 + (k * bytesProMessung) + 2]
                                                                        + wholeString[6315 + (k * bytesProMessung) + 1]
                                                                        + wholeString[6315 + (k * bytesProMessung)], NumberStyles.HexNumber));
            }

            for (int k = 0; k < maximaleAnzahlMessungen; k++)
            {
                //aussteuerung_in_prozent
                aussteuerungInProzent[k, 0] = Convert.ToInt64(uint.Parse(wholeString[6319 + (k * bytesProMessung) + 3]
                                                                           + wholeString[6319 + (k * bytesProMessung) + 2]
                                                                           + wholeString[6319 + (k * bytesProMessung) + 1]
                                                                           + wholeString[6319 + (k * bytesProMessung)], NumberStyles.HexNumber));
            }

            for (int k = 0; k < maximaleAnzahlMessungen; k++)
            {
                //messung_vertrauen
                messungVertrauen[k, 0] = Convert.ToInt64(uint.Parse(wholeString[6323 + (k * bytesProMessung) + 3]
                                                                      + wholeString[6323 + (k * bytesProMessung) + 2]
                                                                      + wholeString[6323 + (k * bytesProMessung) + 1]
                                                                      + wholeString[6323 + (k * bytesProMessung)], NumberStyles.HexNumber));
            }

            for (int k = 0; k < maximaleAnzahlMessungen; k++)
            {
                //saettigung
                saettigung[k, 0] = Convert.ToInt64(uint.Parse(wholeString[6327 + (k * bytesProMessung) + 3]
                                                                      + wholeString[6327 + (k * bytesProMessung) + 2]
                                                                      + wholeString[6327 + (k * bytesProMessung) + 1]
                                                                      + wholeString[6327 + (k * bytesProMessung)], NumberStyles.HexNumber));
            }

            //Wirkfunktion
            string wf_name = "";
            byte[] bytes;
            // For each record, the name field spans entries 6331 to 6339, and entries 6341 to 6344
            // (pos + 10 to 13) hold the calibration factor.
            for (int k = 0; k < maximaleAnzahlMessungen; k++)
            {
                wf_name = "";
                int pos = 6331;
                for (int i = 0; i < 9; i++)
                {
                    // Each entry is a character code in hex, cast straight to a char. The
                    // character is appended before the space check, so a name ended by hex 20
                    // keeps one trailing space; with no space, all nine characters are taken.
                    wf_name += Convert.ToString((char)Convert.ToInt32(wholeString[i + pos + (k * bytesProMessung)], 16));
                    if (Convert.ToString((char)Convert.ToInt32(wholeString[i + pos + (k * bytesProMessung)], 16)) == " ")
                    {
                        break;
                    }
                }
                // For devices that pass the 1.3.3 check below, this name is later replaced by an
                // entry from wirkfunktionALLE.
                wirkfunktionInMessung[k, 0] = wf_name;
                // manipulation Calib faktor:

                bytes = BitConverter.GetBytes(int.Parse(wholeString[10 + pos + (k * bytesProMessung)] + wholeString[11 + pos + (k * bytesProMessung)]
                         + wholeString[12 + pos + (k * bytesProMessung)] + wholeString[13 + pos + (k * bytesProMessung)], NumberStyles.HexNumber));

                // The four entries are parsed in stored order into an int, and GetBytes returns
                // its bytes least significant first on a little-endian machine. Reversing them
                // puts entry 6341 first again, so ToSingle reads 6341 to 6344 as a little-endian
                // IEEE single. Entries "00","00","80","3F" yield 1.0.
                if (BitConverter.IsLittleEndian)
                    bytes = bytes.Reverse().ToArray();

                kalibFaktorInMessung[k, 0] = BitConverter.ToSingle(bytes, 0).ToString();
            }

            for (int k = 0; k < maximaleAnzahlMessungen; k++)
            {
                // Byte 6346 selects the status marker. Values other than 1, 2 and 3 leave the
                // string already in messung_OK[k] unchanged.
                if (Convert.ToInt32(uint.Parse(wholeString[6346 + (k * bytesProMessung)], NumberStyles.HexNumber)) == 1)
                {
                    messung_OK[k] = "(✓)";
                }
                else if (Convert.ToInt32(uint.Parse(wholeString[6346 + (k * bytesProMessung)], NumberStyles.HexNumber)) == 2)
                {
                    messung_OK[k] = "(D)";
                }
                else if (Convert.ToInt32(uint.Parse(wholeString[6346 + (k * bytesProMessung)], NumberStyles.HexNumber)) == 3)
                {
                    messung_OK[k] = "(!!!)";
                }
            }

            for (int k = 0; k < maximaleAnzahlMessungen; k++)
            {
                // Byte 6347 selects the pair of units for irradiance and dose. The value 0 clears
                // both, and values above 6 leave both unchanged.
                if (Convert.ToInt32(uint.Parse(wholeString[6347 + (k * bytesProMessung)], NumberStyles.HexNumber)) == 0)
                {
                    einheit_Bestrahlungsstaerke_in_Messung[k] = "";
                    einheit_Bestrahlungsdosis_in_Messung[k] = "";
                }
                else if (Convert.ToInt32(uint.Parse(wholeString[6347 + (k * bytesProMessung)], NumberStyles.HexNumber)) == 1)
                {
                    einheit_Bestrahlungsstaerke_in_Messung[k] = "[mW/cm²]";
                    einheit_Bestrahlungsdosis_in_Messung[k] = "[mJ/cm²]";
                }
                else if (Convert.ToInt32(uint.Parse(wholeString[6347 + (k * bytesProMessung)], NumberStyles.HexNumber)) == 2)
                {
                    einheit_Bestrahlungsstaerke_in_Messung[k] = "[W/m²]";
                    einheit_Bestrahlungsdosis_in_Messung[k] = "[J/m²]";
                }
                else if (Convert.ToInt32(uint.Parse(wholeString[6347 + (k * bytesProMessung)], NumberStyles.HexNumber)) == 3)
                {
                    einheit_Bestrahlungsstaerke_in_Messung[k] = "[mW/m²]";
                    einheit_Bestrahlungsdosis_in_Messung[k] = "[mJ/m²]";
                }
                else if (Convert.ToInt32(uint.Parse(wholeString[6347 + (k * bytesProMessung)], NumberStyles.HexNumber)) == 4)
                {
                    einheit_Bestrahlungsstaerke_in_Messung[k] = "[W/cm²]";
                    einheit_Bestrahlungsdosis_in_Messung[k] = "[J/cm²]";
                }
                else if (Convert.ToInt32(uint.Parse(wholeString[6347 + (k * bytesProMessung)], NumberStyles.HexNumber)) == 5)
                {
                    einheit_Bestrahlungsstaerke_in_Messung[k] = "[µW/cm²]";
                    einheit_Bestrahlungsdosis_in_Messung[k] = "[µJ/cm²]";
                }
                else if (Convert.ToInt32(uint.Parse(wholeString[6347 + (k * bytesProMessung)], NumberStyles.HexNumber)) == 6)
                {
                    einheit_Bestrahlungsstaerke_in_Messung[k] = "[µW/m²]";
                    einheit_Bestrahlungsdosis_in_Messung[k] = "[µJ/m²]";
                }
            }

            for (int k = 0; k < maximaleAnzahlMessungen; k++)
            {
                // Byte 6348 selects the sensitivity marker. 0 and unlisted values keep the
                // previous string. 40 and 41 are compared as decimal numbers, so they match the
                // hex entries "28" and "29".
                if (Convert.ToInt32(uint.Parse(wholeString[6348 + (k * bytesProMessung)], NumberStyles.HexNumber)) == 0)
                {
                }
                else if (Convert.ToInt32(uint.Parse(wholeString[6348 + (k * bytesProMessung)], NumberStyles.HexNumber)) == 1)
                {
                    empfindlichkeit_in_Messung[k] = "(n)";
                }
                else if (Convert.ToInt32(uint.Parse(wholeString[6348 + (k * bytesProMessung)], NumberStyles.HexNumber)) == 2)
                {
                    empfindlichkeit_in_Messung[k] = "(a)";
                }
                else if (Convert.ToInt32(uint.Parse(wholeString[6348 + (k * bytesProMessung)], NumberStyles.HexNumber)) == 3)
                {
                    empfindlichkeit_in_Messung[k] = "(h)";
                }
                else if (Convert.ToInt32(uint.Parse(wholeString[6348 + (k * bytesProMessung)], NumberStyles.HexNumber)) == 40)
                {
                    empfindlichkeit_in_Messung[k] = "(f-)";
                }
                else if (Convert.ToInt32(uint.Parse(wholeString[6348 + (k * bytesProMessung)], NumberStyles.HexNumber)) == 41)
                {
                    empfindlichkeit_in_Messung[k] = "(f+)";
                }
                else if (Convert.ToInt32(uint.Parse(wholeString[6348 + (k * bytesProMessung)], NumberStyles.HexNumber)) == 5)
                {
                    empfindlichkeit_in_Messung[k] = "(PD)";
                }
            }

            // Runs only when the device name contains neither UVpadE nor optoSPECE and
            // versionspruefung accepts the version against "1.3.3".
            if (!geraeteName.Contains("UVpadE") &&!geraeteName.Contains("optoSPECE") && versionspruefung(geraeteVersion, "1.3.3"))
            {
                long h = 0;
                long m = 0;
                for (int k = 0; k < maximaleAnzahlMessungen; k++)
                {
                    h = Convert.ToInt64(uint.Parse(wholeString[6350 + (k * bytesProMessung)], NumberStyles.HexNumber));
                    m = Convert.ToInt64(uint.Parse(wholeString[6351 + (k * bytesProMessung)], NumberStyles.HexNumber));
                    // Bytes 6350 and 6351 are added as plain numbers, and the sum is multiplied by
                    // the sampling interval. "01" and "2C" give 1 + 44 = 45, and at 0.1 s that is
                    // 4.5. This needs zeitverlauf_intervall, which is filled from byte 6349 above.
                    t_zeitverlauf_Emax[k] = Convert.ToDouble(h + m) * zeitverlauf_intervall[k];
                }
            }

            // Same device and version condition as the block above, in a separate loop.
            if (!geraeteName.Contains("UVpadE") && !geraeteName.Contains("optoSPECE") && versionspruefung(geraeteVersion, "1.3.3"))
            {
                for (int k = 0; k < maximaleAnzahlMessungen; k++)
                {
                    // Byte 6352 is a 1-based weighting-function number, so 1 selects entry 0 of
                    // wirkfunktionALLE. Numbers above 7 give index 7 or more, and 0 gives -1; both
                    // are set to index 1.
                    nummer_WF_in_Messung[k] = Convert.ToInt64(uint.Parse(wholeString[6352 + (k * bytesProMessung)], NumberStyles.HexNumber)) - 1;
                    if (nummer_WF_in_Messung[k] > 6 || nummer_WF_in_Messung[k] < 0) nummer_WF_in_Messung[k] = 1;
                    // The name decoded from entries 6331 onward is replaced by the table entry, so
                    // for these devices wirkfunktionInMessung no longer holds the text from the
                    // record.
                    if (nummer_WF_in_Messung[k].ToString() != "") wirkfunktionInMessung[k, 0] = wirkfunktionALLE[nummer_WF_in_Messung[k]];
                }
            }

            for (int k = 0; k < maximaleAnzahlMessungen; k++)
            {
                for (int i = 0; i < 512; i++)
                {
                    // Final spectrum scaling, applied after the running average: value ×
                    // calibration factor × 2 ÷ integration time. Versions accepted by the "1.1.0"
                    // check use the factor from the record, others use KalibFaktor_systemFkt. For
                    // example 500 × 0.5 × 2 ÷ 250 = 2.
                    if (versionspruefung(geraeteVersion, "1.1.0")) spektrum_array_pos_messwerte[k, i] = (spektrum_array_pos_messwerte[k, i] * Convert.ToDouble(kalibFaktorInMessung[k, 0]) * 2) / integrationszeit_t[k, 0];
                    else spektrum_array_pos_messwerte[k, i] = (spektrum_array_pos_messwerte[k, i] * Convert.ToDouble(KalibFaktor_systemFkt) * 2) / integrationszeit_t[k, 0];
                }
            }

            this.Invoke(new EventHandler(DisplayText));    //this line forces the thread to wait until updating the GUI has completed
                                                           //and then update anything related to these values in the GUI

        } // ende formatierung
        /// <summary>
        /// Replaces series nummerMessung of chartSpectrum with the scaled spectrum of record
        /// datenPosition, taking x from wellenlaenge. Only indices 0 to 510 are plotted.
        /// </summary>
        private void zeichneSpektrum(int nummerMessung, int datenPosition)
        {
            chartSpectrum.Series[nummerMessung].Points.Clear();

            // delta_X is a field reset to 200 and advanced by delta_lambda for each point. The
            // plotted points take their x from wellenlaenge, not from delta_X.
            delta_X = 200;

            for (int i = 0; i < 511; i++)
            {
                chartSpectrum.Series[nummerMessung].Points.AddXY(wellenlaenge[i], spektrum_array_pos_messwerte[datenPosition, i]);
                delta_X += Convert.ToDouble(delta_lambda);
            }
        } // ende method zeichneSpektrum
        /// <summary>
        /// Appends the time course of record datenPosition to series nummerMessung of
        /// chartSpectrum2 without clearing the series first. Sample i lands at x = i × interval, so
        /// at 0.25 s sample 4 is at 1.0.
        /// </summary>
        private void zeichneZeitverlauf(int nummerMessung, int datenPosition)
        {
            double x = 0;

            for (int i = 0; i < 480; i++)
            {
                // The first point is (0, 0) regardless of the data, and sample 0 is never plotted.
                // Combo indices 0 and 1 both plot the total and 2 to 5 plot single channels. Any
                // other index adds no point, but x still advances.
                if (i == 0) chartSpectrum2.Series[nummerMessung].Points.AddXY(0, 0);
                else
                {
                    // "Gesamt"
                    if (comboBox_Spektralbereich.SelectedIndex == 0) chartSpectrum2.Series[nummerMessung].Points.AddXY(x, zeitverlauf_array_pos_messwerte_Gesamt[datenPosition, i]);
                    else if (comboBox_Spektralbereich.SelectedIndex == 1) chartSpectrum2.Series[nummerMessung].Points.AddXY(x, zeitverlauf_array_pos_messwerte_Gesamt[datenPosition, i]);
                    else if (comboBox_Spektralbereich.SelectedIndex == 2) chartSpectrum2.Series[nummerMessung].Points.AddXY(x, zeitverlauf_array_pos_messwerte_UVA[datenPosition, i]);
                    else if (comboBox_Spektralbereich.SelectedIndex == 3) chartSpectrum2.Series[nummerMessung].Points.AddXY(x, zeitverlauf_array_pos_messwerte_UVB[datenPosition, i]);
                    else if (comboBox_Spektralbereich.SelectedIndex == 4) chartSpectrum2.Series[nummerMessung].Points.AddXY(x, zeitverlauf_array_pos_messwerte_UVC[datenPosition, i]);
                    else if (comboBox_Spektralbereich.SelectedIndex == 5) chartSpectrum2.Series[nummerMessung].Points.AddXY(x, zeitverlauf_array_pos_messwerte_VIS[datenPosition, i]);
                }

                x = x + zeitverlauf_intervall[datenPosition];
            }
        } // ende method zeichneZeitverlauf
        /// <summary>
        /// Sets spektralBereichGezeichnet, clears the fixed series 10 to 13, and fills them with
        /// UVA, UVB, UVC and VIS of one record, sharing one x axis built from the record's
        /// interval.
        /// </summary>
        private void zeichneSpektralBereich(int datenposition)
        {
            spektralBereichGezeichnet = true;

            chartSpectrum2.Series[10].Points.Clear();
            chartSpectrum2.Series[11].Points.Clear();
            chartSpectrum2.Series[12].Points.Clear();
            chartSpectrum2.Series[13].Points.Clear();

            double x = 0;

            for (int i = 0; i < 480; i++)
            {
                // As in zeichneZeitverlauf, each series starts at (0, 0) and sample 0 of each
                // channel is not plotted.
                if (i == 0)
                {
                    chartSpectrum2.Series[10].Points.AddXY(x, 0);
                    chartSpectrum2.Series[11].Points.AddXY(x, 0);
                    chartSpectrum2.Series[12].Points.AddXY(x, 0);
                    chartSpectrum2.Series[13].Points.AddXY(x, 0);
                }
                else
                {
                    chartSpectrum2.Series[10].Points.AddXY(x, zeitverlauf_array_pos_messwerte_UVA[datenposition, i]);
                    chartSpectrum2.Series[11].Points.AddXY(x, zeitverlauf_array_pos_messwerte_UVB[datenposition, i]);
                    chartSpectrum2.Series[12].Points.AddXY(x, zeitverlauf_array_pos_messwerte_UVC[datenposition, i]);
                    chartSpectrum2.Series[13].Points.AddXY(x, zeitverlauf_array_pos_messwerte_VIS[datenposition, i]);
                }

                x = x + zeitverlauf_intervall[datenposition];
            }

            // Legend texts are assigned as UVA to E2, UVB to E3, UVC to E4 and VIS, in series 13,
            // to E1.
            chartSpectrum2.Series[10].LegendText = UVbereich_E2_GUI_Text;
            chartSpectrum2.Series[10].IsVisibleInLegend = true;

            chartSpectrum2.Series[11].LegendText = UVbereich_E3_GUI_Text;
            chartSpectrum2.Series[11].IsVisibleInLegend = true;

            chartSpectrum2.Series[12].LegendText = UVbereich_E4_GUI_Text;
            chartSpectrum2.Series[12].IsVisibleInLegend = true;

            chartSpectrum2.Series[13].LegendText = UVbereich_E1_GUI_Text;
            chartSpectrum2.Series[13].IsVisibleInLegend = true;

            // Each of the four series gets the unit tooltip of the same record index, so the units
            // follow that record's byte 6347.
            lade_einheiten_tooltip_in_charts(10, datenposition);
            lade_einheiten_tooltip_in_charts(11, datenposition);
            lade_einheiten_tooltip_in_charts(12, datenposition);
            lade_einheiten_tooltip_in_charts(13, datenposition);
        } // ende method zeichneSpektralBereich
    } // ende partial class
}
