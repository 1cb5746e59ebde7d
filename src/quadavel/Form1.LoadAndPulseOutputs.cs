using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Forms;
using System.IO;
using System.Security;
using System.Data;
using Excel = Microsoft.Office.Interop.Excel;

namespace quadavel
{
    public partial class Form1 : System.Windows.Forms.Form
    {

        private bool Check_msgINI() // Tikrina ar egzistuoja pasirinktos kalbos msg failas
        {
            bool Check_msgINI_rtn = true;

            // The file name is read from the key "Lanfile" followed by Module1.Kalba, for example
            // "Lanfile2", in the LangFile section. The file is then looked for under the Language
            // folder.
            Check_msgINI_rtn &= Check_File_Exist(Directory.GetCurrentDirectory() + "\\Language\\" + GetStringsLangue("LangFile", "Lanfile" + String.Format("{0}", Module1.Kalba)));

            return Check_msgINI_rtn;
        }

        private void Err_Mesage(string tmp)
        {
            // The message appends the currently selected language name to the given text.
            System.Windows.Forms.MessageBox.Show(tmp +
                                                " No file with " +
                                                comboBox_Langue.SelectedItem + " langue",
                                                "Info",
                                                System.Windows.Forms.MessageBoxButtons.OK,
                                                System.Windows.Forms.MessageBoxIcon.Warning);
        }
        

        private void Form1_Load(object sender, EventArgs e)
		{

            // LOAD PIRMAS EVENTAS
             
            int i;
            naudoju_porta = false;
            CURRENT_INI = "current.ini";
            try
            {
                // When config.ini is missing, the else branch throws on purpose so that the outer
                // catch shows Error_26 and closes the form.
                if (Check_File_Exist(Directory.GetCurrentDirectory() + "\\Language\\config.ini"))
                {
                    comboBox_Langue.Items.Clear();
                    // The languages come from config.ini as lan1 to lanN, where N is langue_count.
                    int listCount = Int32.Parse(GetLangueStr("langue_count"));
                    for (i = 0; i < listCount; i++)
                    {
                        object[] objectArray1 = new object[] { GetStringsLangue("Languages", "lan" + String.Format("{0}", i + 1)) };
                        comboBox_Langue.Items.AddRange(objectArray1);
                    }
                    // langue_id counts from 1 and the combo box from 0. Example: langue_id 2
                    // selects index 1.
                    comboBox_Langue.SelectedIndex = Int32.Parse(GetLangueStr("langue_id")) - 1;
                    Langue_SelectedIndexChanged();
                }
                else
                {
                    // rodyk PRANESIMO FAILO NERA
                    Int32 ERR2 = Int32.Parse("ttt");
                }
                try
                {
                    // msg_show is false here, so the version check runs without showing its
                    // message box.
                    msg_show = false;
                    Framework_version();

                }
                catch (Exception ee)
                {
                    if (ee != null)
                    {
                        Write_Message_none(GetLabelStr("error", "err1"), "Error_01");

                        this.Close();
                    }
                }

                this.Text = "PolluStat UserConfig " + "v01r56" + " ";

                GetComPorts();

                // Default pulse value used by the volume output settings.
                Qp_flow_puls = "1";

                comboBoxEneCFG.Visible = true;
                button23.Visible = true;
                label36.Visible = true;
            }
            catch (Exception ee)
            {
                if (ee != null)
                {
                    Write_Message_none(GetLabelStr("error", "err26"), "Error_26");
                    this.Close();
                }
            }
            // These buffers are allocated after both try blocks, so they are created even when
            // loading failed.
            arrayFlashTemp = new byte[256];
            arrayFlashFlow1 = new byte[256];
            arrayFlashFlow2 = new byte[256];

                S_BUILD_DATETIME = "";
        }

        private void GetComPorts()
        {
            int i;
            Microsoft.Win32.RegistryKey RegistryKey = null;
            try
            {
                // Each value under this key is a port name such as "COM1".
                RegistryKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("hardware\\devicemap\\serialcomm");

                serialPort.Items.Clear();

                if (RegistryKey != null)
                {
                    string[] ValueNames = RegistryKey.GetValueNames();

                    for (i = 0; i < ValueNames.Length; i++)
                    {
                        serialPort.Items.Add(RegistryKey.GetValue(ValueNames[i]));
                    }
                    RegistryKey.Close();
                }

                serialPort.Sorted = true;
                // Items are sorted before the first one is picked, so "COM10" comes before "COM2".
                // With no ports listed, Items[0] throws and the empty catch leaves the box empty.
                serialPort.Text = serialPort.Items[0].ToString();
            }
            catch (Exception ee)
            {
                ;
            }
        }
        
