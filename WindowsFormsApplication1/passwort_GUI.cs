/*
 * When OK is clicked or Enter pressed, compares the typed text with passwort_gui, which the caller
 * sets, stores the outcome in psw_ok and closes the form. Closing it any other way leaves psw_ok
 * as it was.
 */
using System;
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    /// <summary>
    /// Admin password dialog. psw_ok is true only when the typed text equals passwort_gui.
    /// </summary>
    public class passwort_GUI : Form
    {
        public string passwort_gui = "";
        public string sprache = "DE";
        public bool psw_ok = false;

        private Label lbl_Passwort;
        private TextBox textBox_Passwort;
        private Button btn_OK;

        public passwort_GUI()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lbl_Passwort = new Label();
            this.textBox_Passwort = new TextBox();
            this.btn_OK = new Button();

            this.lbl_Passwort.Location = new System.Drawing.Point(12, 15);
            this.lbl_Passwort.Size = new System.Drawing.Size(70, 20);

            this.textBox_Passwort.Location = new System.Drawing.Point(85, 12);
            this.textBox_Passwort.Size = new System.Drawing.Size(150, 20);
            this.textBox_Passwort.UseSystemPasswordChar = true;

            this.btn_OK.Location = new System.Drawing.Point(160, 42);
            this.btn_OK.Size = new System.Drawing.Size(75, 23);
            this.btn_OK.Text = "OK";
            this.btn_OK.Click += new EventHandler(this.btn_OK_Click);

            this.AcceptButton = this.btn_OK;
            this.ClientSize = new System.Drawing.Size(250, 75);
            this.Controls.Add(this.lbl_Passwort);
            this.Controls.Add(this.textBox_Passwort);
            this.Controls.Add(this.btn_OK);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Load += new EventHandler(this.passwort_GUI_Load);
        }

        private void passwort_GUI_Load(object sender, EventArgs e)
        {
            // Only the label differs by language; any sprache other than "EN" gives German.
            if (sprache == "EN")
            {
                this.Text = "Administrator";
                lbl_Passwort.Text = "Password:";
            }
            else
            {
                this.Text = "Administrator";
                lbl_Passwort.Text = "Passwort:";
            }
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            // Ordinal, case-sensitive equality with no trimming.
            psw_ok = textBox_Passwort.Text == passwort_gui;
            this.Close();
        }
    }
}
