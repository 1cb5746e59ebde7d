using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;



namespace quadavel
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Writes the id in textActDeviceID to the meter, then checks the reply against the entered
        /// text. Text that is not exactly 8 hex digits does nothing beyond clearing the status
        /// line.
        /// </summary>
        private void buttonSetDeviceID_Click(object sender, EventArgs e)
        {
            byte[] conf_tel, id, id_bin = null;
            byte[] subcode;

            toolStripStatusLabel1.Text = "";
            checkTexbox = "";
            OpenPort(sender, e);
            if (DeviceCheck())
            {
                if ((mbus.IsHex(textActDeviceID.Text)) && (textActDeviceID.Text.Length == 8))
                {

                    // Bytes 0 to 2 are fixed. Bytes 3 to 6 are overwritten below with the four
                    // bytes of the new id.
                    conf_tel = new byte[7];
                    conf_tel[0] = 0x51;
                    conf_tel[1] = 0x0C;
                    conf_tel[2] = 0x79;
                    conf_tel[3] = 0x00;
                    conf_tel[4] = 0x00;
                    conf_tel[5] = 0x00;
                    conf_tel[6] = 0x00;
                    // id is the same array as conf_tel, not a copy, so the writes below fill the
                    // telegram.
                    id = conf_tel;
                    // Eight hex digits give exactly the four bytes the next four lines need.
                    id_bin = mbus.Hex2Bin(textActDeviceID.Text);
                    id[3] = id_bin[0];
                    id[4] = id_bin[1];
                    id[5] = id_bin[2];
                    id[6] = id_bin[3];
                    if (mbus.SND_UD(id))
                    {
                        // The shown device id follows the new one only when the network address is
                        // a decimal below 254.
                        if (mbus.IsDec(textNetAddr.Text) && int.Parse(textNetAddr.Text) < 254)
                        {
                            textDeviceId.Text = textActDeviceID.Text;
                        }
                        subcode = new byte[2];
                        subcode[0] = 0x50;
                        subcode[1] = 0x00;
                        // Success needs both the acknowledged write and a matching reply value. An
                        // acknowledged write whose check fails still reports err20.
                        if (CheckReplyValue(subcode, textActDeviceID.Text, 1))
                        {
                            toolStripStatusLabel1.Text = "Ready";
                            Write_Message_none(GetLabelStr("error", "err19"), "Error_19");
                        }
                        else
                        {
                            Write_Message_Error(GetLabelStr("error", "err20"), "Error_20");
                        }
                    }
                    else
                    {
                        Write_Message_none(GetLabelStr("error", "err20"), "Error_20");
                    }
                }
            }
            checkTexbox = "";
        }

        private void buttonSetDateAndTime_Click(object sender, EventArgs e)
        {
            checkTexbox = "";
            OpenPort(sender, e);
            Set_Date_And_Time();
            checkTexbox = "";
        }

        /// <summary>
        /// Writes textActDateTime to the meter in a 7-byte telegram. With checkBoxSetTime unchecked
        /// the value must also pass CheckReplyValue; when it is checked, the acknowledgement alone
        /// counts as success.
        /// </summary>
        private void Set_Date_And_Time()
        {

            byte[] conf_tel;
            byte[] conf;
            byte[] subcode;
            byte[] dt_bin = null;


            if (DeviceCheck())
            {
                conf_tel = new byte[7];
                conf_tel[0] = 0x51;
                conf_tel[1] = 0x04;
                conf_tel[2] = 0x6D;
                conf_tel[3] = 0x00;
                conf_tel[4] = 0x00;
                conf_tel[5] = 0x00;
                conf_tel[6] = 0x00;
                // conf and conf_tel are one array. DateTime2Bin must return at least four bytes,
                // or the copy below throws IndexOutOfRangeException.
                conf = conf_tel;
                dt_bin = mbus.DateTime2Bin(textActDateTime.Text);
                conf[3] = dt_bin[0];
                conf[4] = dt_bin[1];
                conf[5] = dt_bin[2];
                conf[6] = dt_bin[3];
                if (mbus.SND_UD(conf))
                {
                    if (checkBoxSetTime.Checked == false)
                    {
                        subcode = new byte[2];
                        subcode[0] = 0x50;
                        subcode[1] = 0x00;
                        if (CheckReplyValue(subcode, textActDateTime.Text, 0))
                        {
                            Write_Message_none(GetLabelStr("error", "err21"), "Error_21");
                        }
                        else
                        {
                            Write_Message_Error(GetLabelStr("error", "err22"), "Error_22");
                        }
                    }
                    else
                    {
                        // The meter acknowledged the write, and no read-back is asked for.
                        Write_Message_none(GetLabelStr("error", "err21"), "Error_21");
                    }
                }
                else
                {
                    Write_Message_Error(GetLabelStr("error", "err22"), "Error_22");
                }
            }
        }

        /// <summary>
        /// True only if REQ_UD2 answers, a first data record is found, and every record for which
        /// CheckDibVib holds reads "0". Other records are skipped, so a reply with no such record
        /// still gives true.
        /// </summary>
        private bool Check_Manufacture_resset()
        {
            bool ret;
            byte[] conf, id;
            byte[] MData;
            byte[] resetRequest;
            string value = null;

            MData = null;
            conf = null;
            resetRequest = null;
            ret = false;

            // The single 0x50 byte is sent before the data request, and its result is not checked.
            resetRequest = new byte[1];
            resetRequest[0] = 0x50;
            mbus.SND_UD(resetRequest);

            if ((mbus.REQ_UD2() == true) && (mbus.FindFirstDibVib() == true))
            {
                ret = true;
                do
                {
                    id = new byte[2];
                    id[0] = 0x04;
                    id[1] = 0x6D;
                    conf = new byte[2];
                    conf[0] = 0xFF;
                    conf[1] = 0xFC;
                    if (mbus.CheckDibVib(id, conf, 0))
                    {
                        value = GetValue();
                        // With &=, one nonzero value cannot be hidden by later zeros.
                        ret &= (value == "0");
                    }
                    id = mbus.dibvib;
                    MData = mbus.data;
                } while (mbus.FindNextDibVib() == true);
            }
            return ret;
        }

        /// <summary>
        /// Sends the two-byte 0x50 0xB0 telegram. The message then depends only on
        /// Check_Manufacture_resset, not on the send's own result.
        /// </summary>
        private void button1_Click_1(object sender, EventArgs e)
        {
            byte[] manufacturerReset;

            if (DeviceCheck())
            {
                manufacturerReset = new byte[2];
                manufacturerReset[0] = 0x50;
                manufacturerReset[1] = 0xB0;
                mbus.SND_UD(manufacturerReset);
                if (Check_Manufacture_resset())
                    Write_Message_none(GetLabelStr("error", "err5"), "Error_05");
                else
                    Write_Message_none(GetLabelStr("error", "err23"), "Error_23");
            }
        }

        /// <summary>
        /// Exports dataGridView1 by the dialog's filter. FilterIndex is 1-based and 2 is XML, so
        /// both the CSV and the All Files choice write CSV.
        /// </summary>
        private void buttonXML_Click(object sender, EventArgs e)
        {
            string text = null;
            XmlTextWriter writer;
            int r;
            int row = 0;
            string SL = null;


            // The current culture's list separator, for example "," under en-US and ";" under many
            // European cultures. Every field, including the last, is followed by it, so each line
            // ends with a separator.
            SL = System.Globalization.CultureInfo.CurrentCulture.TextInfo.ListSeparator;
            int ListSeparatorLen = SL.Length;

            saveFileDialog1.Filter = "Excel (*.CSV) | *.CSV" + "|" + "XML (*.xml) | *.xml" + "|" + "All Files | *.*";
            saveFileDialog1.DefaultExt = "CSV";

            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                if (saveFileDialog1.FilterIndex != 2)
                {
                    //CSV
                    string Name = string.Format("{0}", saveFileDialog1.FileName);
                    StreamWriter Writer = new StreamWriter(Name);
                    try
                    {
                        StringBuilder Building = new StringBuilder();

                        // The rows fill this "Number" column with a 1-based row number. Headers
                        // are quoted but cell values are not, so a value containing the separator
                        // spreads over two columns.
                        Building.Append("Number" + SL);
                        for (int i = 0; i < this.dataGridView1.ColumnCount; i += 1)
                        {
                            Building.Append("\"" + string.Format("{0}", this.dataGridView1.Columns[i].HeaderText) + "\"" + SL);
                        }

                        Writer.WriteLine(Building.ToString());

                        for (int x = 0; x < this.dataGridView1.RowCount; x += 1)
                        {
                            try
                            {
                                // A null first cell throws NullReferenceException here, and the
                                // catch turns it into empty text.
                                text = string.Format("{0}", this.dataGridView1.Rows[x].Cells[0].Value.ToString());
                            }

                            catch (Exception ex)
                            {
                                if (ex != null)
                                    text = "";
                            }

                            // Export stops at the first row whose first cell is empty or null,
                            // because setting x to RowCount ends the loop. Filled rows after it
                            // are never written.
                            if (text == "")
                            {
                                x = this.dataGridView1.RowCount;
                            }
                            else
                            {
                                text = string.Format("{0}", x + 1) + SL;
                                for (int y = 0; y < this.dataGridView1.ColumnCount; y += 1)
                                {
                                    text = text + string.Format("{0}", this.dataGridView1.Rows[x].Cells[y].Value) + SL;
                                }

                                Writer.WriteLine(text);
                            }
                        }
                    }
                    finally
                    {
                        // The file is closed even if reading a cell throws.
                        Writer.Close();
                    }
                }
                else
                {
                    //XML
                    writer = new XmlTextWriter(saveFileDialog1.FileName, System.Text.Encoding.ASCII);
                    try
                    {
                        // The argument true writes standalone="yes" in the XML declaration.
                        writer.WriteStartDocument(true);
                        writer.WriteStartElement("Archive");
                        row = 0;
                        // A column Name of "Flow;m3/h" becomes <Flow unit="m3/h">. A name with
                        // three parts keeps only the first part and gets no unit.
                        char[] arr = { ',', ';' };
                        while (row < this.dataGridView1.RowCount)
                        {
                            writer.WriteStartElement("Record");
                            for (r = 0; r < this.dataGridView1.ColumnCount; r += 1)
                            {
                                text = "" + this.dataGridView1.Columns[r].Name;
                                var strunitmass = text.Split(arr);
                                if (strunitmass.Length > 0)
                                {
                                    text = strunitmass[0];
                                    // Spaces and dots become underscores, and a leading digit gets
                                    // a "_" prefix, because an XML element name may neither
                                    // contain a space nor start with a digit.
                                    text = text.Replace(" ", "_");
                                    text = text.Replace(".", "_");
                                    text = text.Replace(",", "_");
                                    text = text.Replace(";", "_");
                                    if (char.IsDigit(text[0]))
                                    {
                                        text = "_" + text;
                                    }
                                    writer.WriteStartElement(text);
                                    if (strunitmass.Length == 2)
                                    {
                                        writer.WriteAttributeString("unit", strunitmass[1]);
                                    }
                                    writer.WriteString("" + this.dataGridView1.Rows[row].Cells[r].Value);
                                    writer.WriteEndElement();
                                }
                            }
                            writer.WriteEndElement();
                            row += 1;
                            if (row >= this.dataGridView1.RowCount)
                            {
                                break;
                            }
                            // The first row is always written, since the empty-first-cell stop is
                            // tested only from the second row on. An empty grid writes an Archive
                            // element with no Record.
                            if ("" + this.dataGridView1.Rows[row].Cells[0].Value == "")
                            {
                                break;
                            }
                        }
                        writer.WriteEndElement();
                        writer.WriteEndDocument();
                        writer.Flush();
                    }
                    finally
                    {
                        // The writer is closed even if writing a value throws.
                        writer.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Writes the hex bytes of textManData to the hex address in textManAddr. Text that is not
        /// hex reports err24, and nothing is sent.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            byte[] conf = null;
            byte[] MData;

            MData = null;

            if (DeviceCheck())
            {
                if ((mbus.IsHex(textManData.Text)) && (mbus.IsHex(textManAddr.Text)))
                {
                    MData = mbus.Hex2Bin(textManData.Text);
                    conf = mbus.Hex2Bin(textManAddr.Text);
                    if (mbus.DeviceWrite(MData, conf))
                        Write_Message_none(GetLabelStr("error", "err5"), "Error_05");
                    else
                        Write_Message_none(GetLabelStr("error", "err23"), "Error_23");
                }
                else
                {
                    Write_Message_none(GetLabelStr("error", "err24"), "Error_24");
                }
            }
        }

        /// <summary>
        /// Reads from the hex address in textManAddr, with the hex length in textManLen, and shows
        /// the bytes as hex.
        /// </summary>
        private void button2_Click_2(object sender, EventArgs e)
        {
            byte[] len = null;
            byte[] addr;
            addr = null;

            if (DeviceCheck())
            {
                if ((mbus.IsHex(textManLen.Text)) && (mbus.IsHex(textManAddr.Text)))
                {
                    // The box is cleared first, so a failed read leaves it empty rather than
                    // showing the previous data.
                    textManData.Text = "";
                    len = mbus.Hex2Bin(textManLen.Text);
                    addr = mbus.Hex2Bin(textManAddr.Text);
                    if (mbus.DeviceRead(addr, len))
                    {
                        if (mbus.GetManData())
                        {
                            textManData.Text = mbus.Bin2Hex(mbus.data);
                            Write_Message_none(GetLabelStr("error", "err5"), "Error_05");
                        }
                        else
                            Write_Message_none(GetLabelStr("error", "err23"), "Error_23");
                    }
                    else
                        Write_Message_none(GetLabelStr("error", "err23"), "Error_23");
                }
                else
                {
                    Write_Message_none(GetLabelStr("error", "err24"), "Error_24");
                }
            }
        }

        /// <summary>
        /// On the first tab nothing is written. Only tabPage_02 and tabPage_03 have a write action.
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {
            if (DeviceCheck())
            {

                if (tabControl1.SelectedIndex == 0)
                {
                }
                else if (tabControl1.SelectedTab == tabPage_02)
                {
                    WriteDisplayMask();
                }

                else if (tabControl1.SelectedTab == tabPage_03)
                {
                    WriteConfiguration();
                }
            }
        }

        /// <summary>
        /// Same as the manual read, but through FlashRead and only when textActMBusAddr holds
        /// exactly two hex digits. Otherwise nothing happens and no message is shown.
        /// </summary>
        private void button3_Click_1(object sender, EventArgs e)
        {
            byte[] len = null;
            byte[] addr;
            addr = null;

            if (DeviceCheck())
            {
                if ((mbus.IsHex(textActMBusAddr.Text)) && (textActMBusAddr.Text.Length == 2))
                {
                    if ((mbus.IsHex(textManLen.Text)) && (mbus.IsHex(textManAddr.Text)))
                    {
                        textManData.Text = "";
                        len = mbus.Hex2Bin(textManLen.Text);
                        addr = mbus.Hex2Bin(textManAddr.Text);

                        if (mbus.FlashRead(addr, len))
                        {
                            if (mbus.GetManData())
                            {
                                textManData.Text = mbus.Bin2Hex(mbus.data);
                                Write_Message_none(GetLabelStr("error", "err5"), "Error_05");
                            }
                            else
                                Write_Message_none(GetLabelStr("error", "err23"), "Error_23");
                        }
                        else
                            Write_Message_none(GetLabelStr("error", "err23"), "Error_23");
                    }
                    else
                    {
                        Write_Message_none(GetLabelStr("error", "err24"), "Error_24");
                    }
                }
            }
        }

        private void button5_Click(object sender, EventArgs e)
        {
        }

        private void comboBox7_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void comboBox5_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// disable_local_events blocks re-entry while the list is rebuilt. Clear drops the current
        /// selection of pio_vif1.
        /// </summary>
        private void PulseCfgRadioButton1out_CheckedChanged(object sender, EventArgs e)
        {
            if (disable_local_events) return;
            disable_local_events = true;


            pio_vif1.Items.Clear();

            // The list depends on PulseCfgRadioButton1in, whichever button raised the event: eight
            // volume steps when it is checked, nine output choices otherwise.
            if (PulseCfgRadioButton1in.Checked)
            {
                object[] items = { 
                                     "0.0000001 m3",
                                     "0.000001 m3",
                                     "0.00001 m3",
                                     "0.0001 m3",
                                     "0.001 m3",
                                     "0.01 m3",
                                     "0.1 m3",
                                     "1 m3"
                                 };
                pio_vif1.Items.AddRange(items);
            }
            else
            {
                object[] items = { 
                                     "0.001 kWh, heating",
                                     "0.001 kWh, cooling",
                                     "0.1 m3, volume",
                                     "0.001 kWh, tariff1",
                                     "0.001 kWh, tariff2",
                                     "0.01 Wh, nowa1",
                                     "0.01 m3, nowa2",
                                     "output L1",
                                     "output L2"
                                 };
                pio_vif1.Items.AddRange(items);
            }
            disable_local_events = false;

        }

        private void PulseCfgRadioButton2_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Читает архивные значения
        /// </summary>
        private void ReadArcive_function()
        {
            // Selects an archive from comboArchive, builds one request telegram from the checked
            // readout items and starts ReadArchiveValues on a thread-pool thread. Records are
            // appended in the order of the checks below.
            byte[] buf, cmd;
            byte[] DIB_1, DIB_2, DIB_3;

            byte[] dibvib;
            // A single 0x50 byte is sent first, and its result is not checked.
            byte[] resetRequest = new byte[1];
            resetRequest[0] = 0x50;
            mbus.SND_UD(resetRequest);

            dibvib = new byte[2];
            dibvib[0] = 0x50;
            dibvib[1] = 0;

            int readoffset;
            readoffset = 0;

            // Indexes 0 and 5, and no selection (-1), leave readoffset at 0. Indexes 1 to 4 add a
            // fixed base to the entered record offset: with index 1 and "5" it is 1138, with index
            // 2 and "3" it is 19.
            switch (comboArchive.SelectedIndex)
            {
                case 0:
                    dibvib[1] = 0x0;
                    break;
                case 1:
                    dibvib[1] = 0x60;
                    // int.Parse throws FormatException on text that is not a whole number, and
                    // nothing here catches it.
                    readoffset = int.Parse(textBoxRecOffset.Text) + 1133;
                    break;
                case 2:
                    dibvib[1] = 0x30;
                    readoffset = int.Parse(textBoxRecOffset.Text) + 16;
                    break;
                case 3:
                    dibvib[1] = 0x40;
                    readoffset = int.Parse(textBoxRecOffset.Text) + 16;
                    break;
                case 4:
                    dibvib[1] = 0x20;
                    readoffset = int.Parse(textBoxRecOffset.Text) + 1;
                    break;
                case 5:
                    dibvib[1] = 0x50;
                    break;
            }

            // A record offset of zero or below gives -1. For example, index 4 with "0" gives 1
            // before this check and -1 after it. The parse runs only when readoffset is positive,
            // so indexes 0 and 5 ignore the text.
            if (!(readoffset > 0 && int.Parse(textBoxRecOffset.Text) > 0))
            {
                readoffset = -1;
            }

            if (mbus.SND_UD(dibvib))
            {
                buf = new byte[1];
                buf[0] = 0x51;
                cmd = buf;

                // Items are matched by their exact display text, spelling and double spaces
                // included, so renaming an item in checkedListBoxReadout drops its record from the
                // request. Only this first item uses a localized label.
                if (checkedListBoxReadout.CheckedItems.Contains(GetLabelStr("archive", "arch1")))
                {
                    cmd = ArrayAppend(cmd, GetDIB(readoffset, -1, -1, 0x08));
                    DIB_1 = new byte[1];
                    DIB_1[0] = 0x6D;
                    cmd = ArrayAppend(cmd, DIB_1);
                }
                if (checkedListBoxReadout.CheckedItems.Contains("Error free time"))
                {
                    cmd = ArrayAppend(cmd, GetDIB(readoffset, -1, -1, 0x08));
                    DIB_1 = new byte[1];
                    DIB_1[0] = 0x24;
                    cmd = ArrayAppend(cmd, DIB_1);
                }
                if (checkedListBoxReadout.CheckedItems.Contains("Error code"))
                {
                    cmd = ArrayAppend(cmd, GetDIB(readoffset, -1, -1, 0x38));
                    DIB_2 = new byte[2];
                    DIB_2[0] = 0xFD;
                    DIB_2[1] = 0x17;
                    cmd = ArrayAppend(cmd, DIB_2);
                }
                if (checkedListBoxReadout.CheckedItems.Contains("Error date"))
                {
                    cmd = ArrayAppend(cmd, GetDIB(readoffset, -1, -1, 0x38));
                    DIB_1 = new byte[1];
                    DIB_1[0] = 0x6D;
                    cmd = ArrayAppend(cmd, DIB_1);
                }
                if (checkedListBoxReadout.CheckedItems.Contains("Heating registers"))
                {
                    cmd = ArrayAppend(cmd, GetDIB(readoffset, 0, 0, 0x08));
                    DIB_2 = new byte[2];
                    DIB_2[0] = 0xFE;
                    DIB_2[1] = 0x3B;
                    cmd = ArrayAppend(cmd, DIB_2);

                    cmd = ArrayAppend(cmd, GetDIB(readoffset, 0, 0, 0x08));
                    DIB_3 = new byte[3];
                    DIB_3[0] = 0xFE;
                    DIB_3[1] = 0xFE;
                    DIB_3[2] = 0x3B;
                    cmd = ArrayAppend(cmd, DIB_3);

                    cmd = ArrayAppend(cmd, GetDIB(readoffset, 0, 0, 0x08));
                    DIB_2 = new byte[2];
                    DIB_2[0] = 0xFE;
                    DIB_2[1] = 0x3C;
                    cmd = ArrayAppend(cmd, DIB_2);

                    cmd = ArrayAppend(cmd, GetDIB(readoffset, 0, 0, 0x08));
                    DIB_3 = new byte[3];
                    DIB_3[0] = 0xFE;
                    DIB_3[1] = 0xFE;
                    DIB_3[2] = 0x3C;
                    cmd = ArrayAppend(cmd, DIB_3);
                }
                if (checkedListBoxReadout.CheckedItems.Contains("Medium register"))
                {
                    // Items that pass -1 as the first GetDIB argument do not use the record
                    // offset.
                    cmd = ArrayAppend(cmd, GetDIB(-1, -1, -1, 0x08));
                    DIB_1 = new byte[1];
                    DIB_1[0] = 0x13;
                    cmd = ArrayAppend(cmd, DIB_1);
                }
                if (checkedListBoxReadout.CheckedItems.Contains("Tarrif 1 registers"))
                {
                    cmd = ArrayAppend(cmd, GetDIB(readoffset, 1, 0, 0x08));
                    DIB_1 = new byte[1];
                    DIB_1[0] = 0x7E;
                    cmd = ArrayAppend(cmd, DIB_1);
                }
                if (checkedListBoxReadout.CheckedItems.Contains("Tarrif 2 registers"))
                {
                    cmd = ArrayAppend(cmd, GetDIB(readoffset, 2, 0, 0x08));
                    DIB_1 = new byte[1];
                    DIB_1[0] = 0x7E;
                    cmd = ArrayAppend(cmd, DIB_1);
                }
                if (checkedListBoxReadout.CheckedItems.Contains("Pulse input 1 registers"))
                {
                    cmd = ArrayAppend(cmd, GetDIB(-1, -1, 1, 0x08));
                    DIB_1 = new byte[1];
                    DIB_1[0] = 0x7E;
                    cmd = ArrayAppend(cmd, DIB_1);
                }
                if (checkedListBoxReadout.CheckedItems.Contains("Pulse input 2 registers"))
                {
                    cmd = ArrayAppend(cmd, GetDIB(-1, -1, 2, 0x08));
                    DIB_1 = new byte[1];
                    DIB_1[0] = 0x7E;
                    cmd = ArrayAppend(cmd, DIB_1);
                }
                if (checkedListBoxReadout.CheckedItems.Contains("Average power"))
                {
                    cmd = ArrayAppend(cmd, GetDIB(-1, -1, -1, 0x08));
                    DIB_1 = new byte[1];
                    DIB_1[0] = 0x2E;
                    cmd = ArrayAppend(cmd, DIB_1);
                }
                if (checkedListBoxReadout.CheckedItems.Contains("Average flow"))
                {
                    cmd = ArrayAppend(cmd, GetDIB(-1, -1, -1, 0x08));
                    DIB_1 = new byte[1];
                    DIB_1[0] = 0x3E;
                    cmd = ArrayAppend(cmd, DIB_1);
                }
                if (checkedListBoxReadout.CheckedItems.Contains("Average temperature 1"))
                {
                    cmd = ArrayAppend(cmd, GetDIB(-1, -1, -1, 0x08));
                    DIB_1 = new byte[1];
                    DIB_1[0] = 0x5B;
                    cmd = ArrayAppend(cmd, DIB_1);
                }
                if (checkedListBoxReadout.CheckedItems.Contains("Average temperature 2"))
                {
                    cmd = ArrayAppend(cmd, GetDIB(-1, -1, -1, 0x08));
                    DIB_1 = new byte[1];
                    DIB_1[0] = 0x5F;
                    cmd = ArrayAppend(cmd, DIB_1);
                }
                if (checkedListBoxReadout.CheckedItems.Contains("Average temp. diff."))
                {
                    cmd = ArrayAppend(cmd, GetDIB(-1, -1, -1, 0x08));
                    DIB_1 = new byte[1];
                    DIB_1[0] = 0x63;
                    cmd = ArrayAppend(cmd, DIB_1);
                }

                if (checkedListBoxReadout.CheckedItems.Contains("Min power"))
                {
                    cmd = ArrayAppend(cmd, GetDIB(-1, -1, -1, 0x28));
                    DIB_1 = new byte[1];
                    DIB_1[0] = 0x2E;
                    cmd = ArrayAppend(cmd, DIB_1);
                }
                if (checkedListBoxReadout.CheckedItems.Contains("Min power date"))
                {
                    cmd = ArrayAppend(cmd, GetDIB(-1, -1, -1, 0x28));
                    DIB_2 = new byte[2];
                    DIB_2[0] = 0xAE;
                    DIB_2[1] = 0x6D;
                    cmd = ArrayAppend(cmd, DIB_2);
                }

                if (checkedListBoxReadout.CheckedItems.Contains("Max power"))
                {
                    cmd = ArrayAppend(cmd, GetDIB(-1, -1, -1, 0x18));
                    DIB_1 = new byte[1];
                    DIB_1[0] = 0x2E;
                    cmd = ArrayAppend(cmd, DIB_1);
                }
                if (checkedListBoxReadout.CheckedItems.Contains("Max power date"))
                {
                    cmd = ArrayAppend(cmd, GetDIB(-1, -1, -1, 0x18));
                    DIB_2 = new byte[2];
                    DIB_2[0] = 0xAE;
                    DIB_2[1] = 0x6D;
                    cmd = ArrayAppend(cmd, DIB_2);
                }

                if (checkedListBoxReadout.CheckedItems.Contains("Min flow"))
                {
                    cmd = ArrayAppend(cmd, GetDIB(-1, -1, -1, 0x28));
                    DIB_1 = new byte[1];
                    DIB_1[0] = 0x3E;
                    cmd = ArrayAppend(cmd, DIB_1);
                }
                if (checkedListBoxReadout.CheckedItems.Contains("Min flow date"))
                {
                    cmd = ArrayAppend(cmd, GetDIB(-1, -1, -1, 0x28));
                    DIB_2 = new byte[2];
                    DIB_2[0] = 0xBE;
                    DIB_2[1] = 0x6D;
                    cmd = ArrayAppend(cmd, DIB_2);
                }

                if (checkedListBoxReadout.CheckedItems.Contains("Max flow"))
                {
                    cmd = ArrayAppend(cmd, GetDIB(-1, -1, -1, 0x18));
                    DIB_1 = new byte[1];
                    DIB_1[0] = 0x3E;
                    cmd = ArrayAppend(cmd, DIB_1);
                }
                if (checkedListBoxReadout.CheckedItems.Contains("Max flow date"))
                {
                    cmd = ArrayAppend(cmd, GetDIB(-1, -1, -1, 0x18));
                    DIB_2 = new byte[2];
                    DIB_2[0] = 0xBE;
                    DIB_2[1] = 0x6D;
                    cmd = ArrayAppend(cmd, DIB_2);
                }

                if (checkedListBoxReadout.CheckedItems.Contains("Min temperature 1"))
                {
                    cmd = ArrayAppend(cmd, GetDIB(-1, -1, -1, 0x28));
                    DIB_1 = new byte[1];
                    DIB_1[0] = 0x5B;
                    cmd = ArrayAppend(cmd, DIB_1);
                }
                if (checkedListBoxReadout.CheckedItems.Contains("Min temperature 1 date"))
                {
                    cmd = ArrayAppend(cmd, GetDIB(-1, -1, -1, 0x28));
                    DIB_2 = new byte[2];
                    DIB_2[0] = 0xDB;
                    DIB_2[1] = 0x6D;
                    cmd = ArrayAppend(cmd, DIB_2);
                }

                if (checkedListBoxReadout.CheckedItems.Contains("Max temperature 1"))
                {
                    cmd = ArrayAppend(cmd, GetDIB(-1, -1, -1, 0x18));
                    DIB_1 = new byte[1];
                    DIB_1[0] = 0x5B;
                    cmd = ArrayAppend(cmd, DIB_1);
                }
                if (checkedListBoxReadout.CheckedItems.Contains("Max temperature 1 date"))
                {
                    cmd = ArrayAppend(cmd, GetDIB(-1, -1, -1, 0x18));
                    DIB_2 = new byte[2];
                    DIB_2[0] = 0xDB;
                    DIB_2[1] = 0x6D;
                    cmd = ArrayAppend(cmd, DIB_2);
                }

                if (checkedListBoxReadout.CheckedItems.Contains("Min temperature 2"))
                {
                    cmd = ArrayAppend(cmd, GetDIB(-1, -1, -1, 0x28));
                    DIB_1 = new byte[1];
                    DIB_1[0] = 0x5F;
                    cmd = ArrayAppend(cmd, DIB_1);
                }
                if (checkedListBoxReadout.CheckedItems.Contains("Min temperature 2 date"))
                {
                    cmd = ArrayAppend(cmd, GetDIB(-1, -1, -1, 0x28));
                    DIB_2 = new byte[2];
                    DIB_2[0] = 0xDF;
                    DIB_2[1] = 0x6D;
                    cmd = ArrayAppend(cmd, DIB_2);
                }

                if (checkedListBoxReadout.CheckedItems.Contains("Max temperature 2"))
                {
                    cmd = ArrayAppend(cmd, GetDIB(-1, -1, -1, 0x18));
                    DIB_1 = new byte[1];
                    DIB_1[0] = 0x5F;
                    cmd = ArrayAppend(cmd, DIB_1);
                }
                if (checkedListBoxReadout.CheckedItems.Contains("Max temperature 2 date"))
                {
                    cmd = ArrayAppend(cmd, GetDIB(-1, -1, -1, 0x18));
                    DIB_2 = new byte[2];
                    DIB_2[0] = 0xDF;
                    DIB_2[1] = 0x6D;
                    cmd = ArrayAppend(cmd, DIB_2);
                }

                if (checkedListBoxReadout.CheckedItems.Contains("Min temp. diff."))
                {
                    cmd = ArrayAppend(cmd, GetDIB(-1, -1, -1, 0x28));
                    DIB_1 = new byte[1];
                    DIB_1[0] = 0x63;
                    cmd = ArrayAppend(cmd, DIB_1);
                }
                if (checkedListBoxReadout.CheckedItems.Contains("Min temp. diff. date"))
                {
                    cmd = ArrayAppend(cmd, GetDIB(-1, -1, -1, 0x28));
                    DIB_2 = new byte[2];
                    DIB_2[0] = 0xE3;
                    DIB_2[1] = 0x6D;
                    cmd = ArrayAppend(cmd, DIB_2);
                }

                if (checkedListBoxReadout.CheckedItems.Contains("Max temp. diff."))
                {
                    cmd = ArrayAppend(cmd, GetDIB(-1, -1, -1, 0x18));
                    DIB_1 = new byte[1];
                    DIB_1[0] = 0x63;
                    cmd = ArrayAppend(cmd, DIB_1);
                }
                if (checkedListBoxReadout.CheckedItems.Contains("Max temp. diff. date"))
                {
                    cmd = ArrayAppend(cmd, GetDIB(-1, -1, -1, 0x18));
                    DIB_2 = new byte[2];
                    DIB_2[0] = 0xE3;
                    DIB_2[1] = 0x6D;
                    cmd = ArrayAppend(cmd, DIB_2);
                }

                if (checkedListBoxReadout.CheckedItems.Contains("Duration of lower  (flow) limit exceed"))
                {
                    cmd = ArrayAppend(cmd, GetDIB(-1, -1, -1, 0x08));
                    DIB_2 = new byte[2];
                    DIB_2[0] = 0xBE;
                    DIB_2[1] = 0x50;
                    cmd = ArrayAppend(cmd, DIB_2);
                }
                if (checkedListBoxReadout.CheckedItems.Contains("Lower flow limit"))
                {
                    cmd = ArrayAppend(cmd, GetDIB(-1, -1, -1, 0x08));
                    DIB_2 = new byte[2];
                    DIB_2[0] = 0xBE;
                    DIB_2[1] = 0x40;
                    cmd = ArrayAppend(cmd, DIB_2);
                }
                if (checkedListBoxReadout.CheckedItems.Contains("Duration of upper  (flow) limit exceed"))
                {
                    cmd = ArrayAppend(cmd, GetDIB(-1, -1, -1, 0x08));
                    DIB_2 = new byte[2];
                    DIB_2[0] = 0xBE;
                    DIB_2[1] = 0x58;
                    cmd = ArrayAppend(cmd, DIB_2);
                }
                if (checkedListBoxReadout.CheckedItems.Contains("Upper flow limit"))
                {
                    cmd = ArrayAppend(cmd, GetDIB(-1, -1, -1, 0x08));
                    DIB_2 = new byte[2];
                    DIB_2[0] = 0xBE;
                    DIB_2[1] = 0x48;
                    cmd = ArrayAppend(cmd, DIB_2);
                }

                if (checkedListBoxReadout.CheckedItems.Contains("Energy Unit Index"))
                {
                    cmd = ArrayAppend(cmd, GetDIB(-1, -1, -1, 0x08));
                    DIB_2 = new byte[2];
                    DIB_2[0] = 0xFF;
                    DIB_2[1] = 0x0C;
                    cmd = ArrayAppend(cmd, DIB_2);
                }

                // With no item checked, cmd holds only the 0x51 byte. Nothing is sent, yet the
                // read still starts.
                if (cmd.Length > 1 && !mbus.SND_UD(cmd))
                {
                    Write_Message_none(GetLabelStr("error", "err12"), "Error_12");
                }
                else
                {
                    buttonRead.Text = "Cancel";
                    // The flag is cleared before queuing, so an earlier cancel does not stop the
                    // new read.
                    cancel_operation = false;
                    System.Threading.ThreadPool.QueueUserWorkItem(ReadArchiveValues);
                    // For indexes outside 1 to 4 the cancel flag is raised right after the work
                    // item is queued. buttonRead.Text was set to "Cancel" above on this thread, so
                    // the inner test always holds here.
                    if (comboArchive.SelectedIndex < 1 || comboArchive.SelectedIndex > 4)
                        if (buttonRead.Text == "Cancel")
                            cancel_operation = true;
                }
            }
            else
            {
                Write_Message_none(GetLabelStr("error", "err12"), "Error_12");
            }
        }

        private void tabControl1_TabIndexChanged(object sender, EventArgs e)
        {

        }

        private void buttonFlowCalc_Click(object sender, EventArgs e)
        {
            doFlowCalc(dataGridView_Q);
            doFlowCalc(dataGridView_Qt);
        }

        /// <summary>
        /// Reads a status byte and four measured values one after another. ok is combined with
        /// &amp;=, which does not short-circuit, so every read runs even after a failure. Any
        /// failure shows err23 and leaves all four text boxes unchanged.
        /// </summary>
        private void ReadTesting()
        {
            byte[] flash;
            byte[] addr = null;
            bool ok;
            byte[] sts, temperature1, temperature2, dt, q, qt;
            temperature2 = null;
            sts = null;
            flash = new byte[8];
            q = null;
            qt = null;
            dt = null;
            temperature1 = null;

            ok = true;
            // Int8_Bin supplies the length argument: 1 byte for the status and 4 bytes for each
            // float.
            flash = mbus.Int8_Bin(1);
            addr = mbus.Hex2Bin("00001054");

            ok &= mbus.DeviceRead(addr, flash);
            ok &= mbus.GetManData();

            // Each value is taken from mbus.data right after its own read, before the next read
            // replaces it.
            sts = mbus.data;

            flash = mbus.Int8_Bin(4);
            // The addresses of the measured values come from GetAddressStr by key. Only the status
            // address is fixed.
            addr = mbus.Hex2Bin(GetAddressStr("act_temperature1"));

            ok &= mbus.DeviceRead(addr, flash);
            ok &= mbus.GetManData();

            temperature1 = mbus.data;

            flash = mbus.Int8_Bin(4);
            addr = mbus.Hex2Bin(GetAddressStr("act_temperature2"));

            ok &= mbus.DeviceRead(addr, flash);
            ok &= mbus.GetManData();

            temperature2 = mbus.data;

            flash = mbus.Int8_Bin(4);
            addr = mbus.Hex2Bin(GetAddressStr("act_temp_diff"));

            ok &= mbus.DeviceRead(addr, flash);
            ok &= mbus.GetManData();

            dt = mbus.data;

            flash = mbus.Int8_Bin(4);
            addr = mbus.Hex2Bin(GetAddressStr("act_flow"));

            ok &= mbus.DeviceRead(addr, flash);
            ok &= mbus.GetManData();

            q = mbus.data;

            qt = new byte[4];

            if (ok)
            {
                // Three decimals in the current culture's format, so 21.5 shows as "21.500" or
                // "21,500".
                textBoxTestingT2.Text = string.Format("{0:0.000}", mbus.Bin2Float(temperature2));
                textBoxTestingT1.Text = string.Format("{0:0.000}", mbus.Bin2Float(temperature1));
                textBoxTestingActTempDiff.Text = string.Format("{0:0.000}", mbus.Bin2Float(dt));
                textBoxTestingActFlow.Text = string.Format("{0:0.000}", mbus.Bin2Float(q));
                Write_Message_none(GetLabelStr("error", "err5"), "Error_05");
            }
            else
            {
                Write_Message_none(GetLabelStr("error", "err23"), "Error_23");
            }
        }
    }
}