        private bool Framework_version()
        {
            Microsoft.Win32.RegistryKey baseKey;
            bool Framework_version_rtn = false;
            string versionText;
            Collection<Version> installedVersions = new Collection<Version>();

            baseKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\Microsoft\\NET Framework Setup\\NDP");
			
            if (baseKey != null)
            {
				string[] subKeyNames = baseKey.GetSubKeyNames();


                foreach (string subVersionName in subKeyNames)
                {
                    GetDotNetVersion(baseKey.OpenSubKey(subVersionName), subVersionName, installedVersions);
                    GetDotNetVersion(baseKey.OpenSubKey(subVersionName).OpenSubKey("Client"), subVersionName, installedVersions);
                    GetDotNetVersion(baseKey.OpenSubKey(subVersionName).OpenSubKey("Full"), subVersionName, installedVersions);
                }

                // ver is the field last written by GetDotNetVersion, so the result depends on
                // which subkey was parsed last, not on the highest entry in installedVersions.
                // Only a major version above 3 counts as true.
                if (ver.Major > 3)
                {
                    Framework_version_rtn = true;
                }

                versionText = String.Format("{0}", ver);
                if (msg_show)
                {
                    System.Windows.Forms.MessageBox.Show("Microsoft .NET Framework version: " + versionText,
                                                        "Info",
                                                        System.Windows.Forms.MessageBoxButtons.OK,
                                                        System.Windows.Forms.MessageBoxIcon.None);
                }
            }
            return Framework_version_rtn;
        }
		
        /// <summary>
        /// Adds one version for a registry key whose Install value is "1". ver is also set to that
        /// version as a side effect. A null key is ignored.
        /// </summary>
        private void GetDotNetVersion(Microsoft.Win32.RegistryKey parentKey, string subVersionName, Collection<Version> versions)
        {

            if (parentKey != null)
            {
                string Install;
                Install = Convert.ToString(parentKey.GetValue("Install"));
                if (Install == "1")
                {
					string tmp;					
					tmp = Convert.ToString(parentKey.GetValue("Version"));
                    // When a key has no Version value, the version comes from the subkey name with
                    // a leading "v" removed. Example: "v2.0.50727" becomes 2.0.50727.
                    if (string.IsNullOrEmpty(tmp))
                    {
                        if (subVersionName.StartsWith("v"))
                        {
                            tmp = subVersionName.Substring(1);
                        }
                        else
                        {
                            tmp = subVersionName;
                        }
                    }
                    ver = new Version(tmp);

                    // Keeps installedVersions free of duplicates when the base, Client and Full
                    // keys report the same version.
                    if (!versions.Contains(ver))
                    {
                        versions.Add(ver);
                    }
                }


            }
        }
        private void mediumBox_TextChanged(object sender, EventArgs e)
        {
            // Only M-Bus lets the user pick the baud rate. Every other medium is fixed at 9600.
            if (mediumBox.Text != "M-Bus")
            {
                serialBaudrate.Enabled = false;
                serialBaudrate.Text = "9600";
            }
            else
                serialBaudrate.Enabled = true;

        }

		private void dataGridView_Q_KeyDown(object sender, KeyEventArgs e) {
            if (e.Control && (e.KeyCode == System.Windows.Forms.Keys.C))
            {
                DataObject dataObject1 = dataGridView_Q.GetClipboardContent();
                Clipboard.SetDataObject(dataObject1);
                e.Handled = true;
            }
            else if (e.Control && (e.KeyCode == System.Windows.Forms.Keys.V))
            {
                string str1 = Clipboard.GetText();
                char[] chArray1 = new char[] { '\n' };
                string[] strarray = str1.Split(chArray1);
                int rowIndex = dataGridView_Q.CurrentCell.RowIndex;
                int columnIndex = dataGridView_Q.CurrentCell.ColumnIndex;
                foreach (string line in strarray)
                {
                    // Pasting stops at the first empty line, such as the one after a trailing
                    // newline, or when the rows of the grid run out. Cells beyond the last column
                    // are dropped.
                    if ((rowIndex < dataGridView_Q.RowCount) && (line.Length > 0))
                    {
                        char[] chArray2 = new char[] { '\t' };
                        string[] cells = line.Split(chArray2);
                        // Clipboard text often ends lines with CR LF. Splitting on '\n' leaves the
                        // '\r' on the last cell, so it is trimmed here.
                        cells[cells.Length - 1] = cells[cells.Length - 1].TrimEnd('\r');
                        for (int i = 0; i < cells.GetLength(0); i = i + 1)
                        {
                            if ((columnIndex + i) < dataGridView_Q.ColumnCount)
                            {
                                try
                                {
                                    // Each cell text is converted to the column's value type
                                    // before it is stored.
                                    dataGridView_Q[columnIndex + i, rowIndex].Value = Convert.ChangeType(cells[i], dataGridView_Q[columnIndex + i, rowIndex].ValueType);
                                }
                                catch (FormatException)
                                {
                                    // Text that is not of the column's type leaves the cell as it was.
                                }
                            }
                            else
                            {
                                break;
                            }
                        }
                        rowIndex = rowIndex + 1;
                        continue;
                    }
                    break;
                }
            }
		}

