/*
 * Drives the main form's user actions around a serial measuring device: resetting the controls,
 * finding the device by probing every serial port, reading its header and requesting its data,
 * erasing its memory with retries, saving raw text or chart images, opening the password,
 * live-view and calibration windows and an external tool, and computing peak values and doses over
 * the visible time range. ladeStartWerte must run before a connect, because the connect sequence
 * treats a serial number still equal to "???" as no header received. Flags such as
 * find_UV_PAD_flag, header and UV_Pad_found are raised around each serial step and read after it.
 * activ_chart, set on each tab change, selects which of the four charts image export and zoom
 * reset act on. The dose figures depend on the grid rows whose Export_Marker cell reads "True".
 */
namespace WindowsFormsApplication1
{
    using System;
    using System.Windows.Forms;
    using System.IO;
    using System.IO.Ports;
    using System.Threading;
    using System.Drawing.Imaging;
    using System.Drawing;
    using System.Windows.Forms.DataVisualization.Charting;
    using System.Diagnostics;
    using System.Text.RegularExpressions;
    
    public partial class GUI : Form
    {
		/// <summary>
		/// Puts the form back into its no-data state: first tab, charts and grid emptied, the four
		/// charts hidden and the "no measurement" label shown. Only the connect button stays
		/// enabled, so callers that still have a device, such as the memory erase, must re-enable
		/// any other button they need afterwards.
		/// </summary>
		private void gui_elemente_zuruecksetzen()
        {
        	tabControl1.SelectedTab = tabPage1;
            
            loescheAlleCharts(false);
            
            dataGridView1.Rows.Clear();
            
            btnVerbinden.Enabled = true;
			btnExport_Alle.Enabled = false;
            btnExport_Markiert.Enabled = false;
            btnFormatieren.Enabled = false;
            btnInfo.Enabled = false;
            btnCharts.Enabled = false;
            btnScope.Enabled = false;
            btnScope.Visible =false;         
            btnAnlagenmode.Enabled = false;
            btnAnlagenmode.Visible = false;
            
            label_keineMessung.Visible = true;
            
            // Setting this flag makes btnUncheck_Click skip loescheAlleCharts until data has been
            // drawn again.
            first_start_flag = true;
            
            chartSpectrum.Visible = false;
            chartSpectrum2.Visible = false;
            chartSpectrum3.Visible = false;
            chartSpectrum4.Visible = false;
        }
        
        /// <summary>
        /// Erases the device memory after up to two prompts. Message 9 only appears when no export
        /// has run yet, and message 10 always appears; the method goes on only while weitermachen
        /// is true after each of them. It then makes up to 10 attempts over serial. Each attempt
        /// opens the port, writes the single byte 4 a total of 502 times and marks success. Any
        /// SystemException from Open or Write marks failure and closes the port before the next
        /// attempt.
        /// </summary>
        private void speicherUvpadLoeschen(object sender, EventArgs e) 
        {
			int retry = 0;
        	
        	if (export_ausgeführt == false)
        	{
	        	benutzerMeldungAusgeben(9);
	            if (weitermachen == false) return;
        	}
            
            benutzerMeldungAusgeben(10);
            
            if (weitermachen == true)
            {
	            this.Cursor = Cursors.WaitCursor;
	            
	            // The loop ends after the first successful attempt or after the tenth; for
	            // example, a port that fails twice and then opens leaves retry at 3.
	            do
	            {
		            //Speicher löschen  
		            try
					{
			            serialPort1.PortName = comPort_UV_pad;
		                serialPort1.BaudRate = 115200;
		                
		                try
		                {
							serialPort1.Open();  
		                    
				            if (serialPort1.IsOpen)
		                    {           
		                        byte[] befehl = { 4 };

	
		                        // The byte goes out one Write call at a time, 502 calls in all,
		                        // and the port then stays open for 2500 ms before it is closed.
		                        for (int h = 0; h < 502; h++) serialPort1.Write(befehl, 0, 1);
		                        Thread.Sleep(2500);
		                        this.Cursor = Cursors.Default;
		                        loeschenErfolgreich = true;
		                        serialPort1.Close();
		                    }
							
		                }
						catch (SystemException) 
						{
							// The inner catch takes every SystemException raised by Open or Write,
							// so the outer catch below only sees one raised while PortName or
							// BaudRate is set.
							loeschenErfolgreich = false;
							serialPort1.Close();
						}
					}
					catch (NullReferenceException) 
					{
						loeschenErfolgreich = false;
					}
	            	retry++;
	            }
	            while (retry < 10 && loeschenErfolgreich == false);

	            // On success the charts and buttons are reset, but Info is enabled again so that
	            // the now empty memory can be inspected.
	            if (loeschenErfolgreich == true)
	            {
	            	gui_elemente_zuruecksetzen();
	               	btnInfo.Enabled = true;

		            // With zero stored measurements the Info dialog reports "0/50", and the marker
		            // loops in berechneMaxStaerkeUndMaxDosis run no iterations.
		            maximaleAnzahlMessungen = 0;
		
		            updateStatusFußZeile (5);
					benutzerMeldungAusgeben(5);
	            }
	            else benutzerMeldungAusgeben(6);
            }
            	// Restores the cursor on the cancel and failure paths as well; on success it was
            	// already reset inside the attempt.
            	this.Cursor = Cursors.Default;
        }
        
