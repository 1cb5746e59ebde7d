/*
 * Connects the form to a meter link and fills the screen from it. A click on the port button
 * creates or disposes the shared `mbus` link and records the state in `naudoju_porta`. DeviceCheck
 * sets the address on that link and wakes or selects one meter. REQ_UD2 copies fixed fields of the
 * reply into text boxes. ReadArchiveValues polls the meter until it is cancelled, fails, or
 * reaches 2000 reads, and puts each record into a grid column through `Invoke` callbacks. The INI
 * helpers read label, config and address strings, and GetUnit, GetEnergy and GetVolume format the
 * record the link is currently positioned on.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.IO;
using System.IO.Ports;
using System.Net.Sockets;
using System.Text;
using Excel = Microsoft.Office.Interop.Excel;
using System.Xml.Schema;


namespace quadavel
{
    public partial class Form1 : Form
    {

        //Serial port parametrs
        private mbus_master_t mbus;


        /// <summary>
        /// ReadArchiveValues passes these delegates to `Invoke`, so grid changes run on the UI
        /// thread. They must be set before a read starts, because `Invoke` cannot run a null
        /// delegate.
        /// </summary>
        NameAddHandler OnNameAdd;
        ValueAddHandler OnValueAdd;
        NameCntAddHandler OnNameCntAdd;
        AddRowHandler OnAddRow;
        CancelOpperationHandler OnCancelOpperation;

        /// <summary>
        /// ReadArchiveValues checks this before each further poll and stops the loop once it is
        /// true.
        /// </summary>
        bool cancel_operation = false;
        /// <summary>
        /// True between a successful open branch of buttonOpenPort_Click and the next close. It
        /// chooses which branch the next click takes.
        /// </summary>
        bool naudoju_porta = false;

        /// <summary>
        /// Base name of the settings file: GetConfigStr reads
        /// `ConfigFile\&lt;Config_Failas&gt;.txt` under the current directory.
        /// </summary>
        string Config_Failas;
        /// <summary>
        /// File name under the `add_file` folder that GetAddressStr reads addresses from.
        /// </summary>
        string CURRENT_INI;


        private void checkBox60_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void checkBox57_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void button1_Click(object sender, EventArgs e)
        {
        }

        private void serialPort1_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
        }

        /// <summary>
        /// Sends SND_NKE only while a link exists; with the port closed it shows error err9.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            if (mbus != null)
                mbus.SND_NKE();
            else
                Write_Message_none(GetLabelStr("error","err9"), "Error_09");
        }

        #region label string 
        /// <summary>
        /// Looks up a UI text in the active language file. The file name is itself a lookup:
        /// section "LangFile", key "Lanfile" plus Module1.Kalba in Language\config.ini, so Kalba =
        /// 2 reads key "Lanfile2". An empty result shows an "Undefined name" box and returns "".
        /// </summary>
        private string GetLabelStr(string kategorija, string skiltis)
        {
            string ss = null;
            StringBuilder Value = null;
            Exception exception = null;
            try
            {
                Value = new StringBuilder(150);
                // A failure in the lookup is only stored here. Value then stays empty, so the
                // empty-string check below still reports the key.
                try
                {
                    Module1.GetPrivateProfileString(kategorija, skiltis, "", Value, 150,  Directory.GetCurrentDirectory() + @"\Language\" + GetStringsLangue("LangFile","Lanfile"+ string.Format("{0}", Module1.Kalba)));
                }
                catch (Exception ex)
                {
                    exception = ex;
                } 
                ss = Value.ToString();
                
                if (ss == "")
                {
                    MessageBox.Show("Undefined name: '" + kategorija + "->" + skiltis + "'", "Info", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }                
            }
            catch (Exception ex)
            {
                exception = ex;                

                if (exception != null)
                {    
                    MessageBox.Show("Code 002", "Info", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);                    
                }
            }
                
            return ss;
        }
        #endregion 

        #region config string
        /// <summary>
        /// Reads one value from `ConfigFile\&lt;Config_Failas&gt;.txt` with a 33-character buffer.
        /// An empty result appends "; Bad value" to the status bar and shows a message box, and ""
        /// is returned, so callers must handle an empty value.
        /// </summary>
        private string GetConfigStr(string name, string tmp_value)
        {            
            var ss = "";
            StringBuilder Value = null;

            int defsize1 = 33;
        
            Value = new StringBuilder(defsize1);
     
            string my_config_file = Directory.GetCurrentDirectory() + @"\ConfigFile\" + Config_Failas + ".txt";
            Module1.GetPrivateProfileString(name,tmp_value, "", Value, (uint)defsize1, Directory.GetCurrentDirectory() + @"\ConfigFile\" + Config_Failas + ".txt");
            ss = Value.ToString();

            if (ss == "")
            {
                toolStripStatusLabel1.Text = toolStripStatusLabel1.Text + "; Bad value";
                MessageBox.Show("Nera tokio kintamojo: '" + name + "'", "Info", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }                
                   
            return ss;
            
        }
        #endregion

        #region language string
        /// <summary>
        /// Reads a key from Language\config.ini with a 150-character buffer. An empty value is
        /// routed into the catch block by the deliberate parse error below, so the caller gets ""
        /// after a "Code 002 Undefined name" message.
        /// </summary>
        private string GetStringsLangue(string kategorija, string skiltis)
        {
            string ss = null;
            StringBuilder Value = null;
            Exception exception = null;

            try
            {
                Value = new StringBuilder(150);
                Module1.GetPrivateProfileString(kategorija, skiltis, "", Value, 150, Directory.GetCurrentDirectory() + @"\Language\config.ini");
                ss = Value.ToString();
                
                if (ss == "")
                {
                    // Parsing a non-numeric string throws FormatException, which sends control
                    // into the catch block.
                    int forceError = int.Parse("GGG");         
                }
            }
            catch (Exception ex)
            {
                exception = ex;

                if (exception != null)
                {
                    MessageBox.Show("Code 002" + "Undefined name: '" + kategorija + "->" + skiltis + "'", "Info", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);                    
                }
            }                   
            return ss;
        }
        #endregion

        #region Adds 0 on left if <8
        /// <summary>
        /// Reads the "address" key of section `name` from `add_file\&lt;CURRENT_INI&gt;` and
        /// left-pads it with zeros to 8 characters. For example "1234" becomes "00001234"; values
        /// of 8 or more characters come back unchanged. A missing key shows a message box and
        /// returns "".
        /// </summary>
        private string GetAddressStr(string name)
        {
            var ss = "";
            StringBuilder Value = null;

            Value = new StringBuilder(50);
            Module1.GetPrivateProfileString(name, "address", "", Value, 50, Directory.GetCurrentDirectory() + @"\add_file\" + CURRENT_INI);
            ss = Value.ToString();
                
            if (ss != "")
            {
                // The outer check skips the do-while for strings that are already long enough,
                // because the loop body runs once before its condition is tested.
                if (ss.Length < 8)
                {
                    do
                    {
                        ss = "0" + ss;
                    }
                    while (ss.Length < 8);
                    
                }  
                
            }
            else
            {
                MessageBox.Show("Undefined name: '" + name + "'", "Info", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }    
            return ss;
        }
        #endregion

        #region  language string
        /// <summary>
        /// Reads the "address" key of section `name` from Language\config.ini, with no padding. A
        /// missing key shows a message box and returns "".
        /// </summary>
        private string GetLangueStr(string name)
        {
            var ss = "";
            StringBuilder Value = null;

            Value = new StringBuilder(50);
            Module1.GetPrivateProfileString(name, "address", "", Value, 50, Directory.GetCurrentDirectory() + @"\Language\" + "config.ini");
            ss = Value.ToString();

            if (ss == "")
            {
                MessageBox.Show("Undefined name: '" + name + "'", "Info", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            return ss;
        }
        #endregion

        private void panel1_Paint(object sender, PaintEventArgs e)
        {
            Graphics graphics = null;
            graphics = e.Graphics;
         
        }

        /// <summary>
        /// Toggles the link. On open it locks the port, medium and radio inputs and builds `mbus`
        /// from their text. On close it disposes the link and unlocks them. The button caption
        /// comes from the language file when Check_msgINI() is true, and from the English fallback
        /// otherwise.
        /// </summary>
        private void buttonOpenPort_Click(object sender, EventArgs e)
        {
            Exception exception = null;
            try
            {
                if (naudoju_porta == false)
                {
                    // The flag is set before the link is built; if the constructor throws, the
                    // catch block clears it again.
                    naudoju_porta = true;
                    if (serialBaudrate.Enabled)
                    {
                        // With device checking active the baud rate is forced to list index 3.
                        // Otherwise the user's choice is kept, and if nothing is selected
                        // SelectedItem is null and ToString throws into the catch block.
                        if (checkBoxDeviceCheck.Checked == false)
                        {
                            serialBaudrate.SelectedIndex = 3;
                        }
                        serialBaudrate.Text = serialBaudrate.SelectedItem.ToString();
                    }
                    serialPort.Enabled = false;
                    mediumBox.Enabled = false;
                    textRemoteRadio.Enabled = false;
                    mbus = new mbus_master_t(serialPort.Text,mediumBox.Text,textRemoteRadio.Text);
                    if (Check_msgINI())
                        buttonOpenPort.Text = GetLabelStr("button", "butt2");
                    else
                        buttonOpenPort.Text = "Close Port";                    
                }
                else if (naudoju_porta)
                {
                    // Closes the link that the open branch created and drops it, so that DeviceCheck
                    // reports the closed port.
                    mbus.Dispose();
                    mbus = null;
                    naudoju_porta = false;                    
                    if (Check_msgINI())
                        buttonOpenPort.Text = GetLabelStr("button", "butt1");                    
                    else                      
                        buttonOpenPort.Text = "Open Port";
                    serialPort.Enabled = true;
                    mediumBox.Enabled = true;
                    textRemoteRadio.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                // Any failure in either branch leaves the inputs unlocked and the flag cleared, so
                // the next click tries to open again. The error message is shown only when the
                // language file is in use.
                exception = ex;
                
                if (exception != null)
                {
                    serialPort.Enabled = true;
                    mediumBox.Enabled = true;
                    textRemoteRadio.Enabled = true;
                    naudoju_porta = false;
                 
                    if (Check_msgINI())
                    {
                        buttonOpenPort.Text = GetLabelStr("button", "butt1");                        
                        Write_Message_none(GetLabelStr("error","err4"), "Error_04");
                    }
                    else
                        buttonOpenPort.Text = "Open Port";
                }
            }
        }

        private void textBoxData_Laikas_TextChanged(object sender, EventArgs e)
        {
            // Setting textNetAddr raises textNetAddr_TextChanged when the text actually changes,
            // which clears the device ID and serial number.
            textNetAddr.Text = string.Format("{0}", 253);
        }

        private void textNetAddr_TextChanged(object sender, EventArgs e)
        {
            // Clearing the ID means DeviceCheck falls back to a plain SND_NKE until a new 8-digit
            // ID is entered.
            textDeviceId.Text = "";
            textFabNumber.Text = "";
        }

        [return: MarshalAs(UnmanagedType.U1)]
        private bool DeviceCheck()
        {
            bool rval;
            byte[] buf = null;
        
            if (checkBoxDeviceCheck.Checked == false)
            {
                if (mbus != null)
                {
                    if (mbus.IsDec(textNetAddr.Text) && (int.Parse(textNetAddr.Text) < 255))
                    {
                        // Hex2Bin only supplies the array here: buf[0] is overwritten with the
                        // decimal value, so an entry of "12" sets A_field to 0x0C.
                        buf = mbus.Hex2Bin(textNetAddr.Text);
                        byte naujas_adresas = 0;
                        int enteredAddress = int.Parse(textNetAddr.Text);
                        naujas_adresas = (byte)enteredAddress;                       
                        buf[0] = naujas_adresas;
                        mbus.A_field = buf[0];
                    
                        bool status;
                
                        if (mbus.IsHex(textDeviceId.Text) && textDeviceId.Text.Length == 8)
                        {
                            // The SND_NKE result is ignored on this path. Only the SelectByID
                            // result decides success.
                            mbus.SND_NKE();
                            status = mbus.SelectByID(mbus.Hex2Bin(textDeviceId.Text));
                        }
                        else
                        {
                            status = mbus.SND_NKE(); 
                        }
                        if (status)
                        {
                            rval = true;
                        }
                        else
                        {
                            Write_Message_none(GetLabelStr("error","err7")  ,"Error_07");
                            rval = false;
                        }
                    }
                    else
                    {
                        Write_Message_none(GetLabelStr("error","err8"), "Error_08");
                        rval = false;
                    }
                }
                else
                {
                    Write_Message_none(GetLabelStr("error","err9"), "Error_09");
                    rval = false;
                }
            }
	        else
	        {
                rval = true;
	        }
            return rval;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        bool REQ_UD2()
        {
            bool rval;
            byte[] buf = null;

            rval = mbus.REQ_UD2();
            
            if (rval && mbus.frame.Length > 21)
            {
                buf = new byte[1];
                Array.Copy(mbus.frame, 5, buf, 0, 1);
                textAddress.Text = mbus.Bin2Hex(buf);
                
                buf = new byte[4];
                Array.Copy(mbus.frame, 7, buf, 0, 4);
                textID.Text = mbus.Bin2Hex(buf);

                buf = new byte[2];
                Array.Copy(mbus.frame, 11, buf, 0, 2);
                textManf.Text = mbus.Bin2Hex(buf);

                buf = new byte[1];
                Array.Copy(mbus.frame, 13, buf, 0, 1);
                textVerss.Text = mbus.Bin2Hex(buf);

                buf = new byte[1];
                Array.Copy(mbus.frame, 14, buf, 0, 1);
                textMedium.Text = mbus.Bin2Hex(buf);

                buf = new byte[1];
                Array.Copy(mbus.frame, 15, buf, 0, 1);
                textAccess.Text = mbus.Bin2Hex(buf);

                buf = new byte[1];
                Array.Copy(mbus.frame, 16, buf, 0, 1);
                textStatus.Text = mbus.Bin2Hex(buf);

                buf = new byte[2];
                Array.Copy(mbus.frame, 17, buf, 0, 2);
                textSignature.Text = mbus.Bin2Hex(buf);
            }   
            else
            {
                textAddress.Text = "XX";
                textID.Text = "XXXXXXXX";
                textManf.Text = "XXXX";
                textVerss.Text = "XX";
                textMedium.Text = "XX";
                textAccess.Text = "XX";
                textStatus.Text = "XX";
                textSignature.Text = "XXXX";
            }
            return rval;
        }
  

        /// <summary>
        /// Restores the Read button caption when ReadArchiveValues finishes.
        /// </summary>
        private void CancelOpperation()
        {
            buttonRead.Text = GetLabelStr("button","butt3");
        }


        /// <summary>
        /// Sizes the grid for a read: one column per record and 2000 rows, which matches the read
        /// loop's cap of 2000 polls. Shrinking to one row first discards the extra rows of an
        /// earlier read before the grid grows again.
        /// </summary>
        private void NameCntAdd(int count)
        {
            dataGridView1.ColumnCount = count;
            dataGridView1.RowCount = 1;
            dataGridView1.RowCount = 2000;
        }

        private void AddRow()
        {
        }

        /// <summary>
        /// Runs on the UI thread through `Invoke`; col must be below the column count that
        /// NameCntAdd set.
        /// </summary>
        private void NameAdd(string s, int col)
        {
            dataGridView1.Columns[col].Name = s;
        }

        /// <summary>
        /// Runs on the UI thread through `Invoke`; row_index comes from the read loop's counter and
        /// cell_index from the record's pattern index.
        /// </summary>
        private void ValueAdd(string s, int row_index, int cell_index)
        {            
            dataGridView1.Rows[row_index].Cells[cell_index].Value = s;
        }


        #region Send UD2
        /// <summary>
        /// Reads the archive in three passes over the DIB/VIF records of the current reply. Pass
        /// one counts the records and sizes the grid. Pass two stores a match pattern and mask per
        /// record and names its column from GetName and GetUnit. Pass three polls again and again,
        /// writing each value into the column whose pattern it matches, one row per successful
        /// poll. Finally it sends SND_UD and a completion message. Either way it ends with
        /// OnCancelOpperation.
        /// </summary>
        private void ReadArchiveValues(object c)
        {
            int i, j;
            byte[][] pattern = null;
            byte[][] mask = null;
            object[] countArgs = null;
            object[] pname = null;
            int count;
            object[] parr = null;
            int loop_count;
            int read_count = 0;
            byte[] buf = null; 
            
            if (mbus.REQ_UD2())
            {
                count = 0;
                // The first pass only counts, because the pattern and mask arrays need their final
                // size before they are filled.
                if (mbus.FindFirstDibVib())
                {
                    do
                    {
                        count++;
                    }
                    while (mbus.FindNextDibVib());
                }

                countArgs = new object[1];
                countArgs[0] = count;
                Invoke(OnNameCntAdd, countArgs);

                // pattern[j] keeps the record bytes exactly as first read and mask[j] marks which
                // bits must match, so later reads can find the same record by position.
                pattern = new byte[count][];
                mask = new byte[count][];

                j = 0;
                if (mbus.FindFirstDibVib())
                {
                    do
                    {
                        pattern[j] = mbus.dibvib;
                        mask[j] = new byte[mbus.dibvib.Length];
                        for (i = 0; i < mbus.dibvib.Length; i++)
                        {
                            mask[j][i] = 0xFF;
                        }

                        // Bit 7 of the first byte says more bytes follow. In that case bit 6 of
                        // the first byte is ignored, the low four bits of every following byte
                        // that has bit 7 set are ignored, and the last such byte keeps only bits
                        // 4–6. Without bit 7 only the low six bits of the first byte must match.
                        if ((pattern[j][0] & (0x1 << 7)) != 0)
                        {
                            mask[j][0] &= (0xBF);
                            for (i = 1; (i < mbus.dibvib.Length && (pattern[j][i] & (0x1 << 7)) != 0); i++)
                            {
                                mask[j][i] &= 0xF0;
                            }                            
                            mask[j][i] &= 0x70;
                        }
                        else
                        {
                            mask[j][0] &= 0x3F;
                        }

                        pname = new object[2];
                        pname[0] = GetName() + ", " + GetUnit();
                        pname[1] = j;
                        // Names the column on the UI thread. GetName and GetUnit read the record
                        // the link is positioned on now, so the call must stay inside this loop.
                        Invoke(new NameAddHandler(NameAdd), pname);
                        j++;
                    }
                    while (mbus.FindNextDibVib());
                }

                loop_count = 0;
                do
                {
                    // The first row already exists from NameCntAdd, so a new row is requested only
                    // from the second poll onward.
                    if (loop_count > 0)
                    {
                        Invoke(OnAddRow);
                    }

                    if (mbus.FindFirstDibVib())
                    {
                        do
                        {
                            // Each record is checked against every stored pattern. A record that
                            // matches several patterns writes its value into each matching column.
                            for (i = 0; (i < count); i++)
                            {
                                if (mbus.CheckDibVib(pattern[i], mask[i], 15))
                                {
                                    parr = new object[3];
                                    parr[0] = GetValue();
                                    parr[1] = loop_count;
                                    parr[2] = i;
                                    Invoke(OnValueAdd, parr);
                                }
                            }
                        }
                        while (mbus.FindNextDibVib());
                        // loop_count grows only when the reply has records, so it never passes
                        // read_count. This keeps row indices within the 2000 rows made by
                        // NameCntAdd.
                        loop_count++;
                    }
                    // The loop stops when cancelled, after 2000 polls, or when a poll fails. The
                    // condition is tested in that order, so no further request is sent once
                    // cancel_operation is set or the cap is reached.
                    read_count++;
                }
                while  (!cancel_operation && (read_count < 2000) && mbus.REQ_UD2());

                buf = new byte[1];
                buf[0] = 0x50;
                mbus.SND_UD(buf);

                Write_Message_none(GetLabelStr("error","err6"), "Error_06");
            }
            else
            {
                Write_Message_none(GetLabelStr("error", "err10"), "Error_10");
            }          
            Invoke(OnCancelOpperation);
        }
        #endregion

        #region taskas po
        /// <summary>
        /// Inserts a decimal point n characters from the right: "00012345" with n = 3 gives
        /// "00012.345". n must be between 0 and s.Length, or Substring throws.
        /// </summary>
        string AddPoint(string s, int n)
        {
            string buf = null;
            n = s.Length - n;
            buf = s.Substring(0, n);
            buf = buf + ".";
            buf = buf + s.Substring(n, s.Length - n);
            return buf;
        }

        /// <summary>
        /// Picks the energy unit from the low three bits of the current VIF. VIF values 0x00–0x07
        /// give Wh, kWh or MWh, and 0x08–0x0F give kJ, MJ or GJ. Each unit covers three steps, so
        /// 0x03 gives "kWh" and 0x0E gives "GJ". For any other VIF the zero-padded number formatted
        /// first is returned unchanged.
        /// </summary>
        string GetEnergyUnit()
        {
            string rval = null;
            byte exp;
            rval = string.Format("{0:00000000}", mbus.Bin2Int(mbus.data));
            exp = mbus.vif[0];
            if ((exp & (0xF << 3)) == 0)
            {
                switch (exp & 0x7)
                {
                    case 0:
                        rval = "Wh";
                        break;
                    case 1:
                        rval = "Wh";
                        break;
                    case 2:
                        rval = "Wh";
                        break;
                    case 3:
                        rval = "kWh";
                        break;
                    case 4:
                        rval = "kWh";
                        break;
                    case 5:
                        rval = "kWh";
                        break;
                    case 6:
                        rval = "MWh";
                        break;
                    case 7:
                        rval = "MWh";
                        break;
                }
            }
            else
            {
                 if ((exp & (0xF << 3)) == 8)
                 {
                     switch (exp & 0x7)
                     {
                         case 0:
                             rval = "kJ";
                             break;

                         case 1:
                             rval = "kJ";
                             break;

                         case 2:
                             rval = "kJ";
                             break;

                         case 3:
                             rval = "MJ";
                             break;

                         case 4:
                             rval = "MJ";
                             break;

                         case 5:
                             rval = "MJ";
                             break;

                         case 6:
                             rval = "GJ";
                             break;

                         case 7:
                             rval = "GJ";
                             break;                            
                     }
                 }
            }
            return rval;
        }

        /// <summary>
        /// Formats the current data as at least 8 digits and places the point to match
        /// GetEnergyUnit's unit, using the low three VIF bits. Raw 12345 with step 3 becomes
        /// "00012.345" (kWh). Step 4 gives "000123.45" (kWh, ten times the raw count in Wh). Step 7
        /// gives "000123.45" (MWh).
        /// </summary>
        string GetEnergy()
        {
            string rval = null;
            byte exp;
            rval = string.Format("{0:00000000}", mbus.Bin2Int(mbus.data));
            exp = mbus.vif[0];
            switch (exp & 0x7)
                    {
                        case 0:
                            rval = AddPoint(rval, 3);
                            break;
                        case 1:
                            rval = AddPoint(rval, 2);
                            break;
                        case 2:
                            rval = AddPoint(rval, 1);
                            break;
                        case 3:
                            rval = AddPoint(rval, 3);
                            break;
                        case 4:
                            rval = AddPoint(rval, 2);
                            break;
                        case 5:
                            rval = AddPoint(rval, 1);
                            break;
                        case 6:
                            rval = AddPoint(rval, 3);
                            break;
                        case 7:
                            rval = AddPoint(rval, 2);
                            break;
                    }
            return rval;
        }

        /// <summary>
        /// Formats the current data as a volume in m3 using the low three VIF bits. Steps 0–5 keep
        /// the raw count and place 6 down to 1 decimals: raw 12345 at step 3 gives "00012.345".
        /// Step 6 has no point, and step 7 multiplies by ten with 9-digit padding: 12345 gives
        /// "000123450".
        /// </summary>
        string GetVolume()
        {
            string rval = null;
            byte exp;
            byte sexp;
            sexp = mbus.vif[0];
            switch (sexp & 0x7)
            {
                case 0: case 1: case 2: case 3: case 4: case 5: case 6:
                    rval = string.Format("{0:00000000}", mbus.Bin2Int(mbus.data));
                    break;
                case 7:
                    // Step 7 is the only case that scales the raw value, so it needs one more
                    // digit of padding.
                    rval = string.Format("{0:000000000}", mbus.Bin2Int(mbus.data) * 10);
                    break;
            }                   
        
            exp = mbus.vif[0];
            switch (exp & 0x7)
            {
                case 0:
                    rval = AddPoint(rval, 6);
                    break;
                case 1:
                    rval = AddPoint(rval, 5);
                    break;
                case 2:
                    rval = AddPoint(rval, 4);
                    break;
                case 3:
                    rval = AddPoint(rval, 3);
                    break;
                case 4:
                    rval = AddPoint(rval, 2);
                    break;
                case 5:
                    rval = AddPoint(rval, 1);
                    break;
                case 6:
                    break;
                case 7:
                    break;
            }                     
            return rval;
        }

        /// <summary>
        /// Every case returns "m3", since the switch covers all eight values of the three low bits.
        /// </summary>
        string GetVolumeUnit()
        {
            string rval = null;
            byte exp;
            exp = mbus.vif[0];
            switch (exp & 0x7)
            {
                case 0:
                    rval = "m3";
                    break;
                case 1:
                    rval = "m3";
                    break;
                case 2:
                    rval = "m3";
                    break;
                case 3:
                    rval = "m3";
                    break;
                case 4:
                    rval = "m3";
                    break;
                case 5:
                    rval = "m3";
                    break;
                case 6:
                    rval = "m3";
                    break;
                case 7:
                    rval = "m3";
                    break;
            }
            
            return rval;
        }
        #endregion taskas 221

        /// <summary>
        /// Names the unit of the record the link is positioned on by testing masked byte patterns
        /// in a fixed order. The first test that matches decides the unit, and the result is "hex"
        /// if none does. A 0x00 mask byte accepts any value there and 0xFF demands an exact byte.
        /// The energy and volume tests pass control to GetEnergyUnit and GetVolumeUnit, so they
        /// must come before the exact single-byte tests.
        /// </summary>
        string GetUnit()
        {
            string rval;
            byte dif;

            rval = "";
            byte[] energyPattern = new byte[2] { 0x00, 0x00 };
            // Mask 0x70 with pattern 0 matches VIFs 0x00..0x0F, which are the Wh and J ranges
            // GetEnergyUnit expects.
            byte[] energyMask = new byte[2] { 0x00, 0x70 };

            dif = mbus.vif[0];

            if (mbus.CheckDibVib(energyPattern, energyMask, 0xFF))
            {
                rval = GetEnergyUnit();
            }
		    else
		    {
			    // Mask 0x78 with pattern 0x10 accepts second bytes 0x10–0x17, plus the same range
			    // with bit 7 set, because bit 7 is outside the mask.
			    byte[] volumePattern = new byte[2] { 0x00, 0x10 };
                byte[] volumeMask = new byte[2] { 0x00, 0x78 };
                if (mbus.CheckDibVib(volumePattern, volumeMask, 0xFF))
                {
				    rval = GetVolumeUnit();
			    }                
			    else
			    {
                    byte[] flowTempPattern = new byte[2] { 0x00, 0x5B };
                    byte[] flowTempMask = new byte[2] { 0x00, 0xFF };
                    if (mbus.CheckDibVib(flowTempPattern, flowTempMask, 0xFF))
                    {
					    rval = "°C";
				    }
				    else
				    {
                        byte[] returnTempPattern = new byte[2] { 0x00, 0x5F };
                        byte[] returnTempMask = new byte[2] { 0x00, 0xFF };
					    if (mbus.CheckDibVib(returnTempPattern, returnTempMask, 0xFF))
					    {
						    rval = "°C";
					    }
					    else
					    {
                            byte[] tempDiffPattern = new byte[2] { 0x00, 0x63 };
                            byte[] tempDiffMask = new byte[2] { 0x00, 0xFF };                            
                            if (mbus.CheckDibVib(tempDiffPattern, tempDiffMask, 0xFF))
						    {
							    rval = "K";
						    }
						    else
						    {
                                byte[] flowPattern = new byte[2] { 0x00, 0x3E };
                                byte[] flowMask = new byte[2] { 0x00, 0xFF };
							    if (mbus.CheckDibVib(flowPattern, flowMask, 0xFF))
							    {
								    rval = "m3/h";
							    }
							    else
							    {
                                    // Three-byte tests check the first byte's low six bits as well
                                    // as two exact following bytes. A shorter record with only the
                                    // second byte equal therefore does not match here.
                                    byte[] lowerFlowLimitPattern = new byte[3] {0x05, 0xBE, 0x40 };
                                    byte[] lowerFlowLimitMask = new byte[3] {0x3F, 0xFF, 0xFF };                                    
                                    if (mbus.CheckDibVib(lowerFlowLimitPattern, lowerFlowLimitMask, 0xFF))
								    {
									    rval = "m3/h";
								    }
								    else
								    {
                                        byte[] upperFlowLimitPattern = new byte[3] { 0x05, 0xBE, 0x48 };
                                        byte[] upperFlowLimitMask = new byte[3] { 0x3F, 0xFF, 0xFF };                                        
                                        if (mbus.CheckDibVib(upperFlowLimitPattern, upperFlowLimitMask, 0xFF))
									    {
										    rval = "m3/h";
									    }
									    else
									    {
                                            byte[] powerPattern = new byte[2] { 0x00, 0x2E };
                                            byte[] powerMask = new byte[2] { 0x00, 0xFF };
										    if (mbus.CheckDibVib(powerPattern, powerMask, 0xFF))
										    {
											    rval = "kW";
										    }
										    else
										    {
                                                byte[] datePattern = new byte[2] { 0x00, 0x6D };
                                                byte[] dateMask = new byte[2] { 0x00, 0xFF };                                                
                                                if (mbus.CheckDibVib(datePattern, dateMask, 0xFF))
											    {
												    rval = "date";
											    }
                                            
											    else
											    {
                                                    // This test comes after the plain date test. The
                                                    // second byte only needs bit 7 set, and the third
                                                    // byte must equal the plain date value exactly.
                                                    byte[] extendedDatePattern = new byte[3] { 0x00, 0x80, 0x6D };
                                                    byte[] extendedDateMask = new byte[3] { 0x00, 0x80, 0xFF };
                                                    if (mbus.CheckDibVib(extendedDatePattern, extendedDateMask, 0xFF))
												    {
													    rval = "date";
												    }
												    else
												    {
                                                        byte[] sieja1 = new byte[3] { 0x34, 0xFD, 0x17 };
                                                        byte[] sieja2 = new byte[3] { 0x3F, 0xFF, 0xFF };
                                                        if (mbus.CheckDibVib(sieja1, sieja2, 0xFF))
													    {
														    rval = "hex";
													    }
													    else
													    {
                                                            byte[] errorFreeTimePattern = new byte[2] { 0x04, 0x24 };
                                                            byte[] errorFreeTimeMask = new byte[2] { 0x3F, 0xFF };
														    if (mbus.CheckDibVib(errorFreeTimePattern, errorFreeTimeMask, 0xFF))
														    {
															    rval = "h.";
														    }
														    else
														    {
                                                                byte[] lowerLimitDurationPattern = new byte[3] { 0x04, 0xBE, 0x50 };
                                                                byte[] lowerLimitDurationMask = new byte[3] { 0x3F, 0xFF, 0xFF };
															    if (mbus.CheckDibVib(lowerLimitDurationPattern, lowerLimitDurationMask, 0xFF))
															    {
																    rval = "sec.";
															    }
															    else
															    {
                                                                    byte[] upperLimitDurationPattern = new byte[3] { 0x04, 0xBE, 0x58 };
                                                                    byte[] upperLimitDurationMask = new byte[3] { 0x3F, 0xFF, 0xFF };
																    if (mbus.CheckDibVib(upperLimitDurationPattern, upperLimitDurationMask, 0xFF))
																    {
																	    rval = "sec.";
																    }
																    else
																    {
																        // The last test goes through CurrentHeaderMatch with
																        // its own pattern and mask, not CheckDibVib. A
																        // record that fails it too is labelled "hex".
																        byte[] workingTimePattern = new byte[1] { 0x20 };
																        byte[] workingTimeMask = new byte[1] { 0xFF };
																	    if (mbus.CurrentHeaderMatch(-1, -1, -1, 0x00, workingTimePattern, workingTimeMask))
																	    {
																		    rval = "h.";
																	    }
																	    else
																	    {
																		    rval = "hex";
																	    }
																    }
															    }
														    }
													    }
												    }
											    }
										    }
									    }
								    }
							    }
						    }
					    }
				    }
			    }
		    }                       
            return rval;
        }
    }
}
