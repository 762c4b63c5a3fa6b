/*
 * Runs a window that reads and writes the settings of six numbered units on a device over a serial
 * port, one grid row per unit. Connecting starts a background search that tries the last used port
 * first and probes each port with one byte. On a match it reads a fixed-width info block on the UI
 * thread, then reads every unit into the grid and closes the port again. Edits are mapped back to
 * option indexes, and saving writes only changed units byte by byte and reads each one back. All
 * exchanges share one reply buffer, filled by the port's receive event and read after a fixed
 * sleep, and the command helpers reopen the port whenever it is closed.
 */
using System;
using System.Linq;
using System.Text;
using System.ComponentModel;
using System.IO.Ports;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;



namespace UVPadAnlagenmodus
{
    public partial class Form1 : Form
    {
        #region Variablen
        /// <summary>
        /// One object per unit, created in Form1_Load with c + 1; code everywhere uses AnlagenIndex
        /// - 1 as the unit's grid row, so row r always belongs to the unit at position r.
        /// </summary>
        private UVPadAnlage[] _UVPadAnlagen = new UVPadAnlage[6];
        /// <summary>
        /// Supplies all texts and option lists; each list used for a column holds the header text
        /// at element 0 and the options after it.
        /// </summary>
        private AnlageSettings _AnlageSettings = new AnlageSettings();
        /// <summary>
        /// Filled from the info reply in getUVPadInfo and shown as a separate window by
        /// b_info_Click.
        /// </summary>
        private DeviceInfo _DeviceInfo = new DeviceInfo();
        

        private bool dataReceive = false;
        /// <summary>
        /// Set once a port answered the probe; decides whether the connect button disconnects and
        /// whether a language switch refills the cells from the unit objects.
        /// </summary>
        private bool comConnect = false;
        /// <summary>
        /// Asks the next Paint of the grid to re-measure header texts and drop-down widths; Paint
        /// clears it again.
        /// </summary>
        private bool resizeDGV = false;
        /// <summary>
        /// Text of the bytes received since a command helper last cleared it; appended by the
        /// serial receive thread and read by the helpers after their sleep.
        /// </summary>
        private string aktuelleAntwort = "";
        /// <summary>
        /// Holds the most recent reply in getHoleAnlage and getUVPadInfo.
        /// </summary>
        private string antw = "";
        /// <summary>
        /// The same data as raw bytes, needed where byte values above 127 matter, such as the
        /// calibration date in getUVPadInfo.
        /// </summary>
        private byte[] aktuelleAntwortB = new byte[500];
        /// <summary>
        /// Next free position in aktuelleAntwortB; reset to zero together with aktuelleAntwort
        /// before and after each command.
        /// </summary>
        private int BufferOffset = 0;
        /// <summary>
        /// Unit number that replies are expected to carry; getByteAnswer and getHoleAnlage compare
        /// the reply's digit with it.
        /// </summary>
        private int aktAnlage = 0;
        /// <summary>
        /// Scratch array shared by several methods for split results; its content only means
        /// something right after the assignment in the current method.
        /// </summary>
        private string[] substring;
        /// <summary>
        /// Separators for the name reply: the name is the part after the first colon up to the line
        /// end.
        /// </summary>
        private char[] splitChar = { ':', '\n', '\r' };
        private bool isEnglish = false;
        /// <summary>
        /// Timestamped history of status messages, shown as the status bar's tooltip and kept short
        /// by set_StatusStripText.
        /// </summary>
        private string ToolTipStatusText = "";
        #endregion
        #region Window-Funktionen
        public Form1()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Prepares the six units and rows, fills the column lists in German, then switches to
        /// English when that was the last language used.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            // Unit 1 is the expected reply number until getHoleAnlage sets the real one.
            aktAnlage = 1;
            _DeviceInfo.Software = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            // Keeps all but the last six characters of the version text, so "1.0.6543.21345"
            // becomes "1.0.6543"; a version text shorter than six characters would make Remove
            // throw.
            this.Text = "Config Tool - V " + _DeviceInfo.Software.Remove(_DeviceInfo.Software.Length - 6);

            // Creates units and grid rows together and writes the 1-based unit number into the
            // read-only index column.
            for (int c = 0; c < _UVPadAnlagen.Length; c++)
            {
                _UVPadAnlagen[c] = new UVPadAnlage(c + 1);
                dGV_Anlagen.Rows.Add();
                dGV_Anlagen[0, c].Value = c + 1;
            }
            // Must run only once, because it appends combo items rather than replacing them.
            TabelleSetzen();

            // PerformClick is ignored while the form is not yet visible, so the handler is called.
            if (Properties.Settings.Default.lastLanguage == "en")
            { b_Englisch_Click(b_Englisch, EventArgs.Empty); }
            // Runs after the possible language switch so that the tooltips use the current
            // language's tips.
            setToolTip();
        }

      
        private void Form1_Resize(object sender, EventArgs e)
        {
            // Recomputes row heights on every size change; the header texts follow on the next
            // paint.
            changeTabSize();
        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closes the port so the device is released when the window goes away.
            if (comConnect)
            { disconnect(); }
        }

        /// <summary>
        /// Copies per-column help texts into the column tooltips, replacing the header-text
        /// tooltips that TabelleSetzen and changeLanguage set before it runs.
        /// </summary>
        private void setToolTip()
        {
            dGV_Anlagen.Columns["C_Name"].ToolTipText = _AnlageSettings.Tip0;
            dGV_Anlagen.Columns["C_Empf"].ToolTipText = _AnlageSettings.Tip1;
            dGV_Anlagen.Columns["C_Tint"].ToolTipText = _AnlageSettings.Tip2;
            dGV_Anlagen.Columns["C_WF"].ToolTipText = _AnlageSettings.Tip3;
            dGV_Anlagen.Columns["C_Delay"].ToolTipText = _AnlageSettings.Tip4;
            dGV_Anlagen.Columns["C_Messd"].ToolTipText = _AnlageSettings.Tip5;
            dGV_Anlagen.Columns["C_Gain"].ToolTipText = _AnlageSettings.Tip6;
        }
        #endregion

        #region Tabelleneinstellungen

