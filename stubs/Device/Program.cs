// Stand-in for the UV measuring device on the serial port, which is not available here. A console
// program that listens on loopback TCP (the serial port stand-in stubs/SerialPort.cs connects to
// it) and answers the programs' one-byte commands as their parsers read them. Its device data,
// stored measurements, setups, action functions and lamp spectrum come from the data file named on
// the command line (sample: geraet.txt beside this file); live spectra are computed from the lamp
// spectrum, integration time and gain, plus the dark counts. A line "dunkel" on standard input
// covers the sensor (runs then give the dark counts alone), "hell" uncovers it.
//
//   mono Device.exe <data file> <TCP port>
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace UVpadDevice
{
    class Abschnitt
    {
        public string Name;
        public Dictionary<string, string> Werte = new Dictionary<string, string>();

        public string Text(string schluessel) { return Werte.ContainsKey(schluessel) ? Werte[schluessel] : ""; }
        public double Zahl(string schluessel) { return Werte.ContainsKey(schluessel) ? double.Parse(Werte[schluessel], CultureInfo.InvariantCulture) : 0; }
        public int Ganz(string schluessel) { return (int)Zahl(schluessel); }

        /// <summary>"p:v p:v ..." as n values, linear between the given points; plain values stand one a position, a single one for all.</summary>
        public double[] Verlauf(string schluessel, int n)
        {
            var punkte = Text(schluessel).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)
                .Select((p, i) => p.Contains(':') ? p.Split(':') : new[] { i.ToString(), p })
                .Select(p => new[] { double.Parse(p[0], CultureInfo.InvariantCulture), double.Parse(p[1], CultureInfo.InvariantCulture) })
                .OrderBy(p => p[0]).ToList();
            double[] werte = new double[n];
            for (int i = 0; i < n && punkte.Count > 0; i++)
            {
                var links = punkte.LastOrDefault(p => p[0] <= i) ?? punkte[0];
                var rechts = punkte.FirstOrDefault(p => p[0] >= i) ?? punkte[punkte.Count - 1];
                werte[i] = rechts[0] == links[0] ? links[1] : links[1] + (rechts[1] - links[1]) * (i - links[0]) / (rechts[0] - links[0]);
            }
            return werte;
        }

        public static List<Abschnitt> Lade(string datei)
        {
            var liste = new List<Abschnitt>();
            foreach (string roh in File.ReadAllLines(datei))
            {
                string zeile = roh.Trim();
                if (zeile == "" || zeile.StartsWith("#")) continue;
                if (zeile.StartsWith("[")) { liste.Add(new Abschnitt { Name = zeile.Trim('[', ']') }); continue; }
                int gleich = zeile.IndexOf('=');
                liste[liste.Count - 1].Werte[zeile.Substring(0, gleich).Trim()] = zeile.Substring(gleich + 1).Trim();
            }
            return liste;
        }
    }

    class Geraet
    {
        const int Pixel = 512;
        // Codes of the Config Tool's setups: 151..156 select a setup; each field has a write code
        // and the read code one above it.
        const int AnlageWaehlen = 151, AnlageName = 160;
        static readonly string[] AnlagenFelder = { "empfindlichkeit", "integrationszeit", "wirkfunktion", "verzoegerung", "messdauer", "verstaerkung" };

        readonly Abschnitt geraet, lampe;
        readonly List<Abschnitt> wirkfunktionen, anlagen, messungen;
        readonly object sperre = new object();

        // Live state
        int gewaehlteWF, anzahlSpektren = 11, integrationszeitMs, gewaehlteAnlage = 1;
        bool hoheVerstaerkung = true;
        public volatile bool abgedeckt;

        // A command that takes further bytes: what they are for, and the bytes so far.
        int wartetAuf = -1;
        readonly List<byte> folgeBytes = new List<byte>();

        public Geraet(string datei)
        {
            var daten = Abschnitt.Lade(datei);
            geraet = daten.First(a => a.Name == "geraet");
            lampe = daten.First(a => a.Name == "lampe");
            wirkfunktionen = daten.Where(a => a.Name == "wirkfunktion").ToList();
            anlagen = daten.Where(a => a.Name == "anlage").ToList();
            messungen = daten.Where(a => a.Name == "messung").ToList();
            integrationszeitMs = geraet.Ganz("integrationszeit");
            gewaehlteWF = Math.Max(0, geraet.Ganz("wirkfunktion") - 1);
        }

        public void Verbindung(TcpClient client)
        {
            using (client)
            {
                NetworkStream strom = client.GetStream();
                byte[] block = new byte[4096];
                int n;
                try
                {
                    while ((n = strom.Read(block, 0, block.Length)) > 0)
                        for (int i = 0; i < n; i++) Befehl(block[i], strom);
                }
                catch (IOException) { }
            }
        }

        void Befehl(byte b, Stream antwort)
        {
            lock (sperre)
            {
                if (wartetAuf >= 0) { Folgebyte(b); return; }

                if (b == 1) antwort.Write(new byte[] { 1, 2, 3, 4 }, 0, 4);
                else if (b == 11) Sende(antwort, Header());
                else if (b == 3) Sende(antwort, Messdaten());
                else if (b == 4) messungen.Clear();
                else if (b == 12) Sende(antwort, Feld(WF(gewaehlteWF).Text("name"), 19));
                else if (b == 22 || b == 215 || (b >= AnlageName && b <= AnlageName + 12 && b % 2 == 0)) { wartetAuf = b; folgeBytes.Clear(); }
                else if (b == 50 || b == 51) hoheVerstaerkung = b == 50;
                else if (b == 60 || b == 61) Sende(antwort, new byte[] { (byte)geraet.Ganz(b == 60 ? "dunkel_hoch" : "dunkel_niedrig"), 0 });
                else if (b >= 112 && b <= 121) Sende(antwort, Feld(WF(b - 112).Text("name"), 19));
                else if (b == 124 || b == 213) Sende(antwort, Float(WF(gewaehlteWF).Zahl("kalibrierfaktor")));
                else if (b == 125) Sende(antwort, Float(geraet.Zahl("nm_pro_pixel")));
                else if (b >= 140 && b <= 149) gewaehlteWF = b - 140;
                else if (b == 214) Sende(antwort, Werte(WF(gewaehlteWF).Verlauf("tabelle", Pixel)));
                else if (b == 216) Sende(antwort, Float(integrationszeitMs));
                else if (b >= AnlageWaehlen && b < AnlageWaehlen + 6) gewaehlteAnlage = b - AnlageWaehlen + 1;
                else if (b == AnlageName + 1) Sende(antwort, Encoding.ASCII.GetBytes(gewaehlteAnlage + ":" + Anlage().Text("name") + "\r\n"));
                else if (b > AnlageName + 1 && b <= AnlageName + 13)
                {
                    byte[] kopf = Encoding.ASCII.GetBytes(gewaehlteAnlage + ":");
                    Sende(antwort, kopf.Concat(new[] { (byte)Anlage().Ganz(AnlagenFelder[(b - AnlageName - 3) / 2]), (byte)13, (byte)10 }).ToArray());
                }
            }
            // 101 (calibrated) and 210 (raw) start a run; 80 (display) and 211 (end of scope mode) need no answer.
            if (b == 101 || b == 210) Lauf(antwort);
        }

        void Folgebyte(byte b)
        {
            folgeBytes.Add(b);
            if (wartetAuf == 22) anzahlSpektren = b;
            else if (wartetAuf == 215)
            {
                if (folgeBytes.Count < 2) return;
                integrationszeitMs = (folgeBytes[0] * 255 + folgeBytes[1]) * 10;
            }
            else if (wartetAuf == AnlageName)
            {
                // The name is a line; the padding NULs are not part of it.
                int ende = folgeBytes.Count;
                if (ende < 2 || folgeBytes[ende - 2] != 13 || folgeBytes[ende - 1] != 10) return;
                Anlage().Werte["name"] = Encoding.ASCII.GetString(folgeBytes.Take(ende - 2).Where(c => c != 0).ToArray());
            }
            else Anlage().Werte[AnlagenFelder[(wartetAuf - AnlageName - 2) / 2]] = b.ToString();
            wartetAuf = -1;
        }

        Abschnitt Anlage() { return anlagen[gewaehlteAnlage - 1]; }

        Abschnitt WF(int nummer) { return nummer >= 0 && nummer < wirkfunktionen.Count ? wirkfunktionen[nummer] : new Abschnitt(); }

        /// <summary>The counted spectra of a run, one every integration time.</summary>
        void Lauf(Stream antwort)
        {
            for (int s = 0; s < anzahlSpektren; s++)
            {
                Thread.Sleep(integrationszeitMs);
                double[] counts = Spektrum();
                lock (sperre) Sende(antwort, Werte(counts).Concat(Float(counts.Max())).ToArray());
            }
        }

        /// <summary>Lamp counts per ms at low gain times the integration time and the gain, plus the dark counts; covered, the dark counts alone.</summary>
        double[] Spektrum()
        {
            double dunkel = geraet.Zahl(hoheVerstaerkung ? "dunkel_hoch" : "dunkel_niedrig");
            double verstaerkung = hoheVerstaerkung ? geraet.Zahl("verstaerkung_hoch") : 1;
            return lampe.Verlauf("counts_pro_ms", Pixel)
                .Select(c => Math.Min(4095, Math.Round(dunkel + (abgedeckt ? 0 : c * integrationszeitMs * verstaerkung)))).ToArray();
        }

        /// <summary>The 269-byte header that GUI.formatiereHeaderDaten and Form1.getUVPadInfo read.</summary>
        byte[] Header()
        {
            DateTime kalibriert = DateTime.ParseExact(geraet.Text("kalibriert_am"), "dd.MM.yyyy", CultureInfo.InvariantCulture);
            var h = new List<byte>();
            h.AddRange(Feld(geraet.Text("seriennummer"), 4));
            h.AddRange(new[] { (byte)kalibriert.Day, (byte)kalibriert.Month, (byte)(kalibriert.Year & 0xFF), (byte)(kalibriert.Year >> 8), (byte)geraet.Ganz("gueltig_jahre") });
            h.AddRange(Float(geraet.Zahl("kalibrierfaktor")));
            h.AddRange(Float(geraet.Zahl("nm_pro_pixel")));
            h.AddRange(BitConverter.GetBytes((ushort)geraet.Ganz("dunkel_counts")));
            h.AddRange(Feld(geraet.Text("gain_faktor"), 10));
            h.AddRange(Feld(geraet.Text("name"), 20));
            h.AddRange(Feld(geraet.Text("version"), 20));
            h.AddRange(Feld(geraet.Text("uv_offset"), 10));
            for (int i = 0; i < 10; i++) h.AddRange(Feld(WF(i).Text("name"), 19));
            return h.ToArray();
        }

        /// <summary>Every stored record, then FF; records from firmware 1.3.3 on are 50 bytes longer, except for the E variants.</summary>
        byte[] Messdaten()
        {
            string name = geraet.Text("name");
            bool lang = new Version(geraet.Text("version")) >= new Version("1.3.3") && !name.Contains("UVpadE") && !name.Contains("optoSPECE");
            var daten = new List<byte>();
            foreach (Abschnitt m in messungen) daten.AddRange(Datensatz(m, lang ? 6400 : 6350));
            daten.Add(0xFF);
            return daten.ToArray();
        }

        /// <summary>One stored record as GUI.formatiereMessdaten reads it; a slot marked "leer" is erased memory (FF).</summary>
        byte[] Datensatz(Abschnitt m, int laenge)
        {
            if (m.Text("leer") != "") return Enumerable.Repeat((byte)0xFF, laenge).ToArray();
            byte[] r = new byte[laenge];
            DateTime t = DateTime.ParseExact(m.Text("zeitpunkt"), "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
            int[] zeit = { t.Year / 100, t.Year % 100, t.Month, t.Day, t.Hour, t.Minute, t.Second };
            for (int i = 0; i < 7; i++) r[i] = (byte)(zeit[i] / 10 * 16 + zeit[i] % 10);   // BCD
            Werte(m.Verlauf("spektrum", Pixel)).CopyTo(r, 7);
            string[] verlaeufe = { "verlauf_uva", "verlauf_uvb", "verlauf_uvc", "verlauf_vis" };
            for (int v = 0; v < 4; v++)
            {
                double[] werte = m.Verlauf(verlaeufe[v], 480);
                for (int i = 0; i < 480; i++) BitConverter.GetBytes((ushort)werte[i]).CopyTo(r, 2055 + v * 1056 + i * 2);
            }
            int teiler = m.Ganz("teiler");
            Werte(m.Verlauf("staerke", 4).Concat(m.Verlauf("dosis", 4)).Select(w => w * teiler).ToArray()).CopyTo(r, 6279);
            string[] felder = { "messdauer", "integrationszeit", "aussteuerung", "vertrauen", "saettigung" };
            for (int i = 0; i < 5; i++) BitConverter.GetBytes((uint)m.Ganz(felder[i])).CopyTo(r, 6311 + i * 4);
            int wf = m.Ganz("wirkfunktion");
            Feld(WF(wf - 1).Text("name"), 9).CopyTo(r, 6331);
            Float(m.Zahl("kalibrierfaktor")).CopyTo(r, 6341);
            r[6345] = (byte)(teiler == 1 ? 0x20 : teiler);
            r[6346] = (byte)m.Ganz("status");
            r[6347] = (byte)m.Ganz("einheit");
            r[6348] = (byte)m.Ganz("empfindlichkeit");
            r[6349] = (byte)m.Ganz("intervall");
            if (laenge > 6350)
            {
                int emax = m.Ganz("emax_zeit");
                r[6350] = (byte)Math.Min(255, emax);
                r[6351] = (byte)(emax - r[6350]);
                r[6352] = (byte)wf;
            }
            return r;
        }

        static byte[] Feld(string text, int breite)
        {
            return Encoding.ASCII.GetBytes(text.PadRight(breite).Substring(0, breite));
        }

        static byte[] Float(double wert) { return BitConverter.GetBytes((float)wert); }

        static byte[] Werte(double[] werte) { return werte.SelectMany(w => BitConverter.GetBytes((uint)Math.Max(0, w))).ToArray(); }

        static void Sende(Stream antwort, byte[] daten) { antwort.Write(daten, 0, daten.Length); }
    }

    static class Program
    {
        static void Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("Aufruf: Device.exe <Datendatei> <TCP-Port>");
                Environment.Exit(2);
            }
            Geraet geraet = new Geraet(args[0]);
            TcpListener listener = new TcpListener(IPAddress.Loopback, int.Parse(args[1]));
            listener.Start();
            Console.WriteLine("Geraet bereit auf Port " + ((IPEndPoint)listener.LocalEndpoint).Port);
            new Thread(() =>
            {
                string zeile;
                while ((zeile = Console.ReadLine()) != null)
                {
                    if (zeile.Trim() == "dunkel") geraet.abgedeckt = true;
                    else if (zeile.Trim() == "hell") geraet.abgedeckt = false;
                }
            }) { IsBackground = true }.Start();
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                client.NoDelay = true;
                new Thread(() => geraet.Verbindung(client)) { IsBackground = true }.Start();
            }
        }
    }
}
