/*
 * Reads live values from a device through the mbus object into the selected row of dataGridView2,
 * copies that row into an Excel workbook chosen by the tariff combo box, loads lookup lists from
 * the Const.mdb Access database, and runs the reading and writing of calibration and temperature
 * coefficients. The two ReadActualValues methods fill interleaved columns of the same grid row,
 * and MeasurementSave later copies those columns into the workbook. comboBoxTariff and
 * arrayExcelFileTariff are filled together by Read_DB_TariffParams and read together by index in
 * MeasurementSave and button33_Click, so Read_DB_Params must run before either. The text of
 * toolStripStatusLabel1 serves as a flag passed between the coefficient-writing steps.
 */
namespace quadavel
{
    using Microsoft.Office.Interop.Excel;
    using System;
    using System.Data;
    using System.Data.OleDb;
    using System.IO;
    using System.IO.Ports;
    using System.Runtime.InteropServices;
    using System.Threading;
    using System.Windows.Forms;

    public partial class Form1 : Form
    {
        /// <summary>
        /// Sends subcode with SND_UD, requests the reply with REQ_UD2, then walks every data record
        /// in the reply and writes each recognised value into the current row of dataGridView2 at a
        /// fixed offset from the current column. This method uses the odd offsets 15 through 39,
        /// and ReadActualValues5 uses the even offsets 16 through 40, so the two reads fill
        /// side-by-side columns of one row. Returns true once REQ_UD2 succeeds, even if the reply
        /// holds no records. Returns false if SND_UD fails, with no retry and no message.
        /// ReqMessage is not read here.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        private bool ReadActualValues4(byte[] subcode, [MarshalAs(UnmanagedType.U1)] bool ReqMessage)
        {
            bool replied = false;
            if (this.mbus.SND_UD(subcode))
            {
                if (this.mbus.REQ_UD2())
                {
                    if (this.mbus.FindFirstDibVib())
                    {
                        do
                        {
                            // The twelve checks below are separate ifs, not an else-if chain. A
                            // record that matches several pattern and mask pairs writes every
                            // matching cell, and a later record matching the same pair overwrites
                            // the earlier value in that cell. Each check passes 0 as the third
                            // argument.
                            byte[] pattern1 = new byte[] { 4, 0x80, 0x3b };
                            byte[] mask1 = new byte[] { 0xff, 240, 0xff };
                            if (this.mbus.CheckDibVib(pattern1, mask1, 0))
                            {
                                // Offsets are relative to the selected cell. With the current
                                // column at index 2, this match lands in column 17 and the last
                                // check in the loop writes column 39.
                                this.dataGridView2.CurrentRow.Cells[this.dataGridView2.CurrentCell.ColumnIndex + 15].Value = this.GetValue();
                            }
                            byte[] pattern2 = new byte[] { 4, 0x80, 60 };
                            byte[] mask2 = new byte[] { 0xff, 240, 0xff };
                            if (this.mbus.CheckDibVib(pattern2, mask2, 0))
                            {
                                this.dataGridView2.CurrentRow.Cells[this.dataGridView2.CurrentCell.ColumnIndex + 0x11].Value = this.GetValue();
                            }
                            byte[] pattern3 = new byte[] { 0x84, 0x10 };
                            byte[] mask3 = new byte[] { 0xff, 0xff };
                            if (this.mbus.CheckDibVib(pattern3, mask3, 0))
                            {
                                this.dataGridView2.CurrentRow.Cells[this.dataGridView2.CurrentCell.ColumnIndex + 0x13].Value = this.GetValue();
                            }
                            byte[] pattern4 = new byte[] { 0x84, 0x20 };
                            byte[] mask4 = new byte[] { 0xff, 0xff };
                            if (this.mbus.CheckDibVib(pattern4, mask4, 0))
                            {
                                this.dataGridView2.CurrentRow.Cells[this.dataGridView2.CurrentCell.ColumnIndex + 0x15].Value = this.GetValue();
                            }
                            byte[] pattern5 = new byte[] { 4, 0x13 };
                            byte[] mask5 = new byte[] { 0xff, 0xf8 };
                            if (this.mbus.CheckDibVib(pattern5, mask5, 0))
                            {
                                this.dataGridView2.CurrentRow.Cells[this.dataGridView2.CurrentCell.ColumnIndex + 0x17].Value = this.GetValue();
                            }
                            byte[] pattern6 = new byte[] { 0x84, 0x40 };
                            byte[] mask6 = new byte[] { 0xff, 0xff };
                            if (this.mbus.CheckDibVib(pattern6, mask6, 0))
                            {
                                this.dataGridView2.CurrentRow.Cells[this.dataGridView2.CurrentCell.ColumnIndex + 0x19].Value = this.GetValue();
                            }
                            byte[] pattern7 = new byte[] { 0x84, 0x80, 0x40 };
                            byte[] mask7 = new byte[] { 0xff, 0xff, 0xff };
                            if (this.mbus.CheckDibVib(pattern7, mask7, 0))
                            {
                                this.dataGridView2.CurrentRow.Cells[this.dataGridView2.CurrentCell.ColumnIndex + 0x1b].Value = this.GetValue();
                            }
                            byte[] pattern8 = new byte[] { 5, 0x5b };
                            byte[] mask8 = new byte[] { 0xff, 0xfc };
                            if (this.mbus.CheckDibVib(pattern8, mask8, 0))
                            {
                                this.dataGridView2.CurrentRow.Cells[this.dataGridView2.CurrentCell.ColumnIndex + 0x1d].Value = this.GetValue();
                            }
                            byte[] pattern9 = new byte[] { 5, 0x5f };
                            byte[] mask9 = new byte[] { 0xff, 0xfc };
                            if (this.mbus.CheckDibVib(pattern9, mask9, 0))
                            {
                                this.dataGridView2.CurrentRow.Cells[this.dataGridView2.CurrentCell.ColumnIndex + 0x1f].Value = this.GetValue();
                            }
                            byte[] pattern10 = new byte[] { 5, 0x63 };
                            byte[] mask10 = new byte[] { 0xff, 0xfc };
                            if (this.mbus.CheckDibVib(pattern10, mask10, 0))
                            {
                                this.dataGridView2.CurrentRow.Cells[this.dataGridView2.CurrentCell.ColumnIndex + 0x21].Value = this.GetValue();
                            }
                            byte[] pattern11 = new byte[] { 5, 0x3e };
                            byte[] mask11 = new byte[] { 0xff, 0xf8 };
                            if (this.mbus.CheckDibVib(pattern11, mask11, 0))
                            {
                                this.dataGridView2.CurrentRow.Cells[this.dataGridView2.CurrentCell.ColumnIndex + 0x23].Value = this.GetValue();
                            }
                            byte[] pattern12 = new byte[] { 5, 0x2e };
                            byte[] mask12 = new byte[] { 0x3f, 0xff };
                            if (this.mbus.CheckDibVib(pattern12, mask12, 0))
                            {
                                this.dataGridView2.CurrentRow.Cells[this.dataGridView2.CurrentCell.ColumnIndex + 0x25].Value = this.GetValue();
                            }
                        }
                        while (this.mbus.FindNextDibVib());
                        // Runs only when at least one record was found, so a reply with no records
                        // leaves the previous device ID on screen.
                        this.textActDeviceID.Text = this.mbus.Bin2Hex(this.mbus.rspDeviceID);
                        // Waits 125 ms between the record scan and the separate DeviceRead.
                        Thread.Sleep(0x7d);
                        byte[] length = this.mbus.Hex2Bin("04");
                        // The read length and address are hex strings converted to bytes. The
                        // address comes from GetAddressStr with the key "panic_code".
                        byte[] address = this.mbus.Hex2Bin(this.GetAddressStr("panic_code"));
                        // Both calls must succeed for the cell to change. On failure the cell
                        // keeps its previous content and the method still returns true. Offset 39
                        // places this value past the last record column, so current column 2 gives
                        // column 41.
                        if (this.mbus.DeviceRead(address, length) && this.mbus.GetManData())
                        {
                            this.dataGridView2.CurrentRow.Cells[this.dataGridView2.CurrentCell.ColumnIndex + 0x27].Value = this.mbus.Bin2Hex(this.mbus.data);
                        }
                    }
                    replied = true;
                }
                else if (this.Nenuskaito < 4)
                {
                    // Nenuskaito is a shared retry counter. This branch only increments it and
                    // re-enters the read through readparameters1, and this method never resets it.
                    // The return value on this path is false, whatever the retry does.
                    this.Nenuskaito++;
                    this.readparameters1();
                }
                else
                {
                    // Once the counter has reached 4, a failed request only shows the err11
                    // message and returns false.
                    this.Write_Message_none(this.GetLabelStr("error", "err11"), "Error_11");
                }
            }
            return replied;
        }

