// Stand-in for System.IO.Ports.SerialPort, compiled into both programs when they are not built on
// Windows: Mono's SerialPort on Linux never raises DataReceived and cannot open a pseudo-terminal.
// Only the members the forms call. Each port reaches the device stand-in over loopback TCP; the
// port names and where each one listens come from the environment variable UVPAD_PORTS, for
// example "COM3=127.0.0.1:47003" (several ports separated by ';').
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;

namespace System.IO.Ports
{
    public class SerialPort : Component
    {
        private TcpClient verbindung;
        private NetworkStream strom;
        private readonly MemoryStream puffer = new MemoryStream();
        private readonly object sperre = new object();
        private string portName = "COM1";
        private Thread leser;
        private volatile bool imHandler;

        public SerialPort() { }

        public SerialPort(IContainer container)
        {
            container.Add(this);
        }

        public event SerialDataReceivedEventHandler DataReceived;

        public string PortName
        {
            get { return portName; }
            set
            {
                if (IsOpen) throw new InvalidOperationException("The PortName cannot be set while the port is open.");
                portName = value;
            }
        }

        public int BaudRate { get; set; } = 9600;
        public int DataBits { get; set; } = 8;
        public Parity Parity { get; set; } = Parity.None;
        public bool IsOpen { get { return strom != null; } }

        public int BytesToRead
        {
            get { lock (sperre) return (int)puffer.Length; }
        }

        public static string[] GetPortNames()
        {
            return Ports().Select(p => p[0]).ToArray();
        }

        private static string[][] Ports()
        {
            string liste = Environment.GetEnvironmentVariable("UVPAD_PORTS") ?? "";
            return liste.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(p => p.Split(new[] { '=' }, 2)).Where(p => p.Length == 2).ToArray();
        }

        public void Open()
        {
            if (IsOpen) throw new InvalidOperationException("The port is already open.");
            string[] eintrag = Ports().FirstOrDefault(p => p[0] == portName);
            if (eintrag == null) throw new IOException("The port '" + portName + "' does not exist.");
            int trenner = eintrag[1].LastIndexOf(':');
            TcpClient neu = new TcpClient { NoDelay = true };
            try
            {
                neu.Connect(eintrag[1].Substring(0, trenner), Convert.ToInt32(eintrag[1].Substring(trenner + 1)));
            }
            catch (SocketException ex)
            {
                neu.Close();
                throw new IOException("The port '" + portName + "' cannot be opened.", ex);
            }
            verbindung = neu;
            strom = neu.GetStream();
            leser = new Thread(() => lese(neu, neu.GetStream())) { IsBackground = true };
            leser.Start();
        }

        public void Close()
        {
            if (!IsOpen) return;
            // Bytes that have already arrived are handed on first, as a UART has them at once:
            // Close waits (at most a second) until DataReceived has delivered them.
            Stopwatch uhr = Stopwatch.StartNew();
            while (Thread.CurrentThread != leser && (imHandler || verbindung.Available > 0) && uhr.ElapsedMilliseconds < 1000)
                Thread.Sleep(1);
            verbindung.Close();
            verbindung = null;
            strom = null;
            DiscardInBuffer();
        }

        public void DiscardInBuffer()
        {
            lock (sperre) puffer.SetLength(0);
        }

        public void Write(byte[] buffer, int offset, int count)
        {
            if (!IsOpen) throw new InvalidOperationException("The port is closed.");
            strom.Write(buffer, offset, count);
        }

        public void Write(string text)
        {
            byte[] bytes = System.Text.Encoding.ASCII.GetBytes(text);
            Write(bytes, 0, bytes.Length);
        }

        /// <summary>Waits for at least one byte while the port is open, then hands over what is there.</summary>
        public int Read(byte[] buffer, int offset, int count)
        {
            if (count == 0) return 0;
            lock (sperre)
            {
                while (puffer.Length == 0)
                {
                    if (!IsOpen) throw new InvalidOperationException("The port is closed.");
                    Monitor.Wait(sperre, 100);
                }
                byte[] daten = puffer.ToArray();
                int anzahl = Math.Min(count, daten.Length);
                Array.Copy(daten, 0, buffer, offset, anzahl);
                puffer.SetLength(0);
                puffer.Write(daten, anzahl, daten.Length - anzahl);
                return anzahl;
            }
        }

        // Receives on a background thread and raises DataReceived there, as the framework does.
        private void lese(TcpClient eigene, NetworkStream quelle)
        {
            byte[] block = new byte[8192];
            try
            {
                int n;
                while ((n = quelle.Read(block, 0, block.Length)) > 0)
                {
                    if (verbindung != eigene) return;
                    lock (sperre)
                    {
                        puffer.Write(block, 0, n);
                        Monitor.PulseAll(sperre);
                    }
                    SerialDataReceivedEventHandler handler = DataReceived;
                    imHandler = true;
                    try { if (handler != null) handler(this, NeueEventArgs()); }
                    finally { imHandler = false; }
                }
            }
            catch (IOException) { }
            catch (ObjectDisposedException) { }
        }

        private static SerialDataReceivedEventArgs NeueEventArgs()
        {
            return (SerialDataReceivedEventArgs)Activator.CreateInstance(typeof(SerialDataReceivedEventArgs),
                BindingFlags.NonPublic | BindingFlags.Instance, null, new object[] { SerialData.Chars }, null);
        }
    }
}