        /// <summary>
        /// Builds headers and option lists of all combo columns from the settings lists: element 0
        /// becomes the header, later elements become items.
        /// </summary>
        private void TabelleSetzen()
        {
            // The disabled language button marks the active language, so a disabled English button
            // means English.
            if (!b_Englisch.Enabled) { _AnlageSettings.isEnglisch = true; }
            else { _AnlageSettings.isEnglisch = false; }

            string[] Liste = _AnlageSettings.TInt;
            C_Tint.HeaderText = Liste[0];
            C_Tint.ToolTipText = C_Tint.HeaderText;
            for (int i = 1; i < Liste.Length; i++)
            {
                // Pads Tint entries on the left to eight characters so they line up: a
                // five-character entry gets three spaces, a seven-character entry one; longer
                // entries stay as they are.
                if (Liste[i].Length == 5)
                { C_Tint.Items.Add("   " + Liste[i] + ""); }
                else if (Liste[i].Length == 6)
                { C_Tint.Items.Add("  " + Liste[i] + ""); }
                else if (Liste[i].Length == 7)
                { C_Tint.Items.Add(" " + Liste[i] + ""); }
                else { C_Tint.Items.Add(Liste[i] + ""); }

            }
            // Allows as many visible entries as the list has elements, which is one more than the
            // items it holds.
            C_Tint.MaxDropDownItems = Liste.Length;

            Liste = _AnlageSettings.Empfindlichkeit;
            C_Empf.HeaderText = Liste[0];
            C_Empf.ToolTipText = C_Empf.HeaderText;
            for (int i = 1; i < Liste.Length; i++)
            { C_Empf.Items.Add(Liste[i]); }
            C_Empf.MaxDropDownItems = Liste.Length;

            Liste = _AnlageSettings.Wirkfunktion;
            C_WF.HeaderText = Liste[0];
            C_WF.ToolTipText = C_WF.HeaderText;
            for (int i = 1; i < Liste.Length; i++)
            { C_WF.Items.Add(Liste[i]); }
            C_WF.MaxDropDownItems = Liste.Length;

            Liste = _AnlageSettings.DelayMax;
            C_Delay.HeaderText = Liste[0];
            C_Delay.ToolTipText = C_Delay.HeaderText;
            // Delay items run from 0 to Liste[1] × Liste[2] in steps of Liste[2]. For
            // example, 10 and 5 give 0, 5, …, 50 s, eleven items, and item n means n × 5 s. The
            // step must be above zero or the loop never ends.
            for (int i = 0; i <= Convert.ToInt32(Liste[1]) * Convert.ToInt32(Liste[2]); i += Convert.ToInt32(Liste[2]))
            {
                // Pads on the left so values line up: 5 becomes "   5 s", 50 "  50 s" and 500 "
                // 500 s".
                if (i < 10)
                { C_Delay.Items.Add("   " + i.ToString() + " s"); }
                else if (i < 100)
                { C_Delay.Items.Add("  " + i.ToString() + " s"); }
                else if (i < 1000)
                { C_Delay.Items.Add(" " + i.ToString() + " s"); }
                else { C_Delay.Items.Add(i.ToString() + " s"); }
            }

            Liste = _AnlageSettings.Gain;
            C_Gain.HeaderText = Liste[0];
            C_Gain.ToolTipText = C_Gain.HeaderText;
            for (int i = 1; i < Liste.Length; i++)
            { C_Gain.Items.Add(Liste[i]); }
            C_Gain.MaxDropDownItems = Liste.Length;

            Liste = _AnlageSettings.Messdauer;
            C_Messd.HeaderText = Liste[0];
            C_Messd.ToolTipText = C_Messd.HeaderText;
            for (int i = 1; i < Liste.Length; i++)
            { C_Messd.Items.Add(Liste[i]); }
            C_Messd.MaxDropDownItems = Liste.Length;

            // Name and index columns take single header texts instead of lists.
            C_Name.HeaderText = _AnlageSettings.Name;
            C_Name.ToolTipText = C_Name.HeaderText;
            C_Index.HeaderText = _AnlageSettings.Anlage;
            C_Index.ToolTipText = C_Index.HeaderText;
            // Does nothing while the window is still hidden, as during Form1_Load; the Resize
            // after showing sets the sizes.
            changeTabSize();
        }

        /// <summary>
        /// Spreads the grid height over the six rows plus the header so that all rows fit where
        /// possible.
        /// </summary>
        private void changeTabSize()
        {
            if (this.Visible)
            {
                // Example: a grid 312 pixels high loses 2 %, that is 6 pixels, leaving 306, and
                // 306 / (6 rows + 1 header) gives 43 pixels per row.
                int maxheight = (dGV_Anlagen.Size.Height - (int)(dGV_Anlagen.Size.Height * 0.02)) / (dGV_Anlagen.Rows.Count + 1);
                // Clamped to 30..60 pixels, so very small or very tall windows still give readable
                // rows.
                if (maxheight < 30) { maxheight = 30; }
                if (maxheight > 60) { maxheight = 60; }

                dGV_Anlagen.RowTemplate.Resizable = DataGridViewTriState.True;
                foreach (DataGridViewRow r in dGV_Anlagen.Rows)
                {

                    r.MinimumHeight = maxheight;
                    r.Height = maxheight;
                }
                // The header gets the row height plus the 2 % margin, 43 + 6 = 49 pixels in the
                // example above.
                dGV_Anlagen.ColumnHeadersHeight = maxheight + (int)(dGV_Anlagen.Size.Height * 0.02);

                // Tells the next Paint to choose header texts for the new column widths.
                resizeDGV = true;
            }
        }

        /// <summary>
        /// Runs its work only when resizeDGV is set and clears the flag at the end, so header texts
        /// and drop-down widths are set once per request, not on every paint.
        /// </summary>
        private void dGV_Anlagen_Paint(object sender, PaintEventArgs e)
        {
            if (resizeDGV)
            {
                // The index header decides the wrap mode: when its text fits in the index column,
                // headers may wrap; when it is wider, wrapping is turned off.
                SizeF sizef = e.Graphics.MeasureString(_AnlageSettings.Anlage, dGV_Anlagen.Font);
                if (sizef.Width < C_Index.Width)
                {
                    dGV_Anlagen.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.True;

                }
                else if (sizef.Width > C_Index.Width)
                {

                    // Without wrapping, all four headers get their long texts and the drop-down
                    // widths are left as they are for this request.
                    dGV_Anlagen.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
                    C_Tint.HeaderText = _AnlageSettings.Name_TInt[0];
                    C_Empf.HeaderText = _AnlageSettings.Name_Empf[0];
                    C_Messd.HeaderText = _AnlageSettings.Name_Messdauer[0];
                    C_Delay.HeaderText = _AnlageSettings.Name_DelayMax[0];

                    resizeDGV = false;
                    return;
                }
                // For each of these four columns the long header stays when its first word fits
                // the column width, otherwise the short text at element 1 is used; equal widths
                // leave the header unchanged.
                sizef = e.Graphics.MeasureString(_AnlageSettings.Name_TInt[0].Split(' ')[0], dGV_Anlagen.Font);
                if (sizef.Width < C_Tint.Width) { C_Tint.HeaderText = _AnlageSettings.Name_TInt[0]; }
                else if (sizef.Width > C_Tint.Width) { C_Tint.HeaderText = _AnlageSettings.Name_TInt[1]; }
                sizef = e.Graphics.MeasureString(_AnlageSettings.Name_Empf[0].Split(' ')[0], dGV_Anlagen.Font);
                if (sizef.Width < C_Empf.Width) { C_Empf.HeaderText = _AnlageSettings.Name_Empf[0]; }
                else if (sizef.Width > C_Empf.Width) { C_Empf.HeaderText = _AnlageSettings.Name_Empf[1]; }
                sizef = e.Graphics.MeasureString(_AnlageSettings.Name_Messdauer[0].Split(' ')[0], dGV_Anlagen.Font);
                if (sizef.Width < C_Messd.Width) { C_Messd.HeaderText = _AnlageSettings.Name_Messdauer[0]; }
                else if (sizef.Width > C_Messd.Width) { C_Messd.HeaderText = _AnlageSettings.Name_Messdauer[1]; }
                sizef = e.Graphics.MeasureString(_AnlageSettings.Name_DelayMax[0].Split(' ')[0], dGV_Anlagen.Font);
                if (sizef.Width < C_Delay.Width) { C_Delay.HeaderText = _AnlageSettings.Name_DelayMax[0]; }
                else if (sizef.Width > C_Delay.Width) { C_Delay.HeaderText = _AnlageSettings.Name_DelayMax[1]; }

                // Sample entries are measured in a monospace font of the grid's size, and a
                // drop-down is only ever widened, never narrowed.
                Font checkFont = new Font(FontFamily.GenericMonospace, dGV_Anlagen.Font.Size);
                // Empfindlichkeit uses its second item as sample and the other columns their
                // first, so these columns must already hold items at this point.
                sizef = e.Graphics.MeasureString(C_Empf.Items[1].ToString(), checkFont);
                if (C_Empf.DropDownWidth < (int)sizef.Width)
                { C_Empf.DropDownWidth = (int)sizef.Width; }
                sizef = e.Graphics.MeasureString(C_Tint.Items[0].ToString(), checkFont);
                if (C_Tint.DropDownWidth < (int)sizef.Width)
                { C_Tint.DropDownWidth = (int)sizef.Width; }
                // C_WF is checked first because getUVPadInfo clears and refills it from the
                // device, which can leave it empty.
                if (C_WF.Items.Count > 0)
                {
                    sizef = e.Graphics.MeasureString(C_WF.Items[0].ToString(), checkFont);
                    if (C_WF.DropDownWidth < (int)sizef.Width)
                    { C_WF.DropDownWidth = (int)sizef.Width; }
                }
                sizef = e.Graphics.MeasureString(C_Delay.Items[0].ToString(), checkFont);
                if (C_Delay.DropDownWidth < (int)sizef.Width)
                { C_Delay.DropDownWidth = (int)sizef.Width; }
                sizef = e.Graphics.MeasureString(C_Messd.Items[0].ToString(), checkFont);
                if (C_Messd.DropDownWidth < (int)sizef.Width)
                { C_Messd.DropDownWidth = (int)sizef.Width; }
                sizef = e.Graphics.MeasureString(C_Gain.Items[0].ToString(), checkFont);
                if (C_Gain.DropDownWidth < (int)sizef.Width)
                { C_Gain.DropDownWidth = (int)sizef.Width; }
                // A new measuring font is created on each pass, so it is released here.
                checkFont.Dispose();

                resizeDGV = false;
            }
        }

