namespace UVPadAnlagenmodus
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;



        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.b_Connect = new System.Windows.Forms.Button();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tSSL_Wait = new System.Windows.Forms.ToolStripStatusLabel();
            this.tSSL_SerN = new System.Windows.Forms.ToolStripStatusLabel();
            this.tSSL_Comport = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.mSerialPortControl = new System.IO.Ports.SerialPort(this.components);
            this.timerFehler = new System.Windows.Forms.Timer(this.components);
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.b_set = new System.Windows.Forms.Button();
            this.b_info = new System.Windows.Forms.Button();
            this.b_Deutsch = new System.Windows.Forms.Button();
            this.b_Englisch = new System.Windows.Forms.Button();
            this.dGV_Anlagen = new System.Windows.Forms.DataGridView();
            this.C_Index = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.C_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.C_Empf = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.C_Tint = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.C_WF = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.C_Delay = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.C_Messd = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.C_Gain = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.cMS_Tint = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.panel2 = new System.Windows.Forms.Panel();
            this.cMS_MessgInfo = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolTipStatus = new System.Windows.Forms.ToolTip(this.components);
            this.timerConnect = new System.Windows.Forms.Timer(this.components);
            this.bW_ConnectandTest = new System.ComponentModel.BackgroundWorker();
            this.statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGV_Anlagen)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // b_Connect
            // 
            this.b_Connect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.b_Connect.Location = new System.Drawing.Point(4, 4);
            this.b_Connect.Margin = new System.Windows.Forms.Padding(4);
            this.b_Connect.Name = "b_Connect";
            this.b_Connect.Size = new System.Drawing.Size(186, 42);
            this.b_Connect.TabIndex = 3;
            this.b_Connect.Text = "Verbinden";
            this.b_Connect.UseVisualStyleBackColor = true;
            this.b_Connect.Click += new System.EventHandler(this.b_Connect_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.BackColor = System.Drawing.SystemColors.Control;
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tSSL_Wait,
            this.tSSL_SerN,
            this.tSSL_Comport,
            this.toolStripStatusLabel1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 397);
            this.statusStrip1.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Padding = new System.Windows.Forms.Padding(1, 0, 19, 0);
            this.statusStrip1.Size = new System.Drawing.Size(1184, 22);
            this.statusStrip1.TabIndex = 9;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // tSSL_Wait
            // 
            this.tSSL_Wait.Name = "tSSL_Wait";
            this.tSSL_Wait.Size = new System.Drawing.Size(1164, 17);
            this.tSSL_Wait.Spring = true;
            this.tSSL_Wait.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tSSL_SerN
            // 
            this.tSSL_SerN.BackColor = System.Drawing.SystemColors.ControlLight;
            this.tSSL_SerN.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom)));
            this.tSSL_SerN.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.tSSL_SerN.Name = "tSSL_SerN";
            this.tSSL_SerN.Size = new System.Drawing.Size(4, 17);
            this.tSSL_SerN.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tSSL_SerN.Visible = false;
            // 
            // tSSL_Comport
            // 
            this.tSSL_Comport.BackColor = System.Drawing.SystemColors.ControlLight;
            this.tSSL_Comport.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom)));
            this.tSSL_Comport.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.tSSL_Comport.Name = "tSSL_Comport";
            this.tSSL_Comport.Size = new System.Drawing.Size(4, 17);
            this.tSSL_Comport.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tSSL_Comport.Visible = false;
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(0, 17);
            // 
            // timerFehler
            // 
            this.timerFehler.Interval = 5000;
            this.timerFehler.Tick += new System.EventHandler(this.timerFehler_Tick);
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(27, 10);
            this.splitContainer2.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.tableLayoutPanel1);
            this.splitContainer2.Panel1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.splitContainer2.Panel1MinSize = 55;
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.dGV_Anlagen);
            this.splitContainer2.Panel2.Enabled = false;
            this.splitContainer2.Panel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.splitContainer2.Panel2.Padding = new System.Windows.Forms.Padding(5, 5, 10, 0);
            this.splitContainer2.Panel2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.splitContainer2.Size = new System.Drawing.Size(1130, 377);
            this.splitContainer2.SplitterDistance = 55;
            this.splitContainer2.SplitterWidth = 5;
            this.splitContainer2.TabIndex = 0;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 8;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20.33619F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20.33619F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15.9855F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 36.91497F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 6.427159F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.b_Connect, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.pictureBox1, 7, 0);
            this.tableLayoutPanel1.Controls.Add(this.b_set, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.b_info, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.b_Deutsch, 6, 0);
            this.tableLayoutPanel1.Controls.Add(this.b_Englisch, 5, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.MaximumSize = new System.Drawing.Size(0, 50);
            this.tableLayoutPanel1.MinimumSize = new System.Drawing.Size(0, 50);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1130, 50);
            this.tableLayoutPanel1.TabIndex = 21;
            this.tableLayoutPanel1.Click += new System.EventHandler(this.tableLayoutPanel1_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.pictureBox1.Image = global::UVPadAnlagenmodus.Properties.Resources.logo_45px1;
            this.pictureBox1.Location = new System.Drawing.Point(1038, 3);
            this.pictureBox1.MaximumSize = new System.Drawing.Size(0, 60);
            this.pictureBox1.MinimumSize = new System.Drawing.Size(86, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(89, 44);
            this.pictureBox1.TabIndex = 20;
            this.pictureBox1.TabStop = false;
            // 
            // b_set
            // 
            this.b_set.Dock = System.Windows.Forms.DockStyle.Fill;
            this.b_set.Enabled = false;
            this.b_set.Location = new System.Drawing.Point(543, 3);
            this.b_set.Name = "b_set";
            this.b_set.Size = new System.Drawing.Size(346, 44);
            this.b_set.TabIndex = 18;
            this.b_set.Tag = "";
            this.b_set.Text = "Anlagen speichern";
            this.b_set.UseVisualStyleBackColor = true;
            this.b_set.Click += new System.EventHandler(this.b_set_Click);
            // 
            // b_info
            // 
            this.b_info.Dock = System.Windows.Forms.DockStyle.Fill;
            this.b_info.Enabled = false;
            this.b_info.Location = new System.Drawing.Point(197, 3);
            this.b_info.Name = "b_info";
            this.b_info.Size = new System.Drawing.Size(188, 44);
            this.b_info.TabIndex = 19;
            this.b_info.Text = "Informationen";
            this.b_info.UseVisualStyleBackColor = true;
            this.b_info.Click += new System.EventHandler(this.b_info_Click);
            // 
            // b_Deutsch
            // 
            this.b_Deutsch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.b_Deutsch.Enabled = false;
            this.b_Deutsch.Location = new System.Drawing.Point(997, 9);
            this.b_Deutsch.Margin = new System.Windows.Forms.Padding(3, 9, 3, 9);
            this.b_Deutsch.Name = "b_Deutsch";
            this.b_Deutsch.Size = new System.Drawing.Size(35, 32);
            this.b_Deutsch.TabIndex = 1;
            this.b_Deutsch.Text = "DE";
            this.b_Deutsch.UseVisualStyleBackColor = true;
            this.b_Deutsch.Click += new System.EventHandler(this.b_Deutsch_Click);
            // 
            // b_Englisch
            // 
            this.b_Englisch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.b_Englisch.Location = new System.Drawing.Point(956, 9);
            this.b_Englisch.Margin = new System.Windows.Forms.Padding(3, 9, 3, 9);
            this.b_Englisch.Name = "b_Englisch";
            this.b_Englisch.Size = new System.Drawing.Size(35, 32);
            this.b_Englisch.TabIndex = 0;
            this.b_Englisch.Text = "EN";
            this.b_Englisch.UseVisualStyleBackColor = true;
            this.b_Englisch.Click += new System.EventHandler(this.b_Englisch_Click);
            // 
            // dGV_Anlagen
            // 
            this.dGV_Anlagen.AllowUserToAddRows = false;
            this.dGV_Anlagen.AllowUserToDeleteRows = false;
            this.dGV_Anlagen.AllowUserToResizeRows = false;
            this.dGV_Anlagen.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dGV_Anlagen.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dGV_Anlagen.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dGV_Anlagen.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dGV_Anlagen.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dGV_Anlagen.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dGV_Anlagen.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.C_Index,
            this.C_Name,
            this.C_Empf,
            this.C_Tint,
            this.C_WF,
            this.C_Delay,
            this.C_Messd,
            this.C_Gain});
            this.dGV_Anlagen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dGV_Anlagen.Location = new System.Drawing.Point(5, 5);
            this.dGV_Anlagen.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.dGV_Anlagen.Name = "dGV_Anlagen";
            this.dGV_Anlagen.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dGV_Anlagen.RowHeadersVisible = false;
            this.dGV_Anlagen.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dGV_Anlagen.Size = new System.Drawing.Size(1115, 312);
            this.dGV_Anlagen.TabIndex = 0;
            this.dGV_Anlagen.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dGV_Anlagen_CellClick);
            this.dGV_Anlagen.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dGV_Anlagen_CellDoubleClick);
            this.dGV_Anlagen.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dGV_Anlagen_CellEndEdit);
            this.dGV_Anlagen.Paint += new System.Windows.Forms.PaintEventHandler(this.dGV_Anlagen_Paint);
            // 
            // C_Index
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.C_Index.DefaultCellStyle = dataGridViewCellStyle2;
            this.C_Index.FillWeight = 60F;
            this.C_Index.HeaderText = "Anlagen Index";
            this.C_Index.Name = "C_Index";
            this.C_Index.ReadOnly = true;
            this.C_Index.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.C_Index.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // C_Name
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.C_Name.DefaultCellStyle = dataGridViewCellStyle3;
            this.C_Name.FillWeight = 110F;
            this.C_Name.HeaderText = "Name";
            this.C_Name.MaxInputLength = 10;
            this.C_Name.Name = "C_Name";
            this.C_Name.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.C_Name.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // C_Empf
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.C_Empf.DefaultCellStyle = dataGridViewCellStyle4;
            this.C_Empf.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.ComboBox;
            this.C_Empf.DisplayStyleForCurrentCellOnly = true;
            this.C_Empf.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.C_Empf.HeaderText = "Empfindlichkeit";
            this.C_Empf.MaxDropDownItems = 4;
            this.C_Empf.Name = "C_Empf";
            this.C_Empf.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // C_Tint
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.C_Tint.DefaultCellStyle = dataGridViewCellStyle5;
            this.C_Tint.DisplayStyleForCurrentCellOnly = true;
            this.C_Tint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.C_Tint.HeaderText = "Tint";
            this.C_Tint.Name = "C_Tint";
            this.C_Tint.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // C_WF
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.C_WF.DefaultCellStyle = dataGridViewCellStyle6;
            this.C_WF.DisplayStyleForCurrentCellOnly = true;
            this.C_WF.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.C_WF.HeaderText = "Wirkfunktion";
            this.C_WF.Items.AddRange(new object[] {
            "1",
            "2",
            "3"});
            this.C_WF.Name = "C_WF";
            this.C_WF.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // C_Delay
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.C_Delay.DefaultCellStyle = dataGridViewCellStyle7;
            this.C_Delay.DisplayStyleForCurrentCellOnly = true;
            this.C_Delay.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.C_Delay.HeaderText = "Delay";
            this.C_Delay.Name = "C_Delay";
            this.C_Delay.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // C_Messd
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.C_Messd.DefaultCellStyle = dataGridViewCellStyle8;
            this.C_Messd.DisplayStyleForCurrentCellOnly = true;
            this.C_Messd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.C_Messd.HeaderText = "Messdauer";
            this.C_Messd.Name = "C_Messd";
            this.C_Messd.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // C_Gain
            // 
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.C_Gain.DefaultCellStyle = dataGridViewCellStyle9;
            this.C_Gain.DisplayStyleForCurrentCellOnly = true;
            this.C_Gain.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.C_Gain.HeaderText = "Gain";
            this.C_Gain.Name = "C_Gain";
            this.C_Gain.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // cMS_Tint
            // 
            this.cMS_Tint.Name = "cMS_Tint";
            this.cMS_Tint.Size = new System.Drawing.Size(61, 4);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.splitContainer2);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(27, 10, 27, 10);
            this.panel2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.panel2.Size = new System.Drawing.Size(1184, 397);
            this.panel2.TabIndex = 17;
            this.panel2.Click += new System.EventHandler(this.panel2_Click);
            // 
            // cMS_MessgInfo
            // 
            this.cMS_MessgInfo.Name = "cMS_MessgInfo";
            this.cMS_MessgInfo.Size = new System.Drawing.Size(61, 4);
            // 
            // timerConnect
            // 
            this.timerConnect.Interval = 1;
            this.timerConnect.Tick += new System.EventHandler(this.timerConnect_Tick);
            // 
            // bW_ConnectandTest
            // 
            this.bW_ConnectandTest.WorkerReportsProgress = true;
            this.bW_ConnectandTest.WorkerSupportsCancellation = true;
            this.bW_ConnectandTest.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bW_ConnectandTest_DoWork);
            this.bW_ConnectandTest.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bW_ConnectandTest_ProgressChanged);
            this.bW_ConnectandTest.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bW_ConnectandTest_RunWorkerCompleted);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(1184, 419);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.statusStrip1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.MaximizeBox = false;
            this.MinimumSize = new System.Drawing.Size(710, 366);
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "UVpad Config Tool";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.Resize += new System.EventHandler(this.Form1_Resize);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGV_Anlagen)).EndInit();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button b_Connect;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel tSSL_Wait;
        private System.Windows.Forms.ToolStripStatusLabel tSSL_Comport;
        private System.IO.Ports.SerialPort mSerialPortControl;
        private System.Windows.Forms.Timer timerFehler;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.DataGridView dGV_Anlagen;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.DataGridViewTextBoxColumn C_Index;
        private System.Windows.Forms.DataGridViewTextBoxColumn C_Name;
        private System.Windows.Forms.ContextMenuStrip cMS_Tint;
        private System.Windows.Forms.Button b_Deutsch;
        private System.Windows.Forms.Button b_Englisch;
        private System.Windows.Forms.DataGridViewComboBoxColumn C_Empf;
        private System.Windows.Forms.DataGridViewComboBoxColumn C_Tint;
        private System.Windows.Forms.DataGridViewComboBoxColumn C_WF;
        private System.Windows.Forms.DataGridViewComboBoxColumn C_Delay;
        private System.Windows.Forms.DataGridViewComboBoxColumn C_Messd;
        private System.Windows.Forms.DataGridViewComboBoxColumn C_Gain;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.Button b_set;
        private System.Windows.Forms.Button b_info;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.ContextMenuStrip cMS_MessgInfo;
        private System.Windows.Forms.ToolTip toolTipStatus;
        private System.Windows.Forms.ToolStripStatusLabel tSSL_SerN;
        private System.Windows.Forms.Timer timerConnect;
        private System.ComponentModel.BackgroundWorker bW_ConnectandTest;
    }
}
