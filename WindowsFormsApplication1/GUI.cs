/*
 * Handles the serial link to the measuring device on this form: finding its port, requesting a
 * header or stored measurements, and collecting the reply. Each byte the device sends becomes
 * two-digit hex text ending in ';'. collectByteFromBoard counts those values into wholeString and
 * hands the finished set to formatting once the expected count is reached or a 0xFF terminator
 * arrives at a block boundary. The flags find_UV_PAD_flag and header decide how incoming bytes are
 * read. Three timers watch a data download: timer1 moves the progress bar, timer2 checks once that
 * data is flowing, and timer3 ends a transfer that takes too long. comPort_UV_pad must hold the
 * found port before either request is sent, and countBytesReceived is set to -1 before each
 * request.
 */
using System;
using System.IO.Ports;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace WindowsFormsApplication1
{
    public partial class GUI : Form
    {
        private Button btnExport_Markiert;
        private Button btn_EN;
        private Button btn_DE;
        private Button btnInfo;
        private Button btn_dateiImport;
        private TrackBar SpektrumRGB;
        /// <summary>
        /// Fifty public fields with the _Dosis suffix, one for each measurement number 1 to 10 and
        /// each of Ges, VIS, UVA, UVB, UVC. They are separate named fields rather than an array, so
        /// any code using them must name each one directly.
        /// </summary>
        public DataPoint mess1_Ges_Dosis;
        public DataPoint mess1_VIS_Dosis;
        public DataPoint mess1_UVA_Dosis;
        public DataPoint mess1_UVB_Dosis;
        public DataPoint mess1_UVC_Dosis;
        public DataPoint mess2_Ges_Dosis;
        public DataPoint mess2_VIS_Dosis;
        public DataPoint mess2_UVA_Dosis;
        public DataPoint mess2_UVB_Dosis;
        public DataPoint mess2_UVC_Dosis;
        public DataPoint mess3_Ges_Dosis;
        public DataPoint mess3_VIS_Dosis;
        public DataPoint mess3_UVA_Dosis;
        public DataPoint mess3_UVB_Dosis;
        public DataPoint mess3_UVC_Dosis;
        public DataPoint mess4_Ges_Dosis;
        public DataPoint mess4_VIS_Dosis;
        public DataPoint mess4_UVA_Dosis;
        public DataPoint mess4_UVB_Dosis;
        public DataPoint mess4_UVC_Dosis;
        public DataPoint mess5_Ges_Dosis;
        public DataPoint mess5_VIS_Dosis;
        public DataPoint mess5_UVA_Dosis;
        public DataPoint mess5_UVB_Dosis;
        public DataPoint mess5_UVC_Dosis;
        public DataPoint mess6_Ges_Dosis;
        public DataPoint mess6_VIS_Dosis;
        public DataPoint mess6_UVA_Dosis;
        public DataPoint mess6_UVB_Dosis;
        public DataPoint mess6_UVC_Dosis;
        public DataPoint mess7_Ges_Dosis;
        public DataPoint mess7_VIS_Dosis;
        public DataPoint mess7_UVA_Dosis;
        public DataPoint mess7_UVB_Dosis;
        public DataPoint mess7_UVC_Dosis;
        public DataPoint mess8_Ges_Dosis;
        public DataPoint mess8_VIS_Dosis;
        public DataPoint mess8_UVA_Dosis;
        public DataPoint mess8_UVB_Dosis;
        public DataPoint mess8_UVC_Dosis;
        public DataPoint mess9_Ges_Dosis;
        public DataPoint mess9_VIS_Dosis;
        public DataPoint mess9_UVA_Dosis;
        public DataPoint mess9_UVB_Dosis;
        public DataPoint mess9_UVC_Dosis;
        public DataPoint mess10_Ges_Dosis;
        public DataPoint mess10_VIS_Dosis;
        public DataPoint mess10_UVA_Dosis;
        public DataPoint mess10_UVB_Dosis;
        public DataPoint mess10_UVC_Dosis;
        /// <summary>
        /// The _Staerke set follows the same layout as the _Dosis set: measurements 1 to 10, each
        /// with Ges, VIS, UVA, UVB, UVC.
        /// </summary>
        public DataPoint mess1_Ges_Staerke;
        public DataPoint mess1_VIS_Staerke;
        public DataPoint mess1_UVA_Staerke;
        public DataPoint mess1_UVB_Staerke;
        public DataPoint mess1_UVC_Staerke;
        public DataPoint mess2_Ges_Staerke;
        public DataPoint mess2_VIS_Staerke;
        public DataPoint mess2_UVA_Staerke;
        public DataPoint mess2_UVB_Staerke;
        public DataPoint mess2_UVC_Staerke;
        public DataPoint mess3_Ges_Staerke;
        public DataPoint mess3_VIS_Staerke;
        public DataPoint mess3_UVA_Staerke;
        public DataPoint mess3_UVB_Staerke;
        public DataPoint mess3_UVC_Staerke;
        public DataPoint mess4_Ges_Staerke;
        public DataPoint mess4_VIS_Staerke;
        public DataPoint mess4_UVA_Staerke;
        public DataPoint mess4_UVB_Staerke;
        public DataPoint mess4_UVC_Staerke;
        public DataPoint mess5_Ges_Staerke;
        public DataPoint mess5_VIS_Staerke;
        public DataPoint mess5_UVA_Staerke;
        public DataPoint mess5_UVB_Staerke;
        public DataPoint mess5_UVC_Staerke;
        public DataPoint mess6_Ges_Staerke;
        public DataPoint mess6_VIS_Staerke;
        public DataPoint mess6_UVA_Staerke;
        public DataPoint mess6_UVB_Staerke;
        public DataPoint mess6_UVC_Staerke;
        public DataPoint mess7_Ges_Staerke;
        public DataPoint mess7_VIS_Staerke;
        public DataPoint mess7_UVA_Staerke;
        public DataPoint mess7_UVB_Staerke;
        public DataPoint mess7_UVC_Staerke;
        public DataPoint mess8_Ges_Staerke;
        public DataPoint mess8_VIS_Staerke;
        public DataPoint mess8_UVA_Staerke;
        public DataPoint mess8_UVB_Staerke;
        public DataPoint mess8_UVC_Staerke;
        public DataPoint mess9_Ges_Staerke;
        public DataPoint mess9_VIS_Staerke;
        public DataPoint mess9_UVA_Staerke;
        public DataPoint mess9_UVB_Staerke;
        public DataPoint mess9_UVC_Staerke;
        public DataPoint mess10_Ges_Staerke;
        public DataPoint mess10_VIS_Staerke;
        public DataPoint mess10_UVA_Staerke;
        public DataPoint mess10_UVB_Staerke;
        public DataPoint mess10_UVC_Staerke;
        private ComboBox comboBox_Spektralbereich;
        private Label lblSpektralbereich;
        private Label label_keineMessung;
        public TabControl tabControl1;

        //Meldung der einzelnen Messungen
        private int abweichungBerechnetFurMessung;
        private int merkerComboboxSelectedItem;

        //für Empfang
        private string hexString;


        

        private StatusStrip statusStrip1;
        private ToolStripStatusLabel toolStripStatuslbl_xAchse;
        /// <summary>
        /// Static, so one value is shared by every GUI instance and can be read without an
        /// instance.
        /// </summary>
        public static string kommentarUebergabe { get; set; }


        private void InitializeTimer1()
        {
            // A 1 ms interval makes the bar follow countBytesReceived as often as the timer can
            // tick, independent of how the serial data arrives.
            timer1.Interval = 1;
            // Removed first, so that a repeated download keeps one handler per timer.
            timer1.Tick -= IncreaseProgressBar;
            timer1.Tick += IncreaseProgressBar;
            timer1.Start();
        }

        private void InitializeTimer2()
        {
            // After 5 s the download is checked once for a minimum amount of data (see
            // TimeOut_NoData).
            timer2.Interval = 5000;
            timer2.Tick -= TimeOut_NoData;
            timer2.Tick += TimeOut_NoData;
            timer2.Start();
        }

        private void InitializeTimer3()
        {
            // Upper bound on the whole download. When it expires, FatalTimeOut ends the transfer
            // no matter how much has arrived.
            timer3.Interval = 40000;
            timer3.Tick -= FatalTimeOut;
            timer3.Tick += FatalTimeOut;
            timer3.Start();
        }

        private void IncreaseProgressBar(object sender, EventArgs e)
        {
            // Because countBytesReceived starts at -1, the bar shows 0 before any data arrives and
            // shows n after n values. ProgressBar.Value must stay between Minimum and Maximum, so
            // the bar's Maximum has to match the number of values expected.
            progressBar1.Value = countBytesReceived + 1;                //weil irgendetwas daran etwas faul ist und es einen Lag gibt
            updateStatusFußZeile(1);

            // Stopping here depends on the value landing exactly on Maximum.
            if (progressBar1.Value == progressBar1.Maximum)
            {
                timer1.Stop();                                          //Bedingung, wenn Balken gestoppt werden soll
                updateStatusFußZeile(3);
            }
        }

        /// <summary>
        /// Runs once, 5 s after the data request. It stops all three timers first. If fewer than
        /// 200 values have arrived (countBytesReceived below 200), the download is abandoned and
        /// the form is reset. Otherwise only timer1 and timer3 are restarted.
        /// </summary>
        private void TimeOut_NoData(object sender, EventArgs e)
        {
            timer1.Stop();
            timer2.Stop();
            timer3.Stop();

            //wenn beim Überspielen der Daten nach wenigen Bytes nichts mehr kommt, wird der Empfang abgebrochen
            if (countBytesReceived < 200)
            {
                progressBar1.Visible = false;
                btnVerbinden.Enabled = true;
                this.Cursor = Cursors.Default;
                // Reset to 0 so a later attempt does not reuse a measurement count from this
                // failed one.
                maximaleAnzahlMessungen = 0;
                btnInfo.Enabled = true;
                serialPort1.Close();

                timer1.Stop();
                timer2.Stop();
                timer3.Stop();

                updateStatusFußZeile(4);
                benutzerMeldungAusgeben(0);
                funktionen_UVpad_Viewer_frei_schalten();
            }
            else
            {
                // timer2 is not restarted, so the 200-value check happens only once per request.
                // Restarting timer3 starts its 40 s again from this point. For example, the hard
                // limit is reached about 45 s after the request unless the transfer completes
                // first.
                timer1.Start();
                timer3.Start();
            }
        }

        /// <summary>
        /// Hard stop for a transfer. Unlike the 5 s abort, it also re-enables btnFormatieren and
        /// checks IsOpen before closing. It leaves maximaleAnzahlMessungen unchanged.
        /// </summary>
        private void FatalTimeOut(object sender, EventArgs e)       //Ende nach 40 Sekunden
        {
            timer1.Stop();
            timer2.Stop();
            timer3.Stop();

            progressBar1.Visible = false;
            this.Cursor = Cursors.Default;
            btnVerbinden.Enabled = true;
            btnInfo.Enabled = true;
            btnFormatieren.Enabled = true;

            if (serialPort1.IsOpen)
                serialPort1.Close();

            updateStatusFußZeile(2);
            benutzerMeldungAusgeben(1);
        }

        private void empfangeHeader()
        {
            
            // With -1, the first received value is incremented to 0 and stored at wholeString[0].
            countBytesReceived = -1;            //aus mir rätselhaften gründen ist der index um eins zu niedrig, wenn man count =0 setzt aber eigentlich noch gar nichts empfangen hat, deswegen -1

            try
            {
                serialPort1.PortName = comPort_UV_pad;
                serialPort1.BaudRate = 115200;
                try
                {
                    // Open throws if the port is already open, missing or in use. All of these are
                    // SystemException and end the method without sending anything or changing the
                    // form. No timers are started for a header request.
                    serialPort1.Open();

                    if(serialPort1.IsOpen)
                    {
                        // Command byte 11 (0x0B) requests the header.
                        byte[] byteArray = { 11 };
                        serialPort1.Write(byteArray, 0, 1);
                    }
                }
                catch (SystemException)
                {
                    return;
                }
            }
            catch (NullReferenceException)
            {

            }
        }


        /// <summary>
        /// Starts a measurement download. It puts the form into a busy state, opens the port,
        /// starts the three timers and sends the request byte. The reply is then handled by
        /// serialPort1_DataReceived.
        /// </summary>
        private void btn_DatenEmpfangen_Click()
        {
            // Counted on every call, including attempts where the port fails to open.
            sendeVersuch++;
            
            this.Cursor = Cursors.WaitCursor;

            progressBar1.Visible = true;
            progressBar1.Value = 0;                                         //wert wird auf Null gesetzt, falls man weitere Messungen empfängt nach Fehlversuch
            countBytesReceived = -1;
            btnInfo.Enabled = false;
            btnFormatieren.Enabled = false;
            
            try
            {
                serialPort1.PortName = comPort_UV_pad;
                serialPort1.BaudRate = 115200;
                try
                {
                    serialPort1.Open();

                    if (serialPort1.IsOpen)
                    {
                        // The timers start before the request is written, so their 5 s and 40 s
                        // limits include the wait for the device's first reply.
                        InitializeTimer1();                             //die Timer Routinen werden hier initialisiert,     
                        InitializeTimer2();                             //Aktion durch die Timer müssen aber auch in der 
                        InitializeTimer3();                             //Timer Methode durchgeführt werden
                        // Command byte 3 requests the stored measurement data.
                        byte[] byteArray = { 3 };

                        progressBar1.Visible = true;
                        serialPort1.Write(byteArray, 0, 1);              //hier wird der Request zum Senden der Daten an den Mikrocontroller gesendet
                        // Set only after Write has returned without an exception.
                        befehlGesendet = true;
                        
                    }
                }
                catch (SystemException)
                {
                    // If the port cannot be opened, the busy state set above is undone.
                    // btnVerbinden is not touched here.
                    progressBar1.Visible = false;
                    this.Cursor = Cursors.Default;
                    btnInfo.Enabled = true;
                    btnFormatieren.Enabled = true;
                    return;
                }
                
            }
            catch (NullReferenceException)
            {
                progressBar1.Visible = false;
                this.Cursor = Cursors.Default;
            }
        }


        private void serialPort1_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            if (serialPort1.IsOpen)
            {
                // Reads only the bytes buffered at this moment. One event can carry part of a
                // transmission or many values, and the counting below works across events.
                int bytes = serialPort1.BytesToRead;
                byte[] buffer = new byte[bytes];
                serialPort1.Read(buffer, 0, bytes);
                hexString = Convert.ToString(ByteToHex(buffer));
                
                
                //wenn der UV_Pad gefunden ist, wird er in der Portsuche nicht noch einmal gefunden
                if (find_UV_PAD_flag == true)
                {
                    // A match needs exactly the four bytes 0x01 0x02 0x03 0x04 in a single read.
                    // If they arrive split over two events, neither text matches and the port is
                    // closed.
                    if (hexString == "01;02;03;04;")
                    {
                        UV_Pad_found = true;
                        comPort_UV_pad = serialPort1.PortName;
                        find_UV_PAD_flag = false;
                        
                        serialPort1.Close();
                        
                        
                    }
                    else                            //falls bei der Suche andere Daten empfangen werden, wird der Port geschlossen
                        serialPort1.Close();
                }
                else
                {
                    // Outside the port search, every chunk goes to the counting and storing logic,
                    // for both header and measurement data.
                    collectByteFromBoard(hexString);
                }
            }
        }

        /// <summary>
        /// Turns each byte into two uppercase hex digits followed by ';'. For example, {0x0B, 0xFF}
        /// gives "0B;FF;", and an empty buffer gives "".
        /// </summary>
        private string ByteToHex(byte[] comByte)
        {
            
            StringBuilder builder = new StringBuilder(comByte.Length * 3);

            foreach (byte data in comByte) 
                builder.Append(Convert.ToString(data, 16).PadLeft(2, '0').PadRight(3, ';'));

            return builder.ToString().ToUpper();

        }

        //Methode zum deserialisieren der empfangenen Daten
        private void collectByteFromBoard(string inputString)
        {
            // The trailing ';' from ByteToHex produces an empty last element, which the Trim test
            // below skips.
            split = inputString.Split(new Char[] { ';', ' ', ',', '.', ':', '\t', '\n' });

            foreach (string s in split)
            {
                
                
                if (s.Trim() != "")
                {
                    // countBytesReceived is both the running count and the index in wholeString of
                    // the value being handled.
                    countBytesReceived++;               //erfasst die Gesamtzahl der empfangenen Werte

                    
                    //erfasst die Anzahl der empfangenen Messungen, um Abbrüche der Übertragung zu kompensieren
                    if (countBytesReceived / zaehleEmpfangeMessungen == bytesProMessung)
                    {
                        
                        //Datenempfang_Abbrechen() Methode ruft die Formatierung der Daten auf
                        if (s == ("FF"))                                            //0xFF beendet den Datenempfang
                            Datenempfang_Abbrechen();
                        // The enclosing test uses integer division and needs
                        // zaehleEmpfangeMessungen to be at least 1. Starting at 1 with
                        // bytesProMessung = 10, it holds at index 10 (10/1), then index 20 (20/2),
                        // then 30 (30/3). That is the first value after each complete block. A
                        // value of FF ends the transfer only in that position; FF inside a block
                        // is stored like any other value.
                        zaehleEmpfangeMessungen++;
                    }


                    // The index must stay below wholeString's length.
                    wholeString[countBytesReceived] = s;

                    //Überprüft, ob das Vorhandensein eines Headers oder der Messdaten
                    if(countBytesReceived == bytesProMessung * maximaleAnzahlMessungen && header == false)
                    {  
                        // For measurement data, completion is recognised at index bytesProMessung
                        // * maximaleAnzahlMessungen. With 10 and 3, that is index 30, the value
                        // right after the third block. kopiereInputStream runs while header is
                        // still false, so the snapshot goes to kopie_wholeString_Messdaten.
                        kopiereInputStream();
                        formatiereMessdaten();
                        serialPort1.Close();
                    }

                    else if (header == true && countBytesReceived == ((bytesProHeader) - 1))
                    {
                        // A header is complete at index bytesProHeader - 1, that is, after exactly
                        // bytesProHeader values. For example, with 20 the copy is taken at index
                        // 19.
                        kopiereInputStream();
                        formatiereHeaderDaten();
                        serialPort1.Close();
                    }                    
                }
            }
        }
        //die Methode holt die von dem UVpad bereitgestellten Daten im Falle eines tridenten Übertragungsausfalls ab 
        //ruft am Ende die Formatierung der erhaltenden Daten auf
        private void Datenempfang_Abbrechen()
        {
                // Ends a measurement transfer early when a 0xFF terminator appears at a block
                // boundary. It closes the port, stops all timers and formats only the measurements
                // received in full.
                if (serialPort1.IsOpen)
                    serialPort1.Close();

                //Timer Routinen anhalten
                timer1.Stop();
                timer2.Stop();
                timer3.Stop();

                //die Sendesequenz mit 0xFF oder dem Ausfall der Übertragung enthält die Info bzgl. der Anzahl der Messungen,
                //die bei einem Datenausfall der Berechnung zugrunde gelegt werden müssen
                maximaleAnzahlMessungen = zaehleEmpfangeMessungen;      

                // zaehleEmpfangeMessungen still holds the number of complete blocks here, because
                // the caller increments it only after this returns. For example, FF at index 30
                // with blocks of 10 gives 3.
                formatiereMessdaten();
        }

        /// <summary>
        /// Copies every element of wholeString, not just those written in this transfer. The target
        /// array must be at least as long as wholeString, or CopyTo throws. The header flag at call
        /// time decides which copy receives the data.
        /// </summary>
        private void kopiereInputStream()
        {
            if (header == true)
            {
                wholeString.CopyTo(kopie_wholeString_Header, 0);
            }

            else
            {
                wholeString.CopyTo(kopie_wholeString_Messdaten, 0);
            }
        }

    }
}