        /// <summary>
        /// Follows the same sequence as ReadActualValues4 with the same twelve pattern and mask
        /// pairs, but every value lands one column further right: offsets 16 through 38 for records
        /// and 40 for the panic_code read. Retries go through readparameters2. A change to any
        /// pattern or mask has to be made in both methods to keep the paired columns matching.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        private bool ReadActualValues5(byte[] subcode, [MarshalAs(UnmanagedType.U1)] bool ReqMessage)
        {
            bool replied = false;
            if (this.mbus.SND_UD(subcode))
            {
                if (this.mbus.REQ_UD2())
                {
                    if (this.mbus.FindFirstDibVib())
                    {
                        do
                        {
                            byte[] pattern1 = new byte[] { 4, 0x80, 0x3b };
                            byte[] mask1 = new byte[] { 0xff, 240, 0xff };
                            if (this.mbus.CheckDibVib(pattern1, mask1, 0))
                            {
                                // With the current column at index 2, this value goes to column
                                // 18, next to column 17, which ReadActualValues4 fills for the
                                // same pattern.
                                this.dataGridView2.CurrentRow.Cells[this.dataGridView2.CurrentCell.ColumnIndex + 0x10].Value = this.GetValue();
                            }
                            byte[] pattern2 = new byte[] { 4, 0x80, 60 };
                            byte[] mask2 = new byte[] { 0xff, 240, 0xff };
                            if (this.mbus.CheckDibVib(pattern2, mask2, 0))
                            {
                                this.dataGridView2.CurrentRow.Cells[this.dataGridView2.CurrentCell.ColumnIndex + 0x12].Value = this.GetValue();
                            }
                            byte[] pattern3 = new byte[] { 0x84, 0x10 };
                            byte[] mask3 = new byte[] { 0xff, 0xff };
                            if (this.mbus.CheckDibVib(pattern3, mask3, 0))
                            {
                                this.dataGridView2.CurrentRow.Cells[this.dataGridView2.CurrentCell.ColumnIndex + 20].Value = this.GetValue();
                            }
                            byte[] pattern4 = new byte[] { 0x84, 0x20 };
                            byte[] mask4 = new byte[] { 0xff, 0xff };
                            if (this.mbus.CheckDibVib(pattern4, mask4, 0))
                            {
                                this.dataGridView2.CurrentRow.Cells[this.dataGridView2.CurrentCell.ColumnIndex + 0x16].Value = this.GetValue();
                            }
                            byte[] pattern5 = new byte[] { 4, 0x13 };
                            byte[] mask5 = new byte[] { 0xff, 0xf8 };
                            if (this.mbus.CheckDibVib(pattern5, mask5, 0))
                            {
                                this.dataGridView2.CurrentRow.Cells[this.dataGridView2.CurrentCell.ColumnIndex + 0x18].Value = this.GetValue();
                            }
                            byte[] pattern6 = new byte[] { 0x84, 0x40 };
                            byte[] mask6 = new byte[] { 0xff, 0xff };
                            if (this.mbus.CheckDibVib(pattern6, mask6, 0))
                            {
                                this.dataGridView2.CurrentRow.Cells[this.dataGridView2.CurrentCell.ColumnIndex + 0x1a].Value = this.GetValue();
                            }
                            byte[] pattern7 = new byte[] { 0x84, 0x80, 0x40 };
                            byte[] mask7 = new byte[] { 0xff, 0xff, 0xff };
                            if (this.mbus.CheckDibVib(pattern7, mask7, 0))
                            {
                                this.dataGridView2.CurrentRow.Cells[this.dataGridView2.CurrentCell.ColumnIndex + 0x1c].Value = this.GetValue();
                            }
                            byte[] pattern8 = new byte[] { 5, 0x5b };
                            byte[] mask8 = new byte[] { 0xff, 0xfc };
                            if (this.mbus.CheckDibVib(pattern8, mask8, 0))
                            {
                                this.dataGridView2.CurrentRow.Cells[this.dataGridView2.CurrentCell.ColumnIndex + 30].Value = this.GetValue();
                            }
                            byte[] pattern9 = new byte[] { 5, 0x5f };
                            byte[] mask9 = new byte[] { 0xff, 0xfc };
                            if (this.mbus.CheckDibVib(pattern9, mask9, 0))
                            {
                                this.dataGridView2.CurrentRow.Cells[this.dataGridView2.CurrentCell.ColumnIndex + 0x20].Value = this.GetValue();
                            }
                            byte[] pattern10 = new byte[] { 5, 0x63 };
                            byte[] mask10 = new byte[] { 0xff, 0xfc };
                            if (this.mbus.CheckDibVib(pattern10, mask10, 0))
                            {
                                this.dataGridView2.CurrentRow.Cells[this.dataGridView2.CurrentCell.ColumnIndex + 0x22].Value = this.GetValue();
                            }
                            byte[] pattern11 = new byte[] { 5, 0x3e };
                            byte[] mask11 = new byte[] { 0xff, 0xf8 };
                            if (this.mbus.CheckDibVib(pattern11, mask11, 0))
                            {
                                this.dataGridView2.CurrentRow.Cells[this.dataGridView2.CurrentCell.ColumnIndex + 0x24].Value = this.GetValue();
                            }
                            byte[] pattern12 = new byte[] { 5, 0x2e };
                            byte[] mask12 = new byte[] { 0x3f, 0xff };
                            if (this.mbus.CheckDibVib(pattern12, mask12, 0))
                            {
                                this.dataGridView2.CurrentRow.Cells[this.dataGridView2.CurrentCell.ColumnIndex + 0x26].Value = this.GetValue();
                            }
                        }
                        while (this.mbus.FindNextDibVib());
                        // As in ReadActualValues4, the ID display and the panic_code read happen
                        // only when the reply held at least one record.
                        this.textActDeviceID.Text = this.mbus.Bin2Hex(this.mbus.rspDeviceID);
                        Thread.Sleep(0x7d);
                        byte[] length = this.mbus.Hex2Bin("04");
                        byte[] address = this.mbus.Hex2Bin(this.GetAddressStr("panic_code"));
                        if (this.mbus.DeviceRead(address, length) && this.mbus.GetManData())
                        {
                            // Offset 40 sits next to offset 39, which ReadActualValues4 uses for
                            // its panic_code value.
                            this.dataGridView2.CurrentRow.Cells[this.dataGridView2.CurrentCell.ColumnIndex + 40].Value = this.mbus.Bin2Hex(this.mbus.data);
                        }
                    }
                    replied = true;
                }
                else if (this.Nenuskaito < 4)
                {
                    // Uses the same Nenuskaito counter as ReadActualValues4, so retries of both
                    // reads count toward one shared limit of 4.
                    this.Nenuskaito++;
                    this.readparameters2();
                }
                else
                {
                    this.Write_Message_none(this.GetLabelStr("error", "err11"), "Error_11");
                }
            }
            return replied;
        }

