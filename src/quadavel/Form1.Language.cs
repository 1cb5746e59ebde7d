/*
 * Handles a meter's parameter and logging screens inside the main form. It computes a CRC over the
 * device ID, medium and a combo-box configuration index and compares it with a value read back. It
 * reads five values from a device reply to start a tab-separated text log, then appends rows on
 * later calls to Tof_Logas while checkBox7 stays checked. button36_Click must run first, because
 * it sets Tof_index to 1, stores the log path in txt_filename, checks checkBox7 and starts timer1,
 * and Tof_Logas reads all of these. It also switches the UI language by storing a 1-based index in
 * Module1.Kalba and Language\config.ini and reloading captions through GetLabelStr, while
 * CheckReplyValue compares one value from a reply with expected text through the shared
 * checkTexbox field.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using Microsoft.Office.Interop.Excel;

namespace quadavel
{
    public partial class Form1 : Form
    {
       /// <summary>
       /// Builds the CRC over fixed-size inputs: deviceID is always 4 bytes and medium always 1
       /// byte, whatever the text boxes hold, followed by the bytes Int8_Bin returns for the combo
       /// index. The result is shown as hex in textBoxCRC_constants and marked "OK" or "Fail" by
       /// comparing it with textBoxActCRC_constants.
       /// </summary>
       private void CheckCRC_Constants() 
        {
            byte[] deviceID = null, medium = null, qpcfg = null;
            byte[] raw_deviceID = null, raw_medium = null;
            // CRC construction

            raw_deviceID = mbus.Hex2Bin(textBoxDEVICE_FAB_NUMBR.Text);
            // Zero-filled 4-byte buffer: a shorter input is padded at the end and a longer one is
            // cut. For example, if Hex2Bin returns the two bytes 0x12 0x34, deviceID becomes 12 34
            // 00 00; with six bytes only the first four are used.
            deviceID = new byte[4];
            deviceID[0] = 0;
            deviceID[1] = 0;
            deviceID[2] = 0;
            deviceID[3] = 0;
            
            System.UInt32 count;
            // The loop stops at whichever bound comes first, so an empty raw_deviceID copies
            // nothing and leaves all four bytes zero, which still feeds four bytes into the CRC.
            for (count = 0; count < raw_deviceID.Length && count < 4; count++)
	        {
		        deviceID[count] = raw_deviceID[count];
	        }
            
            raw_medium = mbus.Hex2Bin(textBoxDEV_MEDIUM.Text);
            // Only the first byte of the medium text is used; empty text leaves the single byte at
            // zero, so medium always contributes exactly one byte to the CRC.
            medium = new byte[1];
            medium[0] = 0;
            for (count = 0; count < raw_medium.Length && count < 1; count++)
            {
                medium[count] = raw_medium[count];
            }

            // With no item selected SelectedIndex is -1, and in the default unchecked context the
            // cast turns it into 0xFFFFFFFF before Int8_Bin sees it.
            qpcfg = mbus.Int8_Bin((UInt32)comboBoxQpCFG.SelectedIndex);

            UInt16 rskaiciavimas;
            rskaiciavimas = 0;
            // The CRC starts from 0xFFFF and each crc16 call continues from the previous result,
            // so the order deviceID, medium, qpcfg is part of the value; feeding the same bytes in
            // another order generally gives a different CRC.
            UInt16 crc = 0xFFFF;
            crc = crc16(crc, deviceID);
            rskaiciavimas += (UInt16)(deviceID.Length);
            crc = crc16(crc, medium);
            rskaiciavimas += (UInt16)(medium.Length);
            crc = crc16(crc, qpcfg);
            rskaiciavimas += (UInt16)(qpcfg.Length);
            byte[] crc16out = mbus.Int16_Bin(crc);
            
            // Plain string comparison: the actual CRC text must match Bin2Hex's output exactly,
            // including letter case and any separators, for the result to read "OK".
            textBoxCRC_constants.Text = mbus.Bin2Hex(crc16out);
            if (textBoxCRC_constants.Text == textBoxActCRC_constants.Text)
            {
                textBoxCRC_cont_n.Text = "OK";
            }
            else
            {
                textBoxCRC_cont_n.Text = "Fail";
            }
        }

       /// <summary>
       /// Starts a logging run: opens the port, and if DeviceCheck passes, sends a fixed 13-byte
       /// command with SND_UD, requests the reply with REQ_UD2 and scans its records. Only when
       /// five matches are found does it reset the row counter, show the values, write the header
       /// and first row to a file the user picks, and start timer1.
       /// </summary>
       private void button36_Click(object sender, EventArgs e)
       {
           byte[] sndNke = null;

           OpenPort(sender, e);
           if (DeviceCheck())
           {
               sndNke = new byte[13];
               sndNke[0] = 81;// 0x51
               sndNke[1] = 8;
               sndNke[2] = 255;
               sndNke[3] = 5;
               sndNke[4] = 8;
               sndNke[5] = 255;
               sndNke[6] = 6;
               sndNke[7] = 8;
               sndNke[8] = 91;
               sndNke[9] = 8;
               sndNke[10] = 95;
               sndNke[11] = 8;
               sndNke[12] = 99;
               // The return values of SND_UD and REQ_UD2 are not checked here, so the only gate on
               // the reply is the vl == 5 test further down.
               mbus.SND_UD(sndNke);
               mbus.REQ_UD2();

               Int32 tariff1, tariff2;
               tariff1 = 0;
               tariff2 = 0;              
               
               float temperature1, temperature2, td;
               int Vol = 0;
               temperature1 = 0;
               temperature2 = 0;
               td = 0;
               int vl = 0;              

               // Each pattern is paired with a mask passed to CheckDibVib; a record matching one
               // of the first three is decoded from mbus.data as a float, and one matching either
               // of the last two as an integer.
               var Tempset = new byte[] { 5, 91 };               
               var MaskData_5b8 = new byte[] { 15, 255, 255 };

               var Tempt2set = new byte[] { 5, 95 };              
               var MaskData_5b8_1 = new byte[] { 15, 255, 255 };

               var TempTdset = new byte[] { 5, 99 };               
               var MaskData_5b8_2 = new byte[] { 15, 255, 255 };
              
              
               var Tariff1set = new byte[] { 4, 255, 5 };
               var MaskData_3 = new byte[] { 15, 255, 255 };

               var Tariff2set = new byte[] { 4, 255, 6 };               
               var MaskData_32 = new byte[] { 15, 255, 255 };

               // FindFirstDibVib and FindNextDibVib walk the reply records one at a time; every
               // record is tested against all five patterns, and a later match for the same
               // pattern overwrites the earlier value while adding to vl again.
               if (mbus.FindFirstDibVib())
               {
                   do
                   {
                       if (mbus.CheckDibVib(Tempset, MaskData_5b8, 0xFF)) { vl += 1; temperature1 = mbus.Bin2Float(mbus.data); };                       
                       if (mbus.CheckDibVib(Tempt2set, MaskData_5b8_1, 0xFF)) { vl += 1; temperature2 = mbus.Bin2Float(mbus.data); };                       
                       if (mbus.CheckDibVib(TempTdset, MaskData_5b8_2, 0xFF)) { vl += 1; td = mbus.Bin2Float(mbus.data); };                       
                       if (mbus.CheckDibVib(Tariff1set, MaskData_3, 0xFF)) { vl += 1; tariff1 = mbus.Bin2Int(mbus.data); };                       
                       if (mbus.CheckDibVib(Tariff2set, MaskData_32, 0xFF)) { vl += 1; tariff2 = mbus.Bin2Int(mbus.data); };
                   } while (mbus.FindNextDibVib());
               }
                          // vl counts matches, not distinct patterns, and the run starts only when
                          // the total is exactly five; otherwise nothing is shown, no file is
                          // written and the timer stays off.
                          if (vl == 5)
                              {
                              // The difference of the two integer values, for example 1450 - 1200
                              // = 250; it is negative when the second value is smaller.
                              Vol = tariff2 - tariff1;

                        // Row numbering restarts at 1 for each run; Tof_Logas increments it before
                        // each row it appends.
                        Tof_index = 1;
                        toolStripStatusLabel1.Text = string.Format("{0}", Tof_index);
                        
                        textActTariff1.Text = string.Format("{0}", tariff1);
                        textActTariff2.Text = string.Format("{0}", tariff2);
                        textActVolume.Text = string.Format("{0}", Vol);
                        textActTemperature1.Text = string.Format("{0:0.000}", temperature1);
                        textActTemperature2.Text = string.Format("{0:0.000}", temperature2);
                        textActTempDiff.Text = string.Format("{0:0.000}", td);                        

                        //TOF:
                        saveFileDialog1.Filter = "Text Files (*.txt) | *.txt" + "|" + "All Files | *.*";
                        saveFileDialog1.DefaultExt = "txt";

                        // If the dialog is cancelled the values stay on screen, but no file is
                        // created and timer1 is not started.
                        if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                        {

                            txt_filename = string.Format("{0}", saveFileDialog1.FileName);
                            // A StreamWriter opened on a path replaces any existing file of that
                            // name, so each run begins a new log; Tof_Logas later appends to the
                            // same txt_filename.
                            StreamWriter sw = new StreamWriter(txt_filename);
                            // WriteLine already ends the line, so the extra "\n" leaves an empty
                            // line after the header and after each data row. Floats here use their
                            // default ToString in the current culture, not the three-decimal
                            // format shown in the text boxes.
                            sw.WriteLine("Nr." + "\t" + "T_up" + "\t" +
                                            "T_dw" + "\t" + "deltaT" + "\t" + "TempSensor1" + "\t" + 
                                            "TempSensor2" + "\t" + "TempDif" + "\n");

                            sw.WriteLine(Tof_index + "\t" + tariff1 + "\t" +
                                         tariff2 + "\t" + Vol + "\t" + temperature1 + "\t" + temperature2 + "\t" + td + "\n");
                            sw.Close();

                            // Starting the timer to save readings to text file every "x" time in ms.
                            checkBox7.Checked = true;
                            
                           // The interval is given in ms in textBoxT2. Values of 250 or less, and
                           // text that is not a number, fall back to 1000 ms. For example, "500"
                           // gives 500 ms and "100" gives 1000 ms.
                           if(Int32.TryParse("" + textBoxT2.Text, out int interval) && interval > 250)
                           {
                               timer1.Interval = interval;
                           }
                            else
                           {
                           timer1.Interval = 1000; // every 1 second
                           }
                            // Tof_Logas stops this timer again when checkBox7 is cleared or
                            // REQ_UD2 fails.
                            timer1.Enabled = true;                       
                            
                        }
                    }
               }
       }

       /// <summary>
       /// Appends one log row per call while checkBox7 stays checked: it requests a fresh reply
       /// without sending a command first, scans it with the same five patterns as button36_Click,
       /// and writes a row only when exactly five matches are found. A reply with any other count
       /// is skipped silently and the row counter does not advance; a failed REQ_UD2 or a cleared
       /// checkbox stops timer1 and shows a message.
       /// </summary>
       private void Tof_Logas()
       {
           if (checkBox7.Checked)
           {
               if (mbus.REQ_UD2())
               {
                   Int32 tariff2, tariff1;
                   tariff1 = 0;
                   tariff2 = 0;
                   float temperature1, temperature2, dT;
                   temperature1 = 0;
                   temperature2 = 0;
                   dT = 0;
                   int cnt = 0;

                   var Tempset = new byte[] { 5, 91 };                  
                   var MaskData_5b8 = new byte[] { 15, 255, 255 };

                   var Tempt2set = new byte[] { 5, 95 };                   
                   var MaskData_5b8_1 = new byte[] { 15, 255, 255 };

                   var TempTdset = new byte[] { 5, 99 };                  
                   var MaskData_5b8_2 = new byte[] { 15, 255, 255 };

                   var Tariff1set = new byte[] { 4, 255, 5 };
                   var MaskData_3 = new byte[] { 15, 255, 255 };

                   var Tariff2set = new byte[] { 4, 255, 6 };                  
                   var MaskData_32 = new byte[] { 15, 255, 255 };

                   if (mbus.FindFirstDibVib())
                   {
                       do
                       {
                           if (mbus.CheckDibVib(Tempset, MaskData_5b8, 0xFF)) { cnt += 1; temperature1 = mbus.Bin2Float(mbus.data); };                           
                           if (mbus.CheckDibVib(Tempt2set, MaskData_5b8_1, 0xFF)) { cnt += 1; temperature2 = mbus.Bin2Float(mbus.data); };                           
                           if (mbus.CheckDibVib(TempTdset, MaskData_5b8_2, 0xFF)) { cnt += 1; dT = mbus.Bin2Float(mbus.data); };                           
                           if (mbus.CheckDibVib(Tariff1set, MaskData_3, 0xFF)) { cnt += 1; tariff1 = mbus.Bin2Int(mbus.data); };
                           if (mbus.CheckDibVib(Tariff2set, MaskData_32, 0xFF)) { cnt += 1; tariff2 = mbus.Bin2Int(mbus.data); };
                       } while (mbus.FindNextDibVib());
                   }
                   
                   // The interval is read again on every accepted sample, so editing textBoxT2
                   // during a run changes timer1's period from then on, with the same rule as at
                   // start: above 250 ms is used as given, anything else becomes 1000 ms.
                   if (cnt == 5) 
                   {
                       if (Int32.TryParse("" + textBoxT2.Text, out int interval) && interval > 250)
                       {
                           timer1.Interval = interval;
                       }
                       else
                       {
                           timer1.Interval = 1000; // every 1 second
                       }
                      int Vol;
                      Vol = tariff2 - tariff1;

                       // The counter increments before writing, so the first row appended here is
                       // numbered 2, following row 1 written by button36_Click.
                       Tof_index = Tof_index + 1;
                       toolStripStatusLabel1.Text = string.Format("{0}", Tof_index);

                       textActTariff1.Text = string.Format("{0}", tariff1);
                       textActTariff2.Text = string.Format("{0}", tariff2);
                       textActVolume.Text = string.Format("{0}", Vol);
                       textActTemperature1.Text = string.Format("{0:0.000}", temperature1);
                       textActTemperature2.Text = string.Format("{0:0.000}", temperature2);
                       textActTempDiff.Text = string.Format("{0:0.000}", dT);
                       // File.AppendText creates the file if it is missing; the writer is opened
                       // and closed for every row, so each row is flushed to disk before the next
                       // call.
                       StreamWriter sw = File.AppendText(txt_filename);
                       sw.WriteLine(Tof_index + "\t" + tariff1 + "\t" + tariff2 + "\t" + Vol + "\t" + temperature1 + "\t" + temperature2 + "\t" + dT + "\n");
                       sw.Close();
                    
                   }
               }
               else
               {
                   // Clearing the checkbox as well as stopping the timer sends any later call into
                   // the outer else branch, so no more requests are made; the "(1)" and "(2)"
                   // suffixes tell which branch ended the test.
                   checkBox7.Checked = false;
                   timer1.Stop();
                   MessageBox.Show("Test finished(1)", "Info", MessageBoxButtons.OK, MessageBoxIcon.Warning);                   
               }

           }
           else
           {
               // Reached when checkBox7 is unchecked; no request is sent and the timer is stopped
               // on this call.
               timer1.Stop();
               MessageBox.Show("Test finished(2)", "Info", MessageBoxButtons.OK, MessageBoxIcon.Warning);
           }
       }

       /// <summary>
       /// Kalba is stored 1-based, so the first list entry gives 1. The port is closed before the
       /// captions change, and the same 1-based value is then written to config.ini by
       /// Langue_SelectedIndexChanged.
       /// </summary>
       private void comboBox_Langue_SelectedIndexChanged(object sender, EventArgs e)
       {
          
           Module1.Kalba = comboBox_Langue.SelectedIndex + 1;

        ClosePort(sender, e);
        serialPort.Focus();        

        Langue_SelectedIndexChanged();
        }

        /// <summary>
        /// Persists the language choice and reloads the captions. The path is built from the
        /// current working directory rather than the program's folder, so starting the program from
        /// another directory can make config.ini look missing.
        /// </summary>
        private void Langue_SelectedIndexChanged()
        {
            try
            {
                if (Check_File_Exist(Directory.GetCurrentDirectory() + "\\Language\\config.ini"))
                {
                    // Writes the value under section "langue_id", key "address"; the file is
                    // written even when Check_msgINI then returns false and the captions stay
                    // unchanged.
                    Module1.WritePrivateProfileString("langue_id", "address", string.Format("{0}", comboBox_Langue.SelectedIndex + 1), Directory.GetCurrentDirectory() + "\\Language\\config.ini");
                    if (Check_msgINI())
                    {                        
                        ChangeLanguage();
                    }                    
                }
                else { int error_count = int.Parse("ttt"); }
            }//try end
            catch (Exception)
            {
                // Reached for any exception in the block, including the FormatException raised by
                // parsing "ttt" when config.ini is missing, so both cases end with the err3 text,
                // or Error_03 through Err_Mesage when Check_msgINI fails.
                Write_Message_none(GetLabelStr("error", "err3"), "Error_03");
            }
        }

        /// <summary>
        /// Sets control captions from the language file through GetLabelStr(section, key), with
        /// sections such as "label", "checkbox", "button", "rbutton", "groupbox", "tabPage",
        /// "triger", "counter" and "archive".
        /// </summary>
        private void ChangeLanguage()
        {
            label_01.Text = GetLabelStr("label", "lab01");
		    label_02.Text = GetLabelStr("label", "lab02");
		    label_03.Text = GetLabelStr("label", "lab03");
		    label_04.Text = GetLabelStr("label", "lab04");
		    label_05.Text = GetLabelStr("label", "lab05");
		    label_06.Text = GetLabelStr("label", "lab06");
		    label_07.Text = GetLabelStr("label", "lab07");
		    label_08.Text = GetLabelStr("label", "lab08");
            label_09.Text = GetLabelStr("label", "lab09");
		    label_10.Text = GetLabelStr("label", "lab10");
		    label_11.Text = GetLabelStr("label", "lab11");
		    label_12.Text = GetLabelStr("label", "lab12");
		    label_13.Text = GetLabelStr("label", "lab13");
		    label_14.Text = GetLabelStr("label", "lab14");
		    label_15.Text = GetLabelStr("label", "lab15");
		    label_16.Text = GetLabelStr("label", "lab16");
		    label_17.Text = GetLabelStr("label", "lab17");
		    label_18.Text = GetLabelStr("label", "lab18");
		    label_19.Text = GetLabelStr("label", "lab19");
		    label_20.Text = GetLabelStr("label", "lab20");
		    label_21.Text = GetLabelStr("label", "lab21");
		    label_22.Text = GetLabelStr("label", "lab22");
		    label_23.Text = GetLabelStr("label", "lab23");
		    label_24.Text = GetLabelStr("label", "lab24");
            label36.Text = GetLabelStr("label", "lab36");
		    label73.Text = GetLabelStr("label", "lab73");           
            label40.Text = GetLabelStr("label", "lab40");
		    label41.Text = GetLabelStr("label", "lab41");
		    label42.Text = GetLabelStr("label", "lab42");
		    label43.Text = GetLabelStr("label", "lab43");
		    label44.Text = GetLabelStr("label", "lab44");
            label105.Text = GetLabelStr("label", "lab105");
            label69.Text = GetLabelStr("label", "lab69");
            label68.Text = GetLabelStr("label", "lab68");
            label43.Text = GetLabelStr("label", "lab43");           
		    label45.Text = GetLabelStr("label", "lab45");           
            label99.Text = GetLabelStr("label", "lab99");
		    label101.Text = GetLabelStr("label", "lab101");
            label136.Text = GetLabelStr("label", "lab136");
            label135.Text = GetLabelStr("label", "lab135");
		    label7.Text = GetLabelStr("label", "lab18");
		    checkBoxWrDate.Text = GetLabelStr("checkbox", "chbox00");
		    checkBox1_1.Text = GetLabelStr("checkbox", "chbox01_1");
            checkBox1_2.Text = GetLabelStr("checkbox", "chbox01_2");
		    checkBox1_3.Text = GetLabelStr("checkbox", "chbox01_3");            
		    checkBox1_4.Text = GetLabelStr("checkbox", "chbox01_4");
		    checkBox1_5.Text = GetLabelStr("checkbox", "chbox01_5");
            checkBox1_6.Text = GetLabelStr("checkbox", "chbox01_6");
		    checkBox1_7.Text = GetLabelStr("checkbox", "chbox01_7");
		    checkBox1_8.Text = GetLabelStr("checkbox", "chbox01_8");
            checkBox1_9.Text = GetLabelStr("checkbox", "chbox01_9");
		    checkBox1_10.Text = GetLabelStr("checkbox", "chbox01_10");
		    checkBox1_11.Text = GetLabelStr("checkbox", "chbox01_11");
		    checkBox1_12.Text = GetLabelStr("checkbox", "chbox01_12");
		    checkBox2_1.Text = GetLabelStr("checkbox", "chbox02_1");
		    checkBox2_2.Text = GetLabelStr("checkbox", "chbox02_2");
		    checkBox2_3.Text = GetLabelStr("checkbox", "chbox02_3");
		    checkBox2_4.Text = GetLabelStr("checkbox", "chbox02_4");
		    checkBox2_5.Text = GetLabelStr("checkbox", "chbox02_5");
		    checkBox2_6.Text = GetLabelStr("checkbox", "chbox02_6");
		    checkBox2_7.Text = GetLabelStr("checkbox", "chbox02_7");
		    checkBox2_8.Text = GetLabelStr("checkbox", "chbox02_8");
		    checkBox2_9.Text = GetLabelStr("checkbox", "chbox02_9");
		    checkBox2_10.Text = GetLabelStr("checkbox", "chbox02_10");
		    checkBox2_11.Text = GetLabelStr("checkbox", "chbox02_11");
		    checkBox2_12.Text = GetLabelStr("checkbox", "chbox02_12");
		    checkBox2_13.Text = GetLabelStr("checkbox", "chbox02_13");
		    checkBox2_14.Text = GetLabelStr("checkbox", "chbox02_14");
		    checkBox2_15.Text = GetLabelStr("checkbox", "chbox02_15");
		    checkBox2_16.Text = GetLabelStr("checkbox", "chbox02_16");
		    checkBox2_17.Text = GetLabelStr("checkbox", "chbox02_17");
		    checkBox2_18.Text = GetLabelStr("checkbox", "chbox02_18");
		    checkBox2_19.Text = GetLabelStr("checkbox", "chbox02_19");
		    checkBox2_20.Text = GetLabelStr("checkbox", "chbox02_20");
		    checkBox2_21.Text = GetLabelStr("checkbox", "chbox02_21");
		    checkBox2_22.Text = GetLabelStr("checkbox", "chbox02_22");
		    checkBox2_23.Text = GetLabelStr("checkbox", "chbox02_23");
		    checkBox3_1.Text = GetLabelStr("checkbox", "chbox03_1");
		    checkBox3_2.Text = GetLabelStr("checkbox", "chbox03_2");
		    checkBox3_3.Text = GetLabelStr("checkbox", "chbox03_3");
		    checkBox3_4.Text = GetLabelStr("checkbox", "chbox03_4");
		    checkBox3_5.Text = GetLabelStr("checkbox", "chbox03_5");
		    checkBox3_6.Text = GetLabelStr("checkbox", "chbox03_6");
		    checkBox3_7.Text = GetLabelStr("checkbox", "chbox03_7");
		    checkBox3_8.Text = GetLabelStr("checkbox", "chbox03_8");
		    checkBox3_9.Text = GetLabelStr("checkbox", "chbox03_9");
		    checkBox3_10.Text = GetLabelStr("checkbox", "chbox03_10");
		    checkBox3_11.Text = GetLabelStr("checkbox", "chbox03_11");
		    checkBox3_12.Text = GetLabelStr("checkbox", "chbox03_12");
		    checkBox3_13.Text = GetLabelStr("checkbox", "chbox03_13");
		    checkBox3_14.Text = GetLabelStr("checkbox", "chbox03_14");
		    checkBox3_15.Text = GetLabelStr("checkbox", "chbox03_15");
		    checkBox3_16.Text = GetLabelStr("checkbox", "chbox03_16");
		    checkBox3_17.Text = GetLabelStr("checkbox", "chbox03_17");
		    checkBox3_18.Text = GetLabelStr("checkbox", "chbox03_18");
		    checkBox3_19.Text = GetLabelStr("checkbox", "chbox03_19");
		    checkBox3_20.Text = GetLabelStr("checkbox", "chbox03_20");
		    checkBox3_21.Text = GetLabelStr("checkbox", "chbox03_21");
		    checkBox3_22.Text = GetLabelStr("checkbox", "chbox03_22");
		    checkBoxTarEn.Text = GetLabelStr("checkbox", "chbox01");
		    checkBoxCFG_HEAT_ONLY.Text = GetLabelStr("checkbox", "chbox02");
		    checkBoxCalibration.Text = GetLabelStr("checkbox", "chbox03");
		    buttonOpenPort.Text = GetLabelStr("button", "butt1");
		    buttonRead.Text = GetLabelStr("button", "butt3");
		    button6.Text = GetLabelStr("button", "butt5");
		    buttonSetDateAndTime.Text = GetLabelStr("button", "butt6");
		    buttonSetDeviceID.Text = GetLabelStr("button", "butt6");
            buttonSetBusAddress.Text = GetLabelStr("button", "butt6");
		    buttonNow.Text = GetLabelStr("button", "butt7"); 
		    button23.Text = GetLabelStr("button", "butt23");
            buttonResetOnTime.Text = GetLabelStr("button", "butt24");
            buttonMbusCredits.Text = GetLabelStr("button", "butt25");
            buttonSetCalibrateCoeff.Text = GetLabelStr("button", "butt26");
            buttonManufacturerReset.Text = GetLabelStr("button", "butt27");
            buttonSaveMeniuConfig.Text = GetLabelStr("button", "butt28");
            buttonLoadMeniuConfig.Text = GetLabelStr("button", "butt29");
            PulseCfgRadioButton1in.Text = GetLabelStr("rbutton", "rbutt01");
            PulseCfgRadioButton1out.Text = GetLabelStr("rbutton", "rbutt02");
		    PulseCfgRadioButton2in.Text = GetLabelStr("rbutton", "rbutt03");
		    PulseCfgRadioButton2out.Text = GetLabelStr("rbutton", "rbutt04");
		    PulseCfgRadioButton1out_heating.Text = GetLabelStr("rbutton", "rbutt05");
		    PulseCfgRadioButton1out_cooling.Text = GetLabelStr("rbutton", "rbutt06");
		    PulseCfgRadioButton1out_volume.Text = GetLabelStr("rbutton", "rbutt07");
		    PulseCfgRadioButton1out_L1.Text = GetLabelStr("rbutton", "rbutt08");
		    PulseCfgRadioButton1out_L2.Text = GetLabelStr("rbutton", "rbutt09");
		    PulseCfgRadioButton2out_heating.Text = GetLabelStr("rbutton", "rbutt10");
		    PulseCfgRadioButton2out_cooling.Text = GetLabelStr("rbutton", "rbutt11");
		    PulseCfgRadioButton2out_volume.Text = GetLabelStr("rbutton", "rbutt12");
		    PulseCfgRadioButton2out_L1.Text = GetLabelStr("rbutton", "rbutt13");
		    PulseCfgRadioButton2out_L2.Text = GetLabelStr("rbutton", "rbutt14");
		    radioButton_rhoT1.Text = GetLabelStr("rbutton", "rbutt15");
		    radioButton_rhoT2.Text = GetLabelStr("rbutton", "rbutt16");
		    groupBox_01.Text = GetLabelStr("groupbox", "grbox01");
		    groupBox_02.Text = GetLabelStr("groupbox", "grbox02");
		    groupBox_03.Text = GetLabelStr("groupbox", "grbox03");
		    groupBox_04.Text = GetLabelStr("groupbox", "grbox04");
		    groupBox_05.Text = GetLabelStr("groupbox", "grbox05");
		    groupBox_06.Text = GetLabelStr("groupbox", "grbox06");
		    groupBoxPIO1.Text = GetLabelStr("groupbox", "grbox07");
		    groupBox14.Text = GetLabelStr("groupbox", "grbox08");
            groupBoxPOUT1.Text = GetLabelStr("groupbox", "grbox09");
            groupBoxPOUT2.Text = GetLabelStr("groupbox", "grbox10");
            groupBox24.Text = GetLabelStr("groupbox", "grbox11");
            groupBox25.Text = GetLabelStr("groupbox", "grbox12");
            groupBox26.Text = GetLabelStr("groupbox", "grbox13");
            groupBox28.Text = GetLabelStr("groupbox", "grbox14");
            groupBox16.Text = GetLabelStr("groupbox", "grbox15");            
		    tabPage_01.Text = GetLabelStr("tabPage", "tab01");
		    tabPage_02.Text = GetLabelStr("tabPage", "tab02");
		    tabPage_03.Text = GetLabelStr("tabPage", "tab03");
		    tabPage_04.Text = GetLabelStr("tabPage", "tab04");
		    tabPage_05.Text = GetLabelStr("tabPage", "tab05");
		    // PIN1, PIN2 TRIGER combo
		    const int trig_max = 8;
		    // Both trigger lists are rebuilt from keys trig01 to trig08; the key is "trig0" plus
		    // the 1-based number, so raising trig_max past 9 would produce keys such as "trig010".
		    // Clearing the items also drops each combo's current selection.
		    comboBoxTriger1.Items.Clear();
            comboBoxTriger2.Items.Clear();
		    for (int i = 0; i < trig_max; i++) { 
			    Object[] items1 = { GetLabelStr("triger", ("trig0" + string.Format("{0}", ( i + 1)))) } ;
			    comboBoxTriger1.Items.AddRange(items1);
			    Object[] items2 = { GetLabelStr("triger", ("trig0" + string.Format("{0}", ( i + 1)))) } ;
			    comboBoxTriger2.Items.AddRange(items2);
            }
		    // TarifSOURCE 
		    const int tarsrc_max = 2;
		    // Same scheme for the two counter lists, with keys cntr01 and cntr02.
		    comboBoxTarSrc1.Items.Clear();
            comboBoxTarSrc2.Items.Clear();
		    for (int i = 0; i < tarsrc_max; i++) { 
			    Object[] items1 = { GetLabelStr("counter", ("cntr0" + string.Format("{0}", ( i + 1)))) };
			    comboBoxTarSrc1.Items.AddRange(items1);
			    Object[] items2 = { GetLabelStr("counter", ("cntr0" + string.Format("{0}", ( i + 1)))) };
			    comboBoxTarSrc2.Items.AddRange(items2);
		    } 	
		    // check Readout
		    const int read_max = 40;
		    // Readout texts use keys arch1 to arch40 without a leading zero and replace the items
		    // at indices 0 to 39 in place rather than adding them, so checkedListBoxReadout must
		    // already hold at least 40 items or the indexer throws ArgumentOutOfRangeException.
		    for (int i = 0; i < read_max; i++) {
			    checkedListBoxReadout.Items[i] = GetLabelStr("archive", ("arch" + string.Format("{0}", ( i + 1))));
		    }
	    }
        /// <summary>
        /// Shows sms with no icon when Check_msgINI returns true; otherwise passes the code klaida
        /// to Err_Mesage. Write_Message_Error below works the same way but with the error icon, and
        /// both use the caption "Info".
        /// </summary>
        private void Write_Message_none(String sms, String klaida)
        {//For settings message for information
            if (Check_msgINI())
            { 
                MessageBox.Show(sms, "Info", MessageBoxButtons.OK, MessageBoxIcon.None);
            }
            else
            {
                Err_Mesage(klaida);  
            }            
        }
        private void Write_Message_Error(String sms, String klaida)
        {//For settings message Error
            if (Check_msgINI())
            {
                MessageBox.Show(sms, "Info", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                Err_Mesage(klaida);
            }
        }

        /// <summary>
        /// Sends subcode, reads the reply and returns true only when the value taken from it equals
        /// tekstas as an exact string. tID picks that value: 1 uses mbus.rspDeviceID as hex, 2 uses
        /// mbus.rspBusAddress as a decimal number, and any other value uses the record matching the
        /// fixed DIB/VIB pattern, read with GetValue. Both exchange failures show a message and
        /// return false.
        /// </summary>
        private bool CheckReplyValue(byte[] subcode, String tekstas, int tID)
        {
            byte[] dib = null, vib = null;

            bool isCheck = false;
            if (mbus.SND_UD(subcode))
            {
                if (mbus.REQ_UD2())
                {
                    // A reply without the record compares as a mismatch, not against the value
                    // left from an earlier call.
                    checkTexbox = null;
                    // The tID overrides apply only when the reply has at least one record; with
                    // none, checkTexbox stays null and the comparison fails for any non-null
                    // tekstas.
                    if (mbus.FindFirstDibVib())
                    {
                        do
                        {
                            // The pattern is rebuilt on each pass; when several records match,
                            // checkTexbox keeps the value of the last one.
                            dib = new byte[2];
                            dib[0] = 4;
                            dib[1] = 109;
                            vib = new byte[2];
                            vib[0] = 255;
                            vib[1] = 252;
                            if (mbus.CheckDibVib(dib, vib, 0x00)) { checkTexbox = GetValue(); }
                        }
                        while (mbus.FindNextDibVib());
                        //taikyti tik id ir adreso nustatymams
                        if (tID == 1) { checkTexbox = mbus.Bin2Hex(mbus.rspDeviceID); }
                        else if (tID == 2) { checkTexbox = string.Format("{0}", mbus.Bin2uInt(mbus.rspBusAddress)); }                        
                    }
                    // checkTexbox is a form field, so the value compared here stays available to
                    // other code after this method returns.
                    isCheck = (tekstas == checkTexbox);
                }
                else
                {
                    // REQ_UD2 failed: shows the err11 text, or passes Error_11 to Err_Mesage when
                    // Check_msgINI returns false; SND_UD failure below does the same with err12
                    // and Error_12.
                    Write_Message_none(GetLabelStr("error", "err11"), "Error_11");
                }
            }
            else
            {
                Write_Message_none(GetLabelStr("error", "err12"), "Error_12");
            }

            return isCheck;
        } 
    }
}
