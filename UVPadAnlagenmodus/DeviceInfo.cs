/*
 * Shows the connected device's data in one label that fills a tool window. The caller fills the
 * public fields and then calls setInfo, which builds the text in German or English, so later
 * changes to the fields show only after the next setInfo. A close by the user only hides the
 * window, so the same instance is used again.
 */
using System;
using System.Windows.Forms;

namespace UVPadAnlagenmodus
{
    /// <summary>
    /// Window with the connected device's data; the Info button shows and hides it.
    /// </summary>
    public class DeviceInfo : Form
    {
        public string Software = "";
        public string DeviceName = "";
        public string SN = "";
        /// <summary>
        /// Stays at DateTime.MinValue until it is set, and is then printed as the first day of year
        /// 1.
        /// </summary>
        public DateTime Kalibdate;
        public string DeviceVersion = "";
        /// <summary>
        /// Joined with commas by setInfo; with the empty default nothing follows the label.
        /// </summary>
        public string[] WirkFunktion = new string[0];

        private Label l_Info;

        public DeviceInfo()
        {
            this.l_Info = new Label();
            this.l_Info.Dock = DockStyle.Fill;
            this.l_Info.Padding = new Padding(10);
            this.ClientSize = new System.Drawing.Size(400, 300);
            this.Controls.Add(this.l_Info);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.ShowInTaskbar = false;
            // With a manual start position, placing the window is left to whoever shows it; no
            // Location is set here.
            this.StartPosition = FormStartPosition.Manual;
            this.FormClosing += new FormClosingEventHandler(this.DeviceInfo_FormClosing);
        }

        public void setInfo(bool english)
        {
            this.Text = english ? "Device information" : "Geräteinformationen";
            // In "MM/dd/yyyy" the slash is the current culture's date separator, so on a German
            // system the English text shows dots as well.
            l_Info.Text = (english ? "Software version: " : "Softwareversion: ") + Software + Environment.NewLine
                + (english ? "Device: " : "Gerät: ") + DeviceName + Environment.NewLine
                + (english ? "Serial number: " : "Seriennummer: ") + SN + Environment.NewLine
                + (english ? "Calibration date: " : "Kalibrierdatum: ") + Kalibdate.ToString(english ? "MM/dd/yyyy" : "dd.MM.yyyy") + Environment.NewLine
                + (english ? "Firmware version: " : "Firmwareversion: ") + DeviceVersion + Environment.NewLine
                + (english ? "Action functions: " : "Wirkfunktionen: ") + string.Join(", ", WirkFunktion);
        }

        private void DeviceInfo_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closed by the user, the window is only hidden, so the Info button can show it again.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
        }
    }
}
