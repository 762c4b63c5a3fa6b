/*
 * Lays out a fixed-size dialog in code whose OK and Cancel buttons close it with DialogResult.OK
 * or DialogResult.Cancel, and Enter and Esc do the same through AcceptButton and CancelButton. The
 * message label and the port list are public, so the caller can fill them and read the choice
 * back.
 */
using System.Windows.Forms;

namespace UVPadAnlagenmodus
{
    /// <summary>
    /// Port dialog after a cancelled search: a message, the list of ports, OK and Cancel.
    /// </summary>
    public class ConnectCOM : Form
    {
        public Label l_NewsText;
        public ComboBox cB_COMPorts;
        private Button b_OK;
        private Button b_Abbrechen;

        public ConnectCOM()
        {
            this.l_NewsText = new Label();
            this.cB_COMPorts = new ComboBox();
            this.b_OK = new Button();
            this.b_Abbrechen = new Button();

            this.l_NewsText.Location = new System.Drawing.Point(12, 12);
            this.l_NewsText.Size = new System.Drawing.Size(320, 40);

            // DropDownList accepts only listed entries, so the selection is one of the added ports
            // or nothing at all; with an empty list SelectedItem stays null.
            this.cB_COMPorts.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cB_COMPorts.Location = new System.Drawing.Point(12, 58);
            this.cB_COMPorts.Size = new System.Drawing.Size(150, 21);

            // Setting DialogResult on the button makes a click close a dialog shown with
            // ShowDialog, with no Click handler needed.
            this.b_OK.DialogResult = DialogResult.OK;
            this.b_OK.Location = new System.Drawing.Point(176, 92);
            this.b_OK.Size = new System.Drawing.Size(75, 23);
            this.b_OK.Text = "OK";

            this.b_Abbrechen.DialogResult = DialogResult.Cancel;
            this.b_Abbrechen.Location = new System.Drawing.Point(257, 92);
            this.b_Abbrechen.Size = new System.Drawing.Size(75, 23);
            // The caption is fixed in English; no code here translates it.
            this.b_Abbrechen.Text = "Cancel";

            this.AcceptButton = this.b_OK;
            this.CancelButton = this.b_Abbrechen;
            this.ClientSize = new System.Drawing.Size(345, 127);
            this.Controls.Add(this.l_NewsText);
            this.Controls.Add(this.cB_COMPorts);
            this.Controls.Add(this.b_OK);
            this.Controls.Add(this.b_Abbrechen);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "COM";
        }
    }
}