        /// <summary>
        /// Writes the selected grid row into the active sheet of the tariff workbook, optionally
        /// reads a result back from it into timer_result, and saves. Excel runs hidden and is quit
        /// in finally, so a failure while opening or writing still closes Excel, but nothing is
        /// saved in that case.
        /// </summary>
        private void MeasurementSave()
        {
            Microsoft.Office.Interop.Excel.Application application;
            Worksheet worksheet;
            Workbook workbook;
            Range range;
            string filename;
            sbyte index;
            int row;
            application = new Microsoft.Office.Interop.Excel.Application();
            application.Visible = false;
            try
            {
                // The workbook path is the working directory plus the file name from the tariff combo
                // box. This relies on arrayExcelFileTariff being filled in the same order as the combo
                // box items.
                filename = Directory.GetCurrentDirectory() + @"\" + this.arrayExcelFileTariff[this.comboBoxTariff.SelectedIndex];
                workbook = application.Workbooks.Open(filename, null, false, 5, "", "", false, XlPlatform.xlWindows, "", true, false, null, true, false, false);
                worksheet = (Worksheet) workbook.ActiveSheet;
                // Grid row r maps to sheet row r + 4, so grid row 0 goes to sheet row 4.
                row = this.dataGridView2.CurrentRow.Index;
                // Copies grid columns 15 through ColumnCount - 2 into the sheet, starting at
                // column 17. Index 1 takes grid column 15 to sheet column 17, and each grid column
                // lands two sheet columns to its right. Prefixing "" means a null cell value is
                // written as an empty string.
                for (index = 1; index < (this.dataGridView2.ColumnCount - 15); ++index)
                {
                    worksheet.Cells[row + 4, index + 0x10] = string.Concat(new object[] { "", this.dataGridView2.Rows[row].Cells[index + 14].Value });
                }
                // Pauses 200 ms between writing the row and reading column 47 back.
                Thread.Sleep(200);
                if (this.checkBoxErrStop.Checked == true)
                {
                    // Column 47 of the same sheet row must hold a boolean. The cast throws on an
                    // empty or non-boolean cell, which skips Save and goes straight to Quit.
                    range = (Range) worksheet.Cells[row + 4, 0x2f];
                    // timer_result changes only when the error-stop box is checked. Otherwise it
                    // keeps its previous value.
                    this.timer_result = (bool) range.Value2;
                }
                workbook.Save();
            }
            finally
            {
                application.Quit();
            }
        }

