/*
 * Decodes a device header held in wholeString, where each entry is one byte written as hex text,
 * into display strings stored in GUI fields. The header holds a serial, calibration dates in
 * German and US layouts, two floats, a 16-bit count, several fixed-width text fields and ten
 * transfer-function strings. One pass reads fixed offsets 0 to 268, so wholeString needs at least
 * 269 entries, and system_trennzeichen and wirkfunktionALLE (ten or more slots) must be ready
 * before the call. The version and name read here can raise bytesProMessung, and the number of
 * non-empty transfer functions is added to anzahlVorhandeneWirkfunktionen, so both fields keep
 * state beyond this call.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    public partial class GUI : Form
    {
        /// <summary>
        /// Serial bytes 0–3 each become the character with that code and, unlike the later text
        /// fields, are not cut at a space. Dates print bytes 4 and 5 as two digits, as 4.5.year in
        /// German and 5/4/year in US order. The year is bytes 6–7 little-endian, built by joining
        /// [7] and [6] as text: byte 6 "02" and byte 7 "01" give "0102", which is 258. The "bis"
        /// dates add byte 8 to the year only, so 258 with byte 8 "03" prints 261. Joining works
        /// only if every entry has two hex digits, and int.Parse throws on a non-hex entry.
        /// </summary>
        private void formatiereHeaderDaten()
        {
            // 0: Seriennummer -> Byte 0 bis 3
            uvpad_Serienummer = Convert.ToString(System.Convert.ToChar(Convert.ToInt32(wholeString[0], 16))) +
                Convert.ToString(System.Convert.ToChar(Convert.ToInt32(wholeString[1], 16))) +
                Convert.ToString(System.Convert.ToChar(Convert.ToInt32(wholeString[2], 16))) +
                Convert.ToString(System.Convert.ToChar(Convert.ToInt32(wholeString[3], 16)));

            // 1: Kalibriert am (D) -> Byte 4; Byte 5; Byte 6-7
            uvpad_kali_am_de = int.Parse(wholeString[4], System.Globalization.NumberStyles.HexNumber).ToString("00") + "." + int.Parse(wholeString[5], System.Globalization.NumberStyles.HexNumber).ToString("00") + "." + int.Parse(wholeString[7] + wholeString[6], System.Globalization.NumberStyles.HexNumber);


            // 2: Kalibriert am (US) -> Byte 4; Byte 5; Byte 6-7
            uvpad_kali_am_en = int.Parse(wholeString[5], System.Globalization.NumberStyles.HexNumber).ToString("00") + "/" + int.Parse(wholeString[4], System.Globalization.NumberStyles.HexNumber).ToString("00") + "/" + int.Parse(wholeString[7] + wholeString[6], System.Globalization.NumberStyles.HexNumber);

            // 3: Bis (D) -> Byte 4; Byte 5; Byte 6-7+8
            uvpad_kali_bis_de = int.Parse(wholeString[4], System.Globalization.NumberStyles.HexNumber).ToString("00") + "." + int.Parse(wholeString[5], System.Globalization.NumberStyles.HexNumber).ToString("00") + "." + (int.Parse(wholeString[7] + wholeString[6], System.Globalization.NumberStyles.HexNumber) + int.Parse(wholeString[8], System.Globalization.NumberStyles.HexNumber)).ToString();

            // 4: Bis (US) -> Byte 4; Byte 5; Byte 6-7+8
            uvpad_kali_bis_en = int.Parse(wholeString[5], System.Globalization.NumberStyles.HexNumber).ToString("00") + "/" + int.Parse(wholeString[4], System.Globalization.NumberStyles.HexNumber).ToString("00") + "/" + (int.Parse(wholeString[7] + wholeString[6], System.Globalization.NumberStyles.HexNumber) + int.Parse(wholeString[8], System.Globalization.NumberStyles.HexNumber)).ToString();

            // 5: Kalibrierfaktor System -> Byte 9-10-11-12: Single
            byte[] kalibFaktorBytes = BitConverter.GetBytes(int.Parse(wholeString[9] + wholeString[10] + wholeString[11] + wholeString[12], System.Globalization.NumberStyles.HexNumber));
            // On a little-endian host the net effect reads bytes 9–12 as a little-endian IEEE
            // single with byte 9 lowest: "00","00","80","3F" parse to 0x0000803F, GetBytes gives
            // 3F 80 00 00, the reverse gives 00 00 80 3F, and ToSingle reads that as 0x3F800000,
            // which is 1.0.
            if (BitConverter.IsLittleEndian) { kalibFaktorBytes = BitConverter.GetBytes(int.Parse(wholeString[9] + wholeString[10] + wholeString[11] + wholeString[12], System.Globalization.NumberStyles.HexNumber)).Reverse().ToArray(); }
            // ToString uses the current culture, so the decimal separator follows Windows
            // settings; this value, unlike delta_lambda, gets no separator replacement.
            KalibFaktor_systemFkt = (BitConverter.ToSingle(kalibFaktorBytes, 0)).ToString();

            // 6: Nanometer per Pixel -> Byte 13-14-15-16: Single
            kalibFaktorBytes = BitConverter.GetBytes(int.Parse(wholeString[13] + wholeString[14] + wholeString[15] + wholeString[16], System.Globalization.NumberStyles.HexNumber));
            // Same decoding as the factor above, with byte 13 as the lowest byte of the single.
            if (BitConverter.IsLittleEndian) { kalibFaktorBytes = BitConverter.GetBytes(int.Parse(wholeString[13] + wholeString[14] + wholeString[15] + wholeString[16], System.Globalization.NumberStyles.HexNumber)).Reverse().ToArray(); }
            delta_lambda = (BitConverter.ToSingle(kalibFaktorBytes, 0)).ToString();
            // The float text from the current culture may use a comma, which is mapped to
            // system_trennzeichen so later code sees the expected separator.
            delta_lambda = delta_lambda.Replace(",", system_trennzeichen); // "delta_lambda" kann in englischem Windows als Kommazahl geschrieben werden

            // 7: Counts for Dunkelstrom -> Byte 17-18: Integer 2 Byte
            dunkelkorrektur_addCounts = int.Parse(wholeString[18] + wholeString[17], System.Globalization.NumberStyles.HexNumber).ToString();

            // 8: Gain Faktor -> Byte 19 bis Byte 28: 10 Character string
            string gegeben = "";
            // Each of bytes 19–28 becomes one character with that code. The dark-count value above
            // joins [18] and [17], so byte 17 is the low byte: "2C","01" give 0x012C, which is
            // 300.
            gain_Faktor = Convert.ToString(System.Convert.ToChar(Convert.ToInt32(wholeString[19], 16))) +
                Convert.ToString(System.Convert.ToChar(Convert.ToInt32(wholeString[20], 16))) +
                Convert.ToString(System.Convert.ToChar(Convert.ToInt32(wholeString[21], 16))) +
                Convert.ToString(System.Convert.ToChar(Convert.ToInt32(wholeString[22], 16))) +
                Convert.ToString(System.Convert.ToChar(Convert.ToInt32(wholeString[23], 16))) +
                Convert.ToString(System.Convert.ToChar(Convert.ToInt32(wholeString[24], 16))) +
                Convert.ToString(System.Convert.ToChar(Convert.ToInt32(wholeString[25], 16))) +
                Convert.ToString(System.Convert.ToChar(Convert.ToInt32(wholeString[26], 16))) +
                Convert.ToString(System.Convert.ToChar(Convert.ToInt32(wholeString[27], 16))) +
                Convert.ToString(System.Convert.ToChar(Convert.ToInt32(wholeString[28], 16)));
            // Copying stops at the first space, not only at trailing padding: "ab cd" plus padding
            // yields "ab".
            foreach (char c in gain_Faktor)
            {
                if (c == ' ') break;
                else gegeben += c;
            }
            // A field with no space keeps all ten characters, and one that starts with a space
            // becomes empty.
            gain_Faktor = gegeben;

            // 9: Gerätename -> Byte 29 bis Byte 48: 20 Character string
            gegeben = "";
            geraeteName = Convert.ToString(System.Convert.ToChar(Convert.ToInt32(wholeString[29], 16))) +
                Convert.ToString(System.Convert.ToChar(Convert.ToInt32(wholeString[30], 16))) +
                Convert.ToString(System.Convert.ToChar(Convert.ToInt32(wholeString[31], 16))) +
                Convert.ToString(System.Convert.ToChar(Convert.ToInt32(wholeString[32], 16))) +
                Convert.ToString(System.Convert.ToChar(Convert.ToInt32(wholeString[33], 16))) +
                Convert.ToString(System.Convert.ToChar(Convert.ToInt32(wholeString[34], 16))) +
                Convert.ToString(System.Convert.ToChar(Convert.ToInt32(wholeString[35], 16))) +
                Convert.ToString(System.Convert.ToChar(Convert.ToInt32(wholeString[36], 16))) +
                Convert.ToString(System.Convert.ToChar(Convert.ToInt32(wholeString[37], 16))) +
                Convert.ToString(System.Convert.ToChar(Convert.ToInt32(wholeString[38], 16))) +
                Convert.ToString(System.Convert.ToChar(Convert.ToInt32(wholeString[39], 16))) +
                Convert.ToString(System.Convert.ToChar(Convert.ToInt32(wholeString[40], 16))) +
                Convert.ToString(System.Convert.ToChar(Convert.ToInt32(wholeString[41], 16))) +
                Convert.ToString(System.Convert.ToChar(Convert.ToInt32(wholeString[42], 16))) +
                Convert.ToString(System.Convert.ToChar(Convert.ToInt32(wholeString[43], 16))) +
                Convert.ToString(System.Convert.ToChar(Convert.ToInt32(wholeString[44], 16))) +
                Convert.ToString(System.Convert.ToChar(Convert.ToInt32(wholeString[45], 16))) +
                Convert.ToString(System.Convert.ToChar(Convert.ToInt32(wholeString[46], 16))) +
                Convert.ToString(System.Convert.ToChar(Convert.ToInt32(wholeString[47], 16))) +
                Convert.ToString(System.Convert.ToChar(Convert.ToInt32(wholeString[48], 16)));
            foreach (char c in geraeteName)
            {
                if (c == ' ') break;
                else gegeben += c;
            }
            // The name is trimmed here before the Contains checks below use it.
            geraeteName = gegeben;

            // 10: Geräteversion -> Byte 49 bis Byte 68: 20 Character string
            gegeben = "";
            geraeteVersion = Convert.ToString(System.Convert.ToChar(Convert.ToInt32(wholeString[49], 16))) +
                Convert.ToString(System.Convert.ToChar(Convert.ToInt32(wholeString[50], 16))) +
                Convert.ToString(System.Convert.ToChar(Convert.ToInt32(wholeString[51], 16))) +
                Convert.ToString(System.Convert.ToChar(Convert.ToInt32(wholeString[52], 16))) +
                Convert.ToString(System.Convert.ToChar(Convert.ToInt32(wholeString[53], 16))) +
                Convert.ToString(System.Convert.ToChar(Convert.ToInt32(wholeString[54], 16))) +
                Convert.ToString(System.Convert.ToChar(Convert.ToInt32(wholeString[55], 16))) +
                Convert.ToString(System.Convert.ToChar(Convert.ToInt32(wholeString[56], 16))) +
                Convert.ToString(System.Convert.ToChar(Convert.ToInt32(wholeString[57], 16))) +
                Convert.ToString(System.Convert.ToChar(Convert.ToInt32(wholeString[58], 16))) +
                Convert.ToString(System.Convert.ToChar(Convert.ToInt32(wholeString[59], 16))) +
                Convert.ToString(System.Convert.ToChar(Convert.ToInt32(wholeString[60], 16))) +
                Convert.ToString(System.Convert.ToChar(Convert.ToInt32(wholeString[61], 16))) +
                Convert.ToString(System.Convert.ToChar(Convert.ToInt32(wholeString[62], 16))) +
                Convert.ToString(System.Convert.ToChar(Convert.ToInt32(wholeString[63], 16))) +
                Convert.ToString(System.Convert.ToChar(Convert.ToInt32(wholeString[64], 16))) +
                Convert.ToString(System.Convert.ToChar(Convert.ToInt32(wholeString[65], 16))) +
                Convert.ToString(System.Convert.ToChar(Convert.ToInt32(wholeString[66], 16))) +
                Convert.ToString(System.Convert.ToChar(Convert.ToInt32(wholeString[67], 16))) +
                Convert.ToString(System.Convert.ToChar(Convert.ToInt32(wholeString[68], 16)));
            foreach (char c in geraeteVersion)
            {
                if (c == ' ') break;
                else gegeben += c;
            }
            // The version string is trimmed at its first space before the version check, so any
            // text after a space does not reach versionspruefung.
            geraeteVersion = gegeben;
            // If versionspruefung returns true for "1.3.3" and the name contains neither
            // substring, extra bytes are added per measurement. The field is added to, not
            // assigned, so its value depends on how often this method has run with such a header.
            if (versionspruefung(geraeteVersion, "1.3.3") && !(geraeteName.Contains("UVpadE") || geraeteName.Contains("optoSPECE")))
                bytesProMessung += extra_bytesProMessung;

            // 11: UV-Cut off -> Byte 69 bis Byte 78: 10 Character string
            gegeben = "";
            uv_offset = Convert.ToString(System.Convert.ToChar(Convert.ToInt32(wholeString[69], 16))) +
                Convert.ToString(System.Convert.ToChar(Convert.ToInt32(wholeString[70], 16))) +
                Convert.ToString(System.Convert.ToChar(Convert.ToInt32(wholeString[71], 16))) +
                Convert.ToString(System.Convert.ToChar(Convert.ToInt32(wholeString[72], 16))) +
                Convert.ToString(System.Convert.ToChar(Convert.ToInt32(wholeString[73], 16))) +
                Convert.ToString(System.Convert.ToChar(Convert.ToInt32(wholeString[74], 16))) +
                Convert.ToString(System.Convert.ToChar(Convert.ToInt32(wholeString[75], 16))) +
                Convert.ToString(System.Convert.ToChar(Convert.ToInt32(wholeString[76], 16))) +
                Convert.ToString(System.Convert.ToChar(Convert.ToInt32(wholeString[77], 16))) +
                Convert.ToString(System.Convert.ToChar(Convert.ToInt32(wholeString[78], 16)));
            foreach (char c in uv_offset)
            {
                if (c == ' ') break;
                else gegeben += c;
            }
            // The comma is replaced only after trimming, so only the part before the first space
            // is converted.
            uv_offset = gegeben.Replace(",", system_trennzeichen); // "uv_offset" kann in englischem Windows als Kommazahl geschrieben werden

            // 12: Transferfunktion -> Byte 79 bis Byte 268: 10 Zeichenketten
            string wholeTransferfunction = "";
            // Offsets 79 through 268 give 190 characters, one per byte, which the loop below
            // splits into ten slots.
            for (int i = 79; i < 269; i++)
            {
                wholeTransferfunction += Convert.ToString(System.Convert.ToChar(Convert.ToInt32(wholeString[i], 16)));
            }
            int wirkfunktionsZaehler = 0;
            int leerZaehler = 0;
            // gegeben is reused here as the buffer for the current transfer-function slot and must
            // start empty.
            gegeben = "";
            foreach (char c in wholeTransferfunction)
            {
                if (c != ' ') gegeben += c;
                // Every character advances leerZaehler, so a segment closes at positions 18, 37, …
                // 189 of the 190-character block: ten slots of 19 characters, as Form1 of the
                // Config Tool reads them. Spaces are dropped wherever they occur, not just at the end.
                if (leerZaehler == (19 * (wirkfunktionsZaehler + 1)) - 1)
                {
                    // wirkfunktionsZaehler reaches at most 10 (the last close is at 189), so
                    // wirkfunktionALLE needs at least 10 slots.
                    wirkfunktionALLE[wirkfunktionsZaehler] = gegeben;
                    // Clearing the buffer after each slot keeps characters from one slot out of
                    // the next.
                    gegeben = "";
                    wirkfunktionsZaehler++;
                }
                leerZaehler++;
            }
            // A slot whose 19 characters are all spaces stores "" and is not counted. The counter
            // is added to and not reset here, and only slots 0–9 are checked.
            for (int i = 0; i < 10; i++)
            {
                if (wirkfunktionALLE[i] != "")
                    anzahlVorhandeneWirkfunktionen++;
            }
        }
    }
}