        private void oberflaecheSchliessen(object sender, FormClosingEventArgs e)
		{
        	// Closes the port on form closing so that no open handle outlives the window.
        	if (serialPort1.IsOpen == true) serialPort1.Close();
		}
        
        /// <summary>
        /// Form-wide shortcuts: Ctrl+Shift+E and Ctrl+Shift+D click the language buttons,
        /// Ctrl+Shift+P opens the password dialog, and Ctrl+Shift+S saves the raw text lines, but
        /// only after the admin password was accepted.
        /// </summary>
        private void KeyDown_Clicked(object sender, System.Windows.Forms.KeyEventArgs e)
		{
        	if (e.Control && e.Shift && e.KeyCode == Keys.E)
			{
        		btn_EN.PerformClick();
			}
			else if (e.Control && e.Shift && e.KeyCode == Keys.D)
			{
        		btn_DE.PerformClick();
			}
        	else if (e.Control && e.Shift && e.KeyCode == Keys.S)
			{
        		if (admin_psw_korrekt == false) return;
        		
				Stream myStream;
	            SaveFileDialog openFileDialog1 = new SaveFileDialog();
				openFileDialog1.Filter = "ost files (*.ost)|*.ost";
	            openFileDialog1.FilterIndex = 2;
	            openFileDialog1.RestoreDirectory = true;
	
	            if (openFileDialog1.ShowDialog() == DialogResult.OK)
	            {
	                StreamWriter sw = null;
	                try
	                {
	                    // Creating and closing the file first lets an IOException from a locked or
	                    // unwritable path surface before any text is written; the StreamWriter
	                    // below then replaces whatever content the file held.
	                    myStream = File.OpenWrite(openFileDialog1.FileName);
	            		myStream.Close();
	
	                    sw = new StreamWriter(openFileDialog1.FileName);
	                    // Header lines are written before the measurement lines, one line per list
	                    // entry, in list order.
	                    foreach (string zeile in kopie_wholeString_Header) sw.WriteLine(zeile);
	                    foreach (string zeile in kopie_wholeString_Messdaten) sw.WriteLine(zeile);
	
	
	                    sw.Flush();
	                    sw.Close();
	                }
	                catch (IOException)
	                {
	                    benutzerMeldungAusgeben(4);
	                }
	                finally
	                {
	                    // Covers the path where the writer opened but a write threw; after the
	                    // normal Close above, a second Close on a StreamWriter has no further
	                    // effect.
	                    if (sw != null) sw.Close();
	                }
	            }
	            
	            this.Cursor = Cursors.Default;
			}
			else if (e.Control && e.Shift && e.KeyCode == Keys.P)
			{
        		openPasswortGUI();
			}
        }
       
        /// <summary>
        /// Resets every per-session field before a connect. Text fields from the device header
        /// start as "???", which the connect sequence uses to detect a header that has not arrived
        /// yet. abweichungBerechnetFurMessung starts at -1 so that the first dose calculation
        /// always recomputes its correction factor. The comment array is cleared for all 50 slots,
        /// so it must hold at least 50 entries.
        /// </summary>
        private void ladeStartWerte ()
        {
			countBytesReceived = -1;            
            array_pos_messwert = 0;
            maximaleAnzahlMessungen = 50;   
            bytesProMessung = 6350;
            bytesProHeader = 269; 
            messungenAngezeigtCounter = 0;
            zaehleEmpfangeMessungen = 1;
            abweichungBerechnetFurMessung = -1;
            anzahlVorhandeneWirkfunktionen = 0;
            rgb_rot_anteil = 0;
            rgb_gruen_anteil = 0; 
            rgb_blau_anteil = 0;
            sendeVersuch = 0;
            pixel_200nm = 0;
            pixel_440nm = 0;
            delta_X = 200; 
            hexString = ""; 
            comPort_UV_pad = "";
            uvpad_Serienummer = "???";
            uvpad_kali_am_de = "???";
            uvpad_kali_bis_de = "???";
            uvpad_kali_am_en = "???";
            uvpad_kali_bis_en = "???";
            KalibFaktor_systemFkt = "???";
            delta_lambda = "???";
            dunkelkorrektur_addCounts = "???";
            gain_Faktor = "???";
            activ_chart = "0";
            geraeteName = "Messgerät";
            geraeteVersion = "???";
            uv_offset = "";
            flag_user_delay_zeitverlauf = "";
            find_UV_PAD_flag = false;
            UV_Pad_found = false;
            first_start_flag = true;
            export_ausgeführt = false;
            header = false;
            spektralBereichGezeichnet = false;
            loeschenErfolgreich = false;
            befehlGesendet = false;
            weitermachen = false;
			imSprachWechsel = false;
			abweichungZuUVpad = 0;
		   
            for (int m = 0; m < maximaleAnzahlMessungen; m++) kommentarINmessung[m] = "";
		}
    
