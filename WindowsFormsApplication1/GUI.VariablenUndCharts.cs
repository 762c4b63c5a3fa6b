/*
 * Holds the form-wide state for up to 50 stored measurements, with spectra of 512 points and time
 * courses of 480 points per range, plus the helpers that clear, scale and label the charts built
 * from that state. Rows of dataGridView1 whose Export_Marker cell reads "True" select which
 * measurements the clearing and Y-scaling methods act on. verknuepfungNummerMessungUndZeilennummer
 * links each of ten chart series slots to a grid row, and farbeVergeben records which colour slots
 * are taken. Range names for grid columns, labels and bar charts come from ini.txt in the startup
 * folder, which is written with defaults when missing and then parsed. Axis limits and tick
 * spacing are derived from the largest stored value or duration.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.IO.Ports;
using System.Threading;
using System.IO;

namespace WindowsFormsApplication1
{
    public partial class GUI : Form
    {
        #region globalVariables
        
        //String Arrays
        private string[] split = new string[320002];
        private string[] wholeString = new string[320002];
        private string[] kopie_wholeString_Header = new string[320002];
        private string[] kopie_wholeString_Messdaten = new string[320002];
        private string[] wirkfunktionALLE = new string[10];
        /// <summary>
        /// The per-measurement arrays from here on are indexed by measurement number 0 to 49,
        /// matching maximaleAnzahlMessungen.
        /// </summary>
        private string[] einheit_Bestrahlungsstaerke_in_Messung = new string[50];
        private string[] einheit_Bestrahlungsdosis_in_Messung = new string[50];
        private string[] empfindlichkeit_in_Messung = new string[50];
        private string[]messung_OK = new string[50];

        public string[]kommentarINmessung = new string[50];

        //String Matrix
        private string[,] timestamp_zumWeiterVerarbeiten = new string[50,1];
        /// <summary>
        /// These [50,1] matrices keep one value per measurement in column 0, their only column.
        /// </summary>
        private string[,] timestamp_de = new string[50,1];
        private string[,] timestamp_en = new string[50,1];
        private string[,] wirkfunktionInMessung = new string[50,1];
        private string[,] kalibFaktorInMessung = new string[50,1];

        //Strings
        private string system_trennzeichen = Application.CurrentCulture.NumberFormat.NumberDecimalSeparator;  //abfragen ob ein . oder , verwendet wird (System abhängig)
        private string comPort_UV_pad = "";
#pragma warning disable CS0414 // Das dem Feld "GUI.uvpad_Serienummer" zugewiesene Element wird nie verwendet.
        private string uvpad_Serienummer = "";
#pragma warning restore CS0414
#pragma warning disable CS0414 // Das dem Feld "GUI.uvpad_kali_am_de" zugewiesene Element wird nie verwendet.
        private string uvpad_kali_am_de = "";
#pragma warning restore CS0414
#pragma warning disable CS0414 // Das dem Feld "GUI.uvpad_kali_am_en" zugewiesene Element wird nie verwendet.
        private string uvpad_kali_am_en = "";
#pragma warning restore CS0414
#pragma warning disable CS0414 // Das dem Feld "GUI.uvpad_kali_bis_de" zugewiesene Element wird nie verwendet.
        private string uvpad_kali_bis_de = "";
#pragma warning restore CS0414
#pragma warning disable CS0414 // Das dem Feld "GUI.uvpad_kali_bis_en" zugewiesene Element wird nie verwendet.
        private string uvpad_kali_bis_en = "";
#pragma warning restore CS0414
#pragma warning disable CS0414 // Das dem Feld "GUI.KalibFaktor_systemFkt" zugewiesene Element wird nie verwendet.
        private string KalibFaktor_systemFkt = "";
#pragma warning restore CS0414
#pragma warning disable CS0414 // Das dem Feld "GUI.delta_lambda" zugewiesene Element wird nie verwendet.
        private string delta_lambda = "";
#pragma warning restore CS0414
#pragma warning disable CS0414 // Das dem Feld "GUI.dunkelkorrektur_addCounts" zugewiesene Element wird nie verwendet.
        private string dunkelkorrektur_addCounts = "";
#pragma warning restore CS0414
#pragma warning disable CS0414 // Das dem Feld "GUI.gain_Faktor" zugewiesene Element wird nie verwendet.
        private string gain_Faktor = "";
#pragma warning restore CS0414
#pragma warning disable CS0414 // Das dem Feld "GUI.activ_chart" zugewiesene Element wird nie verwendet.
        private string activ_chart = "";
#pragma warning restore CS0414
#pragma warning disable CS0414 // Das dem Feld "GUI.geraeteName" zugewiesene Element wird nie verwendet.
        private string geraeteName = "";
#pragma warning restore CS0414
#pragma warning disable CS0414 // Das dem Feld "GUI.geraeteVersion" zugewiesene Element wird nie verwendet.
        private string geraeteVersion = "";
#pragma warning restore CS0414
#pragma warning disable CS0414 // Das dem Feld "GUI.uv_offset" zugewiesene Element wird nie verwendet.
        private string uv_offset = "";
#pragma warning restore CS0414
        /// <summary>
        /// Defaults that stay in effect until readINIfile replaces them from ini.txt; E1 to E4 feed
        /// the VIS, UVA, UVB and UVC columns, labels and bar-chart axes in that order.
        /// </summary>
        private string UVbereich_E1_GUI_Text = "VIS";       //initialisieren
        private string UVbereich_E2_GUI_Text = "UVA";
        private string UVbereich_E3_GUI_Text = "UVB";
        private string UVbereich_E4_GUI_Text = "UVC";
        /// <summary>
        /// Compared against "YES" in set_max_Y_Value_Chart_Zeitverlauf; readINIfile overwrites it
        /// from the Flag User_Delay line.
        /// </summary>
        private string flag_user_delay_zeitverlauf = "YES";

        //Andere Variablen
        private string uvpad_softwareversion = "1.1.19";
        private string admin_passwort = "";
        public string ausgewaehlteSprache = "DE";
        private double delta_X = 200;
        private double abweichungZuUVpad = 0;

        //Double Array
        double[] wellenlaenge = new double[512];
        /// <summary>
        /// Multiplied with messdauer_t in set_max_X_Value_Chart_Zeitverlauf to give a measurement's
        /// length on the time axis.
        /// </summary>
        private double[] zeitverlauf_intervall = new double[50];        // zeitverlauf pro Messung
        /// <summary>
        /// Each of the 50 rows holds one spectrum, and its length matches the 512 entries of
        /// wellenlaenge; set_max_Y_Value_Chart_Spektrum scans all 512 per checked row.
        /// </summary>
        private double[,] spektrum_array_pos_messwerte = new double[50, 512];
        private double[] t_zeitverlauf_Emax = new double[50];
        private double[,] values_MaxBes_MaxDosis = new double[50, 8];

        //Double Matrix
        double[,] zeitverlauf_array_pos_messwerte_Gesamt = new double[50, 480];
        double[,] zeitverlauf_array_pos_messwerte_UVA = new double[50, 480];
        double[,] zeitverlauf_array_pos_messwerte_UVB = new double[50, 480];
        double[,] zeitverlauf_array_pos_messwerte_UVC = new double[50, 480];
        double[,] zeitverlauf_array_pos_messwerte_VIS = new double[50, 480];

        //Int
        private int countBytesReceived = -1;
        private int array_pos_messwert = 0;
        /// <summary>
        /// Bound for every measurement loop here and for the first dimension of the 50-row arrays;
        /// those loops also read dataGridView1 at each index up to this value minus one.
        /// </summary>
        private int maximaleAnzahlMessungen = 50;
        /// <summary>
        /// Evaluates to 6350 bytes per measurement.
        /// </summary>
        private int bytesProMessung = 3200 + 3150;
        private int extra_bytesProMessung = 50;
        private int bytesProHeader = 269;                            // Header = 4bytes(Timestamp pos) + 240bytes timestamp + 25 bytes Gerätename Version//
        private int messungenAngezeigtCounter = 0;

        //int Array
        private int[] teiler_messwerte = new int[50];
        private int[] faktor_messwerte_y_Zeitverlauf = new int[50];
        private int zaehleEmpfangeMessungen = 1;
        /// <summary>
        /// Column 0 is 1 while a measurement is drawn; set_max_X_Value_Chart_Zeitverlauf only
        /// considers those rows, and loescheAlleCharts sets them back to 0.
        /// </summary>
        private int[,] messungGezeichnetFlag = new int[50, 1];

        //Int Matrix
        private int[,] farbeVergeben = new int[10, 2];
        /// <summary>
        /// Ten series slots; column 1 holds the grid row each slot displays, with 1000 marking a
        /// free slot.
        /// </summary>
        private int[,] verknuepfungNummerMessungUndZeilennummer = new int[10, 2];

        //Long Array
        private long[] nummer_WF_in_Messung = new long[50];
        private int anzahlVorhandeneWirkfunktionen = 0;

        //Long Matrix
        private long[,] messdauer_t = new long[50, 1];
        private long[,] integrationszeit_t = new long[50, 1];
        private long[,] aussteuerungInProzent = new long[50, 1];
        private long[,] messungVertrauen = new long[50, 1];
        private long[,] saettigung = new long[50, 1];
        
        //Bool
        private bool admin_psw_korrekt = false;
        private bool find_UV_PAD_flag = false;
        private bool UV_Pad_found = false;
        private bool first_start_flag = true;
        private bool export_ausgeführt = false;
        private bool header = false;
        private bool spektralBereichGezeichnet = false;
        private bool loeschenErfolgreich = false;
        private bool befehlGesendet = false;
        private bool weitermachen = false;
#pragma warning disable CS0414 // Das dem Feld "GUI.imSprachWechsel" zugewiesene Element wird nie verwendet.
        private bool imSprachWechsel = false;
#pragma warning restore CS0414
        private bool guigeladen = true;
        /////////////////////////////////////////////////////////////////////
        /// RGB Anteil
        private int rgb_rot_anteil = 0;
        private int rgb_gruen_anteil = 0;
        private int rgb_blau_anteil = 0;
        /////////////////////////////////////////////////////////////////////
        //Timer
        System.Windows.Forms.Timer timer1 = new System.Windows.Forms.Timer();
        System.Windows.Forms.Timer timer2 = new System.Windows.Forms.Timer();
        System.Windows.Forms.Timer timer3 = new System.Windows.Forms.Timer();

        //Statusbalken
        private int sendeVersuch;
        private int pixel_200nm = 0;
        private int pixel_440nm = 0;
        private int letzterStatusBalkenBefehl = 0;

        //Variable für ToolTip
        public ToolTip toolTip_E = new ToolTip();   //Instanz bilden
        public ToolTip toolTip_D = new ToolTip();   //Instanz bilden

        private System.ComponentModel.IContainer components = null;

        #endregion Variablendeklaration

        /// <summary>
        /// Marks all ten series slots free with 1000 before InitializeComponent builds the
        /// controls; loescheAlleCharts restores the same marker.
        /// </summary>
        public GUI()
        {
            for (int i = 0; i < 10; i++)    //1000 nichts zugewiesen, also weiß gekennzeichnet
            {
                verknuepfungNummerMessungUndZeilennummer[i, 1] = 1000;    
            }

            InitializeComponent();
        }

        
        #region Funktionen+Eventhandler zum löschen
        /// <summary>
        /// Removes every measurement whose Export_Marker cell reads "True" from the charts, then
        /// resets the displayed counter, colour bindings and slot links so that the next drawing
        /// starts with all slots free. An empty grid leaves everything untouched.
        /// </summary>
        private void loescheAlleCharts(bool spektralZeichnen)
        {
            //löschen funktion in allen drei charts
            if (dataGridView1.RowCount.ToString() != "0")        //checkt ab ob in der Aktuellen Datagridview schon was enthalten ist!
            {
                int verknuepfteMessung = 0;

                for (int i = 0; i < maximaleAnzahlMessungen; i++)
                {
                    //check ob "export" checkbox angeklickt ist
                    if (dataGridView1["Export_Marker", i].Value.ToString() == "True")
                    {

                        // Looks for the series slot whose link equals this grid row; the first
                        // match wins.
                        for (int k = 0; k < 10; k++)      //sucht die messung die auf gelöscht gesetzt ist und gibt die Zeile zurück
                        {
                            if (verknuepfungNummerMessungUndZeilennummer[k, 1] == i)
                            {
                                verknuepfteMessung = k;
                                break;
                            }
                        }


                        //Die folgenden Funktionen bekommen Messung und Zeile übergeben!
                        loescheMessungAusCharts(verknuepfteMessung, i);
                        loescheLegendeAusCharts(verknuepfteMessung, i);

                        //Flag Messungen anzeigen gesetzt?
                        messungGezeichnetFlag[i, 0] = 0;    // zurücksetzen!

                        // Unchecking the marker and painting column 0 white shows the row as no
                        // longer displayed.
                        dataGridView1["Export_Marker", i].Value = false;
                        dataGridView1[0, i].Style.BackColor = Color.White;
                    }
                }

                messungenAngezeigtCounter = 0;  //wenn die checkbox angeklickt ist steht die anzahl der angezeigten messungen wieder auf 0

                // Sets every colour row to 0 and every series link to 1000 for all ten slots.
                for (int i = 0; i < 10; i++)  // Counter auf Null setzen und zurücksetzen in RGB Zuweisung
                {
                    if (i < 50)messungGezeichnetFlag[i, 0] = 0;      //Flag zurücksetzen in allen Messung sind nun nichts mehr gezeichnet
                    if (i < 10)
                    {
                        farbeVergeben[i, 0] = 0;    //besetzung der Zeile Null
                        verknuepfungNummerMessungUndZeilennummer[i, 1] = 1000;   // -> weiß
                    }
                }


            }


        }


        /// <summary>
        /// Empties this slot's series in all four charts and releases the colour bound to the grid
        /// row; charts 1 and 2 get their origin point back, while charts 3 and 4 stay empty.
        /// </summary>
        private void loescheMessungAusCharts(int nummerMessung, int Zeilennummer)
        {
            // löscht die messungen aus chart und setzt den Nullpunkt
            chartSpectrum.Series[nummerMessung].Points.Clear();
            chartSpectrum.Series[nummerMessung].Points.AddXY(0, 0);   //nullpunkt muss neu angelegt werden, sonst wird datagridview gelöscht beim deletion
            chartSpectrum2.Series[nummerMessung].Points.Clear();
            chartSpectrum2.Series[nummerMessung].Points.AddXY(0, 0);  //nullpunkt
            chartSpectrum3.Series[nummerMessung].Points.Clear();
            chartSpectrum4.Series[nummerMessung].Points.Clear();
            ///////////////////////////////////////////////////////////////////////////////
            /////// RGB Zuweisung zu den Messungen
            for (int a = 0; a < 10; a++)
            {
                if (farbeVergeben[a, 0] == Zeilennummer)    //Wenn sich die Zeilennummer
                {
                    farbeVergeben[a, 1] = 0;    //Freigeben
                    return;
                }
            }
            
        }

        /// <summary>
        /// Hides the slot's series from the legend in all four charts; its points are left as they
        /// are.
        /// </summary>
        private void loescheLegendeAusCharts( int nummerMessung, int zeilennummer)
        {
            //Zeigt kein Symbol mehr neben dem Namen an in der Legende
            chartSpectrum.Series[nummerMessung].IsVisibleInLegend = false;
            chartSpectrum2.Series[nummerMessung].IsVisibleInLegend = false;
            chartSpectrum3.Series[nummerMessung].IsVisibleInLegend = false;
            chartSpectrum4.Series[nummerMessung].IsVisibleInLegend = false;

        }
        #endregion Funktionen+Eventhandler

        #region Funktionen,Eventhandler,Methoden zum Chart-Einstellungen
        /// <summary>
        /// Sets the spectrum chart's Y maximum to 1.2 times the largest value among checked
        /// measurements, rounded to two decimals; a peak of 3.456 gives 4.1472, shown as 4.15. If
        /// nothing is checked or no value exceeds 0, the maximum falls back to 1 and the axis ends
        /// at 1.2.
        /// </summary>
        private void set_max_Y_Value_Chart_Spektrum()
        {
            double maxY1 = 0;
            double Y_Wert = 0;


            for (int i = 0; i < maximaleAnzahlMessungen; i++)
            {
                //check ob "export" checkbox angeklickt ist
                if (dataGridView1["Export_Marker", i].Value.ToString() == "True")
                {
                    for (int j = 0; j < 512; j++)
                    {
                        if (spektrum_array_pos_messwerte[i, j] > Y_Wert)
                            Y_Wert = spektrum_array_pos_messwerte[i, j];
                    }

                    // Y_Wert goes back to 0 after each row in both branches, so each row's peak is
                    // found on its own.
                    if (Y_Wert > maxY1)
                    {
                        maxY1 = Y_Wert;
                        Y_Wert = 0;
                    }
                    else Y_Wert = 0;
                }
            }

            if (maxY1 == 0)
                maxY1 = 1;

            chartSpectrum.ChartAreas[0].AxisY.Maximum = Math.Round(maxY1 * 1.2, 2);         //20% aufschlag auf die Y-Achse
            
        }

       

        /// <summary>
        /// Sets the time-course chart's Y range to 0..max. The max is either the largest Gesamt
        /// value among checked measurements or, when spektral is true, the YWert argument. It is
        /// raised to at least 1, increased by 10 % and rounded to a whole number, and then a tick
        /// spacing is picked from a fixed ladder. Example: 137 becomes round(150.7) = 151, which
        /// lands in the below-200 band and gets ticks of 20.
        /// </summary>
        private void set_max_Y_Value_Chart_Zeitverlauf(bool spektral, long YWert)
        {
            double maxY1 = 0;
            double Y_Wert = 0;

            

            if (!spektral)
            {
                for (int i = 0; i < maximaleAnzahlMessungen; i++)
                {
                    //check ob "export" checkbox angeklickt ist
                    if (dataGridView1["Export_Marker", i].Value.ToString() == "True")
                    {
                        for (int j = 0; j < 480; j++)
                        {
                            // With the flag at "YES", any positive point equal to the row's first
                            // point is passed over, including index 0 itself, so a value repeated
                            // from the start does not set the scale.
                            if (zeitverlauf_array_pos_messwerte_Gesamt[i, 0] == zeitverlauf_array_pos_messwerte_Gesamt[i, j] && zeitverlauf_array_pos_messwerte_Gesamt[i, j] > 0 && flag_user_delay_zeitverlauf == "YES")    //Bestrahlungsdosis der ersten Messung
                            {

                            }
                            else if (zeitverlauf_array_pos_messwerte_Gesamt[i, j] > Y_Wert)
                                Y_Wert = zeitverlauf_array_pos_messwerte_Gesamt[i, j];
                        }

                        if (Y_Wert > maxY1)
                        {
                            maxY1 = Y_Wert;
                            Y_Wert = 0;
                        }
                        else Y_Wert = 0;
                    }
                }


            }
            else
            {      // Bei einem Livescan soll immer nur die Dosis der ersten Messung angezeigt werden, das soll hier gemacht werden.
                maxY1 = YWert;      // YWERT KOMMT ALS PARAMETER MIT
            }


            // Values below 1, including 0 when nothing is checked, are raised to 1; after scaling
            // this gives round(1.1) = 1.
            if (maxY1 < 1)
                maxY1 = 1;

            maxY1 = Convert.ToInt64(Math.Round(maxY1 * 1.1, 0));
            chartSpectrum2.ChartAreas[0].AxisY.Maximum = maxY1;    //10% aufschlag auf die Y-Achse
            chartSpectrum2.ChartAreas[0].AxisY.Minimum = 0;
            

            //Y-Achse Skalieren!!
            if (maxY1 < 20 )      //<20
            {
                chartSpectrum2.ChartAreas[0].AxisY.Interval = 1;       
            }
            else if (maxY1 < 40)      //<40
            {
                chartSpectrum2.ChartAreas[0].AxisY.Interval = 2;   
            }
            else if (maxY1 < 60)      //<60
            {
                chartSpectrum2.ChartAreas[0].AxisY.Interval = 5;   
            }
            else if (maxY1 < 150)      //< 150
            {
                chartSpectrum2.ChartAreas[0].AxisY.Interval = 15;   
            }
            else if (maxY1 < 200)      //< 200
            {
                chartSpectrum2.ChartAreas[0].AxisY.Interval = 20;    
            }
            else if (maxY1 < 250)      //< 250
            {
                chartSpectrum2.ChartAreas[0].AxisY.Interval = 25;    
            }
            else if (maxY1 < 300)
            {
                chartSpectrum2.ChartAreas[0].AxisY.Interval = 30;    
            }
            else if (maxY1 < 350)
            {
                chartSpectrum2.ChartAreas[0].AxisY.Interval = 35;    
            }
            else if (maxY1 < 400)
            {
                chartSpectrum2.ChartAreas[0].AxisY.Interval = 40;    
            }
            else if (maxY1 < 450)
            {
                chartSpectrum2.ChartAreas[0].AxisY.Interval = 45;    
            }
            else if (maxY1 < 500)
            {
                chartSpectrum2.ChartAreas[0].AxisY.Interval = 50;
            }
            else if (maxY1 < 550)
            {
                chartSpectrum2.ChartAreas[0].AxisY.Interval = 55;
            }
            else if (maxY1 < 600)
            {
                chartSpectrum2.ChartAreas[0].AxisY.Interval = 60;    
            }
            else if (maxY1 < 650)
            {
                chartSpectrum2.ChartAreas[0].AxisY.Interval = 65;   
            }
            else if (maxY1 < 700)
            {
                chartSpectrum2.ChartAreas[0].AxisY.Interval = 70;    
            }
            else if (maxY1 < 750)
            {
                chartSpectrum2.ChartAreas[0].AxisY.Interval = 75;    
            }
            else if (maxY1 < 800)
            {
                chartSpectrum2.ChartAreas[0].AxisY.Interval = 80;   
            }
            else if (maxY1 < 850)
            {
                chartSpectrum2.ChartAreas[0].AxisY.Interval = 85;    
            }
            else if (maxY1 < 900)
            {
                chartSpectrum2.ChartAreas[0].AxisY.Interval = 90;    
            }
            else if (maxY1 < 950)
            {
                chartSpectrum2.ChartAreas[0].AxisY.Interval = 95;    
            }
            else if (maxY1 < 1000)
            {
                chartSpectrum2.ChartAreas[0].AxisY.Interval = 100;   
            }
            else if (maxY1 < 1500)
            {
                chartSpectrum2.ChartAreas[0].AxisY.Interval = 200;    
            }
            else if (maxY1 < 2000)
            {
                chartSpectrum2.ChartAreas[0].AxisY.Interval = 400;    
            }
            else if (maxY1 < 3000)
            {
                chartSpectrum2.ChartAreas[0].AxisY.Interval = 600;    
            }
            else if (maxY1 < 4000)
            {
                chartSpectrum2.ChartAreas[0].AxisY.Interval = 800;    
            }
            else if (maxY1 < 5000)
            {
                chartSpectrum2.ChartAreas[0].AxisY.Interval = 1000;    
            }
            else if (maxY1 >= 5000)
            {
                chartSpectrum2.ChartAreas[0].AxisY.Interval = 1500;    
            }
            ////////////////////////////////////////////////////////

            textBox_ymin.Text = Convert.ToString(chartSpectrum2.ChartAreas[0].AxisY.Minimum);       //aktuelle ymax wert ins textfeld
            textBox_ymax.Text = Convert.ToString(chartSpectrum2.ChartAreas[0].AxisY.Maximum);

        }

        private void set_max_Y_Value_Chart3()
        {
        }

        private void set_max_Y_Value_Chart4()
        {
        }

        /// <summary>
        /// Sets the time-course X axis to 0..the longest drawn duration, each being messdauer_t
        /// times zeitverlauf_intervall rounded to a whole number; 120 * 0.5 = 60 gives ticks of 10.
        /// If no drawn measurement exceeds 0, the axis limits stay as they were and the spacing
        /// becomes 0.25.
        /// </summary>
        private void set_max_X_Value_Chart_Zeitverlauf()
        {
            double maxX = 0;

            for (int i = 0; i < maximaleAnzahlMessungen; i++)
            {
                if (messungGezeichnetFlag[i, 0] == 1)     // und nur wenn diese Messung auch gezeichnet wird!!
                 if ((messdauer_t[i, 0] * zeitverlauf_intervall[i]) > maxX)
                    {
                        maxX = Math.Round(messdauer_t[i, 0] * zeitverlauf_intervall[i],0);
                        chartSpectrum2.ChartAreas[0].AxisX.Minimum = 0;        //x-Achsen beginnen immer mit x = 0
                        chartSpectrum2.ChartAreas[0].AxisX.Maximum = maxX;
                        
                    }
            }

            set_X_Interval_Zeitverlauf(maxX);
        }

        /// <summary>
        /// Picks the X tick spacing from the axis length; the first band that fits is used, and
        /// any length above 300 gets 30.
        /// </summary>
        private void set_X_Interval_Zeitverlauf(double zeit)
        {

            // Bounds are inclusive: exactly 24 still gets 1, while 24.5 gets 5.
            if (zeit <= 5)
                chartSpectrum2.ChartAreas[0].AxisX.Interval = 0.25;
            else if (zeit <= 10)
                chartSpectrum2.ChartAreas[0].AxisX.Interval = 0.5;
            else if (zeit <= 24)
                chartSpectrum2.ChartAreas[0].AxisX.Interval = 1;
            else if (zeit <= 48)
                chartSpectrum2.ChartAreas[0].AxisX.Interval = 5;
            else if (zeit <= 120)
                chartSpectrum2.ChartAreas[0].AxisX.Interval = 10;
            else if (zeit <= 300)
                chartSpectrum2.ChartAreas[0].AxisX.Interval = 20;
            else
                chartSpectrum2.ChartAreas[0].AxisX.Interval = 30;
        }

        #endregion Funktionen,Eventhandler,Methoden zum Chart Einstellungen

        #region Funktionen,Eventhandler im Allgemeinen
        /// <summary>
        /// Rounds to the nearest multiple of 10 with Math.Round's default half-to-even rule: 385
        /// gives 38.5, then 38, then 380, while 395 gives 39.5, then 40, then 400.
        /// </summary>
        public int berechne_minWellenlaengeSpektrum(double minwellenlaenge)    // soll aus der suchfunktion minimum kommen des ersten benötigten Messwertes kommen und auf 10 gerundet werden
        {
            return (int)Math.Round(minwellenlaenge / 10) * 10;
        }
        #endregion ende der allgemeinen Funktionen, Eventhandler

        #region Englische INI Datei
        /// <summary>
        /// Writes the default range names and delay flag to ini.txt in the startup folder,
        /// replacing any existing file; each line is a key, a colon and a value, the layout
        /// readINIfile expects.
        /// </summary>
        public void createINIfile()
        {
            // Sprache Chart benennen
            string[] ini = new string[5];
            ini[0] = "Name UVrange_E1: VIS";
            ini[1] = "Name UVrange_E2: UVA";
            ini[2] = "Name UVrange_E3: UVB";
            ini[3] = "Name UVrange_E4: UVC";
            ini[4] = "Flag User_Delay: YES";      // the user can decide whether to work with a delay or without

            System.IO.File.WriteAllLines(System.Windows.Forms.Application.StartupPath + @"\ini.txt", ini);   //erstellt textdatei für eine spätere änderung in die anderen sprachen
        }

        /// <summary>
        /// Overwrites the matching field for each known key and ignores other lines, so a later
        /// line with the same key wins. The value is cut from the space-stripped line at the
        /// colon's index in the original line. With exactly one space before the colon it starts
        /// just after the colon: "Name UVrange_E1: VIS" has its colon at index 15, and the stripped
        /// "NameUVrange_E1:VIS" from index 15 gives "VIS". Spaces inside a value are dropped too.
        /// </summary>
        public void readINIfile()
        {
            string[] datei = System.IO.File.ReadAllLines(System.Windows.Forms.Application.StartupPath + @"\ini.txt");

            foreach (string a in datei)
            {
                if (a.Contains("UVrange_E1:") == true)
                    this.UVbereich_E1_GUI_Text = a.Replace(" ", "").Substring(a.IndexOf(":"));
                else if (a.Contains("UVrange_E2:") == true)
                    this.UVbereich_E2_GUI_Text = a.Replace(" ", "").Substring(a.IndexOf(":"));
                else if (a.Contains("UVrange_E3:") == true)
                    this.UVbereich_E3_GUI_Text = a.Replace(" ", "").Substring(a.IndexOf(":"));
                else if (a.Contains("UVrange_E4:") == true)
                    this.UVbereich_E4_GUI_Text = a.Replace(" ", "").Substring(a.IndexOf(":"));
                else if (a.Contains("Flag User_Delay:") == true)
                    this.flag_user_delay_zeitverlauf = a.Replace(" ", "").Substring(a.IndexOf(":"));
            }
        }


        /// <summary>
        /// Creates ini.txt if needed and reads it before any name is applied, because
        /// File.ReadAllLines throws on a missing file and the fields only hold the new names after
        /// the read. The four names then go to the irradiance and dose column headers, the labels
        /// and all bar-chart axes, and guiSpracheAendern runs last with the selected language.
        /// </summary>
        public void spektralBereichBenennenGUI(int nm_min, int nm_max)
        {

            if (!System.IO.File.Exists(System.Windows.Forms.Application.StartupPath + @"\ini.txt"))
                createINIfile();        // erstellt die ini datei

            readINIfile();         // liest die inhalte aus

            

            VIS_GesBesSt.HeaderText = UVbereich_E1_GUI_Text;
            UVA_BesSt.HeaderText = UVbereich_E2_GUI_Text;
            UVB_BesSt.HeaderText = UVbereich_E3_GUI_Text;
            UVC_GesSt.HeaderText = UVbereich_E4_GUI_Text;

            VIS_BesDo.HeaderText = UVbereich_E1_GUI_Text;
            UVA_BesDo.HeaderText = UVbereich_E2_GUI_Text;
            UVB_GesDo.HeaderText = UVbereich_E3_GUI_Text;
            UVC_GesDo.HeaderText = UVbereich_E4_GUI_Text;

            lblVIS.Text = UVbereich_E1_GUI_Text;
            lblUVA.Text = UVbereich_E2_GUI_Text;
            lblUVB.Text = UVbereich_E3_GUI_Text;
            lblUVC.Text = UVbereich_E4_GUI_Text;

            balkendiagramme_umbenennen();     //funktion die die balkendiagramme umbenennt
            guiSpracheAendern(ausgewaehlteSprache);

        }

        /// <summary>
        /// Labels the four bars of each of the ten irradiance and ten dose bar charts with E1 to
        /// E4, so every bar chart uses the same names as the grid columns.
        /// </summary>
        public void balkendiagramme_umbenennen()
        {
            //Balkendiagramm X-Achse vergeben
            mess1_VIS_Staerke.AxisLabel = UVbereich_E1_GUI_Text;
            mess1_UVA_Staerke.AxisLabel = UVbereich_E2_GUI_Text;
            mess1_UVB_Staerke.AxisLabel = UVbereich_E3_GUI_Text;
            mess1_UVC_Staerke.AxisLabel = UVbereich_E4_GUI_Text;

            mess2_VIS_Staerke.AxisLabel = UVbereich_E1_GUI_Text;
            mess2_UVA_Staerke.AxisLabel = UVbereich_E2_GUI_Text;
            mess2_UVB_Staerke.AxisLabel = UVbereich_E3_GUI_Text;
            mess2_UVC_Staerke.AxisLabel = UVbereich_E4_GUI_Text;

            mess3_VIS_Staerke.AxisLabel = UVbereich_E1_GUI_Text;
            mess3_UVA_Staerke.AxisLabel = UVbereich_E2_GUI_Text;
            mess3_UVB_Staerke.AxisLabel = UVbereich_E3_GUI_Text;
            mess3_UVC_Staerke.AxisLabel = UVbereich_E4_GUI_Text;

            mess4_VIS_Staerke.AxisLabel = UVbereich_E1_GUI_Text;
            mess4_UVA_Staerke.AxisLabel = UVbereich_E2_GUI_Text;
            mess4_UVB_Staerke.AxisLabel = UVbereich_E3_GUI_Text;
            mess4_UVC_Staerke.AxisLabel = UVbereich_E4_GUI_Text;

            mess5_VIS_Staerke.AxisLabel = UVbereich_E1_GUI_Text;
            mess5_UVA_Staerke.AxisLabel = UVbereich_E2_GUI_Text;
            mess5_UVB_Staerke.AxisLabel = UVbereich_E3_GUI_Text;
            mess5_UVC_Staerke.AxisLabel = UVbereich_E4_GUI_Text;

            mess6_VIS_Staerke.AxisLabel = UVbereich_E1_GUI_Text;
            mess6_UVA_Staerke.AxisLabel = UVbereich_E2_GUI_Text;
            mess6_UVB_Staerke.AxisLabel = UVbereich_E3_GUI_Text;
            mess6_UVC_Staerke.AxisLabel = UVbereich_E4_GUI_Text;

            mess7_VIS_Staerke.AxisLabel = UVbereich_E1_GUI_Text;
            mess7_UVA_Staerke.AxisLabel = UVbereich_E2_GUI_Text;
            mess7_UVB_Staerke.AxisLabel = UVbereich_E3_GUI_Text;
            mess7_UVC_Staerke.AxisLabel = UVbereich_E4_GUI_Text;

            mess8_VIS_Staerke.AxisLabel = UVbereich_E1_GUI_Text;
            mess8_UVA_Staerke.AxisLabel = UVbereich_E2_GUI_Text;
            mess8_UVB_Staerke.AxisLabel = UVbereich_E3_GUI_Text;
            mess8_UVC_Staerke.AxisLabel = UVbereich_E4_GUI_Text;

            mess9_VIS_Staerke.AxisLabel = UVbereich_E1_GUI_Text;
            mess9_UVA_Staerke.AxisLabel = UVbereich_E2_GUI_Text;
            mess9_UVB_Staerke.AxisLabel = UVbereich_E3_GUI_Text;
            mess9_UVC_Staerke.AxisLabel = UVbereich_E4_GUI_Text;

            mess10_VIS_Staerke.AxisLabel = UVbereich_E1_GUI_Text;
            mess10_UVA_Staerke.AxisLabel = UVbereich_E2_GUI_Text;
            mess10_UVB_Staerke.AxisLabel = UVbereich_E3_GUI_Text;
            mess10_UVC_Staerke.AxisLabel = UVbereich_E4_GUI_Text;

            mess1_VIS_Dosis.AxisLabel = UVbereich_E1_GUI_Text;
            mess1_UVA_Dosis.AxisLabel = UVbereich_E2_GUI_Text;
            mess1_UVB_Dosis.AxisLabel = UVbereich_E3_GUI_Text;
            mess1_UVC_Dosis.AxisLabel = UVbereich_E4_GUI_Text;

            mess2_VIS_Dosis.AxisLabel = UVbereich_E1_GUI_Text;
            mess2_UVA_Dosis.AxisLabel = UVbereich_E2_GUI_Text;
            mess2_UVB_Dosis.AxisLabel = UVbereich_E3_GUI_Text;
            mess2_UVC_Dosis.AxisLabel = UVbereich_E4_GUI_Text;

            mess3_VIS_Dosis.AxisLabel = UVbereich_E1_GUI_Text;
            mess3_UVA_Dosis.AxisLabel = UVbereich_E2_GUI_Text;
            mess3_UVB_Dosis.AxisLabel = UVbereich_E3_GUI_Text;
            mess3_UVC_Dosis.AxisLabel = UVbereich_E4_GUI_Text;

            mess4_VIS_Dosis.AxisLabel = UVbereich_E1_GUI_Text;
            mess4_UVA_Dosis.AxisLabel = UVbereich_E2_GUI_Text;
            mess4_UVB_Dosis.AxisLabel = UVbereich_E3_GUI_Text;
            mess4_UVC_Dosis.AxisLabel = UVbereich_E4_GUI_Text;

            mess5_VIS_Dosis.AxisLabel = UVbereich_E1_GUI_Text;
            mess5_UVA_Dosis.AxisLabel = UVbereich_E2_GUI_Text;
            mess5_UVB_Dosis.AxisLabel = UVbereich_E3_GUI_Text;
            mess5_UVC_Dosis.AxisLabel = UVbereich_E4_GUI_Text;

            mess6_VIS_Dosis.AxisLabel = UVbereich_E1_GUI_Text;
            mess6_UVA_Dosis.AxisLabel = UVbereich_E2_GUI_Text;
            mess6_UVB_Dosis.AxisLabel = UVbereich_E3_GUI_Text;
            mess6_UVC_Dosis.AxisLabel = UVbereich_E4_GUI_Text;

            mess7_VIS_Dosis.AxisLabel = UVbereich_E1_GUI_Text;
            mess7_UVA_Dosis.AxisLabel = UVbereich_E2_GUI_Text;
            mess7_UVB_Dosis.AxisLabel = UVbereich_E3_GUI_Text;
            mess7_UVC_Dosis.AxisLabel = UVbereich_E4_GUI_Text;

            mess8_VIS_Dosis.AxisLabel = UVbereich_E1_GUI_Text;
            mess8_UVA_Dosis.AxisLabel = UVbereich_E2_GUI_Text;
            mess8_UVB_Dosis.AxisLabel = UVbereich_E3_GUI_Text;
            mess8_UVC_Dosis.AxisLabel = UVbereich_E4_GUI_Text;

            mess9_VIS_Dosis.AxisLabel = UVbereich_E1_GUI_Text;
            mess9_UVA_Dosis.AxisLabel = UVbereich_E2_GUI_Text;
            mess9_UVB_Dosis.AxisLabel = UVbereich_E3_GUI_Text;
            mess9_UVC_Dosis.AxisLabel = UVbereich_E4_GUI_Text;

            mess10_VIS_Dosis.AxisLabel = UVbereich_E1_GUI_Text;
            mess10_UVA_Dosis.AxisLabel = UVbereich_E2_GUI_Text;
            mess10_UVB_Dosis.AxisLabel = UVbereich_E3_GUI_Text;
            mess10_UVC_Dosis.AxisLabel = UVbereich_E4_GUI_Text;

        }
        #endregion Englische INI Datei
       
        /// <summary>
        /// Builds hover text for a series slot from the unit stored for the measurement at
        /// datenPosition. Both square brackets are removed and the closing one becomes "/nm" on the
        /// spectrum chart, so "[W/m²]" reads " W/m²/nm" there and " W/m²" on the time chart. #VALX
        /// and #VALY are chart keywords for the point's X and Y, shown with two decimals.
        /// </summary>
        public void lade_einheiten_tooltip_in_charts(int nummerMessung, int datenPosition)
        {

            // Only slots below 10 get the spectrum tooltip; the time-course chart is set for any
            // slot number.
            if (nummerMessung < 10)
                chartSpectrum.Series[nummerMessung].ToolTip = "#VALX{0.00} nm" + "\n" + "#VALY{0.00}" + einheit_Bestrahlungsstaerke_in_Messung[datenPosition].Replace("]", "/nm").Replace("[", " ");   //erster chart

            chartSpectrum2.Series[nummerMessung].ToolTip = "#VALX{0.00} s" + "\n" + "#VALY{0.00}" + einheit_Bestrahlungsstaerke_in_Messung[datenPosition].Replace("]", "").Replace("[", " ");  //zweite chart

        }

    }
}
