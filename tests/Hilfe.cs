using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>Reflection on the forms' private members, waiting with the message loop running, and the forms' dialogs.</summary>
    static class Hilfe
    {
        const BindingFlags Alle = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        public static T Feld<T>(object objekt, string name)
        {
            return (T)FeldInfo(objekt.GetType(), name).GetValue(objekt);
        }

        public static void Setze(object objekt, string name, object wert)
        {
            FeldInfo(objekt.GetType(), name).SetValue(objekt, wert);
        }

        static FieldInfo FeldInfo(Type typ, string name)
        {
            for (Type t = typ; t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, Alle);
                if (f != null) return f;
            }
            throw new MissingFieldException(typ.Name, name);
        }

        public static object Rufe(object objekt, string name, params object[] argumente)
        {
            for (Type t = objekt.GetType(); t != null; t = t.BaseType)
            {
                MethodInfo m = t.GetMethods(Alle).FirstOrDefault(x => x.Name == name && x.GetParameters().Length == argumente.Length);
                if (m != null)
                {
                    try { return m.Invoke(objekt, argumente); }
                    catch (TargetInvocationException e) { throw e.InnerException; }
                }
            }
            throw new MissingMethodException(objekt.GetType().Name, name);
        }

        /// <summary>
        /// Runs the message loop until the condition holds. While a dialog of another thread is open
        /// (the forms show some messages from the serial thread) it only waits: Mono's X11 driver
        /// and libgdiplus do not take drawing from two threads at once.
        /// </summary>
        public static void Warte(Func<bool> bedingung, int millisekunden = 15000)
        {
            Stopwatch uhr = Stopwatch.StartNew();
            while (!bedingung())
            {
                if (uhr.ElapsedMilliseconds > millisekunden) throw new TimeoutException("condition not reached");
                if (!FremderDialogOffen()) Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        public static bool FremderDialogOffen()
        {
            try { return Application.OpenForms.Cast<Form>().Any(f => f.Modal && f.InvokeRequired); }
            catch (InvalidOperationException) { return true; }
        }

        public static void Pause(int millisekunden)
        {
            Stopwatch uhr = Stopwatch.StartNew();
            Warte(() => uhr.ElapsedMilliseconds >= millisekunden);
        }

        /// <summary>Types the text into a dialog (the file name of a file dialog, else its text box) and confirms it; no text: closed.</summary>
        public static bool? Eingeben(Form dialog, string text)
        {
            if (text == null) return false;
            Control feld = (Control)Steuerelemente(dialog).OfType<ComboBox>().FirstOrDefault(c => c.DropDownStyle == ComboBoxStyle.DropDown)
                ?? Steuerelemente(dialog).OfType<TextBox>().FirstOrDefault();
            if (feld == null || dialog.AcceptButton == null) return false;
            feld.Text = text;
            dialog.AcceptButton.PerformClick();
            return true;
        }

        static System.Collections.Generic.IEnumerable<Control> Steuerelemente(Control c)
        {
            foreach (Control kind in c.Controls)
            {
                yield return kind;
                foreach (Control enkel in Steuerelemente(kind)) yield return enkel;
            }
        }

        public static string Ausgabe { get { return Path.GetDirectoryName(typeof(Hilfe).Assembly.Location); } }

        public static string NeueDatei(string endung)
        {
            return Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + endung);
        }
    }

    /// <summary>
    /// Answers the dialogs that a form opens while the test runs: each one found is handed to the
    /// action, on the dialog's own thread; the action answers true when it dealt with the dialog,
    /// false to have it closed, null to be asked again later. The texts of the message boxes are kept.
    /// </summary>
    sealed class Dialoge : IDisposable
    {
        readonly Func<Form, bool?> aktion;
        readonly Thread waechter;
        volatile bool aktiv = true;
        /// <summary>Questions are answered with Yes, else every message box is closed.</summary>
        public volatile bool Ja;
        public readonly System.Collections.Concurrent.ConcurrentQueue<string> Texte = new System.Collections.Concurrent.ConcurrentQueue<string>();

        public Dialoge(Func<Form, bool?> aktion = null)
        {
            this.aktion = aktion ?? (f => false);
            waechter = new Thread(Wache) { IsBackground = true };
            waechter.Start();
        }

        void Wache()
        {
            var erledigt = new System.Collections.Generic.HashSet<Form>();
            while (aktiv)
            {
                Thread.Sleep(100);
                Form[] offen;
                try { offen = Application.OpenForms.Cast<Form>().ToArray(); }
                catch (InvalidOperationException) { continue; }
                foreach (Form f in offen.Where(f => f.Modal && f.Visible))
                {
                    lock (erledigt) if (!erledigt.Add(f)) continue;
                    Form dialog = f;
                    dialog.BeginInvoke(new Action(() =>
                    {
                        if (dialog.GetType().FullName.Contains("MessageBox"))
                        {
                            Texte.Enqueue(string.Join(" ", Beschriftungen(dialog)));
                            Button ja = Ja ? dialog.Controls.OfType<Button>().FirstOrDefault(b => b.DialogResult == DialogResult.Yes || b.Text.Replace("&", "") == "Yes") : null;
                            if (ja != null) ja.PerformClick(); else dialog.Close();
                        }
                        else
                        {
                            bool? erledigtVonAktion = aktion(dialog);
                            if (erledigtVonAktion == false) dialog.Close();
                            else if (erledigtVonAktion == null) lock (erledigt) erledigt.Remove(dialog);
                        }
                    }));
                }
            }
        }

        static System.Collections.Generic.IEnumerable<string> Beschriftungen(Control c)
        {
            yield return c.Text;
            foreach (Control kind in c.Controls)
                foreach (string t in Beschriftungen(kind)) yield return t;
            FieldInfo text = c.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
            if (text != null) yield return Convert.ToString(text.GetValue(c));
        }

        public void Dispose() { aktiv = false; waechter.Join(); }
    }

    /// <summary>
    /// Another peer on a free loopback port, named for the serial port stand-in ahead of the ports
    /// already set: it answers each byte it receives with what antwort gives (null: nothing).
    /// </summary>
    sealed class FremderPort : IDisposable
    {
        readonly TcpListener lauscher = new TcpListener(IPAddress.Loopback, 0);

        public FremderPort(string name, Func<byte, byte[]> antwort)
        {
            lauscher.Start();
            new Thread(() =>
            {
                try
                {
                    while (true)
                        using (TcpClient verbindung = lauscher.AcceptTcpClient())
                        {
                            NetworkStream strom = verbindung.GetStream();
                            for (int b; (b = strom.ReadByte()) >= 0; )
                            {
                                byte[] bytes = antwort((byte)b);
                                if (bytes != null) strom.Write(bytes, 0, bytes.Length);
                            }
                        }
                }
                catch (SocketException) { }
                catch (IOException) { }
                catch (ObjectDisposedException) { }
                catch (InvalidOperationException) { }
            }) { IsBackground = true }.Start();
            Environment.SetEnvironmentVariable("UVPAD_PORTS", name + "=127.0.0.1:" + ((IPEndPoint)lauscher.LocalEndpoint).Port + ";" + Environment.GetEnvironmentVariable("UVPAD_PORTS"));
        }

        public void Dispose() { lauscher.Stop(); }
    }

    /// <summary>The device stand-in on a free loopback port, named COM3 for the serial port stand-in.</summary>
    sealed class Geraet : IDisposable
    {
        readonly Process prozess;
        public readonly string Datei;

        public Geraet(Func<string, string> aendern = null)
        {
            string muster = File.ReadAllText(Path.Combine(Hilfe.Ausgabe, "..", "..", "stubs", "Device", "geraet.txt"));
            Datei = Hilfe.NeueDatei(".txt");
            File.WriteAllText(Datei, aendern == null ? muster : aendern(muster));
            TcpListener frei = new TcpListener(IPAddress.Loopback, 0);
            frei.Start();
            int port = ((IPEndPoint)frei.LocalEndpoint).Port;
            frei.Stop();
            prozess = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(Hilfe.Ausgabe, "Device.exe") + "\" \"" + Datei + "\" " + port)
            { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardInput = true });
            prozess.StandardOutput.ReadLine();
            // One probe first, so that the stand-in answers the programs' probes at full speed.
            using (TcpClient probe = new TcpClient("127.0.0.1", port))
            {
                probe.GetStream().WriteByte(1);
                for (int i = 0; i < 4; i++) probe.GetStream().ReadByte();
            }
            Environment.SetEnvironmentVariable("UVPAD_PORTS", "COM3=127.0.0.1:" + port);
        }

        /// <summary>Covers ("dunkel") or uncovers ("hell") the sensor.</summary>
        public void Sensor(string zustand)
        {
            prozess.StandardInput.WriteLine(zustand);
            prozess.StandardInput.Flush();
            Thread.Sleep(200);
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("UVPAD_PORTS", null);
            try { prozess.Kill(); } catch (InvalidOperationException) { }
            prozess.WaitForExit();
            File.Delete(Datei);
        }
    }
}