        /// <summary>
        /// Connect sequence. It clears the old display, reloads the start values and disables the
        /// action buttons. It then probes every serial port, reads the header of the device that
        /// was found and requests its data. Each failure path shows message 7 and re-enables the
        /// connect button.
        /// </summary>
        private void btnVerbinden_Click(object sender, EventArgs e)
        {
			guigeladen = false;
			this.Cursor = Cursors.WaitCursor;
			first_start_flag = true;
            if (first_start_flag == false) loescheAlleCharts(false);
            if (spektralBereichGezeichnet == true)
            {
                loescheSpektralBereich();
                groupBox1.Visible = false;
                groupBox2.Visible = false;
            }
            dataGridView1.Rows.Clear();
            
            ladeStartWerte ();
            
            btnVerbinden.Enabled = false;
			btnExport_Alle.Enabled = false;
            btnExport_Markiert.Enabled = false;
            btnFormatieren.Enabled = false;
            btnInfo.Enabled = false;
            btnCharts.Enabled = false;
            btnScope.Visible =false;         
            btnAnlagenmode.Visible = false;
            btnUncheck.Visible = false;
            btnUncheck.Enabled = false;

            // Each port is opened at 115200 baud and sent the single byte 1, then closed after 20
            // ms. A port that cannot be opened is closed and skipped, so one busy port does not
            // stop the search.
            string[] ports = SerialPort.GetPortNames();
			find_UV_PAD_flag = true;
			foreach (string port in ports)
			{
					try {
			            serialPort1.PortName = port;
			            serialPort1.BaudRate = 115200;
			            try {
							serialPort1.Open();
					        if (serialPort1.IsOpen)
			                {
			                    byte[] befehl = { 1 };
			
			                    serialPort1.Write(befehl, 0, 1);
			                    Thread.Sleep(20);
			                    serialPort1.Close();
			                }
			            }
			            catch (SystemException) { serialPort1.Close(); }
					}
					catch (NullReferenceException) { }
			}
			
	            // Nothing in this method sets UV_Pad_found to true; the check depends on that flag
	            // being raised while find_UV_PAD_flag is true during the probe.
	            if (UV_Pad_found == false)
	            {
					updateStatusFußZeile(6);
	                benutzerMeldungAusgeben(7);
	                btnVerbinden.Enabled = true;
	                this.Cursor = Cursors.Default;
	            }
	            else
	            {
	                maximaleAnzahlMessungen = 50;
	                // The header is requested until a serial number arrives, at most 20 times; a
	                // device that never sends it counts as not connected.
	                int headerVersuche = 0;
	                do
	                {
	                    // The header flag is true only for the span of empfangeHeader and the
	                    // following 300 ms wait, and the port is closed before the next try.
	                    header = true;
	                    empfangeHeader();
	                    Thread.Sleep(300);
	                    serialPort1.Close();
	                    header = false;
	                }
	                while (uvpad_Serienummer == "???" && ++headerVersuche < 20);
	                // A missing serial number is handled like no device at all; the early return
	                // clears the same flags as the end of the method.
	                if (uvpad_Serienummer == "???")
	                {
	                    find_UV_PAD_flag = false;
	                    UV_Pad_found = false;
	                    updateStatusFußZeile(6);
	                    benutzerMeldungAusgeben(7);
	                    btnVerbinden.Enabled = true;
	                    this.Cursor = Cursors.Default;
	                    return;
	                }
	                
	                btnInfo.Enabled = true;
	                
					// Device names containing the first listed fragment show the picture box and
					// icon and shift the language buttons to x = 980; other names hide them and
					// place the buttons at x = 965.
					if (geraeteName.Contains ("UVpad"))
					{
						pictureBox1.Visible = true;
						btn_DE.Location = new System.Drawing.Point (980,9);
						btn_EN.Location = new System.Drawing.Point (980,30);
						this.ShowIcon = true;   
					}
					else
					{
	                     pictureBox1.Visible = false;
	                     btn_DE.Location = new System.Drawing.Point (965,8);
						 btn_EN.Location = new System.Drawing.Point (965,28);      
						 ShowIcon = false;            
					}
					
					// The scope button appears only when the device name contains neither of the
					// two listed fragments and the firmware version string matches the listed
					// version exactly.
					if (!geraeteName.Contains("UVpadE") && !geraeteName.Contains("optoSPECE") && geraeteVersion == "1.2.4") btnScope.Visible = true;
	                 
                     // Window title built from the device name, the firmware version and the
                     // software version, joined by " - FW" and " - SW".
                     this.Text = geraeteName + " - FW" + geraeteVersion + " - SW" + uvpad_softwareversion;

	                // Repeats the data request until befehlGesendet is true, closing the port
	                // between tries. This loop never changes sendeVersuch itself, so its end
	                // depends on btn_DatenEmpfangen_Click setting befehlGesendet or raising
	                // sendeVersuch.
	                do
	                {
	                    btn_DatenEmpfangen_Click();
	                    if (befehlGesendet == false) serialPort1.Close();
	                    else break;
	                    
	                }
	                while (sendeVersuch < 1000);

	                if (befehlGesendet == false) benutzerMeldungAusgeben(8);
	                // sendeVersuch is zeroed so that the next connect starts its retry count from
	                // scratch.
	                sendeVersuch = 0;
	            }

                // Reached after both the not-found path and the data request, leaving the probe
                // flags down and the connect button usable again.
                find_UV_PAD_flag = false;
                UV_Pad_found = false;
                btnVerbinden.Enabled = true;
        }

