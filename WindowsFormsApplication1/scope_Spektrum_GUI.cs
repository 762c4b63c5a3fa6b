/*
 * Drives a spectral measurement session from one form. Setting handlers and start buttons write
 * command bytes. serialPort_scope_DataReceived hex-encodes the incoming bytes, and
 * collectByteFromBoard stores them as tokens in wholeString until the index held in
 * byteLaenge_antwortAufSendeBefehl is reached; it then passes the reply to a formatter chosen by
 * current_command. Single-value formatters store text and raise variable_eingelesen or
 * WFeingelesen, which the get_ methods poll. The light formatter collects
 * anzahl_ZU_importierendeMessungen rows, then averages them, applies dark correction, computes the
 * spectrum and band sums and draws through Invoke. Reply length and current_command are shared by
 * the UI thread and the receive thread, so each request sets both before sending and ends before
 * the next request starts; export_data writes the stored arrays and device fields as a
 * semicolon-separated report.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.IO.Ports;

namespace WindowsFormsApplication1
{
    /// <summary>
    /// Form that runs the instrument over serialPort_scope. It sends one-byte commands, reassembles
    /// the replies on the serial thread, and turns them into spectra, band irradiances and CSV
    /// reports. Each request blocks the UI thread in a DoEvents loop until the receive handler sets
    /// the matching flag, or for at most five seconds.
    /// </summary>
    public class scope_Spektrum_GUI : Form
    {
      
        #region DefineVariables
        /// <summary>
        /// Port name that openCOMport assigns before opening, and the only place it is read. An
        /// empty or unknown name makes the assignment or Open throw, which openCOMport turns into
        /// false and the Load handler into closing the form.
        /// </summary>
        public String comPortUVpad = "";
        #region Variables UVpad_Daten
        /// <summary>
        /// Device identity fields read by the export headers and, for the device name, by the icon
        /// check in scope_Spektrum_GUI_Load; this class never assigns them.
        /// </summary>
        public String messgeraet_SN = "";
        public String messgeraet_KalibDatum = "";
        public String messgeraet_Kalib_gueltig_bis = "";
        /// <summary>
        /// Unit text for irradiance. The chart's Y title turns "²" into "²/nm", and export_data
        /// drops square brackets and writes "2" for "²", so "[mW/cm²]" becomes "mW/cm2" in the band
        /// rows and "[mW/cm2/nm]" in spectrum headers.
        /// </summary>
        public String messgeraet_einheit_E = "";
        public String messgeraet_geraeteName = "";
        public String uv_offset = "";
        #endregion
        #region EinstellungenComPort
        /// <summary>
        /// Index of the last token stored in wholeString for the reply being assembled. -1 means no
        /// token yet; collectByteFromBoard increments it before storing and sets it back to -1
        /// after a complete reply, so a reply of k bytes is complete when the index reaches k - 1.
        /// </summary>
        private int countBytesReceived = -1;
        /// <summary>
        /// Pixel counter shared by the two spectrum formatters; each conversion loop runs it from 0
        /// to 511 and stops on it rather than on the byte offset.
        /// </summary>
        private int messwert = 0;
        /// <summary>
        /// Number of spectra averaged per run. textBox_anzahl_messungen_TextChanged clamps it to
        /// 1..100 and ladeStartWerte reloads it from the text box; it is the divisor in both
        /// averaging methods and the completion test in both spectrum formatters.
        /// </summary>
        private int anzahl_ZU_importierendeMessungen = 8;
        /// <summary>
        /// Either "DE" or "EN", switched by tabControl1_KeyDown. user_hinweis falls back to English
        /// for any value other than "DE", while export_data writes only the lines whose language
        /// branch matches.
        /// </summary>
        public string ausgewaehlteSprache = "DE";
        /// <summary>
        /// Rows imported in the running measurement. ladeStartWerte starts it at -3, so the first
        /// three spectrum replies only count up to 0 and are discarded; from then on it is the row
        /// index for the next stored spectrum and, after the last one, equals
        /// anzahl_ZU_importierendeMessungen.
        /// </summary>
        private int anzahl_importierteMessungen = -3;
        /// <summary>
        /// Number of list entries that received a name in the last pass over the device slots; the
        /// list click handler and set_new_WF_in_UVpad only look at items below this index.
        /// </summary>
        private int anzahl_WF_in_UVpad = 0;
        /// <summary>
        /// Factor applied in the calibrated light conversion: 1 with high gain, 5 with low gain,
        /// set by the two gain checkbox handlers.
        /// </summary>
        private int gain_faktor = 1;
        /// <summary>
        /// Text of the checked list item when set_new_WF_in_UVpad last sent a selection;
        /// export_data writes it as the function used.
        /// </summary>
        private string messgeraet_verwendete_WF_in_live_messung = "";
        private double max_Y_Value = 0;
        #endregion
        #region WerteBytesize
        /// <summary>
        /// Index at which collectByteFromBoard treats the incoming reply as complete. Because the
        /// index is zero-based, every length below is one less than the number of bytes: 2051 means
        /// 2052 bytes, which is 512 pixels of four bytes plus one trailing four-byte value.
        /// </summary>
        private int byteLaenge_antwortAufSendeBefehl = 2051;
        private int byteLaenge_Spektrum_hell = 2051;
        private int byteLaenge_Spektrum_dunkel = 2051;
        /// <summary>
        /// 2048 bytes: one four-byte value per pixel, with no trailing value as in the spectra.
        /// </summary>
        private int byteLaenge_WF_Tabelle = 2047;
        /// <summary>
        /// Nineteen tokens complete this reply, of which formatiere_WF reads the first 18.
        /// </summary>
        private int byteLaenge_WF_Name = 18;
        /// <summary>
        /// Calibration factor, integration time and delta lambda replies all use 3, i.e. four
        /// bytes, so collectByteFromBoard tells them apart only by current_command.
        /// </summary>
        private int byteLaenge_Kalibfaktor = 3;
        private int byteLaenge_t_int_aus_UVpad = 3;
        /// <summary>
        /// Two tokens complete this reply; formatiere_AddCounts_aus_UVpad converts only the first.
        /// </summary>
        private int byteLaenge_AddCounts_aus_UVpad = 1;
        private int byteLaenge_deltaLambda = 3;
        #endregion
        /// <summary>
        /// Last received chunk as ";"-separated upper-case hex pairs from ByteToHex; asciiString
        /// below keeps only the last token stored.
        /// </summary>
        private string hexString;
        private string asciiString;
        /// <summary>
        /// Per-measurement level in percent as text, indexed by row. formatiere_Aussteuerung fills
        /// each entry and berechne_avg_aussteuerung_importierte_messungen averages the first
        /// anzahl_ZU_importierendeMessungen of them, so all those entries must be whole-number
        /// strings by then.
        /// </summary>
        private string[] dark_aussteuerung_aktuelle_Messung_counts = new string[500];
        private string[] light_aussteuerung_aktuelle_Messung_counts = new string[500];
        /// <summary>
        /// Shown level text: during a run it holds the latest measurement's percentage, after the
        /// last measurement the integer average; the completion checks parse it with
        /// Convert.ToInt32.
        /// </summary>
        private string dark_aussteuerung_avg_measurements_counts = "";
        private string light_aussteuerung_avg_measurements_counts = "";

        /// <summary>
        /// Integration time divided by ten, as a decimal string: the box value "100" gives "10",
        /// and the box is refilled with t_Int + "0". In the calibrated conversions t_Int * 10.0 is
        /// the divisor of the counts.
        /// </summary>
        private string t_Int = "10";
        private string dunkelstrom_modus = "auto";
        private string software_version_live_Spek = "V1.2.8";
        /// <summary>
        /// Box value (t_Int + "0") recorded when a dark or light run starts, so the export reports
        /// the times of those runs rather than the current box content.
        /// </summary>
        private string integrationszeit_dark_bei_messung = "";
        private string integrationszeit_light_bei_messung = "";
        /// <summary>
        /// Sent as one command byte by set_verstaerkung and by the dark start handler;
        /// ladeStartWerte and the gain handlers keep it in step with the checked box.
        /// </summary>
        private string gain = "50";                                                                            // gain = 50 -> high gain; gain = 51 -> low gain

        /// <summary>
        /// Templates for the band labels; gui_update_UV_ranges replaces the "-,--" part with the
        /// rounded value, and lade_startwerte_labels_uv_ranges restores all five to this
        /// placeholder.
        /// </summary>
        private string std_value_for_label_lbl_E_GES = "-,-- mW/cm²";
        private string std_value_for_label_lbl_E_VIS = "-,-- mW/cm²";
        private string std_value_for_label_lbl_E_UVA = "-,-- mW/cm²";
        private string std_value_for_label_lbl_E_UVB = "-,-- mW/cm²";
        private string std_value_for_label_lbl_E_UVC = "-,-- mW/cm²";
        /// <summary>
        /// Progress label template. initialisiere_progressBar_importierteMessungen replaces "100"
        /// with the target count, and drawCurrentMeasurement rebuilds the label from this template
        /// on every draw.
        /// </summary>
        private string std_value_for_lbl_anzahl_importierte_messungen_progressbar = "[ 0 / 100 ]";

        /// <summary>
        /// Prefixes of the labels drawn over the chart; gui_spracheWechseln swaps them between
        /// German and English, and each label text is built as prefix plus value.
        /// </summary>
        private string context_for_lbl_show_in_Chart_addCounts = "Add Counts: ";
        private string context_for_lbl_show_in_Chart_anzahlImportierteMessungen = "Importierte Messungen: ";
        private string context_for_lbl_show_in_Chart_aussteuerung = "Aussteuerung: ";
        private string context_for_lbl_show_in_Chart_deltaLambda = "Delta Lambda: ";
        private string context_for_lbl_show_in_Chart_kalibFaktor = "Kalibrier Faktor: ";
        private string context_for_lbl_show_in_Chart_maxCounts = "Max Counts: ";
        private string context_for_lbl_show_in_Chart_messModus = "Mess-Modus: ";
        private string context_for_lbl_show_in_Chart_t_Int = "Integrationszeit: ";
        private string context_for_lbl_show_in_Chart_wirkfunktionName = "WF in Messung: ";

        /// <summary>
        /// Holds the pieces of one received chunk; the initial 3000 entries are replaced by the
        /// array that Split returns on every call.
        /// </summary>
        private string[] split = new string[3000];               // Array ann Text einlesen von Chip. spliten und in diesem Array speichern (grob)
        /// <summary>
        /// Tokens of the reply being assembled, indexed by countBytesReceived. Entries are
        /// overwritten per reply, not cleared, so each formatter reads only up to the length it was
        /// dispatched for; spectra use indices 0..2051.
        /// </summary>
        private string[] wholeString = new string[25000];        // Array für die eingelesene Datei
        /// <summary>
        /// formatiere_WF stores each name in the first null entry among indices 0..5, while
        /// get_name_WF reads the entry at request number minus 112 and the list and auto handlers
        /// read entries by item index.
        /// </summary>
        private string[] wirkfunktionen_name = new string[10];  // je Name der Wirkfunktion ein Slot im Array; z.B. wirkfunktionen_name[2] = U-Spot;
                                                                // wird beim Auslesen der Messwerttabelle aus UVpad und im Modus Kalibrierung verwendet
        private long dunkelStrom_Counts = 0;                    // DunkelstromSpektrum von UVpad; wird abgezogen im ROhdatenmodus
        private bool antwortErhalten = false;
        /// <summary>
        /// True from the moment a start handler has sent its commands until the formatter of the
        /// last spectrum ends the run; formatiere_WF and formatiere_WirkfunktionWertetabelle also
        /// clear it.
        /// </summary>
        private bool readBefehlgesendet = false;
        private double[] current_light_measurement = new double[512];            // aktuelles Spektrum als array-Speicher
        /// <summary>
        /// One row per imported light spectrum, 512 pixel columns. Only the first
        /// anzahl_ZU_importierendeMessungen rows are averaged and exported; the light start handler
        /// clears the whole matrix before its run.
        /// </summary>
        private double[,] light_measurements = new double[500, 512];             // Array für ALLE Spektren
        private double[] light_avg_measurement = new double[512];                // Mittelwert-Spektrum über alle Spektren
        private double[] light_dark_corrected_avg_measurement = new double[512];  // Mittelwert-Spektrum (Dunkelstrom abgezogen)
        private double[] current_dark_measurement = new double[512];             // aktuelles Dunkelstrom-Spektrum als array-Speicher
        /// <summary>
        /// Filled only by format_dark_data_measurement and cleared only by the dark start handler,
        /// so a light run averages whatever the latest dark run left here, or zeros if no dark run
        /// has happened.
        /// </summary>
        private double[,] dark_measurements = new double[500, 512];              // Array für ALLE Dunkelstrom-Spektren
        private double[] dark_avg_measurement = new double[512];                 // Mittelwert über alle Dunkelstrom-Spektren
        private double[] raw_calculated_irradiance_measurement_values = new double[512];   // für Rohdatenmodus: Messergebnis; für Kalib.modus = Rohdaten*Kalibfaktor
        private double[] kali_calculated_irradiance_measurement_values = new double[512];  // für Kalibmodus:   Messergebnis; für Rohdaten = nichts
        private string kalibfaktor_importiert = "";                                        // Kalibrierfaktor der aktuellen Wirkfunktion
        /// <summary>
        /// Same text form as kalibfaktor_importiert; it is the pixel step in berechne_wellenlaenge
        /// and the width of each pixel in calculate_UV_ranges.
        /// </summary>
        private string deltaLambda_importiert = "";                                        // delta Lambda aus dem UVpad; wird benötigt für Ermittlung von Wellenlaenge
        /// <summary>
        /// Set by formatiere_WF when a name reply has been decoded; get_name_WF clears it before
        /// sending and waits on it.
        /// </summary>
        private bool WFeingelesen = false;                                                  // gibt an ob Wirkfunktion eingelsen wurde
        /// <summary>
        /// Band sums computed by calculate_UV_ranges. Each band excludes its lower edge and
        /// includes its upper edge, so a pixel at exactly 280 nm counts toward UVC and one at
        /// exactly 240 nm toward no band.
        /// </summary>
        private double irradiance_GES = 0;       // Wert der Faltungsintegral Bereich 240-480nm
        private double irradiance_VIS = 0;       // Wert der Faltungsintegral Bereich 400-480nm
        private double irradiance_UVA = 0;       // Wert der Faltungsintegral Bereich 315-400nm
        private double irradiance_UVB = 0;       // Wert der Faltungsintegral Bereich 280-315nm
        private double irradiance_UVC = 0;       // Wert der Faltungsintegral Bereich 240-280nm
        private double[,] radiometrischeMesswerte = new double[1000, 512];                 // Array für radiometrische Messwerte = Rohdaten*Kalibfaktor
        /// <summary>
        /// True during a dark run: collectByteFromBoard routes spectrum replies to
        /// format_dark_data_measurement, and the level averaging and drawing read the dark fields.
        /// ladeStartWerte clears it, so the dark start handler must set it afterwards.
        /// </summary>
        private bool dunkelmessungen = false;                                    // gibt an ob Dunkelmessung erfolgt
        private bool spektrum_berechnet = false;                                 // gibt an ob Spektrum berechnet/angezeigt wurde
        /// <summary>
        /// Per-pixel table of the selected function, decoded from the device reply; calibrated
        /// results in manual dark mode are multiplied by it pixel by pixel.
        /// </summary>
        private long[] tabelle_aktuelle_WF = new long[512];                      // Wertabelle der aktuell angewhälten WF
        /// <summary>
        /// Decimal separator of the current culture; export_data replaces "," with it in every
        /// number it writes, which changes nothing when the separator already is a comma.
        /// </summary>
        private string system_trennzeichen = Application.CurrentCulture.NumberFormat.NumberDecimalSeparator; // Trennzeichen im System ermitteln
        private int multiplicator_progressbar = 100;                                                          // nach ersten Messung für Balkenanzeige multiplizieren
        /// <summary>
        /// Wavelength of each of the 512 pixels, recomputed by berechne_wellenlaenge before every
        /// draw and export that needs it.
        /// </summary>
        private double[] wellenlaenge = new double[512];                                                      // Wellenlaenge der SPM-Pixel tatsächlich
        private int minimum_wartezeit_nach_send_befehl = 20;                                                     // (ms) nach senden muss UVpad Zeit haben Befehl zu bearbeiten bevor neuer Befehl gesendet wird
        /// <summary>
        /// Quotient and remainder from berechne_t_Int_Byte, sent after the integration time
        /// announcement in set_Integrationszeit.
        /// </summary>
        private int ersterTeil_integrationszeit = 0;
        private int zweiterTeil_integrationszeit = 0;
        /// <summary>
        /// Device integration time as float text; on load it is shown in the label and copied into
        /// the integration time box.
        /// </summary>
        private string integrationszeit_ausUVpad = "";
        /// <summary>
        /// Decimal text of the single byte returned for the add-counts request; the manual dark
        /// correction parses it, so it must have been read before a manual light run is corrected.
        /// </summary>
        private string addCounts_ausUVpad = "";
        private bool variable_eingelesen = false;                                                           // zur sicheren Auslesen von tabellenwerten; angabe, ob variable vollständig über uart eingelesen wurde
        /// <summary>
        /// Local time as DateTime.ToString text, one entry per imported row; export_data writes
        /// them as a timestamp line and the first light entry as the measurement date.
        /// </summary>
        private string[] dark_timeStamp = new string[1000];
        private string[] light_timeStamp = new string[1000];

        #region Befehlnummern
        /// <summary>
        /// Command numbers kept as decimal strings; sendStringAnComPort converts each with
        /// Convert.ToByte and writes that single byte, so every value must lie within 0..255.
        /// </summary>
        private const string get_befehlsnummer_Name_ausgewaehlteWirkfunktion = "12";
        private const string set_befehlsnummer_Anzahl_ZU_importierende_Messungen = "22";
        private const string get_befehlsnummer_AddCounts_HighGain = "60";
        private const string get_befehlsnummer_AddCounts_LowGain = "61";
        private const string set_befehlsnummer_update_UVpad_Display = "80";
        private const string get_befehlsnummer_kalibfaktor = "124";
        private const string get_befehlsnummer_deltaLambda = "125";
        /// <summary>
        /// Also written directly by the FormClosing handler, outside sendStringAnComPort.
        /// </summary>
        private const string set_befehlsnummer_Scope_Modus_beenden = "211";
        private const string get_befehlsnummer_KalibfaktorInWF = "213";
        private const string get_befehlsnummer_WF_Tabelle = "214";
        /// <summary>
        /// Announces an integration time; set_Integrationszeit sends it followed by two value
        /// bytes.
        /// </summary>
        private const string vorbereitung_befehlsnummer_Einstellung_Integrationszeit = "215";
        private const string get_befehlsnummer_integrationszeit = "216";
        private const string newLine_zeichen1 = "\n";
        #endregion
        /// <summary>
        /// Command whose reply is expected. collectByteFromBoard compares it when a reply is
        /// complete, so it must be set before the request is sent; spectrum replies match only when
        /// it equals spek_datenmodus as text.
        /// </summary>
        private string current_command = "";
        /// <summary>
        /// Command number that starts a spectrum run: 101 with calibration and automatic dark mode,
        /// 210 otherwise, set by ladeStartWerte and the mode handlers. The start handlers send it
        /// and copy it into current_command.
        /// </summary>
        private int spek_datenmodus = 101;
        #endregion
        //Methoden
        #region PublicMethods
        public scope_Spektrum_GUI()
        {
            // Creates the controls and attaches the serial DataReceived handler; the port itself
            // is opened later by the Load handler.
            InitializeComponent();
        }

        private void update_GUI_messungenImportiert_counter(object sender, EventArgs e)
        {
            lbl_show_in_Chart_anzahlImportierteMessungen.Text = context_for_lbl_show_in_Chart_anzahlImportierteMessungen + anzahl_importierteMessungen.ToString();
        }
        private void scope_Spektrum_GUI_Load(object sender, EventArgs e)
        { //Methode Windowsform beim erstmaligen starten
            // The whole start-up talks to the device synchronously, so the wait cursor stays until
            // the last request has returned or timed out.
            this.Cursor = Cursors.WaitCursor;
            // openCOMport first resets the run state from the checkbox and text box defaults, then
            // opens the port; on failure the form closes without any request being sent.
            if (openCOMport() == false) //Starten und verbinden der Comport & der Messung
            {
                this.Hide();
                this.Close();
            }
            else
            {
                set_transparenz_labels();
                // Invoke runs the calibrated-mode handler synchronously on this UI thread. It
                // reads the function names, selects one and reads its table before the
                // single-value reads below, each of which waits for its reply or five seconds
                // before the next one changes reply length and command.
                Invoke(new EventHandler(checkBox_Kalibrierung_Click));
                // The calibration factor, add counts and delta lambda read next are all needed
                // before the first calibrated spectrum can be converted and placed on the
                // wavelength axis.
                get_current_integrationszeit_ausUVpad();
                get_KalibFaktor_current_WF();
                get_AddCounts_ausUVpad();
                get_deltaLambda();
                clear_Messdata_Points(chart2);
                gui_spracheWechseln();
                lade_startwerte_labels();

                this.Text = "Add-In LIVE - " + software_version_live_Spek;

                // The window icon is shown only when messgeraet_geraeteName contains the substring
                // checked here.
                if (messgeraet_geraeteName.Contains("UVpad"))
                {
                    this.ShowIcon = true;
                }
                else { this.ShowIcon = false; }
                // Runs the automatic dark-mode handler again so the mode label, list visibility
                // and start buttons match automatic mode after start-up.
                Invoke(new EventHandler(checkBox_dark_auto_Click));
                this.Cursor = Cursors.Default;
            }
        }

        private void scope_Spektrum_GUI_FormClosing(object sender, FormClosingEventArgs e)
        { //Mehthode welche Versendet das die Messung beendet werden soll und der Comport geschlossen
            antwortErhalten = false;
            if (serialPort_scope.IsOpen == true)
            { //Messung beenden
                // Encodes the stop command the same way sendStringAnComPort does, but only when
                // the port is open, so closing never raises the not-connected message; unread
                // input is then discarded before the port closes.
                string TX_string = set_befehlsnummer_Scope_Modus_beenden;
                byte TX_byte = Convert.ToByte(TX_string);
                byte[] buffer1 = new byte[1];
                buffer1[0] = TX_byte;

                serialPort_scope.Write(buffer1, 0, 1);
                //Liest den gesamten USART-Daten aus, damit er bei einer neuen Verbindung zunächst leer ist
                serialPort_scope.DiscardInBuffer();
                serialPort_scope.Close();                                                                        //Schließe die UART-Verbindung
            }
        }

        #endregion

        #region Private Methods
        /// <summary>
        /// Keeps one of three boxes checked when the first argument is the box just clicked and one
        /// box was checked before. The click has already toggled the first box: if another box is
        /// checked, that one is cleared; if the click unchecked the only checked box, the last
        /// branch checks it again. Example: auto checked, user clicks manual, call (manual, ohne,
        /// auto): ohne is clear, auto is checked and set to !manual.Checked, i.e. cleared.
        /// </summary>
        private void funktion_die_immer_den_letzten_Checked_setzt(CheckBox checklistbox1, CheckBox checklistbox2, CheckBox checklistbox3)      // entweder checkBox_dark_ohne oder checkBox_dark_auto oder checkBox_dark_manuell
        {
            if (checklistbox2.Checked)
            { checklistbox2.Checked = (!checklistbox1.Checked); }
            else if (checklistbox3.Checked)
            { checklistbox3.Checked = (!checklistbox1.Checked); }
            else if (!checklistbox1.Checked)
            { checklistbox1.Checked = (!checklistbox2.Checked); }

        }

        /// <summary>
        /// Two-box form: checking the first box clears the second; unchecking the first while the
        /// second is clear checks the first again. It is called from CheckedChanged, so clearing
        /// the second box raises that box's handler, which runs this helper with the roles swapped
        /// and finds nothing to change.
        /// </summary>
        private void funktion_die_immer_den_letzten_Checked_setzt(CheckBox checklistbox1, CheckBox checklistbox2)                     // entweder highGain oder lowGain;
        {
            if (checklistbox2.Checked)
            { checklistbox2.Checked = (!checklistbox1.Checked); }
            else if (!checklistbox1.Checked)
            { checklistbox1.Checked = (!checklistbox2.Checked); }
        }
        /// <summary>
        /// Puts placeholder values into the chart labels; called at start-up, by the export lock
        /// state and after a language change so the new prefixes appear.
        /// </summary>
        private void lade_startwerte_labels()
        { //lgenerere die Texte für die LAbels am Messdiagramm, bevor eine Messung erfolgt
            lbl_show_in_Chart_addCounts.Text = context_for_lbl_show_in_Chart_addCounts + "-";
            lbl_show_in_Chart_anzahlImportierteMessungen.Text = context_for_lbl_show_in_Chart_anzahlImportierteMessungen + "-";
            lbl_show_in_Chart_aussteuerung.Text = context_for_lbl_show_in_Chart_aussteuerung + "- %";
            lbl_show_in_Chart_deltaLambda.Text = context_for_lbl_show_in_Chart_deltaLambda + "-,--";
            lbl_show_in_Chart_kalibFaktor.Text = context_for_lbl_show_in_Chart_kalibFaktor + "-,--";
            lbl_show_in_Chart_maxCounts.Text = context_for_lbl_show_in_Chart_maxCounts + "-";
            lbl_show_in_Chart_messModus.Text = context_for_lbl_show_in_Chart_messModus + "*";
            lbl_show_in_Chart_t_Int.Text = context_for_lbl_show_in_Chart_t_Int + "-";
        }
        /// <summary>
        /// Only restores the five templates; the visible labels change when gui_update_UV_ranges is
        /// called with "startwerte_laden".
        /// </summary>
        private void lade_startwerte_labels_uv_ranges()
        { // ermittelt berechnete Ergebnie der Bestrahlungsstaerkenbereiche
            std_value_for_label_lbl_E_GES = "-,-- mW/cm²";
            std_value_for_label_lbl_E_VIS = "-,-- mW/cm²";
            std_value_for_label_lbl_E_UVA = "-,-- mW/cm²";
            std_value_for_label_lbl_E_UVB = "-,-- mW/cm²";
            std_value_for_label_lbl_E_UVC = "-,-- mW/cm²";
        }

        /// <summary>
        /// Resets everything the receive path reads before a run: reply counter, run flags, row
        /// counter, mode number, gain and integration time from the controls. Both start handlers
        /// call it after the progress bar setup, which refills an empty averaging box that this
        /// method parses.
        /// </summary>
        private void ladeStartWerte()
        { // lädt Startwerte der verschiedenen steuerenden Variablen 
            current_command = "";
            if (checkBox_modus_kalibrierung.Checked && checkBox_dark_auto.Checked)
            {
                spek_datenmodus = 101;
            }
            else { spek_datenmodus = 210; }
            variable_eingelesen = false;
            countBytesReceived = -1;
            messwert = 0;
            lade_startwerte_labels();
            lade_startwerte_labels_uv_ranges();
            // Convert.ToInt32 throws FormatException on an empty box; the value is not clamped
            // here, but the box text was already clamped by its TextChanged handler.
            anzahl_ZU_importierendeMessungen = Convert.ToInt32(textBox_anzahl_messungen.Text);
            anzahl_importierteMessungen = -3;
            hexString = "";
            asciiString = "";
            if (checkBox_highGain.Checked) gain = "50"; else if (checkBox_lowGain.Checked) gain = "51";            // gain = 50 -> high gain; gain = 51 -> low gain
            spektrum_berechnet = false;
            dunkelmessungen = false;
            // Integer division drops the last digit: "100" gives "10", and "105" also gives "10".
            t_Int = (Convert.ToInt32(textBox_Integrationszeit.Text) / 10).ToString();
            variable_eingelesen = false;
            readBefehlgesendet = false;
            spektrum_berechnet = false;
            }

        /// <summary>
        /// Writes one command byte. Convert.ToByte throws FormatException for non-numeric text and
        /// OverflowException above 255; in the start handlers such exceptions reach their catch
        /// block. A closed port shows a message instead of throwing.
        /// </summary>
        private void sendStringAnComPort(string TX_string)
        { // Methode steuert den serielen Port

            if (serialPort_scope.IsOpen == true)
            {
                //Übergabe des String in Binärdaten
                byte TX_byte = Convert.ToByte(TX_string);
                byte[] buffer1 = new byte[1];
                buffer1[0] = TX_byte;

                //Schreibe in den Empfangspuffer des UVpads
                serialPort_scope.Write(buffer1, 0, 1);
            }
            else { user_hinweis("messgeraet_nicht_verbunden"); }
        }
        /// <summary>
        /// Returns true when the port is already open or opens now; any SystemException from
        /// setting the name or opening becomes false.
        /// </summary>
        private bool openCOMport()
        {
            // The run state is reset even when the port turns out to be open already.
            ladeStartWerte();
            //Überprüfung falls serielle Verbindung bereits vorhanden ist, dann true
            if (this.serialPort_scope.IsOpen == true)
            {
                return true;
            }
            try
            //Versuche Verbindung inkl. Parameter Aufbau und erst dann true geben sonst false
            {
                serialPort_scope.PortName = comPortUVpad;       //verwendeter COM-Port
                // 115200 baud; data bits, parity and stop bits keep the SerialPort defaults.
                serialPort_scope.BaudRate = Convert.ToInt32("115200");  //Übertragungsrate
                serialPort_scope.Open();
                return true;
            }
            catch (System.SystemException)
            {
                return false;
            }
        }
        /// <summary>
        /// Runs on the serial port's thread for every received chunk. A reply can arrive in several
        /// chunks and a chunk can end mid-reply; countBytesReceived and wholeString persist between
        /// calls, so tokens keep accumulating until the expected index is reached, and tokens that
        /// follow a completed reply in the same chunk start the next one.
        /// </summary>
        private void collectByteFromBoard(string inputString)
        { //sammelt Bytes des RX-Buffers vom Komport auf und formatiert das Ergebnis
            // ByteToHex separates bytes with ";" only, so each non-empty piece is one byte as two
            // hex digits; the other separators cannot occur in that text, and the empty piece
            // after the final ";" is skipped below.
            split = inputString.Split(new char[] { ';', ' ', ',', '.', ':', '\t', '\n' });

            foreach (var s in split)
            {
                if (s.Trim() != "")
                {
                    countBytesReceived++;
                    asciiString = s;
                    wholeString[countBytesReceived] = asciiString;

              // ------------- Formatierung der Antworten --------------

                  if (countBytesReceived == byteLaenge_antwortAufSendeBefehl)
                    {
                        // Reached once the reply is complete. Both spectra use 2051 and three
                        // requests share 3, so those branches also compare current_command, while
                        // the name reply is matched by its length alone. If no branch matches, the
                        // tokens are dropped when the counter is reset after this chain.
                        if (countBytesReceived == byteLaenge_Spektrum_hell && current_command == spek_datenmodus.ToString() && dunkelmessungen == false)                    // Spektrum hell? format_light_data_measurement()
                        {
                            format_light_data_measurement();
                        }
                        else if (countBytesReceived == byteLaenge_Spektrum_dunkel && current_command == spek_datenmodus.ToString() && dunkelmessungen == true)    // Spektrum dunkel? format_dark_data_measurement()
                        {
                            format_dark_data_measurement();
                        }
                        else if (countBytesReceived == byteLaenge_WF_Name)                                                    // Name Wirkfunktion? formatiere_WF()
                        {
                            formatiere_WF();
                        }
                        else if (countBytesReceived == byteLaenge_Kalibfaktor && current_command == get_befehlsnummer_kalibfaktor)                                       // KalibFaktor? formatiere_KalibFaktor()
                        {
                            formatiere_KalibFaktor();
                        }
                        else if (countBytesReceived == byteLaenge_deltaLambda && current_command == get_befehlsnummer_deltaLambda)                                        // DeltaLambda vom UVpad? formatiere_deltaLambda()
                        {
                            formatiere_deltaLambda();
                        }
                        else if (countBytesReceived == byteLaenge_t_int_aus_UVpad && current_command == get_befehlsnummer_integrationszeit)                                 // t_int aus UVpad? formatiere_t_Int_aus_UVpad()
                        {
                            formatiere_t_Int_aus_UVpad();
                        }
                        else if (countBytesReceived == byteLaenge_AddCounts_aus_UVpad
                                           && (current_command == get_befehlsnummer_AddCounts_HighGain || current_command == get_befehlsnummer_AddCounts_LowGain))   // Add_Counts aus UVpad? formatiere_AddCounts_ausUVpad()
                        {
                            formatiere_AddCounts_aus_UVpad();
                        }
                        else if (countBytesReceived == byteLaenge_WF_Tabelle && current_command == get_befehlsnummer_WF_Tabelle)                                          // Wirfunktionstabelle aus UVpad? = formatiere_WirkfunktionWertetabelle
                        {
                            formatiere_WirkfunktionWertetabelle();
                        }
                   // ------------ Ende Formatierung --------------
                        countBytesReceived = -1;
                    }
                }
            }
        }

        /// <summary>
        /// Turns each byte into two hex digits followed by ";", e.g. bytes 10 and 255 give
        /// "0A;FF;". Convert.ToString(data, 16) yields lowercase digits without a leading zero, so
        /// PadLeft adds it and the final ToUpper makes the text upper-case.
        /// </summary>
        private string ByteToHex(byte[] comByte)
        {
            System.Text.StringBuilder hex = new System.Text.StringBuilder(comByte.Length * 3);
            foreach (byte data in comByte)
                hex.Append(Convert.ToString(data, 16).PadLeft(2, '0').PadRight(3, ';'));
            return hex.ToString().ToUpper();
        }                               // konvertiert Byte in Hex-Zeichen
       
        /// <summary>
        /// Sends the stop command, waits the minimum pause and unlocks the controls through the
        /// "user_abbruch" state, which also hides the progress bar and disables both export
        /// buttons.
        /// </summary>
        private void btn_messung_abbrechen_Click(object sender, EventArgs e)
        { // Methode sendet das den Messbetrieb anhalten soll
            sendStringAnComPort(set_befehlsnummer_Scope_Modus_beenden);
            SystemPause_in_ms(minimum_wartezeit_nach_send_befehl);
            set_buttonStates("user_abbruch");
            user_hinweis("messung_abgebrochen");
        }
        /// <summary>
        /// Validation runs when the box loses focus and also when the mouse leaves it (next
        /// handler), so moving the mouse away already rounds and clamps the value.
        /// </summary>
        private void textBox_Integrationszeit_LostFocus(object sender, EventArgs e)
        { //focus der Box liegt nicht mehr auf dieser
            formatCheck_t_Int();
        }

        private void textBox_Integrationszeit_MouseLeave(object sender, EventArgs e)
        { //focus der Box liegt nicht mehr auf dieser
                formatCheck_t_Int();
        }

        /// <summary>
        /// Rejects non-digit text with a message but leaves it in the box. Digit text is clamped to
        /// 1..100 and written back, e.g. "250" becomes "100" and "0" becomes "1". An empty box
        /// returns early, before the state reset at the end, and keeps the last accepted count.
        /// </summary>
        private void textBox_anzahl_messungen_TextChanged(object sender, EventArgs e)
        { //Anzahl der Mittelungen prüfen und begrenzen

            if(System.Text.RegularExpressions.Regex.IsMatch(textBox_anzahl_messungen.Text, "[^0-9]"))
            { //nicht zulässige Zahlen werden zurück gegeben
                user_hinweis("nur_Zahlen_eingeben");
            }
            else
            {
                if (textBox_anzahl_messungen.Text == "") return;
                // Convert.ToInt32 throws OverflowException for a digit string beyond the Int32
                // range.
                if (Convert.ToInt32(textBox_anzahl_messungen.Text) < 1)
                {
                    anzahl_ZU_importierendeMessungen = 1;
                }
                else if (Convert.ToInt32(textBox_anzahl_messungen.Text) > 100)
                {
                    anzahl_ZU_importierendeMessungen = 100;
                }
                else { anzahl_ZU_importierendeMessungen = Convert.ToInt32(textBox_anzahl_messungen.Text); }

                // When the clamped text differs from the typed one, writing it back raises
                // TextChanged once more, now with an in-range value.
                textBox_anzahl_messungen.Text = anzahl_ZU_importierendeMessungen.ToString();
            }
            // Every non-empty edit, valid or not, returns the controls to the idle state, which
            // disables both export buttons and hides the progress bar.
            set_buttonStates("user_abbruch");

        }

        /// <summary>
        /// Non-digit input is replaced by the last accepted time, t_Int + "0", e.g. "100"; rounding
        /// and clamping are left to formatCheck_t_Int.
        /// </summary>
        private void textBox_Integrationszeit_TextChanged(object sender, EventArgs e)
        {
            if (System.Text.RegularExpressions.Regex.IsMatch(textBox_Integrationszeit.Text, "[^0-9]"))
            { //nicht zulässige Zahlen werden zurück gegeben
                user_hinweis("nur_Zahlen_eingeben");
                textBox_Integrationszeit.Text = t_Int + "0";
            }
            set_buttonStates("user_abbruch");
        }

        /// <summary>
        /// No-dark mode offers only the light start, as berechne_Spektrum then uses the light
        /// average without subtraction. This box is enabled only in raw mode, so spek_datenmodus
        /// keeps the value 210 set by the raw handler.
        /// </summary>
        private void checkBox_dark_ohne_Click(object sender, EventArgs e)
        {
            funktion_die_immer_den_letzten_Checked_setzt(checkBox_dark_ohne, checkBox_dark_auto, checkBox_dark_manuell);
            dunkelstrom_modus = "ohne";
            if (checkBox_modus_kalibrierung.Checked) { lbl_show_in_Chart_messModus.Text = context_for_lbl_show_in_Chart_messModus + checkBox_modus_kalibrierung.Text; }
            else if (checkBox_modus_rohdaten.Checked) { lbl_show_in_Chart_messModus.Text = context_for_lbl_show_in_Chart_messModus + checkBox_modus_rohdaten.Text; }
            btn_start_dark_messungen.Enabled = false;
            btn_start_light_messungen.Enabled = true;
            set_buttonStates("export_sperren");
        }
        /// <summary>
        /// Automatic mode needs no dark run, so the light start is enabled at once and command 101
        /// is used; the function label shows the name in slot 0 with the literal prefix "WF in
        /// Messung: ".
        /// </summary>
        private void checkBox_dark_auto_Click(object sender, EventArgs e)
        {
            funktion_die_immer_den_letzten_Checked_setzt(checkBox_dark_auto, checkBox_dark_ohne, checkBox_dark_manuell);
            dunkelstrom_modus = "auto";
            spek_datenmodus = 101;
            if (checkBox_modus_kalibrierung.Checked) { lbl_show_in_Chart_messModus.Text = context_for_lbl_show_in_Chart_messModus + checkBox_modus_kalibrierung.Text; }
            else if (checkBox_modus_rohdaten.Checked) { lbl_show_in_Chart_messModus.Text = context_for_lbl_show_in_Chart_messModus + checkBox_modus_rohdaten.Text; }
            lbl_show_in_Chart_wirkfunktionName.Text = "WF in Messung: " + wirkfunktionen_name[0];
            btn_start_dark_messungen.Enabled = false;
            btn_start_light_messungen.Enabled = true;
            set_visible_status_groupBox_wirkFunktionen(true);
            set_buttonStates("export_sperren");
          }

        /// <summary>
        /// Manual mode needs a dark run first: only the dark start is enabled, and the
        /// "dark_messung_beendet" state enables the light start afterwards. The function list is
        /// hidden and command 210 is used for both runs.
        /// </summary>
        private void checkBox_dark_manuell_Click(object sender, EventArgs e)
        {
            funktion_die_immer_den_letzten_Checked_setzt(checkBox_dark_manuell, checkBox_dark_ohne, checkBox_dark_auto);
            set_visible_status_groupBox_wirkFunktionen(false);
            dunkelstrom_modus = "manuell";
            spek_datenmodus = 210;
            if (checkBox_modus_kalibrierung.Checked) { lbl_show_in_Chart_messModus.Text = context_for_lbl_show_in_Chart_messModus + checkBox_modus_kalibrierung.Text; }
            else if (checkBox_modus_rohdaten.Checked) { lbl_show_in_Chart_messModus.Text = context_for_lbl_show_in_Chart_messModus + checkBox_modus_rohdaten.Text; }
            btn_start_dark_messungen.Enabled = true;
            btn_start_light_messungen.Enabled = false;
            set_buttonStates("export_sperren");
        }

        /// <summary>
        /// CheckedChanged also fires when the helper clears this box from the other handler.
        /// Clicking High Gain clears Low Gain inside the helper, whose handler writes "51" and 5;
        /// this handler then writes "50" and 1, so the box that ends up checked always writes last.
        /// </summary>
        private void checkBox_highGain_CheckedChanged(object sender, EventArgs e)
        {
            funktion_die_immer_den_letzten_Checked_setzt(checkBox_highGain, checkBox_lowGain);
            gain = "50";
            gain_faktor = 1;
            set_buttonStates("user_abbruch");
        }

        /// <summary>
        /// Low gain also scales calibrated light values by 5 in format_light_data_measurement.
        /// </summary>
        private void checkBox_lowGain_CheckedChanged(object sender, EventArgs e)
        {
            funktion_die_immer_den_letzten_Checked_setzt(checkBox_lowGain, checkBox_highGain);
            gain = "51";
            gain_faktor = 5;
            set_buttonStates("user_abbruch");
        }

        /// <summary>
        /// Switches to raw counts: pixel axis, automatic dark mode unchecked and disabled, value
        /// labels hidden, function list hidden and manual dark mode selected through its handler.
        /// </summary>
        private void checkBox_Rohdaten_Click(object sender, EventArgs e)
        {
            set_chart_Style("rohdaten");
            gui_update_UV_ranges("startwerte_laden");        // ins Messergebnisfeld schreiben
            clear_Messdata_Points(chart2);
            checkBox_dark_ohne.Enabled = true;
            // With auto and manual both unchecked, the helper inside the invoked manual handler
            // reaches its last branch and checks the manual box.
            checkBox_dark_auto.Checked = false;
            checkBox_dark_auto.Enabled = false;
            lbl_show_in_Chart_addCounts.Visible = false;
            lbl_show_in_Chart_maxCounts.Visible = false;
            lbl_show_in_Chart_deltaLambda.Visible = false;
            lbl_show_in_Chart_kalibFaktor.Visible = false;
            lbl_show_in_Chart_wirkfunktionName.Visible = false;
            Invoke(new EventHandler(checkBox_dark_manuell_Click));
            spek_datenmodus = 210;
            if (checkBox_modus_kalibrierung.Checked) { lbl_show_in_Chart_messModus.Text = context_for_lbl_show_in_Chart_messModus + checkBox_modus_kalibrierung.Text; }
            else if (checkBox_modus_rohdaten.Checked) { lbl_show_in_Chart_messModus.Text = context_for_lbl_show_in_Chart_messModus + checkBox_modus_rohdaten.Text; }
            funktion_die_immer_den_letzten_Checked_setzt(checkBox_modus_rohdaten, checkBox_modus_kalibrierung);
            checkBox_modus_kalibrierung.Checked = false;
            set_visible_status_groupBox_wirkFunktionen(false);
            set_buttonStates("export_sperren");
            // set_chart_Style above ran before the helper cleared the calibrated box, so it may
            // have applied calibrated label formats; calling this again with the final box states
            // applies the integer formats of raw mode.
            set_nachkommastellen_chart_axisXY(chart2);
          }

        /// <summary>
        /// Switches to calibrated spectra with automatic dark mode, then rereads the function names
        /// and selects one. Each name request waits for its reply or five seconds, so with ten
        /// silent slots this handler can take about fifty seconds.
        /// </summary>
        private void checkBox_Kalibrierung_Click(object sender, EventArgs e)
        {
            set_chart_Style("kalibriert");
            clear_Messdata_Points(chart2);
            checkBox_dark_ohne.Enabled = false;
            checkBox_dark_auto.Enabled = true;
            // Setting CheckState does not raise Click, so the auto handler is invoked explicitly
            // below.
            checkBox_dark_auto.CheckState = CheckState.Checked;
            lbl_show_in_Chart_addCounts.Visible = false;
            lbl_show_in_Chart_maxCounts.Visible = false;
            lbl_show_in_Chart_deltaLambda.Visible = false;
            lbl_show_in_Chart_kalibFaktor.Visible = false;
            lbl_show_in_Chart_wirkfunktionName.Visible = true;
            Invoke(new EventHandler(checkBox_dark_auto_Click));
            spek_datenmodus = 101;
            if (checkBox_modus_kalibrierung.Checked) { lbl_show_in_Chart_messModus.Text = context_for_lbl_show_in_Chart_messModus + checkBox_modus_kalibrierung.Text; }
            else if (checkBox_modus_rohdaten.Checked) { lbl_show_in_Chart_messModus.Text = context_for_lbl_show_in_Chart_messModus + checkBox_modus_rohdaten.Text; }
            funktion_die_immer_den_letzten_Checked_setzt(checkBox_modus_kalibrierung, checkBox_modus_rohdaten);
            set_visible_status_groupBox_wirkFunktionen(true);
            // All ten name requests share this reply length and need no command match, so it is
            // set once before the loop.
            byteLaenge_antwortAufSendeBefehl = byteLaenge_WF_Name;
            // The count is rebuilt by get_name_WF; names from an earlier pass are not cleared
            // here, and formatiere_WF writes only into null entries.
            anzahl_WF_in_UVpad = 0;
            // Request numbers 112..121 address slots 0..9; get_name_WF maps each number to slot
            // index number minus 112.
            for (int i = 112; i <= 121; i++)            // 10 Slots ansprechbar; 112-121
            { WFeingelesen = false;
                
                // Without an open port no name is requested, the count stays 0 and every list item
                // is treated as a placeholder.
                if (serialPort_scope.IsOpen == true) //Falls die Schnittstelle geöffnet ist dann hole WF-Namen
                {
                    get_name_WF(i);
                }
            }
            // With the names known, the checked item's selection is sent, its table read and the
            // device display refreshed, in that order so the table belongs to the selected
            // function.
            checkedListBox_WFs.Enabled = true;
            set_new_WF_in_UVpad();
            get_WF_Tabelle();
            update_UVpad_Display();
            set_buttonStates("export_sperren");
          }

        /// <summary>
        /// Wired to MouseUp. Items at or beyond anzahl_WF_in_UVpad are placeholders and get
        /// unchecked again. For a named item all named items are cleared and the clicked one
        /// checked, leaving exactly one selected, then the selection, table and calibration factor
        /// are requested again.
        /// </summary>
        private void checkedListBox_WFs_MouseClick(object sender, MouseEventArgs e)
          { // welche Wirkfunktion ist ausgewählt, evtl. andere CHeckBox entfwählen
            // IndexFromPoint returns -1 for a point below the last item; that value passes the
            // placeholder test and skips the checking, but the requests below are still sent.
            int index = checkedListBox_WFs.IndexFromPoint(e.Location);
            if (index >= anzahl_WF_in_UVpad)                            // damit Platzhalter nicht angeklickt werden können
            { checkedListBox_WFs.SetItemChecked(index, false); }
            else
            {
                if (index != -1)
                {
                    for (int i = 0; i < anzahl_WF_in_UVpad; i++) checkedListBox_WFs.SetItemChecked(i, false);
                    checkedListBox_WFs.SetItemChecked(index, true);
                    lbl_show_in_Chart_wirkfunktionName.Text = "WF in Messung: " + wirkfunktionen_name[index];
                }
                // These requests run for every click that is not on a placeholder, including one
                // on the item already selected, and each waits up to five seconds.
                set_new_WF_in_UVpad();
                get_WF_Tabelle();
                get_KalibFaktor_current_WF();
                update_UVpad_Display();
                set_buttonStates("export_sperren");
            }
        }
        
        //Funktion die eine Rückmeldung erhält falls eine Antwort des Messgeräts kommt
        void serialPort_scope_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // Runs on a thread-pool thread, not the UI thread; BytesToRead is read once, so bytes
            // arriving after it are handled by the next event.
            int anzahl_bytes = serialPort_scope.BytesToRead;
            byte[] rx_byteBuffer_scope = new byte[anzahl_bytes];

            //Antwort wird als Byte gespeichert, dann in HEX-Format umgewandelt, das als String gespeichert wird
            serialPort_scope.Read(rx_byteBuffer_scope, 0, anzahl_bytes);
            hexString = Convert.ToString(ByteToHex(rx_byteBuffer_scope));

            collectByteFromBoard(hexString);
        }

        /// <summary>
        /// Converts one completed light reply. The first three replies of a run are skipped; each
        /// later one becomes a row of light_measurements and is drawn at once, and the last one
        /// triggers averaging, dark correction, the spectrum and band sums, and the final drawing.
        /// </summary>
        private void format_light_data_measurement()                             // für light_measurements = NICHT idle
        { //formatiere Belichtungsdaten von UVpad in die Ergebnisdiagramme

            if (anzahl_importierteMessungen < 0) { anzahl_importierteMessungen++; }            
            else
            {
                messwert = 0;
                // Four tokens per pixel, taken in reverse order so the reply's first byte becomes
                // the lowest: tokens "10","00","00","00" form "00000010", i.e. 16 counts. The 512
                // pixels use tokens 0..2047.
                for (int anzahlBytes = 0; messwert < 512; anzahlBytes += 4)     // je 4 Bytes ergeben einen Wert
                {
                    // Calibrated value = counts / (t_Int * 10) * calibration factor * gain factor
                    // * 2. Example: 1000 counts, t_Int "10", factor 0.5 and high gain give 1000 /
                    // 100 * 0.5 * 1 * 2 = 10. Raw mode keeps the counts as a whole number.
                    if (checkBox_modus_kalibrierung.Checked) current_light_measurement[messwert] = Convert.ToInt64(uint.Parse(wholeString[anzahlBytes + 3] + wholeString[anzahlBytes + 2] + wholeString[anzahlBytes + 1] + wholeString[anzahlBytes], System.Globalization.NumberStyles.HexNumber)) / (Convert.ToInt32(t_Int)*10.0) * Convert.ToDouble(kalibfaktor_importiert)*gain_faktor*2; // Counts aus Zeittakt normieren und skalieren
                    else if (checkBox_modus_rohdaten.Checked) current_light_measurement[messwert] = Math.Round(Convert.ToDouble(Convert.ToInt64(uint.Parse(wholeString[anzahlBytes + 3] + wholeString[anzahlBytes + 2] + wholeString[anzahlBytes + 1] + wholeString[anzahlBytes], System.Globalization.NumberStyles.HexNumber))), 0); // Rundung noch auf ganze Zahl

                    light_measurements[anzahl_importierteMessungen, messwert] = current_light_measurement[messwert];            // speichert aktuelle Messung in das Arraay, welches alle Messung 
                    messwert++;
                }
                // The four bytes after the pixel data give this measurement's level in percent;
                // the latest value is shown until the average replaces it.
                light_aussteuerung_aktuelle_Messung_counts[anzahl_importierteMessungen] = formatiere_Aussteuerung();            // Ausssteuerung in % ab letzten vier Bytes, errechnet
                light_aussteuerung_avg_measurements_counts = light_aussteuerung_aktuelle_Messung_counts[anzahl_importierteMessungen];   // wird im selben Durchlauf durch berechne_avg_aussteuerung_importierte_messungen() im labelChart angezeigt
                light_timeStamp[anzahl_importierteMessungen] = DateTime.Now.ToString();
                  
                // Controls may only be touched on the UI thread, so the draw goes through Invoke,
                // which blocks this receive thread until drawing is done. The counter is raised
                // only after the draw, so the draw sees the index of the row just stored.
                Invoke(new EventHandler(drawCurrentMeasurement));                                               // aktuelle Messung auf chart2

                anzahl_importierteMessungen++;
                // Completion test: with 8 averages this fires on the eleventh spectrum reply,
                // after three skipped and eight stored.
                if (anzahl_importierteMessungen == anzahl_ZU_importierendeMessungen)      //Prüfe ob alle Messungen bereits eingelesen wurden, wenn ja, dann mache die wichtige Berechnungen
                {
                    light_avg_measurement = avg_imported_measurements(light_measurements);                      // Mittelwert über alle eingelesenen Spektren
                    // Taken from the matrix of the latest dark run; if none has happened it is all
                    // zeros.
                    dark_avg_measurement = avg_imported_measurements(dark_measurements);                        // Mittelwert über alle eingelesenen Dunkelstromspektren
                    berechne_avg_aussteuerung_importierte_messungen();                                          // Berechne Ausssteurung im Mittelwert
                    // In calibrated mode the corrected average feeds the spectrum; in raw mode the
                    // plain light and dark averages are passed and berechne_Spektrum subtracts the
                    // dark average itself in manual mode.
                    light_dark_corrected_avg_measurement = dunkel_korrektur(light_avg_measurement, dark_avg_measurement);
                    if (checkBox_modus_kalibrierung.Checked) { light_dark_corrected_avg_measurement = dunkel_korrektur(light_avg_measurement, dark_avg_measurement); berechne_Spektrum(light_dark_corrected_avg_measurement, dark_avg_measurement); }
                    else if (checkBox_modus_rohdaten.Checked) { berechne_Spektrum(light_avg_measurement, dark_avg_measurement); }

                    // The final drawing needs wavelengths; in calibrated mode calculate_UV_ranges
                    // has already computed them.
                    berechne_wellenlaenge();
                    Invoke(new EventHandler(zeichneBerechnetesSpektrum));
                    // Clears the run flag; the buttons were already unlocked by
                    // zeichneBerechnetesSpektrum, which Invoke ran synchronously.
                    readBefehlgesendet = false;
                    // An average level below 100 % gives the plain completion message, 100 % or
                    // more the warning; the value is the integer average from
                    // berechne_avg_aussteuerung_importierte_messungen.
                    if (Convert.ToInt32(light_aussteuerung_avg_measurements_counts) < 100) { user_hinweis("lightmessung_beendet_aussteuerung_kleiner_100_Prozent"); }
                    else { user_hinweis("lightmessung_beendet_aussteuerung_over_100_Prozent"); }
                }
            }
        }
        
        /// <summary>
        /// Same decoding as the light formatter, but rows go to dark_measurements and the
        /// calibrated value omits the gain factor. The counter is raised before drawing here; after
        /// the last row the average, level and message follow, and dunkelmessungen is cleared last
        /// because the level averaging still reads it.
        /// </summary>
        private void format_dark_data_measurement()
        { //formatiere Dunkelmessdaten von UVpad in die Ergebnisdiagramme
            if (anzahl_importierteMessungen < 0) { anzahl_importierteMessungen++; }            // erste drei BUffer werden übersprungen
            else
            {
                messwert = 0;

                for (int anzahlBytes = 0; messwert < 512; anzahlBytes += 4)     // je 4 Bytes ergeben einen Wert
                {
                    // Calibrated: counts / (t_Int * 10) * calibration factor * 2; raw:
                    // whole-number counts.
                    if (checkBox_modus_kalibrierung.Checked) current_dark_measurement[messwert] = Convert.ToInt64(uint.Parse(wholeString[anzahlBytes + 3] + wholeString[anzahlBytes + 2] + wholeString[anzahlBytes + 1] + wholeString[anzahlBytes], System.Globalization.NumberStyles.HexNumber)) / (Convert.ToInt32(t_Int) * 10.0) * Convert.ToDouble(kalibfaktor_importiert)*2; // Counts aus Zeittakt normieren und skalieren
                    else if (checkBox_modus_rohdaten.Checked) current_dark_measurement[messwert] = Math.Round(Convert.ToDouble(Convert.ToInt64(uint.Parse(wholeString[anzahlBytes + 3] + wholeString[anzahlBytes + 2] + wholeString[anzahlBytes + 1] + wholeString[anzahlBytes], System.Globalization.NumberStyles.HexNumber))), 0);  // Rundung noch auf ganze Zahl
                    messwert++;
                }
                dark_aussteuerung_aktuelle_Messung_counts[anzahl_importierteMessungen] = formatiere_Aussteuerung();            // Ausssteuerung in % ab letzten vier Bytes, errechnet
                dark_aussteuerung_avg_measurements_counts = dark_aussteuerung_aktuelle_Messung_counts[anzahl_importierteMessungen];                   // wird im selben Durchlauf durch berechne_avg_aussteuerung_importierte_messungen() im labelChart angezeigt
                dark_timeStamp[anzahl_importierteMessungen] = DateTime.Now.ToString();

                for (int i = 0; i < 512; i++) dark_measurements[anzahl_importierteMessungen, i] = current_dark_measurement[i];  // speichert aktuelle Messung in das Arraay, welches alle Messung 
                anzahl_importierteMessungen++;

                Invoke(new EventHandler(drawCurrentMeasurement));                                               // aktuelle Messung auf chart2

                if (anzahl_importierteMessungen == anzahl_ZU_importierendeMessungen)      //Prüfe ob alle Messungen bereits eingelesen wurden, wenn ja, dann mache die wichtige Berechnungen
                {
                    dark_avg_measurement = avg_imported_measurements(dark_measurements);                        // Mittelwert über alle eingelesenen Dunkelstromspektren
                    berechne_avg_aussteuerung_importierte_messungen();                                          // Berechne Ausssteurung im Mittelwert
                    Invoke(new EventHandler(drawCurrentMeasurement));                                            //Zeichne Berechnetes Ergebnis auf den Chart2
                    // An average dark level above 20 % gives the warning text, 20 % or less the
                    // plain message.
                    if (Convert.ToInt32(dark_aussteuerung_avg_measurements_counts) > 20) { user_hinweis("darkmessung_beendet_hohe_Aussteuerung"); }
                    else { user_hinweis("darkmessung_beendet");  }
                    dunkelmessungen = false;
                    readBefehlgesendet = false;
                }
            }
        }
        #region formatiere Daten in Werte für Arbeits-/Ergebnisschritte

        /// <summary>
        /// Decodes 512 table values from 2048 tokens with the same reversed four-token order as the
        /// spectra and subtracts dunkelStrom_Counts; the flags then end the wait in get_WF_Tabelle.
        /// </summary>
        private void formatiere_WirkfunktionWertetabelle()
        { // konvertiert die Wirkfunktion Spektrum aus dem UVpad
            for (int anzahlBytes = 0, i = 0; i < 512; anzahlBytes += 4)
            {
                tabelle_aktuelle_WF[i] = Convert.ToInt64(uint.Parse(wholeString[anzahlBytes + 3] + wholeString[anzahlBytes + 2] + wholeString[anzahlBytes + 1] + wholeString[anzahlBytes], System.Globalization.NumberStyles.HexNumber)) - dunkelStrom_Counts;             // je 4er Block zu einem Wert zusammensetzen
                i++;
            }
            variable_eingelesen = true;
            readBefehlgesendet = false;
        }

        /// <summary>
        /// Decodes a name reply whose first 18 tokens are hex character codes. Spaces are dropped,
        /// and when the counter reaches 17, the last character, the collected text goes into the
        /// first null entry among wirkfunktionen_name[0..5]; if all six are filled the name is
        /// discarded. Example: "UV  A" padded with spaces gives "UVA". One reply yields at most one
        /// name.
        /// </summary>
        private void formatiere_WF()                    // Name bzw. 17 Zeichen von Wirkfuntion, die im UVpad aktiv ist
        {
            int count = 0;               // und spliten dieser anhand Space-Trennung; 17 Zeichen pro Name

            string str_temp = "";
            string str_asciiErgebnis = "";

            // schreibe alle Zeichen von den 18 eingelesenen in  Zeichenkette zusammen
            for (int anzahlByte = 0; anzahlByte < byteLaenge_WF_Name; anzahlByte++) { str_asciiErgebnis = str_asciiErgebnis + Convert.ToString(Convert.ToChar(Convert.ToInt32(wholeString[anzahlByte], 16))); }
            // spalte die Zeichenkette wieder auf wo ein Leerzeichen ist
            count = 0;
            str_temp = "";
            foreach (char c in str_asciiErgebnis)
            {
                if (c != ' ') { str_temp += c.ToString(); }                     // Zeichen in Wort schreiben
                if (count == 17)                                                                    // case: Ende eines Wortes erreicht
                {
                    for (int i = 0; i < 6; i++)
                    {
                        if (wirkfunktionen_name[i] == null)                                         // ein freier Platz wurde gefunden
                        {
                            wirkfunktionen_name[i] = str_temp;                                      // als Wirkfunktion abspeichern
                            break;
                        }
                    }
                    str_temp = "";
                }
                count++;
            }
            // Setting WFeingelesen ends the wait in get_name_WF.
            WFeingelesen = true;
            countBytesReceived = -1;
            readBefehlgesendet = false;
        }

        /// <summary>
        /// Tokens 0..3 are joined in reply order and parsed as a hex Int32; on a little-endian
        /// machine GetBytes yields them lowest first and Reverse restores reply order, so ToSingle
        /// reads token 0 as the lowest byte of the float. Example: tokens 00 00 80 3F give 1.0. The
        /// result is culture-formatted text.
        /// </summary>
        private void formatiere_KalibFaktor()                                                                  // Kalibrierfkatoir in Messwert(e) wandeln (Wirkfunktionsparameter)
        { // Kalibirierwert des UVpad wird formatiert
            byte[] bytes = BitConverter.GetBytes(Int32.Parse(wholeString[0] + wholeString[1] + wholeString[2] + wholeString[3], System.Globalization.NumberStyles.HexNumber));
            if (BitConverter.IsLittleEndian) // 'float to byte' function gives bytes as little-endian. so, convert them to big-endian
                bytes = bytes.Reverse().ToArray();
            kalibfaktor_importiert = BitConverter.ToSingle(bytes, 0).ToString();
            variable_eingelesen = true;
        }

        /// <summary>
        /// Reads the float after the pixel data (tokens 2048..2051, byte order as in
        /// formatiere_KalibFaktor) and expresses it as a percentage of 4095, rounded to whole
        /// percent: 2047.5 gives 50 and 4095 gives 100.
        /// </summary>
        private string formatiere_Aussteuerung()                                                                 // Messergebnis sichern
        { // errechnet die nutzbare Aussteuerung in Prozent aus den letzten vier Bytes
            string str = "";
            byte[] bytes = BitConverter.GetBytes(Int32.Parse(wholeString[2048] + wholeString[2049] + wholeString[2050] + wholeString[2051], System.Globalization.NumberStyles.HexNumber));

            if (BitConverter.IsLittleEndian) bytes = bytes.Reverse().ToArray(); // 'float to byte' function gives bytes as little-endian. so, convert them to big-endian
            str = BitConverter.ToSingle(bytes, 0).ToString();
            str = Math.Round((Convert.ToDouble(str) / 4095) * 100, 0).ToString();

            return (str);
        }

        /// <summary>
        /// Same float decoding as formatiere_KalibFaktor, applied to the delta lambda reply.
        /// </summary>
        private void formatiere_deltaLambda()
        { //Formatiere deltaLambda-Wert aus dem UVpad
            byte[] bytes = BitConverter.GetBytes(Int32.Parse(wholeString[0] + wholeString[1] + wholeString[2] + wholeString[3], System.Globalization.NumberStyles.HexNumber));
            if (BitConverter.IsLittleEndian) // 'float to byte' function gives bytes as little-endian. so, convert them to big-endian
                bytes = bytes.Reverse().ToArray();
            deltaLambda_importiert = BitConverter.ToSingle(bytes, 0).ToString();
            variable_eingelesen = true;
        }

        #endregion

        #region Berechnungen

        /// <summary>
        /// Linear pixel-to-wavelength mapping: with delta lambda 0.5 and offset 240, pixel 100 lies
        /// at 290 nm and pixel 511 at 495.5 nm.
        /// </summary>
        private void berechne_wellenlaenge()
        { // Wellenlaenge je Pixel aus delta Lambda und UV-Offset ermitteln
            for (int pixel = 0; pixel < 512; pixel++)
            {
                wellenlaenge[pixel] = Convert.ToDouble(deltaLambda_importiert) * pixel + Convert.ToDouble(uv_offset);
            }
        }

        /// <summary>
        /// Splits the value into quotient and remainder of 255: t_Int "300" gives 1 and 45 (1 * 255
        /// + 45), and the largest clamped value 3000 gives 11 and 195, both within one byte.
        /// </summary>
        private void berechne_t_Int_Byte(string integrationszeit)
        { // teilt die Integrationszeit in zwei Bytes zur Übertragung an das UVpad auf
            ersterTeil_integrationszeit = 0;
            zweiterTeil_integrationszeit = 0;
            int t_Int_wert = Convert.ToInt32(integrationszeit);
            ersterTeil_integrationszeit = t_Int_wert / 255;
            Math.DivRem(t_Int_wert, 255, out zweiterTeil_integrationszeit);
        }

        /// <summary>
        /// Integer mean of the per-measurement levels of the current run kind: 49, 50 and 52 give
        /// 151 / 3 = 50. All anzahl_ZU_importierendeMessungen entries must hold whole-number text,
        /// which holds once the last row is stored.
        /// </summary>
        private void berechne_avg_aussteuerung_importierte_messungen()
        { // mittlere Aussteuerung über alle importierten Messungen
            int summe_aussteuerung = 0;
            if (dunkelmessungen)
            {
                for (int messung = 0; messung < anzahl_ZU_importierendeMessungen; messung++) summe_aussteuerung += Convert.ToInt32(dark_aussteuerung_aktuelle_Messung_counts[messung]);
                dark_aussteuerung_avg_measurements_counts = (summe_aussteuerung / anzahl_ZU_importierendeMessungen).ToString();
            }
            else
            {
                for (int messung = 0; messung < anzahl_ZU_importierendeMessungen; messung++) summe_aussteuerung += Convert.ToInt32(light_aussteuerung_aktuelle_Messung_counts[messung]);
                light_aussteuerung_avg_measurements_counts = (summe_aussteuerung / anzahl_ZU_importierendeMessungen).ToString();
            }
        }

        /// <summary>
        /// Per-pixel mean over the first anzahl_ZU_importierendeMessungen rows; rows beyond them
        /// are ignored even if a run with more averages left data there.
        /// </summary>
        private double[] avg_imported_measurements(double[,] source_messData)
        { // Mittelwert-Spektrum über alle importierten Messungen
            double[] mittelwert_spektrum = new double[512];
            for (int pixel = 0; pixel < 512; pixel++)
            {
                for (int messung = 0; messung < anzahl_ZU_importierendeMessungen; messung++)
                {
                    mittelwert_spektrum[pixel] += source_messData[messung, pixel];
                }
                mittelwert_spektrum[pixel] = mittelwert_spektrum[pixel] / anzahl_ZU_importierendeMessungen;
            }
            return mittelwert_spektrum;
        }

        /// <summary>
        /// Fills one of the two result arrays by mode: calibrated/auto copies the input,
        /// calibrated/manual multiplies by the function table, raw/manual subtracts the dark
        /// average, raw/no-dark copies. The mode handlers disable auto in raw mode and no-dark in
        /// calibrated mode, so no other combination is selectable; band sums follow only for
        /// calibrated results.
        /// </summary>
        private void berechne_Spektrum(double[] light_data, double[] dark_data)
        { // Ergebnis-Spektrum je nach Mess- und Dunkelstrom-Modus ermitteln
            for (int pixel = 0; pixel < 512; pixel++)
            {
                if (checkBox_modus_kalibrierung.Checked && checkBox_dark_auto.Checked)
                    kali_calculated_irradiance_measurement_values[pixel] = light_data[pixel];
                else if (checkBox_modus_kalibrierung.Checked && checkBox_dark_manuell.Checked)
                    kali_calculated_irradiance_measurement_values[pixel] = light_data[pixel] * tabelle_aktuelle_WF[pixel];
                else if (checkBox_modus_rohdaten.Checked && checkBox_dark_manuell.Checked)
                    raw_calculated_irradiance_measurement_values[pixel] = light_data[pixel] - dark_data[pixel];
                else if (checkBox_modus_rohdaten.Checked && checkBox_dark_ohne.Checked)
                    raw_calculated_irradiance_measurement_values[pixel] = light_data[pixel];
            }
            spektrum_berechnet = true;
            if (checkBox_modus_kalibrierung.Checked) calculate_UV_ranges(kali_calculated_irradiance_measurement_values);
        }

        /// <summary>
        /// Rectangle sum: each pixel adds its value times delta lambda to the band containing its
        /// wavelength, e.g. delta lambda 0.5 and value 2 add 1. Pixels at or below 240 nm or above
        /// 480 nm add nothing, and the total is the sum of the four bands.
        /// </summary>
        private void calculate_UV_ranges(double[] array)
        { // Bestrahlungsstaerken der Spektralbereiche über delta Lambda aufsummieren
            // Recomputes wavelengths first so the band assignment uses the current delta lambda
            // and offset.
            berechne_wellenlaenge();
            irradiance_GES = 0;
            irradiance_VIS = 0;
            irradiance_UVA = 0;
            irradiance_UVB = 0;
            irradiance_UVC = 0;
            for (int pixel = 0; pixel < 512; pixel++)
            {
                double anteil = array[pixel] * Convert.ToDouble(deltaLambda_importiert);
                if (wellenlaenge[pixel] > 240 && wellenlaenge[pixel] <= 280) irradiance_UVC += anteil;
                else if (wellenlaenge[pixel] > 280 && wellenlaenge[pixel] <= 315) irradiance_UVB += anteil;
                else if (wellenlaenge[pixel] > 315 && wellenlaenge[pixel] <= 400) irradiance_UVA += anteil;
                else if (wellenlaenge[pixel] > 400 && wellenlaenge[pixel] <= 480) irradiance_VIS += anteil;
            }
            irradiance_GES = irradiance_UVC + irradiance_UVB + irradiance_UVA + irradiance_VIS;
        }

        #endregion

        /// <summary>
        /// Writes the band sums with format "0.00" in the current culture, e.g. 1.234 becomes "1.23
        /// mW/cm²", or "1,23" under a German culture. Any status other than the two known ones
        /// leaves the labels unchanged.
        /// </summary>
        private void gui_update_UV_ranges(string status)
        { //aktualisiert LAbels der Spektrasbereiche im Diagramm
            if (status == "werte_laden")
            {                  // werte_laden, rest (startwerte) laden
                lbl_E_UVC.Text = std_value_for_label_lbl_E_UVC.Replace("-,--", Math.Round(irradiance_UVC, 2).ToString("0.00"));
                lbl_E_UVB.Text = std_value_for_label_lbl_E_UVB.Replace("-,--", Math.Round(irradiance_UVB, 2).ToString("0.00"));
                lbl_E_UVA.Text = std_value_for_label_lbl_E_UVA.Replace("-,--", Math.Round(irradiance_UVA, 2).ToString("0.00"));
                lbl_E_VIS.Text = std_value_for_label_lbl_E_VIS.Replace("-,--", Math.Round(irradiance_VIS, 2).ToString("0.00"));
                lbl_E_GES.Text = std_value_for_label_lbl_E_GES.Replace("-,--", Math.Round(irradiance_GES, 2).ToString("0.00"));
            }
            else if (status == "startwerte_laden")
            {
                lbl_E_UVC.Text = std_value_for_label_lbl_E_UVC;
                lbl_E_UVB.Text = std_value_for_label_lbl_E_UVB;
                lbl_E_UVA.Text = std_value_for_label_lbl_E_UVA;
                lbl_E_VIS.Text = std_value_for_label_lbl_E_VIS;
                lbl_E_GES.Text = std_value_for_label_lbl_E_GES;
            }
            return;
        }

        private void set_max_Y_Value_Chart_Spektrum(double[] data)
        { // setzt die Y-Achsenwerte im Diagramm
            max_Y_Value = 0;
            double currentMax_Chart = 0;
            for (int i = 0; i < 512; i++) { if (data[i] > currentMax_Chart) currentMax_Chart = data[i]; } // findet den Maximalwert des Spektrums (im Array data[])
            if (currentMax_Chart > max_Y_Value)
            { max_Y_Value = currentMax_Chart; currentMax_Chart = 0; }
            else { currentMax_Chart = 0; };
            if (max_Y_Value == 0) max_Y_Value = 1;
            chart2.ChartAreas[0].AxisY.Minimum = 0;
            max_Y_Value = max_Y_Value * 1.2;
            chart2.ChartAreas[0].AxisY.Maximum = max_Y_Value;
            chart2.ChartAreas[0].AxisY.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
        }

        /// <summary>
        /// Plots the spectrum of the latest measurement during a run and updates progress and level
        /// labels; the formatters call it through Invoke.
        /// </summary>
        private void drawCurrentMeasurement(object sender, EventArgs e)                                        // Zeichne Ergebnis während der Messung
        {
            // Integer step 100 / N times the counter: with N = 8 the step is 12, so counter 3
            // shows 36. The averaging box is disabled during a run, so its text stays what the run
            // started with.
            progressBar_importierteMessungen.Value = 100 / Convert.ToInt32(textBox_anzahl_messungen.Text) * anzahl_importierteMessungen;
            // Rebuilds "[ 0 / 100 ]": replacing every "0" by counter + 1 turns "100" into "1kk",
            // which the second Replace swaps for the target count. Example: counter 2 and box "8"
            // give "[ 3 / 133 ]", then "[ 3 / 8 ]".
            lbl_anzahl_importierte_messungen_progressbar.Text = std_value_for_lbl_anzahl_importierte_messungen_progressbar.Replace("0", Convert.ToString(anzahl_importierteMessungen + 1)).Replace("1" + Convert.ToString(anzahl_importierteMessungen + 1) + Convert.ToString(anzahl_importierteMessungen + 1), textBox_anzahl_messungen.Text);
            // Recomputed on every draw, so delta lambda and uv_offset must parse even in raw mode,
            // where the X axis shows the pixel index.
            berechne_wellenlaenge();
            clear_Messdata_Points(chart2);
            for (int i = 0; i < 512; i++)                                                                      // Spektrenschritt in 1er Schritten durchlaufen und in Chart einfügen
            {
                // Dark spectra and raw light spectra are plotted as measured; calibrated light
                // spectra have the dark average subtracted and, in manual mode, are multiplied by
                // the function table. Calibrated plots use wavelength on X, raw plots the pixel
                // index.
                if (dunkelmessungen == true && checkBox_modus_kalibrierung.Checked) chart2.Series["rohdaten_spektrum"].Points.AddXY(wellenlaenge[i], current_dark_measurement[i]);
                else if (dunkelmessungen == true && checkBox_modus_rohdaten.Checked) chart2.Series["rohdaten_spektrum"].Points.AddXY((double)i, current_dark_measurement[i]);
                else if (dunkelmessungen == false && checkBox_modus_kalibrierung.Checked && checkBox_dark_auto.Checked) chart2.Series["rohdaten_spektrum"].Points.AddXY(wellenlaenge[i], current_light_measurement[i]-dark_avg_measurement[i]);
                else if (dunkelmessungen == false && checkBox_modus_kalibrierung.Checked && checkBox_dark_manuell.Checked) chart2.Series["rohdaten_spektrum"].Points.AddXY(wellenlaenge[i], (current_light_measurement[i] - dark_avg_measurement[i]) * tabelle_aktuelle_WF[i]);
                else if (dunkelmessungen == false && checkBox_modus_rohdaten.Checked)                          chart2.Series["rohdaten_spektrum"].Points.AddXY((double)i, current_light_measurement[i]);
            }
            recalculateChartAxesScale();
            lbl_show_in_Chart_anzahlImportierteMessungen.Text = context_for_lbl_show_in_Chart_anzahlImportierteMessungen + anzahl_importierteMessungen.ToString();
            if (dunkelmessungen == true) lbl_show_in_Chart_aussteuerung.Text = context_for_lbl_show_in_Chart_aussteuerung + dark_aussteuerung_avg_measurements_counts + "%";
            else lbl_show_in_Chart_aussteuerung.Text = context_for_lbl_show_in_Chart_aussteuerung + light_aussteuerung_avg_measurements_counts + "%";
            // Calibrated light view: X starts at the first wavelength rounded to ten and spans 240
            // nm, e.g. 243.7 nm gives 240..480.
            if (dunkelmessungen == false && checkBox_modus_kalibrierung.Checked)
            {
                chart2.ChartAreas[0].AxisX.Minimum = berechne_minWellenlaengeSpektrum(wellenlaenge[0]);
                chart2.ChartAreas[0].AxisX.Maximum = berechne_minWellenlaengeSpektrum(wellenlaenge[0]) + 240;
            }
            // Fires in dark runs, where the counter is raised before drawing; light runs draw
            // before raising it, so their controls are unlocked by zeichneBerechnetesSpektrum
            // instead.
            if (anzahl_importierteMessungen == anzahl_ZU_importierendeMessungen)
            { progressBar_importierteMessungen.Visible = false; lbl_anzahl_importierte_messungen_progressbar.Visible = false; set_buttonStates("dark_messung_beendet"); }
    }

        /// <summary>
        /// Final drawing of a light run: plots the result array of the active mode, fills the band
        /// labels in calibrated mode or resets them otherwise, hides the progress display and
        /// enables export.
        /// </summary>
        private void zeichneBerechnetesSpektrum(object sender, EventArgs e)                                   // Zeichne Ergebnis am ENDE bzw. auch berechnetes Spektrum
        {                                               
            // Resets the max-counts text; both mode handlers keep that label hidden.
            lbl_show_in_Chart_maxCounts.Text = "Max Counts: 0";
            clear_Messdata_Points(chart2);
            for (int i = 0; i < 512; i++)                                                                      // alle Slots im Datenarray abklappern
            {
                if (checkBox_modus_kalibrierung.Checked) chart2.Series["rohdaten_spektrum"].Points.AddXY(wellenlaenge[i], kali_calculated_irradiance_measurement_values[i]);
                else if (checkBox_modus_rohdaten.Checked) chart2.Series["rohdaten_spektrum"].Points.AddXY((double)i, raw_calculated_irradiance_measurement_values[i]);
            }
            recalculateChartAxesScale();
            lbl_show_in_Chart_anzahlImportierteMessungen.Text = context_for_lbl_show_in_Chart_anzahlImportierteMessungen + anzahl_importierteMessungen.ToString();
            if (dunkelmessungen == true) lbl_show_in_Chart_aussteuerung.Text = context_for_lbl_show_in_Chart_aussteuerung + dark_aussteuerung_avg_measurements_counts + "%";
            else lbl_show_in_Chart_aussteuerung.Text = context_for_lbl_show_in_Chart_aussteuerung + light_aussteuerung_avg_measurements_counts + "%";
            if (checkBox_modus_kalibrierung.Checked) { gui_update_UV_ranges("werte_laden"); } else { gui_update_UV_ranges("startwerte_laden"); };
            progressBar_importierteMessungen.Visible = false; lbl_anzahl_importierte_messungen_progressbar.Visible = false;
            set_buttonStates("light_messung_beendet");
        }
        #region AusgabenUnterstützende Methoden

        /// <summary>
        /// Float with the same byte layout as the calibration factor. The result is written into
        /// the integration time text box in get_current_integrationszeit_ausUVpad.
        /// </summary>
        private void formatiere_t_Int_aus_UVpad()
        {
            //Formatiere t Int aus UVpad
            byte[] bytes = BitConverter.GetBytes(Int32.Parse(wholeString[0] + wholeString[1] + wholeString[2] + wholeString[3], System.Globalization.NumberStyles.HexNumber));
            if (BitConverter.IsLittleEndian) // 'float to byte' function gives bytes as little-endian. so, convert them to big-endian
                bytes = bytes.Reverse().ToArray();
            // ToString uses the current culture; a fractional time would contain a separator that
            // the box's digit check rejects when get_current_integrationszeit_ausUVpad copies it
            // in.
            integrationszeit_ausUVpad = BitConverter.ToSingle(bytes, 0).ToString();
            variable_eingelesen = true;
        }

        private void formatiere_AddCounts_aus_UVpad()
        {
            // Only the first token counts: "1A" becomes "26".
            addCounts_ausUVpad = Convert.ToString(uint.Parse(wholeString[0], System.Globalization.NumberStyles.HexNumber));
            variable_eingelesen = true;
        }

        /// <summary>
        /// Fixes the Y minimum at 0 and lets the chart choose maximum and interval (NaN means
        /// automatic), then rescales to the new points.
        /// </summary>
        private void recalculateChartAxesScale()
        {
            chart2.ChartAreas[0].AxisY.Minimum = 0;
            chart2.ChartAreas[0].AxisY.Maximum = double.NaN;
            chart2.ChartAreas[0].AxisY.Interval = double.NaN;
            chart2.ChartAreas[0].AxisY.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
            chart2.ChartAreas[0].RecalculateAxesScale();
        }

        /// <summary>
        /// Rounds to the nearest multiple of ten, halves to even: 243.7 gives 240, 245 gives 240,
        /// 255 gives 260.
        /// </summary>
        public int berechne_minWellenlaengeSpektrum(double minwellenlaenge)                                    // gibt an ab wo auf X-Achse im Diagramm gestartet werden soll
        {
            return Convert.ToInt32(Math.Round((minwellenlaenge / 10)))*10;
        }

        /// <summary>
        /// Writes into the light_dark_corrected_avg_measurement field and returns that same array,
        /// so the caller receives the field itself. In auto and "ohne" mode the light average is
        /// copied unchanged.
        /// </summary>
        public double[] dunkel_korrektur(double[] light_avg_messwerte, double[] dark_avg_messwerte)            // Funktion ob autoDunkelKorrektur oder manuell. falls eine Dunkelkorrektur durchgefuehrt werden soll, gib das korrigierte Mittelwertsarray zurueck, sonst gib vorhandenes Messergebnis zurnueck
        {
            if (checkBox_dark_auto.Checked)
            { // nichts machen, bzw. alles gleich
                for (int i = 0; i < 512; i++) light_dark_corrected_avg_measurement[i] = light_avg_messwerte[i];
            }
            else
            if (checkBox_dark_manuell.Checked)
                { // addCounts im Datenblatt von Hamamatsu normieren
                    int i = 0;
                  while(i < 512) 
                    { //negative Anteile werden in die folgende Stelle des Spektrums verschoben
                        if (i == 0) { light_dark_corrected_avg_measurement[i] = 0; }                   // am Anfang = 0, weil (p-1) nicht funktioniert
                        else
                        {
                            // Manual correction: light minus dark minus addCounts / (t_Int * 10) *
                            // calibration factor. Example: addCounts 20, t_Int "10" and factor 0.5
                            // subtract a further 20 / 100 * 0.5 = 0.1.
                            light_dark_corrected_avg_measurement[i] = (light_avg_messwerte[i]) - (dark_avg_messwerte[i]) - Convert.ToDouble(addCounts_ausUVpad) / (Convert.ToInt32(t_Int) * 10.0) * Convert.ToDouble(kalibfaktor_importiert);

                            // A negative result at the previous pixel is moved into this one and
                            // the previous pixel set to zero; the receiving pixel then uses light
                            // minus dark without the addCounts term. Example: pixel 4 ends at -2
                            // and pixel 5 has light minus dark 5, so pixel 5 becomes 3 and pixel 4
                            // becomes 0. A sum that is still negative moves on to the next pixel.
                            if (light_dark_corrected_avg_measurement[i - 1] < 0) // negative Teile werden ins späterer Spektrum verschoben
                            {
                                light_dark_corrected_avg_measurement[i] = light_avg_messwerte[i] - dark_avg_messwerte[i] + light_dark_corrected_avg_measurement[i - 1];
                                light_dark_corrected_avg_measurement[i - 1] = 0;                 // alte Stelle ist 0
                            }
                        }       
                     i++;
                    }                                                                                       // Stelle 511
                    // The last pixel has no successor to take its negative part, so it is clamped
                    // to zero.
                    if (light_dark_corrected_avg_measurement[511] < 0) light_dark_corrected_avg_measurement[511] = 0;     // hinterer Teil des Spektrums wird auf unaffaellligen Wert gesetzt
                }
            else if (checkBox_dark_ohne.Checked)
            { // nichts machen oder alles gleich setzen
                for (int i = 0; i < 512; i++) light_dark_corrected_avg_measurement[i] = light_avg_messwerte[i];
            }
            return light_dark_corrected_avg_measurement;
        }

        /// <summary>
        /// Leaves a single point at (0, 0) instead of an empty series.
        /// </summary>
        private void clear_Messdata_Points(System.Windows.Forms.DataVisualization.Charting.Chart target_chart) // ersetzt Punkte der Messdaten durch einen einzigen Anzeigepunkt
        { // Punkte in Diagram löschen
            target_chart.Series["rohdaten_spektrum"].Points.Clear();
            target_chart.Series["rohdaten_spektrum"].Points.AddXY(0,0);
        }

        /// <summary>
        /// Calibrated Y labels get more decimals for small ranges: a maximum up to 1 shows four, up
        /// to 3 two, otherwise one. An automatic maximum is NaN, which fails both comparisons and
        /// yields one decimal.
        /// </summary>
        private void set_nachkommastellen_chart_axisXY(System.Windows.Forms.DataVisualization.Charting.Chart target_chart)                           // setzt Styleformat der Achsen anhand Gesamtmodus fest
        { // Y-Achsenanzahl (Nachkommastellen) werden gesetzt (dargestellt)
            if (checkBox_modus_kalibrierung.Checked)
            {
                target_chart.ChartAreas[0].AxisX.LabelStyle.Format = "0.";                              // Achswerte
                if (target_chart.ChartAreas[0].AxisY.Maximum <= 1) target_chart.ChartAreas[0].AxisY.LabelStyle.Format = "0.0000";
                else if (target_chart.ChartAreas[0].AxisY.Maximum <= 3) target_chart.ChartAreas[0].AxisY.LabelStyle.Format = "0.00";
                else target_chart.ChartAreas[0].AxisY.LabelStyle.Format = "0.0";

            }
            else if (checkBox_modus_rohdaten.Checked)
            {
                target_chart.ChartAreas[0].AxisX.LabelStyle.Format = "0";      // selbe soll auch für Rohdatenmodus gelten (Nachkommastelle auf 0) 
                target_chart.ChartAreas[0].AxisY.LabelStyle.Format = "0";
            }
        }

        /// <summary>
        /// Fixed axes per mode: calibrated uses 240..480 nm in steps of 20 with automatic Y; raw
        /// uses pixels 0..511 in 14 steps of 36.5 and counts 0..4095, the value
        /// formatiere_Aussteuerung divides by.
        /// </summary>
        private void set_chart_Style(string modus)
        { // Achsen des Diagramms für kalibriertes Spektrum oder Rohdaten einstellen
            if (modus == "kalibriert")
            {
                chart2.ChartAreas[0].AxisX.Title = "λ[nm]";
                chart2.ChartAreas[0].AxisX.Minimum = 240;
                chart2.ChartAreas[0].AxisX.Maximum = 480;
                chart2.ChartAreas[0].AxisX.Interval = 20;
                chart2.ChartAreas[0].AxisY.Title = "E " + messgeraet_einheit_E.Replace("²", "²/nm");
                chart2.ChartAreas[0].AxisY.Minimum = Double.NaN;
                chart2.ChartAreas[0].AxisY.Maximum = Double.NaN;
                chart2.ChartAreas[0].AxisY.Interval = Double.NaN;
                set_nachkommastellen_chart_axisXY(chart2);
                recalculateChartAxesScale();
            }
            else if (modus == "rohdaten")
            {
                chart2.ChartAreas[0].AxisX.Title = "Pixel";                                   // aboluter Positionswert des Pixels
                chart2.ChartAreas[0].AxisX.Minimum = 0;
                chart2.ChartAreas[0].AxisX.Maximum = 511;
                chart2.ChartAreas[0].AxisX.Interval = 36.5;
                chart2.ChartAreas[0].AxisY.Title = "Counts";
                chart2.ChartAreas[0].AxisY.Minimum = 0;
                chart2.ChartAreas[0].AxisY.Maximum = 4095;
                set_nachkommastellen_chart_axisXY(chart2);
            }
        }

        /// <summary>
        /// With the chart as parent, the transparent label backgrounds show the chart rather than
        /// the tab page.
        /// </summary>
        private void set_transparenz_labels()
        { // alle LAbels im Diagramm transparent machen
            lbl_show_in_Chart_addCounts.Parent = chart2;                                            // labels transparent machen
            lbl_show_in_Chart_addCounts.BackColor = Color.Transparent;
            lbl_show_in_Chart_wirkfunktionName.Parent = chart2;
            lbl_show_in_Chart_wirkfunktionName.BackColor = Color.Transparent;
            lbl_show_in_Chart_aussteuerung.Parent = chart2;
            lbl_show_in_Chart_aussteuerung.BackColor = Color.Transparent;
            lbl_show_in_Chart_maxCounts.Parent = chart2;
            lbl_show_in_Chart_maxCounts.BackColor = Color.Transparent;
            lbl_show_in_Chart_anzahlImportierteMessungen.Parent = chart2;
            lbl_show_in_Chart_anzahlImportierteMessungen.BackColor = Color.Transparent;
            lbl_show_in_Chart_messModus.Parent = chart2;
            lbl_show_in_Chart_messModus.BackColor = Color.Transparent;
            lbl_show_in_Chart_kalibFaktor.Parent = chart2;
            lbl_show_in_Chart_kalibFaktor.BackColor = Color.Transparent;
            lbl_show_in_Chart_t_Int.Parent = chart2;
            lbl_show_in_Chart_t_Int.BackColor = Color.Transparent;
            lbl_show_in_Chart_deltaLambda.Parent = chart2;
            lbl_show_in_Chart_deltaLambda.BackColor = Color.Transparent;

        }

        /// <summary>
        /// Both layouts end at x = 744, six pixels before the results box at 750: 8 + 636 and 650 +
        /// 94 with the list visible, 8 + 506 and 520 + 224 without.
        /// </summary>
        private void set_visible_status_groupBox_wirkFunktionen(bool sichtbarkeit)
        { // Einstellungsbereich mit oder ohne Liste der Wirkfunktionen anzeigen, Kommentarfeld entsprechend anpassen
            if (sichtbarkeit)
            {
                groupBox_einstellungen.Size = new Size(636, 113);
                groupBox_kommentar.Size = new Size(94, 113);
                groupBox_kommentar.Location = new Point(650, 555);
                textBox_kommentar.Size = new Size(82, 84);
                textBox_kommentar.Location = new Point(6, 19);
            }
            else
            {
                groupBox_einstellungen.Size = new Size(506, 113);
                groupBox_kommentar.Size = new Size(224, 113);
                groupBox_kommentar.Location = new Point(520, 555);
                textBox_kommentar.Size = new Size(212, 84);
                textBox_kommentar.Location = new Point(6, 19);
            }
        }

        private void initialisiere_progressBar_importierteMessungen()
        { // Fortschrittsbalken für die importierten Messungen vorbereiten und einblenden
            // An emptied averaging box gets the last accepted count back before the run reads it.
            if (textBox_anzahl_messungen.Text == "") textBox_anzahl_messungen.Text = anzahl_ZU_importierendeMessungen.ToString();
            progressBar_importierteMessungen.Minimum = 0;
            progressBar_importierteMessungen.Maximum = 100;
            // Starts at one step, 100 / N, e.g. 12 for 8 averages, before any spectrum has
            // arrived.
            progressBar_importierteMessungen.Value = 100 / Convert.ToInt32(textBox_anzahl_messungen.Text);
            // Replacing "100" with the target gives "[ 0 / 8 ]" for 8 averages.
            lbl_anzahl_importierte_messungen_progressbar.Text = std_value_for_lbl_anzahl_importierte_messungen_progressbar.Replace("100", textBox_anzahl_messungen.Text);
            lbl_anzahl_importierte_messungen_progressbar.BackColor = Color.Transparent;
            progressBar_importierteMessungen.Visible = true;
            lbl_anzahl_importierte_messungen_progressbar.Visible = true;
            lbl_anzahl_importierte_messungen_progressbar.BringToFront();
        }

        /// <summary>
        /// Writes the start byte and pauses; the caller sets current_command afterwards.
        /// </summary>
        private void set_modus_and_start_measurement(string modus)
        { //Mess-Modus/KalibriererSpektrum von UVpad aus
            //   modus = Kalibriert_und_mit_Dunkelstrom --------> befehl modus = 101
            //   modus = Rohdaten                       --------> befehl modus = 210                    // wird auch für Dunkelstrommessung verwendet

            sendStringAnComPort(modus);
            SystemPause_in_ms(minimum_wartezeit_nach_send_befehl);
        }

        private void set_verstaerkung(string gain)
        { //set Gain des UVpad (Verstärkung)
            sendStringAnComPort(gain);
            SystemPause_in_ms(minimum_wartezeit_nach_send_befehl);
        }

        /// <summary>
        /// Asks the device for three more spectra than are averaged, matching the three replies the
        /// formatters skip: 8 averages send 11. Command and count go as two separate bytes with a
        /// pause after each.
        /// </summary>
        private void set_Anzahl_ZU_importierende_Messungen()
        { // in UVpad einstellen, wie viele Messungen ausgeführt werden sollen, bevor Ergebnis
            sendStringAnComPort(set_befehlsnummer_Anzahl_ZU_importierende_Messungen);
            SystemPause_in_ms(minimum_wartezeit_nach_send_befehl);
            sendStringAnComPort((Convert.ToInt32(textBox_anzahl_messungen.Text) + 3).ToString());
            SystemPause_in_ms(minimum_wartezeit_nach_send_befehl);
        }
        private void get_Name_ausgewaehlteWirkfunktion()
        { // holt Zeichenkette des Namens der Wirkfunktion, die im UVpad angewählt ist
            antwortErhalten = false;
            byteLaenge_antwortAufSendeBefehl = byteLaenge_WF_Name;
            sendStringAnComPort(get_befehlsnummer_Name_ausgewaehlteWirkfunktion);
            SystemPause_in_ms(minimum_wartezeit_nach_send_befehl);
            DateTime bis = DateTime.Now.AddSeconds(5);
            do
            {
                Application.DoEvents();          //Nachrichten abarbeiten, bis die Antwort eingetroffen ist
                Thread.Sleep(1);
            }
            while (antwortErhalten == false && DateTime.Now < bis);
        }

        /// <summary>
        /// Sends the announcement and the two parts from berechne_t_Int_Byte as three separate
        /// bytes, each followed by the minimum pause.
        /// </summary>
        private void set_Integrationszeit(string integrationszeit)
        { // setze Integrationszeit
            berechne_t_Int_Byte(integrationszeit);
  
            sendStringAnComPort(vorbereitung_befehlsnummer_Einstellung_Integrationszeit);               // 215
            SystemPause_in_ms(minimum_wartezeit_nach_send_befehl);
            sendStringAnComPort(ersterTeil_integrationszeit.ToString());            // erstes Byte
            SystemPause_in_ms(minimum_wartezeit_nach_send_befehl);
            sendStringAnComPort(zweiterTeil_integrationszeit.ToString());           // zweites Byte
            SystemPause_in_ms(minimum_wartezeit_nach_send_befehl);
            // Shows the integration time just set, given in 10 ms units.
            lbl_show_in_Chart_t_Int.Text = context_for_lbl_show_in_Chart_t_Int + integrationszeit + "0 ms";
        }

        /// <summary>
        /// The slot number itself (112..121) is the request. The method returns after
        /// formatiere_WF has set WFeingelesen, or after five seconds without a reply.
        /// </summary>
        private void get_name_WF(int nummer_wf)
        { // hole WF-Name von Nummer
            WFeingelesen = false;
            sendStringAnComPort(nummer_wf.ToString());                                              // 112-121
            SystemPause_in_ms(minimum_wartezeit_nach_send_befehl);
            DateTime bis = DateTime.Now.AddSeconds(5);
            do {
                Application.DoEvents();                                                              //Nachrichten abarbeiten, bis der Name eingelesen ist
                Thread.Sleep(1);
            } while (WFeingelesen == false && DateTime.Now < bis);
            // Only a name that is neither null, empty nor "0" updates the list item and the count;
            // otherwise the item keeps its placeholder text.
            if (wirkfunktionen_name[nummer_wf - 112] != "" && wirkfunktionen_name[nummer_wf - 112] != "0" && wirkfunktionen_name[nummer_wf - 112] != null)
            { // für einen Namen vorhanden, in Anzeige anpassen
                // For request 114 the item text becomes "WF3: " plus the name in slot 2.
                checkedListBox_WFs.Items[nummer_wf - 112] = "WF" + (nummer_wf - 111).ToString() + ": " + wirkfunktionen_name[nummer_wf - 112];
                // Slot 0 is checked and every later named slot unchecked, making the first
                // function the default selection.
                if ((nummer_wf - 112) == 0) { checkedListBox_WFs.SetItemChecked(nummer_wf - 112, true); }
                else                        { checkedListBox_WFs.SetItemChecked(nummer_wf - 112, false); }
                anzahl_WF_in_UVpad++;                
            }
            else return;
    }

        /// <summary>
        /// Sends 140 plus the index of each checked named item, e.g. 142 for the third item, and
        /// records its text for the export.
        /// </summary>
        private void set_new_WF_in_UVpad()
        { // sendet den Befehl, um die gewählte WF im UVpad anzuzeigen
            for (int i = 0; i < (anzahl_WF_in_UVpad); i++)
            {
                if (checkedListBox_WFs.GetItemChecked(i))
                {
                    messgeraet_verwendete_WF_in_live_messung = checkedListBox_WFs.Items[i].ToString();
                    sendStringAnComPort((i + 140).ToString());                              // ab 140
                    lbl_show_in_Chart_wirkfunktionName.Text = context_for_lbl_show_in_Chart_wirkfunktionName + wirkfunktionen_name[i];
                    SystemPause_in_ms(minimum_wartezeit_nach_send_befehl);
                }
            }
        }

        /// <summary>
        /// Reply length and command must be set before sending, because the reply can arrive during
        /// the pause that follows and is matched against both. The method returns after
        /// formatiere_WirkfunktionWertetabelle has set variable_eingelesen, or after five seconds.
        /// </summary>
        private void get_WF_Tabelle()
        { // holt Wirkfunktionstabelle vom UVpad
            byteLaenge_antwortAufSendeBefehl = byteLaenge_WF_Tabelle;
            current_command = get_befehlsnummer_WF_Tabelle;
            variable_eingelesen = false;
            sendStringAnComPort(get_befehlsnummer_WF_Tabelle);
            SystemPause_in_ms(minimum_wartezeit_nach_send_befehl);
            DateTime bis = DateTime.Now.AddSeconds(5);
            do
            {
                // DoEvents keeps the form responsive while the receive thread fills the table; the
                // 1 ms sleep keeps the loop from running at full load.
                Application.DoEvents();
                Thread.Sleep(1);
            } while (variable_eingelesen == false && DateTime.Now < bis);
        }

        /// <summary>
        /// Same request pattern as get_WF_Tabelle: length, command, clear flag, send, then pump
        /// messages until the receive handler sets the flag or five seconds have passed.
        /// </summary>
        private void get_KalibFaktor_current_WF()
        { // holt den Kalibierfaktor zur im UVpad angezeigten Wirkfunktion, wird für Kalibriermodus verwendet

            byteLaenge_antwortAufSendeBefehl = byteLaenge_Kalibfaktor;
            current_command = get_befehlsnummer_kalibfaktor;
            variable_eingelesen = false;
            sendStringAnComPort(current_command);
            SystemPause_in_ms(minimum_wartezeit_nach_send_befehl);
            DateTime bis = DateTime.Now.AddSeconds(5);
            do
            {
                Application.DoEvents();
                Thread.Sleep(1);
            } while (variable_eingelesen == false && DateTime.Now < bis);
            // After a timeout the label shows the previous factor, or an empty value if none has
            // been read yet.
            lbl_show_in_Chart_kalibFaktor.Text = context_for_lbl_show_in_Chart_kalibFaktor + kalibfaktor_importiert;
        }

        private void get_current_integrationszeit_ausUVpad()
        { // Integrationszeit am angeschlossenen UVpad bei Verbindung initial genutzt
 
            byteLaenge_antwortAufSendeBefehl = byteLaenge_t_int_aus_UVpad;
            current_command = get_befehlsnummer_integrationszeit;
            variable_eingelesen = false;
            sendStringAnComPort(current_command);
            SystemPause_in_ms(minimum_wartezeit_nach_send_befehl);
            DateTime bis = DateTime.Now.AddSeconds(5);
            do
            {
                Application.DoEvents();
                Thread.Sleep(1);
            } while (variable_eingelesen == false && DateTime.Now < bis);
            // The device value is shown with " ms" exactly as formatted; copying it into the box
            // raises the box's TextChanged handler, which also unlocks the controls.
            lbl_show_in_Chart_t_Int.Text = context_for_lbl_show_in_Chart_t_Int + integrationszeit_ausUVpad + " ms";
            textBox_Integrationszeit.Text = integrationszeit_ausUVpad;
        }

        private void get_AddCounts_ausUVpad()
        { // holt AddCounts vom UVpad, wird für die manuelle Dunkelstromkorrektur verwendet
          // Hamamatsu-Tabelle S11639 zeigt Nichtlinearität zur Zeit, daher ist der Wert interessant
            byteLaenge_antwortAufSendeBefehl = byteLaenge_AddCounts_aus_UVpad;
            // The request depends on the selected gain, so both start handlers read it again after
            // the gain may have changed.
            if (checkBox_highGain.Checked) current_command = get_befehlsnummer_AddCounts_HighGain;
            else if (checkBox_lowGain.Checked) current_command = get_befehlsnummer_AddCounts_LowGain;
            variable_eingelesen = false;
            sendStringAnComPort(current_command);
            SystemPause_in_ms(minimum_wartezeit_nach_send_befehl);
            DateTime bis = DateTime.Now.AddSeconds(5);
            do
            {
                Application.DoEvents();
                Thread.Sleep(1);
            } while (variable_eingelesen == false && DateTime.Now < bis);
            lbl_show_in_Chart_addCounts.Text = context_for_lbl_show_in_Chart_addCounts + addCounts_ausUVpad;
        }

        private void get_deltaLambda()
        { // holt delta Lambda vom UVpad, wird für Kalibriermodus verwendet
            byteLaenge_antwortAufSendeBefehl = byteLaenge_deltaLambda;
            current_command = get_befehlsnummer_deltaLambda;
            variable_eingelesen = false;
            sendStringAnComPort(current_command);
            SystemPause_in_ms(minimum_wartezeit_nach_send_befehl);
            DateTime bis = DateTime.Now.AddSeconds(5);
            do
            {
                Application.DoEvents();
                Thread.Sleep(1);
            } while (variable_eingelesen == false && DateTime.Now < bis);
            lbl_show_in_Chart_deltaLambda.Text = context_for_lbl_show_in_Chart_deltaLambda + deltaLambda_importiert;
        }  

        /// <summary>
        /// Starts a light run. The progress setup refills an empty averaging box before
        /// ladeStartWerte parses it, the arrays are cleared, and the parameter reads finish before
        /// the reply length and command for spectra are set.
        /// </summary>
        private void btn_start_light_messungen_Click(object sender, EventArgs e)
        {
            gui_update_UV_ranges("startwerte_laden");     // ausgabe
            set_buttonStates("start_light_messung");      // zustand
            clear_Messdata_Points(chart2);
            initialisiere_progressBar_importierteMessungen();
            ladeStartWerte();
            leereArray(current_light_measurement);
            leereArray(light_measurements);
            leereArray(light_avg_measurement);
            leereArray(raw_calculated_irradiance_measurement_values);
            leereArray(kali_calculated_irradiance_measurement_values);
            get_KalibFaktor_current_WF();
            get_deltaLambda();
            get_AddCounts_ausUVpad();
            // Recorded for the export before the device is configured.
            integrationszeit_light_bei_messung = t_Int+"0";
            get_WF_Tabelle();                           // ausgewählte Wirkfunktion
            try
            {
                if (readBefehlgesendet == false)
                {
                    if (serialPort_scope.IsOpen == true) //Falls die Schnittstelle geöffnet ist, Messung starten
                    {
                        // Set before configuration so the reply index already matches spectra when
                        // they start to arrive.
                        byteLaenge_antwortAufSendeBefehl = byteLaenge_Spektrum_hell;
                        set_Anzahl_ZU_importierende_Messungen();                    //Anzahl der einzulesenden Messungen setzen
                        set_Integrationszeit(t_Int);                                //Setze den Integrations-wert
                        set_verstaerkung(gain);
                        update_UVpad_Display();
        
                        // current_command is assigned after the start byte and its pause; a
                        // spectrum reply completed before that matches no branch in
                        // collectByteFromBoard and is dropped.
                        set_modus_and_start_measurement(spek_datenmodus.ToString());
                        current_command = spek_datenmodus.ToString();
                        if (checkBox_modus_kalibrierung.Checked) { lbl_show_in_Chart_messModus.Text = context_for_lbl_show_in_Chart_messModus + checkBox_modus_kalibrierung.Text; }
                        else if (checkBox_modus_rohdaten.Checked) { lbl_show_in_Chart_messModus.Text = context_for_lbl_show_in_Chart_messModus + checkBox_modus_rohdaten.Text; }
                        // The handler returns here; the run continues in the receive handler until
                        // the last spectrum has arrived.
                        readBefehlgesendet = true;
                    }
                    else { user_hinweis("messgeraet_nicht_verbunden"); }
                }
              }
            catch(System.SystemException)
            {
                // A SystemException during configuration, such as a failed write or a rejected
                // command value, stops the run through the abort handler and reports a connection
                // problem.
                Invoke(new EventHandler(btn_messung_abbrechen_Click));
                user_hinweis("messgeraet_nicht_verbunden");
            }
        }

        private void btn_start_dark_messungen_Click(object sender, EventArgs e)
        {
            gui_update_UV_ranges("startwerte_laden");
            set_buttonStates("start_dark_messung");
            // The modal message holds the run until it is confirmed, giving time to cover the
            // sensor before anything is sent.
            user_hinweis("sensor_fuer_dark_messung_abdecken");
            clear_Messdata_Points(chart2);
            initialisiere_progressBar_importierteMessungen();
            ladeStartWerte();
            // Must follow ladeStartWerte, which clears the flag; it routes the coming spectrum
            // replies to the dark formatter.
            dunkelmessungen = true;

            get_KalibFaktor_current_WF();
            get_deltaLambda();
            get_AddCounts_ausUVpad();
            leereArray(current_dark_measurement);
            leereArray(dark_measurements);
            leereArray(dark_avg_measurement);
            leereArray(raw_calculated_irradiance_measurement_values);
            leereArray(kali_calculated_irradiance_measurement_values);
            integrationszeit_dark_bei_messung = t_Int+"0";
            try
            {
                if (readBefehlgesendet == false)
                {
                    if (serialPort_scope.IsOpen == true) //Falls die Schnittstelle geöffnet ist, Messung starten
                    {
                        byteLaenge_antwortAufSendeBefehl = byteLaenge_Spektrum_dunkel;
                        set_Anzahl_ZU_importierende_Messungen();                    // Anzahl der einzulesenden Messungen setzen
                        Thread.Sleep(20);
                        set_Integrationszeit(t_Int);                                // Setze den Integrations-wert
                        // Unlike the light start, gain and start command are written directly
                        // here, with fixed sleeps instead of the wrapper methods.
                        sendStringAnComPort(gain);
                        Thread.Sleep(10);
                        update_UVpad_Display();
                        sendStringAnComPort(spek_datenmodus.ToString());
                        current_command = spek_datenmodus.ToString();
        
                        if (checkBox_modus_kalibrierung.Checked) { lbl_show_in_Chart_messModus.Text = context_for_lbl_show_in_Chart_messModus + checkBox_modus_kalibrierung.Text; }
                        else if (checkBox_modus_rohdaten.Checked) { lbl_show_in_Chart_messModus.Text = context_for_lbl_show_in_Chart_messModus + checkBox_modus_rohdaten.Text; }
                        Thread.Sleep(20);
                        readBefehlgesendet = true;
                    }
                    else { user_hinweis("messgeraet_nicht_verbunden"); }
                }
            }
            catch (SystemException)
            {
                Invoke(new EventHandler(btn_messung_abbrechen_Click));
                user_hinweis("messgeraet_nicht_verbunden");
            }
        }

        private void btn_export_measurement_Click(object sender, EventArgs e)
        { // Messbericht als CSV-Datei exportieren
            this.Cursor = Cursors.WaitCursor;
            Button clickedButton = (Button)sender;
            string senderName = clickedButton.Name;
            Stream exportStream;
            SaveFileDialog saveFileDialog_export = new SaveFileDialog();
            saveFileDialog_export.Filter = "csv files (*.csv)|*.csv";
            saveFileDialog_export.FilterIndex = 2;
            saveFileDialog_export.RestoreDirectory = true;

            if (saveFileDialog_export.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    exportStream = File.OpenWrite(saveFileDialog_export.FileName);
                    exportStream.Close();
                    Thread.Sleep(100);
                    StreamWriter sw = new StreamWriter(saveFileDialog_export.FileName);
                    string einheit_export = messgeraet_einheit_E.Replace("[", "").Replace("]", "").Replace("²", "2");
                    sw.Write("- LIVE measurement report -" + Environment.NewLine);
                    sw.Write("Software Version LIVE-Messung:;" + software_version_live_Spek + Environment.NewLine);
                    sw.Write(messgeraet_geraeteName + " Seriennummer:;" + messgeraet_SN + Environment.NewLine);
                    sw.Write("Kalibrierdatum:;" + messgeraet_KalibDatum + Environment.NewLine);
                    sw.Write("Kalibrierung gueltig bis:;" + messgeraet_Kalib_gueltig_bis + Environment.NewLine + Environment.NewLine);
                    if (checkBox_highGain.Checked) sw.Write("Verstaerkung:;High gain" + Environment.NewLine);
                    else if (checkBox_lowGain.Checked) sw.Write("Verstaerkung:;Low gain" + Environment.NewLine);
                    sw.Write("Mittelungen:;" + textBox_anzahl_messungen.Text + Environment.NewLine);
                    if (checkBox_modus_kalibrierung.Checked) sw.Write("Mess-Modus:;Kalibriert" + Environment.NewLine);
                    else if (checkBox_modus_rohdaten.Checked) sw.Write("Mess-Modus:;Rohdaten" + Environment.NewLine);
                    if (checkBox_dark_auto.Checked) sw.Write("Dunkelstrom-Modus:;Auto" + Environment.NewLine);
                    else if (checkBox_dark_manuell.Checked) sw.Write("Dunkelstrom-Modus:;Manuell" + Environment.NewLine);
                    else if (checkBox_dark_ohne.Checked) sw.Write("Dunkelstrom-Modus:;Ohne" + Environment.NewLine);
                    sw.Write("Verwendete Wirkfunktion:;" + messgeraet_verwendete_WF_in_live_messung + Environment.NewLine);
                    sw.Write("Kommentar:;" + textBox_kommentar.Text.Replace(";", ",") + Environment.NewLine + Environment.NewLine + Environment.NewLine);
                    sw.Write("Bestrahlungsstaerke E:;" + Environment.NewLine);
                    sw.Write("E Ges (240-480nm):;" + Math.Round(irradiance_GES, 2).ToString().Replace(",", system_trennzeichen) + ";" + einheit_export + Environment.NewLine);
                    sw.Write("E VIS (400-480nm):;" + Math.Round(irradiance_VIS, 2).ToString().Replace(",", system_trennzeichen) + ";" + einheit_export + Environment.NewLine);
                    sw.Write("E UVA (315-400nm):;" + Math.Round(irradiance_UVA, 2).ToString().Replace(",", system_trennzeichen) + ";" + einheit_export + Environment.NewLine);
                    sw.Write("E UVB (280-315nm):;" + Math.Round(irradiance_UVB, 2).ToString().Replace(",", system_trennzeichen) + ";" + einheit_export + Environment.NewLine);
                    sw.Write("E UVC (240-280nm):;" + Math.Round(irradiance_UVC, 2).ToString().Replace(",", system_trennzeichen) + ";" + einheit_export + Environment.NewLine + Environment.NewLine);
                    sw.Write("Interationszeit Spektrum;" + integrationszeit_light_bei_messung + ";[ms]" + Environment.NewLine);
                    if (checkBox_dark_manuell.Checked)
                    { // Dunkelmessung mit ausgeben
                        sw.Write("Interationszeit Dunkelmessung;" + integrationszeit_dark_bei_messung + ";[ms]" + Environment.NewLine + Environment.NewLine);
                        sw.Write("[Dunkelmessung]" + Environment.NewLine);
                        sw.Write("Aussteuerung in Messung [%];" + Math.Round(Convert.ToInt32(dark_aussteuerung_avg_measurements_counts) / 4095.0 * 100, 0).ToString() + ";");
                        if (senderName == "btn_export_measurements")
                        {
                            for (int u = 0; u < anzahl_importierteMessungen; u++) sw.Write(dark_aussteuerung_aktuelle_Messung_counts[u] + ";");
                        }
                        sw.Write(Environment.NewLine);
                        berechne_wellenlaenge();
                        for (int u = 0; u <= anzahl_importierteMessungen; u++)
                        {
                            if (u == 0) sw.Write("Wellenlaenge [nm]; Messergebnis Dunkelmessung [mW/cm2/nm];");
                            if (senderName == "btn_export_measurements")
                            {
                                if (u == anzahl_importierteMessungen) sw.Write("Dark #" + u + " " + messgeraet_einheit_E.Replace("²", "2/nm") + ";\n");
                                else sw.Write("Dark #" + u + " " + messgeraet_einheit_E.Replace("²", "2/nm") + ";");
                            }
                            else { sw.Write(Environment.NewLine); break; }
                        }
                        for (int pixel = 0; pixel < 512; pixel++)
                        {
                            sw.Write(wellenlaenge[pixel].ToString().Replace(",", system_trennzeichen) + ";" + dark_avg_measurement[pixel].ToString().Replace(",", system_trennzeichen) + ";");
                            if (senderName == "btn_export_measurements")
                            {
                                for (int messung = 0; messung < anzahl_importierteMessungen; messung++) sw.Write(dark_measurements[messung, pixel].ToString().Replace(",", system_trennzeichen) + ";");
                            }
                            sw.Write("\n");
                        }
                    }
                    sw.Write(Environment.NewLine + "[Spektrum]" + Environment.NewLine);
                    sw.Write("Aussteuerung in Messung [%];" + light_aussteuerung_avg_measurements_counts.Replace(",", system_trennzeichen) + ";");
                    if (senderName == "btn_export_measurements")
                    {
                        for (int u = 0; u < anzahl_importierteMessungen; u++) sw.Write(light_aussteuerung_aktuelle_Messung_counts[u].Replace(",", system_trennzeichen) + ";");
                    }
                    sw.Write(Environment.NewLine);
                    for (int u = 0; u < anzahl_importierteMessungen; u++)
                    {
                        if (u == 0) sw.Write("Wellenlaenge [nm]; Messergebnis Spektrum-Messung [mW/cm2/nm];");
                        if (senderName == "btn_export_measurements")
                        {
                            if (u + 1 == anzahl_importierteMessungen) sw.Write("Spek #" + u + " " + messgeraet_einheit_E.Replace("²", "2/nm") + ";" + Environment.NewLine);
                            else sw.Write("Spek #" + u + " " + messgeraet_einheit_E.Replace("²", "2/nm") + ";");
                        }
                        else { sw.Write(Environment.NewLine); break; }
                    }
                    for (int pixel = 0; pixel < 512; pixel++)
                    {
                        if (checkBox_modus_kalibrierung.Checked) sw.Write(wellenlaenge[pixel].ToString().Replace(",", system_trennzeichen) + ";" + kali_calculated_irradiance_measurement_values[pixel].ToString().Replace(",", system_trennzeichen) + ";");
                        else if (checkBox_modus_rohdaten.Checked) sw.Write(wellenlaenge[pixel].ToString().Replace(",", system_trennzeichen) + ";" + raw_calculated_irradiance_measurement_values[pixel].ToString().Replace(",", system_trennzeichen) + ";");
                        if (senderName == "btn_export_measurements")
                        {
                            for (int messung = 0; messung < anzahl_importierteMessungen; messung++) sw.Write(light_measurements[messung, pixel].ToString().Replace(",", system_trennzeichen) + ";");
                        }
                        sw.Write(Environment.NewLine);
                    }
                    sw.Flush();
                    sw.Close();
                }
                catch (IOException)
                { // Datei wird bereits verwendet, Export entfällt
                }
            }
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Maps a state name to control availability. Both start states lock every setting and
        /// leave only the abort button; the end states unlock settings, and the dark end keeps
        /// export disabled until a light run has finished. In every unlocking state the dark start
        /// is offered only in manual mode.
        /// </summary>
        private void set_buttonStates(string zustand)
        { // setzt alle Eigenschaften der BUttons, die wir im Programm zu verschiedenen Zeitpunkten benötigen (Steuerung)
            if (zustand == "start_light_messung")
            {
                    groupBox_integrationszeit.Enabled = false;
                    groupBox_gain.Enabled = false;
                    groupBox_mittelungen.Enabled = false;
                    groupBox_messModus.Enabled = false;
                    groupBox_dunkelstrom.Enabled = false;
                    checkedListBox_WFs.Enabled = false;
                    btn_messung_abbrechen.Enabled = true;
                    btn_start_light_messungen.Enabled = false;
                    btn_start_dark_messungen.Enabled = false;
                    btn_export_measurement.Enabled = false;
                    btn_export_measurements.Enabled = false;
            }
            else if (zustand == "start_dark_messung")
            { 
                    groupBox_integrationszeit.Enabled = false;
                    groupBox_gain.Enabled = false;
                    groupBox_mittelungen.Enabled = false;
                    groupBox_messModus.Enabled = false;
                    groupBox_dunkelstrom.Enabled = false;
                    checkedListBox_WFs.Enabled = false;
                    btn_messung_abbrechen.Enabled = true;
                    btn_start_light_messungen.Enabled = false;
                    btn_start_dark_messungen.Enabled = false;
                    btn_export_measurement.Enabled = false;
                    btn_export_measurements.Enabled = false;
            }
            else if (zustand == "light_messung_beendet")
                {
                    groupBox_integrationszeit.Enabled = true;
                    groupBox_gain.Enabled = true;
                    groupBox_mittelungen.Enabled = true;
                    groupBox_messModus.Enabled = true;
                    groupBox_dunkelstrom.Enabled = true;
                    checkedListBox_WFs.Enabled = true;
                    btn_messung_abbrechen.Enabled = false;
                    btn_start_light_messungen.Enabled = true;
                    if (checkBox_dark_manuell.Checked == true) btn_start_dark_messungen.Enabled = true; else btn_start_dark_messungen.Enabled = false;
                    btn_export_measurement.Enabled = true;
                    btn_export_measurements.Enabled = true;
            }
            else if (zustand == "dark_messung_beendet")
            {
                    groupBox_integrationszeit.Enabled = true;
                    groupBox_gain.Enabled = true;
                    groupBox_mittelungen.Enabled = true;
                    groupBox_messModus.Enabled = true;
                    groupBox_dunkelstrom.Enabled = true;
                    checkedListBox_WFs.Enabled = true;
                    btn_messung_abbrechen.Enabled = false;
                    btn_start_light_messungen.Enabled = true;
                    if (checkBox_dark_manuell.Checked == true) btn_start_dark_messungen.Enabled = true; else btn_start_dark_messungen.Enabled = false;
                    btn_export_measurement.Enabled = false;
                    btn_export_measurements.Enabled = false;
            }

            else if (zustand == "user_abbruch")
            { // Benutzer bricht Messung ab
                // Abort and setting changes: in manual mode only the dark start is offered,
                // otherwise only the light start.
                groupBox_integrationszeit.Enabled = true;
                groupBox_gain.Enabled = true;
                groupBox_mittelungen.Enabled = true;
                groupBox_messModus.Enabled = true;
                groupBox_dunkelstrom.Enabled = true;
                checkedListBox_WFs.Enabled = true;
                btn_messung_abbrechen.Enabled = false;
                btn_export_measurement.Enabled = false;
                btn_export_measurements.Enabled = false;
                if (checkBox_dark_manuell.Checked == true)
                {
                    btn_start_dark_messungen.Enabled = true;
                    btn_start_light_messungen.Enabled = false;
                }
                else
                {
                    btn_start_dark_messungen.Enabled = false;
                    btn_start_light_messungen.Enabled = true;
                }
                progressBar_importierteMessungen.Visible = false;
                lbl_anzahl_importierte_messungen_progressbar.Visible = false;
            }
            else if (zustand == "export_sperren")
            { // während man solange einstellt darf man noch nicht exportieren, bis Änderung wirksam ist
                // Used whenever a mode or function changes: export stays off until a new light run
                // has produced results, and all chart and band labels return to placeholders.
                btn_export_measurement.Enabled = false;
                btn_export_measurements.Enabled = false;
                lade_startwerte_labels();
                lade_startwerte_labels_uv_ranges();
                gui_update_UV_ranges("startwerte_laden");
            }
        }

        /// <summary>
        /// Array.Clear over Length zeroes every element, including all rows and columns of a
        /// two-dimensional array.
        /// </summary>
        private void leereArray(Array zuleerendesArray)
        {
            Array.Clear(zuleerendesArray,0,zuleerendesArray.Length);
        }

        private void update_UVpad_Display()
        {
            sendStringAnComPort(set_befehlsnummer_update_UVpad_Display);
            // The display update gets ten times the usual pause, 200 ms.
            SystemPause_in_ms(minimum_wartezeit_nach_send_befehl*10);          // dauert länger, deshalb *10
        }

        /// <summary>
        /// Rounds the entry to 10 ms steps and clamps it to 10..30000 ms. Halves round to even: 105
        /// gives 100 and 115 gives 120. t_Int is updated only when no clamping was needed;
        /// ladeStartWerte reads the text box again before each run in any case. Returns false if
        /// the text contains anything but digits; an empty box gets the current t_Int back.
        /// </summary>
        private Boolean formatCheck_t_Int()
        {
                if (textBox_Integrationszeit.Text == "") textBox_Integrationszeit.Text = t_Int + "0";
                if (System.Text.RegularExpressions.Regex.IsMatch(textBox_Integrationszeit.Text, "[^0-9]")) { return (false); }
                else
                {
                    // The digits are parsed as a double first; a result beyond the Int32 range
                    // makes Convert.ToInt32 throw OverflowException.
                    int temp_t_Int =  Convert.ToInt32(Math.Round(Convert.ToDouble(textBox_Integrationszeit.Text) / 10.0, 0) * 10);
                    if (temp_t_Int < 10) temp_t_Int = 10;
                    else if (temp_t_Int > 30000) temp_t_Int = 30000;
                    else t_Int = (temp_t_Int / 10).ToString();

                    // The hint appears whenever the stored text differs from the typed one,
                    // including leading zeros: "0100" shows it although the value stays 100.
                    if (textBox_Integrationszeit.Text != temp_t_Int.ToString()) lbl_t_Int_hinweis.Visible = true; else lbl_t_Int_hinweis.Visible = false;
                    textBox_Integrationszeit.Text = temp_t_Int.ToString();
                    return  (true) ;
                }
        }

        // aktuell nicht aufgerufen
        private Boolean compare_Integrationstime_dark_vs_light()                                                           // wenn Integrationszeit unterschiedlich von dark und light, frage ob bereinigung durchgeführt werden soll
        {

            if (integrationszeit_dark_bei_messung != integrationszeit_light_bei_messung)
            {
                DialogResult dialogResult = DialogResult.None;
                dialogResult = MessageBox.Show("Integrationszeit der Dunkelmessung stimmt nicht mit Integrationszeit der Messung überein.\n\nDunkelmessung mit Spektrum verrechnen?", "Hinweis", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dialogResult == DialogResult.Yes) return (true);
                else return (false);
            }
        else return (true);                                                                                    // sprich die Integrationszeit bei beiden Messungen unverändert ist
    }   

        /// <summary>
        /// Blocks the calling thread; on the UI thread the form does not repaint during the pause.
        /// </summary>
        private void SystemPause_in_ms(int wartezeit_ms)
        {
            Thread.Sleep(wartezeit_ms);
        }
       
        /// <summary>
        /// Shows a message box for a fixed key, in German when ausgewaehlteSprache is "DE" and in
        /// English otherwise; an unknown key shows nothing. Some keys are raised on the receive
        /// thread at the end of a run.
        /// </summary>
        private void user_hinweis(string kurzBeschreibung_Meldung)
        {
            if (kurzBeschreibung_Meldung == "messgeraet_nicht_verbunden")
            {
                if (ausgewaehlteSprache == "DE") MessageBox.Show("Messgerät konnte nicht verbunden werden!\n\nBitte schalten sie das Messgerät ein und überprüfen sie das USB-Kabel.", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                else MessageBox.Show("Measuring instrument could not be connected!\n\nPlease turn on the measuring instrument and check the USB connection.", "Notice", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else if (kurzBeschreibung_Meldung == "messung_abgebrochen")
            {
                if (ausgewaehlteSprache == "DE") MessageBox.Show("Messung wurde abgebrochen und Messdaten verworfen.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                else MessageBox.Show("Measurement was aborted and measurement data discarded.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else if (kurzBeschreibung_Meldung == "nur_Zahlen_eingeben")
            {
                if (ausgewaehlteSprache == "DE") MessageBox.Show("Eingabe-Fehler:\n\nNur numerische Eingaben möglich.", "Eingabefehler", MessageBoxButtons.OK, MessageBoxIcon.Information);
                else MessageBox.Show("Input error:\n\nOnly numeric entries possible.", "Input error", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else if (kurzBeschreibung_Meldung == "t_Int_dark_und_light_unterschiedlich")
            {
                if (ausgewaehlteSprache == "DE") MessageBox.Show("Integrationszeit der Dunkelmessung stimmt nicht mit Integrationszeit der Messung überein.", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Information);
                else MessageBox.Show("Integration time of the dark measurement does not match the integration time of the measurement.", "Notice", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else if (kurzBeschreibung_Meldung == "sensor_fuer_dark_messung_abdecken")
            {
                if (ausgewaehlteSprache == "DE") MessageBox.Show("Während der Dunkelmessung muss der Sensor abgedeckt sein.", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Information);
                else MessageBox.Show("During the dark measurement, the sensor must be covered.", "Notice", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else if (kurzBeschreibung_Meldung == "darkmessung_beendet")
            {
                if (ausgewaehlteSprache == "DE") MessageBox.Show("Dunkelmessung abgeschlossen.", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Information);
                else MessageBox.Show("Dark measurement completed.", "Notice", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            else if (kurzBeschreibung_Meldung == "darkmessung_beendet_hohe_Aussteuerung")
            {
                if (ausgewaehlteSprache == "DE") MessageBox.Show("Dunkelmessung abgeschlossen.\n\nAchtung: Aussterung über 20 %.", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                else MessageBox.Show("Dark measurement completed.\n\nCaution: Modulation over 20 %.", "Notice", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else if (kurzBeschreibung_Meldung == "lightmessung_beendet_aussteuerung_kleiner_100_Prozent")
            {
                if (ausgewaehlteSprache == "DE") MessageBox.Show("Messung abgeschlossen.", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Information);
                else MessageBox.Show("Measurement completed.", "Notice", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else if (kurzBeschreibung_Meldung == "lightmessung_beendet_aussteuerung_over_100_Prozent")
            {
                if (ausgewaehlteSprache == "DE") MessageBox.Show("Messung abgeschlossen.\n\nAchtung: Aussteuerung über 100 %", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                else MessageBox.Show("Measurement completed.\n\nCaution: Modulation over 100 %.", "Notice", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else if (kurzBeschreibung_Meldung == "export_fehler")
            {
                if (ausgewaehlteSprache == "DE") MessageBox.Show("Export konnte nicht ausgeführt werden.\n\nDie Datei wird bereits verwendet.", "Export-Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                else MessageBox.Show("Export could not be executed.\n\nFile is already in use.", "Export Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else if (kurzBeschreibung_Meldung == "datei_fehler")
            {
                if (ausgewaehlteSprache == "DE") MessageBox.Show("Export-Datei wurde nicht erstellt.", "Export-Abbruch", MessageBoxButtons.OK, MessageBoxIcon.Error);
                else MessageBox.Show("Export file was not created.", "Export abort", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Ctrl+Shift+E switches to English and Ctrl+Shift+D to German; the handler is attached to
        /// the tab control, so it fires only while that control has focus.
        /// </summary>
        private void tabControl1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.Shift && e.KeyCode == Keys.E)
            {
                ausgewaehlteSprache = "EN";
                gui_spracheWechseln();
                lade_startwerte_labels();
            }
            else if (e.Control && e.Shift && e.KeyCode == Keys.D)
            {
                ausgewaehlteSprache = "DE";
                gui_spracheWechseln();
                lade_startwerte_labels();
            }
        }


        /// <summary>
        /// Sets label prefixes and control texts for the chosen language; value labels keep their
        /// old text until lade_startwerte_labels or the next draw rebuilds them.
        /// </summary>
        private void gui_spracheWechseln()
        {
            if (ausgewaehlteSprache == "EN")
            {   //Sprache ändern auf englisch
                context_for_lbl_show_in_Chart_addCounts = "Add Counts: ";
                context_for_lbl_show_in_Chart_anzahlImportierteMessungen = "Imported measurements: ";
                context_for_lbl_show_in_Chart_aussteuerung = "Modulation: ";
                context_for_lbl_show_in_Chart_deltaLambda = "Delta lambda: ";
                context_for_lbl_show_in_Chart_kalibFaktor = "Calibration factor: ";
                context_for_lbl_show_in_Chart_maxCounts = "Max Counts: ";
                context_for_lbl_show_in_Chart_messModus = "Measurement mode: ";
                context_for_lbl_show_in_Chart_t_Int = "integration time: ";
                context_for_lbl_show_in_Chart_wirkfunktionName = "WF in measurement: ";

                tabControl1.TabPages[0].Text = "LIVE measurement";
                groupBox_einstellungen.Text = "Settings";
                groupBox_integrationszeit.Text = "Integration time";
                groupBox_gain.Text = "Gain";
                groupBox_mittelungen.Text = "Averaging";
                groupBox_messModus.Text = "Mode";
                groupBox_dunkelstrom.Text = "Dark mode";
                groupBox_kommentar.Text = "Comment";
                groupBox_messergebnisse.Text = "Measurement result";
                btn_start_dark_messungen.Text = "Dark measurement";
                btn_messung_abbrechen.Text = "Stop";
                btn_start_light_messungen.Text = "Start measurement";
                btn_export_measurement.Text = "Export single measurement";
                btn_export_measurements.Text = "Export all measurements";
                checkBox_modus_kalibrierung.Text = "Calibration";
                checkBox_modus_rohdaten.Text = "RAW data";
                checkBox_dark_manuell.Text = "Manual";
                checkBox_dark_ohne.Text = "Without";
                label_E_ges.Text = "SUM (240-480nm) :";
                label_E_ges.Location = new Point(4, 14);
                // scope_Spektrum_GUI_Load calls this method and then sets its own title, so this
                // fixed title appears only after a later language switch.
                this.Text = "Add-In LIVE measurement 1.2.3";
            }
            else if (ausgewaehlteSprache == "DE")
            {   //Sprache ändern auf deutsch
                context_for_lbl_show_in_Chart_addCounts = "Add Counts: ";
                context_for_lbl_show_in_Chart_anzahlImportierteMessungen = "Importierte Messungen: ";
                context_for_lbl_show_in_Chart_aussteuerung = "Aussteuerung: ";
                context_for_lbl_show_in_Chart_deltaLambda = "Delta Lambda: ";
                context_for_lbl_show_in_Chart_kalibFaktor = "Kalibrier Faktor: ";
                context_for_lbl_show_in_Chart_maxCounts = "Max Counts: ";
                context_for_lbl_show_in_Chart_messModus = "Mess-Modus: ";
                context_for_lbl_show_in_Chart_t_Int = "Integrationszeit: ";
                context_for_lbl_show_in_Chart_wirkfunktionName = "WF in Messung: ";

                tabControl1.TabPages[0].Text = "LIVE-Messung";
                groupBox_einstellungen.Text = "Einstellungen";
                groupBox_integrationszeit.Text = "Integrationszeit";
                groupBox_gain.Text = "Verstärkung";
                groupBox_mittelungen.Text = "Mittelungen";
                groupBox_messModus.Text = "Modus";
                groupBox_dunkelstrom.Text = "Dunkelstrom";
                groupBox_kommentar.Text = "Kommentar";
                groupBox_messergebnisse.Text = "Messergebnis";
                btn_start_dark_messungen.Text = "Dunkelmessung";
                btn_messung_abbrechen.Text = "Abbrechen";
                btn_start_light_messungen.Text = "Messung starten";
                btn_export_measurement.Text = "Einzel-Messung exportieren";
                btn_export_measurements.Text = "Alle Messungen exportieren";
                checkBox_modus_kalibrierung.Text = "Kalibriert";
                checkBox_modus_rohdaten.Text = "Rohdaten";
                checkBox_dark_manuell.Text = "Manuell";
                checkBox_dark_ohne.Text = "Ohne";
                label_E_ges.Text = "GES (240-480nm) :";
                label_E_ges.Location = new Point(4, 12);
                this.Text = "Add-In LIVE-Messung 1.2.3";
            }
        }

        /// <summary>
        /// Asks for a target file, creates or empties it and closes it again, returning the full
        /// path; "false" marks a cancel or an IOException, and a full path cannot equal that text.
        /// </summary>
        private string createFile(string file_type)
        {
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.RestoreDirectory = true;
            if (ausgewaehlteSprache == "DE") saveFileDialog1.Title = "Datei erstellen";
            else if (ausgewaehlteSprache == "EN") saveFileDialog1.Title = "Create file ";

            if (file_type == "csv")
                saveFileDialog1.Filter = "CSV file (*.csv)|*.csv| All files (*.*)|*.*";
            else if (file_type == "txt")
                saveFileDialog1.Filter = "Text files (*.txt)|*.txt| All files (*.*)|*.*";
            else saveFileDialog1.Filter = "All files (*.*)|*.*";

            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // File.Create truncates an existing file, so export_data starts from an empty
                    // file even though it opens with OpenWrite, which does not truncate.
                    using (StreamWriter sr = new StreamWriter(System.IO.File.Create(saveFileDialog1.FileName)))
                    {
                        sr.Dispose();
                        sr.Close();
                        return (saveFileDialog1.FileName);
                    }
                }
                catch (System.IO.IOException)
                {
                    user_hinweis("export_fehler");
                    return ("false");
                }
            }
            else return ("false");
        }

        /// <summary>
        /// Writes one report for both export buttons: header lines, band sums in calibrated mode,
        /// the light spectrum section and, in raw manual mode, the dark section. The clicked
        /// button's name decides whether timestamps, per-measurement levels and per-measurement
        /// columns are added.
        /// </summary>
        private void export_data(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            string file = createFile("csv");
            if (file != "false")
            {
                try
                {
                    // OpenWrite starts at the beginning of the file that createFile has just
                    // emptied.
                    using (StreamWriter sw = new StreamWriter(System.IO.File.OpenWrite(file)))
                    {
                        Button clickedButton = (Button)sender;
                        string senderName = clickedButton.Name;
                        Thread.Sleep(100);
                        if (ausgewaehlteSprache == "DE") sw.Write("Messbericht LIVE-Messung " + messgeraet_geraeteName + System.Environment.NewLine);
                        else if (ausgewaehlteSprache == "EN") sw.Write("Measurement report LIVE measurement " + messgeraet_geraeteName + System.Environment.NewLine);
                        if (ausgewaehlteSprache == "DE") sw.Write("Software Version LIVE:;" + software_version_live_Spek + System.Environment.NewLine);
                        else if (ausgewaehlteSprache == "EN") sw.Write("Software version LIVE:;" + software_version_live_Spek + System.Environment.NewLine);
                        if (ausgewaehlteSprache == "DE") sw.Write(messgeraet_geraeteName + " Seriennummer:;" + messgeraet_SN + System.Environment.NewLine);
                        else if (ausgewaehlteSprache == "EN") sw.Write(messgeraet_geraeteName + " serial number:;" + messgeraet_SN + System.Environment.NewLine);
                        if (ausgewaehlteSprache == "DE") sw.Write("Kalibrierdatum:;" + messgeraet_KalibDatum + System.Environment.NewLine);
                        else if (ausgewaehlteSprache == "EN") sw.Write("Calibration date:;" + messgeraet_KalibDatum + System.Environment.NewLine);
                        if (ausgewaehlteSprache == "DE") sw.Write("Kalibrierung gueltig bis:;" + messgeraet_Kalib_gueltig_bis + System.Environment.NewLine + System.Environment.NewLine);
                        else if (ausgewaehlteSprache == "EN") sw.Write("Calibration valid until:;" + messgeraet_Kalib_gueltig_bis + System.Environment.NewLine + System.Environment.NewLine);
                        // Date of the first light spectrum; if no light run has happened, the null
                        // entry concatenates as empty text.
                        if (ausgewaehlteSprache == "DE") sw.Write("Messdatum:;" + light_timeStamp[0] + System.Environment.NewLine);
                        else if (ausgewaehlteSprache == "EN") sw.Write("Measurement date:;" + light_timeStamp[0] + System.Environment.NewLine);
                        if (ausgewaehlteSprache == "DE") { if (checkBox_highGain.Checked) sw.Write("Empfindlichkeit:;High gain" + System.Environment.NewLine); else if (checkBox_lowGain.Checked) sw.Write("Empfindlichkeit:;Low gain" + System.Environment.NewLine); }
                        else if (ausgewaehlteSprache == "EN") { if (checkBox_highGain.Checked) sw.Write("Sensitivity:;High gain" + System.Environment.NewLine); else if (checkBox_lowGain.Checked) sw.Write("Sensitivity:;Low gain" + System.Environment.NewLine); }
                        if (ausgewaehlteSprache == "DE") sw.Write("Mittelungen:;" + textBox_anzahl_messungen.Text + System.Environment.NewLine);
                        else if (ausgewaehlteSprache == "EN") sw.Write("Averaging:;" + textBox_anzahl_messungen.Text + System.Environment.NewLine);
                        if (ausgewaehlteSprache == "DE") { if (checkBox_modus_kalibrierung.Checked) sw.Write("Mess-Modus:;Kalibriert" + System.Environment.NewLine); else if (checkBox_modus_rohdaten.Checked) sw.Write("Mess-Modus:;Rohdaten" + System.Environment.NewLine); }
                        else if (ausgewaehlteSprache == "EN") { if (checkBox_modus_kalibrierung.Checked) sw.Write("Measurement mode:;calibrated" + System.Environment.NewLine); else if (checkBox_modus_rohdaten.Checked) sw.Write("Measurement mode:;raw data" + System.Environment.NewLine); }
                        if (ausgewaehlteSprache == "DE") { if (checkBox_dark_auto.Checked) sw.Write("Dunkelstrom-Modus:;Auto" + System.Environment.NewLine); else if (checkBox_dark_manuell.Checked) sw.Write("Dunkelstrom-Modus:;Manuell" + System.Environment.NewLine); else if (checkBox_dark_ohne.Checked) sw.Write("Dunkelstrom-Modus:;Ohne" + System.Environment.NewLine); }
                        else if (ausgewaehlteSprache == "EN") { if (checkBox_dark_auto.Checked) sw.Write("Dark mode:;auto" + System.Environment.NewLine); else if (checkBox_dark_manuell.Checked) sw.Write("Dark mode:;manual" + System.Environment.NewLine); else if (checkBox_dark_ohne.Checked) sw.Write("Dark mode:;without" + System.Environment.NewLine); }
                        if (ausgewaehlteSprache == "DE") sw.Write("Verwendete Wirkfunktion:;" + messgeraet_verwendete_WF_in_live_messung + System.Environment.NewLine);
                        else if (ausgewaehlteSprache == "EN") sw.Write("Effective function:;" + messgeraet_verwendete_WF_in_live_messung + System.Environment.NewLine);
                        if (ausgewaehlteSprache == "DE") sw.Write("Kommentar:;" + textBox_kommentar.Text.Replace(";", ",") + System.Environment.NewLine + System.Environment.NewLine);
                        else if (ausgewaehlteSprache == "EN") sw.Write("Comment:;" + textBox_kommentar.Text.Replace(";", ",") + System.Environment.NewLine + System.Environment.NewLine);
                        // Band sums are written only in calibrated mode, the only mode in which
                        // berechne_Spektrum calls calculate_UV_ranges.
                        if (checkBox_modus_kalibrierung.Checked)
                        {
                            if (ausgewaehlteSprache == "DE")
                            {
                                sw.Write("Bestrahlungsstaerke E:;" + System.Environment.NewLine);
                                sw.Write("E Ges (240-480nm):;" + Math.Round(irradiance_GES, 2).ToString().Replace(",", system_trennzeichen) + ";" + messgeraet_einheit_E.Replace("[", "").Replace("]", "").Replace("²", "2") + System.Environment.NewLine);
                                sw.Write("E VIS (400-480nm):;" + Math.Round(irradiance_VIS, 2).ToString().Replace(",", system_trennzeichen) + ";" + messgeraet_einheit_E.Replace("[", "").Replace("]", "").Replace("²", "2") + System.Environment.NewLine);
                                sw.Write("E UVA (315-400nm):;" + Math.Round(irradiance_UVA, 2).ToString().Replace(",", system_trennzeichen) + ";" + messgeraet_einheit_E.Replace("[", "").Replace("]", "").Replace("²", "2") + System.Environment.NewLine);
                                sw.Write("E UVB (280-315nm):;" + Math.Round(irradiance_UVB, 2).ToString().Replace(",", system_trennzeichen) + ";" + messgeraet_einheit_E.Replace("[", "").Replace("]", "").Replace("²", "2") + System.Environment.NewLine);
                                sw.Write("E UVC (240-280nm):;" + Math.Round(irradiance_UVC, 2).ToString().Replace(",", system_trennzeichen) + ";" + messgeraet_einheit_E.Replace("[", "").Replace("]", "").Replace("²", "2") + System.Environment.NewLine + System.Environment.NewLine);
                            }
                            else if (ausgewaehlteSprache == "EN")
                            {
                                sw.Write("Irradiance E:;" + System.Environment.NewLine);
                                sw.Write("E SUM (240-480nm):;" + Math.Round(irradiance_GES, 2).ToString().Replace(",", system_trennzeichen) + ";" + messgeraet_einheit_E.Replace("[", "").Replace("]", "").Replace("²", "2") + System.Environment.NewLine);
                                sw.Write("E VIS (400-480nm):;" + Math.Round(irradiance_VIS, 2).ToString().Replace(",", system_trennzeichen) + ";" + messgeraet_einheit_E.Replace("[", "").Replace("]", "").Replace("²", "2") + System.Environment.NewLine);
                                sw.Write("E UVA (315-400nm):;" + Math.Round(irradiance_UVA, 2).ToString().Replace(",", system_trennzeichen) + ";" + messgeraet_einheit_E.Replace("[", "").Replace("]", "").Replace("²", "2") + System.Environment.NewLine);
                                sw.Write("E UVB (280-315nm):;" + Math.Round(irradiance_UVB, 2).ToString().Replace(",", system_trennzeichen) + ";" + messgeraet_einheit_E.Replace("[", "").Replace("]", "").Replace("²", "2") + System.Environment.NewLine);
                                sw.Write("E UVC (240-280nm):;" + Math.Round(irradiance_UVC, 2).ToString().Replace(",", system_trennzeichen) + ";" + messgeraet_einheit_E.Replace("[", "").Replace("]", "").Replace("²", "2") + System.Environment.NewLine + System.Environment.NewLine);
                            }
                        }
                        if (ausgewaehlteSprache == "DE")
                        {
                            sw.Write("Interationszeit Spektrum;" + integrationszeit_light_bei_messung + ";[ms]" + System.Environment.NewLine);
                            if (checkBox_dark_manuell.Checked)
                                sw.Write("Interationszeit Dunkelmessung;" + integrationszeit_dark_bei_messung + ";[ms]" + System.Environment.NewLine + System.Environment.NewLine);
                        }
                        else if (ausgewaehlteSprache == "EN")
                        {
                            sw.Write("Interation time spectrum;" + integrationszeit_light_bei_messung + ";[ms]" + System.Environment.NewLine);
                            if (checkBox_dark_manuell.Checked)
                                sw.Write("Interation time dark measurement;" + integrationszeit_dark_bei_messung + ";[ms]" + System.Environment.NewLine + System.Environment.NewLine);
                        }
                        if (ausgewaehlteSprache == "DE")
                        {
                            sw.Write(System.Environment.NewLine + "[Spektrum]" + System.Environment.NewLine);
                            // Only the full export adds a timestamp row; the two empty cells line
                            // the stamps up with the per-measurement columns that follow
                            // wavelength and result.
                            if (senderName == "btn_export_measurements")
                            {
                                sw.Write("Zeitstempel:;;");
                                for (int u = 0; u < anzahl_importierteMessungen; u++) sw.Write(light_timeStamp[u] + ";");
                                sw.Write(System.Environment.NewLine);
                            }
                                sw.Write("Aussteuerung [%];" + light_aussteuerung_avg_measurements_counts.Replace(",", system_trennzeichen)+";");  
                            if (senderName == "btn_export_measurements")
                            {
                                for (int u = 0; u < anzahl_importierteMessungen; u++) sw.Write(light_aussteuerung_aktuelle_Messung_counts[u].Replace(",", system_trennzeichen) + ";");
                            }
                            sw.Write(System.Environment.NewLine); 
                            // Header row: the first pass writes the wavelength and result headers.
                            // For a single export it ends the line and leaves the loop; for the
                            // full export it adds one header per row and ends the line after the
                            // last. With a counter of 0 or below no header line is written.
                            for (int u = 0; u < anzahl_importierteMessungen; u++)
                            {
                                if (u == 0)
                                {
                                    if (checkBox_modus_rohdaten.Checked) { sw.Write("Wellenlaenge [nm]; Spektrum [Counts];"); }
                                    else if (checkBox_modus_kalibrierung.Checked) { sw.Write("Wellenlaenge [nm]; Spektrum " + messgeraet_einheit_E.Replace("²", "2/nm") + ";"); }

                                }
                                if (senderName == "btn_export_measurements")
                                {
                                    if (checkBox_modus_rohdaten.Checked)
                                    {   
                                        if (u+1 == anzahl_importierteMessungen) sw.Write("Spek #" + u + " [Counts];" + Environment.NewLine);
                                        else sw.Write("Spek #" + u + " [Counts];"); 
                                    }
                                    else if (checkBox_modus_kalibrierung.Checked) 
                                    {
                                        if (u + 1 == anzahl_importierteMessungen) sw.Write("Spek #" + u + " " + messgeraet_einheit_E.Replace("²", "2/nm") + ";" + Environment.NewLine );
                                        else sw.Write("Spek #" + u + " " + messgeraet_einheit_E.Replace("²", "2/nm") + ";");
                                    }
                                }
                                else { sw.Write(Environment.NewLine); break; }
                            }
                            // One line per pixel: wavelength, result of the active mode and, for
                            // the full export, each row recomputed by mode: dark average
                            // subtracted except in raw mode without dark correction, and in
                            // calibrated manual mode also multiplied by the function table.
                            for (int pixel = 0; pixel < 512; pixel++)
                            {
                                if (checkBox_modus_kalibrierung.Checked) sw.Write(wellenlaenge[pixel].ToString().Replace(",", system_trennzeichen) + ";" + kali_calculated_irradiance_measurement_values[pixel].ToString().Replace(",", system_trennzeichen) + ";");
                                else if (checkBox_modus_rohdaten.Checked) sw.Write(wellenlaenge[pixel].ToString().Replace(",", system_trennzeichen)+ ";" + raw_calculated_irradiance_measurement_values[pixel].ToString().Replace(",", system_trennzeichen) + ";");
                                if (senderName == "btn_export_measurements")
                                {
                                    for (int es = 0; es < anzahl_importierteMessungen; es++) {
                                        if (checkBox_modus_kalibrierung.Checked && checkBox_dark_auto.Checked) sw.Write((light_measurements[es, pixel] - dark_avg_measurement[pixel]).ToString().Replace(",", system_trennzeichen) + ";");
                                        else if (checkBox_modus_kalibrierung.Checked && checkBox_dark_manuell.Checked) sw.Write(((light_measurements[es, pixel] - dark_avg_measurement[pixel]) * tabelle_aktuelle_WF[pixel]).ToString().Replace(",", system_trennzeichen) + ";");
                                        else if (checkBox_modus_rohdaten.Checked && checkBox_dark_manuell.Checked) sw.Write((light_measurements[es, pixel] - dark_avg_measurement[pixel]).ToString().Replace(",", system_trennzeichen) + ";");
                                        else if (checkBox_modus_rohdaten.Checked && checkBox_dark_ohne.Checked) sw.Write(light_measurements[es, pixel].ToString().Replace(",", system_trennzeichen) + ";");
                                    }
                                }
                            
                                sw.Write(Environment.NewLine);
                            }
                        }
                        else if (ausgewaehlteSprache == "EN")
                        {
                            // English branch with the same layout and translated labels.
                            sw.Write(System.Environment.NewLine + "[Spectrum]" + System.Environment.NewLine);
                            if (senderName == "btn_export_measurements")
                            {
                                sw.Write("TimeStamp:;;");
                                for (int u = 0; u < anzahl_importierteMessungen; u++) sw.Write(light_timeStamp[u] + ";");
                                sw.Write(Environment.NewLine);
                            }
                                sw.Write("Modulation [%];" + light_aussteuerung_avg_measurements_counts.Replace(",", system_trennzeichen) + ";");
                            if (senderName == "btn_export_measurements")
                            {
                                for (int u = 0; u < anzahl_importierteMessungen; u++) sw.Write(light_aussteuerung_aktuelle_Messung_counts[u].Replace(",", system_trennzeichen) + ";");
                            }
                            sw.Write(System.Environment.NewLine);
                            for (int u = 0; u < anzahl_importierteMessungen; u++)
                            {
                                if (u == 0)
                                {
                                    if (checkBox_modus_rohdaten.Checked) { sw.Write("Wavelenght [nm]; Spectrum [Counts];"); }
                                    else if (checkBox_modus_kalibrierung.Checked) { sw.Write("Wavelenght [nm]; Spectrum " + messgeraet_einheit_E.Replace("²", "2/nm") + ";"); }
                                }
                                if (senderName == "btn_export_measurements") 
                                {
                                    if (checkBox_modus_rohdaten.Checked)
                                    {
                                        if (u + 1 == anzahl_importierteMessungen) sw.Write("Spec #" + u + " [Counts];" + Environment.NewLine);
                                        else sw.Write("Spec #" + u + " [Counts];"); 
                                    }
                                    else if (checkBox_modus_kalibrierung.Checked)
                                    {
                                        if (u + 1 == anzahl_importierteMessungen) sw.Write("Spec #" + u + " " + messgeraet_einheit_E.Replace("²", "2/nm") + ";"+ Environment.NewLine);
                                        else sw.Write("Spec #" + u + " " + messgeraet_einheit_E.Replace("²", "2/nm") + ";");
                                    }
                                }
                                else { sw.Write(Environment.NewLine);  break; }
                            }
                            for (int o = 0; o < 512; o++)
                            {
                                if (checkBox_modus_kalibrierung.Checked) sw.Write(wellenlaenge[o].ToString().Replace(",", system_trennzeichen) + ";" + kali_calculated_irradiance_measurement_values[o].ToString().Replace(",", system_trennzeichen) + ";");
                                else if (checkBox_modus_rohdaten.Checked) sw.Write(wellenlaenge[o].ToString().Replace(",", system_trennzeichen) + ";" + raw_calculated_irradiance_measurement_values[o].ToString().Replace(",", system_trennzeichen) + ";");
                                if (senderName == "btn_export_measurements")
                                {
                                    for (int os = 0; os < anzahl_importierteMessungen; os++)
                                    {
                                        if (checkBox_modus_kalibrierung.Checked && checkBox_dark_auto.Checked) sw.Write((light_measurements[os, o] - dark_avg_measurement[o]).ToString().Replace(",", system_trennzeichen) + ";");
                                        else if (checkBox_modus_kalibrierung.Checked && checkBox_dark_manuell.Checked) sw.Write(((light_measurements[os, o] - dark_avg_measurement[o]) * tabelle_aktuelle_WF[o]).ToString().Replace(",", system_trennzeichen) + ";");
                                        else if (checkBox_modus_rohdaten.Checked && checkBox_dark_manuell.Checked) sw.Write((light_measurements[os, o] - dark_avg_measurement[o]).ToString().Replace(",", system_trennzeichen) + ";");
                                        else if (checkBox_modus_rohdaten.Checked && checkBox_dark_ohne.Checked) sw.Write(light_measurements[os, o].ToString().Replace(",", system_trennzeichen) + ";");
                                    }
                                }
                                sw.Write(System.Environment.NewLine);
                            }
                        }
                        sw.Write(System.Environment.NewLine);
                        // The dark section is written only in raw mode with manual dark
                        // correction, using the dark averages and rows of the latest dark run.
                        if (checkBox_modus_rohdaten.Checked)                                    // Dunkelstromdaten auch für Ausgabe und export
                        {
                            if (ausgewaehlteSprache == "DE")
                            {
                                if (checkBox_dark_manuell.Checked)
                                {
                                    sw.Write("[Dunkelmessung]" + System.Environment.NewLine);
                                    if (senderName == "btn_export_measurements")
                                    {
                                        sw.Write("Zeitstempel:;;");
                                        for (int u = 0; u < anzahl_importierteMessungen; u++) sw.Write(dark_timeStamp[u] + ";");
                                        sw.Write(System.Environment.NewLine);
                                    }
                                        sw.Write("Aussteuerung [%];" + dark_aussteuerung_avg_measurements_counts+ ";");
                                    if (senderName == "btn_export_measurements")
                                    {
                                        for (int u = 0; u < anzahl_importierteMessungen; u++) sw.Write(dark_aussteuerung_aktuelle_Messung_counts[u] + ";");
                                    }
                                    sw.Write(System.Environment.NewLine);
                                    // Recomputed so the dark lines get the same wavelength column
                                    // as the spectrum lines.
                                    berechne_wellenlaenge();
                                    for (int u = 0; u < anzahl_importierteMessungen; u++)
                                    {
                                        if (u == 0)
                                        {
                                            if (checkBox_modus_rohdaten.Checked) { sw.Write("Wellenlaenge [nm]; Dunkelmessung [Counts];"); }
                                            else if (checkBox_modus_kalibrierung.Checked) { sw.Write("Wellenlaenge [nm]; Dunkelmessung " + messgeraet_einheit_E.Replace("²", "2/nm") + ";"); }

                                        }
                                        if (senderName == "btn_export_measurements")
                                        {
                                            if (checkBox_modus_rohdaten.Checked)
                                            {
                                                if (u + 1 == anzahl_importierteMessungen) sw.Write("Dark #" + u + " [Counts];\n");
                                                else sw.Write("Dark #" + u + " [Counts];");
                                            }
                                            else if (checkBox_modus_kalibrierung.Checked)
                                            {
                                                if (u + 1 == anzahl_importierteMessungen) sw.Write("Dark #" + u + " " + messgeraet_einheit_E.Replace("²", "2/nm") + ";\n"); 
                                                else sw.Write("Dark #" + u + " " + messgeraet_einheit_E.Replace("²", "2/nm") + ";");
                                            }
                                        }
                                        else { sw.Write(Environment.NewLine); break; }
                                    }
                                    for (int pixel = 0; pixel < 512; pixel++)
                                    {
                                            sw.Write(wellenlaenge[pixel].ToString().Replace(",", system_trennzeichen) + ";" + dark_avg_measurement[pixel].ToString().Replace(",", system_trennzeichen) + ";");
                                        if (senderName == "btn_export_measurements")
                                        {
                                            for (int es = 0; es < anzahl_importierteMessungen; es++) sw.Write(dark_measurements[es, pixel].ToString().Replace(",", system_trennzeichen) + ";");
                                        }
                                            sw.Write("\n");
                                    }
                                }
                            }
                            else if (ausgewaehlteSprache == "EN")
                            {
                                if (checkBox_dark_manuell.Checked)                              
                                {
                                    sw.Write("[Dark measurement]" + System.Environment.NewLine);
                                    if (senderName == "btn_export_measurements")
                                    {
                                        sw.Write("TimeStamp:;;");
                                        for (int u = 0; u < anzahl_importierteMessungen; u++) sw.Write(dark_timeStamp[u] + ";");
                                        sw.Write(Environment.NewLine);
                                    }
                                        sw.Write("Modualtion [%];" + dark_aussteuerung_avg_measurements_counts + ";");
                                    if (senderName == "btn_export_measurements")
                                    {
                                        for (int u = 0; u < anzahl_importierteMessungen; u++) sw.Write(dark_aussteuerung_aktuelle_Messung_counts[u] + ";");
                                    }
                                    sw.Write(Environment.NewLine);
                                    berechne_wellenlaenge();
                                    for (int u = 0; u < anzahl_importierteMessungen; u++)
                                    {

                                        if (u == 0)
                                        {
                                            if (checkBox_modus_rohdaten.Checked) { sw.Write("Wavelength [nm]; Dark measurement [Counts];"); }
                                            else if (checkBox_modus_kalibrierung.Checked) { sw.Write("Wavelength [nm]; Dark measurement " + messgeraet_einheit_E.Replace("²", "2/nm") + ";"); }
                                        }
                                        if (senderName == "btn_export_measurements")
                                        {
                                            if (checkBox_modus_rohdaten.Checked)
                                            {
                                                if (u + 1 == anzahl_importierteMessungen) sw.Write("Dark #" + u + " [Counts];\n");
                                                else sw.Write("Dark #" + u + " [Counts];");
                                            }
                                            else if (checkBox_modus_kalibrierung.Checked)
                                            {
                                                if (u + 1 == anzahl_importierteMessungen) sw.Write("Dark #" + u + " " + messgeraet_einheit_E.Replace("²", "2/nm") + ";\n");
                                                else sw.Write("Dark #" + u + " " + messgeraet_einheit_E.Replace("²", "2/nm") + ";");
                                            }
                                        }
                                                else { sw.Write(Environment.NewLine); break; }
                                    }
                                    for (int pixel = 0; pixel < 512; pixel++)
                                    {
                                        sw.Write(wellenlaenge[pixel].ToString().Replace(",", system_trennzeichen) + ";" + dark_avg_measurement[pixel].ToString().Replace(",", system_trennzeichen) + ";");
                                    if (senderName == "btn_export_measurements")
                                    {
                                        for (int es = 0; es < anzahl_importierteMessungen; es++) sw.Write(dark_measurements[es, pixel].ToString().Replace(",", system_trennzeichen) + ";");
                                    }
                                    sw.Write("\n");
                                    }
                                }
                            }
                        }

                        sw.Flush();
                        sw.Close();
                        sw.Dispose();
                        sw.Close();
                    }
                }
                catch (IOException)
                {
                    // An IOException, for example from a file held open by another program, ends
                    // the export with the error message.
                    user_hinweis("export_fehler");
                }
            }
            else
            {
                // Reached when the dialog is cancelled or createFile failed; after a failure the
                // user sees both the export error and this message.
                user_hinweis("datei_fehler");
            }
            this.Cursor = Cursors.Default;
        }

        private string readFile(string file_type)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.RestoreDirectory = true;
            if (ausgewaehlteSprache == "DE") openFileDialog1.Title = "Datei öffnen / erstellen";
            else if (ausgewaehlteSprache == "EN") openFileDialog1.Title = "Open / create file ";

            if (file_type == "csv")
                openFileDialog1.Filter = "CSV file (*.csv)|*.csv| All files (*.*)|*.*";
            else if (file_type == "txt")
                openFileDialog1.Filter = "Text files (*.txt)|*.txt| All files (*.*)|*.*";
            else openFileDialog1.Filter = "All files (*.*)|*.*";

            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    using (StreamReader sr = new StreamReader(System.IO.File.OpenRead(openFileDialog1.FileName)))
                    {
                        sr.Dispose();
                        sr.Close();
                        return (openFileDialog1.FileName);
                    }
                }
                catch (System.IO.IOException)
                {
                    user_hinweis("export_fehler");
                    return ("false");
                }
            }
            else return ("false");
        }
        #endregion
        #endregion

        #region Vom Windows Form-Designer generierter Code

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposing the designer's component container also disposes serialPort_scope, which was
        /// created inside it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Besides layout, this wires the events the logic depends on: DataReceived, both export
        /// buttons to export_data (told apart by button name), the function list through MouseUp,
        /// the integration box through TextChanged, LostFocus and MouseLeave, and the form's Load
        /// and FormClosing.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series2 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(scope_Spektrum_GUI));
            this.serialPort_scope = new System.IO.Ports.SerialPort(this.components);
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.live_messung = new System.Windows.Forms.TabPage();
            this.lbl_anzahl_importierte_messungen_progressbar = new System.Windows.Forms.Label();
            this.progressBar_importierteMessungen = new System.Windows.Forms.ProgressBar();
            this.lbl_show_in_Chart_wirkfunktionName = new System.Windows.Forms.Label();
            this.lbl_show_in_Chart_addCounts = new System.Windows.Forms.Label();
            this.lbl_show_in_Chart_aussteuerung = new System.Windows.Forms.Label();
            this.lbl_show_in_Chart_maxCounts = new System.Windows.Forms.Label();
            this.lbl_show_in_Chart_anzahlImportierteMessungen = new System.Windows.Forms.Label();
            this.lbl_show_in_Chart_messModus = new System.Windows.Forms.Label();
            this.lbl_show_in_Chart_kalibFaktor = new System.Windows.Forms.Label();
            this.lbl_show_in_Chart_t_Int = new System.Windows.Forms.Label();
            this.lbl_show_in_Chart_deltaLambda = new System.Windows.Forms.Label();
            this.groupBox_kommentar = new System.Windows.Forms.GroupBox();
            this.textBox_kommentar = new System.Windows.Forms.TextBox();
            this.btn_export_measurements = new System.Windows.Forms.Button();
            this.btn_export_measurement = new System.Windows.Forms.Button();
            this.groupBox_messergebnisse = new System.Windows.Forms.GroupBox();
            this.lbl_E_GES = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lbl_E_UVC = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label_E_ges = new System.Windows.Forms.Label();
            this.lbl_E_VIS = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lbl_E_UVB = new System.Windows.Forms.Label();
            this.lbl_E_UVA = new System.Windows.Forms.Label();
            this.groupBox_einstellungen = new System.Windows.Forms.GroupBox();
            this.btn_messung_abbrechen = new System.Windows.Forms.Button();
            this.groupBox_messModus = new System.Windows.Forms.GroupBox();
            this.checkBox_modus_kalibrierung = new System.Windows.Forms.CheckBox();
            this.checkBox_modus_rohdaten = new System.Windows.Forms.CheckBox();
            this.btn_start_dark_messungen = new System.Windows.Forms.Button();
            this.btn_start_light_messungen = new System.Windows.Forms.Button();
            this.checkedListBox_WFs = new System.Windows.Forms.CheckedListBox();
            this.groupBox_integrationszeit = new System.Windows.Forms.GroupBox();
            this.lbl_t_Int_hinweis = new System.Windows.Forms.Label();
            this.textBox_Integrationszeit = new System.Windows.Forms.TextBox();
            this.label_ms = new System.Windows.Forms.Label();
            this.groupBox_gain = new System.Windows.Forms.GroupBox();
            this.checkBox_lowGain = new System.Windows.Forms.CheckBox();
            this.checkBox_highGain = new System.Windows.Forms.CheckBox();
            this.groupBox_dunkelstrom = new System.Windows.Forms.GroupBox();
            this.checkBox_dark_ohne = new System.Windows.Forms.CheckBox();
            this.checkBox_dark_manuell = new System.Windows.Forms.CheckBox();
            this.checkBox_dark_auto = new System.Windows.Forms.CheckBox();
            this.groupBox_mittelungen = new System.Windows.Forms.GroupBox();
            this.textBox_anzahl_messungen = new System.Windows.Forms.TextBox();
            this.chart2 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.tabControl1.SuspendLayout();
            this.live_messung.SuspendLayout();
            this.groupBox_kommentar.SuspendLayout();
            this.groupBox_messergebnisse.SuspendLayout();
            this.groupBox_einstellungen.SuspendLayout();
            this.groupBox_messModus.SuspendLayout();
            this.groupBox_integrationszeit.SuspendLayout();
            this.groupBox_gain.SuspendLayout();
            this.groupBox_dunkelstrom.SuspendLayout();
            this.groupBox_mittelungen.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chart2)).BeginInit();
            this.SuspendLayout();
            // 
            // serialPort_scope
            // 
            this.serialPort_scope.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.serialPort_scope_DataReceived);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.live_messung);
            this.tabControl1.Location = new System.Drawing.Point(0, 3);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1032, 723);
            this.tabControl1.TabIndex = 4;
            this.tabControl1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tabControl1_KeyDown);
            // 
            // live_messung
            // 
            this.live_messung.Controls.Add(this.lbl_anzahl_importierte_messungen_progressbar);
            this.live_messung.Controls.Add(this.progressBar_importierteMessungen);
            this.live_messung.Controls.Add(this.lbl_show_in_Chart_wirkfunktionName);
            this.live_messung.Controls.Add(this.lbl_show_in_Chart_addCounts);
            this.live_messung.Controls.Add(this.lbl_show_in_Chart_aussteuerung);
            this.live_messung.Controls.Add(this.lbl_show_in_Chart_maxCounts);
            this.live_messung.Controls.Add(this.lbl_show_in_Chart_anzahlImportierteMessungen);
            this.live_messung.Controls.Add(this.lbl_show_in_Chart_messModus);
            this.live_messung.Controls.Add(this.lbl_show_in_Chart_kalibFaktor);
            this.live_messung.Controls.Add(this.lbl_show_in_Chart_t_Int);
            this.live_messung.Controls.Add(this.lbl_show_in_Chart_deltaLambda);
            this.live_messung.Controls.Add(this.groupBox_kommentar);
            this.live_messung.Controls.Add(this.btn_export_measurements);
            this.live_messung.Controls.Add(this.btn_export_measurement);
            this.live_messung.Controls.Add(this.groupBox_messergebnisse);
            this.live_messung.Controls.Add(this.groupBox_einstellungen);
            this.live_messung.Controls.Add(this.chart2);
            this.live_messung.Location = new System.Drawing.Point(4, 22);
            this.live_messung.Name = "live_messung";
            this.live_messung.Padding = new System.Windows.Forms.Padding(3);
            this.live_messung.Size = new System.Drawing.Size(1024, 697);
            this.live_messung.TabIndex = 1;
            this.live_messung.Text = "LIVE-Messung";
            this.live_messung.UseVisualStyleBackColor = true;
            // 
            // lbl_anzahl_importierte_messungen_progressbar
            // 
            this.lbl_anzahl_importierte_messungen_progressbar.AutoSize = true;
            this.lbl_anzahl_importierte_messungen_progressbar.Location = new System.Drawing.Point(491, 536);
            this.lbl_anzahl_importierte_messungen_progressbar.Name = "lbl_anzahl_importierte_messungen_progressbar";
            this.lbl_anzahl_importierte_messungen_progressbar.Size = new System.Drawing.Size(57, 13);
            this.lbl_anzahl_importierte_messungen_progressbar.TabIndex = 147;
            this.lbl_anzahl_importierte_messungen_progressbar.Text = "[ 0 / 100 ] ";
            this.lbl_anzahl_importierte_messungen_progressbar.Visible = false;
            // 
            // progressBar_importierteMessungen
            // 
            this.progressBar_importierteMessungen.Location = new System.Drawing.Point(8, 529);
            this.progressBar_importierteMessungen.Name = "progressBar_importierteMessungen";
            this.progressBar_importierteMessungen.Size = new System.Drawing.Size(1009, 24);
            this.progressBar_importierteMessungen.TabIndex = 146;
            this.progressBar_importierteMessungen.Visible = false;
            // 
            // lbl_show_in_Chart_wirkfunktionName
            // 
            this.lbl_show_in_Chart_wirkfunktionName.BackColor = System.Drawing.Color.Transparent;
            this.lbl_show_in_Chart_wirkfunktionName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_show_in_Chart_wirkfunktionName.ForeColor = System.Drawing.SystemColors.ButtonShadow;
            this.lbl_show_in_Chart_wirkfunktionName.Location = new System.Drawing.Point(667, 67);
            this.lbl_show_in_Chart_wirkfunktionName.Name = "lbl_show_in_Chart_wirkfunktionName";
            this.lbl_show_in_Chart_wirkfunktionName.Size = new System.Drawing.Size(350, 16);
            this.lbl_show_in_Chart_wirkfunktionName.TabIndex = 144;
            this.lbl_show_in_Chart_wirkfunktionName.Text = "WF in Messung: ";
            this.lbl_show_in_Chart_wirkfunktionName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_show_in_Chart_addCounts
            // 
            this.lbl_show_in_Chart_addCounts.BackColor = System.Drawing.Color.Transparent;
            this.lbl_show_in_Chart_addCounts.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_show_in_Chart_addCounts.ForeColor = System.Drawing.SystemColors.ButtonShadow;
            this.lbl_show_in_Chart_addCounts.Location = new System.Drawing.Point(667, 115);
            this.lbl_show_in_Chart_addCounts.Name = "lbl_show_in_Chart_addCounts";
            this.lbl_show_in_Chart_addCounts.Size = new System.Drawing.Size(350, 16);
            this.lbl_show_in_Chart_addCounts.TabIndex = 143;
            this.lbl_show_in_Chart_addCounts.Text = "Add Counts: ";
            this.lbl_show_in_Chart_addCounts.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_show_in_Chart_aussteuerung
            // 
            this.lbl_show_in_Chart_aussteuerung.BackColor = System.Drawing.Color.Transparent;
            this.lbl_show_in_Chart_aussteuerung.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_show_in_Chart_aussteuerung.ForeColor = System.Drawing.SystemColors.ButtonShadow;
            this.lbl_show_in_Chart_aussteuerung.Location = new System.Drawing.Point(667, 3);
            this.lbl_show_in_Chart_aussteuerung.Name = "lbl_show_in_Chart_aussteuerung";
            this.lbl_show_in_Chart_aussteuerung.Size = new System.Drawing.Size(350, 16);
            this.lbl_show_in_Chart_aussteuerung.TabIndex = 143;
            this.lbl_show_in_Chart_aussteuerung.Text = "Aussteuerung: ";
            this.lbl_show_in_Chart_aussteuerung.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_show_in_Chart_maxCounts
            // 
            this.lbl_show_in_Chart_maxCounts.BackColor = System.Drawing.Color.Transparent;
            this.lbl_show_in_Chart_maxCounts.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_show_in_Chart_maxCounts.ForeColor = System.Drawing.SystemColors.ButtonShadow;
            this.lbl_show_in_Chart_maxCounts.Location = new System.Drawing.Point(667, 131);
            this.lbl_show_in_Chart_maxCounts.Name = "lbl_show_in_Chart_maxCounts";
            this.lbl_show_in_Chart_maxCounts.Size = new System.Drawing.Size(350, 16);
            this.lbl_show_in_Chart_maxCounts.TabIndex = 143;
            this.lbl_show_in_Chart_maxCounts.Text = "Max Counts: ";
            this.lbl_show_in_Chart_maxCounts.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_show_in_Chart_anzahlImportierteMessungen
            // 
            this.lbl_show_in_Chart_anzahlImportierteMessungen.BackColor = System.Drawing.Color.Transparent;
            this.lbl_show_in_Chart_anzahlImportierteMessungen.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_show_in_Chart_anzahlImportierteMessungen.ForeColor = System.Drawing.SystemColors.ButtonShadow;
            this.lbl_show_in_Chart_anzahlImportierteMessungen.Location = new System.Drawing.Point(667, 35);
            this.lbl_show_in_Chart_anzahlImportierteMessungen.Name = "lbl_show_in_Chart_anzahlImportierteMessungen";
            this.lbl_show_in_Chart_anzahlImportierteMessungen.Size = new System.Drawing.Size(350, 16);
            this.lbl_show_in_Chart_anzahlImportierteMessungen.TabIndex = 143;
            this.lbl_show_in_Chart_anzahlImportierteMessungen.Text = "Importierte Messungen: ";
            this.lbl_show_in_Chart_anzahlImportierteMessungen.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_show_in_Chart_messModus
            // 
            this.lbl_show_in_Chart_messModus.BackColor = System.Drawing.Color.Transparent;
            this.lbl_show_in_Chart_messModus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_show_in_Chart_messModus.ForeColor = System.Drawing.SystemColors.ButtonShadow;
            this.lbl_show_in_Chart_messModus.Location = new System.Drawing.Point(667, 51);
            this.lbl_show_in_Chart_messModus.Name = "lbl_show_in_Chart_messModus";
            this.lbl_show_in_Chart_messModus.Size = new System.Drawing.Size(350, 16);
            this.lbl_show_in_Chart_messModus.TabIndex = 143;
            this.lbl_show_in_Chart_messModus.Text = "Mess-Modus: ";
            this.lbl_show_in_Chart_messModus.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_show_in_Chart_kalibFaktor
            // 
            this.lbl_show_in_Chart_kalibFaktor.BackColor = System.Drawing.Color.Transparent;
            this.lbl_show_in_Chart_kalibFaktor.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_show_in_Chart_kalibFaktor.ForeColor = System.Drawing.SystemColors.ButtonShadow;
            this.lbl_show_in_Chart_kalibFaktor.Location = new System.Drawing.Point(667, 99);
            this.lbl_show_in_Chart_kalibFaktor.Name = "lbl_show_in_Chart_kalibFaktor";
            this.lbl_show_in_Chart_kalibFaktor.Size = new System.Drawing.Size(350, 16);
            this.lbl_show_in_Chart_kalibFaktor.TabIndex = 143;
            this.lbl_show_in_Chart_kalibFaktor.Text = "Kalibrier Faktor: ";
            this.lbl_show_in_Chart_kalibFaktor.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_show_in_Chart_t_Int
            // 
            this.lbl_show_in_Chart_t_Int.BackColor = System.Drawing.Color.Transparent;
            this.lbl_show_in_Chart_t_Int.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_show_in_Chart_t_Int.ForeColor = System.Drawing.SystemColors.ButtonShadow;
            this.lbl_show_in_Chart_t_Int.Location = new System.Drawing.Point(667, 19);
            this.lbl_show_in_Chart_t_Int.Name = "lbl_show_in_Chart_t_Int";
            this.lbl_show_in_Chart_t_Int.Size = new System.Drawing.Size(350, 16);
            this.lbl_show_in_Chart_t_Int.TabIndex = 143;
            this.lbl_show_in_Chart_t_Int.Text = "Integrationszeit: ";
            this.lbl_show_in_Chart_t_Int.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_show_in_Chart_deltaLambda
            // 
            this.lbl_show_in_Chart_deltaLambda.BackColor = System.Drawing.Color.Transparent;
            this.lbl_show_in_Chart_deltaLambda.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_show_in_Chart_deltaLambda.ForeColor = System.Drawing.SystemColors.ButtonShadow;
            this.lbl_show_in_Chart_deltaLambda.Location = new System.Drawing.Point(667, 83);
            this.lbl_show_in_Chart_deltaLambda.Name = "lbl_show_in_Chart_deltaLambda";
            this.lbl_show_in_Chart_deltaLambda.Size = new System.Drawing.Size(350, 16);
            this.lbl_show_in_Chart_deltaLambda.TabIndex = 143;
            this.lbl_show_in_Chart_deltaLambda.Text = "Delta Lambda: ";
            this.lbl_show_in_Chart_deltaLambda.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // groupBox_kommentar
            // 
            this.groupBox_kommentar.Controls.Add(this.textBox_kommentar);
            this.groupBox_kommentar.Location = new System.Drawing.Point(650, 555);
            this.groupBox_kommentar.Name = "groupBox_kommentar";
            this.groupBox_kommentar.Size = new System.Drawing.Size(94, 113);
            this.groupBox_kommentar.TabIndex = 139;
            this.groupBox_kommentar.TabStop = false;
            this.groupBox_kommentar.Text = "Kommentar";
            // 
            // textBox_kommentar
            // 
            this.textBox_kommentar.Location = new System.Drawing.Point(6, 19);
            this.textBox_kommentar.Multiline = true;
            this.textBox_kommentar.Name = "textBox_kommentar";
            this.textBox_kommentar.Size = new System.Drawing.Size(82, 84);
            this.textBox_kommentar.TabIndex = 0;
            // 
            // btn_export_measurements
            // 
            this.btn_export_measurements.Enabled = false;
            this.btn_export_measurements.Location = new System.Drawing.Point(520, 671);
            this.btn_export_measurements.Name = "btn_export_measurements";
            this.btn_export_measurements.Size = new System.Drawing.Size(500, 22);
            this.btn_export_measurements.TabIndex = 15;
            this.btn_export_measurements.Text = "Alle Messungen exportieren";
            this.btn_export_measurements.UseVisualStyleBackColor = true;
            this.btn_export_measurements.Click += new System.EventHandler(this.export_data);
            // 
            // btn_export_measurement
            // 
            this.btn_export_measurement.Enabled = false;
            this.btn_export_measurement.Location = new System.Drawing.Point(8, 671);
            this.btn_export_measurement.Name = "btn_export_measurement";
            this.btn_export_measurement.Size = new System.Drawing.Size(500, 22);
            this.btn_export_measurement.TabIndex = 15;
            this.btn_export_measurement.Text = "Einzel-Messung exportieren";
            this.btn_export_measurement.UseVisualStyleBackColor = true;
            this.btn_export_measurement.Click += new System.EventHandler(this.export_data);
            // 
            // groupBox_messergebnisse
            // 
            this.groupBox_messergebnisse.Controls.Add(this.lbl_E_GES);
            this.groupBox_messergebnisse.Controls.Add(this.label4);
            this.groupBox_messergebnisse.Controls.Add(this.lbl_E_UVC);
            this.groupBox_messergebnisse.Controls.Add(this.label3);
            this.groupBox_messergebnisse.Controls.Add(this.label2);
            this.groupBox_messergebnisse.Controls.Add(this.label_E_ges);
            this.groupBox_messergebnisse.Controls.Add(this.lbl_E_VIS);
            this.groupBox_messergebnisse.Controls.Add(this.label1);
            this.groupBox_messergebnisse.Controls.Add(this.lbl_E_UVB);
            this.groupBox_messergebnisse.Controls.Add(this.lbl_E_UVA);
            this.groupBox_messergebnisse.Location = new System.Drawing.Point(750, 555);
            this.groupBox_messergebnisse.Name = "groupBox_messergebnisse";
            this.groupBox_messergebnisse.Size = new System.Drawing.Size(270, 113);
            this.groupBox_messergebnisse.TabIndex = 14;
            this.groupBox_messergebnisse.TabStop = false;
            this.groupBox_messergebnisse.Text = "Messergebnis";
            // 
            // lbl_E_GES
            // 
            this.lbl_E_GES.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_E_GES.Location = new System.Drawing.Point(121, 12);
            this.lbl_E_GES.Name = "lbl_E_GES";
            this.lbl_E_GES.Size = new System.Drawing.Size(147, 20);
            this.lbl_E_GES.TabIndex = 9;
            this.lbl_E_GES.Text = "-,-- mW/cm²";
            this.lbl_E_GES.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(4, 92);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(120, 20);
            this.label4.TabIndex = 12;
            this.label4.Text = "UVC (240-280nm) : ";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_E_UVC
            // 
            this.lbl_E_UVC.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_E_UVC.Location = new System.Drawing.Point(127, 92);
            this.lbl_E_UVC.Name = "lbl_E_UVC";
            this.lbl_E_UVC.Size = new System.Drawing.Size(141, 20);
            this.lbl_E_UVC.TabIndex = 12;
            this.lbl_E_UVC.Text = "-,-- mW/cm²";
            this.lbl_E_UVC.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(4, 32);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(120, 20);
            this.label3.TabIndex = 10;
            this.label3.Text = "VIS (400-480nm) :";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(4, 72);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(120, 20);
            this.label2.TabIndex = 13;
            this.label2.Text = "UVB (280-315nm) :";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_E_ges
            // 
            this.label_E_ges.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_E_ges.Location = new System.Drawing.Point(4, 12);
            this.label_E_ges.Name = "label_E_ges";
            this.label_E_ges.Size = new System.Drawing.Size(120, 20);
            this.label_E_ges.TabIndex = 9;
            this.label_E_ges.Text = "GES (240-480nm) :";
            this.label_E_ges.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_E_VIS
            // 
            this.lbl_E_VIS.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_E_VIS.Location = new System.Drawing.Point(124, 32);
            this.lbl_E_VIS.Name = "lbl_E_VIS";
            this.lbl_E_VIS.Size = new System.Drawing.Size(144, 20);
            this.lbl_E_VIS.TabIndex = 10;
            this.lbl_E_VIS.Text = "-,-- mW/cm²";
            this.lbl_E_VIS.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(4, 52);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(120, 20);
            this.label1.TabIndex = 11;
            this.label1.Text = "UVA (315-400nm) : ";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_E_UVB
            // 
            this.lbl_E_UVB.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_E_UVB.Location = new System.Drawing.Point(124, 72);
            this.lbl_E_UVB.Name = "lbl_E_UVB";
            this.lbl_E_UVB.Size = new System.Drawing.Size(144, 20);
            this.lbl_E_UVB.TabIndex = 13;
            this.lbl_E_UVB.Text = "-,-- mW/cm²";
            this.lbl_E_UVB.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_E_UVA
            // 
            this.lbl_E_UVA.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_E_UVA.Location = new System.Drawing.Point(124, 52);
            this.lbl_E_UVA.Name = "lbl_E_UVA";
            this.lbl_E_UVA.Size = new System.Drawing.Size(144, 20);
            this.lbl_E_UVA.TabIndex = 11;
            this.lbl_E_UVA.Text = "-,-- mW/cm²";
            this.lbl_E_UVA.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // groupBox_einstellungen
            // 
            this.groupBox_einstellungen.Controls.Add(this.btn_messung_abbrechen);
            this.groupBox_einstellungen.Controls.Add(this.groupBox_messModus);
            this.groupBox_einstellungen.Controls.Add(this.btn_start_dark_messungen);
            this.groupBox_einstellungen.Controls.Add(this.btn_start_light_messungen);
            this.groupBox_einstellungen.Controls.Add(this.checkedListBox_WFs);
            this.groupBox_einstellungen.Controls.Add(this.groupBox_integrationszeit);
            this.groupBox_einstellungen.Controls.Add(this.groupBox_gain);
            this.groupBox_einstellungen.Controls.Add(this.groupBox_dunkelstrom);
            this.groupBox_einstellungen.Controls.Add(this.groupBox_mittelungen);
            this.groupBox_einstellungen.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.groupBox_einstellungen.Location = new System.Drawing.Point(8, 555);
            this.groupBox_einstellungen.Name = "groupBox_einstellungen";
            this.groupBox_einstellungen.Size = new System.Drawing.Size(636, 113);
            this.groupBox_einstellungen.TabIndex = 3;
            this.groupBox_einstellungen.TabStop = false;
            this.groupBox_einstellungen.Text = "Einstellungen";
            // 
            // btn_messung_abbrechen
            // 
            this.btn_messung_abbrechen.BackColor = System.Drawing.Color.Yellow;
            this.btn_messung_abbrechen.Enabled = false;
            this.btn_messung_abbrechen.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_messung_abbrechen.Location = new System.Drawing.Point(153, 81);
            this.btn_messung_abbrechen.Name = "btn_messung_abbrechen";
            this.btn_messung_abbrechen.Size = new System.Drawing.Size(93, 22);
            this.btn_messung_abbrechen.TabIndex = 126;
            this.btn_messung_abbrechen.Text = "Abbrechen";
            this.btn_messung_abbrechen.UseVisualStyleBackColor = false;
            this.btn_messung_abbrechen.Click += new System.EventHandler(this.btn_messung_abbrechen_Click);
            // 
            // groupBox_messModus
            // 
            this.groupBox_messModus.Controls.Add(this.checkBox_modus_kalibrierung);
            this.groupBox_messModus.Controls.Add(this.checkBox_modus_rohdaten);
            this.groupBox_messModus.Location = new System.Drawing.Point(295, 19);
            this.groupBox_messModus.Name = "groupBox_messModus";
            this.groupBox_messModus.Size = new System.Drawing.Size(111, 58);
            this.groupBox_messModus.TabIndex = 125;
            this.groupBox_messModus.TabStop = false;
            this.groupBox_messModus.Text = "Modus";
            // 
            // checkBox_modus_kalibrierung
            // 
            this.checkBox_modus_kalibrierung.AutoSize = true;
            this.checkBox_modus_kalibrierung.Checked = true;
            this.checkBox_modus_kalibrierung.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_modus_kalibrierung.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBox_modus_kalibrierung.Location = new System.Drawing.Point(6, 12);
            this.checkBox_modus_kalibrierung.Name = "checkBox_modus_kalibrierung";
            this.checkBox_modus_kalibrierung.Size = new System.Drawing.Size(84, 22);
            this.checkBox_modus_kalibrierung.TabIndex = 17;
            this.checkBox_modus_kalibrierung.Text = "Kalibriert";
            this.checkBox_modus_kalibrierung.UseVisualStyleBackColor = true;
            this.checkBox_modus_kalibrierung.Click += new System.EventHandler(this.checkBox_Kalibrierung_Click);
            // 
            // checkBox_modus_rohdaten
            // 
            this.checkBox_modus_rohdaten.AutoSize = true;
            this.checkBox_modus_rohdaten.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBox_modus_rohdaten.Location = new System.Drawing.Point(6, 31);
            this.checkBox_modus_rohdaten.Name = "checkBox_modus_rohdaten";
            this.checkBox_modus_rohdaten.Size = new System.Drawing.Size(91, 22);
            this.checkBox_modus_rohdaten.TabIndex = 16;
            this.checkBox_modus_rohdaten.Text = "Rohdaten";
            this.checkBox_modus_rohdaten.UseVisualStyleBackColor = true;
            this.checkBox_modus_rohdaten.Click += new System.EventHandler(this.checkBox_Rohdaten_Click);
            // 
            // btn_start_dark_messungen
            // 
            this.btn_start_dark_messungen.Enabled = false;
            this.btn_start_dark_messungen.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_start_dark_messungen.Location = new System.Drawing.Point(5, 81);
            this.btn_start_dark_messungen.Name = "btn_start_dark_messungen";
            this.btn_start_dark_messungen.Size = new System.Drawing.Size(142, 22);
            this.btn_start_dark_messungen.TabIndex = 19;
            this.btn_start_dark_messungen.Text = "Dunkelmessung";
            this.btn_start_dark_messungen.UseVisualStyleBackColor = true;
            this.btn_start_dark_messungen.Click += new System.EventHandler(this.btn_start_dark_messungen_Click);
            // 
            // btn_start_light_messungen
            // 
            this.btn_start_light_messungen.BackColor = System.Drawing.Color.Lime;
            this.btn_start_light_messungen.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_start_light_messungen.Location = new System.Drawing.Point(252, 81);
            this.btn_start_light_messungen.Name = "btn_start_light_messungen";
            this.btn_start_light_messungen.Size = new System.Drawing.Size(153, 22);
            this.btn_start_light_messungen.TabIndex = 1;
            this.btn_start_light_messungen.Text = "Messung starten";
            this.btn_start_light_messungen.UseVisualStyleBackColor = false;
            this.btn_start_light_messungen.Click += new System.EventHandler(this.btn_start_light_messungen_Click);
            // 
            // checkedListBox_WFs
            // 
            this.checkedListBox_WFs.CheckOnClick = true;
            this.checkedListBox_WFs.Enabled = false;
            this.checkedListBox_WFs.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkedListBox_WFs.FormattingEnabled = true;
            this.checkedListBox_WFs.Items.AddRange(new object[] {
            "WF 1: *",
            "WF 2: *",
            "WF 3: *",
            "WF 4: *",
            "WF 5: *",
            "WF 6: *"});
            this.checkedListBox_WFs.Location = new System.Drawing.Point(507, 13);
            this.checkedListBox_WFs.Name = "checkedListBox_WFs";
            this.checkedListBox_WFs.Size = new System.Drawing.Size(122, 94);
            this.checkedListBox_WFs.TabIndex = 123;
            this.checkedListBox_WFs.MouseUp += new System.Windows.Forms.MouseEventHandler(this.checkedListBox_WFs_MouseClick);
            // 
            // groupBox_integrationszeit
            // 
            this.groupBox_integrationszeit.Controls.Add(this.lbl_t_Int_hinweis);
            this.groupBox_integrationszeit.Controls.Add(this.textBox_Integrationszeit);
            this.groupBox_integrationszeit.Controls.Add(this.label_ms);
            this.groupBox_integrationszeit.Location = new System.Drawing.Point(6, 19);
            this.groupBox_integrationszeit.Name = "groupBox_integrationszeit";
            this.groupBox_integrationszeit.Size = new System.Drawing.Size(102, 58);
            this.groupBox_integrationszeit.TabIndex = 19;
            this.groupBox_integrationszeit.TabStop = false;
            this.groupBox_integrationszeit.Text = "Integrationszeit";
            // 
            // lbl_t_Int_hinweis
            // 
            this.lbl_t_Int_hinweis.AutoSize = true;
            this.lbl_t_Int_hinweis.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_t_Int_hinweis.ForeColor = System.Drawing.Color.Red;
            this.lbl_t_Int_hinweis.Location = new System.Drawing.Point(1, 44);
            this.lbl_t_Int_hinweis.Name = "lbl_t_Int_hinweis";
            this.lbl_t_Int_hinweis.Size = new System.Drawing.Size(98, 12);
            this.lbl_t_Int_hinweis.TabIndex = 21;
            this.lbl_t_Int_hinweis.Text = "Wert wurde angepasst";
            this.lbl_t_Int_hinweis.Visible = false;
            // 
            // textBox_Integrationszeit
            // 
            this.textBox_Integrationszeit.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_Integrationszeit.Location = new System.Drawing.Point(6, 20);
            this.textBox_Integrationszeit.Name = "textBox_Integrationszeit";
            this.textBox_Integrationszeit.Size = new System.Drawing.Size(68, 24);
            this.textBox_Integrationszeit.TabIndex = 17;
            this.textBox_Integrationszeit.Text = "100";
            this.textBox_Integrationszeit.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBox_Integrationszeit.TextChanged += new System.EventHandler(this.textBox_Integrationszeit_TextChanged);
            this.textBox_Integrationszeit.LostFocus += new System.EventHandler(this.textBox_Integrationszeit_LostFocus);
            this.textBox_Integrationszeit.MouseLeave += new System.EventHandler(this.textBox_Integrationszeit_MouseLeave);
            // 
            // label_ms
            // 
            this.label_ms.AutoSize = true;
            this.label_ms.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_ms.Location = new System.Drawing.Point(71, 23);
            this.label_ms.Name = "label_ms";
            this.label_ms.Size = new System.Drawing.Size(31, 18);
            this.label_ms.TabIndex = 20;
            this.label_ms.Text = "ms";
            // 
            // groupBox_gain
            // 
            this.groupBox_gain.Controls.Add(this.checkBox_lowGain);
            this.groupBox_gain.Controls.Add(this.checkBox_highGain);
            this.groupBox_gain.Location = new System.Drawing.Point(114, 19);
            this.groupBox_gain.Name = "groupBox_gain";
            this.groupBox_gain.Size = new System.Drawing.Size(93, 58);
            this.groupBox_gain.TabIndex = 16;
            this.groupBox_gain.TabStop = false;
            this.groupBox_gain.Text = "Verstärkung";
            // 
            // checkBox_lowGain
            // 
            this.checkBox_lowGain.AutoSize = true;
            this.checkBox_lowGain.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBox_lowGain.Location = new System.Drawing.Point(6, 34);
            this.checkBox_lowGain.Name = "checkBox_lowGain";
            this.checkBox_lowGain.Size = new System.Drawing.Size(90, 22);
            this.checkBox_lowGain.TabIndex = 15;
            this.checkBox_lowGain.Text = "Low Gain";
            this.checkBox_lowGain.UseVisualStyleBackColor = true;
            this.checkBox_lowGain.CheckedChanged += new System.EventHandler(this.checkBox_lowGain_CheckedChanged);
            // 
            // checkBox_highGain
            // 
            this.checkBox_highGain.AutoSize = true;
            this.checkBox_highGain.Checked = true;
            this.checkBox_highGain.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_highGain.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBox_highGain.Location = new System.Drawing.Point(6, 15);
            this.checkBox_highGain.Name = "checkBox_highGain";
            this.checkBox_highGain.Size = new System.Drawing.Size(92, 22);
            this.checkBox_highGain.TabIndex = 15;
            this.checkBox_highGain.Text = "High Gain";
            this.checkBox_highGain.UseVisualStyleBackColor = true;
            this.checkBox_highGain.CheckedChanged += new System.EventHandler(this.checkBox_highGain_CheckedChanged);
            // 
            // groupBox_dunkelstrom
            // 
            this.groupBox_dunkelstrom.Controls.Add(this.checkBox_dark_ohne);
            this.groupBox_dunkelstrom.Controls.Add(this.checkBox_dark_manuell);
            this.groupBox_dunkelstrom.Controls.Add(this.checkBox_dark_auto);
            this.groupBox_dunkelstrom.Location = new System.Drawing.Point(412, 19);
            this.groupBox_dunkelstrom.Name = "groupBox_dunkelstrom";
            this.groupBox_dunkelstrom.Size = new System.Drawing.Size(89, 84);
            this.groupBox_dunkelstrom.TabIndex = 16;
            this.groupBox_dunkelstrom.TabStop = false;
            this.groupBox_dunkelstrom.Text = "Dunkelstrom";
            // 
            // checkBox_dark_ohne
            // 
            this.checkBox_dark_ohne.AutoSize = true;
            this.checkBox_dark_ohne.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBox_dark_ohne.Location = new System.Drawing.Point(6, 62);
            this.checkBox_dark_ohne.Name = "checkBox_dark_ohne";
            this.checkBox_dark_ohne.Size = new System.Drawing.Size(63, 22);
            this.checkBox_dark_ohne.TabIndex = 15;
            this.checkBox_dark_ohne.Text = "Ohne";
            this.checkBox_dark_ohne.UseVisualStyleBackColor = true;
            this.checkBox_dark_ohne.Click += new System.EventHandler(this.checkBox_dark_ohne_Click);
            // 
            // checkBox_dark_manuell
            // 
            this.checkBox_dark_manuell.AutoSize = true;
            this.checkBox_dark_manuell.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBox_dark_manuell.Location = new System.Drawing.Point(6, 38);
            this.checkBox_dark_manuell.Name = "checkBox_dark_manuell";
            this.checkBox_dark_manuell.Size = new System.Drawing.Size(78, 22);
            this.checkBox_dark_manuell.TabIndex = 15;
            this.checkBox_dark_manuell.Text = "Manuell";
            this.checkBox_dark_manuell.UseVisualStyleBackColor = true;
            this.checkBox_dark_manuell.Click += new System.EventHandler(this.checkBox_dark_manuell_Click);
            // 
            // checkBox_dark_auto
            // 
            this.checkBox_dark_auto.AutoSize = true;
            this.checkBox_dark_auto.Checked = true;
            this.checkBox_dark_auto.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_dark_auto.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBox_dark_auto.Location = new System.Drawing.Point(6, 15);
            this.checkBox_dark_auto.Name = "checkBox_dark_auto";
            this.checkBox_dark_auto.Size = new System.Drawing.Size(57, 22);
            this.checkBox_dark_auto.TabIndex = 15;
            this.checkBox_dark_auto.Text = "Auto";
            this.checkBox_dark_auto.UseVisualStyleBackColor = true;
            this.checkBox_dark_auto.Click += new System.EventHandler(this.checkBox_dark_auto_Click);
            // 
            // groupBox_mittelungen
            // 
            this.groupBox_mittelungen.Controls.Add(this.textBox_anzahl_messungen);
            this.groupBox_mittelungen.Location = new System.Drawing.Point(213, 19);
            this.groupBox_mittelungen.Name = "groupBox_mittelungen";
            this.groupBox_mittelungen.Size = new System.Drawing.Size(76, 58);
            this.groupBox_mittelungen.TabIndex = 6;
            this.groupBox_mittelungen.TabStop = false;
            this.groupBox_mittelungen.Text = "Mittelungen";
            // 
            // textBox_anzahl_messungen
            // 
            this.textBox_anzahl_messungen.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_anzahl_messungen.Location = new System.Drawing.Point(9, 18);
            this.textBox_anzahl_messungen.Name = "textBox_anzahl_messungen";
            this.textBox_anzahl_messungen.Size = new System.Drawing.Size(57, 31);
            this.textBox_anzahl_messungen.TabIndex = 0;
            this.textBox_anzahl_messungen.Text = "8";
            this.textBox_anzahl_messungen.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBox_anzahl_messungen.TextChanged += new System.EventHandler(this.textBox_anzahl_messungen_TextChanged);
            // 
            // chart2
            // 
            this.chart2.BackImageTransparentColor = System.Drawing.Color.White;
            this.chart2.BackSecondaryColor = System.Drawing.Color.White;
            chartArea1.Area3DStyle.Inclination = 0;
            chartArea1.Area3DStyle.LightStyle = System.Windows.Forms.DataVisualization.Charting.LightStyle.Realistic;
            chartArea1.Area3DStyle.Rotation = 0;
            chartArea1.AxisX.Interval = 36.5D;
            chartArea1.AxisX.MajorGrid.Enabled = false;
            chartArea1.AxisX.Maximum = 512D;
            chartArea1.AxisX.Minimum = 1D;
            chartArea1.AxisX.Title = "λ[nm]";
            chartArea1.AxisY.MajorGrid.Enabled = false;
            chartArea1.AxisY.Minimum = 0D;
            chartArea1.AxisY.Title = "E [mW/cm²/nm]";
            chartArea1.BackColor = System.Drawing.Color.White;
            chartArea1.BackImageAlignment = System.Windows.Forms.DataVisualization.Charting.ChartImageAlignmentStyle.Top;
            chartArea1.BackImageTransparentColor = System.Drawing.Color.White;
            chartArea1.BackSecondaryColor = System.Drawing.Color.White;
            chartArea1.Name = "ChartArea1";
            chartArea1.ShadowOffset = 500;
            this.chart2.ChartAreas.Add(chartArea1);
            this.chart2.Location = new System.Drawing.Point(-21, 0);
            this.chart2.Name = "chart2";
            series1.BackSecondaryColor = System.Drawing.Color.Transparent;
            series1.BorderColor = System.Drawing.Color.Transparent;
            series1.BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.NotSet;
            series1.ChartArea = "ChartArea1";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            series1.Name = "rohdaten_spektrum";
            series2.BackSecondaryColor = System.Drawing.Color.Transparent;
            series2.BorderColor = System.Drawing.Color.Transparent;
            series2.ChartArea = "ChartArea1";
            series2.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            series2.Color = System.Drawing.Color.Red;
            series2.Name = "dunkelstromLinie";
            this.chart2.Series.Add(series1);
            this.chart2.Series.Add(series2);
            this.chart2.Size = new System.Drawing.Size(1025, 549);
            this.chart2.TabIndex = 1;
            this.chart2.Text = "chart_scope_Spektrum";
            // 
            // scope_Spektrum_GUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1033, 730);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "scope_Spektrum_GUI";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Add-In LIVE - ";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.scope_Spektrum_GUI_FormClosing);
            this.Load += new System.EventHandler(this.scope_Spektrum_GUI_Load);
            this.tabControl1.ResumeLayout(false);
            this.live_messung.ResumeLayout(false);
            this.live_messung.PerformLayout();
            this.groupBox_kommentar.ResumeLayout(false);
            this.groupBox_kommentar.PerformLayout();
            this.groupBox_messergebnisse.ResumeLayout(false);
            this.groupBox_einstellungen.ResumeLayout(false);
            this.groupBox_messModus.ResumeLayout(false);
            this.groupBox_messModus.PerformLayout();
            this.groupBox_integrationszeit.ResumeLayout(false);
            this.groupBox_integrationszeit.PerformLayout();
            this.groupBox_gain.ResumeLayout(false);
            this.groupBox_gain.PerformLayout();
            this.groupBox_dunkelstrom.ResumeLayout(false);
            this.groupBox_dunkelstrom.PerformLayout();
            this.groupBox_mittelungen.ResumeLayout(false);
            this.groupBox_mittelungen.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chart2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Created inside the components container; port name and baud rate are set in openCOMport.
        /// </summary>
        private System.IO.Ports.SerialPort serialPort_scope;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage live_messung;
        /// <summary>
        /// Every plot uses the series named "rohdaten_spektrum"; chart area 0 carries the axes that
        /// set_chart_Style and the draw methods change.
        /// </summary>
        private System.Windows.Forms.DataVisualization.Charting.Chart chart2;
        private System.Windows.Forms.GroupBox groupBox_einstellungen;
        private System.Windows.Forms.Button btn_start_light_messungen;
        private System.Windows.Forms.GroupBox groupBox_mittelungen;
        /// <summary>
        /// Defaults to "8" averages; its group is disabled during a run, so its text stays fixed
        /// while the draw code parses it.
        /// </summary>
        private System.Windows.Forms.TextBox textBox_anzahl_messungen;
        private System.Windows.Forms.Label lbl_E_UVC;
        private System.Windows.Forms.Label lbl_E_UVB;
        private System.Windows.Forms.Label lbl_E_UVA;
        private System.Windows.Forms.Label lbl_E_GES;
        private System.Windows.Forms.Label lbl_E_VIS;
        private System.Windows.Forms.GroupBox groupBox_dunkelstrom;
        private System.Windows.Forms.CheckBox checkBox_dark_manuell;
        private System.Windows.Forms.CheckBox checkBox_dark_auto;
        /// <summary>
        /// Defaults to "100", which ladeStartWerte turns into t_Int "10".
        /// </summary>
        private System.Windows.Forms.TextBox textBox_Integrationszeit;
        private System.Windows.Forms.GroupBox groupBox_integrationszeit;
        private System.Windows.Forms.Label label_ms;
        private System.Windows.Forms.GroupBox groupBox_gain;
        private System.Windows.Forms.CheckBox checkBox_lowGain;
        private System.Windows.Forms.CheckBox checkBox_highGain;
        /// <summary>
        /// Starts with six placeholder items "WF 1: *" to "WF 6: *"; get_name_WF replaces the text
        /// of each item whose slot returned a name.
        /// </summary>
        private System.Windows.Forms.CheckedListBox checkedListBox_WFs;
        private System.Windows.Forms.Button btn_start_dark_messungen;
        private System.Windows.Forms.GroupBox groupBox_messModus;
        private System.Windows.Forms.CheckBox checkBox_modus_kalibrierung;
        private System.Windows.Forms.CheckBox checkBox_modus_rohdaten;
        private System.Windows.Forms.GroupBox groupBox_messergebnisse;
        private System.Windows.Forms.Button btn_export_measurement;
        private System.Windows.Forms.Button btn_messung_abbrechen;
        private System.Windows.Forms.CheckBox checkBox_dark_ohne;
        private System.Windows.Forms.GroupBox groupBox_kommentar;
        private System.Windows.Forms.TextBox textBox_kommentar;
        private System.Windows.Forms.Label lbl_show_in_Chart_t_Int;
        private System.Windows.Forms.Label lbl_show_in_Chart_deltaLambda;
        private System.Windows.Forms.Label lbl_show_in_Chart_addCounts;
        private System.Windows.Forms.Label lbl_show_in_Chart_aussteuerung;
        private System.Windows.Forms.Label lbl_show_in_Chart_maxCounts;
        private System.Windows.Forms.Label lbl_show_in_Chart_anzahlImportierteMessungen;
        private System.Windows.Forms.Label lbl_show_in_Chart_messModus;
        private System.Windows.Forms.Label lbl_show_in_Chart_kalibFaktor;
        private System.Windows.Forms.Label lbl_show_in_Chart_wirkfunktionName;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label_E_ges;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ProgressBar progressBar_importierteMessungen;
        private System.Windows.Forms.Button btn_export_measurements;
        private System.Windows.Forms.Label lbl_t_Int_hinweis;
        private System.Windows.Forms.Label lbl_anzahl_importierte_messungen_progressbar;
    }
}
