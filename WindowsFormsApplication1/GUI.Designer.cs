namespace WindowsFormsApplication1
{
    using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
    public partial class GUI : System.Windows.Forms.Form
    {   
        private System.IO.Ports.SerialPort serialPort1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.DataVisualization.Charting.Chart chartSpectrum;
        private System.Windows.Forms.DataVisualization.Charting.Chart chartSpectrum2;
        private System.Windows.Forms.DataVisualization.Charting.Chart chartSpectrum3;
        private System.Windows.Forms.DataVisualization.Charting.Chart chartSpectrum4;
          
        private System.Windows.Forms.Button btnFormatieren;
        private System.Windows.Forms.Button btnVerbinden;
        private System.Windows.Forms.Button btnScope;
        private System.Windows.Forms.Button btnKalib;
        private System.Windows.Forms.Button btnAnlagenmode;
        private System.Windows.Forms.Button btnUncheck;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.PictureBox pictureBox1;

        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Export_Marker;
        private System.Windows.Forms.DataGridViewTextBoxColumn Messung;
        private System.Windows.Forms.DataGridViewTextBoxColumn Gesamt_BesSt;
        private System.Windows.Forms.DataGridViewTextBoxColumn VIS_GesBesSt;
        private System.Windows.Forms.DataGridViewTextBoxColumn UVA_BesSt;
        private System.Windows.Forms.DataGridViewTextBoxColumn UVB_BesSt;
        private System.Windows.Forms.DataGridViewTextBoxColumn UVC_GesSt;
        private System.Windows.Forms.DataGridViewTextBoxColumn Gesamt_BesDo;
        private System.Windows.Forms.DataGridViewTextBoxColumn VIS_BesDo;
        private System.Windows.Forms.DataGridViewTextBoxColumn UVA_BesDo;
        private System.Windows.Forms.DataGridViewTextBoxColumn UVB_GesDo;
        private System.Windows.Forms.DataGridViewTextBoxColumn UVC_GesDo;
        private System.Windows.Forms.DataGridViewTextBoxColumn Integrationszeit;        
        private System.Windows.Forms.DataGridViewTextBoxColumn Aussteuerung;
        private System.Windows.Forms.DataGridViewTextBoxColumn Messdauer;
        private System.Windows.Forms.DataGridViewTextBoxColumn Kommentar;

        private System.Windows.Forms.Label lblBesStaerke;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox textBox_ymax;
        private System.Windows.Forms.TextBox textBox_ymin;
        private System.Windows.Forms.TextBox textBox_xmax;
        private System.Windows.Forms.TextBox textBox_xmin;
        private System.Windows.Forms.Label lbl_yAchse;
        private System.Windows.Forms.Label lbl_max_chart2;
        private System.Windows.Forms.Label lbl_min_chart2;
        private System.Windows.Forms.Label lbl_xAchse;

        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox textBox_VIS_Emax;
        private System.Windows.Forms.TextBox textBox_UVC_Emax;
        private System.Windows.Forms.TextBox textBox_UVB_Emax;
        private System.Windows.Forms.TextBox textBox_UVA_Emax;
        private System.Windows.Forms.TextBox textBox_Gesamt_Emax;
        private System.Windows.Forms.Label lblDosis;
        private System.Windows.Forms.Label lblEmax;
        private System.Windows.Forms.Label lblVIS;
        private System.Windows.Forms.Label lblUVC;
        private System.Windows.Forms.Label lblUVB;
        private System.Windows.Forms.Label lblUVA;
        private System.Windows.Forms.Label lblGesamt;
        private System.Windows.Forms.TextBox textBox_VIS_Dosis;
        private System.Windows.Forms.TextBox textBox_UVC_Dosis;
        private System.Windows.Forms.TextBox textBox_UVB_Dosis;
        private System.Windows.Forms.TextBox textBox_UVA_Dosis;
        private System.Windows.Forms.TextBox textBox_Gesamt_Dosis;
        private Button btnExport_Alle;
        private Button btnCharts;

        private Label lblBesDosis;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();

            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea4 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend3 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint31 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(0D, 17D);
            System.Windows.Forms.DataVisualization.Charting.Series series2 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series3 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series4 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series5 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series6 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series7 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series8 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series9 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series10 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea5 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend4 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series11 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series12 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series13 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series14 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series15 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series16 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series17 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series18 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series19 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series20 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series41 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series42 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series43 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series44 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea6 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend5 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series21 = new System.Windows.Forms.DataVisualization.Charting.Series();
            
            this.mess1_Ges_Staerke = new System.Windows.Forms.DataVisualization.Charting.DataPoint(1D, 0D);
            this.mess1_VIS_Staerke = new System.Windows.Forms.DataVisualization.Charting.DataPoint(2D, 0D);
            this.mess1_UVA_Staerke = new System.Windows.Forms.DataVisualization.Charting.DataPoint(3D, 0D);
            this.mess1_UVB_Staerke = new System.Windows.Forms.DataVisualization.Charting.DataPoint(4D, 0D);
            this.mess1_UVC_Staerke = new System.Windows.Forms.DataVisualization.Charting.DataPoint(5D, 0D);
            System.Windows.Forms.DataVisualization.Charting.Series series22 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.mess2_Ges_Staerke = new System.Windows.Forms.DataVisualization.Charting.DataPoint(1D, 0D);
            this.mess2_VIS_Staerke = new System.Windows.Forms.DataVisualization.Charting.DataPoint(2D, 0D);
            this.mess2_UVA_Staerke = new System.Windows.Forms.DataVisualization.Charting.DataPoint(3D, 0D);
            this.mess2_UVB_Staerke = new System.Windows.Forms.DataVisualization.Charting.DataPoint(4D, 0D);
            this.mess2_UVC_Staerke = new System.Windows.Forms.DataVisualization.Charting.DataPoint(5D, 0D);
            System.Windows.Forms.DataVisualization.Charting.Series series23 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.mess3_Ges_Staerke = new System.Windows.Forms.DataVisualization.Charting.DataPoint(1D, 0D);
            this.mess3_VIS_Staerke = new System.Windows.Forms.DataVisualization.Charting.DataPoint(2D, 0D);
            this.mess3_UVA_Staerke = new System.Windows.Forms.DataVisualization.Charting.DataPoint(3D, 0D);
            this.mess3_UVB_Staerke = new System.Windows.Forms.DataVisualization.Charting.DataPoint(4D, 0D);
            this.mess3_UVC_Staerke = new System.Windows.Forms.DataVisualization.Charting.DataPoint(5D, 0D);
            System.Windows.Forms.DataVisualization.Charting.Series series24 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.mess4_Ges_Staerke = new System.Windows.Forms.DataVisualization.Charting.DataPoint(1D, 0D);
            this.mess4_VIS_Staerke = new System.Windows.Forms.DataVisualization.Charting.DataPoint(2D, 0D);
            this.mess4_UVA_Staerke = new System.Windows.Forms.DataVisualization.Charting.DataPoint(3D, 0D);
            this.mess4_UVB_Staerke = new System.Windows.Forms.DataVisualization.Charting.DataPoint(4D, 0D);
            this.mess4_UVC_Staerke = new System.Windows.Forms.DataVisualization.Charting.DataPoint(5D, 0D);
            System.Windows.Forms.DataVisualization.Charting.Series series25 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.mess5_Ges_Staerke = new System.Windows.Forms.DataVisualization.Charting.DataPoint(1D, 0D);
            this.mess5_VIS_Staerke = new System.Windows.Forms.DataVisualization.Charting.DataPoint(2D, 0D);
            this.mess5_UVA_Staerke = new System.Windows.Forms.DataVisualization.Charting.DataPoint(3D, 0D);
            this.mess5_UVB_Staerke = new System.Windows.Forms.DataVisualization.Charting.DataPoint(4D, 0D);
            this.mess5_UVC_Staerke = new System.Windows.Forms.DataVisualization.Charting.DataPoint(5D, 0D);
            System.Windows.Forms.DataVisualization.Charting.Series series26 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.mess6_Ges_Staerke = new System.Windows.Forms.DataVisualization.Charting.DataPoint(1D, 0D);
            this.mess6_VIS_Staerke = new System.Windows.Forms.DataVisualization.Charting.DataPoint(2D, 0D);
            this.mess6_UVA_Staerke = new System.Windows.Forms.DataVisualization.Charting.DataPoint(3D, 0D);
            this.mess6_UVB_Staerke = new System.Windows.Forms.DataVisualization.Charting.DataPoint(4D, 0D);
            this.mess6_UVC_Staerke = new System.Windows.Forms.DataVisualization.Charting.DataPoint(5D, 0D);
            System.Windows.Forms.DataVisualization.Charting.Series series27 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.mess7_Ges_Staerke = new System.Windows.Forms.DataVisualization.Charting.DataPoint(1D, 0D);
            this.mess7_VIS_Staerke = new System.Windows.Forms.DataVisualization.Charting.DataPoint(2D, 0D);
            this.mess7_UVA_Staerke = new System.Windows.Forms.DataVisualization.Charting.DataPoint(3D, 0D);
            this.mess7_UVB_Staerke = new System.Windows.Forms.DataVisualization.Charting.DataPoint(4D, 0D);
            this.mess7_UVC_Staerke = new System.Windows.Forms.DataVisualization.Charting.DataPoint(5D, 0D);
            System.Windows.Forms.DataVisualization.Charting.Series series28 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.mess8_Ges_Staerke = new System.Windows.Forms.DataVisualization.Charting.DataPoint(1D, 0D);
            this.mess8_VIS_Staerke = new System.Windows.Forms.DataVisualization.Charting.DataPoint(2D, 0D);
            this.mess8_UVA_Staerke = new System.Windows.Forms.DataVisualization.Charting.DataPoint(3D, 0D);
            this.mess8_UVB_Staerke = new System.Windows.Forms.DataVisualization.Charting.DataPoint(4D, 0D);
            this.mess8_UVC_Staerke = new System.Windows.Forms.DataVisualization.Charting.DataPoint(5D, 0D);
            System.Windows.Forms.DataVisualization.Charting.Series series29 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.mess9_Ges_Staerke = new System.Windows.Forms.DataVisualization.Charting.DataPoint(1D, 0D);
            this.mess9_VIS_Staerke = new System.Windows.Forms.DataVisualization.Charting.DataPoint(2D, 0D);
            this.mess9_UVA_Staerke = new System.Windows.Forms.DataVisualization.Charting.DataPoint(3D, 0D);
            this.mess9_UVB_Staerke = new System.Windows.Forms.DataVisualization.Charting.DataPoint(4D, 0D);
            this.mess9_UVC_Staerke = new System.Windows.Forms.DataVisualization.Charting.DataPoint(5D, 0D);
            System.Windows.Forms.DataVisualization.Charting.Series series30 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.mess10_Ges_Staerke = new System.Windows.Forms.DataVisualization.Charting.DataPoint(1D, 0D);
            this.mess10_VIS_Staerke = new System.Windows.Forms.DataVisualization.Charting.DataPoint(2D, 0D);
            this.mess10_UVA_Staerke = new System.Windows.Forms.DataVisualization.Charting.DataPoint(3D, 0D);
            this.mess10_UVB_Staerke = new System.Windows.Forms.DataVisualization.Charting.DataPoint(4D, 0D);
            this.mess10_UVC_Staerke = new System.Windows.Forms.DataVisualization.Charting.DataPoint(5D, 0D);
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea7 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend6 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series31 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.mess1_Ges_Dosis = new System.Windows.Forms.DataVisualization.Charting.DataPoint(1D, 0D);
            this.mess1_VIS_Dosis = new System.Windows.Forms.DataVisualization.Charting.DataPoint(2D, 0D);
            this.mess1_UVA_Dosis = new System.Windows.Forms.DataVisualization.Charting.DataPoint(3D, 0D);
            this.mess1_UVB_Dosis = new System.Windows.Forms.DataVisualization.Charting.DataPoint(4D, 0D);
            this.mess1_UVC_Dosis = new System.Windows.Forms.DataVisualization.Charting.DataPoint(5D, 0D);
            System.Windows.Forms.DataVisualization.Charting.Series series32 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.mess2_Ges_Dosis = new System.Windows.Forms.DataVisualization.Charting.DataPoint(1D, 0D);
            this.mess2_VIS_Dosis = new System.Windows.Forms.DataVisualization.Charting.DataPoint(2D, 0D);
            this.mess2_UVA_Dosis = new System.Windows.Forms.DataVisualization.Charting.DataPoint(3D, 0D);
            this.mess2_UVB_Dosis = new System.Windows.Forms.DataVisualization.Charting.DataPoint(4D, 0D);
            this.mess2_UVC_Dosis = new System.Windows.Forms.DataVisualization.Charting.DataPoint(5D, 0D);
            System.Windows.Forms.DataVisualization.Charting.Series series33 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.mess3_Ges_Dosis = new System.Windows.Forms.DataVisualization.Charting.DataPoint(1D, 0D);
            this.mess3_VIS_Dosis = new System.Windows.Forms.DataVisualization.Charting.DataPoint(2D, 0D);
            this.mess3_UVA_Dosis = new System.Windows.Forms.DataVisualization.Charting.DataPoint(3D, 0D);
            this.mess3_UVB_Dosis = new System.Windows.Forms.DataVisualization.Charting.DataPoint(4D, 0D);
            this.mess3_UVC_Dosis = new System.Windows.Forms.DataVisualization.Charting.DataPoint(5D, 0D);
            System.Windows.Forms.DataVisualization.Charting.Series series34 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.mess4_Ges_Dosis = new System.Windows.Forms.DataVisualization.Charting.DataPoint(1D, 0D);
            this.mess4_VIS_Dosis = new System.Windows.Forms.DataVisualization.Charting.DataPoint(2D, 0D);
            this.mess4_UVA_Dosis = new System.Windows.Forms.DataVisualization.Charting.DataPoint(3D, 0D);
            this.mess4_UVB_Dosis = new System.Windows.Forms.DataVisualization.Charting.DataPoint(4D, 0D);
            this.mess4_UVC_Dosis = new System.Windows.Forms.DataVisualization.Charting.DataPoint(5D, 0D);
            System.Windows.Forms.DataVisualization.Charting.Series series35 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.mess5_Ges_Dosis = new System.Windows.Forms.DataVisualization.Charting.DataPoint(1D, 0D);
            this.mess5_VIS_Dosis = new System.Windows.Forms.DataVisualization.Charting.DataPoint(2D, 0D);
            this.mess5_UVA_Dosis = new System.Windows.Forms.DataVisualization.Charting.DataPoint(3D, 0D);
            this.mess5_UVB_Dosis = new System.Windows.Forms.DataVisualization.Charting.DataPoint(4D, 0D);
            this.mess5_UVC_Dosis = new System.Windows.Forms.DataVisualization.Charting.DataPoint(5D, 0D);
            System.Windows.Forms.DataVisualization.Charting.Series series36 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.mess6_Ges_Dosis = new System.Windows.Forms.DataVisualization.Charting.DataPoint(1D, 0D);
            this.mess6_VIS_Dosis = new System.Windows.Forms.DataVisualization.Charting.DataPoint(2D, 0D);
            this.mess6_UVA_Dosis = new System.Windows.Forms.DataVisualization.Charting.DataPoint(3D, 0D);
            this.mess6_UVB_Dosis = new System.Windows.Forms.DataVisualization.Charting.DataPoint(4D, 0D);
            this.mess6_UVC_Dosis = new System.Windows.Forms.DataVisualization.Charting.DataPoint(5D, 0D);
            System.Windows.Forms.DataVisualization.Charting.Series series37 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.mess7_Ges_Dosis = new System.Windows.Forms.DataVisualization.Charting.DataPoint(1D, 0D);
            this.mess7_VIS_Dosis = new System.Windows.Forms.DataVisualization.Charting.DataPoint(2D, 0D);
            this.mess7_UVA_Dosis = new System.Windows.Forms.DataVisualization.Charting.DataPoint(3D, 0D);
            this.mess7_UVB_Dosis = new System.Windows.Forms.DataVisualization.Charting.DataPoint(4D, 0D);
            this.mess7_UVC_Dosis = new System.Windows.Forms.DataVisualization.Charting.DataPoint(5D, 0D);
            System.Windows.Forms.DataVisualization.Charting.Series series38 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.mess8_Ges_Dosis = new System.Windows.Forms.DataVisualization.Charting.DataPoint(1D, 0D);
            this.mess8_VIS_Dosis = new System.Windows.Forms.DataVisualization.Charting.DataPoint(2D, 0D);
            this.mess8_UVA_Dosis = new System.Windows.Forms.DataVisualization.Charting.DataPoint(3D, 0D);
            this.mess8_UVB_Dosis = new System.Windows.Forms.DataVisualization.Charting.DataPoint(4D, 0D);
            this.mess8_UVC_Dosis = new System.Windows.Forms.DataVisualization.Charting.DataPoint(5D, 0D);
            System.Windows.Forms.DataVisualization.Charting.Series series39 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.mess9_Ges_Dosis = new System.Windows.Forms.DataVisualization.Charting.DataPoint(1D, 0D);
            this.mess9_VIS_Dosis = new System.Windows.Forms.DataVisualization.Charting.DataPoint(2D, 0D);
            this.mess9_UVA_Dosis = new System.Windows.Forms.DataVisualization.Charting.DataPoint(3D, 0D);
            this.mess9_UVB_Dosis = new System.Windows.Forms.DataVisualization.Charting.DataPoint(4D, 0D);
            this.mess9_UVC_Dosis = new System.Windows.Forms.DataVisualization.Charting.DataPoint(5D, 0D);
            System.Windows.Forms.DataVisualization.Charting.Series series40 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.mess10_Ges_Dosis = new System.Windows.Forms.DataVisualization.Charting.DataPoint(1D, 0D);
            this.mess10_VIS_Dosis = new System.Windows.Forms.DataVisualization.Charting.DataPoint(2D, 0D);
            this.mess10_UVA_Dosis = new System.Windows.Forms.DataVisualization.Charting.DataPoint(3D, 0D);
            this.mess10_UVB_Dosis = new System.Windows.Forms.DataVisualization.Charting.DataPoint(4D, 0D);
            this.mess10_UVC_Dosis = new System.Windows.Forms.DataVisualization.Charting.DataPoint(5D, 0D);

            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GUI));

            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.chartSpectrum = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.chartSpectrum2 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.chartSpectrum3 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.chartSpectrum4 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.btnFormatieren = new System.Windows.Forms.Button();
            this.btnVerbinden = new System.Windows.Forms.Button();
            this.btnScope = new System.Windows.Forms.Button();
            this.btnKalib = new System.Windows.Forms.Button();
            this.btnAnlagenmode = new System.Windows.Forms.Button();
            this.btnUncheck = new System.Windows.Forms.Button();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.Export_Marker = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Messung = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Gesamt_BesSt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.VIS_GesBesSt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UVA_BesSt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UVB_BesSt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UVC_GesSt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Gesamt_BesDo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.VIS_BesDo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UVA_BesDo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UVB_GesDo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UVC_GesDo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Integrationszeit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Aussteuerung = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Messdauer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Kommentar = new System.Windows.Forms.DataGridViewTextBoxColumn();

            this.lblBesStaerke = new Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lbl_xAchse = new System.Windows.Forms.Label();
            this.lbl_yAchse = new System.Windows.Forms.Label();
            this.lbl_min_chart2 = new System.Windows.Forms.Label();
            this.lbl_max_chart2 = new System.Windows.Forms.Label();
            this.lblSpektralbereich = new System.Windows.Forms.Label();
            this.textBox_xmin = new System.Windows.Forms.TextBox();
            this.textBox_xmax = new System.Windows.Forms.TextBox();
            this.textBox_ymin = new System.Windows.Forms.TextBox();
            this.textBox_ymax = new System.Windows.Forms.TextBox();
            this.lblBesDosis = new Label();
            this.btnExport_Alle = new System.Windows.Forms.Button();
            this.btnCharts = new System.Windows.Forms.Button();
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.btnInfo = new Button();
            this.btn_dateiImport = new Button();
            this.btnExport_Markiert = new System.Windows.Forms.Button();
            this.btn_EN = new System.Windows.Forms.Button();
            this.btn_DE = new System.Windows.Forms.Button();
            this.label_keineMessung = new System.Windows.Forms.Label();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatuslbl_xAchse = new System.Windows.Forms.ToolStripStatusLabel();
            this.comboBox_Spektralbereich = new System.Windows.Forms.ComboBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lblGesamt = new System.Windows.Forms.Label();
            this.lblUVA = new System.Windows.Forms.Label();
            this.lblUVB = new System.Windows.Forms.Label();
            this.lblUVC = new System.Windows.Forms.Label();
            this.lblVIS = new System.Windows.Forms.Label();
            this.lblEmax = new System.Windows.Forms.Label();
            this.lblDosis = new System.Windows.Forms.Label();
            this.textBox_Gesamt_Emax = new TextBox();
            this.textBox_Gesamt_Dosis = new TextBox();
            this.textBox_UVA_Emax = new TextBox();
            this.textBox_UVA_Dosis = new TextBox();
            this.textBox_UVB_Emax = new TextBox();
            this.textBox_UVB_Dosis = new TextBox();
            this.textBox_UVC_Emax = new TextBox();
            this.textBox_UVC_Dosis = new TextBox();
            this.textBox_VIS_Emax = new TextBox();
            this.textBox_VIS_Dosis = new TextBox();
            this.groupBox2.SuspendLayout();

            this.tabControl1 = new TabControl();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartSpectrum)).BeginInit();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartSpectrum2)).BeginInit();
            this.tabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartSpectrum3)).BeginInit();
            this.tabPage4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartSpectrum4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();

            // tabControl1
            tabControl1.Controls.Add(this.tabPage1);
            tabControl1.Controls.Add(this.tabPage2);
            tabControl1.Controls.Add(this.tabPage3);
            tabControl1.Controls.Add(this.tabPage4);
            tabControl1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            tabControl1.Location = new System.Drawing.Point(15, 245);
            tabControl1.Name = "tabControl1";
            tabControl1.SelectedIndex = 0;
            tabControl1.Size = new System.Drawing.Size(1082, 445);
            tabControl1.TabIndex = 6;
            tabControl1.SelectedIndexChanged += new System.EventHandler(aktiveTabpageMerken);

            // groupBox1
            this.groupBox1.Controls.Add(this.textBox_ymax);
            this.groupBox1.Controls.Add(this.textBox_ymin);
            this.groupBox1.Controls.Add(this.textBox_xmax);
            this.groupBox1.Controls.Add(this.textBox_xmin);
            this.groupBox1.Controls.Add(this.lbl_yAchse);
            this.groupBox1.Controls.Add(this.lbl_max_chart2);
            this.groupBox1.Controls.Add(this.lbl_min_chart2);
            this.groupBox1.Controls.Add(this.lbl_xAchse);
            this.groupBox1.Location = new System.Drawing.Point(870, 274);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(197, 115);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Zoom ";
            this.groupBox1.Visible = false;

            // textBox_ymax
            this.textBox_ymax.Location = new System.Drawing.Point(134, 58);
            this.textBox_ymax.Name = "textBox_ymax";
            this.textBox_ymax.Size = new System.Drawing.Size(55, 23);
            this.textBox_ymax.TabIndex = 1;
            this.textBox_ymax.Text = "120";
            this.textBox_ymax.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBox_ymax.KeyPress += new System.Windows.Forms.KeyPressEventHandler(CheckZoom);

            // textBox_ymin
            this.textBox_ymin.Location = new System.Drawing.Point(73, 58);
            this.textBox_ymin.Name = "textBox_ymin";
            this.textBox_ymin.Size = new System.Drawing.Size(55, 23);
            this.textBox_ymin.TabIndex = 1;
            this.textBox_ymin.Text = "120";
            this.textBox_ymin.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBox_ymin.KeyPress += new System.Windows.Forms.KeyPressEventHandler(CheckZoom);

            // textBox_xmax
            this.textBox_xmax.Location = new System.Drawing.Point(134, 33);
            this.textBox_xmax.Name = "textBox_xmax";
            this.textBox_xmax.Size = new System.Drawing.Size(55, 23);
            this.textBox_xmax.TabIndex = 1;
            this.textBox_xmax.Text = "120";
            this.textBox_xmax.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBox_xmax.KeyPress += new System.Windows.Forms.KeyPressEventHandler(CheckZoom);

            // textBox_xmin
            this.textBox_xmin.Location = new System.Drawing.Point(72, 33);
            this.textBox_xmin.Name = "textBox_xmin";
            this.textBox_xmin.Size = new System.Drawing.Size(55, 23);
            this.textBox_xmin.TabIndex = 1;
            this.textBox_xmin.Text = "120";
            this.textBox_xmin.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBox_xmin.KeyPress += new System.Windows.Forms.KeyPressEventHandler(CheckZoom);

            // lbl_yAchse
            this.lbl_yAchse.AutoSize = true;
            this.lbl_yAchse.Location = new System.Drawing.Point(7, 60);
            this.lbl_yAchse.Name = "lbl_yAchse";
            this.lbl_yAchse.Size = new System.Drawing.Size(65, 17);
            this.lbl_yAchse.TabIndex = 0;
            this.lbl_yAchse.Text = "Y-Achse:";

            // lbl_max_chart2
            this.lbl_max_chart2.AutoSize = true;
            this.lbl_max_chart2.Location = new System.Drawing.Point(144, 13);
            this.lbl_max_chart2.Name = "lbl_max_chart2";
            this.lbl_max_chart2.Size = new System.Drawing.Size(37, 17);
            this.lbl_max_chart2.TabIndex = 0;
            this.lbl_max_chart2.Text = "max.";

            // lbl_min_chart2
            this.lbl_min_chart2.AutoSize = true;
            this.lbl_min_chart2.Location = new System.Drawing.Point(86, 13);
            this.lbl_min_chart2.Name = "lbl_min_chart2";
            this.lbl_min_chart2.Size = new System.Drawing.Size(34, 17);
            this.lbl_min_chart2.TabIndex = 0;
            this.lbl_min_chart2.Text = "min.";

            // lbl_xAchse
            this.lbl_xAchse.AutoSize = true;
            this.lbl_xAchse.Location = new System.Drawing.Point(7, 34);
            this.lbl_xAchse.Name = "lbl_xAchse";
            this.lbl_xAchse.Size = new System.Drawing.Size(65, 17);
            this.lbl_xAchse.TabIndex = 0;
            this.lbl_xAchse.Text = "X-Achse:";


            // groupBox2
            this.groupBox2.Controls.Add(this.textBox_VIS_Dosis);
            this.groupBox2.Controls.Add(this.textBox_UVC_Dosis);
            this.groupBox2.Controls.Add(this.textBox_UVB_Dosis);
            this.groupBox2.Controls.Add(this.textBox_UVA_Dosis);
            this.groupBox2.Controls.Add(this.textBox_Gesamt_Dosis);
            this.groupBox2.Controls.Add(this.textBox_VIS_Emax);
            this.groupBox2.Controls.Add(this.textBox_UVC_Emax);
            this.groupBox2.Controls.Add(this.textBox_UVB_Emax);
            this.groupBox2.Controls.Add(this.textBox_UVA_Emax);
            this.groupBox2.Controls.Add(this.textBox_Gesamt_Emax);
            this.groupBox2.Controls.Add(this.lblDosis);
            this.groupBox2.Controls.Add(this.lblEmax);
            this.groupBox2.Controls.Add(this.lblVIS);
            this.groupBox2.Controls.Add(this.lblUVC);
            this.groupBox2.Controls.Add(this.lblUVB);
            this.groupBox2.Controls.Add(this.lblUVA);
            this.groupBox2.Controls.Add(this.lblGesamt);
            this.groupBox2.Location = new System.Drawing.Point(870, 119);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(197, 155);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Visible = false;

            // textBox_VIS_Dosis
            this.textBox_VIS_Dosis.Location = new System.Drawing.Point(131, 126);
            this.textBox_VIS_Dosis.Name = "textBox_VIS_Dosis";
            this.textBox_VIS_Dosis.ReadOnly = true;
            this.textBox_VIS_Dosis.Size = new System.Drawing.Size(55, 23);
            this.textBox_VIS_Dosis.TabIndex = 1;
            this.textBox_VIS_Dosis.Text = "0";
            this.textBox_VIS_Dosis.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

            // textBox_UVC_Dosis
            this.textBox_UVC_Dosis.Location = new System.Drawing.Point(131, 107);
            this.textBox_UVC_Dosis.Name = "textBox_UVC_Dosis";
            this.textBox_UVC_Dosis.ReadOnly = true;
            this.textBox_UVC_Dosis.Size = new System.Drawing.Size(55, 23);
            this.textBox_UVC_Dosis.TabIndex = 1;
            this.textBox_UVC_Dosis.Text = "0";
            this.textBox_UVC_Dosis.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

            // textBox_UVB_Dosis
            this.textBox_UVB_Dosis.Location = new System.Drawing.Point(131, 87);
            this.textBox_UVB_Dosis.Name = "textBox_UVB_Dosis";
            this.textBox_UVB_Dosis.ReadOnly = true;
            this.textBox_UVB_Dosis.Size = new System.Drawing.Size(55, 23);
            this.textBox_UVB_Dosis.TabIndex = 1;
            this.textBox_UVB_Dosis.Text = "0";
            this.textBox_UVB_Dosis.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

            // textBox_UVA_Dosis
            this.textBox_UVA_Dosis.Location = new System.Drawing.Point(131, 67);
            this.textBox_UVA_Dosis.Name = "textBox_UVA_Dosis";
            this.textBox_UVA_Dosis.ReadOnly = true;
            this.textBox_UVA_Dosis.Size = new System.Drawing.Size(55, 23);
            this.textBox_UVA_Dosis.TabIndex = 1;
            this.textBox_UVA_Dosis.Text = "0";
            this.textBox_UVA_Dosis.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

            // textBox_Gesamt_Dosis
            this.textBox_Gesamt_Dosis.Location = new System.Drawing.Point(131, 47);
            this.textBox_Gesamt_Dosis.Name = "textBox_Gesamt_Dosis";
            this.textBox_Gesamt_Dosis.ReadOnly = true;
            this.textBox_Gesamt_Dosis.Size = new System.Drawing.Size(55, 23);
            this.textBox_Gesamt_Dosis.TabIndex = 1;
            this.textBox_Gesamt_Dosis.Text = "0";
            this.textBox_Gesamt_Dosis.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

            // textBox_VIS_Emax
            this.textBox_VIS_Emax.Location = new System.Drawing.Point(72, 126);
            this.textBox_VIS_Emax.Name = "textBox_VIS_Emax";
            this.textBox_VIS_Emax.ReadOnly = true;
            this.textBox_VIS_Emax.Size = new System.Drawing.Size(55, 23);
            this.textBox_VIS_Emax.TabIndex = 1;
            this.textBox_VIS_Emax.Text = "0";
            this.textBox_VIS_Emax.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

            // textBox_UVC_Emax
            this.textBox_UVC_Emax.Location = new System.Drawing.Point(72, 107);
            this.textBox_UVC_Emax.Name = "textBox_UVC_Emax";
            this.textBox_UVC_Emax.ReadOnly = true;
            this.textBox_UVC_Emax.Size = new System.Drawing.Size(55, 23);
            this.textBox_UVC_Emax.TabIndex = 1;
            this.textBox_UVC_Emax.Text = "0";
            this.textBox_UVC_Emax.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

            // textBox_UVB_Emax
            this.textBox_UVB_Emax.Location = new System.Drawing.Point(72, 87);
            this.textBox_UVB_Emax.Name = "textBox_UVB_Emax";
            this.textBox_UVB_Emax.ReadOnly = true;
            this.textBox_UVB_Emax.Size = new System.Drawing.Size(55, 23);
            this.textBox_UVB_Emax.TabIndex = 1;
            this.textBox_UVB_Emax.Text = "0";
            this.textBox_UVB_Emax.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

            // textBox_UVA_Emax
            this.textBox_UVA_Emax.Location = new System.Drawing.Point(72, 67);
            this.textBox_UVA_Emax.Name = "textBox_UVA_Emax";
            this.textBox_UVA_Emax.ReadOnly = true;
            this.textBox_UVA_Emax.Size = new System.Drawing.Size(55, 23);
            this.textBox_UVA_Emax.TabIndex = 1;
            this.textBox_UVA_Emax.Text = "0";
            this.textBox_UVA_Emax.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

            // textBox_Gesamt_Emax
            this.textBox_Gesamt_Emax.Location = new System.Drawing.Point(72, 47);
            this.textBox_Gesamt_Emax.Name = "textBox_Gesamt_Emax";
            this.textBox_Gesamt_Emax.ReadOnly = true;
            this.textBox_Gesamt_Emax.Size = new System.Drawing.Size(55, 23);
            this.textBox_Gesamt_Emax.TabIndex = 1;
            this.textBox_Gesamt_Emax.Text = "0";
            this.textBox_Gesamt_Emax.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

            // lblDosis
            this.lblDosis.AutoSize = true;
            this.lblDosis.Location = new System.Drawing.Point(129, 11);
            this.lblDosis.Name = "lblDosis";
            this.lblDosis.Size = new System.Drawing.Size(43, 34);
            this.lblDosis.TabIndex = 0;
            this.lblDosis.Text = "D\n";
            this.lblDosis.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            // lblEmax
            this.lblEmax.AutoSize = true;
            this.lblEmax.Location = new System.Drawing.Point(67, 11);
            this.lblEmax.Name = "lblEmax";
            this.lblEmax.Size = new System.Drawing.Size(43, 34);
            this.lblEmax.TabIndex = 0;
            this.lblEmax.Text = "Emax\n";
            this.lblEmax.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            // lblVIS
            this.lblVIS.AutoSize = true;
            this.lblVIS.Location = new System.Drawing.Point(42, 129);
            this.lblVIS.Name = "lblVIS";
            this.lblVIS.Size = new System.Drawing.Size(33, 17);
            this.lblVIS.TabIndex = 0;
            this.lblVIS.Text = "VIS:";

            // lblUVC
            this.lblUVC.AutoSize = true;
            this.lblUVC.Location = new System.Drawing.Point(35, 109);
            this.lblUVC.Name = "lblUVC";
            this.lblUVC.Size = new System.Drawing.Size(40, 17);
            this.lblUVC.TabIndex = 0;
            this.lblUVC.Text = "UVC:";

            // lblUVB
            this.lblUVB.AutoSize = true;
            this.lblUVB.Location = new System.Drawing.Point(35, 89);
            this.lblUVB.Name = "lblUVB";
            this.lblUVB.Size = new System.Drawing.Size(40, 17);
            this.lblUVB.TabIndex = 0;
            this.lblUVB.Text = "UVB:";

            // lblUVA
            this.lblUVA.AutoSize = true;
            this.lblUVA.Location = new System.Drawing.Point(35, 69);
            this.lblUVA.Name = "lblUVA";
            this.lblUVA.Size = new System.Drawing.Size(40, 17);
            this.lblUVA.TabIndex = 0;
            this.lblUVA.Text = "UVA:";

            // lblGesamt
            this.lblGesamt.AutoSize = true;
            this.lblGesamt.Location = new System.Drawing.Point(37, 49);
            this.lblGesamt.Name = "lblGesamt";
            this.lblGesamt.Size = new System.Drawing.Size(61, 17);
            this.lblGesamt.TabIndex = 0;
            this.lblGesamt.Text = "Ges:";

            // tabPage1
            this.tabPage1.Controls.Add(this.chartSpectrum);
            this.tabPage1.Location = new System.Drawing.Point(4, 25);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(973, 323);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Spektrum";
            this.tabPage1.UseVisualStyleBackColor = true;

            // chart1
            chartArea4.AxisX.Enabled = AxisEnabled.True;
            chartArea4.AxisX.MajorGrid.LineColor = Color.LightGray;
            chartArea4.AxisX.MinorGrid.Enabled = true;
            chartArea4.AxisX.MinorGrid.Interval = 10D;
            chartArea4.AxisX.MinorGrid.LineColor = Color.LightGray;
            chartArea4.AxisX.Maximum = 440D;
            chartArea4.AxisX.Minimum = 200D;
            chartArea4.AxisX.Interval = 20;            
            chartArea4.AxisX.Title = "λ[nm]";
            chartArea4.AxisX.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            chartArea4.AxisY.Enabled = AxisEnabled.True;
            chartArea4.AxisY.MajorGrid.Enabled = true;
            chartArea4.AxisY.MajorGrid.LineColor = Color.LightGray;
            chartArea4.AxisY.Title = "E";
            chartArea4.AxisY.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            chartArea4.Name = "chart_Spectrum";
            this.chartSpectrum.ChartAreas.Add(chartArea4);
            legend3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            legend3.IsTextAutoFit = false;
            legend3.LegendStyle = LegendStyle.Column;
            legend3.Name = "Legend1";
            this.chartSpectrum.Legends.Add(legend3);
            this.chartSpectrum.Location = new System.Drawing.Point(5, 5);
            this.chartSpectrum.Name = "chartSpectrum";
            this.chartSpectrum.Palette = System.Windows.Forms.DataVisualization.Charting.ChartColorPalette.None;
            series1.BorderWidth = 1;
            series1.ChartArea = "chart_Spectrum";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Spline;
            series1.Color = System.Drawing.Color.DarkBlue;
            series1.EmptyPointStyle.BorderWidth = 2;
            series1.Legend = "Legend1";
            series1.IsVisibleInLegend = false;
            series1.Points.Add(dataPoint31);
            series2.BorderWidth = 1;
            series2.ChartArea = "chart_Spectrum";
            series2.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Spline;
            series2.Color = System.Drawing.Color.DeepSkyBlue;
            series2.Legend = "Legend1";
            series2.IsVisibleInLegend = false;
            series3.BorderWidth = 1;
            series3.ChartArea = "chart_Spectrum";
            series3.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Spline;
            series3.Color = System.Drawing.Color.DarkSlateBlue;
            series3.Legend = "Legend1";
            series3.IsVisibleInLegend = false;
            series4.BorderWidth = 1;
            series4.ChartArea = "chart_Spectrum";
            series4.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Spline;
            series4.Color = System.Drawing.Color.LightBlue;
            series4.Legend = "Legend1";
            series4.IsVisibleInLegend = false;
            series5.BorderWidth = 1;
            series5.ChartArea = "chart_Spectrum";
            series5.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Spline;
            series5.Color = System.Drawing.Color.MediumSeaGreen;
            series5.Legend = "Legend1";
            series5.IsVisibleInLegend = false;
            series6.BorderWidth = 1;
            series6.ChartArea = "chart_Spectrum";
            series6.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Spline;
            series6.Legend = "Legend1";
            series6.IsVisibleInLegend = false;
            series7.BorderWidth = 1;
            series7.ChartArea = "chart_Spectrum";
            series7.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Spline;
            series7.Legend = "Legend1";
            series7.IsVisibleInLegend = false;
            series8.BorderWidth = 1;
            series8.ChartArea = "chart_Spectrum";
            series8.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Spline;
            series8.Legend = "Legend1";
            series8.IsVisibleInLegend = false;
            series9.BorderWidth = 1;
            series9.ChartArea = "chart_Spectrum";
            series9.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Spline;
            series9.Legend = "Legend1";
            series9.IsVisibleInLegend = false;
            series10.BorderWidth = 1;
            series10.ChartArea = "chart_Spectrum";
            series10.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Spline;
            series10.Legend = "Legend1";
            series10.IsVisibleInLegend = false;
            this.chartSpectrum.Series.Add(series1);
            this.chartSpectrum.Series.Add(series2);
            this.chartSpectrum.Series.Add(series3);
            this.chartSpectrum.Series.Add(series4);
            this.chartSpectrum.Series.Add(series5);
            this.chartSpectrum.Series.Add(series6);
            this.chartSpectrum.Series.Add(series7);
            this.chartSpectrum.Series.Add(series8);
            this.chartSpectrum.Series.Add(series9);
            this.chartSpectrum.Series.Add(series10);
            this.chartSpectrum.Size = new System.Drawing.Size(1065, 425);
            this.chartSpectrum.TabIndex = 1;
            this.chartSpectrum.Text = "chartSpectrum";
            this.chartSpectrum.Visible = false;

            chartSpectrum.ChartAreas[0].AxisX.LabelStyle.Format = "N0";
            chartSpectrum.ChartAreas[0].AxisY.LabelStyle.Format = "N2";

            //Scrollbars ausschalten
            ChartArea chartarea = chartSpectrum.ChartAreas[0];
            chartarea.AxisX.ScrollBar.Enabled = false;
            chartarea.AxisY.ScrollBar.Enabled = false;

            //Cursor erstellen
            chartarea.CursorX.IsUserEnabled = true;
            chartarea.CursorX.IsUserSelectionEnabled = true;
            chartarea.CursorY.IsUserEnabled = true;
            chartarea.CursorY.IsUserSelectionEnabled = true;
            chartarea.CursorX.Interval = 0.001;
            chartarea.CursorY.Interval = 0.001;

            //Chart zoomable machen
            chartarea.AxisX.ScaleView.Zoomable = true;
            chartarea.AxisY.ScaleView.Zoomable = true;

            //Aussehen des Cursors bearbeiten
            chartarea.CursorX.LineColor = System.Drawing.Color.Red;
            chartarea.CursorY.LineColor = System.Drawing.Color.Red;
            chartarea.CursorX.LineWidth = 1;
            chartarea.CursorY.LineWidth = 1;
            chartarea.CursorX.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
            chartarea.CursorY.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;


            //Events
             chartSpectrum.MouseUp += new MouseEventHandler(zoomOUT);
             chartSpectrum.MouseLeave += new System.EventHandler(chartTracking_MouseLeave);
             chartSpectrum.MouseEnter += new System.EventHandler(chartTracking_MouseEnter);
             chartSpectrum.MouseWheel += new MouseEventHandler(zoom_MouseWheel);


            series1.ToolTip = "#VALX{0.00} nm\n#VALY{0.00} mW/cm²/nm";
            series2.ToolTip = "#VALX{0.00} nm\n#VALY{0.00} mW/cm²/nm";
            series3.ToolTip = "#VALX{0.00} nm\n#VALY{0.00} mW/cm²/nm";
            series4.ToolTip = "#VALX{0.00} nm\n#VALY{0.00} mW/cm²/nm";
            series5.ToolTip = "#VALX{0.00} nm\n#VALY{0.00} mW/cm²/nm";
            series6.ToolTip = "#VALX{0.00} nm\n#VALY{0.00} mW/cm²/nm";
            series7.ToolTip = "#VALX{0.00} nm\n#VALY{0.00} mW/cm²/nm";
            series8.ToolTip = "#VALX{0.00} nm\n#VALY{0.00} mW/cm²/nm";
            series9.ToolTip = "#VALX{0.00} nm\n#VALY{0.00} mW/cm²/nm";
            series10.ToolTip = "#VALX{0.00} nm\n#VALY{0.00} mW/cm²/nm";


            // tabPage2
            this.tabPage2.Controls.Add(this.groupBox1);
            this.tabPage2.Controls.Add(this.groupBox2);
            this.tabPage2.Controls.Add(this.chartSpectrum2);
            this.tabPage2.Location = new System.Drawing.Point(4, 25);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(973, 416);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Bestrahlungsverlauf";
            this.tabPage2.UseVisualStyleBackColor = true;


            // chart2
            chartArea5.AxisX.Enabled = AxisEnabled.True;
            chartArea5.AxisX.Interval = 1D;
            chartArea5.AxisX.MajorGrid.Enabled = true;
            chartArea5.AxisX.MajorGrid.LineColor = Color.LightGray;            
            chartArea5.AxisX.MinorGrid.Enabled = true;
            chartArea5.AxisX.MinorGrid.LineColor = Color.LightGray;
            chartArea5.AxisX.Minimum = 0D;
            chartArea5.AxisX.Title = "t[s]";
            
            chartArea5.AxisX.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 12F);
                
            chartArea5.AxisY.Enabled = AxisEnabled.True;
            chartArea5.AxisY.MajorGrid.Enabled = true;
            chartArea5.AxisY.MajorGrid.LineColor = Color.LightGray; 
            chartArea5.AxisY.Title = "E";
            chartArea5.AxisY.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 12F);            
            
            chartArea5.Name = "chart_Spectrum2";
            this.chartSpectrum2.ChartAreas.Add(chartArea5);
            legend4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            legend4.IsTextAutoFit = false;
            legend4.LegendStyle = LegendStyle.Column;
            legend4.Name = "Legend1";          

            this.chartSpectrum2.Legends.Add(legend4);
            this.chartSpectrum2.Location = new System.Drawing.Point(5, 5);
            this.chartSpectrum2.Name = "chartSpectrum2";            
            series11.BorderWidth = 2;
            series11.ChartArea = "chart_Spectrum2";
            series11.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series11.Color = Color.DarkBlue;
            series11.Legend = "Legend1";
            series11.IsVisibleInLegend = false;
            series12.BorderWidth = 2;
            series12.ChartArea = "chart_Spectrum2";
            series12.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series12.Color = Color.DeepSkyBlue;
            series12.Legend = "Legend1";
            series12.IsVisibleInLegend = false;
            series13.BorderWidth = 2;
            series13.ChartArea = "chart_Spectrum2";
            series13.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series13.Color = Color.DarkSlateBlue;
            series13.Legend = "Legend1";
            series13.IsVisibleInLegend = false;
            series14.BorderWidth = 2;
            series14.ChartArea = "chart_Spectrum2";
            series14.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series14.Color = Color.LightBlue;
            series14.Legend = "Legend1";
            series14.IsVisibleInLegend = false;
            series15.BorderWidth = 2;
            series15.ChartArea = "chart_Spectrum2";
            series15.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series15.Color = Color.MediumSeaGreen;
            series15.Legend = "Legend1";
            series15.IsVisibleInLegend = false;
            series16.BorderWidth = 2;
            series16.ChartArea = "chart_Spectrum2";
            series16.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series16.Legend = "Legend1";
            series16.IsVisibleInLegend = false;
            series17.BorderWidth = 2;
            series17.ChartArea = "chart_Spectrum2";
            series17.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series17.Legend = "Legend1";
            series17.IsVisibleInLegend = false;
            series18.BorderWidth = 2;
            series18.ChartArea = "chart_Spectrum2";
            series18.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series18.Legend = "Legend1";
            series18.IsVisibleInLegend = false;
            series19.BorderWidth = 2;
            series19.ChartArea = "chart_Spectrum2";
            series19.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series19.Legend = "Legend1";
            series19.IsVisibleInLegend = false;
            series20.BorderWidth = 2;
            series20.ChartArea = "chart_Spectrum2";
            series20.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series20.Legend = "Legend1";
            series20.IsVisibleInLegend = false;
            series41.BorderWidth = 2;
            series41.ChartArea = "chart_Spectrum2";
            series41.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series41.Legend = "Legend1";
            series41.IsVisibleInLegend = false;
            series41.Color = System.Drawing.Color.Red;
            series42.BorderWidth = 2;
            series42.ChartArea = "chart_Spectrum2";
            series42.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series42.Legend = "Legend1";
            series42.IsVisibleInLegend = false;
            series42.Color = System.Drawing.Color.Orange;
            series43.BorderWidth = 2;
            series43.ChartArea = "chart_Spectrum2";
            series43.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series43.Legend = "Legend1";
            series43.IsVisibleInLegend = false;
            series43.Color = System.Drawing.Color.Green;
            series44.BorderWidth = 2;
            series44.ChartArea = "chart_Spectrum2";
            series44.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series44.Legend = "Legend1";
            series44.IsVisibleInLegend = false;
            series44.Color = System.Drawing.Color.Purple;
            
            this.chartSpectrum2.Series.Add(series11);
            this.chartSpectrum2.Series.Add(series12);
            this.chartSpectrum2.Series.Add(series13);
            this.chartSpectrum2.Series.Add(series14);
            this.chartSpectrum2.Series.Add(series15);
            this.chartSpectrum2.Series.Add(series16);
            this.chartSpectrum2.Series.Add(series17);
            this.chartSpectrum2.Series.Add(series18);
            this.chartSpectrum2.Series.Add(series19);
            this.chartSpectrum2.Series.Add(series20);
            this.chartSpectrum2.Series.Add(series41);
            this.chartSpectrum2.Series.Add(series42);
            this.chartSpectrum2.Series.Add(series43);
            this.chartSpectrum2.Series.Add(series44);
            this.chartSpectrum2.Size = new System.Drawing.Size(1065, 425);
            this.chartSpectrum2.TabIndex = 1;
            this.chartSpectrum2.Text = "chartSpectrum2";
            this.chartSpectrum2.Visible = false;



            // XAchse auf 1 Nachkommastellen einstellen
            chartSpectrum2.ChartAreas[0].AxisX.LabelStyle.Format = "N1";
            chartSpectrum2.ChartAreas[0].AxisY.LabelStyle.Format = "N0";
           
            
            //Scrollbars ausschalten
            ChartArea chartarea2 = chartSpectrum2.ChartAreas[0];
            chartarea2.AxisX.ScrollBar.Enabled = false;
            chartarea2.AxisY.ScrollBar.Enabled = false;

            //Cursor erstellen
            chartarea2.CursorX.IsUserEnabled = true;
            chartarea2.CursorX.IsUserSelectionEnabled = true;
            chartarea2.CursorY.IsUserEnabled = true;
            chartarea2.CursorY.IsUserSelectionEnabled = true;
            chartarea2.CursorX.Interval = 0.001;
            chartarea2.CursorY.Interval = 0.001;


            //Chart zoomable machen
            chartarea2.AxisX.ScaleView.Zoomable = true;
            chartarea2.AxisY.ScaleView.Zoomable = true;


            //Aussehen des Cursors bearbeiten
            chartarea2.CursorX.LineColor = System.Drawing.Color.Red;
            chartarea2.CursorY.LineColor = System.Drawing.Color.Red;
            chartarea2.CursorX.LineWidth = 1;
            chartarea2.CursorY.LineWidth = 1;
            chartarea2.CursorX.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
            chartarea2.CursorY.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
            

            //Events
            chartSpectrum2.AxisViewChanged += new EventHandler<ViewEventArgs>(chartSpectrum2_AxisViewChanged);
            chartSpectrum2.MouseUp += new MouseEventHandler(zoomOUT);
            chartSpectrum2.MouseLeave += new System.EventHandler(chartTracking_MouseLeave);
            chartSpectrum2.MouseEnter += new System.EventHandler(chartTracking_MouseEnter);
            
             
            // Tooltip bei den Kurven
            series11.ToolTip = "#VALX{0.00} s\n#VALY{0.00} mW/cm²";
            series12.ToolTip = "#VALX{0.00} s\n#VALY{0.00} mW/cm²";
            series13.ToolTip = "#VALX{0.00} s\n#VALY{0.00} mW/cm²";
            series14.ToolTip = "#VALX{0.00} s\n#VALY{0.00} mW/cm²";
            series15.ToolTip = "#VALX{0.00} s\n#VALY{0.00} mW/cm²";
            series16.ToolTip = "#VALX{0.00} s\n#VALY{0.00} mW/cm²";
            series17.ToolTip = "#VALX{0.00} s\n#VALY{0.00} mW/cm²";
            series18.ToolTip = "#VALX{0.00} s\n#VALY{0.00} mW/cm²";
            series19.ToolTip = "#VALX{0.00} s\n#VALY{0.00} mW/cm²";
            series20.ToolTip = "#VALX{0.00} s\n#VALY{0.00} mW/cm²";


            // tabPage3
            this.tabPage3.Controls.Add(this.chartSpectrum3);
            this.tabPage3.Location = new System.Drawing.Point(4, 25);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(973, 323);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Bestrahlungsstärke";
            this.tabPage3.UseVisualStyleBackColor = true;

            // chart3
            chartArea6.AxisX.MajorGrid.Enabled = false;
            chartArea6.AxisY.Enabled = AxisEnabled.True;
            chartArea6.AxisY.MajorGrid.Enabled = false;
            chartArea6.AxisY.Title = "E";
            chartArea6.AxisY.TitleFont = new System.Drawing.Font("Arial", 12F);
            chartArea6.Name = "ChartArea1";
            this.chartSpectrum3.ChartAreas.Add(chartArea6);
            legend5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            legend5.Name = "Legend1";
            this.chartSpectrum3.Legends.Add(legend5);
            this.chartSpectrum3.Location = new System.Drawing.Point(0, 0);
            this.chartSpectrum3.Name = "chartSpectrum3";
            
            series21.ChartArea = "ChartArea1";
            series21.Color = System.Drawing.Color.DarkBlue;
            series21.Legend = "Legend1";
            series21.IsVisibleInLegend = false;
            this.mess1_Ges_Staerke.AxisLabel = "Gesamt";
            this.mess1_VIS_Staerke.AxisLabel = "VIS";
            this.mess1_UVA_Staerke.AxisLabel = "UVA";
            this.mess1_UVB_Staerke.AxisLabel = "UVB";
            this.mess1_UVC_Staerke.AxisLabel = "UVC";
            series22.ChartArea = "ChartArea1";
            series22.Color = System.Drawing.Color.DeepSkyBlue;
            series22.Legend = "Legend1";
            series22.IsVisibleInLegend = false;
            this.mess2_Ges_Staerke.AxisLabel = "Gesamt";
            this.mess2_VIS_Staerke.AxisLabel = "VIS";
            this.mess2_UVA_Staerke.AxisLabel = "UVA";
            this.mess2_UVB_Staerke.AxisLabel = "UVB";
            this.mess2_UVC_Staerke.AxisLabel = "UVC";            
            series23.ChartArea = "ChartArea1";
            series23.Color = System.Drawing.Color.DarkSlateBlue;
            series23.Legend = "Legend1";
            series23.IsVisibleInLegend = false;
            this.mess3_Ges_Staerke.AxisLabel = "Gesamt";
            this.mess3_VIS_Staerke.AxisLabel = "VIS";
            this.mess3_UVA_Staerke.AxisLabel = "UVA";
            this.mess3_UVB_Staerke.AxisLabel = "UVB";
            this.mess3_UVC_Staerke.AxisLabel = "UVC";
            series24.ChartArea = "ChartArea1";
            series24.Color = System.Drawing.Color.LightBlue;
            series24.Legend = "Legend1";
            series24.IsVisibleInLegend = false;
            this.mess4_Ges_Staerke.AxisLabel = "Gesamt";
            this.mess4_VIS_Staerke.AxisLabel = "VIS";
            this.mess4_UVA_Staerke.AxisLabel = "UVA";
            this.mess4_UVB_Staerke.AxisLabel = "UVB";
            this.mess4_UVC_Staerke.AxisLabel = "UVC";
            series25.ChartArea = "ChartArea1";
            series25.Color = System.Drawing.Color.MediumSeaGreen;
            series25.Legend = "Legend1";
            series25.IsVisibleInLegend = false;
            this.mess5_Ges_Staerke.AxisLabel = "Gesamt";
            this.mess5_VIS_Staerke.AxisLabel = "VIS";
            this.mess5_UVA_Staerke.AxisLabel = "UVA";
            this.mess5_UVB_Staerke.AxisLabel = "UVB";
            this.mess5_UVC_Staerke.AxisLabel = "UVC";
            series26.ChartArea = "ChartArea1";
            series26.Color = System.Drawing.Color.Orange;
            series26.Legend = "Legend1";
            series26.IsVisibleInLegend = false;
            this.mess6_Ges_Staerke.AxisLabel = "Gesamt";
            this.mess6_VIS_Staerke.AxisLabel = "VIS";
            this.mess6_UVA_Staerke.AxisLabel = "UVA";
            this.mess6_UVB_Staerke.AxisLabel = "UVB";
            this.mess6_UVC_Staerke.AxisLabel = "UVC";
            series27.ChartArea = "ChartArea1";
            series27.Color = System.Drawing.Color.Brown;
            series27.Legend = "Legend1";
            series27.IsVisibleInLegend = false;
            this.mess7_Ges_Staerke.AxisLabel = "Gesamt";
            this.mess7_VIS_Staerke.AxisLabel = "VIS";
            this.mess7_UVA_Staerke.AxisLabel = "UVA";
            this.mess7_UVB_Staerke.AxisLabel = "UVB";
            this.mess7_UVC_Staerke.AxisLabel = "UVC";
            series28.ChartArea = "ChartArea1";
            series28.Color = System.Drawing.Color.Aqua;
            series28.Legend = "Legend1";
            series28.IsVisibleInLegend = false;
            this.mess8_Ges_Staerke.AxisLabel = "Gesamt";
            this.mess8_VIS_Staerke.AxisLabel = "VIS";
            this.mess8_UVA_Staerke.AxisLabel = "UVA";
            this.mess8_UVB_Staerke.AxisLabel = "UVB";
            this.mess8_UVC_Staerke.AxisLabel = "UVC";
            series29.ChartArea = "ChartArea1";
            series29.Color = System.Drawing.Color.Coral;
            series29.Legend = "Legend1";
            series29.IsVisibleInLegend = false;
            this.mess9_Ges_Staerke.AxisLabel = "Gesamt";
            this.mess9_VIS_Staerke.AxisLabel = "VIS";
            this.mess9_UVA_Staerke.AxisLabel = "UVA";
            this.mess9_UVB_Staerke.AxisLabel = "UVB";
            this.mess9_UVC_Staerke.AxisLabel = "UVC";
            series30.ChartArea = "ChartArea1";
            series30.Color = System.Drawing.Color.Crimson;
            series30.Legend = "Legend1";
            series30.IsVisibleInLegend = false;
            this.mess10_Ges_Staerke.AxisLabel = "Gesamt";
            this.mess10_VIS_Staerke.AxisLabel = "VIS";
            this.mess10_UVA_Staerke.AxisLabel = "UVA";
            this.mess10_UVB_Staerke.AxisLabel = "UVB";
            this.mess10_UVC_Staerke.AxisLabel = "UVC";

            this.chartSpectrum3.Series.Add(series21);
            this.chartSpectrum3.Series.Add(series22);
            this.chartSpectrum3.Series.Add(series23);
            this.chartSpectrum3.Series.Add(series24);
            this.chartSpectrum3.Series.Add(series25);
            this.chartSpectrum3.Series.Add(series26);
            this.chartSpectrum3.Series.Add(series27);
            this.chartSpectrum3.Series.Add(series28);
            this.chartSpectrum3.Series.Add(series29);
            this.chartSpectrum3.Series.Add(series30);
            this.chartSpectrum3.Size = new System.Drawing.Size(1065, 435);
            this.chartSpectrum3.TabIndex = 0;
            this.chartSpectrum3.Visible = false;



            // tabPage4
            this.tabPage4.Controls.Add(this.chartSpectrum4);
            this.tabPage4.Location = new System.Drawing.Point(4, 25);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(973, 323);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "Bestrahlungsdosis";
            this.tabPage4.UseVisualStyleBackColor = true;

            // chart4            
            chartArea7.AxisX.Enabled = AxisEnabled.True;
            chartArea7.AxisX.MajorGrid.Enabled = false;
            chartArea7.AxisY.Enabled = AxisEnabled.True;
            chartArea7.AxisY.MajorGrid.Enabled = false;
            chartArea7.AxisY.Title = "D";
            chartArea7.AxisY.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea7.Name = "ChartArea1";
            this.chartSpectrum4.ChartAreas.Add(chartArea7);
            legend6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            legend6.Name = "Legend1";
            this.chartSpectrum4.Legends.Add(legend6);
            this.chartSpectrum4.Location = new System.Drawing.Point(0, 0);
            this.chartSpectrum4.Name = "chartSpectrum4";
            series31.ChartArea = "ChartArea1";
            series31.Color = System.Drawing.Color.DarkBlue;            
            series31.Legend = "Legend1";            
            series31.IsVisibleInLegend = false;            
            this.mess1_Ges_Dosis.AxisLabel = "Gesamt";
            this.mess1_VIS_Dosis.AxisLabel = "VIS";
            this.mess1_UVA_Dosis.AxisLabel = "UVA";
            this.mess1_UVB_Dosis.AxisLabel = "UVB";
            this.mess1_UVC_Dosis.AxisLabel = "UVC";
            series32.ChartArea = "ChartArea1";
            series32.Color = System.Drawing.Color.DeepSkyBlue;
            series32.Legend = "Legend1";
            series32.IsVisibleInLegend = false;
            this.mess2_Ges_Dosis.AxisLabel = "Gesamt";
            this.mess2_VIS_Dosis.AxisLabel = "VIS";
            this.mess2_UVA_Dosis.AxisLabel = "UVA";
            this.mess2_UVB_Dosis.AxisLabel = "UVB";
            this.mess2_UVC_Dosis.AxisLabel = "UVC";
            series33.ChartArea = "ChartArea1";
            series33.Color = System.Drawing.Color.DarkSlateBlue;
            series33.Legend = "Legend1";
            series33.IsVisibleInLegend = false;
            this.mess3_Ges_Dosis.AxisLabel = "Gesamt";
            this.mess3_VIS_Dosis.AxisLabel = "VIS";
            this.mess3_UVA_Dosis.AxisLabel = "UVA";
            this.mess3_UVB_Dosis.AxisLabel = "UVB";
            this.mess3_UVC_Dosis.AxisLabel = "UVC";
            series34.ChartArea = "ChartArea1";
            series34.Color = System.Drawing.Color.LightBlue;
            series34.Legend = "Legend1";
            series34.IsVisibleInLegend = false;
            this.mess4_Ges_Dosis.AxisLabel = "Gesamt";
            this.mess4_VIS_Dosis.AxisLabel = "VIS";
            this.mess4_UVA_Dosis.AxisLabel = "UVA";
            this.mess4_UVB_Dosis.AxisLabel = "UVB";
            this.mess4_UVC_Dosis.AxisLabel = "UVC";
            series35.ChartArea = "ChartArea1";
            series35.Color = System.Drawing.Color.MediumSeaGreen;
            series35.Legend = "Legend1";
            series35.IsVisibleInLegend = false;
            this.mess5_Ges_Dosis.AxisLabel = "Gesamt";
            this.mess5_VIS_Dosis.AxisLabel = "VIS";
            this.mess5_UVA_Dosis.AxisLabel = "UVA";
            this.mess5_UVB_Dosis.AxisLabel = "UVB";
            this.mess5_UVC_Dosis.AxisLabel = "UVC";
            series36.ChartArea = "ChartArea1";
            series36.Color = System.Drawing.Color.Orange;
            series36.Legend = "Legend1";
            series36.IsVisibleInLegend = false;
            this.mess6_Ges_Dosis.AxisLabel = "Gesamt";
            this.mess6_VIS_Dosis.AxisLabel = "VIS";
            this.mess6_UVA_Dosis.AxisLabel = "UVA";
            this.mess6_UVB_Dosis.AxisLabel = "UVB";
            this.mess6_UVC_Dosis.AxisLabel = "UVC";
            series37.ChartArea = "ChartArea1";
            series37.Color = System.Drawing.Color.Brown;
            series37.Legend = "Legend1";
            series37.IsVisibleInLegend = false;
            this.mess7_Ges_Dosis.AxisLabel = "Gesamt";
            this.mess7_VIS_Dosis.AxisLabel = "VIS";
            this.mess7_UVA_Dosis.AxisLabel = "UVA";
            this.mess7_UVB_Dosis.AxisLabel = "UVB";
            this.mess7_UVC_Dosis.AxisLabel = "UVC";
            series38.ChartArea = "ChartArea1";
            series38.Color = System.Drawing.Color.Aqua;
            series38.Legend = "Legend1";
            series38.IsVisibleInLegend = false;
            this.mess8_Ges_Dosis.AxisLabel = "Gesamt";
            this.mess8_VIS_Dosis.AxisLabel = "VIS";
            this.mess8_UVA_Dosis.AxisLabel = "UVA";
            this.mess8_UVB_Dosis.AxisLabel = "UVB";
            this.mess8_UVC_Dosis.AxisLabel = "UVC";
            series39.ChartArea = "ChartArea1";
            series39.Color = System.Drawing.Color.Coral;
            series39.Legend = "Legend1";
            series39.IsVisibleInLegend = false;
            this.mess9_Ges_Dosis.AxisLabel = "Gesamt";
            this.mess9_VIS_Dosis.AxisLabel = "VIS";
            this.mess9_UVA_Dosis.AxisLabel = "UVA";
            this.mess9_UVB_Dosis.AxisLabel = "UVB";
            this.mess9_UVC_Dosis.AxisLabel = "UVC";
            series40.ChartArea = "ChartArea1";
            series40.Color = System.Drawing.Color.Crimson;
            series40.Legend = "Legend1";
            series40.IsVisibleInLegend = false;
            this.mess10_Ges_Dosis.AxisLabel = "Gesamt";
            this.mess10_VIS_Dosis.AxisLabel = "VIS";
            this.mess10_UVA_Dosis.AxisLabel = "UVA";
            this.mess10_UVB_Dosis.AxisLabel = "UVB";
            this.mess10_UVC_Dosis.AxisLabel = "UVC";
            this.chartSpectrum4.Series.Add(series31);
            this.chartSpectrum4.Series.Add(series32);
            this.chartSpectrum4.Series.Add(series33);
            this.chartSpectrum4.Series.Add(series34);
            this.chartSpectrum4.Series.Add(series35);
            this.chartSpectrum4.Series.Add(series36);
            this.chartSpectrum4.Series.Add(series37);
            this.chartSpectrum4.Series.Add(series38);
            this.chartSpectrum4.Series.Add(series39);           
            this.chartSpectrum4.Series.Add(series40);
            this.chartSpectrum4.Size = new System.Drawing.Size(1065, 435);
            this.chartSpectrum4.TabIndex = 0;
            this.chartSpectrum4.Visible = false;
          

            // btnFormatieren
            this.btnFormatieren.Enabled = false;
            this.btnFormatieren.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFormatieren.Location = new System.Drawing.Point(279, 8);
            this.btnFormatieren.Name = "btnFormatieren";
            this.btnFormatieren.Size = new System.Drawing.Size(120, 25);
            this.btnFormatieren.TabIndex = 2;
            this.btnFormatieren.Text = "Speicher löschen";
            this.btnFormatieren.UseVisualStyleBackColor = true;
            this.btnFormatieren.Click += new System.EventHandler(speicherUvpadLoeschen);

            // btnVerbinden
            this.btnVerbinden.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnVerbinden.Location = new System.Drawing.Point(15, 8);
            this.btnVerbinden.Name = "btnVerbinden";
            this.btnVerbinden.Size = new System.Drawing.Size(140, 25);
            this.btnVerbinden.TabIndex = 2;
            this.btnVerbinden.Text = "Verbinden";
            this.btnVerbinden.UseVisualStyleBackColor = true;
            this.btnVerbinden.Click += new System.EventHandler(this.btnVerbinden_Click);

            // btn_DE
            this.btn_DE.Enabled = true;// NICHT AUFHEBEN
            this.btn_DE.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_DE.Location = new System.Drawing.Point(980, 8);
            this.btn_DE.Name = "btnVerbinden";
            this.btn_DE.Size = new System.Drawing.Size(30, 20);
            this.btn_DE.TabIndex = 2;
            this.btn_DE.Text = "DE";
            this.btn_DE.UseVisualStyleBackColor = true;
            this.btn_DE.Click += new System.EventHandler(this.spracheWechseln);
            this.btn_DE.Enabled = false;// NICHT AUFHEBEN

            // btn_EN
            this.btn_EN.Enabled = true;// NICHT AUFHEBEN
            this.btn_EN.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_EN.Location = new System.Drawing.Point(980, 28);
            this.btn_EN.Name = "btnVerbinden";
            this.btn_EN.Size = new System.Drawing.Size(30, 20);
            this.btn_EN.TabIndex = 2;
            this.btn_EN.Text = "EN";
            this.btn_EN.UseVisualStyleBackColor = true;
            this.btn_EN.Click += new System.EventHandler(this.spracheWechseln);
            this.btn_EN.Enabled = true;// NICHT AUFHEBEN

            // btnScope
            this.btnScope.Enabled = true;// NICHT AUFHEBEN
            this.btnScope.Visible = false;
            this.btnScope.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnScope.Location = new System.Drawing.Point(705, 8);
            this.btnScope.Name = "btnScope";
            this.btnScope.Size = new System.Drawing.Size(95, 41);
            this.btnScope.TabIndex = 2;
            this.btnScope.Text = "Live\nMessung";
            this.btnScope.UseVisualStyleBackColor = true;
            this.btnScope.Click += new System.EventHandler(this.btnScope_Click);

            // btnKalib
            this.btnKalib.Enabled = false;// NICHT AUFHEBEN
            this.btnKalib.Visible = false;
            this.btnKalib.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnKalib.Location = new System.Drawing.Point(895, 8);
            this.btnKalib.Name = "btnKalib";
            this.btnKalib.Size = new System.Drawing.Size(95, 41);
            this.btnKalib.TabIndex = 2;
            this.btnKalib.Text = "Kalib\nMode";
            this.btnKalib.UseVisualStyleBackColor = true;
            this.btnKalib.Click += new System.EventHandler(this.btnKalib_Click);

            // btnAnlagenmode
            this.btnAnlagenmode.Enabled = false;// NICHT AUFHEBEN
            this.btnAnlagenmode.Visible = false;
            this.btnAnlagenmode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAnlagenmode.Location = new System.Drawing.Point(800, 8);
            this.btnAnlagenmode.Name = "btnAnlagenmode";
            this.btnAnlagenmode.Size = new System.Drawing.Size(95, 41);
            this.btnAnlagenmode.TabIndex = 2;
            this.btnAnlagenmode.Text = "Anlagen\nMode";
            this.btnAnlagenmode.UseVisualStyleBackColor = true;
            this.btnAnlagenmode.Click += new System.EventHandler(this.btnAnlagenmode_Click);

            // progressBar1
            this.progressBar1.Location = new System.Drawing.Point(15, (8 + 30));
            this.progressBar1.Maximum = 320002;
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(140, 18);
            this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.progressBar1.TabIndex = 3;
            this.progressBar1.Visible = false;

            // btnUncheck
            this.btnUncheck.Enabled = false;// NICHT AUFHEBEN
            this.btnUncheck.Visible = false;
            this.btnUncheck.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUncheck.Location = new System.Drawing.Point(15, (8+29));
            this.btnUncheck.Name = "btnUncheck";
            this.btnUncheck.Size = new System.Drawing.Size(140, 21);
            this.btnUncheck.TabIndex = 2;
            this.btnUncheck.Text = "Auswahl aufheben";
            this.btnUncheck.UseVisualStyleBackColor = true;
            this.btnUncheck.Click += new System.EventHandler(this.btnUncheck_Click);

            // pictureBox1
            this.pictureBox1.BackColor = System.Drawing.Color.White;
            this.pictureBox1.Image = global::WindowsFormsApplication1.Properties.Resources.logo_45px;
            this.pictureBox1.Location = new System.Drawing.Point(1010, 8);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(80, 45);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 4;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.MouseClick += new MouseEventHandler(this.geheAufHomepage);
            this.pictureBox1.Visible = false;

            // dataGridView1 
            this.dataGridView1.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToOrderColumns = true;
            this.dataGridView1.AllowUserToResizeColumns = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.BackgroundColor = Color.FromArgb(239, 243, 251);
            this.dataGridView1.BorderStyle = BorderStyle.None;
            this.dataGridView1.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.Raised;
            this.dataGridView1.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView1.AllowUserToOrderColumns = false;// Sortierfunktion verhindern
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] {
            this.Export_Marker,
            this.Messung,
            this.Gesamt_BesSt,
            this.VIS_GesBesSt,
            this.UVA_BesSt,
            this.UVB_BesSt,
            this.UVC_GesSt,
            this.Gesamt_BesDo,
            this.VIS_BesDo,
            this.UVA_BesDo,
            this.UVB_GesDo,
            this.UVC_GesDo,
            this.Integrationszeit,
            this.Aussteuerung,
            this.Messdauer,
            this.Kommentar});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView1.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView1.EnableHeadersVisualStyles = false;
            this.dataGridView1.GridColor = System.Drawing.Color.Black;
            this.dataGridView1.Location = new System.Drawing.Point(15, (8 + 40 + 10));
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowHeadersWidth = 100;
            this.dataGridView1.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridView1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.ShowEditingIcon = false;
            this.dataGridView1.Size = new System.Drawing.Size(1080, 156);
            this.dataGridView1.TabIndex = 5;
            this.dataGridView1.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.ermittleZeilennummerInDataGridView);
            this.dataGridView1.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView1_CellMouseClick);
            
            // Export_Marker
            this.Export_Marker.HeaderText = "";            
            this.Export_Marker.Name = "Export_Marker";
            this.Export_Marker.ReadOnly = true;
            this.Export_Marker.Width = 23;

            // Messung
            this.Messung.HeaderText = "Messung";
            this.Messung.Name = "Messung";
            this.Messung.ReadOnly = true;
            this.Messung.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Messung.Width = 120;

            // Gesamt_BesSt
            this.Gesamt_BesSt.HeaderText = "Gesamt";
            this.Gesamt_BesSt.Name = "Gesamt_BesSt";
            this.Gesamt_BesSt.ReadOnly = true;
            this.Gesamt_BesSt.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Gesamt_BesSt.Width = 70;

            // VIS_GesBesSt
            this.VIS_GesBesSt.HeaderText = "VIS";
            this.VIS_GesBesSt.Name = "VIS_GesBesSt";
            this.VIS_GesBesSt.ReadOnly = true;
            this.VIS_GesBesSt.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.VIS_GesBesSt.Width = 50;

            // UVA_BesSt
            this.UVA_BesSt.HeaderText = "UVA";
            this.UVA_BesSt.Name = "UVA_BesSt";
            this.UVA_BesSt.ReadOnly = true;
            this.UVA_BesSt.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.UVA_BesSt.Width = 50;

            // UVB_BesSt
            this.UVB_BesSt.HeaderText = "UVB";
            this.UVB_BesSt.Name = "UVB_BesSt";
            this.UVB_BesSt.ReadOnly = true;
            this.UVB_BesSt.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.UVB_BesSt.Width = 50;

            // UVC_GesSt
            this.UVC_GesSt.HeaderText = "UVC";
            this.UVC_GesSt.Name = "UVC_GesSt";
            this.UVC_GesSt.ReadOnly = true;
            this.UVC_GesSt.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.UVC_GesSt.Width = 50;

            // Gesamt_BesDo
            this.Gesamt_BesDo.HeaderText = "Gesamt";
            this.Gesamt_BesDo.Name = "Gesamt_BesDo";
            this.Gesamt_BesDo.ReadOnly = true;
            this.Gesamt_BesDo.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Gesamt_BesDo.Width = 70;

            // VIS_BesDo
            this.VIS_BesDo.HeaderText = "VIS";
            this.VIS_BesDo.Name = "VIS_BesDo";
            this.VIS_BesDo.ReadOnly = true;
            this.VIS_BesDo.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.VIS_BesDo.Width = 50;

            // UVA_BesDo
            this.UVA_BesDo.HeaderText = "UVA";
            this.UVA_BesDo.Name = "UVA_BesDo";
            this.UVA_BesDo.ReadOnly = true;
            this.UVA_BesDo.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.UVA_BesDo.Width = 50;

            // UVB_GesDo
            this.UVB_GesDo.HeaderText = "UVB";
            this.UVB_GesDo.Name = "UVB_GesDo";
            this.UVB_GesDo.ReadOnly = true;
            this.UVB_GesDo.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.UVB_GesDo.Width = 50;

            // UVC_GesDo
            this.UVC_GesDo.HeaderText = "UVC";
            this.UVC_GesDo.Name = "UVC_GesDo";
            this.UVC_GesDo.ReadOnly = true;
            this.UVC_GesDo.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.UVC_GesDo.Width = 50;
            
            // Integrationszeit
            this.Integrationszeit.HeaderText = "Integrationszeit";
            this.Integrationszeit.Name = "Integrationszeit";
            this.Integrationszeit.ReadOnly = true;
            this.Integrationszeit.SortMode = DataGridViewColumnSortMode.NotSortable;

            // Aussteuerung
            this.Aussteuerung.HeaderText = "Aussteuerung";
            this.Aussteuerung.Name = "Aussteuerung";
            this.Aussteuerung.ReadOnly = true;
            this.Aussteuerung.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Aussteuerung.Width = 99;

            // Messdauer
            this.Messdauer.HeaderText = "Messdauer";
            this.Messdauer.Name = "Messdauer";
            this.Messdauer.ReadOnly = true;
            this.Messdauer.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Messdauer.Width = 98;

            // Kommentar
            this.Kommentar.HeaderText = "Kommentar";
            this.Kommentar.Name = "Kommentar";
            this.Kommentar.ReadOnly = true;
            this.Kommentar.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Kommentar.Width = 98;
            
            // lblBesStaerke
            this.lblBesStaerke.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblBesStaerke.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.lblBesStaerke.BackColor = System.Drawing.SystemColors.Control;
            this.lblBesStaerke.Location = new System.Drawing.Point(157, (8 + 30));
            this.lblBesStaerke.Name = "lblBesStaerke";
            this.lblBesStaerke.Size = new System.Drawing.Size(271, 21);
            this.lblBesStaerke.TabIndex = 7;
            this.lblBesStaerke.Text = "Bestrahlungsstärke []";
            this.lblBesStaerke.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblBesStaerke.MouseHover += new System.EventHandler(this.lblBesStaerke_MouseHover);
            // lblBesDosis
            this.lblBesDosis.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblBesDosis.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.lblBesDosis.BackColor = System.Drawing.SystemColors.Control;
            this.lblBesDosis.Location = new System.Drawing.Point(427, (8 + 30));
            this.lblBesDosis.Name = "lblBesDosis";
            this.lblBesDosis.Size = new System.Drawing.Size(271, 21);
            this.lblBesDosis.TabIndex = 7;
            this.lblBesDosis.Text = "Bestrahlungsdosis []";
            this.lblBesDosis.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblBesDosis.MouseHover += new System.EventHandler(this.lblBesDosis_MouseHover);

            // btnExport_Alle
            this.btnExport_Alle.Enabled = false;
            this.btnExport_Alle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.btnExport_Alle.Location = new System.Drawing.Point(15, 218);
            this.btnExport_Alle.Name = "btnExport_Alle";
            this.btnExport_Alle.Size = new System.Drawing.Size(200, 23);
            this.btnExport_Alle.TabIndex = 2;
            this.btnExport_Alle.Text = "Alle Messungen exportieren";
            this.btnExport_Alle.UseVisualStyleBackColor = true;
            this.btnExport_Alle.Click += new System.EventHandler(this.btnExport_Click);
            
           
            // btnCharts
            this.btnCharts.Enabled = false;
            this.btnCharts.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.btnCharts.Location = new System.Drawing.Point(958, 218);
            this.btnCharts.Name = "btnCharts";
            this.btnCharts.Size = new System.Drawing.Size(139, 23);
            this.btnCharts.TabIndex = 2;
            this.btnCharts.Text = "Diagram speichern";
            this.btnCharts.UseVisualStyleBackColor = true;
            this.btnCharts.Click += new System.EventHandler(this.btnCharts_Click);

            // serialPort1
            this.serialPort1.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.serialPort1_DataReceived);
            
            // btnInfo
            this.btnInfo.Enabled = false;
            this.btnInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnInfo.Location = new System.Drawing.Point(157, 8);
            this.btnInfo.Name = "btnInfo";
            this.btnInfo.Size = new System.Drawing.Size(120, 25);
            this.btnInfo.TabIndex = 8;
            this.btnInfo.Text = "Info";
            this.btnInfo.UseVisualStyleBackColor = true;
            this.btnInfo.Click += new EventHandler(btnInfo_Click);

            // btn_dateiImport
            this.btn_dateiImport.Enabled = false;
            this.btn_dateiImport.Visible = false;
            this.btn_dateiImport.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_dateiImport.Location = new System.Drawing.Point(425, 218);
            this.btn_dateiImport.Name = "btn_dateiImport";
            this.btn_dateiImport.Size = new System.Drawing.Size(220, 23);
            this.btn_dateiImport.TabIndex = 8;
            this.btn_dateiImport.Text = "Messungen aus Datei importieren";
            this.btn_dateiImport.UseVisualStyleBackColor = true;
            this.btn_dateiImport.Click += new EventHandler(btnInfo_Click);

            // btnExport_Markiert
            this.btnExport_Markiert.Enabled = false;
            this.btnExport_Markiert.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.btnExport_Markiert.Location = new System.Drawing.Point(220, 218);
            this.btnExport_Markiert.Name = "btnExport_Markiert";
            this.btnExport_Markiert.Size = new System.Drawing.Size(200, 23);
            this.btnExport_Markiert.TabIndex = 2;
            this.btnExport_Markiert.Text = "Markierte Messungen exportieren";
            this.btnExport_Markiert.UseVisualStyleBackColor = true;
            this.btnExport_Markiert.Click += new System.EventHandler(this.btnExport_Click);

            // label_keineMessung
            this.label_keineMessung.AutoSize = true;
            this.label_keineMessung.BackColor = Color.FromArgb(239, 243, 251);
            this.label_keineMessung.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_keineMessung.Location = new System.Drawing.Point(384, 91);
            this.label_keineMessung.Name = "label_keineMessung";
            this.label_keineMessung.Size = new System.Drawing.Size(202, 15);
            this.label_keineMessung.TabIndex = 9;
            this.label_keineMessung.Text = "* * * Keine Messung vorhanden * * *";

            // statusStrip1
            this.statusStrip1.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.statusStrip1.BackColor = Color.White;
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatuslbl_xAchse});
            this.statusStrip1.Location = new System.Drawing.Point(0, 708);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1008, 22);
            this.statusStrip1.TabIndex = 10;
            this.statusStrip1.Text = "statusStrip1";
            
            // toolStripStatuslbl_xAchse
            this.toolStripStatuslbl_xAchse.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripStatuslbl_xAchse.Name = "toolStripStatuslbl_xAchse";
            this.toolStripStatuslbl_xAchse.Size = new System.Drawing.Size(143, 17);
            this.toolStripStatuslbl_xAchse.Text = "";
            
            // comboBox_Spektralbereich
            this.comboBox_Spektralbereich.Location = new Point(895, 219); 
            this.comboBox_Spektralbereich.Text = "";
            this.comboBox_Spektralbereich.Name = "comboBox_Spektralbereich";
            this.comboBox_Spektralbereich.Size = new System.Drawing.Size(60, 5);
            this.comboBox_Spektralbereich.Items.Add("Alle");
            this.comboBox_Spektralbereich.Items.Add("Gesamt");
            this.comboBox_Spektralbereich.Items.Add("UVA");
            this.comboBox_Spektralbereich.Items.Add("UVB");
            this.comboBox_Spektralbereich.Items.Add("UVC");
            this.comboBox_Spektralbereich.Items.Add("VIS");
            this.comboBox_Spektralbereich.SelectedIndex = 0;
            this.comboBox_Spektralbereich.Visible = false;
            this.comboBox_Spektralbereich.Enabled = false;
            this.comboBox_Spektralbereich.SelectedIndexChanged += new EventHandler(this.spektralBereichAuswahl);


            // lblSpektralbereich
            this.lblSpektralbereich.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.lblSpektralbereich.Location = new System.Drawing.Point(785, 218); 
            this.lblSpektralbereich.Name = "lblSpektralbereich";
            this.lblSpektralbereich.Size = new System.Drawing.Size(115, 21);
            this.lblSpektralbereich.TabIndex = 7;
            this.lblSpektralbereich.Text = "Spektralbereich:";
            this.lblSpektralbereich.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblSpektralbereich.Visible = false;

            // GUI
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1100, 715);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.label_keineMessung);
            this.Controls.Add(this.btnInfo);
            this.Controls.Add(this.btn_dateiImport);
            this.Controls.Add(this.btnCharts);
            this.Controls.Add(this.btnExport_Markiert);
            this.Controls.Add(this.btnExport_Alle);
            this.Controls.Add(this.btn_EN);
            this.Controls.Add(this.btn_DE);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.lblBesDosis);
            this.Controls.Add(this.lblBesStaerke);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.comboBox_Spektralbereich);
            this.Controls.Add(this.lblSpektralbereich);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.btnScope);
            this.Controls.Add(this.btnKalib);
            this.Controls.Add(this.btnAnlagenmode);
            this.Controls.Add(this.btnUncheck);
            this.Controls.Add(this.btnVerbinden);
            this.Controls.Add(this.btnFormatieren);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.BackColor = Color.White;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "GUI";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = Decode.getString("Text_Form1");

            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.oberflaecheSchliessen);
            tabControl1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDown_Clicked);
            this.Load += new System.EventHandler(this.GUI_Load);
            
            // Ende InitializeComponent
            tabControl1.ResumeLayout(false);
            tabPage1.ResumeLayout(false);            
            ((System.ComponentModel.ISupportInitialize)(this.chartSpectrum)).EndInit();
            tabPage2.ResumeLayout(false);            
            ((System.ComponentModel.ISupportInitialize)(this.chartSpectrum2)).EndInit();
            tabPage3.ResumeLayout(false);            
            ((System.ComponentModel.ISupportInitialize)(this.chartSpectrum3)).EndInit();
            tabPage4.ResumeLayout(false);           
            ((System.ComponentModel.ISupportInitialize)(this.chartSpectrum4)).EndInit();
            this.groupBox2.ResumeLayout(false);
            
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
