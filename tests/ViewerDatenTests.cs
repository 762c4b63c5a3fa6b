/*
 * Builds a 269-byte device header in memory, turns it into hex text with ByteToHex and feeds that
 * text to the viewer's collectByteFromBoard. The tests then read the viewer's fields to check what
 * it decoded. Header puts every field at a fixed offset over a base of spaces. Empfange sets the
 * header flag before handing the bytes over, so the data is read as a header and not as
 * measurements. Each test gets its own GUI instance, freed in Dispose, so no decoded state carries
 * from one test to the next.
 */
using System;
using System.Linq;
using System.Text;
using WindowsFormsApplication1;
using Xunit;

namespace Tests
{
    /// <summary>The viewer's decoding of the header and of the byte stream, through its own methods.</summary>
    public class ViewerDatenTests : IDisposable
    {
        readonly GUI gui = new GUI();

        public void Dispose() { gui.Dispose(); }

        /// <summary>
        /// Spaces pad every field. The name at 29 and the version at 49 lie 20 bytes apart, and the
        /// ten action-function slots start at 79 and are 19 bytes wide. The last slot therefore
        /// ends at 79 + 10 * 19 = 269, the full header length.
        /// </summary>
        internal static byte[] Header(string name, string version)
        {
            byte[] h = Enumerable.Repeat((byte)' ', 269).ToArray();
            Encoding.ASCII.GetBytes("A7K2").CopyTo(h, 0);
            // The year is stored low byte first: 0xEA + 0x07 * 256 = 2026. The tests expect h[8]
            // to be added to that year, giving an end date of 15.03.2028.
            h[4] = 15; h[5] = 3; h[6] = 0xEA; h[7] = 0x07; h[8] = 2;                 // 15.03.2026, two years
            BitConverter.GetBytes(0.5f).CopyTo(h, 9);
            BitConverter.GetBytes(0.5f).CopyTo(h, 13);
            h[17] = 12; h[18] = 0;
            Encoding.ASCII.GetBytes("5").CopyTo(h, 19);
            Encoding.ASCII.GetBytes(name).CopyTo(h, 29);
            Encoding.ASCII.GetBytes(version).CopyTo(h, 49);
            Encoding.ASCII.GetBytes("200").CopyTo(h, 69);
            Encoding.ASCII.GetBytes("Erythem").CopyTo(h, 79);
            // This name is exactly 19 characters long and fills its slot with no padding, so
            // reading it back checks that the slot boundaries are not off by one.
            Encoding.ASCII.GetBytes("UVA-Strahler-lang12").CopyTo(h, 79 + 19);
            Encoding.ASCII.GetBytes("Blaulicht").CopyTo(h, 79 + 9 * 19);
            return h;
        }

        /// <summary>
        /// collectByteFromBoard takes the semicolon-separated hex text, not raw bytes, so the data
        /// goes through the viewer's own ByteToHex first.
        /// </summary>
        internal static void Empfange(GUI gui, byte[] daten, bool header)
        {
            Hilfe.Setze(gui, "header", header);
            Hilfe.Setze(gui, "countBytesReceived", -1);
            Hilfe.Rufe(gui, "collectByteFromBoard", (string)Hilfe.Rufe(gui, "ByteToHex", daten));
        }

        [Fact]
        public void HeaderGibtSeriennummerDatenFaktorNameUndVersion()
        {
            // The trailing " 2" and " beta" are expected to be dropped, so name and version are
            // kept only up to the first space.
            Empfange(gui, Header("UVpad 2", "1.3.3 beta"), true);

            Assert.Equal("A7K2", Hilfe.Feld<string>(gui, "uvpad_Serienummer"));
            Assert.Equal("15.03.2026", Hilfe.Feld<string>(gui, "uvpad_kali_am_de"));
            Assert.Equal("03/15/2026", Hilfe.Feld<string>(gui, "uvpad_kali_am_en"));
            Assert.Equal("15.03.2028", Hilfe.Feld<string>(gui, "uvpad_kali_bis_de"));
            Assert.Equal("03/15/2028", Hilfe.Feld<string>(gui, "uvpad_kali_bis_en"));
            Assert.Equal(0.5, Convert.ToDouble(Hilfe.Feld<string>(gui, "KalibFaktor_systemFkt")));
            Assert.Equal("UVpad", Hilfe.Feld<string>(gui, "geraeteName"));
            Assert.Equal("1.3.3", Hilfe.Feld<string>(gui, "geraeteVersion"));
        }

        [Fact]
        public void HeaderTeiltDieWirkfunktionenIn19ZeichenBreiteFelder()
        {
            Empfange(gui, Header("UVpad", "1.3.3"), true);

            string[] wf = Hilfe.Feld<string[]>(gui, "wirkfunktionALLE");
            Assert.Equal(new[] { "Erythem", "UVA-Strahler-lang12", "", "", "", "", "", "", "", "Blaulicht" }, wf);
            // Only three of the ten slots hold text and the count is three, so blank slots are not
            // counted.
            Assert.Equal(3, Hilfe.Feld<int>(gui, "anzahlVorhandeneWirkfunktionen"));
        }

        /// <summary>
        /// 1.3.10 must give the same size as 1.3.3, which a plain text comparison would not do
        /// ("1.3.10" sorts before "1.3.3"), so the check has to compare the version parts as
        /// numbers. The E models get the smaller size even at 1.4.0.
        /// </summary>
        [Theory]
        [InlineData("UVpad", "1.3.3", 6400)]
        [InlineData("UVpad", "1.3.10", 6400)]
        [InlineData("UVpad", "1.3.2", 6350)]
        [InlineData("UVpadE", "1.4.0", 6350)]
        [InlineData("optoSPECE", "1.4.0", 6350)]
        public void DatensatzGroesseFolgtVersionUndName(string name, string version, int bytesProMessung)
        {
            Empfange(gui, Header(name, version), true);

            Assert.Equal(bytesProMessung, Hilfe.Feld<int>(gui, "bytesProMessung"));
        }

        [Fact]
        public void ByteToHexSchreibtJedesByteAlsZweiZiffernMitStrichpunkt()
        {
            Assert.Equal("0A;FF;00;", Hilfe.Rufe(gui, "ByteToHex", new byte[] { 0x0A, 0xFF, 0x00 }));
        }

        [Fact]
        public void EinHeaderInZweiTeilenWirdErstAmEndeGelesen()
        {
            // Unlike Empfange, this test leaves countBytesReceived at the value the fresh GUI
            // starts with. It splits the header after 100 bytes, so nothing is decoded until the
            // remaining bytes complete it.
            byte[] h = Header("UVpad", "1.3.3");
            Hilfe.Setze(gui, "header", true);
            Hilfe.Rufe(gui, "collectByteFromBoard", (string)Hilfe.Rufe(gui, "ByteToHex", h.Take(100).ToArray()));
            Assert.Equal("", Hilfe.Feld<string>(gui, "uvpad_Serienummer"));

            Hilfe.Rufe(gui, "collectByteFromBoard", (string)Hilfe.Rufe(gui, "ByteToHex", h.Skip(100).ToArray()));
            Assert.Equal("A7K2", Hilfe.Feld<string>(gui, "uvpad_Serienummer"));
            // The kept copy holds one hex pair per byte, starting with 41, the ASCII code of the
            // 'A' in A7K2.
            Assert.Equal("41", Hilfe.Feld<string[]>(gui, "kopie_wholeString_Header")[0]);
        }
    }
}