        /// <summary>
        /// Runs the whole connect sequence as soon as the form loads, so a device is searched for
        /// without any click.
        /// </summary>
        private void GUI_Load(object sender, EventArgs e)
        {
            // PerformClick is ignored while the form is not yet visible, so the handler is called.
            btnVerbinden_Click(btnVerbinden, EventArgs.Empty);
        }
    
        /// <summary>
        /// Stores the selected tab index as text; "0" to "3" map to chartSpectrum to chartSpectrum4
        /// in image export and zoom reset. The spectral range selector is shown only on tab index
        /// 1.
        /// </summary>
        private void aktiveTabpageMerken(object sender, EventArgs e)
        {
        	activ_chart = tabControl1.SelectedIndex.ToString();
        	
        	if (tabControl1.SelectedIndex == 1)
        	{
        		comboBox_Spektralbereich.Visible = true;
        		lblSpektralbereich.Visible =true;
        	}
        	else
        	{
				comboBox_Spektralbereich.Visible = false;
        		lblSpektralbereich.Visible =false;
        	}
		}

        /// <summary>
        /// Saves the chart on the active tab as an image. The filter chosen in the dialog decides
        /// the format: 1 TIFF, 2 WMF, 3 JPEG (the default) and 4 BMP.
        /// </summary>
        private void btnCharts_Click(object sender, EventArgs e)
        {
        	this.Cursor = Cursors.WaitCursor;
            Stream myStream;
            SaveFileDialog openFileDialog1 = new SaveFileDialog();
            openFileDialog1.Filter = "(*.tiff)|*.tiff|(*.wmf)|*.wmf|(*.jpg)|*.jpg|(*.bmp)|*.bmp";
            openFileDialog1.FilterIndex = 3;
            openFileDialog1.RestoreDirectory = true;

            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // OpenFile creates the file, and it is closed at once so that SaveImage can write
                // to the same path. Any other activ_chart value writes no image.
                if ((myStream = openFileDialog1.OpenFile()) != null)
                {
                    myStream.Close();
                    string fileType = openFileDialog1.FilterIndex.ToString();
                    if (activ_chart == "0")
                    {
                        if (fileType == "1") chartSpectrum.SaveImage(openFileDialog1.FileName, ImageFormat.Tiff);
                        else if (fileType == "2") chartSpectrum.SaveImage(openFileDialog1.FileName, ImageFormat.Wmf);
                        else if (fileType == "3") chartSpectrum.SaveImage(openFileDialog1.FileName, ImageFormat.Jpeg);
                        else if (fileType == "4") chartSpectrum.SaveImage(openFileDialog1.FileName, ImageFormat.Bmp);
                    }
                    else if (activ_chart == "1")
                    {
                        if (fileType == "1") chartSpectrum2.SaveImage(openFileDialog1.FileName, ImageFormat.Tiff);
                        else if (fileType == "2") chartSpectrum2.SaveImage(openFileDialog1.FileName, ImageFormat.Wmf);
                        else if (fileType == "3") chartSpectrum2.SaveImage(openFileDialog1.FileName, ImageFormat.Jpeg);
                        else if (fileType == "4") chartSpectrum2.SaveImage(openFileDialog1.FileName, ImageFormat.Bmp);
                    }
                    else if (activ_chart == "2")
                    {
                        if (fileType == "1") chartSpectrum3.SaveImage(openFileDialog1.FileName, ImageFormat.Tiff);
                        else if (fileType == "2") chartSpectrum3.SaveImage(openFileDialog1.FileName, ImageFormat.Wmf);
                        else if (fileType == "3") chartSpectrum3.SaveImage(openFileDialog1.FileName, ImageFormat.Jpeg);
                        else if (fileType == "4") chartSpectrum3.SaveImage(openFileDialog1.FileName, ImageFormat.Bmp);
                    }
                    else if (activ_chart == "3")
                    {
                        if (fileType == "1") chartSpectrum4.SaveImage(openFileDialog1.FileName, ImageFormat.Tiff);
                        else if (fileType == "2") chartSpectrum4.SaveImage(openFileDialog1.FileName, ImageFormat.Wmf);
                        else if (fileType == "3") chartSpectrum4.SaveImage(openFileDialog1.FileName, ImageFormat.Jpeg);
                        else if (fileType == "4") chartSpectrum4.SaveImage(openFileDialog1.FileName, ImageFormat.Bmp);
                    }
                }
            }
			this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Shows the password dialog modally, passing the stored admin password and the current
        /// language. Its result is kept in admin_psw_korrekt, which shows or hides the scope,
        /// calibration and system-mode buttons here and also gates the Ctrl+Shift+S save shortcut.
        /// </summary>
        private void openPasswortGUI()
        {
        	passwort_GUI psw_gui = new passwort_GUI();
            psw_gui.passwort_gui = admin_passwort;
            psw_gui.sprache = ausgewaehlteSprache;
            
            this.Cursor = Cursors.WaitCursor;
            
            psw_gui.ShowDialog();
			admin_psw_korrekt = psw_gui.psw_ok;
            
            this.Cursor = Cursors.Default;
            
        	if (admin_psw_korrekt == true)
        	{
        			btnScope.Visible = true;
        			btnKalib.Visible = true;
        			btnKalib.Enabled = true;
        			btnAnlagenmode.Visible = true;
        			btnAnlagenmode.Enabled = true;
        	}
        	else
        	{
	        	    btnScope.Visible = false;
	        	    btnKalib.Visible = false;
	        	    btnKalib.Enabled = false;
	        	    btnAnlagenmode.Visible = false;
	        	    btnAnlagenmode.Enabled = false;
        	}
		}
		