        private void buttonStopDataGrid_Click(object sender, EventArgs e)
        {
            // The stop button hands all of its work to Tariff_Test_Finish.
            this.Tariff_Test_Finish();
        }

        private void buttonEnable_Click(object sender, EventArgs e)
        {
            // Re-enables the grid and the controls used to load it, start and stop it, and enter
            // the row count. Nothing in this handler disables them again.
            this.dataGridView2.Enabled = true;
            this.buttonLoadDG2.Enabled = true;
            this.buttonStartDatagrid.Enabled = true;
            this.buttonStopDataGrid.Enabled = true;
            this.textBoxRowsNr.Enabled = true;
        }

        /// <summary>
        /// Opens a new connection for each query and returns an open reader. Because of
        /// CommandBehavior.CloseConnection, closing the reader also closes the connection, so each
        /// caller must call Close on it. The three readers below do so after their read loops.
        /// </summary>
        private OleDbDataReader OleDbExecuteQuery(string q, string conString)
        {
            OleDbConnection connection = null;
            OleDbDataReader reader;
            OleDbCommand command = null;
            reader = null;
            connection = new OleDbConnection(conString);
            connection.Open();
            command = new OleDbCommand(q, connection);
            reader = command.ExecuteReader(CommandBehavior.CloseConnection);//命令返回结果
            return reader;
        }

