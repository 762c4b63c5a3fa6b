/*
 * The caption and the Cancel text are set at Load from sprache, so sprache has to be assigned
 * before the form is shown. The comment comes in through the static userKommentar and goes out
 * through GUI.kommentarUebergabe, which FormClosing sets on every way of closing.
 */
using System;
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    /// <summary>
    /// Comment dialog of a measurement. OK hands the typed text to GUI.kommentarUebergabe,
    /// Cancel (or closing) hands userKommentar back unchanged.
    /// </summary>
    public class comment_GUI : Form
    {
        /// <summary>
        /// Static, so every instance shares it and it outlives each dialog.
        /// </summary>
        public static string userKommentar { get; set; }
        public string sprache = "DE";

        private TextBox textBox_Kommentar;
        private Button btn_OK;
        private Button btn_Abbrechen;

        public comment_GUI()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.textBox_Kommentar = new TextBox();
            this.btn_OK = new Button();
            this.btn_Abbrechen = new Button();

            this.textBox_Kommentar.Location = new System.Drawing.Point(12, 12);
            this.textBox_Kommentar.Size = new System.Drawing.Size(300, 20);

            this.btn_OK.DialogResult = DialogResult.OK;
            this.btn_OK.Location = new System.Drawing.Point(156, 42);
            this.btn_OK.Size = new System.Drawing.Size(75, 23);
            this.btn_OK.Text = "OK";

            this.btn_Abbrechen.DialogResult = DialogResult.Cancel;
            this.btn_Abbrechen.Location = new System.Drawing.Point(237, 42);
            this.btn_Abbrechen.Size = new System.Drawing.Size(75, 23);

            this.AcceptButton = this.btn_OK;
            this.CancelButton = this.btn_Abbrechen;
            this.ClientSize = new System.Drawing.Size(325, 75);
            this.Controls.Add(this.textBox_Kommentar);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.btn_Abbrechen);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Load += new EventHandler(this.comment_GUI_Load);
            this.FormClosing += new FormClosingEventHandler(this.comment_GUI_FormClosing);
        }

        private void comment_GUI_Load(object sender, EventArgs e)
        {
            textBox_Kommentar.Text = userKommentar;
            // Any value other than exactly "EN", including "en", gives the German texts.
            if (sprache == "EN")
            {
                this.Text = "Comment";
                btn_Abbrechen.Text = "Cancel";
            }
            else
            {
                this.Text = "Kommentar";
                btn_Abbrechen.Text = "Abbrechen";
            }
        }

        private void comment_GUI_FormClosing(object sender, FormClosingEventArgs e)
        {
            // FormClosing also runs when the window is closed through the title bar; a null
            // userKommentar passes through as null.
            if (this.DialogResult == DialogResult.OK) GUI.kommentarUebergabe = textBox_Kommentar.Text;
            else GUI.kommentarUebergabe = userKommentar;
        }
    }
}
