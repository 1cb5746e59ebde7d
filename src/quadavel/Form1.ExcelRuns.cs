/*
 * Runs two timed test sequences against a device over a serial link, reading and writing Excel
 * workbooks through COM interop and inserting result rows into a Jet database. The date test
 * starts in buttonStart_Click. timerDate then ticks about once a second, and fixed tick numbers
 * trigger device steps until DateChange_Test_Finish runs. The tariff test loads a grid from a
 * workbook with Excel_Tariff. timerTariff then runs one schedule from arrayTimerTarifTime per grid
 * row, and NextRow moves to the next row or ends the run. Both timers share the timer_result flag
 * and check it at the end of every tick, so any step that clears it ends the run that is in
 * progress.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.IO.Ports;
using System.Threading;
using System.Runtime.InteropServices;
using System.Data.SqlClient;
using System.Data.OleDb; 
using Excel = Microsoft.Office.Interop.Excel;

namespace quadavel 
{
    /// <summary>
    /// Summary description for Form1.
    /// </summary>
    public partial class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Compares textBoxCicle with textBoxCicleSk as plain strings, so "5" and "05" count as
        /// different. On a match it clears timer_result, and the next end-of-tick check in
        /// timerDate_Tick finishes the test. Otherwise it restarts the tick counter through
        /// DateChange_Test_go and re-enables timerDate for another cycle.
        /// </summary>
        private void textBoxCicle_Check()
        {
            if (textBoxCicle.Text == textBoxCicleSk.Text)
            {
                timer_result = false;
            }
            else
            {
                DateChange_Test_go();
                timerDate.Enabled = true;
            }
        }
        [return: System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.U1)]
        public bool Excel_check()
        {
            Excel.Application xlApp = null;
            Excel.Workbook xlWorkBook;
            Excel.Worksheet xlWorkSheet;
            Excel.Range c1;
            bool OK;
            string str;
            xlWorkBook = null;
            xlWorkSheet = null;
            c1 = null;
            xlApp = new Excel.Application();
            xlApp.Visible = false;
            try
            {
                // The path is built from the process's current working directory, which need not
                // be the executable's folder.
                str = (Directory.GetCurrentDirectory() + "\\") + arrayExcelFileDate[0];
                // The workbook is opened read-write, so the Save below overwrites this same file.
                xlWorkBook = xlApp.Workbooks.Open(str, null, false, 5, "", "", false, Microsoft.Office.Interop.Excel.XlPlatform.xlWindows, "", true, false, null, true, false, false);
                xlWorkSheet = (Excel.Worksheet)xlWorkBook.ActiveSheet;
                // Rows 7, 8, 14 and 15 receive the old read date, the date text box, the archive
                // value captured at start and the date read at tick 65.
                xlWorkSheet.Cells[7, "A"] = ("" + String.Format("{0}", Data_Laikas));
                xlWorkSheet.Cells[8, "A"] = ("" + String.Format("{0}", textBoxData_Laikas.Text));
                xlWorkSheet.Cells[14, "A"] = ("" + String.Format("{0}", ArchiveRead));
                xlWorkSheet.Cells[15, "A"] = ("" + String.Format("{0}", Data_Laikas2));
                c1 = (Excel.Range)xlWorkSheet.Cells[9, "A"];
                // A numeric cell's Value2 is a double, so "" + 1.0 becomes "1" and parses. An
                // empty cell gives "" and a fractional value such as 1.5 gives "1.5", and
                // Int32.Parse throws on both.
                Int32 exelChoseHour = Int32.Parse(String.Format("{0}", "" + c1.Value2));
                c1 = (Excel.Range)xlWorkSheet.Cells[16, "A"];
                Int32 exelChoseHour2 = Int32.Parse(String.Format("{0}", "" + c1.Value2));
                if ((exelChoseHour == 1) && (exelChoseHour2 == 1))
                {
                    OK = true;
                }
                else
                {
                    OK = false;
                }
                // Saving happens only on the success path; when a parse throws, nothing is saved.
                xlWorkBook.Save();
            }
            finally
            {
                // Excel is quit in every case. An exception still propagates to the caller, and no
                // result is returned.
                xlApp.Quit();
            }
            return OK;
        }
        /// <summary>
        /// Each tick advances intTimerCounterData, and steps fire when the counter equals fixed
        /// values or Laikas. Nothing in this handler resets the counter; only DateChange_Test_go
        /// does.
        /// </summary>
        private void timerDate_Tick(object sender, System.EventArgs e)
        {
            // The timer is switched off while the handler runs and is switched back on at the end.
            // The next interval is therefore measured from the end of this work, and slow device
            // calls stretch the schedule instead of letting ticks pile up.
            timerDate.Enabled = false;
            intTimerCounterData++;
            toolStripStatusLabel1.Text = String.Format("{0}", intTimerCounterData);

            // At tick 3, Nenuskaito is set to 1 before Date_update runs.
            if (intTimerCounterData == 3)
            {
                Nenuskaito = 1;
                Date_update();
            }
            // The date read at tick 65 is copied into Data_Laikas2, which later goes to Excel row
            // 15 and the read_Date_new_tick1 column. checkBoxShortTimer skips this step entirely.
            if ((intTimerCounterData == 65) && !checkBoxShortTimer.Checked)
            {
                Read_Current_Date();
                Data_Laikas2 = textBoxData_Laikas.Text;
            }
            // Laikas comes from textBoxT1 at start. A cycle value of "0" or a checked
            // checkBoxWrite selects Data_Check0 instead of Data_Check.
            if (intTimerCounterData == Laikas)
            {
                if (textBoxCicle.Text == "0" || checkBoxWrite.Checked)
                {
                    Data_Check0(sender, e);
                }
                else
                {
                    Data_Check(sender, e);
                }
            }
            // The UART timeout is refreshed every uartUpdateInterval ticks. With uartUpdateInterval = 200, this
            // happens at ticks 200, 400 and so on. DateChange_Test_go resets uartUpdate to 200 at
            // each cycle start, since the tick counter also restarts.
            if (intTimerCounterData == uartUpdate && checkBoxUartTimeout.Checked)
            {
                Update_uart_timeout();
                uartUpdate = (uartUpdate + uartUpdateInterval);
            }
            // When a step or the Stop button has cleared timer_result, the timer stays off and the
            // finish routine restores the controls.
            if (timer_result)
            {
                timerDate.Enabled = true;
            }
            else
            {
                DateChange_Test_Finish();
            }
        }
        /// <summary>
        /// Prepares a new cycle by zeroing the tick counter and rescheduling the first periodic
        /// UART refresh. When the checkbox is set, it also sends one refresh immediately, so the
        /// timeout is fresh at tick 0.
        /// </summary>
        private void DateChange_Test_go()
        {
            toolStripStatusLabel1.Text = "";
            intTimerCounterData = 0;
            uartUpdate = uartUpdateInterval;
            if (checkBoxUartTimeout.Checked)
            {
              Update_uart_timeout();
            }
        }
        /// <summary>
        /// Locks the date controls, resets all run state, opens the port and reads the device's
        /// current and archive dates, then starts timerDate with a 1000 ms interval.
        /// </summary>
        private void buttonStart_Click(object sender, EventArgs e)
        {
            checkBoxSetTime.Checked = true;
            textBoxData_Laikas.Enabled = false;
            textActDateTime.Enabled = false;
            buttonNow.Enabled = false;
            buttonSetDateAndTime.Enabled = false;
            buttonDate.Enabled = false;
            buttonStart.Enabled = false;
            buttonStop.Enabled = true;
            uartUpdateInterval = 200;
            timerDate.Interval = 1000;
            // int.Parse throws if textBoxT1 is not an integer. This happens after the controls
            // above have already been disabled.
            Laikas = int.Parse("" + textBoxT1.Text);
            textBoxCicle.Text = "0";
            textActDateTime.Text = "0";
            // Resetting the date strings to "0" keeps values from a previous run out of the Excel
            // and database records of this run.
            Data_Laikas = "0";
            Data_Laikas1 = "0";
            Data_Laikas2 = "0";
            timer_result = true;
            // The port is opened before DateChange_Test_go, because that method may write the UART
            // timeout to the device straight away.
            OpenPort(sender, e);
            DateChange_Test_go();
            Read_Current_Date();
            Read_Archive_date();
            // ArchiveRead takes textBoxArchive's text after Read_Archive_date has run; Excel_check
            // later writes it to row 14.
            ArchiveRead = String.Format("{0}", textBoxArchive.Text);
            timerDate.Enabled = true;
        }
        /// <summary>
        /// Ends the date test from either the Stop button or the tick handler. Clearing
        /// timer_result as well as stopping the timer means an end-of-tick check cannot restart it.
        /// </summary>
        private void DateChange_Test_Finish()
        {
            timer_result = false;
            timerDate.Stop();
            checkBoxSetTime.Checked = false;
            textBoxData_Laikas.Enabled = true;
            textActDateTime.Enabled = true;
            buttonNow.Enabled = true;
            buttonSetDateAndTime.Enabled = true;
            buttonDate.Enabled = true;
            buttonStart.Enabled = true;
            buttonStop.Enabled = false;
            toolStripStatusLabel1.Text = "Date Change Test Is Over";
        }
        private void buttonStop_Click(object sender, EventArgs e)
        {
            DateChange_Test_Finish();
        }
        /// <summary>
        /// Writes the date text to A3 and the cycle to A11, then reads A4 back into textActDateTime
        /// and A12 back into textBoxCicle. The values read therefore depend on whatever the
        /// workbook holds after the two writes.
        /// </summary>
        private void CreateExcel()
        {
            Excel.Application xlApp = null;
            Excel.Workbook xlWorkBook;
            Excel.Worksheet xlWorkSheet;
            Excel.Range c1;
            string str;

            xlWorkBook = null;
            xlWorkSheet = null;
            c1 = null;
            xlApp = new Excel.Application();
            xlApp.Visible = false;

            str = (Directory.GetCurrentDirectory() + "\\")+ arrayExcelFileDate[0];
            xlWorkBook = xlApp.Workbooks.Open(str, null, false, 5, "", "", false, Microsoft.Office.Interop.Excel.XlPlatform.xlWindows, "", true, false, null, true, false, false);
            xlWorkSheet = (Excel.Worksheet)xlWorkBook.ActiveSheet;
            xlWorkSheet.Cells[3, "A"] = ("" + String.Format("{0}", textBoxData_Laikas.Text));
            xlWorkSheet.Cells[11, "A"] = ("" + String.Format("{0}", textBoxCicle.Text));
            c1 = (Excel.Range)xlWorkSheet.Cells[4, "A"];
            textActDateTime.Text = ("" + String.Format("{0}", ("" + c1.Value2)));
            c1 = (Excel.Range)xlWorkSheet.Cells[12, "A"];
            textBoxCicle.Text = ("" + String.Format("{0}", ("" + c1.Value2)));
            xlWorkBook.Save();
            xlApp.Quit();
        }
        /// <summary>
        /// Writes the value from Hex2Bin("256") to the address registered as "uart0_on_timeout".
        /// When DeviceCheck fails it does nothing and leaves timer_result untouched.
        /// </summary>
        private void Update_uart_timeout()
        {
            if (!DeviceCheck())
            {}
            else {
                // Each device access in this file is preceded by a 125 ms sleep on the UI thread,
                // so the window does not respond during these pauses.
                System.Threading.Thread.Sleep(125);
                if(mbus.DeviceWrite(mbus.Hex2Bin("256"), mbus.Hex2Bin(GetAddressStr("uart0_on_timeout"))) == false)
                {
                    Write_Message_none(GetLabelStr("error", "err23"), "Error_23");
                    }
            }
        }
        /// <summary>
        /// Runs one non-query against an OleDb connection and returns the affected row count. Open
        /// is called before the try, so an open failure propagates with nothing to close; once the
        /// connection is open, the finally block closes it.
        /// </summary>
        private int OleDbExecuteNonQuery(string q, string conString, List<object> parameters)
        {
            OleDbConnection cn = null;
            int result;
            OleDbCommand cmd = null;
            result = (-1);
            cn = new System.Data.OleDb.OleDbConnection(conString);
            cn.Open();
            try
            {
                cmd = new OleDbCommand(q, cn);
                if (parameters != null)
                {
                    foreach (object value in parameters)
                    {
                        // OleDb binds "?" placeholders by position and ignores names, so the order
                        // of the list must match the order of the placeholders in q.
                        cmd.Parameters.AddWithValue("?", value);
                    }
                }
                result = cmd.ExecuteNonQuery();
            }
            finally
            {
                cn.Close();
            }
            return result;
        }
        private void Sql_Click()
        {
            List<object> parameters = new List<object>();
            // The database file name comes from arrayExcelFileDate[1], and the Excel sheet name
            // from index 0. The Jet provider requires a 32-bit process.
            OleDbExecuteNonQuery(CreateNr(0, parameters), ("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Directory.GetCurrentDirectory() + "\\") + arrayExcelFileDate[1] + ";User Id=admin;Password=;", parameters);
        }
        /// <summary>
        /// Builds a parameterised INSERT into table Nr and fills the parameters list in the same
        /// order. Column 0 adds 15 columns, and any other col adds none, leaving both lists empty.
        /// </summary>
        private string CreateNr(int col, List<object> parameters)
        {
            string descr;
            string values;
            string strSQL;
            descr = null;
            strSQL = "INSERT INTO Nr (";
            values = "VALUES (";
            if (col == 0)
            {
                descr = (descr + "fab_idNr");
                values = (values + " ?");
                // Concatenating with "" turns a null value into an empty string, so every
                // parameter is a non-null string.
                parameters.Add("" + textActDeviceID.Text);
                descr = (descr + ", cicle");
                values = (values + ", ?");
                parameters.Add("" + textBoxCicle.Text);
                descr = (descr + ", read_Date_old");
                values = (values + ", ?");
                parameters.Add("" + Data_Laikas);
                descr = (descr + ", write_Date");
                values = (values + ", ?");
                parameters.Add("" + textActDateTime.Text);
                descr = (descr + ", read_Date_new");
                values = (values + ", ?");
                parameters.Add("" + Data_Laikas1);
                descr = (descr + ", read_Date_new_tick1");
                values = (values + ", ?");
                parameters.Add("" + Data_Laikas2);
                descr = (descr + ", read_Error_Code");
                values = (values + ", ?");
                parameters.Add("" + textActErrorCode.Text);
                descr = (descr + ", read_Archive");
                values = (values + ", ?");
                parameters.Add("" + textBoxArchive.Text);
                descr = (descr + ", Amic");
                values = (values + ", ?");
                parameters.Add("" + textBoxPanic.Text);
                descr = (descr + ", Amic1");
                values = (values + ", ?");
                parameters.Add("" + AmicEraseCredits1);
                descr = (descr + ", Amic2");
                values = (values + ", ?");
                parameters.Add("" + textBoxAmic.Text);
                descr = (descr + ", ActFlow1");
                values = (values + ", ?");
                parameters.Add("" + ActFlow1);
                descr = (descr + ", ActFlow2");
                values = (values + ", ?");
                parameters.Add("" + textActFlow.Text);
                descr = (descr + ", ActPower1");
                values = (values + ", ?");
                parameters.Add("" + ActPower1);
                descr = (descr + ", ActPower2");
                values = (values + ", ?");
                parameters.Add("" + textActPower.Text);
            }
            else
            {
            }
            // For col 0 the result is "INSERT INTO Nr (fab_idNr, cicle, ..., ActPower2) VALUES (
            // ?, ?, ..., ?)", with 15 placeholders matching the 15 added parameters.
            return (((strSQL + descr + ") ") + values) + ")");
        }

        /// <summary>
        /// Calls the open-port button handler only while naudoju_porta is false. ClosePort calls
        /// the same handler when the flag is true, so the flag alone decides which way it is used.
        /// </summary>
        private void OpenPort(object sender, EventArgs e)
        {
            if (!naudoju_porta)
            {
                buttonOpenPort_Click(sender, e);
            }
        }
        /// <summary>
        /// Calls buttonOpenPort_Click only when naudoju_porta is true.
        /// </summary>
        private void ClosePort(object sender, EventArgs e)
        {
            if (naudoju_porta)
            {
                buttonOpenPort_Click(sender, e);
            }
        }

        private void buttonArchiveReadDate_Click(object sender, EventArgs e)
        {
            OpenPort(sender, e);
            Read_Archive_date();
            if (checkBoxDeviceCheck.Checked)
            {
                System.Threading.Thread.Sleep(125);
                // While checkBoxDeviceCheck stays checked, the next read is posted to the message
                // loop, so the window's messages are handled between reads and the box can be
                // unchecked.
                BeginInvoke(new EventHandler(buttonArchiveReadDate_Click), sender, e);
            }
        }
        /// <summary>
        /// Optionally writes the value from textBoxSetAmic to the "amicEraseTimout" address and
        /// then reads it back. A failed device check or write clears timer_result, which stops
        /// whichever timer is running at its next end-of-tick check.
        /// </summary>
        private void Update_amicEraseTimout()
        {
            if (DeviceCheck())
            {
                if (checkBoxAmic.Checked)
                {
                    // Int32.Parse and then a cast to uint, so an entry of -1 becomes 4294967295.
                    // Non-numeric text throws.
                    uint tm = (uint)Int32.Parse(textBoxSetAmic.Text);
                    System.Threading.Thread.Sleep(125);
                    if (mbus.DeviceWrite(mbus.Int32_Bin(tm), mbus.Hex2Bin(GetAddressStr("amicEraseTimout"))) == false)
                    {
                        Write_Message_none(GetLabelStr("error", "err23"), "Error_23");
                        timer_result = false;
                    }
                }
                // The read-back runs even when the write failed, so the text boxes show what the
                // device holds now.
                Read_amicEraseTimout();
            }
            else {
                timer_result = false;
            }
        }
        /// <summary>
        /// Reads four bytes from each of two named addresses. The first is shown as an integer and
        /// the panic code as hex.
        /// </summary>
        private void Read_amicEraseTimout()
        {
            byte[] length,panicCodeAddress,address;
            // The "xx" placeholders stay visible when a read fails, instead of showing a stale
            // value.
            textBoxPanic.Text = "xx";
            textBoxAmic.Text = "xx";
            length = mbus.Hex2Bin("04"); 
            address =  mbus.Hex2Bin(GetAddressStr("amicEraseTimout"));
            panicCodeAddress = mbus.Hex2Bin(GetAddressStr("panic_code"));
            System.Threading.Thread.Sleep(125);
            if (this.mbus.DeviceRead(address, length) && mbus.GetManData())
            {
                textBoxAmic.Text = "" + mbus.Bin2Int(mbus.data);
            }
            System.Threading.Thread.Sleep(125);
            if (this.mbus.DeviceRead(panicCodeAddress, length) && mbus.GetManData())
            {
               textBoxPanic.Text = mbus.Bin2Hex(mbus.data);
            }
        }
        private void buttonAmic_Click(object sender, EventArgs e)
        {
            textBoxAmic.Text = "";
            OpenPort(sender, e);
            Update_amicEraseTimout();
        }
        private void buttonUart_Click(object sender, EventArgs e)
        {
            OpenPort(sender, e);
            Update_uart_timeout();
        }
        /// <summary>
        /// Reads eight bytes at 00000208 and shows the first four bytes as optic credits and the
        /// last four as mbus credits, each divided by a baud-dependent divider.
        /// </summary>
        private void Read_MbusCredits()
        {
            int divider = 0;
            byte[] data,length;
            byte[] address;
            textBoxOpticCreditsRead.Text = "";
            textBoxMbusCreditsRead.Text = "";
            length = mbus.Hex2Bin("08");
            address = mbus.Hex2Bin("00000208");
            data = new byte[4];
            // The divider halves with each baud index: index 0 gives 128 and index 7 gives 1. A
            // raw 2560 at index 2 shows 2560 / 32 = 80. Any other index leaves the divider at 0,
            // and the divisions below then throw.
            switch (this.serialBaudrate.SelectedIndex)
            {
                case 0:
                    divider = 128;
                    break;
                case 1:
                    divider = 64;
                    break;
                case 2:
                    divider = 32;
                    break;
                case 3:
                    divider = 16;
                    break;
                case 4:
                    divider = 8;
                    break;
                case 5:
                    divider = 4;
                    break;
                case 6:
                    divider = 2;
                    break;
                case 7:
                    divider = 1;
                    break;
            }
            System.Threading.Thread.Sleep(125);
            // The length check ensures both four-byte halves exist before the copies.
            if (this.mbus.DeviceRead(address, length) && mbus.GetManData() && mbus.data.Length == 8)
            {
                Array.Copy(mbus.data, 0, data, 0, 4);
                textBoxOpticCreditsRead.Text = "" + (mbus.Bin2Int(data) / divider);
                Array.Copy(mbus.data, 4, data, 0, 4);
                textBoxMbusCreditsRead.Text = "" + (mbus.Bin2Int(data) / divider);
            }
        }
        /// <summary>
        /// Writes textBoxOpticCreditsWrite as a four-byte value at 00000208, the first half of the
        /// block Read_MbusCredits reads. A failure clears timer_result.
        /// </summary>
        private void Update_OpticCredits()
        {
            if (DeviceCheck())
            {
                uint tm = (uint)Int32.Parse(textBoxOpticCreditsWrite.Text);
                System.Threading.Thread.Sleep(125);
                if (mbus.DeviceWrite(mbus.Int32_Bin(tm), mbus.Hex2Bin("00000208")) == false)
                {
                    Write_Message_none(GetLabelStr("error", "err23"), "Error_23");
                    timer_result = false;
                }
            }
            else {
                timer_result = false;
            }
        }
        /// <summary>
        /// Writes at 0000020C, four above 00000208, matching the second half of the eight-byte
        /// read.
        /// </summary>
        private void Update_MbusCredits()
        {
            if (DeviceCheck())
            {
                uint tm = (uint)Int32.Parse(textBoxMbusCreditsWrite.Text);
                System.Threading.Thread.Sleep(125);
                if (mbus.DeviceWrite(mbus.Int32_Bin(tm), mbus.Hex2Bin("0000020C")) == false)
                {
                    Write_Message_none(GetLabelStr("error", "err23"), "Error_23");
                    timer_result = false;
                }
            }
            else {
                timer_result = false;
            }
        }
        /// <summary>
        /// Performs the enabled writes first and reads afterwards, so the displayed values reflect
        /// the device after the writes.
        /// </summary>
        private void MbusCredits_Check()
        {
            if (checkBoxMbusCr.Checked)
            {
                Update_MbusCredits();
            }
            if (checkBoxOptikCr.Checked)
            {
                Update_OpticCredits();
            }
            Read_MbusCredits();
        }
        /// <summary>
        /// After the credit check, it sends a one-byte SND_UD payload. Nothing is sent when
        /// DeviceCheck fails.
        /// </summary>
        private void buttonMbusCredits_Click(object sender, EventArgs e)
        {
            byte[] buf = null;
            OpenPort(sender, e);
            if (DeviceCheck()) {
                MbusCredits_Check();
                buf = new byte[1];
                buf[0] = 80;
                mbus.SND_UD(buf);
            }
        }
        /// <summary>
        /// Loads the tariff sheet chosen by comboBoxTariff into dataGridView2. A1 holds the row
        /// count and A2 the cycle count, and data starts at sheet row 4, column B.
        /// </summary>
        private void Excel_Tariff()
        {
            Excel.Application xlApp = null;
            Excel.Workbook xlWorkBook;
            Excel.Worksheet xlWorkSheet;
            Excel.Range c1;
            xlWorkBook = null;
            xlWorkSheet = null;
            c1 = null;
            string str;
            string rowCount = null;
            string cycleCount = null;
            //run Excel in the background
            xlApp = new Excel.Application();
            xlApp.Visible = false;
            try
            {
                str = (Directory.GetCurrentDirectory() + "\\") + arrayExcelFileTariff[comboBoxTariff.SelectedIndex];
                xlWorkBook = xlApp.Workbooks.Open(str, null, false, 5, "", "", false, Microsoft.Office.Interop.Excel.XlPlatform.xlWindows, "", true, false, null, true, false, false);
                xlWorkSheet = (Excel.Worksheet)xlWorkBook.ActiveSheet;
                c1 = (Excel.Range)xlWorkSheet.Cells[1, "A"];
                // The casts to string require text cells. A numeric cell's Value2 is a double and
                // throws InvalidCastException; an empty cell gives null.
                rowCount = ((string)(c1.Value2));
                // With A1 = "10" and A2 = "14", textBoxRowsNr shows 9, and the grid gets 15
                // columns and 11 rows.
                textBoxRowsNr.Text = string.Format("{0}", int.Parse(rowCount) - 1);
                c1 = (Excel.Range)xlWorkSheet.Cells[2, "A"];
                cycleCount = ((string)(c1.Value2));
                textBoxCicleSk.Text = cycleCount;
                dataGridView2.ColumnCount = int.Parse(("" + cycleCount)) + 1;
                dataGridView2.RowCount = 1;
                dataGridView2.RowCount = int.Parse(("" + rowCount)) + 1;
                dataGridView2.Columns[0].Width = 30;
                for (Int32 i = 1; i < dataGridView2.ColumnCount; i++)
                {
                    dataGridView2.Columns[i].Width = 70;
                }
                // Sheet column j2+1 goes to grid column j2-1, and sheet row x2+4 goes to grid row
                // x2. With 15 grid columns, sheet columns B to O fill grid columns 0 to 13, and
                // the last grid column stays empty.
                for (Int16 j2 = 1; j2 < dataGridView2.ColumnCount; j2++)
                {
                    for (Int32 x2 = 0; x2 < Int32.Parse(("" + rowCount)); x2++)
                    {
                        c1 = (Excel.Range)xlWorkSheet.Cells[x2 + 4, j2 + 1];
                        dataGridView2.Rows[x2].Cells[j2 - 1].Value = (string)c1.Value2;
                    }
                }
                xlWorkBook.Save();
            }
            finally
            {
                xlApp.Quit();
            }
            toolStripStatusLabel1.Text = "Ready";
        }
        private void buttonLoadDG2_Click(object sender, EventArgs e)
        {
            Load_dataGridView2();
            buttonStartDatagrid.Enabled = true;
            checkBoxContinues.Checked = true;
        }
        private void Load_dataGridView2()
        {
            Excel_Tariff();
            // The run begins at row index 1, column 0, unless the user moves the current cell
            // before starting.
            dataGridView2.CurrentCell = dataGridView2[0, 1];
            toolStripStatusLabel1.Text = "Ready";
            toolStripStatusLabel2.Text = "";
        }
        /// <summary>
        /// Starts the tariff run from the row the user selected. The grid is disabled so the
        /// current row, which drives every step, cannot be changed mid-run.
        /// </summary>
        private void buttonStartDatagrid_Click(object sender, EventArgs e)
        {
            buttonStopDataGrid.Enabled = true;
            buttonStartDatagrid.Enabled = false;
            checkBoxMsgBox.Checked = true;
            dataGridView2.Enabled = false;
            dataGridView2.CurrentCell = dataGridView2[0, dataGridView2.CurrentRow.Index];
            textBoxRowsNr.Enabled = false;
            timer_result = true;
            TariffTestGo();
        }
        /// <summary>
        /// Restarts the per-row schedule. The counter returns to 0 and the current cell goes to
        /// column 0, so the column offsets used in TariffTypeChose and TariffThresholdChose count
        /// from the row start.
        /// </summary>
        private void TariffTestGo()
        {
            dataGridView2.CurrentCell = dataGridView2[0, dataGridView2.CurrentRow.Index];
            intTimerCounterTariff = 0;
            timerTariff.Interval = 1000;
            toolStripStatusLabel1.Text = "";
            timerTariff.Enabled = true;
        }
        /// <summary>
        /// Stops the tariff run and unlocks the grid and the rows field. Clearing timer_result
        /// keeps the end-of-tick check from re-enabling the timer.
        /// </summary>
        private void Tariff_Test_Finish()
        {
            timerTariff.Stop();
            timer_result = false;
            buttonStopDataGrid.Enabled = false;
            buttonStartDatagrid.Enabled = true;
            checkBoxMsgBox.Checked = false;
            dataGridView2.Enabled = true;
            textBoxRowsNr.Enabled = true;
            toolStripStatusLabel1.Text = "Finish";
        }
        /// <summary>
        /// Moves down while the current index is below textBoxRowsNr. With A1 = "10", rows 0 to 9
        /// hold data and the field holds 9, so index 8 moves to 9 and index 9 finishes the run. The
        /// user can lower the field between runs to stop earlier.
        /// </summary>
        private void NextRow()
        {
            if (dataGridView2.CurrentRow.Index < int.Parse("" + textBoxRowsNr.Text))
            {
               if(checkBoxUartTimeout.Checked)
               {
                    Update_uart_timeout();
               }
               dataGridView2.CurrentCell = dataGridView2[0, dataGridView2.CurrentRow.Index + 1];
               TariffTestGo();
            }
            else
            {
               Tariff_Test_Finish();
            }
        }
        /// <summary>
        /// Sets the eight tariff radio buttons from the integer cells at offsets 1 to 8 of the
        /// current row, where any non-zero value checks a button. Empty cells make Value null and
        /// ToString throws. It then ensures tariffs are enabled and applies the choice through
        /// radioButtonTariff_Click.
        /// </summary>
        private void TariffTypeChose()
        {
            radioButtonTar1_1.Checked = (Int32.Parse(dataGridView2.CurrentRow.Cells[dataGridView2.CurrentCell.ColumnIndex + 1].Value.ToString()) != 0);
            radioButtonTar1_2.Checked = (Int32.Parse(dataGridView2.CurrentRow.Cells[dataGridView2.CurrentCell.ColumnIndex + 2].Value.ToString()) != 0);
            radioButtonTar1_3.Checked = (Int32.Parse(dataGridView2.CurrentRow.Cells[dataGridView2.CurrentCell.ColumnIndex + 3].Value.ToString()) != 0);
            radioButtonTar1_4.Checked = (Int32.Parse(dataGridView2.CurrentRow.Cells[dataGridView2.CurrentCell.ColumnIndex + 4].Value.ToString()) != 0);
            radioButtonTar1_5.Checked = (Int32.Parse(dataGridView2.CurrentRow.Cells[dataGridView2.CurrentCell.ColumnIndex + 5].Value.ToString()) != 0);
            radioButtonTar1_6.Checked = (Int32.Parse(dataGridView2.CurrentRow.Cells[dataGridView2.CurrentCell.ColumnIndex + 6].Value.ToString()) != 0);
            radioButtonTar2_1.Checked = (Int32.Parse(dataGridView2.CurrentRow.Cells[dataGridView2.CurrentCell.ColumnIndex + 7].Value.ToString()) != 0);
            radioButtonTar2_2.Checked = (Int32.Parse(dataGridView2.CurrentRow.Cells[dataGridView2.CurrentCell.ColumnIndex + 8].Value.ToString()) != 0);
            System.Threading.Thread.Sleep(125);
            if (!checkBoxTarEn.Checked)
            {
                checkBoxTarEn.Checked = true;
            }
            System.Threading.Thread.Sleep(125);
            radioButtonTariff_Click();  
        }
        /// <summary>
        /// Reads thresholds, triggers and sources from offsets 9 to 14. The second-tariff fields
        /// depend on the radio buttons set by TariffTypeChose, so that step must run first. The
        /// combo indexes must be in range, or setting SelectedIndex throws.
        /// </summary>
        private void TariffThresholdChose()
        {
            textBoxThreshold1.Text = dataGridView2.CurrentRow.Cells[dataGridView2.CurrentCell.ColumnIndex + 9].Value.ToString();
            if (!radioButtonTar1_1.Checked)
            {
                textBoxThreshold2.Text = dataGridView2.CurrentRow.Cells[dataGridView2.CurrentCell.ColumnIndex + 10].Value.ToString();
            }
            comboBoxTriger1.SelectedIndex = Int32.Parse(dataGridView2.CurrentRow.Cells[dataGridView2.CurrentCell.ColumnIndex + 11].Value.ToString());
            if (radioButtonTar2_1.Checked || radioButtonTar2_2.Checked)
            {
                comboBoxTriger2.SelectedIndex = Int32.Parse(dataGridView2.CurrentRow.Cells[dataGridView2.CurrentCell.ColumnIndex + 12].Value.ToString());
            }
            comboBoxTarSrc1.SelectedIndex = Int32.Parse(dataGridView2.CurrentRow.Cells[dataGridView2.CurrentCell.ColumnIndex + 13].Value.ToString());
            if (radioButtonTar2_1.Checked || radioButtonTar2_2.Checked)
            {
                comboBoxTarSrc2.SelectedIndex = Int32.Parse(dataGridView2.CurrentRow.Cells[dataGridView2.CurrentCell.ColumnIndex + 14].Value.ToString());
            }
        }

        /// <summary>
        /// Sends the two-byte command through ReadActualValues4 and, only when that succeeds, a
        /// one-byte follow-up with the second argument true. A failed DeviceCheck skips both calls
        /// and leaves timer_result unchanged.
        /// </summary>
        private void readparameters1()
        {
            byte[] command,data;
            if (!DeviceCheck()) { }
            else {
                System.Threading.Thread.Sleep(125);
                command = new byte[2];
                    command[0] = 80;
                    command[1] = 80;
                if (ReadActualValues4(command, false))
                {
                    data = new byte[1];
                    data[0] = 80;
                    ReadActualValues4(data, true);
                }
            }
        }
         /// <summary>
         /// Same sequence as readparameters1, using ReadActualValues5.
         /// </summary>
         private void readparameters2()
        {
           byte[] command,data;
           if(!DeviceCheck()){}
            else
            {
                System.Threading.Thread.Sleep(125); ;
                command = new byte[2];
                    command[0] = 80;
                    command[1] = 80;
                if (ReadActualValues5(command, false))
                {
                    data = new byte[1];
                    data[0] = 80;
                    ReadActualValues5(data, true);
                }
            }
        }
        /// <summary>
        /// Each entry of arrayTimerTarifTime is a tick number for one step. The entries are parsed
        /// again on every tick, and equal entries fire in the order written here. The counter
        /// resets for each row, so an entry larger than entry 6 never fires.
        /// </summary>
        private void timerTariff_Tick(object sender, EventArgs e)
        {
           timerTariff.Enabled = false;
           intTimerCounterTariff++;
           toolStripStatusLabel1.Text = String.Format("{0}", intTimerCounterTariff);
           if (intTimerCounterTariff == int.Parse(arrayTimerTarifTime[0]))
           {
                OpenPort(sender,e);
                ReadConfiguration();
           }
           if (intTimerCounterTariff == int.Parse(arrayTimerTarifTime[1]))
           {
                TariffTypeChose();
           }
           if (intTimerCounterTariff == int.Parse(arrayTimerTarifTime[2]))
           {
                TariffThresholdChose();
           }
           if (intTimerCounterTariff == int.Parse(arrayTimerTarifTime[3]))
           {
                WriteConfiguration();
           }
           if (intTimerCounterTariff == int.Parse(arrayTimerTarifTime[4]))
           {
                Nenuskaito = 1;
                readparameters1();
           }
           if (intTimerCounterTariff == int.Parse(arrayTimerTarifTime[5]))
           {
                Nenuskaito = 1;
                readparameters2();
           }
           // After saving, NextRow either restarts the schedule for the next row through
           // TariffTestGo or finishes. A cleared checkBoxContinues finishes after this single row.
           if (intTimerCounterTariff == int.Parse(arrayTimerTarifTime[6]))
           {
                MeasurementSave();
                if (checkBoxContinues.Checked)
                {
                    NextRow();
                }
                else
                {
                    Tariff_Test_Finish();
                }
           }
           // When the run finished above, timer_result is already false, so the finish routine
           // runs again and only resets the same controls.
           if (timer_result)
           {
                timerTariff.Enabled = true;
           }
           else
           {
                Tariff_Test_Finish();
           }         
        }
    }
}