        /// <summary>
        /// Opens the live spectrum window modally with the port and data of the connected device;
        /// the wait cursor stays on until the window closes.
        /// </summary>
        private void btnScope_Click(object sender, EventArgs e)
        {
            scope_Spektrum_GUI scope_gui = new scope_Spektrum_GUI();
            uebergibGeraetedaten(scope_gui);
            
            this.Cursor = Cursors.WaitCursor;
            
            scope_gui.ShowDialog();
            
            this.Cursor = Cursors.Default;
        }
        
        // übergibt dem Livefenster (auch dem Kalib Mode) Port und Daten des Messgeräts
        private void uebergibGeraetedaten(scope_Spektrum_GUI scope_gui)
        {
            scope_gui.comPortUVpad = comPort_UV_pad;
            scope_gui.messgeraet_SN = uvpad_Serienummer;
            // When no unit has been read for the first measurement, a default unit string marked
            // with "*" is passed instead.
            if (einheit_Bestrahlungsstaerke_in_Messung[0] == null) scope_gui.messgeraet_einheit_E = "[mW/cm²]*";
            else scope_gui.messgeraet_einheit_E = einheit_Bestrahlungsstaerke_in_Messung[0];
            // The calibration dates are always passed in their German form, whatever language is
            // selected.
            scope_gui.messgeraet_Kalib_gueltig_bis = uvpad_kali_bis_de;
            scope_gui.messgeraet_KalibDatum = uvpad_kali_am_de;
            scope_gui.messgeraet_geraeteName = geraeteName;
			scope_gui.uv_offset = uv_offset;
			scope_gui.ausgewaehlteSprache = ausgewaehlteSprache;
        }
        
        /// <summary>
        /// Same hand-over as the scope window, but it opens the calibration window modally.
        /// </summary>
        private void btnKalib_Click(object sender, EventArgs e)
        {
            kalib_GUI kalib_gui = new kalib_GUI();
            
            uebergibGeraetedaten(kalib_gui);
            
            this.Cursor = Cursors.WaitCursor;
            
            kalib_gui.ShowDialog();
            
            this.Cursor = Cursors.Default;

        }

        private void btnAnlagenmode_Click(object sender, EventArgs e)
        {
        	try
        	{
        		// Starts the executable from the application's own startup folder; any exception,
        		// such as a missing file, shows message 12 instead.
        		System.Diagnostics.Process.Start(Application.StartupPath + "\\Config Tool.exe");
        		
        	}
        	catch
        	{
        		benutzerMeldungAusgeben(12);
        	}
        }

        /// <summary>
        /// Clears the charts, the spectral range display and the grid, resets the zoom of the first
        /// two charts and then rebuilds the grid rows from scratch through PopulateDataGridView.
        /// </summary>
        private void btnUncheck_Click(object sender, EventArgs e)
        {
            if (first_start_flag == false) loescheAlleCharts(false);
            if (spektralBereichGezeichnet == true)
            {
                loescheSpektralBereich();
                groupBox1.Visible = false;
                groupBox2.Visible = false;
            }
            dataGridView1.Rows.Clear();
			
            chartSpectrum.ChartAreas[0].AxisX.ScaleView.ZoomReset(0);
            chartSpectrum.ChartAreas[0].AxisY.ScaleView.ZoomReset(0);
            chartSpectrum2.ChartAreas[0].AxisX.ScaleView.ZoomReset(0);
            chartSpectrum2.ChartAreas[0].AxisY.ScaleView.ZoomReset(0);
            
            PopulateDataGridView();
        }