        private void dataGridView_Qt_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && (e.KeyCode == System.Windows.Forms.Keys.C))
            {
                DataObject dataObject1 = dataGridView_Qt.GetClipboardContent();
                Clipboard.SetDataObject(dataObject1);
                e.Handled = true;
            }
            else if (e.Control && (e.KeyCode == System.Windows.Forms.Keys.V))
            {
                string str1 = Clipboard.GetText();
                char[] chArray1 = new char[] { '\n' };
                string[] strarray = str1.Split(chArray1);
                int rowIndex = dataGridView_Qt.CurrentCell.RowIndex;
                int columnIndex = dataGridView_Qt.CurrentCell.ColumnIndex;
                foreach (string line in strarray)
                {
                    // Same paste rules as dataGridView_Q: stop at an empty line or the last row,
                    // and drop cells beyond the last column.
                    if ((rowIndex < dataGridView_Qt.RowCount) && (line.Length > 0))
                    {
                        char[] chArray2 = new char[] { '\t' };
                        string[] cells = line.Split(chArray2);
                        cells[cells.Length - 1] = cells[cells.Length - 1].TrimEnd('\r');
                        for (int i = 0; i < cells.GetLength(0); i = i + 1)
                        {
                            if ((columnIndex + i) < dataGridView_Qt.ColumnCount)
                            {
                                try
                                {
                                    dataGridView_Qt[columnIndex + i, rowIndex].Value = Convert.ChangeType(cells[i], dataGridView_Qt[columnIndex + i, rowIndex].ValueType);
                                }
                                catch (FormatException)
                                {
                                    // Text that is not of the column's type leaves the cell as it was.
                                }
                            }
                            else
                            {
                                break;
                            }
                        }
                        rowIndex = rowIndex + 1;
                        continue;
                    }
                    break;
                }
            }
        }

        private void button8_Click(object sender, EventArgs e)
        {
            if (DeviceCheck())
            {
                bool write_state = true;
                double dvalue, dref_1, dresult1, dresult2, i1, i2, off1, gain;

                // Rref1 = R1 * Ioff + Off1
                // Rref2 = R1 * Ioff2 + Off1

                // dresult1 - skaiciuojamas Ioff1
                // dresult2 - skaiciuojamas Ioff2

                if (write_state)
                {
                    /* readed resistance */
                    dvalue = double.Parse("" + textBoxRref1_R1.Text);
                    dref_1 = double.Parse("" + textBoxRref2_R1.Text);

                    /* measured range */
                    dresult1 = double.Parse("" + textBoxR1_Rref1.Text);
                    dresult2 = double.Parse("" + textBoxR1_Rref2.Text);

                    /* old offsets */
                    off1 = double.Parse("" + textBoxR1lo.Text);
                    // All inputs are parsed with the current culture's decimal separator.
                    gain = double.Parse("" + textBoxR1hi.Text);

                    /* given range */
                    i1 = (dresult1 - off1) / (gain - off1);
                    // Both fractions divide by the old gain - off1, and the step below divides by
                    // i1 - i2. Equal old bounds or equal measured values give an infinite or NaN
                    // result in double arithmetic, not an exception, and that result is what gets
                    // written to the text boxes.
                    i2 = (dresult2 - off1) / (gain - off1);

                    // Two-point recalibration of the R1 channel. i1 and i2 are where the two
                    // measured values sat on the old off1..gain scale, and the new off1 and gain
                    // make those positions land on the reference resistances dvalue and dref_1.
                    // Example: old off1 = 0 and gain = 100, measured 50 and 20, so i1 = 0.5 and i2
                    // = 0.2. With references 110 and 80 the slope is 30 / 0.3 = 100, so off1 = 110
                    // - 0.5 * 100 = 60 and gain = 160. Then 0.5 maps back to 110.
                    off1 = dvalue - (dvalue - dref_1) * i1 / (i1 - i2);
                    gain = off1 + (dvalue - dref_1) / (i1 - i2);

                    /* rounded to float */
                    textBoxR1lo.Text = string.Format("{0:0.000000}", off1);
                    textBoxR1hi.Text = string.Format("{0:0.000000}", gain);

                    /* readed resistance */
                    dvalue = double.Parse("" + textBoxRref1_R2.Text);
                    dref_1 = double.Parse("" + textBoxRref2_R2.Text);

                    /* measured range */
                    dresult1 = double.Parse("" + textBoxR2_Rref1.Text);
                    dresult2 = double.Parse("" + textBoxR2_Rref2.Text);

                    /* old offsets */
                    off1 = double.Parse("" + textBoxR2lo.Text);
                    gain = double.Parse("" + textBoxR2hi.Text);

                    /* given range */
                    i1 = (dresult1 - off1) / (gain - off1);
                    i2 = (dresult2 - off1) / (gain - off1);

                    // Same two-point solution as for R1, using the R2 reference, measured and old
                    // bound boxes.
                    off1 = dvalue - (dvalue - dref_1) * i1 / (i1 - i2);
                    gain = off1 + (dvalue - dref_1) / (i1 - i2);

                    /* rounded to float */
                    textBoxR2lo.Text = string.Format("{0:0.000000}", off1);
                    textBoxR2hi.Text = string.Format("{0:0.000000}", gain);

                    Write_Message_none(GetLabelStr("error", "err5"), "Error_05");
                }
                else
                {
                    Write_Message_none(GetLabelStr("error", "err23"), "Error_23");
                }
            }
        }

        private void button9_Click(object sender, EventArgs e)
        {
            byte[] dataBuf = null;
            byte[] dataMem;
            // Buttons 9, 10 and 11 each write one command byte to the nowa_cmd address and differ
            // only in that byte.
            dataMem = mbus.Hex2Bin(GetAddressStr("nowa_cmd"));
            dataBuf = mbus.Int8_Bin(0x86);

            if (DeviceCheck())
            {
                if (mbus.DeviceWrite(dataBuf, dataMem))
                {
                    Write_Message_none(GetLabelStr("error", "err5"), "Error_05");
                }
                else
                {
                    Write_Message_none(GetLabelStr("error", "err23"), "Error_23");
                }
            }

        }

        private void button10_Click(object sender, EventArgs e)
        {
            byte[] dataBuf = null;
            byte[] dataMem;
            dataMem = mbus.Hex2Bin(GetAddressStr("nowa_cmd"));
            dataBuf = mbus.Int8_Bin(0x82);

            if (DeviceCheck())
            {
                if (mbus.DeviceWrite(dataBuf, dataMem))
                {
                    Write_Message_none(GetLabelStr("error", "err5"), "Error_05");
                }
                else
                {
                    Write_Message_none(GetLabelStr("error", "err23"), "Error_23");
                }
            }

        }

        private void button11_Click(object sender, EventArgs e)
        {
            byte[] dataBuf = null;
            byte[] dataMem;
            dataMem = mbus.Hex2Bin(GetAddressStr("nowa_cmd"));
            dataBuf = mbus.Int8_Bin(0x89);

            if (DeviceCheck())
            {
                if (mbus.DeviceWrite(dataBuf, dataMem))
                {
                    Write_Message_none(GetLabelStr("error", "err5"), "Error_05");
                }
                else
                {
                    Write_Message_none(GetLabelStr("error", "err23"), "Error_23");
                }
            }
        }

        private void PulseCfgRadioButton1out_heating_CheckedChanged(object sender, EventArgs e)
        {
            // These two rules run on every call, even while disable_local_events is set. Output
            // mode allows only trigger indices 0 to 5, so a higher one is reset to 0. Input mode
            // with a trigger below 6 forces the volume selection.
            if (PulseCfgRadioButton1out.Checked && (comboBoxTriger1.SelectedIndex > 5))
                comboBoxTriger1.SelectedIndex = 0;
            if (PulseCfgRadioButton1in.Checked && (comboBoxTriger1.SelectedIndex < 6))
                PulseCfgRadioButton1out_volume.Checked = true;

            // The flag keeps nested calls from redoing the layout. If this handler is raised again
            // while the flag is set, for example by the Checked assignments below, it does only
            // the trigger checks above.
            if (disable_local_events == false)
            {
                disable_local_events = true;

                // In input mode the output kind buttons are locked, and the unit list stays
                // editable for volume.
                if (PulseCfgRadioButton1in.Checked)
                {
                    groupBoxPOUT1.Enabled = true;
                    PulseCfgRadioButton1out_heating.Enabled = false;
                    PulseCfgRadioButton1out_cooling.Enabled = false;
                    PulseCfgRadioButton1out_tarrif1.Enabled = false;
                    PulseCfgRadioButton1out_tarrif2.Enabled = false;
                    PulseCfgRadioButton1out_volume.Enabled = false;
                    PulseCfgRadioButton1out_L1.Enabled = false;
                    PulseCfgRadioButton1out_L2.Enabled = false;
                    PulseValuetextBox1.Enabled = true;

                    pio_vif1.Items.Clear();

                    if (PulseCfgRadioButton1out_volume.Checked)
                    {
                        object[] objectArray10 = new object[] { "0.000001 m3", "0.00001 m3", "0.0001 m3", "0.001 m3", "0.01 m3", "0.1 m3", "1 m3", "10 m3" };
                        pio_vif1.Items.AddRange(objectArray10);
                        PulseValuetextBox1.Text = Qp_flow_puls;
                        // Index 3 of the eight volume units is "0.001 m3".
                        pio_vif1.SelectedIndex = 3;
                        pio_vif1.Enabled = true;
                        PulseValuetextBox1.Enabled = true;
                        pio_vif1.Visible = true;
                        PulseValuetextBox1.Visible = true;
                        label42.Visible = true;
                        label41.Visible = true;
                    }
                    else
                    {
                        // L1 and L2 carry no unit, so the pulse value is fixed at 1 and the unit
                        // controls are hidden.
                        if (PulseCfgRadioButton1out_L1.Checked)
                        {
                            pio_vif1.Text = "";
                            PulseValuetextBox1.Text = "1";
                            pio_vif1.Enabled = false;
                            PulseValuetextBox1.Enabled = false;
                            pio_vif1.Visible = false;
                            PulseValuetextBox1.Visible = false;
                            label42.Visible = false;
                            label41.Visible = false;
                        }
                        else
                        {
                            if (PulseCfgRadioButton1out_L2.Checked)
                            {
                                pio_vif1.Text = "";
                                PulseValuetextBox1.Text = "1";
                                pio_vif1.Enabled = false;
                                PulseValuetextBox1.Enabled = false;
                                pio_vif1.Visible = false;
                                PulseValuetextBox1.Visible = false;
                                label42.Visible = false;
                                label41.Visible = false;
                            }
                            else
                            {
                                // When no usable kind is checked, volume is selected. That
                                // assignment re-enters this handler, which the flag above limits
                                // to the trigger checks.
                                object[] objectArray14 = new object[] { "0.000001 m3", "0.00001 m3", "0.0001 m3", "0.001 m3", "0.01 m3", "0.1 m3", "1 m3", "10 m3" };
                                pio_vif1.Items.AddRange(objectArray14);
                                pio_vif1.SelectedIndex = 3;
                                pio_vif1.Enabled = true;
                                PulseValuetextBox1.Enabled = true;
                                PulseCfgRadioButton1out_volume.Checked = true;
                            }
                        }
                    }
                }
                else
                {
                    groupBoxPOUT1.Enabled = true;
                    PulseCfgRadioButton1out_heating.Enabled = true;
                    PulseCfgRadioButton1out_cooling.Enabled = true;
                    PulseCfgRadioButton1out_tarrif1.Enabled = true;
                    PulseCfgRadioButton1out_tarrif2.Enabled = true;
                    PulseCfgRadioButton1out_volume.Enabled = true;
                    PulseCfgRadioButton1out_L1.Enabled = true;
                    PulseCfgRadioButton1out_L2.Enabled = true;
                    pio_vif1.Items.Clear();
                    // In output mode, heating, cooling and volume get a fixed unit that the user
                    // cannot edit.
                    if ((PulseCfgRadioButton1out_heating.Checked || PulseCfgRadioButton1out_cooling.Checked))
                    {
                        object[] objectArray11 = new object[] { "0.001 Wh", "0.01 Wh", "0.1 Wh", "0.001 kWh", "0.01 kWh", "0.1 kWh", "0.001 MWh", "0.01 MWh" };
                        pio_vif1.Items.AddRange(objectArray11);
                        PulseValuetextBox1.Text = "1";
                        // Index 6 of the eight energy units is "0.001 MWh".
                        pio_vif1.SelectedIndex = 6;
                        // The flag is cleared before this call, so the flag is not set while
                        // pio_vif1_Selected_Index_Changed runs. The same is done at the end of the
                        // handler.
                        disable_local_events = false;
                        pio_vif1_Selected_Index_Changed();
                        pio_vif1.Enabled = false;
                        PulseValuetextBox1.Enabled = false;
                        pio_vif1.Visible = true;
                        PulseValuetextBox1.Visible = true;
                        label42.Visible = true;
                        label41.Visible = true;
                    }
                    else
                    {
                        if (PulseCfgRadioButton1out_volume.Checked)
                        {
                            object[] objectArray12 = new object[] { "0.000001 m3", "0.00001 m3", "0.0001 m3", "0.001 m3", "0.01 m3", "0.1 m3", "1 m3", "10 m3" };
                            pio_vif1.Items.AddRange(objectArray12);
                            PulseValuetextBox1.Text = Qp_flow_puls;
                            pio_vif1.SelectedIndex = 3;
                            disable_local_events = false;
                            pio_vif1_Selected_Index_Changed();
                            pio_vif1.Enabled = false;
                            PulseValuetextBox1.Enabled = false;
                            pio_vif1.Visible = true;
                            PulseValuetextBox1.Visible = true;
                            label42.Visible = true;
                            label41.Visible = true;
                        }
                        else
                        {
                            if (PulseCfgRadioButton1out_L1.Checked)
                            {
                                pio_vif1.Text = "";
                                pio_vif1.Enabled = false;
                                PulseValuetextBox1.Text = "1";
                                PulseValuetextBox1.Enabled = false;
                                pio_vif1.Visible = false;
                                PulseValuetextBox1.Visible = false;
                                label42.Visible = false;
                                label41.Visible = false;
                            }
                            else
                            {
                                if (PulseCfgRadioButton1out_L2.Checked)
                                {
                                    pio_vif1.Text = "";
                                    pio_vif1.Enabled = false;
                                    PulseValuetextBox1.Text = "1";
                                    PulseValuetextBox1.Enabled = false;
                                    pio_vif1.Visible = false;
                                    PulseValuetextBox1.Visible = false;
                                    label42.Visible = false;
                                    label41.Visible = false;
                                }
                                else
                                {
                                    // When only a tariff is checked, the energy list stays
                                    // editable and heating is selected.
                                    object[] objectArray13 = new object[] { "0.001 Wh", "0.01 Wh", "0.1 Wh", "0.001 kWh", "0.01 kWh", "0.1 kWh", "0.001 MWh", "0.01 MWh" };
                                    pio_vif1.Items.AddRange(objectArray13);
                                    pio_vif1.SelectedIndex = 6;
                                    pio_vif1.Enabled = true;
                                    PulseValuetextBox1.Enabled = true;
                                    PulseCfgRadioButton1out_heating.Checked = true;
                                    pio_vif1.Visible = true;
                                    PulseValuetextBox1.Visible = true;
                                    label42.Visible = true;
                                    label41.Visible = true;
                                }
                            }
                        }
                    }
                }
                // The unit handler runs on every pass that gets past the flag, whichever branch
                // was taken.
                disable_local_events = false;
                pio_vif1_SelectedIndexChanged(sender, e);
            }
        }

        private void pio_vif1_SelectedIndexChanged(object sender, EventArgs e)
        {
            pio_vif1_Selected_Index_Changed();
        }

        /// <summary>
        /// Mirror of the channel 1 handler, using pio_vif2, PulseValuetextBox2, label44 and
        /// label40. Unlike channel 1, the input-mode fallback here also fills the value from
        /// Qp_flow_puls and shows the unit controls.
        /// </summary>
        private void PulseCfgRadioButton2out_heating_CheckedChanged(object sender, EventArgs e)
        {
            if (PulseCfgRadioButton2out.Checked && (comboBoxTriger2.SelectedIndex > 5))
                comboBoxTriger2.SelectedIndex = 0;
            if (PulseCfgRadioButton2in.Checked && (comboBoxTriger2.SelectedIndex < 6))
                PulseCfgRadioButton2out_volume.Checked = true;

            if (disable_local_events == false)
            {
                disable_local_events = true;
                if (PulseCfgRadioButton2in.Checked)
                {
                    groupBoxPOUT2.Enabled = true;
                    PulseCfgRadioButton2out_heating.Enabled = false;
                    PulseCfgRadioButton2out_cooling.Enabled = false;
                    PulseCfgRadioButton2out_tarrif1.Enabled = false;
                    PulseCfgRadioButton2out_tarrif2.Enabled = false;
                    PulseCfgRadioButton2out_volume.Enabled = false;
                    PulseCfgRadioButton2out_L1.Enabled = false;
                    PulseCfgRadioButton2out_L2.Enabled = false;
                    pio_vif2.Items.Clear();
                    if (PulseCfgRadioButton2out_volume.Checked)
                    {
                        object[] objectArray10 = new object[] { "0.000001 m3", "0.00001 m3", "0.0001 m3", "0.001 m3", "0.01 m3", "0.1 m3", "1 m3", "10 m3" };
                        pio_vif2.Items.AddRange(objectArray10);
                        PulseValuetextBox2.Text = Qp_flow_puls;
                        pio_vif2.SelectedIndex = 3;
                        pio_vif2.Enabled = true;
                        PulseValuetextBox2.Enabled = true;
                        pio_vif2.Visible = true;
                        PulseValuetextBox2.Visible = true;
                        label44.Visible = true;
                        label40.Visible = true;
                    }
                    else
                    {
                        if (PulseCfgRadioButton2out_L1.Checked)
                        {
                            pio_vif2.Text = "";
                            PulseValuetextBox2.Text = "1";
                            pio_vif2.Enabled = false;
                            PulseValuetextBox2.Enabled = false;
                            pio_vif2.Visible = false;
                            PulseValuetextBox2.Visible = false;
                            label44.Visible = false;
                            label40.Visible = false;
                        }
                        else
                        {
                            if (PulseCfgRadioButton2out_L2.Checked)
                            {
                                pio_vif2.Text = "";
                                PulseValuetextBox2.Text = "1";
                                pio_vif2.Enabled = false;
                                PulseValuetextBox2.Enabled = false;
                                pio_vif2.Visible = false;
                                PulseValuetextBox2.Visible = false;
                                label44.Visible = false;
                                label40.Visible = false;
                            }
                            else
                            {
                                object[] objectArray14 = new object[] { "0.000001 m3", "0.00001 m3", "0.0001 m3", "0.001 m3", "0.01 m3", "0.1 m3", "1 m3", "10 m3" };
                                pio_vif2.Items.AddRange(objectArray14);
                                PulseValuetextBox2.Text = Qp_flow_puls;
                                pio_vif2.SelectedIndex = 3;
                                pio_vif2.Enabled = true;
                                PulseValuetextBox2.Enabled = true;
                                pio_vif2.Visible = true;
                                PulseValuetextBox2.Visible = true;
                                label44.Visible = true;
                                label40.Visible = true;
                                PulseCfgRadioButton2out_volume.Checked = true;
                            }
                        }
                    }
                }
                else
                {
                    groupBoxPOUT2.Enabled = true;
                    PulseCfgRadioButton2out_heating.Enabled = true;
                    PulseCfgRadioButton2out_cooling.Enabled = true;
                    PulseCfgRadioButton2out_tarrif1.Enabled = true;
                    PulseCfgRadioButton2out_tarrif2.Enabled = true;
                    PulseCfgRadioButton2out_volume.Enabled = true;
                    PulseCfgRadioButton2out_L1.Enabled = true;
                    PulseCfgRadioButton2out_L2.Enabled = true;
                    pio_vif2.Items.Clear();
                    if ((PulseCfgRadioButton2out_heating.Checked || PulseCfgRadioButton2out_cooling.Checked))
                    {
                        object[] objectArray11 = new object[] { "0.001 Wh", "0.01 Wh", "0.1 Wh", "0.001 kWh", "0.01 kWh", "0.1 kWh", "0.001 MWh", "0.01 MWh" };
                        pio_vif2.Items.AddRange(objectArray11);
                        PulseValuetextBox2.Text = "1";
                        pio_vif2.SelectedIndex = 6;
                        disable_local_events = false;
                        pio_vif2_Selected_Index_Changed();
                        pio_vif2.Enabled = false;
                        PulseValuetextBox2.Enabled = false;
                        pio_vif2.Visible = true;
                        PulseValuetextBox2.Visible = true;
                        label44.Visible = true;
                        label40.Visible = true;
                    }
                    else
                    {
                        if (PulseCfgRadioButton2out_volume.Checked)
                        {
                            object[] objectArray12 = new object[] { "0.000001 m3", "0.00001 m3", "0.0001 m3", "0.001 m3", "0.01 m3", "0.1 m3", "1 m3", "10 m3" };
                            pio_vif2.Items.AddRange(objectArray12);
                            PulseValuetextBox2.Text = Qp_flow_puls;
                            pio_vif2.SelectedIndex = 3;
                            disable_local_events = false;
                            pio_vif2_Selected_Index_Changed();
                            pio_vif2.Enabled = false;
                            PulseValuetextBox2.Enabled = false;
                            pio_vif2.Visible = true;
                            PulseValuetextBox2.Visible = true;
                            label44.Visible = true;
                            label40.Visible = true;
                        }
                        else
                        {
                            if (PulseCfgRadioButton2out_L1.Checked)
                            {
                                pio_vif2.Text = "";
                                pio_vif2.Enabled = false;
                                PulseValuetextBox2.Text = "1";
                                PulseValuetextBox2.Enabled = false;
                                pio_vif2.Visible = false;
                                PulseValuetextBox2.Visible = false;
                                label44.Visible = false;
                                label40.Visible = false;
                            }
                            else
                            {
                                if (PulseCfgRadioButton2out_L2.Checked)
                                {
                                    pio_vif2.Text = "";
                                    pio_vif2.Enabled = false;
                                    PulseValuetextBox2.Text = "1";
                                    PulseValuetextBox2.Enabled = false;
                                    pio_vif2.Visible = false;
                                    PulseValuetextBox2.Visible = false;
                                    label44.Visible = false;
                                    label40.Visible = false;
                                }
                                else
                                {
                                    object[] objectArray13 = new object[] { "0.001 Wh", "0.01 Wh", "0.1 Wh", "0.001 kWh", "0.01 kWh", "0.1 kWh", "0.001 MWh", "0.01 MWh" };
                                    pio_vif2.Items.AddRange(objectArray13);
                                    pio_vif2.SelectedIndex = 6;
                                    pio_vif2.Enabled = true;
                                    PulseValuetextBox2.Enabled = true;
                                    PulseCfgRadioButton2out_heating.Checked = true;
                                    pio_vif2.Visible = true;
                                    PulseValuetextBox2.Visible = true;
                                    label44.Visible = true;
                                    label40.Visible = true;
                                }
                            }
                        }
                    }
                }
                disable_local_events = false;
                pio_vif2_SelectedIndexChanged(sender, e);
            }
        }

        private void pio_vif2_SelectedIndexChanged(object sender, EventArgs e)
        {
            pio_vif2_Selected_Index_Changed();
        }

        private void button16_Click(object sender, EventArgs e)
        {
            bool write_status;
            byte[] byte1 = null;

            if (DeviceCheck())
            {
                write_status = true;
                // Converts the entered duration to 0.0305 steps, dropping any fraction. Example:
                // 1.0 / 0.0305 = 32.79 is written as 32, which reads back as 0.976.
                byte1 = mbus.Int16_Bin((UInt32)((int)(float.Parse("" + textBoxNowaDuration.Text) / 0.0305)));

                // A VIF is written only when its buffer is non-empty. Once a write fails, the
                // later writes are skipped.
                if (write_status && (nowa1_vif.Length > 0))
                    write_status &= mbus.DeviceWrite(nowa1_vif, mbus.Hex2Bin(GetAddressStr("NOWA1_VIF")));

                if (write_status && (nowa2_vif.Length > 0))
                    write_status &= mbus.DeviceWrite(nowa2_vif, mbus.Hex2Bin(GetAddressStr("NOWA2_VIF")));

                if (write_status)
                {
                    // These three writes are joined with &&, so the first failure stops the rest
                    // and Error_13 is shown. Error_15 covers a failed VIF write.
                    if (mbus.DeviceWrite(nowa1_inc, mbus.Hex2Bin(GetAddressStr("NOWA1_INC"))) &&
                        mbus.DeviceWrite(nowa2_inc, mbus.Hex2Bin(GetAddressStr("NOWA2_INC"))) &&
                        mbus.DeviceWrite(byte1, mbus.Hex2Bin(GetAddressStr("NOWA_P_DURATION"))))
                    {
                        Write_Message_none(GetLabelStr("error", "err6"), "Error_06");
                    }
                    else
                    {
                        Write_Message_none(GetLabelStr("error", "err13"), "Error_13");

                    }
                }
                else
                {
                    Write_Message_none(GetLabelStr("error", "err15"), "Error_15");
                }
            }
        }

        private void button17_Click(object sender, EventArgs e)
        {
            if (DeviceCheck())
            {
                // Only 11 bits of the count are kept, 0 to 2047, and larger input wraps. Example:
                // 3000 & 0x7FF = 952, and -1 becomes 2047.
                int dataValue = (int.Parse("" + textBox_NOWA_max_n.Text) & 0x7FF);
                if (checkBoxRaw.Checked)
                {
                    // Bit 15 carries the raw flag next to the count in the same 16-bit word.
                    dataValue |= 0x8000;
                }
                if (mbus.DeviceWrite(mbus.Int16_Bin((UInt32)dataValue), mbus.Hex2Bin(GetAddressStr("max_nowa_tn"))))
                {
                    Write_Message_none(GetLabelStr("error", "err5"), "Error_05");
                }
                else
                {
                    Write_Message_none(GetLabelStr("error", "err22"), "Error_22");
                }
            }
        }

        private void button18_Click(object sender, EventArgs e)
        {
            if (DeviceCheck())
            {
                if (mbus.DeviceWrite(mbus.Int16_Bin((UInt32)int.Parse("" + textBox_NOWA_n.Text)), mbus.Hex2Bin(GetAddressStr("nowa_stat"))))
                {
                    Write_Message_none(GetLabelStr("error", "err5"), "Error_05");
                }
                else
                {
                    Write_Message_none(GetLabelStr("error", "err22"), "Error_22");
                }
            }
        }

        /// <summary>
        /// Reads back what button16..18 write: the pulse duration (in 0.0305 ticks), the maximal
        /// count with the raw flag in bit 15, and the count.
        /// </summary>
        private void ReadNOWA()
        {
            byte[] duration, max_n;
            bool ok = true;

            // The &= operator on bool does not short-circuit, so every read and GetManData call
            // runs even after an earlier one fails. ok reports whether all of them succeeded.
            ok &= mbus.DeviceRead(mbus.Hex2Bin(GetAddressStr("NOWA_P_DURATION")), mbus.Int8_Bin(2));
            ok &= mbus.GetManData();
            // mbus.data is replaced by each GetManData call, so each result is taken right after
            // its own read. The count from the third read is used straight from mbus.data below,
            // so nothing may read the device between that read and its use.
            duration = mbus.data;
            ok &= mbus.DeviceRead(mbus.Hex2Bin(GetAddressStr("max_nowa_tn")), mbus.Int8_Bin(2));
            ok &= mbus.GetManData();
            max_n = mbus.data;
            ok &= mbus.DeviceRead(mbus.Hex2Bin(GetAddressStr("nowa_stat")), mbus.Int8_Bin(2));
            ok &= mbus.GetManData();
            if (ok)
            {
                // The duration is held as a count of 0.0305 steps. Example: 32 steps are shown as
                // 0.976.
                textBoxNowaDuration.Text = string.Format("{0:0.000}", mbus.Bin2uInt(duration) * 0.0305);
                // The low 11 bits hold the maximal count and bit 15 holds the raw flag, matching
                // how button17 packs them.
                textBox_NOWA_max_n.Text = string.Format("{0}", mbus.Bin2uInt(max_n) & 0x7FF);
                checkBoxRaw.Checked = ((mbus.Bin2uInt(max_n) & 0x8000) != 0);
                textBox_NOWA_n.Text = string.Format("{0}", mbus.Bin2uInt(mbus.data));
                Write_Message_none(GetLabelStr("error", "err5"), "Error_05");
            }
            else
            {
                Write_Message_none(GetLabelStr("error", "err23"), "Error_23");
            }
        }

        private void button19_Click(object sender, EventArgs e)
        {
            // The timer is stopped before the count is reset. It is restarted only after the zero
            // write succeeds, so a failed write leaves it off.
            enable_nowa_timer = false;
            timerNOWA.Enabled = false;

            if (DeviceCheck())
            {
                if (mbus.DeviceWrite(mbus.Int16_Bin(0), mbus.Hex2Bin(GetAddressStr("nowa_stat"))))
                {
                    progressBar1.Value = 0;
                    // The progress range is a eighth of the maximal count plus 2. Example: 100
                    // gives 100 / 8 + 2 = 14 with integer division.
                    progressBar1.Maximum = int.Parse("" + textBox_NOWA_max_n.Text) / 8 + 2;
                    enable_nowa_timer = true;
                    timerNOWA.Enabled = true;
                }
                else
                {
                    Write_Message_none(GetLabelStr("error", "err22"), "Error_22");
                }
            }
        }
    }
}