        private void Read_DB_Params()
        {
            // Loads the tariff names and workbook files, then the timer intervals, then the date
            // workbook files, each from its own table in Const.mdb in the working directory.
            this.Read_DB_TariffParams();
            this.Read_DB_TimerTarifTime();
            this.Read_DB_DateParams();
        }

        private void Read_DB_TariffParams()
        {
            OleDbDataReader reader = null;
            string str = null;
            // Rows come back in ID order, so item i in the combo box names the workbook stored in
            // element i of the array.
            reader = this.OleDbExecuteQuery("SELECT TestName,Failas FROM tests_parameters ORDER BY ID ASC", "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Directory.GetCurrentDirectory() + @"\Const.mdb;User Id=admin;Password=;");//返回给reader
            this.comboBoxTariff.Items.Clear();
            // The combo box and the array are both cleared first, so calling this again replaces
            // the lists instead of appending to them.
            this.arrayExcelFileTariff = new string[0];
            
            while (reader.Read())
            {
                this.comboBoxTariff.Items.Add(reader.GetString(0));
                // The array grows by one element per row. A NULL Failas still gets an element,
                // stored as "", so the two lists never drift out of step.
                Array.Resize<string>(ref this.arrayExcelFileTariff, this.arrayExcelFileTariff.Length + 1);
                str = "";
                if (!reader.IsDBNull(1))
                {
                    str = "" + reader.GetString(1);
                }
                this.arrayExcelFileTariff[this.arrayExcelFileTariff.Length - 1] = str;
            }
            reader.Close();
            // Selects the first tariff. If the table has no rows, the combo box is empty and
            // setting index 0 throws ArgumentOutOfRangeException.
            this.comboBoxTariff.SelectedIndex = 0;
        }

        /// <summary>
        /// Reads the time_s column of Time_intervals in ID order into arrayTimerTarifTime, storing
        /// NULL as "". Values stay as text; no parsing happens here.
        /// </summary>
        private void Read_DB_TimerTarifTime()
        {
            OleDbDataReader reader = null;
            string str = null;
            reader = this.OleDbExecuteQuery("SELECT time_s FROM Time_intervals ORDER BY ID ASC", "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Directory.GetCurrentDirectory() + @"\Const.mdb;User Id=admin;Password=;");
            this.arrayTimerTarifTime = new string[0];
            while (reader.Read())
            {
                Array.Resize<string>(ref this.arrayTimerTarifTime, this.arrayTimerTarifTime.Length + 1);
                str = "";
                if (!reader.IsDBNull(0))
                {
                    str = "" + reader.GetString(0);
                }
                this.arrayTimerTarifTime[this.arrayTimerTarifTime.Length - 1] = str;
            }
            reader.Close();
        }

        /// <summary>
        /// Reads FailasDate from Date_parameters into arrayExcelFileDate in the same way. An empty
        /// table leaves an empty array without error.
        /// </summary>
        private void Read_DB_DateParams()
        {
            OleDbDataReader reader = null;
            string str = null;
            reader = this.OleDbExecuteQuery("SELECT FailasDate FROM Date_parameters ORDER BY ID ASC", "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Directory.GetCurrentDirectory() + @"\Const.mdb;User Id=admin;Password=;");
            this.arrayExcelFileDate = new string[0];
            while (reader.Read())
            {
                Array.Resize<string>(ref this.arrayExcelFileDate, this.arrayExcelFileDate.Length + 1);
                str = "";
                if (!reader.IsDBNull(0))
                {
                    str = "" + reader.GetString(0);
                }
                this.arrayExcelFileDate[this.arrayExcelFileDate.Length - 1] = str;
            }
            reader.Close();
        }

        /// <summary>
        /// Opens the selected tariff workbook in a visible Excel window and saves it. Unlike
        /// MeasurementSave, it does not quit Excel, so the window stays open for the user.
        /// </summary>
        private void button33_Click(object sender, EventArgs e)
        {
            Workbook workbook;
            Microsoft.Office.Interop.Excel.Application application = null;
            string filename = null;
            workbook = null;
            Worksheet worksheet = null;
            application = new Microsoft.Office.Interop.Excel.Application();
            application.Visible = true;
            filename = Directory.GetCurrentDirectory() + @"\" + this.arrayExcelFileTariff[this.comboBoxTariff.SelectedIndex];
            workbook = application.Workbooks.Open(filename, null, false, 5, "", "", false, XlPlatform.xlWindows, "", true, false, null, true, false, false);
            worksheet = (Worksheet) workbook.ActiveSheet;
            workbook.Save();
        }

        private void buttonReadConfig_Click(object sender, EventArgs e)
        {
            // The port is opened before the read sequence starts.
            this.OpenPort(sender, e);
            this.ReadConfig_Click();
        }

        private void ReadConfig_Click()
        {
            // checkBox6, checkBox2 and checkBox3 always follow checkBoxCalibration and are checked
            // or cleared together.
            if (this.checkBoxCalibration.Checked)
            {
                this.checkBox6.Checked = true;
                this.checkBox2.Checked = true;
                this.checkBox3.Checked = true;
            }
            else
            {
                this.checkBox6.Checked = false;
                this.checkBox2.Checked = false;
                this.checkBox3.Checked = false;
            }
            // checkBox4 and checkBox5 are only set here, never cleared, and only while groupBox16
            // is visible.
            if (this.groupBox16.Visible)
            {
                this.checkBox4.Checked = true;
                this.checkBox5.Checked = true;
            }
            Thread.Sleep(200);
            // ReadCalibration runs after a 200 ms pause and only if DeviceCheck returns true.
            if (this.DeviceCheck())
            {
                this.ReadCalibration();
            }
        }

        private void buttonSetConfig_Click(object sender, EventArgs e)
        {
            // The label starts empty, and the later steps test its text to decide what runs.
            this.toolStripStatusLabel1.Text = "";
            // When checkBoxWrite is clear, the three write buttons are disabled before anything is
            // written. Because buttonSetCalibrateCoeff is then disabled, the flow branch below is
            // skipped in that case and only the temperature step can run.
            if (!this.checkBoxWrite.Checked)
            {
                this.buttonSetConfig.Enabled = false;
                this.button6.Enabled = false;
                this.buttonSetCalibrateCoeff.Enabled = false;
            }
            this.OpenPort(sender, e);
            if (this.DeviceCheck())
            {
                if (this.checkBoxCalibration.Checked && this.buttonSetCalibrateCoeff.Enabled)
                {
                    this.writeFlowcoefficient();
                    // The status label is used as a signal between steps. writeFlowcoefficient
                    // sets it to "writing coefficients" once it has the coefficients.
                    if (this.toolStripStatusLabel1.Text == "writing coefficients")
                    {
                        this.buttonFlowSet_Click(sender, e);
                    }
                    Thread.Sleep(200);
                }
                // The temperature step runs only if the label is still empty here. After the flow
                // branch sets it to "writing coefficients", this step runs only if
                // buttonFlowSet_Click left the label empty. The label shows a message during the
                // step and is cleared after it.
                if (this.toolStripStatusLabel1.Text == "")
                {
                    this.toolStripStatusLabel1.Text = "writing T coefficients";
                    this.buttonTempSet_Click(sender, e);
                    this.toolStripStatusLabel1.Text = "";
                }
            }
        }

        /// <summary>
        /// Copies 16 rows of the correction grid into dataGridView_Q and recalculates them with
        /// doFlowCalc. When the copy runs, it sets the status label that buttonSetConfig_Click
        /// tests. If the check fails, the label stays "" as set at the start of this method.
        /// </summary>
        private void writeFlowcoefficient()
        {
            this.toolStripStatusLabel1.Text = "";
            // An empty cell, "" or null, means the correction grid holds no coefficients.
            if (this.checkBoxCalibration.Checked && (Convert.ToString(this.dataGridViewCor.Rows[1].Cells[0].Value) != ""))
            {
                int row;
                for (row = 0; row < 0x10; row++)
                {
                    // Column 3 gets the coefficient with four decimals, so 1.23456 becomes
                    // "1.2346". Column 4 gets the sum of correction columns 1 and 2 with two
                    // decimals, so 1.5 and 2.25 give "3.75".
                    this.dataGridView_Q.Rows[row].Cells[3].Value = string.Format("{0:0.0000}", float.Parse(this.dataGridViewCor.Rows[row].Cells[0].Value.ToString()));
                    this.dataGridView_Q.Rows[row].Cells[4].Value = string.Format("{0:0.00}", float.Parse(this.dataGridViewCor.Rows[row].Cells[1].Value.ToString()) + float.Parse(this.dataGridViewCor.Rows[row].Cells[2].Value.ToString()));
                }
                Thread.Sleep(200);
                this.doFlowCalc(this.dataGridView_Q);
                Thread.Sleep(200);
                this.toolStripStatusLabel1.Text = "writing coefficients";
            }
        }

        private void buttonSaveCalibration_Click(object sender, EventArgs e)
        {
            // Saves the calibration to Calibration_Archive\<fab number>.xls in the working
            // directory. An existing file is overwritten only after the user answers Yes.
            // Answering No leaves the file untouched and shows nothing.
            if (File.Exists(string.Concat(new object[] { Directory.GetCurrentDirectory(), @"\Calibration_Archive\", this.textBoxDeviceFabNr.Text, ".xls" })))
            {
                if (MessageBox.Show("There is file with name " + this.textBoxDeviceFabNr.Text + " in this directory.\n" + "Do you want to overwrite it?", "Info", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    this.CalibrationSave();
                }
            }
            else
            {
                // For a new file, CalibrationSave runs first and the err5 message is shown
                // afterwards.
                this.CalibrationSave();
                this.Write_Message_none(this.GetLabelStr("error", "err5"), "Error_05");
            }
        }
    }
}