        /// <summary>
        /// Shows the device details in the selected language; "DE" gives German labels and dates,
        /// and any other value gives English ones.
        /// </summary>
        private void btnInfo_Click(object sender, EventArgs e)
        {
			String wirkfunktionen2 = "";
            // Each effect function is followed by a line break and three tabs, so every further
            // entry lines up under the value column of the label.
            for (int i = 0; i < anzahlVorhandeneWirkfunktionen; i++)
            wirkfunktionen2 = wirkfunktionen2 + wirkfunktionALLE[i] + "\n\t\t\t";
			
			if (ausgewaehlteSprache == "DE")
			{
	            MessageBox.Show("Gerätename: \t\t" + geraeteName + "\n\n" + "Seriennummer: \t\t" + uvpad_Serienummer + "\n\n"
				                	+ "Firmwareversion: \t\t" + geraeteVersion + "\n\n" + "Softwareversion: \t\t" + uvpad_softwareversion + "\n\n" + "Kalibrierdatum: \t\t"
				                + uvpad_kali_am_de + "\n\n" + "Kalibrierdatum gültig bis: \t" + uvpad_kali_bis_de + "\n\n" + "Speicherbelegung: \t\t"
				                + maximaleAnzahlMessungen.ToString() + "/50\n\n" + "Wirkfunktionen: \t\t" + wirkfunktionen2, geraeteName + " Informationen", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			else
			{
	            MessageBox.Show("Device name: \t\t" + geraeteName + "\n\n" + "Serial number: \t\t" + uvpad_Serienummer + "\n\n"
				                + "Device version: \t\t" + geraeteVersion + "\n\n" + "Software version: \t\t" + uvpad_softwareversion + "\n\n" + "Calibration: \t\t"
				                + uvpad_kali_am_en + "\n\n" + "Calibration valid until: \t" + uvpad_kali_bis_en + "\n\n" + "Memory usage: \t\t"
				                + maximaleAnzahlMessungen.ToString() + "/50\n\n" + "Actinic functions: \t\t" + wirkfunktionen2, geraeteName + " Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
        }
		
	    /// <summary>
	    /// Computes the peak irradiance and the dose of every band over the time window from X_min
	    /// to X_max, across all grid rows whose Export_Marker is "True". Peaks are maxima of the
	    /// stored samples. Doses are sums of sample times interval, scaled by a correction factor.
	    /// The results and the current view bounds of chartSpectrum2 are written into the text
	    /// boxes.
	    /// </summary>
	    private void berechneMaxStaerkeUndMaxDosis(double X_min, double X_max)
		{
	        double Emax_Slider_Gesamt = 0, Emax_Slider_UVA = 0, Emax_Slider_UVB = 0, Emax_Slider_UVC = 0, Emax_Slider_VIS = 0;

			for (int i = 0; i < maximaleAnzahlMessungen; i++)
			{
                if (dataGridView1["Export_Marker", i].Value.ToString() == "True")
                {
                    // Caps X_max so that X_max divided by the interval never exceeds 480 for any
                    // marked measurement; with intervals of 0.1 and 0.25, the caps are 48 and 120,
                    // and X_max ends at 48.
                    if (X_max > 480 * zeitverlauf_intervall[i]) X_max = 480 * zeitverlauf_intervall[i];
                }
			}
            for (int i = 0; i < maximaleAnzahlMessungen; i++)
            {
                if (dataGridView1["Export_Marker", i].Value.ToString() == "True")
                {
                    // Convert.ToInt32 rounds each bound to the nearest index, and the upper bound
                    // is exclusive after the -1; for example, X_min 0, X_max 10 and interval 0.5
                    // visit j = 0 to 18.
                    for (int j = Convert.ToInt32(X_min / zeitverlauf_intervall[i]); j < Convert.ToInt32(X_max / zeitverlauf_intervall[i])-1; j++)
                    {
                        // When the flag is "YES", samples that repeat a positive first sample are
                        // left out of the peaks; the dose loop below does not apply this rule.
                        if (zeitverlauf_array_pos_messwerte_Gesamt[i, 0] == zeitverlauf_array_pos_messwerte_Gesamt[i, j] && zeitverlauf_array_pos_messwerte_Gesamt[i,j] > 0 && flag_user_delay_zeitverlauf == "YES")
                        {
                        }
                        else
                        {
                            if (zeitverlauf_array_pos_messwerte_Gesamt[i, j] > Emax_Slider_Gesamt) Emax_Slider_Gesamt = zeitverlauf_array_pos_messwerte_Gesamt[i, j];
                            if (zeitverlauf_array_pos_messwerte_UVA[i, j] > Emax_Slider_UVA) Emax_Slider_UVA = zeitverlauf_array_pos_messwerte_UVA[i, j];
                            if (zeitverlauf_array_pos_messwerte_UVB[i, j] > Emax_Slider_UVB) Emax_Slider_UVB = zeitverlauf_array_pos_messwerte_UVB[i, j];
                            if (zeitverlauf_array_pos_messwerte_UVC[i, j] > Emax_Slider_UVC) Emax_Slider_UVC = zeitverlauf_array_pos_messwerte_UVC[i, j];
                            if (zeitverlauf_array_pos_messwerte_VIS[i, j] > Emax_Slider_VIS) Emax_Slider_VIS = zeitverlauf_array_pos_messwerte_VIS[i, j];
                        }
                    }
                }
            }
			
	        double Dosis_Slider_Gesamt = 0, Dosis_Slider_UVA = 0, Dosis_Slider_UVB = 0, Dosis_Slider_UVC = 0, Dosis_Slider_VIS = 0;
	        double calc_check_gesamt = 0;
	        int update = 0;
			
			for (int i = 0; i < maximaleAnzahlMessungen; i++)
			{
                if (dataGridView1["Export_Marker", i].Value.ToString() == "True")
                {
		            for (int j = Convert.ToInt32(X_min / zeitverlauf_intervall[i]); j < Convert.ToInt32(X_max / zeitverlauf_intervall[i])-1; j++)
		            {
		            	// Stops summing once j passes the measurement duration stored in
		            	// messdauer_t for this measurement.
		            	if (j > messdauer_t[i,0]) break;
		            	
						Dosis_Slider_Gesamt = Dosis_Slider_Gesamt + Convert.ToDouble(zeitverlauf_array_pos_messwerte_Gesamt[i, j] * zeitverlauf_intervall[i]);
						Dosis_Slider_UVA = Dosis_Slider_UVA + Convert.ToDouble(zeitverlauf_array_pos_messwerte_UVA[i, j] * zeitverlauf_intervall[i]);
						Dosis_Slider_UVB = Dosis_Slider_UVB + Convert.ToDouble(zeitverlauf_array_pos_messwerte_UVB[i, j] * zeitverlauf_intervall[i]);
						Dosis_Slider_UVC = Dosis_Slider_UVC + Convert.ToDouble(zeitverlauf_array_pos_messwerte_UVC[i, j] * zeitverlauf_intervall[i]);
						Dosis_Slider_VIS = Dosis_Slider_VIS + Convert.ToDouble(zeitverlauf_array_pos_messwerte_VIS[i, j] * zeitverlauf_intervall[i]);
                    }
		            // Both values are overwritten for each marked row, so only the last marked
		            // measurement's index and its stored sum of columns 4 to 7 count.
		            update = i;
		            calc_check_gesamt = values_MaxBes_MaxDosis[i, 4] + values_MaxBes_MaxDosis[i, 5] + values_MaxBes_MaxDosis[i, 6] + values_MaxBes_MaxDosis[i, 7];
                }
			}
		    
		    // The factor is recomputed only when the last marked measurement changes; zooming on
		    // the same selection reuses the factor from the earlier window. For example, a stored
		    // sum of 120 against a computed total of 100 gives 1.2, and all five doses are
		    // multiplied by it.
		    if (abweichungBerechnetFurMessung != update)
		    {
		    	
				abweichungBerechnetFurMessung = update;
		        // A zero sum divided by zero gives NaN, and a positive total divided by zero gives
		        // infinity; both leave the doses uncorrected.
		        abweichungZuUVpad = calc_check_gesamt / Dosis_Slider_Gesamt;
		        if (double.IsNaN(abweichungZuUVpad) || double.IsInfinity(abweichungZuUVpad)) abweichungZuUVpad = 1;
			}
			
			Dosis_Slider_Gesamt = Dosis_Slider_Gesamt * abweichungZuUVpad;
	        Dosis_Slider_UVA = Dosis_Slider_UVA * abweichungZuUVpad;
			Dosis_Slider_UVB = Dosis_Slider_UVB * abweichungZuUVpad;
			Dosis_Slider_UVC = Dosis_Slider_UVC * abweichungZuUVpad;
			Dosis_Slider_VIS = Dosis_Slider_VIS * abweichungZuUVpad;
			
			// Peaks are shown unrounded and doses are rounded to one decimal place; the range
			// boxes show the current view of chartSpectrum2 in N2 format.
			textBox_Gesamt_Emax.Text = Emax_Slider_Gesamt.ToString();
			textBox_UVA_Emax.Text = Emax_Slider_UVA.ToString();
			textBox_UVB_Emax.Text = Emax_Slider_UVB.ToString();
			textBox_UVC_Emax.Text = Emax_Slider_UVC.ToString();
			textBox_VIS_Emax.Text = Emax_Slider_VIS.ToString();
			textBox_Gesamt_Dosis.Text = Math.Round (Dosis_Slider_Gesamt,1).ToString();
			textBox_UVA_Dosis.Text = Math.Round (Dosis_Slider_UVA,1).ToString();
			textBox_UVB_Dosis.Text = Math.Round (Dosis_Slider_UVB,1).ToString();
			textBox_UVC_Dosis.Text = Math.Round (Dosis_Slider_UVC,1).ToString();
			textBox_VIS_Dosis.Text = Math.Round (Dosis_Slider_VIS,1).ToString();
			textBox_xmin.Text = chartSpectrum2.ChartAreas[0].AxisX.ScaleView.ViewMinimum.ToString("N2");
			textBox_xmax.Text = chartSpectrum2.ChartAreas[0].AxisX.ScaleView.ViewMaximum.ToString("N2");
			textBox_ymin.Text = chartSpectrum2.ChartAreas[0].AxisY.ScaleView.ViewMinimum.ToString("N2");
			textBox_ymax.Text = chartSpectrum2.ChartAreas[0].AxisY.ScaleView.ViewMaximum.ToString("N2");
		}

		/// <summary>
		/// Applies a typed axis bound when Enter is pressed in one of the four range boxes. The
		/// first box anywhere that contains a non-digit, including "-" or a decimal separator, is
		/// cleared and the method stops. So only non-negative whole numbers get through, and other
		/// keys have no effect.
		/// </summary>
		private void CheckZoom(object sender, KeyPressEventArgs e)
		{
			TextBox tbx = (TextBox)sender;
			string tbxName = tbx.Name;
			
			if (e.KeyChar == (char)Keys.Return)
			{
				if	(Regex.IsMatch(textBox_xmin.Text, @"[^0-9]"))
				{
					textBox_xmin.Text = ""; 
					return;
				}
				
				if	(Regex.IsMatch(textBox_xmax.Text, @"[^0-9]"))
				{
					textBox_xmax.Text = ""; 
					return;
				}
				
				if	(Regex.IsMatch(textBox_ymin.Text, @"[^0-9]"))
				{
					textBox_ymin.Text = ""; 
					return;
				}
				
				if	(Regex.IsMatch(textBox_ymax.Text, @"[^0-9]"))
				{
					textBox_ymax.Text = ""; 
					return;
				}
			}	
			
			if (e.KeyChar == (char)Keys.Return)
			{
				if (tbx.Text =="") return;
				
				try
				{
					// The value is parsed only to test whether it fits in an int; digits-only text
					// beyond that range raises OverflowException, which resets the box to its
					// default of 0, 120, 0 or 500.
					int j = Convert.ToInt32(tbx.Text);
				}

				catch(OverflowException)
				{
					if (tbx.Name == textBox_xmin.Name) textBox_xmin.Text = "0"; 
					else if (tbx.Name == textBox_xmax.Name) textBox_xmax.Text = "120";
					else if (tbx.Name == textBox_ymin.Name) textBox_ymin.Text = "0"; 
					else if (tbx.Name == textBox_ymax.Name) textBox_ymax.Text = "500";
					return;
				}
			
				// && stops at a name that does not match, so an empty other box is never
				// converted.
				if (tbxName == textBox_xmin.Name && Convert.ToInt32(textBox_xmin.Text) >= 0 && Convert.ToInt32(textBox_xmin.Text) < 120 && Convert.ToInt32(textBox_xmin.Text) < chartSpectrum2.ChartAreas[0].AxisX.Maximum)
				{
					// X bounds must lie within 0 to 120 and keep the minimum below the maximum;
					// for example, a minimum of 10 with a maximum of 60 passes a width of 50 to
					// set_X_Interval_Zeitverlauf.
					chartSpectrum2.ChartAreas[0].AxisX.Minimum = Convert.ToInt32(textBox_xmin.Text);
					// The X interval follows the new range, and the figures are then refreshed
					// for the new view.
					set_X_Interval_Zeitverlauf(chartSpectrum2.ChartAreas[0].AxisX.Maximum - chartSpectrum2.ChartAreas[0].AxisX.Minimum);
					berechneMaxStaerkeUndMaxDosis(chartSpectrum2.ChartAreas[0].AxisX.ScaleView.ViewMinimum, chartSpectrum2.ChartAreas[0].AxisX.ScaleView.ViewMaximum);
				}
				
				else if (tbxName == textBox_xmax.Name && Convert.ToInt32(textBox_xmax.Text) > 0 && Convert.ToInt32(textBox_xmax.Text) <= 120 && Convert.ToInt32(textBox_xmax.Text) > chartSpectrum2.ChartAreas[0].AxisX.Minimum)
				{
					chartSpectrum2.ChartAreas[0].AxisX.Maximum = Convert.ToInt32(textBox_xmax.Text);
					set_X_Interval_Zeitverlauf(chartSpectrum2.ChartAreas[0].AxisX.Maximum - chartSpectrum2.ChartAreas[0].AxisX.Minimum);
					berechneMaxStaerkeUndMaxDosis(chartSpectrum2.ChartAreas[0].AxisX.ScaleView.ViewMinimum, chartSpectrum2.ChartAreas[0].AxisX.ScaleView.ViewMaximum);
				}
				
				else if (tbxName == textBox_ymin.Name && Convert.ToInt32(textBox_ymin.Text) < chartSpectrum2.ChartAreas[0].AxisY.Maximum)
				{
					// Y bounds only need to keep the minimum below the maximum; the figures are
					// recomputed over the unchanged X view.
					chartSpectrum2.ChartAreas[0].AxisY.Minimum = Convert.ToInt32(textBox_ymin.Text);
					berechneMaxStaerkeUndMaxDosis(chartSpectrum2.ChartAreas[0].AxisX.ScaleView.ViewMinimum, chartSpectrum2.ChartAreas[0].AxisX.ScaleView.ViewMaximum);

				}
				else if (tbxName == textBox_ymax.Name && Convert.ToInt32(textBox_ymax.Text) > chartSpectrum2.ChartAreas[0].AxisY.Minimum)
				{
					chartSpectrum2.ChartAreas[0].AxisY.Maximum = Convert.ToInt32(textBox_ymax.Text);
					berechneMaxStaerkeUndMaxDosis(chartSpectrum2.ChartAreas[0].AxisX.ScaleView.ViewMinimum, chartSpectrum2.ChartAreas[0].AxisX.ScaleView.ViewMaximum);
				}
			}
		}

		/// <summary>
		/// A right click resets the zoom of the active chart, but only for tabs 0 and 1. For tab 1
		/// the peaks and doses are then recomputed over the full view.
		/// </summary>
		private void zoomOUT (object sender, MouseEventArgs e)
		{
			if (activ_chart == "0")
			{
				if (e.Button == MouseButtons.Right)
				{
					chartSpectrum.ChartAreas[0].AxisX.ScaleView.ZoomReset(0);
					chartSpectrum.ChartAreas[0].AxisY.ScaleView.ZoomReset(0);
				}
			}
			else if (activ_chart == "1")
			{
				if (e.Button == MouseButtons.Right)
				{
					chartSpectrum2.ChartAreas[0].AxisX.ScaleView.ZoomReset(0);
					chartSpectrum2.ChartAreas[0].AxisY.ScaleView.ZoomReset(0);
					berechneMaxStaerkeUndMaxDosis(chartSpectrum2.ChartAreas[0].AxisX.ScaleView.ViewMinimum, chartSpectrum2.ChartAreas[0].AxisX.ScaleView.ViewMaximum);
				}
			}
		}
    }
}