        /// <summary>
        /// Copies an edited cell back into its unit as an option index, marks the unit for saving
        /// and re-applies the Gain/Tint lock.
        /// </summary>
        private void dGV_Anlagen_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) { return; }
            // Only units flagged here are written by b_set_Click.
            _UVPadAnlagen[e.RowIndex].isChanged = true;
            // Clears the read error of this cell only; errors on other cells of the row still
            // block saving.
            dGV_Anlagen[e.ColumnIndex, e.RowIndex].ErrorText = "";
            switch (e.ColumnIndex)
            {
                // An emptied name cell is stored as a single space, so the unit always has a name
                // to send.
                case 1: if (dGV_Anlagen[1, e.RowIndex].Value == null) { _UVPadAnlagen[e.RowIndex].Name = " "; }
                    else { _UVPadAnlagen[e.RowIndex].Name = dGV_Anlagen[1, e.RowIndex].Value.ToString(); }
                    break;
                // Empfindlichkeit, Wirkfunktion and Messdauer are stored 1-based (position + 1);
                // Tint, Delay and Gain are stored 0-based, matching how getHoleAnlage maps device
                // values to cells. A value missing from the items gives IndexOf -1, stored as 0 or
                // -1.
                case 2: _UVPadAnlagen[e.RowIndex].Empfindlichkeit = C_Empf.Items.IndexOf(dGV_Anlagen[2, e.RowIndex].Value) + 1;
                    break;
                case 3: _UVPadAnlagen[e.RowIndex].Tint = C_Tint.Items.IndexOf(dGV_Anlagen[3, e.RowIndex].Value);
                    // Tint positions above 2 are refused while Gain is 0: for example Tint 3 with
                    // Gain 0 is set back to Tint 2 and the error is shown.
                    if (_UVPadAnlagen[e.RowIndex].Tint > 2 && _UVPadAnlagen[e.RowIndex].Gain == 0)
                    {
                        _UVPadAnlagen[e.RowIndex].Tint = 2;
                        dGV_Anlagen[3, e.RowIndex].Value = C_Tint.Items[2];
                        set_StatusStripText(_AnlageSettings.Fehler2, true);
                    }
                    break;
                case 4: _UVPadAnlagen[e.RowIndex].Wirkfunktion = C_WF.Items.IndexOf(dGV_Anlagen[4, e.RowIndex].Value) + 1;
                    break;
                case 5: _UVPadAnlagen[e.RowIndex].Delay = C_Delay.Items.IndexOf(dGV_Anlagen[5, e.RowIndex].Value);
                    break;
                case 6: _UVPadAnlagen[e.RowIndex].Messdauer = C_Messd.Items.IndexOf(dGV_Anlagen[6, e.RowIndex].Value) + 1;
                    break;
                case 7: _UVPadAnlagen[e.RowIndex].Gain = C_Gain.Items.IndexOf(dGV_Anlagen[7, e.RowIndex].Value);
                    // The same rule seen from Gain: choosing Gain 0 while Tint is above 2 moves
                    // Gain to 1.
                    if (_UVPadAnlagen[e.RowIndex].Tint > 2 && _UVPadAnlagen[e.RowIndex].Gain == 0)
                    {
                        _UVPadAnlagen[e.RowIndex].Gain = 1;
                        dGV_Anlagen[7, e.RowIndex].Value = C_Gain.Items[1];
                        set_StatusStripText(_AnlageSettings.Fehler2, true);

                    }
                    break;
                default: break;
            }
            // Checks every row, since a changed Empfindlichkeit may lock or unlock that row's Gain
            // and Tint.
            lockTable();
        }
        #endregion

        #region Serielle Projektanlagen und Kommunikation

        /// <summary>
        /// Serves three purposes by state: cancel a running search, disconnect a connected device,
        /// or start a new search.
        /// </summary>
        private void b_Connect_Click(object sender, EventArgs e)
        {

            if (bW_ConnectandTest.IsBusy)
            {
                // Cancellation is only noticed between ports in DoWork; the outcome arrives in
                // RunWorkerCompleted, which then offers a manual port choice.
                bW_ConnectandTest.CancelAsync();
                return;
            }

            //das programm ist verbunden nu kann man die verbindung wieder trennen
            if (comConnect)
            {
                this.Cursor = Cursors.WaitCursor;
                disconnect();
                // Empties every cell except the index column and drops pending changes, so values
                // read from one device cannot be saved to another.
                for (int c = 0; c < dGV_Anlagen.Rows.Count; c++)
                {
                    for (int v = 1; v < dGV_Anlagen.Columns.Count; v++)
                    { dGV_Anlagen[v, c].Value = System.DBNull.Value; }
                    _UVPadAnlagen[c].isChanged = false;
                }
                splitContainer2.Panel2.Enabled = false;
                b_info.Enabled = false;
                b_set.Enabled = false;
                tSSL_Comport.Visible = false;
                tSSL_SerN.Visible = false;
                set_StatusStripText(_AnlageSettings.Meldung4);
                b_Connect.Text = _AnlageSettings.b_ConnectText(true);
                comConnect = false;
                this.Cursor = Cursors.Default;
                return;
            }

            //es wird nach allen Anschlüssen gesucht die Passen 
            set_StatusStripText(_AnlageSettings.Meldung3.Split('\n')[0]);
            this.Cursor = Cursors.WaitCursor;
            // Lets the status text and wait cursor appear before the search starts.
            Application.DoEvents();

            // Shows entry 7 of the GUI text table during the search; the language flag converts to
            // the column index 0 or 1.
            b_Connect.Text = _AnlageSettings.GuiTexteForm1[7, Convert.ToInt32(_AnlageSettings.isEnglisch)];
            // The language buttons stay off during the search; RunWorkerCompleted enables the one
            // for the other language.
            b_Deutsch.Enabled = false;
            b_Englisch.Enabled = false;

            bW_ConnectandTest.RunWorkerAsync();
        }

        /// <summary>
        /// Runs on the worker thread and tries the ports in turn until one answers the probe and
        /// delivers a usable info block.
        /// </summary>
        private void bW_ConnectandTest_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;

            string[] comPorts = SerialPort.GetPortNames();
            string lastCom = Properties.Settings.Default.lastCom.ToString();
            //Wenn keine comanschlüße Vorhanden sind wird die Suche ohne Ergebnis beendet
            if (comPorts.Length == 0)
            {
                e.Result = false;
                return;
            } //berechnetr den Wahrscheinlichsten Comanschluss
            else if (Array.Exists(comPorts, element => element == lastCom))
            {
                // Moves the last used port to the front by swapping: [COM1, COM3, COM5] with last
                // port COM5 becomes [COM5, COM3, COM1].
                string save = comPorts[0];
                comPorts[Array.IndexOf(comPorts, lastCom)] = save;
                comPorts[0] = lastCom;
            }
            //für alle comanschlüsse checken ob sie mit dieser software funktionieren
            foreach (string s in comPorts)
            {
                // Checked once per port; a probe already under way finishes its waits first.
                if (worker.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }

                // A port counts only when the probe answer matches and the info answer parses with
                // a recent enough firmware. The info is read on the UI thread, since it fills the
                // grid's column and may show messages.
                if (Connect(s) && (bool)Invoke(new Func<bool>(getUVPadInfo)))
                {
                    // Lets the UI thread update title and logo from the device name now held in
                    // _DeviceInfo.
                    worker.ReportProgress(0);
                    // The working port becomes the first one tried on the next search.
                    Properties.Settings.Default.lastCom = s;
                    Properties.Settings.Default.Save();
                    e.Cancel = false;
                    e.Result = true;
                    return;
                }
            }

            // No port qualified, which includes ports whose names Connect rejects for lacking
            // "COM".
            e.Result = false;
        }

        /// <summary>
        /// Runs on the UI thread after ReportProgress; titles use the same version shortening as
        /// Form1_Load, and names containing "UVpad" also get the other logo image.
        /// </summary>
        private void bW_ConnectandTest_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (_DeviceInfo.DeviceName.Contains("UVpad"))
            {
                this.Text = "UVpad Config Tool - V " + _DeviceInfo.Software.Remove(_DeviceInfo.Software.Length - 6);
                pictureBox1.Image = Properties.Resources.logo_45px;
                return;
            }
            this.Text = _DeviceInfo.DeviceName + " Config Tool - V " + _DeviceInfo.Software.Remove(_DeviceInfo.Software.Length - 6);
        }

        /// <summary>
        /// Finishes a search on the UI thread: after a cancel the user may pick a port by hand, and
        /// any port that passes leads to reading all six units.
        /// </summary>
        private void bW_ConnectandTest_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            bool isopen = false;

            if (e.Cancelled)
            {
                b_Connect.Text = _AnlageSettings.b_ConnectText(true);
                set_StatusStripText("", false);
                // The dialog is shown twice: first with only a message and its port list hidden,
                // then, after OK and only if ports exist, with the list filled and the first port
                // selected.
                ConnectCOM connectDialog = new ConnectCOM();
                connectDialog.l_NewsText.Text = _AnlageSettings.Meldung31;
                connectDialog.cB_COMPorts.Visible = false;
                if (connectDialog.ShowDialog() == DialogResult.OK)
                {
                    string[] comPorts = SerialPort.GetPortNames();
                    if (comPorts.Length != 0)
                    {
                        connectDialog.cB_COMPorts.MaxDropDownItems = comPorts.Length;
                        foreach (string s in comPorts)
                        { connectDialog.cB_COMPorts.Items.Add(s); }

                        connectDialog.l_NewsText.Text = _AnlageSettings.Meldung32;
                        connectDialog.cB_COMPorts.Visible = true;
                        connectDialog.cB_COMPorts.SelectedIndex = 0;
                        if (connectDialog.ShowDialog() == DialogResult.OK)
                        {
                            // The chosen port gets the same probe and info check as in DoWork,
                            // here directly on the UI thread.
                            if (Connect(connectDialog.cB_COMPorts.SelectedItem.ToString()) && getUVPadInfo())
                            {
                                Properties.Settings.Default.lastCom = connectDialog.cB_COMPorts.SelectedItem.ToString();
                                Properties.Settings.Default.Save();
                                isopen = true;
                            }
                        }
                    }
                }
            }
            else { isopen = (bool)e.Result; }

            if (isopen)
            {
                // Blocks the top buttons while the units are read one after another.
                tableLayoutPanel1.Enabled = false;
                tSSL_Comport.Text = mSerialPortControl.PortName;
                tSSL_SerN.Text = _DeviceInfo.DeviceName + " [" + _DeviceInfo.SN + "]";
                tSSL_Comport.Visible = true;
                tSSL_SerN.Visible = true;
                // Each unit is selected and read in turn; getHoleAnlage closes the port after each
                // one and the next command reopens it.
                foreach (UVPadAnlage A in _UVPadAnlagen)
                { getHoleAnlage(A); }
                splitContainer2.Panel2.Enabled = true;
                set_StatusStripText(_AnlageSettings.Meldung2, false);
                // The info window gets its texts in the current language, and the settings object
                // keeps a reference to it.
                _DeviceInfo.setInfo(_AnlageSettings.isEnglisch);
                _AnlageSettings._DeviceInfo = _DeviceInfo;
                comConnect = true;
                b_info.Enabled = true;
                b_set.Enabled = true;
                tableLayoutPanel1.Enabled = true;
                b_Connect.Text = _AnlageSettings.b_ConnectText(false);
            }
            else
            {
                comConnect = false;
                b_Connect.Text = _AnlageSettings.b_ConnectText(true);
                set_StatusStripText(_AnlageSettings.Fehler4, false);
            }

            // Re-enables only the button of the language not in use.
            if (_AnlageSettings.isEnglisch) { b_Deutsch.Enabled = true; }
            else { b_Englisch.Enabled = true; }
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Reopens the port with its current settings; the command helpers call it whenever the
        /// port is closed.
        /// </summary>
        public bool Connect()
        {
            try
            {
                mSerialPortControl.Open();
                return true;
            }
            catch (SystemException)
            {
                // On failure the user chooses: Retry calls this method again, each time with a new
                // message box, and Cancel resets the window to the disconnected state the same way
                // the disconnect branch of b_Connect_Click does.
                mSerialPortControl.Close();
                DialogResult Probleme = MessageBox.Show(_AnlageSettings.Fehler6, _AnlageSettings.Fehler,
                                             MessageBoxButtons.RetryCancel, MessageBoxIcon.Error);
                if (Probleme == DialogResult.Retry) { if (Connect()) { return true; } }
                else
                {
                    disconnect();
                    panel2.Enabled = true;
                    for (int c = 0; c < dGV_Anlagen.Rows.Count; c++)
                    {
                        for (int v = 1; v < dGV_Anlagen.Columns.Count; v++)
                        { dGV_Anlagen[v, c].Value = System.DBNull.Value; }
                        _UVPadAnlagen[c].isChanged = false;
                    }
                    splitContainer2.Panel2.Enabled = false;
                    b_info.Enabled = false;
                    b_set.Enabled = false;
                    tSSL_Comport.Visible = false;
                    tSSL_SerN.Visible = false;
                    set_StatusStripText(_AnlageSettings.Meldung4);
                    b_Connect.Text = _AnlageSettings.b_ConnectText(true);
                    comConnect = false;
                    this.Cursor = Cursors.Default;
                }
                // Reached after Cancel and when every retry failed.
                return false;
            }
        }

        /// <summary>
        /// Closes the port; any exception from Close is swallowed, so callers may use it whether or
        /// not the port is open.
        /// </summary>
        public void disconnect()
        {
            while (dataReceive == true) { }

            try { mSerialPortControl.Close(); }
            catch { }
        }

        /// <summary>
        /// Probes one port: opens it at 115200 baud, 8 data bits, no parity, sends read request 0
        /// and accepts the port when the first four reply bytes are 1, 2, 3 and 4.
        /// </summary>
        public bool Connect(string sCom)
        {
            // Names without "COM" are refused without touching the port.
            if (!sCom.Contains("COM")) { return false; }

            try
            {
                // The port is closed first because a SerialPort's name cannot be changed while it
                // is open.
                mSerialPortControl.Close();
                // Settings fur die Schnittstelle
                mSerialPortControl.PortName = sCom;
                mSerialPortControl.BaudRate = 115200;
                mSerialPortControl.DataBits = 8;
                mSerialPortControl.Parity = Parity.None;

                try
                {   //mit der schnittstelle Verbinden
                    mSerialPortControl.Open();

                    //Eventhandler fur das senden und Lesen von Befehlen über die serielle Schnittstelle 
                    mSerialPortControl.DataReceived -= new SerialDataReceivedEventHandler(mSerialPortControl_DataReceived);
                    // Removing before adding keeps exactly one subscription, however many ports
                    // are probed.
                    mSerialPortControl.DataReceived += new SerialDataReceivedEventHandler(mSerialPortControl_DataReceived);
                    //prüfen ob die antwort mit 1,2,3,4 beginnt, da dies die angeschlossene Anlage ist
                    string a = HandleCommandRead(0, 200);
                    // HandleCommandRead adds one to the command, so byte 1 goes out, and the reply
                    // collected within 200 ms is compared here.
                    byte[] checkString = Encoding.ASCII.GetBytes(a);
                    byte[] checkBytes = { 1, 2, 3, 4, 13, 10 };
                    // Only four bytes are compared; a reply shorter than four bytes fails on
                    // indexing and ends in the catch below with false.
                    for (int i = 0; i < 4; i++)
                    {
                        if (checkString[i] != checkBytes[i])
                        {
                            disconnect();
                            return false;
                        }
                    }

                    // The port is closed after a good probe; later commands reopen it through
                    // Connect().
                    comConnect = true;
                    mSerialPortControl.Close();
                    return true;
                }
                catch (SystemException)
                { return false; }
            }
            catch
            { return false; }
        }
        //diese funktion dient zum empfang der seriellen folge von Antworten des Geräts
        private void mSerialPortControl_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // Takes only what is buffered now; bytes arriving later raise the event again.
            int numBytes = mSerialPortControl.BytesToRead;
            byte[] inBuffer = new byte[numBytes];

            int nrOfBytesRead = mSerialPortControl.Read(inBuffer, 0, numBytes);

            // This runs on the serial port's own thread. The text goes into aktuelleAntwort and
            // the raw bytes into aktuelleAntwortB at BufferOffset, so both hold everything that
            // arrives during a command's wait. The byte buffer holds 500 bytes; what comes beyond
            // them is kept only in the text.
            aktuelleAntwort += Encoding.ASCII.GetString(inBuffer, 0, nrOfBytesRead);
            int passt = Math.Min(nrOfBytesRead, aktuelleAntwortB.Length - BufferOffset);
            Array.ConstrainedCopy(inBuffer, 0, aktuelleAntwortB, BufferOffset, passt);
            BufferOffset += passt;
        }

        /// <summary>
        /// Sends one text line, the unit name, and returns whatever arrives within 200 ms.
        /// </summary>
        private string HandleCommandWrite(string command)
        {
            // Lines sent to the device end with carriage return and line feed.
            command += "\r\n";
            // Clearing before sending keeps leftovers of an earlier reply out of this one.
            aktuelleAntwort = "";
            BufferOffset = 0;

            if (!mSerialPortControl.IsOpen)
            {
                // "ERROR!" is the marker callers look for with Contains.
                if (!Connect()) { return "ERROR!"; }
            }

            mSerialPortControl.Write(command);
            // There is no end-of-reply check: whatever has arrived after the fixed wait is taken
            // as the reply.
            System.Threading.Thread.Sleep(200);
            while (dataReceive == true) { }
            string b = aktuelleAntwort;
            aktuelleAntwort = "";
            BufferOffset = 0;
            return b;
        }

        /// <summary>
        /// Sends one raw byte, a unit selection, a write command or a value, and returns what
        /// arrives within timeOut milliseconds.
        /// </summary>
        private string HandleCommandWrite(int command, int timeOut)
        {
            aktuelleAntwort = "";
            BufferOffset = 0;

            // Convert.ToByte throws for values outside 0 to 255, so every command and value must
            // fit in one byte.
            byte[] bCommand = { Convert.ToByte(command) };

            if (!mSerialPortControl.IsOpen)
            {
                if (!Connect()) { return "ERROR!"; }
            }

            mSerialPortControl.Write(bCommand, 0, 1);
            System.Threading.Thread.Sleep(timeOut);

            string b = aktuelleAntwort;
            aktuelleAntwort = "";
            BufferOffset = 0;

            return b;
        }

        /// <summary>
        /// Sends a read request, whose byte is command + 1: command 10 goes out as 11 and the
        /// probe's 0 as 1.
        /// </summary>
        private string HandleCommandRead(int command, int timeOut)
        {
            aktuelleAntwort = "";
            BufferOffset = 0;

            byte[] bCommand = { Convert.ToByte(command + 1) };

            if (!mSerialPortControl.IsOpen)
            {
                if (!Connect()) { return "ERROR!"; }
            }

            mSerialPortControl.Write(bCommand, 0, 1);
            // Callers set the wait: 200 ms for probe and name, 50 ms for single values, 800 ms for
            // the info block.
            System.Threading.Thread.Sleep(timeOut);

            string b = aktuelleAntwort;
            aktuelleAntwort = "";
            BufferOffset = 0;

            return b;
        }

        /// <summary>
        /// Shows a message that clears itself after timerFehler's five seconds, pink for errors,
        /// and adds it to the tooltip history.
        /// </summary>
        private void set_StatusStripText(string text, bool isError)
        {
            // Stopping and restarting gives every new message its full five seconds.
            timerFehler.Stop();

            if (isError) { tSSL_Wait.BackColor = Color.LightPink; }
            else { tSSL_Wait.BackColor = System.Drawing.SystemColors.Control; }
            tSSL_Wait.Text = text;
            timerFehler.Start();

            ToolTipStatusText += DateTime.Now.ToString() + ": " + text + Environment.NewLine;
            toolTipStatus.SetToolTip(statusStrip1, ToolTipStatusText);
            // Every entry ends with a line break, so n entries split into n + 1 pieces, the last
            // one empty.
            substring = ToolTipStatusText.Split(new string[] { "\r\n" }, StringSplitOptions.None);
            // From 20 entries on, the oldest entry is dropped: 20 entries give 21 pieces, rebuilt
            // from pieces 1 to 19, leaving 19 entries. The tooltip was already set above, so the
            // shorter history appears with the next message.
            if (substring.Length > 20)
            {
                ToolTipStatusText = "";
                for (var i = 1; i < substring.Length - 1; i++)
                { ToolTipStatusText += substring[i] + Environment.NewLine; }
            }
        }

        /// <summary>
        /// Shows a progress text that stays until replaced; the timer is stopped so a pending clear
        /// does not erase it.
        /// </summary>
        private void set_StatusStripText(string text)
        {
            tSSL_Wait.Text = text;
            tSSL_Wait.BackColor = System.Drawing.SystemColors.Control;
            timerFehler.Stop();
            // Repaints now, since the serial work that follows blocks the UI thread.
            Application.DoEvents();

            // An empty text clears the label without adding a history entry.
            if (text == "") { return; }

            ToolTipStatusText += DateTime.Now.ToString() + ": " + text + Environment.NewLine;
            toolTipStatus.SetToolTip(statusStrip1, ToolTipStatusText);
            substring = ToolTipStatusText.Split(new string[] { "\r\n" }, StringSplitOptions.None);
            if (substring.Length > 20)
            {
                ToolTipStatusText = "";
                for (var i = 1; i < substring.Length - 1; i++)
                { ToolTipStatusText += substring[i] + Environment.NewLine; }
            }
        }

        /// <summary>
        /// Fires once after a timed message, clears it and stops itself.
        /// </summary>
        private void timerFehler_Tick(object sender, EventArgs e)
        {
            tSSL_Wait.BackColor = System.Drawing.SystemColors.Control;
            tSSL_Wait.Text = "";
            timerFehler.Stop();
        }

        #endregion

        #region Anlagenabfrage

        /// <summary>
        /// Extracts a one-byte value from a reply: the text before the first colon ends with the
        /// unit digit, and the first character after it is the value. Any reply without these parts
        /// yields -1, which the range checks in getHoleAnlage reject.
        /// </summary>
        private int getByteAnswer(string A)
        {
            try
            {
                substring = A.Split(':');
                // Only the last character before the colon is read as the unit number, so a prefix
                // ending in "3:" gives 3; a mismatch with aktAnlage shows a message but the value
                // is still returned.
                if (Convert.ToInt32(substring[0].Remove(0, substring[0].Length - 1)) != aktAnlage)
                { MessageBox.Show(_AnlageSettings.Fehler1, _AnlageSettings.Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error); }

                // The value is the ASCII code of the first character after the colon, so a reply
                // byte 5 yields 5; bytes above 127 decode as '?' and yield 63.
                return Encoding.ASCII.GetBytes(substring[1])[0];
            }
            catch
            { return -1; }
        }

        /// <summary>
        /// Reads one unit into its object and grid row: select the unit, read the name, then six
        /// values, each checked against the range of its column.
        /// </summary>
        private void getHoleAnlage(UVPadAnlage A)
        {
            set_StatusStripText(_AnlageSettings.Meldung1 + A.AnlagenIndex.ToString() + "...");
            // Writing the unit index first tells the device which unit the following read requests
            // refer to.
            antw = HandleCommandWrite(A.com_Index, 200);
            // A failed selection leaves the row unchanged.
            if (antw.Contains("ERROR")) { return; }

            // From here replies must carry this unit's number.
            aktAnlage = A.AnlagenIndex;
            try
            {
                antw = HandleCommandRead(A.com_Name, 200);

                // The name is the text between the first colon and the line end.
                substring = antw.Split(splitChar);
                if (Convert.ToInt32(substring[0].Remove(0, substring[0].Length - 1)) != aktAnlage)
                { MessageBox.Show(_AnlageSettings.Fehler1, _AnlageSettings.Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error); }
                A.Name = substring[1];
                dGV_Anlagen[1, A.AnlagenIndex - 1].Value = A.Name;

                antw = HandleCommandRead(A.com_Empfindlichkeit, 50);
                A.Empfindlichkeit = getByteAnswer(antw);
                // 1-based values index the settings lists directly, because their element 0 is the
                // header: Empfindlichkeit 2 shows element 2, the second option. Out-of-range
                // values leave the cell as it is and mark it with Fehler9, which blocks saving in
                // b_set_Click.
                if (A.Empfindlichkeit < 1 || A.Empfindlichkeit > C_Empf.Items.Count) { dGV_Anlagen[2, A.AnlagenIndex - 1].ErrorText = _AnlageSettings.Fehler9; }
                else { dGV_Anlagen[2, A.AnlagenIndex - 1].Value = _AnlageSettings.Empfindlichkeit[A.Empfindlichkeit]; }

                antw = HandleCommandRead(A.com_Tint, 50);
                A.Tint = getByteAnswer(antw);
                // 0-based values index the combo items directly, so Tint 0 shows the first item.
                if (A.Tint < 0 || A.Tint >= C_Tint.Items.Count) { dGV_Anlagen[3, A.AnlagenIndex - 1].ErrorText = _AnlageSettings.Fehler9; }
                else { dGV_Anlagen[3, A.AnlagenIndex - 1].Value = C_Tint.Items[A.Tint]; }

                antw = HandleCommandRead(A.com_Wirkfunktion, 50);
                A.Wirkfunktion = getByteAnswer(antw);
                if (A.Wirkfunktion < 1 || A.Wirkfunktion > C_WF.Items.Count) { dGV_Anlagen[4, A.AnlagenIndex - 1].ErrorText = _AnlageSettings.Fehler9; }
                else { dGV_Anlagen[4, A.AnlagenIndex - 1].Value = _AnlageSettings.Wirkfunktion[A.Wirkfunktion]; }

                antw = HandleCommandRead(A.com_Delay, 50);
                A.Delay = getByteAnswer(antw);
                if (A.Delay < 0 || A.Delay >= C_Delay.Items.Count) { dGV_Anlagen[5, A.AnlagenIndex - 1].ErrorText = _AnlageSettings.Fehler9; }
                else { dGV_Anlagen[5, A.AnlagenIndex - 1].Value = C_Delay.Items[A.Delay]; }

                antw = HandleCommandRead(A.com_Messdauer, 50);
                A.Messdauer = getByteAnswer(antw);
                if (A.Messdauer < 1 || A.Messdauer > C_Messd.Items.Count) { dGV_Anlagen[6, A.AnlagenIndex - 1].ErrorText = _AnlageSettings.Fehler9; }
                else { dGV_Anlagen[6, A.AnlagenIndex - 1].Value = _AnlageSettings.Messdauer[A.Messdauer]; }

                antw = HandleCommandRead(A.com_Gain, 50);
                A.Gain = getByteAnswer(antw);
                if (A.Gain < 0 || A.Gain >= C_Gain.Items.Count) { dGV_Anlagen[7, A.AnlagenIndex - 1].ErrorText = _AnlageSettings.Fehler9; }
                else
                {
                    // Gain is 0-based but taken from the settings list, hence the + 1 past the
                    // header.
                    dGV_Anlagen[7, A.AnlagenIndex - 1].Value = _AnlageSettings.Gain[A.Gain + 1];
                    // Gain and Tint stay editable only when Empfindlichkeit shows element 4 of its
                    // list; this is lockTable's rule for one row and is applied only when Gain was
                    // valid.
                    if (Convert.ToString(dGV_Anlagen["C_Empf", A.AnlagenIndex - 1].Value) != _AnlageSettings.Empfindlichkeit[4])
                    {
                        dGV_Anlagen["C_Gain", A.AnlagenIndex - 1].ReadOnly = true;
                        dGV_Anlagen.Rows[A.AnlagenIndex - 1].Cells[dGV_Anlagen.Columns["C_Gain"].Index].Style.ForeColor = Color.LightGray;
                        dGV_Anlagen["C_Tint", A.AnlagenIndex - 1].ReadOnly = true;
                        dGV_Anlagen.Rows[A.AnlagenIndex - 1].Cells[dGV_Anlagen.Columns["C_Tint"].Index].Style.ForeColor = Color.LightGray;
                    }
                    else
                    {
                        dGV_Anlagen["C_Gain", A.AnlagenIndex - 1].ReadOnly = false;
                        dGV_Anlagen.Rows[A.AnlagenIndex - 1].Cells[dGV_Anlagen.Columns["C_Gain"].Index].Style.ForeColor = System.Drawing.SystemColors.WindowText;
                        dGV_Anlagen["C_Tint", A.AnlagenIndex - 1].ReadOnly = false;
                        dGV_Anlagen.Rows[A.AnlagenIndex - 1].Cells[dGV_Anlagen.Columns["C_Tint"].Index].Style.ForeColor = System.Drawing.SystemColors.WindowText;
                    }
                }


                // Closes the port after each unit; the next command reopens it.
                disconnect();
            }
            catch
            {
                // An exception stops reading this unit at that point; values already filled stay
                // in the row.
                set_StatusStripText(_AnlageSettings.Fehler3 + A.AnlagenIndex.ToString(), true);
            }
        }

        /// <summary>
        /// Reads the device info block with read request 10 and an 800 ms wait, checks the
        /// firmware, and fills _DeviceInfo and the Wirkfunktion list; any failure returns false.
        /// </summary>
        private bool getUVPadInfo()
        {
            int anzahlWF = 0;
            try
            {
                //antwort in substrings zerlegen 
                antw = HandleCommandRead(10, 800);
                // Field widths in characters, 269 in total; a shorter reply makes Substring throw
                // and the method return false.
                int[] feldBreiten = { 4, 1, 1, 2, 1, 4, 4, 2, 10, 20, 20, 10, 19, 19, 19, 19, 19, 19, 19, 19, 19, 19 };
                substring = new string[feldBreiten.Length];
                int a = 0;
                for (int i = 0; i < feldBreiten.Length; i++)
                {
                    substring[i] = antw.Substring(a, feldBreiten[i]);
                    a += feldBreiten[i];
                    // Counts fields that do not start with a space.
                    if (substring[i].First() != ' ') { anzahlWF += 1; }
                }
                // Subtracting 12 takes the first twelve fields as always filled, leaving the
                // number of filled 19-character slots: for example 14 counted fields give 2.
                anzahlWF -= 12;

                //prüfen ob der UVPad die neuste version hat. falls nicht meldung ausgeben
                long softwarev = Convert.ToInt64(substring[10].Replace('.', '0'));
                // The version field has its dots turned into zeros before parsing, so "1.2.3"
                // becomes 10203, with surrounding spaces accepted; a device older than the stored
                // version gets a warning and is refused.
                if (Properties.Settings.Default.latestFirmwareVersin > softwarev)
                {
                    MessageBox.Show(_AnlageSettings.Fehler5, _AnlageSettings.Fehler, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }

                //substrings in deilnfo übergeben
                _DeviceInfo.DeviceName = substring[9].Remove(substring[9].IndexOf(' '));
                // Day and month are bytes 4 and 5, the year is byte 7 × 256 + byte 6, low byte
                // first; these bytes are fields 1 to 3 of the same reply, read raw because the
                // text turns bytes above 127 into '?'.
                _DeviceInfo.Kalibdate = new DateTime(aktuelleAntwortB[7] * 256 + aktuelleAntwortB[6],
                                                aktuelleAntwortB[5], aktuelleAntwortB[4]);
                // Names and versions end at the first space; a field without a space makes Remove
                // throw and the method return false.
                _DeviceInfo.DeviceVersion = substring[10].Remove(substring[10].IndexOf(' '));
                _DeviceInfo.SN = substring[0];
                // Only the first anzahlWF slots from field 12 onward are taken as action function
                // names.
                _DeviceInfo.WirkFunktion = new string[anzahlWF];
                //liste der wirkfunktionen anpassen falls es eine gibt
                C_WF.Items.Clear();
                // Each filled slot becomes one Wirkfunktion entry, cut at its first space.
                for (int i = 0; i < anzahlWF; i++)
                {
                    _DeviceInfo.WirkFunktion[i] = substring[12 + i].Remove(substring[12 + i].IndexOf(' '));
                    C_WF.Items.Add(_DeviceInfo.WirkFunktion[i]);
                }
                C_WF.MaxDropDownItems = anzahlWF;
                // The device's list replaces the settings' list, so later language switches use
                // it.
                _AnlageSettings.Wirkfunktion = _DeviceInfo.WirkFunktion;
                // In English the header and items are taken from _AnlageSettings.Wirkfunktion
                // instead, element 0 as header and the rest as items, as for the other columns.
                if (_AnlageSettings.isEnglisch)
                {
                    C_WF.HeaderText = _AnlageSettings.Wirkfunktion[0];
                    C_WF.ToolTipText = C_WF.HeaderText;
                    for (int i = 0; i < (_AnlageSettings.Wirkfunktion.Length - 1); i++)
                    { C_WF.Items[i] = _AnlageSettings.Wirkfunktion[i + 1]; }
                    C_WF.MaxDropDownItems = (_AnlageSettings.Wirkfunktion.Length);
                }
            }
            catch { return false; }
            return true;
        }

        /// <summary>
        /// Writes each changed unit to the device and reads it back, stopping at the first changed
        /// unit that still has a read error in its first seven columns.
        /// </summary>
        private void b_set_Click(object sender, System.EventArgs e)
        {
            panel2.Enabled = false;
            this.Cursor = Cursors.WaitCursor;
            int waitTime = 100;

            foreach (UVPadAnlage A in _UVPadAnlagen)
            {
                if (A.isChanged)
                {
                    //wenn die sicherung nicht funkx ..
                    for (int i = 0; i < 7; i++)
                    {
                        // An error blocks this unit and every unit after it; units already written
                        // stay written and keep their cleared flags.
                        if (dGV_Anlagen[i, A.AnlagenIndex - 1].ErrorText != "")
                        {
                            MessageBox.Show(_AnlageSettings.Fehler10, _AnlageSettings.Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            disconnect();
                            this.Cursor = Cursors.Default;
                            panel2.Enabled = true;
                            set_StatusStripText("");
                            return;
                        }
                    }
                    // Each unit is selected by its index byte before anything is written to it.
                    set_StatusStripText(_AnlageSettings.Meldung11 + A.AnlagenIndex.ToString() + "...");

                    //index senden falls das nicht klappt mit fehlermedung abbrechen 
                    if (HandleCommandWrite(A.com_Index, waitTime).Contains("ERROR!"))
                    {
                        set_StatusStripText(_AnlageSettings.Fehler8, true);
                    }
                    else
                    {
                        // The name command byte goes first, then the name itself as a text line.
                        if (HandleCommandWrite(A.com_Name, waitTime).Contains("ERROR!"))
                        {
                            set_StatusStripText(_AnlageSettings.Fehler8, true);
                        }
                        else
                        {
                            // The name is filled with NUL characters to 13, so "Lab" is sent as
                            // "Lab" plus ten NULs; the padding stays on A.Name until the read-back
                            // replaces it.
                            while (A.Name.Length < 13)
                            {
                                A.Name += (char)0;
                            }
                            //der name wird direkt hinter den index gesendet
                            if (HandleCommandWrite(A.Name).Contains("ERROR!"))
                            { set_StatusStripText(_AnlageSettings.Fehler8, true); }
                        }
                        // Pause after the name before the value pairs, whether or not the name was
                        // sent.
                        System.Threading.Thread.Sleep(200);

                        // Command bytes and their values alternate, so the loop below sends pairs:
                        // a command, then its value, each as one byte.
                        int[] com = { A.com_Empfindlichkeit, A.Empfindlichkeit, A.com_Tint, A.Tint, A.com_Wirkfunktion, A.Wirkfunktion,
                                       A.com_Delay, A.Delay, A.com_Messdauer, A.Messdauer , A.com_Gain , A.Gain};

                        // A failed command skips its value; failures are only reported, and the
                        // remaining pairs are still sent.
                        for (int i = 0; i < com.Length; i += 2)
                        {
                            if (HandleCommandWrite(com[i], waitTime).Contains("ERROR!"))
                            { set_StatusStripText(_AnlageSettings.Fehler8, true); }
                            else if (HandleCommandWrite(com[i + 1], waitTime).Contains("ERROR!"))
                            { set_StatusStripText(_AnlageSettings.Fehler8, true); }
                        }
                        // Reads the unit back so the row shows what the device stored; this also
                        // closes the port.
                        getHoleAnlage(A);
                    }
                    // Cleared even when a write failed; the status bar shows Fehler8 in that case.
                    A.isChanged = false;
                }
            }
            disconnect();
            this.Cursor = Cursors.Default;
            panel2.Enabled = true;
            set_StatusStripText("");
        }
        #endregion

        #region GUI Sprache ändern

        /// <summary>
        /// Switches the interface to English and remembers the choice; ignored while a search runs.
        /// </summary>
        private void b_Englisch_Click(object sender, EventArgs e)
        {
            if (bW_ConnectandTest.IsBusy)
            { return; }

            b_Englisch.Enabled = false;
            b_Deutsch.Enabled = true;
            isEnglish = true;
            // Passes the title's second word to the settings: "Tool" for "Config Tool - V …" and
            // "Config" for a title starting with the device name.
            substring = this.Text.Split(' ');
            _AnlageSettings.TextchangeLanguageF = substring[1];
            changeLanguage(isEnglish);
            // Requests new header texts and drop-down widths for the next paint, which Refresh
            // triggers at once.
            resizeDGV = true;
            dGV_Anlagen.Refresh();

            // Form1_Load reads this at the next start.
            Properties.Settings.Default.lastLanguage = "en";
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Mirror of b_Englisch_Click that switches to German.
        /// </summary>
        private void b_Deutsch_Click(object sender, EventArgs e)
        {
            if (bW_ConnectandTest.IsBusy)
            { return; }

            b_Englisch.Enabled = true;
            b_Deutsch.Enabled = false;
            isEnglish = false;
            substring = this.Text.Split(' ');
            _AnlageSettings.TextchangeLanguageF = substring[1];
            changeLanguage(isEnglish);
            resizeDGV = true;
            dGV_Anlagen.Refresh();

            Properties.Settings.Default.lastLanguage = "de";
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Translates button and label texts, replaces combo items in place by position, and
        /// refills the combo cells from the unit objects.
        /// </summary>
        private void changeLanguage(bool isEN)
        {
            foreach (Control ctr in this.Controls)
            {
                changeLText(ctr);
            }
            _AnlageSettings.isEnglisch = isEN;
            _DeviceInfo.setInfo(_AnlageSettings.isEnglisch);

            //Comboboxen leeren für neu einlesen
            for (int i = 0; i < dGV_Anlagen.Columns.Count; i++)
            {
                // Combo cells are emptied first, because a cell whose value is no longer among its
                // column's items raises a DataError.
                if (dGV_Anlagen.Columns[i].CellType == typeof(DataGridViewComboBoxCell))
                {
                    for (int v = 0; v < dGV_Anlagen.Rows.Count; v++)
                    { dGV_Anlagen[i, v].Value = System.DBNull.Value; }
                }
            }

            //Tabelle belegen
            string[] Liste = _AnlageSettings.TInt;
            C_Tint.HeaderText = Liste[0];
            C_Tint.ToolTipText = C_Tint.HeaderText;
            // Items are replaced at their positions, so counts stay the same and stored indexes
            // keep pointing at the same option; Tint entries get no padding here.
            for (int i = 0; i < (Liste.Length - 1); i++)
            { C_Tint.Items[i] = Liste[i + 1]; }
            C_Tint.MaxDropDownItems = Liste.Length;

            Liste = _AnlageSettings.Empfindlichkeit;
            C_Empf.HeaderText = Liste[0];
            C_Empf.ToolTipText = C_Empf.HeaderText;
            for (int i = 0; i < (Liste.Length - 1); i++)
            { C_Empf.Items[i] = Liste[i + 1]; }
            C_Empf.MaxDropDownItems = Liste.Length;

            Liste = _AnlageSettings.Wirkfunktion;
            C_WF.HeaderText = Liste[0];
            C_WF.ToolTipText = C_WF.HeaderText;
            for (int i = 0; i < (Liste.Length - 1); i++)
            { C_WF.Items[i] = Liste[i + 1]; }
            C_WF.MaxDropDownItems = Liste.Length;

            // Delay only changes its header; its numeric items are kept.
            Liste = _AnlageSettings.DelayMax;
            C_Delay.HeaderText = Liste[0];
            C_Delay.ToolTipText = C_Delay.HeaderText;

            Liste = _AnlageSettings.Gain;
            C_Gain.HeaderText = Liste[0];
            C_Gain.ToolTipText = C_Gain.HeaderText;
            for (int i = 0; i < (Liste.Length - 1); i++)
            { C_Gain.Items[i] = Liste[i + 1]; }
            C_Gain.MaxDropDownItems = Liste.Length;

            Liste = _AnlageSettings.Messdauer;
            C_Messd.HeaderText = Liste[0];
            C_Messd.ToolTipText = C_Messd.HeaderText;
            for (int i = 0; i < (Liste.Length - 1); i++)
            { C_Messd.Items[i] = Liste[i + 1]; }
            C_Messd.MaxDropDownItems = Liste.Length;

            C_Name.HeaderText = _AnlageSettings.Name;
            C_Name.ToolTipText = C_Name.HeaderText;
            C_Index.HeaderText = _AnlageSettings.Anlage;
            C_Index.ToolTipText = C_Index.HeaderText;


            // The cells are refilled from the stored values with the same mappings and ranges
            // used when reading; a value read as invalid leaves its cell empty.
            if (comConnect)
            {
                foreach (UVPadAnlage A in _UVPadAnlagen)
                {
                    int i = A.AnlagenIndex - 1;
                    if (A.Empfindlichkeit >= 1 && A.Empfindlichkeit <= C_Empf.Items.Count) { dGV_Anlagen[2, i].Value = _AnlageSettings.Empfindlichkeit[A.Empfindlichkeit]; }
                    if (A.Tint >= 0 && A.Tint < C_Tint.Items.Count) { dGV_Anlagen[3, i].Value = C_Tint.Items[A.Tint]; }
                    if (A.Wirkfunktion >= 1 && A.Wirkfunktion <= C_WF.Items.Count) { dGV_Anlagen[4, i].Value = _AnlageSettings.Wirkfunktion[A.Wirkfunktion]; }
                    if (A.Delay >= 0 && A.Delay < C_Delay.Items.Count) { dGV_Anlagen[5, i].Value = C_Delay.Items[A.Delay]; }
                    if (A.Messdauer >= 1 && A.Messdauer <= C_Messd.Items.Count) { dGV_Anlagen[6, i].Value = _AnlageSettings.Messdauer[A.Messdauer]; }
                    if (A.Gain >= 0 && A.Gain < C_Gain.Items.Count) { dGV_Anlagen[7, i].Value = _AnlageSettings.Gain[A.Gain + 1]; }
                }
            }
            setToolTip();
        }

        /// <summary>
        /// Walks the control tree: buttons and labels get a translated text, other controls are
        /// searched for children.
        /// </summary>
        private void changeLText(Control c)
        {
            foreach (Control ctrl in c.Controls)
            {
                if (ctrl.GetType() == typeof(Button) || ctrl.GetType() == typeof(Label) || ctrl.GetType() == typeof(ToolStripStatusLabel))
                {
                    // The text is written to TextchangeLanguageF and read back; when it reads back
                    // as "?ERRORTEXT?", the control keeps its text.
                    _AnlageSettings.TextchangeLanguageF = ctrl.Text;
                    if (_AnlageSettings.TextchangeLanguageF != "?ERRORTEXT?")
                    { ctrl.Text = _AnlageSettings.TextchangeLanguageF; }
                }
                else { changeLText(ctrl); }
            }
        }

        #endregion

        /// <summary>
        /// Toggles the info window, centring it over the main window when it opens.
        /// </summary>
        private void b_info_Click(object sender, EventArgs e)
        {
            if (_DeviceInfo.Visible)
            {
                _DeviceInfo.Hide();
                return;
            }
            if (!_DeviceInfo.Visible)
            { _DeviceInfo.Show(); }

            // Example: main window at (100, 100) sized 1200 × 450 and info window 400 × 300 gives
            // (100 + 600 − 200, 100 + 225 − 150) = (500, 175).
            Point p = new Point(Location.X + Size.Width / 2 - _DeviceInfo.Size.Width / 2, Location.Y + Size.Height/2  - _DeviceInfo.Size.Height / 2);
            _DeviceInfo.Location = p;
        }

        /// <summary>
        /// A click outside the grid removes its selection highlight.
        /// </summary>
        private void panel2_Click(object sender, EventArgs e)
        {
            dGV_Anlagen.ClearSelection();
        }

        private void tableLayoutPanel1_Click(object sender, EventArgs e)
        {
            dGV_Anlagen.ClearSelection();
        }

        /// <summary>
        /// Gain and Tint are editable only in rows whose Empfindlichkeit cell shows element 4 of
        /// the settings list; in other rows both cells become read-only and grey.
        /// </summary>
        private void lockTable()
        {
            string empf = _AnlageSettings.Empfindlichkeit[4];
            for (int i = 0; i < dGV_Anlagen.RowCount; i++)
            {
                if (Convert.ToString(dGV_Anlagen["C_Empf", i].Value) != empf)
                {
                    dGV_Anlagen["C_Gain", i].ReadOnly = true;
                    dGV_Anlagen.Rows[i].Cells[dGV_Anlagen.Columns["C_Gain"].Index].Style.ForeColor = Color.LightGray;
                    dGV_Anlagen["C_Tint", i].ReadOnly = true;
                    dGV_Anlagen.Rows[i].Cells[dGV_Anlagen.Columns["C_Tint"].Index].Style.ForeColor = Color.LightGray;
                }
                else
                {
                    dGV_Anlagen["C_Gain", i].ReadOnly = false;
                    dGV_Anlagen.Rows[i].Cells[dGV_Anlagen.Columns["C_Gain"].Index].Style.ForeColor = System.Drawing.SystemColors.WindowText;
                    dGV_Anlagen["C_Tint", i].ReadOnly = false;
                    dGV_Anlagen.Rows[i].Cells[dGV_Anlagen.Columns["C_Tint"].Index].Style.ForeColor = System.Drawing.SystemColors.WindowText;
                }
            }
        }

        /// <summary>
        /// Shows Fehler7 when a locked cell is clicked; the index column is read-only too, so
        /// clicking it also shows the message.
        /// </summary>
        private void dGV_Anlagen_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) { return; }
            if (dGV_Anlagen.Rows[e.RowIndex].Cells[e.ColumnIndex].ReadOnly)
            { set_StatusStripText(_AnlageSettings.Fehler7, true); }
        }

        private void timerConnect_Tick(object sender, EventArgs e)
        {
        }

        private void dGV_Anlagen_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
        }
    }
}
