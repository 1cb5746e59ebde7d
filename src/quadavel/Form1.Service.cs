/*
 * Service-tab handlers for the main form: they move calibration values between the form and Excel
 * workbooks, adjust the trigger controls, and read or write single device settings over the mbus
 * object. CalibrationSave writes text boxes and grids into a fixed cell layout of a template
 * workbook and archives a copy named by fabrication number. LoadCalibration reads the same cells
 * back from that archive copy, so both methods must keep identical coordinates. Each device
 * handler first checks DeviceCheck, then sends a byte array to an address from Hex2Bin or
 * GetAddressStr. Reads go DeviceRead, then GetManData, then take bytes from the shared mbus.data
 * buffer, and the result is reported through Write_Message_none with a label string.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using System.Security.Policy;
using System.Security.Cryptography.X509Certificates;
using System.Runtime.Serialization.Formatters;
using System.Runtime.Remoting.Channels;
using System.Xml.Schema;
using Excel = Microsoft.Office.Interop.Excel;

using microbus;

namespace quadavel
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Fills the template with the fabrication number, CRCs and the sections picked by check
        /// boxes, saves the template, then saves a copy into the archive; each unchecked section
        /// gets "-" in every cell instead of values.
        /// </summary>
        void CalibrationSave()
        {
            Excel.Worksheet mySheet2 = null;
            int col, row, TestRow;
            Excel.Workbook myWorkBook2 = null;

            Excel.Application myExcel2 = null;

            string FabNr;

            string fname2 = null;

            myWorkBook2 = null;
            mySheet2 = null;
            FabNr = null;

            // Each call starts its own hidden Excel instance, and the finally block quits it.
            myExcel2 = new Excel.Application();

            myExcel2.Visible = false;
            try
            {
                // The template workbook lives in the working directory, and its name comes from
                // arrayExcelFileDate[2]. The template is saved over in place and then copied to the
                // archive.
                fname2 = String.Concat(System.IO.Directory.GetCurrentDirectory(), @"\") + arrayExcelFileDate[2];

                // Opened read-write so that the Save below can write the template back in place.
                myWorkBook2 = myExcel2.Workbooks.Open(fname2, null, false, 5, "", "", false, Excel.XlPlatform.xlWindows, "", true, false, null, true, false, false);
                mySheet2 = (Excel.Worksheet)myWorkBook2.ActiveSheet;

                // The leading apostrophe makes Excel keep the entry as text, so a serial number or
                // CRC with leading zeros is not turned into a number.
                mySheet2.Cells[2, "B"] = String.Format("'{0}", String.Concat("", textBoxDeviceFabNr.Text));
                mySheet2.Cells[2, "C"] = String.Format("'{0}", String.Concat("", textBoxFlowCRC.Text));
                mySheet2.Cells[3, "C"] = String.Format("'{0}", String.Concat("", textBoxActFlowCRC.Text));
                // Column D holds fixed labels beside the CRC values in column C.
                mySheet2.Cells[2, "D"] = String.Format("{0}", "FLOW_CRC");
                mySheet2.Cells[3, "D"] = String.Format("{0}", "ACT_FLOW_CRC");

                mySheet2.Cells[5, "C"] = String.Format("'{0}", String.Concat("", textBoxTempCRC.Text));
                mySheet2.Cells[6, "C"] = String.Format("'{0}", String.Concat("", textBoxActTempCRC.Text));
                mySheet2.Cells[5, "D"] = String.Format("{0}", "Temp_CRC");
                mySheet2.Cells[6, "D"] = String.Format("{0}", "ACT_Temp_CRC");

                // checkBox6 controls cells B4 to B13; rows 8 and 11 are left untouched.
                // LoadCalibration reads this block back only when the same box is checked, so a
                // file saved with it unchecked loads "-" into the text boxes.
                if (checkBox6.Checked)
                {
                    // No apostrophe here, so Excel may store numeric text as a number;
                    // LoadCalibration then gets it back through Value2.
                    mySheet2.Cells[4, "B"] = String.Format("{0}", String.Concat("", textBoxQf.Text));
                    mySheet2.Cells[5, "B"] = String.Format("{0}", String.Concat("", textBoxQfT.Text));
                    mySheet2.Cells[6, "B"] = String.Format("{0}", String.Concat("", textBoxQz.Text));
                    mySheet2.Cells[7, "B"] = String.Format("{0}", String.Concat("", textBoxQzT.Text));
                    mySheet2.Cells[9, "B"] = String.Format("{0}", String.Concat("", textBoxRE.Text));
                    mySheet2.Cells[10, "B"] = String.Format("{0}", String.Concat("", textBoxRET.Text));
                    mySheet2.Cells[12, "B"] = String.Format("{0}", String.Concat("", textBoxN.Text));
                    mySheet2.Cells[13, "B"] = String.Format("{0}", String.Concat("", textBoxdTo.Text));
                }
                else
                {
                    mySheet2.Cells[4, "B"] = String.Format("{0}", "-");
                    mySheet2.Cells[5, "B"] = String.Format("{0}", "-");
                    mySheet2.Cells[6, "B"] = String.Format("{0}", "-");
                    mySheet2.Cells[7, "B"] = String.Format("{0}", "-");
                    mySheet2.Cells[9, "B"] = String.Format("{0}", "-");
                    mySheet2.Cells[10, "B"] = String.Format("{0}", "-");
                    mySheet2.Cells[12, "B"] = String.Format("{0}", "-");
                    mySheet2.Cells[13, "B"] = String.Format("{0}", "-");
                }



                // Grid row col-1 maps to sheet row col+15 and grid cell row-1 maps to sheet column
                // row+1. For example, col=1 and row=1 sends dataGridView_Qt[0,0] to B16 and
                // dataGridView_Q[0,0] to B34. col=16 and row=3 reach D31 and D49. The temperature
                // grid uses TestRow: rows 0 to 3 go to sheet rows 65 to 68. The two flow grids
                // need at least 16 rows and the temperature grid 4, each with 3 cells, or
                // Rows[...] throws, and Excel is still quit.
                for (TestRow = 1; TestRow < 5; TestRow++)
                {
                    for (row = 1; row < 4; row++)
                    {
                        for (col = 1; col < 17; col++)
                        {
                            if (checkBox2.Checked)
                            {
                                // String.Concat with a null cell value yields an empty string, so
                                // an empty grid cell is written as blank text.
                                mySheet2.Cells[col + 15, row + 1] = String.Concat("", dataGridView_Qt.Rows[col - 1].Cells[row - 1].Value);
                            }
                            else
                            {
                                mySheet2.Cells[col + 15, row + 1] = String.Format("{0}", "-");
                            }
                            if (checkBox3.Checked)
                            {
                                mySheet2.Cells[col + 15 + 18, row + 1] = String.Concat("", dataGridView_Q.Rows[col - 1].Cells[row - 1].Value);
                            }
                            else
                            {
                                mySheet2.Cells[col + 15 + 18, row + 1] = String.Format("{0}", "-");
                            }
                            if (checkBox4.Checked)
                            {
                                mySheet2.Cells[TestRow + 64, row + 1] = String.Concat("", tempDataGridView.Rows[TestRow - 1].Cells[row - 1].Value);
                            }
                            else
                            {
                                mySheet2.Cells[TestRow + 64, row + 1] = String.Format("{0}", "-");
                            }
                        }
                    }
                }
                // checkBox5 controls cells B53 to B62; row 57 is skipped.
                if (checkBox5.Checked)
                {
                    mySheet2.Cells[53, "B"] = String.Format("{0}", String.Concat("", textBoxR1lo.Text));
                    mySheet2.Cells[54, "B"] = String.Format("{0}", String.Concat("", textBoxR1hi.Text));
                    mySheet2.Cells[55, "B"] = String.Format("{0}", String.Concat("", textBoxR2lo.Text));
                    mySheet2.Cells[56, "B"] = String.Format("{0}", String.Concat("", textBoxR2hi.Text));
                    mySheet2.Cells[58, "B"] = String.Format("{0}", String.Concat("", textBoxT_DIFF_START.Text));
                    mySheet2.Cells[59, "B"] = String.Format("{0}", String.Concat("", textBoxT_DIFF_MIN.Text));
                    mySheet2.Cells[60, "B"] = String.Format("{0}", String.Concat("", textBoxT_DIFF_MAX.Text));
                    mySheet2.Cells[61, "B"] = String.Format("{0}", String.Concat("", textBoxTEMP_MIN.Text));
                    mySheet2.Cells[62, "B"] = String.Format("{0}", String.Concat("", textBoxTEMP_MAX.Text));
                }
                else
                {
                    mySheet2.Cells[53, "B"] = String.Format("{0}", "-");
                    mySheet2.Cells[54, "B"] = String.Format("{0}", "-");
                    mySheet2.Cells[55, "B"] = String.Format("{0}", "-");
                    mySheet2.Cells[56, "B"] = String.Format("{0}", "-");
                    mySheet2.Cells[58, "B"] = String.Format("{0}", "-");
                    mySheet2.Cells[59, "B"] = String.Format("{0}", "-");
                    mySheet2.Cells[60, "B"] = String.Format("{0}", "-");
                    mySheet2.Cells[61, "B"] = String.Format("{0}", "-");
                    mySheet2.Cells[62, "B"] = String.Format("{0}", "-");
                }


         
                // An empty fabrication number gives the archive name 00000000.xls.
                if (textBoxDeviceFabNr.Text == "")
                    FabNr = "00000000";
                else
                    FabNr = textBoxDeviceFabNr.Text;
                // Save writes into the template itself. SaveCopyAs then writes the same content
                // into Calibration_Archive under the working directory; nothing here creates that
                // folder. Example: working directory C:\app and number 12345678 give
                // C:\app\Calibration_Archive\12345678.xls.
                myWorkBook2.Save();
                myWorkBook2.SaveCopyAs(String.Concat("", String.Format("{0}{1}.xls", System.IO.Directory.GetCurrentDirectory() + "\\Calibration_Archive\\", FabNr)));
            }
            finally
            {
                // Quit closes the hidden spreadsheet instance, also when a step above throws.
                myExcel2.Quit();
            }
        }





        /// <summary>
        /// Builds the same archive path as LoadCalibration from the current text, so the text must
        /// not change in between. Unlike CalibrationSave, an empty number is not replaced with
        /// 00000000 here.
        /// </summary>
        private void buttonCalibrationLoad_Click(object sender, EventArgs e)
        {
            if (File.Exists(System.IO.Directory.GetCurrentDirectory() + "\\Calibration_Archive\\" + textBoxDeviceFabNr.Text + ".xls"))
            {
                LoadCalibration();

                // This message runs only after LoadCalibration returns; if that call throws, the
                // exception leaves this handler and no message is shown.
                Write_Message_none(GetLabelStr("error", "err5"), "Error_05");
            }
            else
            {
                MessageBox.Show("ERROR. The file is not with name " + textBoxDeviceFabNr.Text, "Info", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

        }


        /// <summary>
        /// Reverse of CalibrationSave for the flow, grid and temperature sections whose boxes are
        /// checked; unchecked sections leave the form unchanged. The CRC cells are not read back.
        /// The workbook is saved again before Excel quits.
        /// </summary>
        void LoadCalibration()
        {
            Excel.Range load;
            Excel.Worksheet mySheet2 = null;
            int row, col, TestRow;
            Excel.Application myExcel2 = null;

            Excel.Workbook myWorkBook2;
            string fname2 = null;

            myWorkBook2 = null;
            mySheet2 = null;
            load = null;

            myExcel2 = new Excel.Application();

            myExcel2.Visible = false;
            try
            {
                // The file is picked only by the fabrication number text; the caller has already
                // checked that it exists.
                fname2 = System.IO.Directory.GetCurrentDirectory() + "\\Calibration_Archive\\" + textBoxDeviceFabNr.Text + ".xls";

                myWorkBook2 = myExcel2.Workbooks.Open(fname2, null, false, 5, "", "", false, Excel.XlPlatform.xlWindows, "", true, false, null, true, false, false);
                mySheet2 = (Excel.Worksheet)myWorkBook2.ActiveSheet;


                if (checkBox6.Checked)
                {
                    // Cells returns an object that must be cast to Range to read Value2, which
                    // returns the raw cell value without Excel's date or currency conversion.
                    load = (Excel.Range)mySheet2.Cells[4, "B"];
                    // Values saved with String.Format come back as text, and a cell the user edited
                    // into a plain number comes back as that number's text.
                    textBoxQf.Text = Convert.ToString(load.Value2);
                    load = (Excel.Range)mySheet2.Cells[5, "B"];
                    textBoxQfT.Text = Convert.ToString(load.Value2);
                    load = (Excel.Range)mySheet2.Cells[6, "B"];
                    textBoxQz.Text = Convert.ToString(load.Value2);
                    load = (Excel.Range)mySheet2.Cells[7, "B"];
                    textBoxQzT.Text = Convert.ToString(load.Value2);
                    load = (Excel.Range)mySheet2.Cells[9, "B"];
                    textBoxRE.Text = Convert.ToString(load.Value2);
                    load = (Excel.Range)mySheet2.Cells[10, "B"];
                    textBoxRET.Text = Convert.ToString(load.Value2);
                    load = (Excel.Range)mySheet2.Cells[12, "B"];
                    textBoxN.Text = Convert.ToString(load.Value2);
                    load = (Excel.Range)mySheet2.Cells[13, "B"];
                    textBoxdTo.Text = Convert.ToString(load.Value2);
                }
                // Same index mapping as the save loop; the grid rows being filled must already
                // exist.
                for (TestRow = 1; TestRow < 5; TestRow++)
                {
                    for (row = 1; row < 4; row++)
                    {
                        for (col = 1; col < 17; col++)
                        {
                            if (checkBox2.Checked)
                            {
                                load = (Excel.Range)mySheet2.Cells[col + 15, row + 1];
                                // Convert.ToString returns an empty string for an empty cell (null
                                // Value2). A number comes back in the current culture's format.
                                dataGridView_Qt.Rows[col - 1].Cells[row - 1].Value = Convert.ToString(load.Value2);
                            }
                            if (checkBox3.Checked)
                            {
                                load = (Excel.Range)mySheet2.Cells[col + 15 + 18, row + 1];
                                dataGridView_Q.Rows[col - 1].Cells[row - 1].Value = Convert.ToString(load.Value2);
                            }
                            if (checkBox4.Checked)
                            {
                                load = (Excel.Range)mySheet2.Cells[TestRow + 64, row + 1];
                                tempDataGridView.Rows[TestRow - 1].Cells[row - 1].Value = Convert.ToString(load.Value2);
                            }
                        }
                    }
                }
                if (checkBox5.Checked)
                {
                    load = (Excel.Range)mySheet2.Cells[53, "B"];
                    textBoxR1lo.Text = Convert.ToString(load.Value2);
                    load = (Excel.Range)mySheet2.Cells[54, "B"];
                    textBoxR1hi.Text = Convert.ToString(load.Value2);
                    load = (Excel.Range)mySheet2.Cells[55, "B"];
                    textBoxR2lo.Text = Convert.ToString(load.Value2);
                    load = (Excel.Range)mySheet2.Cells[56, "B"];
                    textBoxR2hi.Text = Convert.ToString(load.Value2);
                    load = (Excel.Range)mySheet2.Cells[58, "B"];
                    textBoxT_DIFF_START.Text = Convert.ToString(load.Value2);
                    load = (Excel.Range)mySheet2.Cells[59, "B"];
                    textBoxT_DIFF_MIN.Text = Convert.ToString(load.Value2);
                    load = (Excel.Range)mySheet2.Cells[60, "B"];
                    textBoxT_DIFF_MAX.Text = Convert.ToString(load.Value2);
                    load = (Excel.Range)mySheet2.Cells[61, "B"];
                    textBoxTEMP_MIN.Text = Convert.ToString(load.Value2);
                    load = (Excel.Range)mySheet2.Cells[62, "B"];
                    textBoxTEMP_MAX.Text = Convert.ToString(load.Value2);
                }

                myWorkBook2.Save();
            }
            finally
            {
                myExcel2.Quit();
            }
        }


        /// <summary>
        /// Index 5 switches channel 1 to a time-window setup: it forces radioButtonTar1_6, hides
        /// three tariff options and the six pictures, shows the clocks, and puts a time pattern in
        /// the threshold box. Any other index restores those controls and resets the threshold to
        /// "0.001".
        /// </summary>
        private void comboBoxTriger1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxTriger1.SelectedIndex == 5)
            {

                radioButtonTar1_6.Checked = true;
                radioButtonTar1_2.Visible = false;
                radioButtonTar1_3.Visible = false;
                radioButtonTar1_4.Visible = false;

                pictureBox1.Visible = false;
                pictureBox2.Visible = false;
                pictureBox3.Visible = false;
                pictureBox4.Visible = false;
                pictureBox5.Visible = false;
                pictureBox6.Visible = false;

                pictureCllock1_1.Visible = true;
                pictureCllock1_5.Visible = true;
                pictureCllock1_6.Visible = true;

                textBoxThreshold1.Text = "HH:mm-HH:mm";
            }
            else
            {
                radioButtonTar1_2.Visible = true;
                radioButtonTar1_3.Visible = true;
                radioButtonTar1_4.Visible = true;


                pictureBox1.Visible = true;
                pictureBox2.Visible = true;
                pictureBox3.Visible = true;
                pictureBox4.Visible = true;
                pictureBox5.Visible = true;
                pictureBox6.Visible = true;

                pictureCllock1_1.Visible = false;
                pictureCllock1_5.Visible = false;
                pictureCllock1_6.Visible = false;

                textBoxThreshold1.Text = "0.001";
            }

            // Indexes 6 and 7 may be used by only one combo at a time. Setting comboBoxTriger2
            // here raises its own SelectedIndexChanged, which does not loop back. Example: channel
            // 1 picks 6 while channel 2 holds 6. Channel 2 moves to 7, and its handler sees
            // channel 1 at 6, not 7, so it only sets its own L2 buttons. Control then returns here
            // to set L1.
            if (comboBoxTriger1.SelectedIndex == 6)
            {
                if (comboBoxTriger2.SelectedIndex == 6)
                {
                    comboBoxTriger2.SelectedIndex = 7;
                }
                PulseCfgRadioButton1in.Checked = true;
                PulseCfgRadioButton1out_L1.Checked = true;
            }
            else if (comboBoxTriger1.SelectedIndex == 7)
            {
                if (comboBoxTriger2.SelectedIndex == 7)
                {
                    comboBoxTriger2.SelectedIndex = 6;
                }
                PulseCfgRadioButton1in.Checked = true;
                PulseCfgRadioButton1out_L2.Checked = true;
            }
            else
            {
                // Leaving 6 or 7 while the input option is selected moves the output choice to
                // volume.
                if (PulseCfgRadioButton1in.Checked)
                {
                    PulseCfgRadioButton1out_volume.Checked = true;
                }

            }
            // Both combo handlers end by running the channel-1 tariff click handler, with the
            // combo as sender.
            radioButtonTar1_1_Click(sender, e);
        }


        /// <summary>
        /// Mirror of the channel-1 handler. Index 5 here forces radioButtonTar2_2 but hides no
        /// radio buttons, and it toggles two pictures and two clocks.
        /// </summary>
        private void comboBoxTriger2_SelectedIndexChanged(object sender, EventArgs e)
        {

            if (comboBoxTriger2.SelectedIndex == 5)
            {
                radioButtonTar2_2.Checked = true;

                pictureBox7.Visible = false;
                pictureBox8.Visible = false;

                pictureCllock2_1.Visible = true;
                pictureCllock2_2.Visible = true;

                textBoxThreshold2.Text = "HH:mm-HH:mm";
            }
            else
            {
                pictureCllock2_1.Visible = false;
                pictureCllock2_2.Visible = false;

                pictureBox7.Visible = true;
                pictureBox8.Visible = true;

                textBoxThreshold2.Text = "0.001";
            }

            if (comboBoxTriger2.SelectedIndex == 6)
            {
                if (comboBoxTriger1.SelectedIndex == 6)
                {
                    comboBoxTriger1.SelectedIndex = 7;
                }
                PulseCfgRadioButton2in.Checked = true;
                PulseCfgRadioButton2out_L1.Checked = true;
            }
            else if (comboBoxTriger2.SelectedIndex == 7)
            {
                if (comboBoxTriger1.SelectedIndex == 7)
                {
                    comboBoxTriger1.SelectedIndex = 6;
                }
                PulseCfgRadioButton2in.Checked = true;
                PulseCfgRadioButton2out_L2.Checked = true;
            }
            else
            {
                if (PulseCfgRadioButton2in.Checked)
                {
                    PulseCfgRadioButton2out_volume.Checked = true;
                }

            }
            radioButtonTar1_1_Click(sender, e);

        }

        /// <summary>
        /// The combo position, not its text, is sent as one byte to address 00001058, so reordering
        /// the items changes the value written.
        /// </summary>
        private void buttonDefaultBaudrate_Click(object sender, EventArgs e)
        {
            byte[] data = null;
            byte[] addr;


            if (DeviceCheck())
            {
                bool my_choice = true;

                // Positions 2 to 7 are sent as they are; any other position, including -1 when
                // nothing is selected, sends 3. Example: position 5 writes 5, and position 0
                // writes 3.
                if (serialBaudrate.SelectedIndex >= 2 && serialBaudrate.SelectedIndex <= 7)
                {
                    data = mbus.Int8_Bin((UInt32)serialBaudrate.SelectedIndex);
                }
                else
                {
                    data = mbus.Int8_Bin(3);
                }


                addr = mbus.Hex2Bin("00001058");

                if (my_choice)
                {
                    if (mbus.DeviceWrite(data, addr))
                    {
                        Write_Message_none(GetLabelStr("error", "err6"), "Error_05");
                    }
                    else
                    {
                        Write_Message_none(GetLabelStr("error", "err15"), "Error_15");
                    }
                }
                else
                {
                    Write_Message_none(GetLabelStr("error", "err13"), "Error_13");
                }
            }
        }


        /// <summary>
        /// When checkBoxWrite is unchecked, the three write buttons stay disabled after this click.
        /// The coefficients are written before OpenPort runs.
        /// </summary>
        private void buttonSetCalibrateCoeff_Click(object sender, EventArgs e)
        {
            if (checkBoxWrite.Checked == false)
            {
                buttonSetConfig.Enabled = false;
                button6.Enabled = false;
                buttonSetCalibrateCoeff.Enabled = false;
            }

            writeFlowcoefficient();



            OpenPort(sender, e);


            if (DeviceCheck())
            {
                // The status text works as the condition. buttonFlowSet_Click runs only when the
                // label reads exactly "writing coefficients", and the label is cleared before that
                // call.
                if (toolStripStatusLabel1.Text == "writing coefficients")
                {
                    toolStripStatusLabel1.Text = "";
                    buttonFlowSet_Click(sender, e);
                }

            }


        }



        /// <summary>
        /// Every tab change disables button6. The archive label, combo and XML button are visible
        /// only while SelectedIndex is 3.
        /// </summary>
        private void tabControl1_Selecting(object sender, TabControlCancelEventArgs e)
        {

            button6.Enabled = false;


            if (tabControl1.SelectedIndex == 3)
            {
                label_23.Visible = true;
                comboArchive.Visible = true;
                buttonXML.Visible = true;

            }
            else
            {
                label_23.Visible = false;
                comboArchive.Visible = false;
                buttonXML.Visible = false;
            }
        }


        private void button34_Click(object sender, EventArgs e)
        {
            // Framework_version runs with msg_show set and the flag is cleared afterwards; if that
            // call throws, the flag stays true.
            msg_show = true;
            Framework_version();
            msg_show = false;
        }

        /// <summary>
        /// The box is cleared first, so a failed read leaves it empty instead of showing the
        /// previous value.
        /// </summary>
        private void buttonOSC_tiks_Click(object sender, EventArgs e)
        {
            textBoxOSC_tiks.Text = "";

            OpenPort(sender, e);


            Read_OSC_Start_tiks();
        }

        /// <summary>
        /// Reads the value at the "ticks_" address and shows it as an integer. The text box changes
        /// only when both DeviceRead and GetManData succeed.
        /// </summary>
        void Read_OSC_Start_tiks()
        {
            byte[] tmp_data, address;

            tmp_data = null;
            address = null;


            if (this.DeviceCheck())
            {

                // As in the other reads here, the byte sent with the address matches how many
                // bytes of mbus.data are used afterwards: 1 for the watchdog count, 2 for the
                // manufacturer and 3 for the hits values.
                tmp_data = mbus.Hex2Bin("04");
                address = mbus.Hex2Bin(GetAddressStr("ticks_"));

                // The two 125 ms sleeps run on the UI thread, so the form does not respond during
                // them.
                Thread.Sleep(125);

                if (mbus.DeviceRead(address, tmp_data))
                {
                    if (mbus.GetManData())
                    {
                        textBoxOSC_tiks.Text = String.Format("{0}", "" + mbus.Bin2Int(mbus.data));
                    }
                }
                Thread.Sleep(125);
            }
        }


        private void buttonUserMenu_Click(object sender, EventArgs e)
        {
            // button25_Click then runs with this box holding "0".
            textBoxKEY_STAT_NEW_FLASH.Text = "0";
            button25_Click(sender, e);
        }



        private void buttonResetDevice_Click(object sender, EventArgs e)
        {
            if (DeviceCheck())
            {
                byte RebootTimer = 0;

                Thread.Sleep(125);
                // Writes a single zero byte to the address that GetAddressStr returns for
                // "RebootTimer".
                if (mbus.DeviceWrite(mbus.Int8_Bin(RebootTimer), mbus.Hex2Bin(GetAddressStr("RebootTimer"))))
                {
                    Write_Message_none(GetLabelStr("error", "err6"), "Error_06");
                }
                else
                {
                    Write_Message_none(GetLabelStr("error", "err15"), "Error_15");
                }

            }
            else
            {
                Write_Message_none(GetLabelStr("error", "err13"), "Error_13");
            }
        }

        private void buttonWatchdogTimes_Click(object sender, EventArgs e)
        {
            textBoxWatchdogTimes.Text = "";

            OpenPort(sender, e);


            Read_WatchdogTimes();
        }

        /// <summary>
        /// Shows the first byte of the "wdt_cnt" read. This is the only read here that sets
        /// timer_result to false when no device is found.
        /// </summary>
        void Read_WatchdogTimes()
        {
            byte[] tmp_data, address;

            tmp_data = null;
            address = null;


            if (this.DeviceCheck())
            {

                tmp_data = mbus.Hex2Bin("01");
                address = mbus.Hex2Bin(GetAddressStr("wdt_cnt"));


                if (mbus.DeviceRead(address, tmp_data))
                {
                    if (mbus.GetManData())
                    {
                        textBoxWatchdogTimes.Text = String.Format("{0}", "" + mbus.data[0]);
                    }
                }
            }
            else
            {
                timer_result = false;
            }
        }






        private void buttonSet_Date_Click(object sender, EventArgs e)
        {
            // Checks checkBoxWrDate before buttonNow_Click runs, so that handler sees the box set.
            checkBoxWrDate.Checked = true;

            buttonNow_Click(sender, e);
        }

        private void buttonFlash_reset_Click(object sender, EventArgs e)
        {

            if (DeviceCheck())
            {
                UInt16 written = 0;

                Thread.Sleep(125);
                // Writes a 16-bit zero to the "key_stat_old" address.
                if (mbus.DeviceWrite(mbus.Int16_Bin(written), mbus.Hex2Bin(GetAddressStr("key_stat_old"))))
                {
                    Write_Message_none(GetLabelStr("error", "err6"), "Error_06");
                }
                else
                {
                    Write_Message_none(GetLabelStr("error", "err15"), "Error_15");
                }

            }
            else
            {
                Write_Message_none(GetLabelStr("error", "err13"), "Error_13");
            }

        }

        /// <summary>
        /// The result of REQ_UD2 chooses between the err5 and err23 messages; nothing is shown when
        /// DeviceCheck fails.
        /// </summary>
        private void button35_Click(object sender, EventArgs e)
        {
            if (DeviceCheck())
            {
                if (REQ_UD2())
                {
                    Write_Message_none(GetLabelStr("error", "err5"), "Error_05");
                }
                else
                {
                    Write_Message_none(GetLabelStr("error", "err23"), "Error_23");
                }
            }
        }

        private void buttonManufacturerReset_Click(object sender, EventArgs e)
        {
            byte[] tmp_manf;

            tmp_manf = null;


            if (DeviceCheck())
            {
                // Sets device_connected before sending the two fixed bytes with SND_UD.
                // Check_Manufacture_resset then decides which message is shown.
                device_connected = true;

                tmp_manf = new byte[2];
                tmp_manf[0] = 0x50; tmp_manf[1] = 0xB0;

                mbus.SND_UD(tmp_manf);

                if (Check_Manufacture_resset())
                {
                    Write_Message_none(GetLabelStr("error", "err5"), "Error_05");
                }
                else
                {
                    Write_Message_none(GetLabelStr("error", "err23"), "Error_23");
                }
            }
        }

        private void buttonResetOnTime_Click(object sender, EventArgs e)
        {
            byte[] tmp;


            if (DeviceCheck())
            {

                // Four zero bytes are written to the "battery_on_time" address.
                tmp = mbus.Hex2Bin("00000000");

                if (mbus.DeviceWrite(tmp, mbus.Hex2Bin(GetAddressStr("battery_on_time"))))
                {
                    Write_Message_none(GetLabelStr("error", "err6"), "Error_06");
                }
                else
                {
                    Write_Message_none(GetLabelStr("error", "err15"), "Error_15");
                }
            }
            else
            {
                Write_Message_none(GetLabelStr("error", "err13"), "Error_13");
            }
        }

        private void buttonManufacturer_Click(object sender, EventArgs e)
        {
            textBoxManufacturer.Text = "";
            OpenPort(sender, e);
            Read_Manufacturer();
        }



        /// <summary>
        /// Reads two bytes from fixed address 0000105D and shows them as hex in both textManf and
        /// textBoxManufacturer. The err6 message is shown whenever DeviceRead succeeds, even if
        /// GetManData fails and no text changes.
        /// </summary>
        void Read_Manufacturer()
        {

            byte[] data, address;
            byte[] manuf;
            data = null;
            manuf = null;
            address = null;


            if (this.DeviceCheck())
            {
                data = mbus.Hex2Bin("02");
                address = mbus.Hex2Bin("0000105D");


                if (mbus.DeviceRead(address, data))
                {
                    if (mbus.GetManData())
                    {
                        manuf = new byte[2];
                        Array.Copy(mbus.data, 0, manuf, 0, 2);
                        textManf.Text = mbus.Bin2Hex(manuf);
                        textBoxManufacturer.Text = mbus.Bin2Hex(manuf);

                    }
                    Write_Message_none(GetLabelStr("error", "err6"), "Error_06");
                }
            }
        }

        private void buttonSetManufacturer_Click(object sender, EventArgs e)
        {
            byte[] tmp_manu;

            tmp_manu = null;


            OpenPort(sender, e);



            if (DeviceCheck())
            {
                // Whatever bytes Hex2Bin makes from the box text are written to the same address
                // Read_Manufacturer reads. Their number is not checked against the two bytes that
                // method shows.
                tmp_manu = mbus.Hex2Bin(textBoxManufacturer.Text);

                if (mbus.DeviceWrite(tmp_manu, mbus.Hex2Bin("0000105D")))
                {
                    Write_Message_none(GetLabelStr("error", "err6"), "Error_06");
                }
                else
                {
                    Write_Message_none(GetLabelStr("error", "err15"), "Error_15");
                }
            }
        }

        /// <summary>
        /// Reads three bytes from 00010037 into three boxes: byte 0 is hits, byte 1 is gain offset
        /// and byte 2 is gain deviation. buttonSetHits_Click writes them back in the same order.
        /// </summary>
        private void buttonHits_Click(object sender, EventArgs e)
        {

            byte[] data, address;

            data = null;
            address = null;


            OpenPort(sender, e);
            textBoxHits.Text = "";
            if (DeviceCheck())
            {
                data = mbus.Hex2Bin("03");
                address = mbus.Hex2Bin("00010037");


                if (mbus.DeviceRead(address, data))
                {
                    if (mbus.GetManData())
                    {
                        textBoxHits.Text = String.Format("{0}", "" + mbus.data[0]);
                        textBoxGAIN_OFFSET.Text = String.Format("{0}", "" + mbus.data[1]);
                        textBoxGAIN_DEVIATION.Text = String.Format("{0}", "" + mbus.data[2]);
                    }

                    Write_Message_none(GetLabelStr("error", "err6"), "Error_06");
                }
            }
        }

        private void buttonSetHits_Click(object sender, EventArgs e)
        {
            byte[] data;

            data = null;


            OpenPort(sender, e);


            if (this.DeviceCheck())
            {

                data = new byte[3];
                // Non-numeric text throws FormatException before anything is sent. In the default
                // unchecked context the byte cast keeps only the low 8 bits, so 300 is written as
                // 44 and -1 as 255.
                data[0] = (byte)Int32.Parse(textBoxHits.Text);
                data[1] = (byte)Int32.Parse(textBoxGAIN_OFFSET.Text);
                data[2] = (byte)Int32.Parse(textBoxGAIN_DEVIATION.Text);


                if (mbus.DeviceWrite(data, mbus.Hex2Bin("00010037")))
                {
                    Write_Message_none(GetLabelStr("error", "err6"), "Error_06");
                }
                else
                {
                    Write_Message_none(GetLabelStr("error", "err15"), "Error_15");
                }
            }
        }
    }
}
