/*
 * Reads a flow and temperature calibration set from the connected device over the `mbus` object,
 * shows it in text boxes and grids, and checks the flow block against the CRC stored with it. The
 * result of every read and check is folded into one success flag. That flag picks the status
 * message and decides whether the configuration-write buttons are enabled. The file also holds the
 * inverse grid calculation for the flow table, the baud-rate change handler, an import of linker
 * map symbols into the INI file, the hiding of extra controls, and a file-existence helper.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Drawing;

using Excel = Microsoft.Office.Interop.Excel;

namespace quadavel
{
    partial class Form1
    {
        /// <summary>
        /// Runs up to four independent stages in a fixed order: the header values (only when
        /// groupBox16 is visible and checkBox4 and checkBox5 are ticked), the flow coefficient
        /// block (checkBox6), the time-of-flight telegram (always), and the temperature block
        /// (checkBox5). Each stage reads into `mbus.data` and copies out what it needs before the
        /// next read overwrites it. The success flag `value` carries through all stages and ends in
        /// the status message and the state of buttonSetConfig and button6.
        /// </summary>
        private void ReadCalibration()
        {
            byte tk;
            byte vk;
            ushort crc;
            ushort len;
            bool value = true;
            int i;
            byte[] buffer = null;
            byte[] data1 = new byte[4];
            byte[] fabNumber = null;
            byte[] bin = null;
            byte[] ad = null;
            byte[] data = null;
            byte[] byt = null;
            byte[] data3 = null;
            byte[] coeffQn = null;
            byte[] coeffQ_NEG = null;
            byte[] coeffQ_MID = null;
            byte[] qn_up50 = null;
            byte[] qn_up500 = null;
            byte[] qn_upStop = null;
            byte[] qf_up = null;
            byte[] qf_minus = null;
            byte[] qf_plus = null;
            byte[] qf_down = null;
            byte[] re_up = null;
            byte[] re_down = null;
            byte[] init_flow_dim = null;
            byte[] init_flow_resolution = null;
            byte[] init_temp_dim = null;
            byte[] init_temp_resolution = null;
            byte[] crc_M = null;
            byte[] buf = null;
            byte[] buf2 = null;
            byte[] CMD = null;
            byte[] arg = null;
            byte[] data4 = null;
            byte[] argHI_R = null;
            byte[] argLO_R = null;
            byte[] argLO_R1 = null;
            byte[] Rawbuffer = null;
            byte[] T1_POS_FLAG = null;
            byte[] T_UpDwn_FLAG = null;
            byte[] RHO_COR_FLAG = null;
            byte[] START_HOT = null;
            byte[] MIN_HOT = null;
            byte[] MAX_HOT = null;
            byte[] START_COLD = null;
            byte[] MIN_COLD = null;
            byte[] CFG_WORD = null;
            byte[] hBytes = new byte[2];

            int return_bytes;
          

            // Every read is combined with a non-short-circuit `&`, so later reads still run after
            // a failure. A single failure anywhere ends in the error branch at the end.
            value = true;
            // The header values are read only when this group box is shown and both check boxes
            // are ticked; otherwise their controls keep their previous contents.
            if (groupBox16.Visible && checkBox4.Checked && checkBox5.Checked)
                {
                bin = mbus.Hex2Bin("01");
                ad = mbus.Hex2Bin("000010E6");
                value = value & mbus.DeviceRead(ad, bin);
                value = value & mbus.GetManData();
                // The response is taken from `mbus.data` right after `GetManData`. The next
                // `DeviceRead` replaces it, so each value has to be used before the following
                // request.
                tk = (byte)mbus.Bin2Int(mbus.data);
                // `value` also includes every earlier read, so a failure in an earlier read skips
                // this display update even when this read succeeded.
                if (value)
                {
                    // The `tk >= 0` test is always true for a byte, so only the upper bound
                    // matters. For example, 0..2 selects that combo item, while 5 selects item 1
                    // and overwrites its text with "error".
                    if ((tk >= 0) && (tk <= 2))
                    {
                        comboBoxEneCFG.SelectedIndex = tk;
                        comboBoxEneCFG.Text = (string)comboBoxEneCFG.SelectedItem;
                    }
                    else
                    {
                        comboBoxEneCFG.SelectedIndex = 1;
                        comboBoxEneCFG.Text = "error";
                    }
                }

                buffer = mbus.Int8_Bin(1);
                data = mbus.Hex2Bin("000010FD");
                value = value & mbus.DeviceRead(data, buffer);
                value = value & mbus.GetManData();
                if (value)
                {
                    byte val = (byte)mbus.Bin2Int(mbus.data);
                    textBoxKEY_STAT_NEW_FLASH.Text = string.Format("{0}", val);
                }

                buffer = mbus.Hex2Bin("01");
                data = mbus.Hex2Bin("000010E7");
                value = value & mbus.DeviceRead(data, buffer);
                value = value & mbus.GetManData();
                if (value)
                {
                    vk = (byte)mbus.Bin2Int(mbus.data);
                    // The combo box needs at least eight items for indexes 0..7, or setting
                    // SelectedIndex throws. Values from 8 to 255 fall back to item 1 with the text
                    // "error".
                    if ((vk >= 0) && (vk <= 7))
                    {
                        comboBoxQpCFG.SelectedIndex = vk;
                        comboBoxQpCFG.Text = (string)comboBoxQpCFG.SelectedItem;
                    }
                    else
                    {
                        comboBoxQpCFG.SelectedIndex = 1;
                        comboBoxQpCFG.Text = "error";
                    }
                }

                // Reads four bytes and shows them unchanged as a hex string, not as a number.
                buffer = mbus.Hex2Bin("04");
                data = mbus.Hex2Bin("000010DC");
                value = value & mbus.DeviceRead(data, buffer);
                value = value & mbus.GetManData();
                if (value)
                {
                    fabNumber = mbus.data;
                    textBoxDEVICE_FAB_NUMBR.Text = mbus.Bin2Hex(fabNumber);
                }
            }
            // These buffers are allocated even when checkBox6 is clear, so the later code can rely
            // on their sizes. The six tables are 16 four-byte values each, 64 bytes apiece.
            coeffQn = new byte[4 * 16];
            coeffQ_NEG = new byte[4 * 16];
            coeffQ_MID = new byte[4 * 16];
            qn_up50 = new byte[4 * 16];
            qn_up500 = new byte[4 * 16];
            qn_upStop = new byte[4 * 16];
            qf_up = new byte[4];
            qf_minus = new byte[4];
            qf_plus = new byte[4];
            qf_down = new byte[4];
            re_up = new byte[4];
            re_down = new byte[4];
            init_flow_dim = new byte[4];
            init_flow_resolution = new byte[2];
            init_temp_dim = new byte[1];
            init_temp_resolution = new byte[1];
            crc_M = new byte[2];
            if (checkBox6.Checked)
            {
                // Each request covers 96 bytes (64 + 32). Each following start address is 0x60,
                // which is 96 higher, so the four requests read one contiguous 384-byte area.
                // `mbus.data` must hold at least 96 bytes, or `Array.Copy` throws.
                buffer = mbus.Int8_Bin(4 * 16 + 32);
                data = mbus.Hex2Bin("0000FC00");
                value = value & mbus.DeviceRead(data, buffer);
                value = value & mbus.GetManData();
                Array.Copy(mbus.data, 0, coeffQn, 0, coeffQn.Length);
                // Tables straddle requests. The first request gives all of coeffQn plus the first
                // 32 bytes of coeffQ_NEG, and the second gives the other 32 bytes of coeffQ_NEG
                // and then all 64 bytes of coeffQ_MID.
                Array.Copy(mbus.data, 16 * 4, coeffQ_NEG, 0, coeffQ_NEG.Length / 2);
               
                data = mbus.Hex2Bin("0000FC60");
                value = value & mbus.DeviceRead(data, buffer);
                value = value & mbus.GetManData();
                Array.Copy(mbus.data, 0, coeffQ_NEG, 32, coeffQ_NEG.Length / 2);
                Array.Copy(mbus.data, 32, coeffQ_MID, 0, coeffQ_MID.Length);

                data = mbus.Hex2Bin("0000FCC0");
                value = value & mbus.DeviceRead(data, buffer);
                value = value & mbus.GetManData();
                Array.Copy(mbus.data, 0, qn_up50, 0, qn_up50.Length);
                // The same split as above: qn_up500 takes its first half from this request and its
                // second half, at offset 32, from the next one.
                Array.Copy(mbus.data, 16 * 4, qn_up500, 0, qn_up500.Length / 2);

                data = mbus.Hex2Bin("0000FD20");
                value = value & mbus.DeviceRead(data, buffer);
                value = value & mbus.GetManData();
                Array.Copy(mbus.data, 0, qn_up500, 32, qn_up500.Length / 2);
                Array.Copy(mbus.data, 32, qn_upStop, 0, qn_upStop.Length);

                // The last request is 34 bytes: 32 bytes of scalar values at the offsets below,
                // followed by the 2-byte CRC held by the device.
                buffer = mbus.Int8_Bin(32 + 2);
                data = mbus.Hex2Bin("0000FD80");
                value = value & mbus.DeviceRead(data, buffer);
                value = value & mbus.GetManData();
                Array.Copy(mbus.data, 0, qf_up, 0, qf_up.Length);
                Array.Copy(mbus.data, 4, qf_minus, 0, qf_minus.Length);
                Array.Copy(mbus.data, 8, qf_plus, 0, qf_plus.Length);
                Array.Copy(mbus.data, 12, qf_down, 0, qf_down.Length);
                Array.Copy(mbus.data, 16, re_up, 0, re_up.Length);
                Array.Copy(mbus.data, 20, re_down, 0, re_down.Length);
                Array.Copy(mbus.data, 24, init_flow_dim, 0, init_flow_dim.Length);
                Array.Copy(mbus.data, 28, init_flow_resolution, 0, init_flow_resolution.Length);
                Array.Copy(mbus.data, 30, init_temp_dim, 0, init_temp_dim.Length);
                Array.Copy(mbus.data, 31, init_temp_resolution, 0, init_temp_resolution.Length);
                Array.Copy(mbus.data, 32, crc_M, 0, crc_M.Length);

                // The CRC starts at 0xffff and is fed each block in the same order they lie in
                // memory, excluding the stored CRC. The lengths add up to 6×64 + 6×4 + 4 + 2 + 1 +
                // 1 = 416 bytes.
                len = 0;
                crc = 0xffff;
                crc = crc16(crc, coeffQn);
                len += (ushort)coeffQn.Length;
                crc = crc16(crc, coeffQ_NEG);
                len += (ushort)coeffQ_NEG.Length;
                crc = crc16(crc, coeffQ_MID);
                len += (ushort)coeffQ_MID.Length;
                crc = crc16(crc, qn_up50);
                len += (ushort)qn_up50.Length;
                crc = crc16(crc, qn_up500);
                len += (ushort)qn_up500.Length;
                crc = crc16(crc, qn_upStop);
                len += (ushort)qn_upStop.Length;
                crc = crc16(crc, qf_up);
                len += (ushort)qf_up.Length;
                crc = crc16(crc, qf_minus);
                len += (ushort)qf_minus.Length;
                crc = crc16(crc, qf_plus);
                len += (ushort)qf_plus.Length;
                crc = crc16(crc, qf_down);
                len += (ushort)qf_down.Length;
                crc = crc16(crc, re_up);
                len += (ushort)re_up.Length;
                crc = crc16(crc, re_down);
                len += (ushort)re_down.Length;
                crc = crc16(crc, init_flow_dim);
                len += (ushort)init_flow_dim.Length;
                crc = crc16(crc, init_flow_resolution);
                len += (ushort)init_flow_resolution.Length;
                crc = crc16(crc, init_temp_dim);
                len += (ushort)init_temp_dim.Length;
                crc = crc16(crc, init_temp_resolution);
                len += (ushort)init_temp_resolution.Length;


                // A 0xff pad byte is hashed only for an odd total. With the block sizes above (416
                // bytes) this branch is not taken.
                if ((len & 1) != 0)
                {
                    hBytes = new byte[1];
                    hBytes[0] = 0xff;
                    crc = crc16(crc, hBytes);
                }
                // The computed and stored CRCs are both shown as hex. They are then compared byte
                // by byte, so a mismatch in either byte clears `value`.
                buf2 = mbus.Int16_Bin(crc);
                textBoxActFlowCRC.Text = mbus.Bin2Hex(buf2);
                textBoxFlowCRC.Text = mbus.Bin2Hex(crc_M);

               if ((buf2[0] == crc_M[0]))
               {
                    return_bytes = 1;
               }
               else { return_bytes = 0; }
               value = value & (return_bytes == 1);
               value = value & (buf2[1] == crc_M[1]);

                // Floats are shown with four significant digits, for example 1.234E-3. Later code
                // parses this rounded text back, not the raw bytes.
                textBoxQf.Text = string.Format("{0:0.000E+0}", mbus.Bin2Float(qf_up));
                textBoxQfT.Text = string.Format("{0:0.000E+0}", mbus.Bin2Float(qf_minus));
                textBoxQz.Text = string.Format("{0:0.000E+0}", mbus.Bin2Float(qf_plus));
                textBoxQzT.Text = string.Format("{0:0.000E+0}", mbus.Bin2Float(qf_down));
                textBoxRE.Text = string.Format("{0:0.000E+0}", mbus.Bin2Float(re_up));
                textBoxRET.Text = string.Format("{0:0.000E+0}", mbus.Bin2Float(re_down));
                // These three values are shown as integers. init_temp_resolution is included in
                // the CRC but is not displayed.
                textBoxT0.Text = string.Format("{0:0}", mbus.Bin2Int(init_flow_dim));
                textBoxdTo.Text = string.Format("{0:0}", mbus.Bin2Int(init_flow_resolution));
                textBoxN.Text = string.Format("{0:0}", mbus.Bin2Int(init_temp_dim));

                // Row i of each grid takes the i-th 4-byte float of the matching table.
                // dataGridView_Q and dataGridViewCor need 17 rows, because row 16 is filled after
                // the loop's last pass.
                for (i = 0; i < 16; i++)
                {

                    Array.Copy(coeffQn, (i * 4), data1, 0, 4);
                    dataGridView_Q.Rows[i].Cells[0].Value = string.Format("{0:0.000E+0}", mbus.Bin2Float(data1));

                    Array.Copy(coeffQ_NEG, (i * 4), data1, 0, 4);
                    dataGridView_Q.Rows[i].Cells[1].Value = string.Format("{0:0.000E+0}", mbus.Bin2Float(data1));

                    Array.Copy(coeffQ_MID, (i * 4), data1, 0, 4);
                    dataGridView_Q.Rows[i].Cells[2].Value = string.Format("{0:0.000E+0}", mbus.Bin2Float(data1));
                    
                    // The coefficients are parsed back from the displayed text with the current
                    // culture, the same culture that formatted them, so the round trip is
                    // consistent. The results are kept in form fields.
                    Qx_M = float.Parse("" + dataGridView_Q.Rows[i].Cells[0].Value);
                    Qa_M = float.Parse("" + dataGridView_Q.Rows[i].Cells[1].Value);
                    Qb_M = float.Parse("" + dataGridView_Q.Rows[i].Cells[2].Value);


                    // Flow Q = Qx × (Qx × Qa + Qb). For example, Qx = 2, Qa = 0.1 and Qb = 0.8
                    // give k = 1.0 and Q = 2.0.
                    dataGridView_Q.Rows[i].Cells[3].Value
                        = string.Format("{0:0.000E+0}",
                        (float)(Qx_M * ((double)Qx_M * Qa_M + Qb_M)));
                    
                    // Error in percent = 100 × (Qx / Q − 1), using the rounded Q text from column
                    // 3. For example, Qx = 2 with Q = 1.9 gives 5.263, shown as 5.263E+0.
                    dataGridView_Q.Rows[i].Cells[4].Value
                        = string.Format("{0:0.000E+0}",
                        (float)(100.0 * ((double)Qx_M / float.Parse(dataGridView_Q.Rows[i].Cells[3].Value.ToString()) - 1.0)));
                    
                    // The correction grid repeats Q with four decimals and the error with two, and
                    // sets its third column to zero.
                    dataGridViewCor.Rows[i].Cells[0].Value
                        = string.Format("{0:0.0000}",
                        float.Parse(dataGridView_Q.Rows[i].Cells[3].Value.ToString()));
                    
                    dataGridViewCor.Rows[i].Cells[1].Value
                        = string.Format("{0:0.00}",
                        float.Parse(dataGridView_Q.Rows[i].Cells[4].Value.ToString()));
                    
                    dataGridViewCor.Rows[i].Cells[2].Value
                        = string.Format("{0:0.00}",
                        float.Parse("0"));
                    

                    Array.Copy(qn_up50, (i * 4), data1, 0, 4);
                    dataGridView_Qt.Rows[i].Cells[0].Value = string.Format("{0:0.000E+0}", mbus.Bin2Float(data1));

                    Array.Copy(qn_up500, (i * 4), data1, 0, 4);
                    dataGridView_Qt.Rows[i].Cells[1].Value = string.Format("{0:0.000E+0}", mbus.Bin2Float(data1));

                    Array.Copy(qn_upStop, (i * 4), data1, 0, 4);
                    dataGridView_Qt.Rows[i].Cells[2].Value = string.Format("{0:0.000E+0}", mbus.Bin2Float(data1));


                    // After the last table row, row 16 is added as an extra point one doubling
                    // beyond row 15. It has no coefficients of its own.
                    if (i == 15)
                    {
                        dataGridView_Q.Rows[16].Cells[3].Value
                            = string.Format("{0:0.000E+0}",
                            (float)(2.0 * float.Parse(dataGridView_Q.Rows[15].Cells[3].Value.ToString())));
                        // логарифмическая интерполяция

                        Qx_M3 = Module1.log10(float.Parse(dataGridView_Q.Rows[16].Cells[3].Value.ToString()));
                        Qx_M2 = Module1.log10(float.Parse(dataGridView_Q.Rows[15].Cells[3].Value.ToString()));
                        Qx_M1 = Module1.log10(float.Parse(dataGridView_Q.Rows[14].Cells[3].Value.ToString()));

                        Qe_M2 = float.Parse(dataGridView_Q.Rows[15].Cells[4].Value.ToString());
                        Qe_M1 = float.Parse(dataGridView_Q.Rows[14].Cells[4].Value.ToString());

                        // Linear extrapolation of the error over log10(Q) through rows 14 and 15.
                        // For example, Q14 = 50, Q15 = 100, Q16 = 200, e14 = 1 and e15 = 0.5 give
                        // a slope of 0.5 / (−0.301) = −1.661. Multiplied by +0.301, that yields
                        // e16 = 0.5 − 0.5 = 0.
                        dataGridView_Q.Rows[16].Cells[4].Value
                            = string.Format("{0:0.000E+0}",
                            (float)(Qe_M2 + ((double)Qe_M1 - (double)Qe_M2) / ((double)Qx_M1 - (double)Qx_M2) * ((double)Qx_M3 - (double)Qx_M2)));
                        dataGridViewCor.Rows[16].Cells[0].Value
                            = string.Format("{0:0.0000}",
                            float.Parse(dataGridView_Q.Rows[16].Cells[3].Value.ToString()));
                        dataGridViewCor.Rows[16].Cells[1].Value
                            = string.Format("{0:0.000}",
                            float.Parse(dataGridView_Q.Rows[16].Cells[4].Value.ToString()));
                        dataGridViewCor.Rows[16].Cells[2].Value
                        = string.Format("{0:0.00}",
                        float.Parse("0"));

                    }


                }
            }
            

            // This command telegram is sent on every call, whatever the check boxes say. Its reply
            // is fetched with `REQ_UD2` and then scanned record by record.
            CMD = new byte[7];
                CMD[0] = 0x51;
                CMD[1] = 0x08;
                CMD[2] = 0xff;
                CMD[3] = 0x05;
                CMD[4] = 0x08;
                CMD[5] = 0xff;
                CMD[6] = 0x06;
                value = value & mbus.SND_UD(CMD);

                value = value & mbus.REQ_UD2();

                int valueU = 0;
                int valueD = 0;
                int nUp = 0;
            
                // Every record in the reply is tested against both patterns below. When more than
                // one record matches a pattern, the last match wins.
                if (mbus.FindFirstDibVib())
                {
                    do
                    {
                       
                        arg = new byte[3];
                        arg[0] = 0x04;
                        arg[1] = 0xff;
                        arg[2] = 0x05;
                        data3 = new byte[3];
                        data3[0] = 0x0f;
                        data3[1] = 0xff;
                        data3[2] = 0xff;
                        // The three-byte pattern is compared through the mask in data3 and the
                        // final 0xff argument. A match leaves the record's value in `mbus.data`.
                        if (mbus.CheckDibVib(arg, data3, 0xff))
                        {
                            nUp += 1;
                            valueU = mbus.Bin2Int(mbus.data);
                        }
                        data4 = new byte[3];
                        data4[0] = 0x04;
                        data4[1] = 0xff;
                        data4[2] = 0x06;
                        byt = new byte[3];
                        byt[0] = 0x0f;
                        byt[1] = 0xff;
                        byt[2] = 0xff;
                        if (mbus.CheckDibVib(data4, byt, 0xff))
                        {
                            nUp += 1;
                            valueD = mbus.Bin2Int(mbus.data);
                        }

                    } while (mbus.FindNextDibVib());
                }
                // Exactly two matches are required. A reply with either record missing (count 1)
                // or repeated (count 3) clears `value`.
                if ((nUp == 2))
                {
                    return_bytes = 1;
                }
                else { return_bytes = 0; }
                value = value & (return_bytes == 1);
                // Checks the overall flag, so an earlier failed read also hides these values.
                if (value) 
                {
                    // Sum and difference of the two values. For example, valueU = 1000 and valueD
                    // = 1010 show 2010, 1000, 1010 and 10.
                    textBoxTOFsum.Text = string.Format("{0:0}", (float)((double)(float)valueU + (float)valueD));
                    textBoxTup.Text = string.Format("{0:0}", (float)valueU);
                    textBoxTdw.Text = string.Format("{0:0}", (float)valueD);
                    textBoxTdw_Tup.Text = string.Format("{0:0}", (float)((double)(float)valueD - (float)valueU));
                }
 
            // `arg` is reused here as a 4-byte buffer; its earlier 3-byte pattern use has ended.
            arg = new byte[4];
            argLO_R = new byte[4];
            argHI_R = new byte[4];
            argLO_R1 = new byte[4];
            T1_POS_FLAG = new byte[16];
            T_UpDwn_FLAG = new byte[16];
            RHO_COR_FLAG = new byte[16];
            START_HOT = new byte[4];
            MIN_HOT = new byte[4];
            MAX_HOT = new byte[4];
            START_COLD = new byte[4];
            MIN_COLD = new byte[4];
            CFG_WORD = new byte[2];
            Rawbuffer = new byte[2];
            if (checkBox5.Checked)
            {
                // One 88-byte read: four floats at offsets 0..15, three 16-byte tables at 16, 32
                // and 48, five floats at 64..83, the configuration word at 84, and the stored CRC
                // at 86.
                buffer = mbus.Int8_Bin(64 + 24);
                data = mbus.Hex2Bin("00001000");
                value = value & mbus.DeviceRead(data, buffer);
                value = value & mbus.GetManData();
                Array.Copy(mbus.data, 0, arg, 0, arg.Length);
                Array.Copy(mbus.data, 4, argLO_R, 0, argLO_R.Length);
                Array.Copy(mbus.data, 8, argHI_R, 0, argHI_R.Length);
                Array.Copy(mbus.data, 12, argLO_R1, 0, argLO_R1.Length);
                Array.Copy(mbus.data, 16, T1_POS_FLAG, 0, T1_POS_FLAG.Length);
                Array.Copy(mbus.data, 32, T_UpDwn_FLAG, 0, T_UpDwn_FLAG.Length);
                Array.Copy(mbus.data, 48, RHO_COR_FLAG, 0, RHO_COR_FLAG.Length);
                Array.Copy(mbus.data, 64, START_HOT, 0, START_HOT.Length);
                Array.Copy(mbus.data, 68, MIN_HOT, 0, MIN_HOT.Length);
                Array.Copy(mbus.data, 72, MAX_HOT, 0, MAX_HOT.Length);
                Array.Copy(mbus.data, 76, START_COLD, 0, START_COLD.Length);
                Array.Copy(mbus.data, 80, MIN_COLD, 0, MIN_COLD.Length);
                Array.Copy(mbus.data, 84, CFG_WORD, 0, CFG_WORD.Length);
                Array.Copy(mbus.data, 86, Rawbuffer, 0, Rawbuffer.Length);

                // The order on screen differs from memory order: R1hi is offset 0, R1lo is 4, R2hi
                // is 8 and R2lo is 12.
                textBoxR1lo.Text = string.Format("{0:0.000000}", mbus.Bin2Float(argLO_R));
                textBoxR1hi.Text = string.Format("{0:0.000000}", mbus.Bin2Float(arg));
                textBoxR2lo.Text = string.Format("{0:0.000000}", mbus.Bin2Float(argLO_R1));
                textBoxR2hi.Text = string.Format("{0:0.000000}", mbus.Bin2Float(argHI_R));

                // tempDataGridView needs four rows. Each of its three columns takes the four
                // floats of one 16-byte table.
                for (i = 0; i < 4; i++)
                {
                    Array.Copy(T1_POS_FLAG, (i * 4), data1, 0, 4);
                    tempDataGridView.Rows[i].Cells[0].Value = string.Format("{0:0.000E+0}", mbus.Bin2Float(data1));

                    Array.Copy(T_UpDwn_FLAG, (i * 4), data1, 0, 4);
                    tempDataGridView.Rows[i].Cells[1].Value = string.Format("{0:0.000E+0}", mbus.Bin2Float(data1));

                    Array.Copy(RHO_COR_FLAG, (i * 4), data1, 0, 4);
                    tempDataGridView.Rows[i].Cells[2].Value = string.Format("{0:0.000E+0}", mbus.Bin2Float(data1));
                }

                // MAX_HOT goes to the difference-maximum box. The START_COLD and MIN_COLD slots
                // fill the temperature minimum and maximum boxes.
                textBoxT_DIFF_START.Text = string.Format("{0:0.000000}", mbus.Bin2Float(START_HOT));
                textBoxT_DIFF_MIN.Text = string.Format("{0:0.000000}", mbus.Bin2Float(MIN_HOT));
                textBoxT_DIFF_MAX.Text = string.Format("{0:0.000000}", mbus.Bin2Float(MAX_HOT));
                textBoxTEMP_MIN.Text = string.Format("{0:0.000000}", mbus.Bin2Float(START_COLD));
                textBoxTEMP_MAX.Text = string.Format("{0:0.000000}", mbus.Bin2Float(MIN_COLD));

                // The CRC covers the first 86 bytes (16 + 48 + 20 + 2, which is even, so no pad
                // byte). It is only shown next to the stored one and does not affect `value`.
                len = 0;
                crc = 0xffff;
                crc = crc16(crc, arg);
                len += (ushort)arg.Length;
                crc = crc16(crc, argLO_R);
                len += (ushort)argLO_R.Length;
                crc = crc16(crc, argHI_R);
                len += (ushort)argHI_R.Length;
                crc = crc16(crc, argLO_R1);
                len += (ushort)argLO_R1.Length;
                crc = crc16(crc, T1_POS_FLAG);
                len += (ushort)T1_POS_FLAG.Length;
                crc = crc16(crc, T_UpDwn_FLAG);
                len += (ushort)T_UpDwn_FLAG.Length;
                crc = crc16(crc, RHO_COR_FLAG);
                len += (ushort)RHO_COR_FLAG.Length;
                crc = crc16(crc, START_HOT);
                len += (ushort)START_HOT.Length;
                crc = crc16(crc, MIN_HOT);
                len += (ushort)MIN_HOT.Length;
                crc = crc16(crc, MAX_HOT);
                len += (ushort)MAX_HOT.Length;
                crc = crc16(crc, START_COLD);
                len += (ushort)START_COLD.Length;
                crc = crc16(crc, MIN_COLD);
                len += (ushort)MIN_COLD.Length;
                crc = crc16(crc, CFG_WORD);
                len += (ushort)CFG_WORD.Length;
                if ((len & 1) != 0)
                {
                    hBytes = new byte[1];
                    hBytes[0] = 0xff;
                    crc = crc16(crc, hBytes);
                }
                buf = mbus.Int16_Bin(crc);
                textBoxActTempCRC.Text = string.Format("{0}", mbus.Bin2Hex(buf));
                textBoxTempCRC.Text = string.Format("{0}", mbus.Bin2Hex(Rawbuffer));
                // T1_T2
                if ((CFG_WORD[0] & 0x01) == 0)
                {
                    
                    return_bytes = 1;
                }
                else { return_bytes = 0; }
                // Each setting comes in pairs. The first control follows one bit of the
                // configuration word, and its partner is set to the opposite, so exactly one of
                // the two is checked.
                radioButtonT1_T2.Checked = (return_bytes == 1);

                // T2_T1
                if (!radioButtonT1_T2.Checked)
                {                  
                    return_bytes = 1;
                }
                else { return_bytes = 0; }
                // Derived from the first button's state rather than the bit. This keeps the pair
                // exclusive even though both are set in code.
                radioButtonT2_T1.Checked = (return_bytes == 1);
                // RHO_T1
                if ((CFG_WORD[0] & 0x02) == 0)
                {
                    return_bytes = 1;
                }
                else { return_bytes = 0; }
                radioButton_rhoT1.Checked = (return_bytes == 1);
                // RHO_T2
                if (!radioButton_rhoT1.Checked)
                {
                    return_bytes = 1;
                }
                else { return_bytes = 0; }
                radioButton_rhoT2.Checked = (return_bytes == 1);
                // t0 abs
                if ((CFG_WORD[0] & 0x04) == 0)
                {
                   return_bytes = 1;
                }
                else { return_bytes = 0; }
                radioButtonAbs.Checked = (return_bytes == 1);
                // t0 use sign
                if (!radioButtonAbs.Checked)
                {                 
                    return_bytes = 1;
                }
                else { return_bytes = 0; }
                radioButtonUseSign.Checked = (return_bytes == 1);
                // dir+
                if ((CFG_WORD[0] & 0x08) == 0)
                {   
                    return_bytes = 1;
                }
                else { return_bytes = 0;
                }
                // Bits 0x01, 0x02, 0x04 and 0x08 of the low byte select the first option of their
                // pair when the bit is clear.
                radioButtonUp_Down.Checked = (return_bytes == 1);
                // dir-
                if (!radioButtonUp_Down.Checked)
                {
                    return_bytes = 1;
                
                }
                else { return_bytes = 0; }
                radioButtonDown_Up.Checked = (return_bytes == 1);
                // sim
                if ((CFG_WORD[0] & 0x10) != 0)
                {
                    return_bytes = 1;
                }
                else { return_bytes = 0; }
                // Unlike the pairs above, simulation is selected when bit 0x10 is set.
                radioButtonFlowSim.Checked = (return_bytes == 1);
                // norm
                if (!radioButtonFlowSim.Checked)
                {
                    return_bytes = 1;
                }
                else { return_bytes = 0; }
                radioButtonNormOperation.Checked = (return_bytes == 1);
                // CFG_QF_TOF
                if ((CFG_WORD[0] & 0x20) != 0)
                {
                    return_bytes = 1;
                }
                else { return_bytes = 0; }
                // Bits 0x20, 0x40 and 0x80 of the low byte each tick one check box when set.
                checkBox_CFG_QF_TOF.Checked = (return_bytes == 1);
                // CFG_QZ_TOF
                if ((CFG_WORD[0] & 0x40) != 0)
                {
                    return_bytes = 1;
                }
                else { return_bytes = 0; }
                checkBox_CFG_QZ_TOF.Checked = (return_bytes == 1);
                // CFG_RE_CORR_TOF
                if ((CFG_WORD[0] & 0x80) != 0)
                {
                    return_bytes = 1;
                }
                else { return_bytes = 0; }
                checkBox_CFG_RE_CORR_TOF.Checked = (return_bytes == 1);
                // CFG_HEAT_ONLY
                if ((CFG_WORD[1] & 0x01) != 0)
                {
                    return_bytes = 1;
                }
                else { return_bytes = 0; }
                // Options from the high byte: bit 0x01 and bit 0x04.
                checkBoxCFG_HEAT_ONLY.Checked = (return_bytes == 1);
                // CFG_AIR_NOT_NORMAL
                if ((CFG_WORD[1] & 0x04) != 0)
                {
                    
                    return_bytes = 1;
                }
                else { return_bytes = 0; }
                checkBoxCFG_AIR_NOT_NORMAL.Checked = (return_bytes == 1);

            }
            // `value` is true only if every read that ran succeeded, the flow CRC matched (when
            // checkBox6 was ticked), and the telegram gave exactly two matches. Only then can the
            // configuration be written back.
            if (value)
            {

                Write_Message_none(GetLabelStr("error", "err5"), "Error_05");
                    buttonSetConfig.Enabled = true;
                    button6.Enabled = true;
            }
            else
            {
                Write_Message_none(GetLabelStr("error", "err23"), "Error_23");
                buttonSetConfig.Enabled = false;
                button6.Enabled = false;
            }
        }

        /// <summary>
        /// The inverse of ReadCalibration's columns 3 and 4: from the flow Q (column 3) and the
        /// error e in % (column 4) of rows 0..16 it sets the coefficients Qx, Qa, Qb (columns 0..2)
        /// of rows 0..15. ReadCalibration has Q = Qx * (Qx * Qa + Qb) and e = 100 * (Qx / Q - 1),
        /// so Qx = Q * (1 + e / 100) and k = Q / Qx = Qx * Qa + Qb; segment i takes k linear
        /// from row i to row i + 1 (row 16 is ReadCalibration's extrapolated end point).
        /// dataGridView_Qt has no flow and error columns and is left as it is.
        /// </summary>
        private void doFlowCalc(System.Windows.Forms.DataGridView grid)
        {
            float[] Qx = new float[17];
            float[] k = new float[17];

            // Grids with fewer than five columns are returned unchanged.
            if (grid.ColumnCount < 5) return;
            for (int i = 0; i < 17; i++)
            {
                Qx[i] = float.Parse("" + grid.Rows[i].Cells[3].Value) * (1 + float.Parse("" + grid.Rows[i].Cells[4].Value) / 100);
                // Two adjacent rows with equal Qx divide by zero in float arithmetic. That yields
                // Infinity or NaN text rather than an exception.
                k[i] = float.Parse("" + grid.Rows[i].Cells[3].Value) / Qx[i];
            }
            // More digits than ReadCalibration shows, as buttonFlowSet_Click writes the text.
            for (int i = 0; i < 16; i++)
            {
                grid.Rows[i].Cells[0].Value = string.Format("{0:0.000000E+0}", Qx[i]);
                // Qa is the slope of k over Qx between rows i and i + 1. For example, Qx = 1 → k =
                // 0.9 and Qx = 2 → k = 1.0 give Qa = 0.1.
                grid.Rows[i].Cells[1].Value = string.Format("{0:0.000000E+0}", (k[i + 1] - k[i]) / (Qx[i + 1] - Qx[i]));
                // Qb is the intercept, so that Qx[i] × Qa + Qb = k[i]. With the numbers above, 0.9
                // − 0.1 × 1 = 0.8.
                grid.Rows[i].Cells[2].Value = string.Format("{0:0.000000E+0}", k[i] - (k[i + 1] - k[i]) / (Qx[i + 1] - Qx[i]) * Qx[i]);
            }
        }

        /// <summary>
        /// Empty handler. The radio state comes from ReadCalibration's decoding of the
        /// configuration word.
        /// </summary>
        private void radioButtonNormOperation_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void radioButtonFlowSim_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Changes the device's baud rate when a new rate is picked. It acts only while the combo
        /// is enabled, the open-port button shows its "butt2" label, and DeviceCheck succeeds.
        /// </summary>
        private void serialBaudrate_SelectedIndexChanged(object sender, EventArgs e)
        {
            int baudrate;
            if (serialBaudrate.Enabled)
            {
                // `&&` short-circuits, so DeviceCheck is called only when the button text matches.
                if (buttonOpenPort.Text == GetLabelStr("button", "butt2") && DeviceCheck())
                {
                    // Indexes 0..7 map to rates from 300 to 38400, each step doubling except 19200
                    // to 38400. Any other index keeps this default of 2400.
                    baudrate = 2400;
                    switch (serialBaudrate.SelectedIndex)
                    {
                        case 0:
                            baudrate = 300;
                            break;
                        case 1:
                            baudrate = 600;
                            break;
                        case 2:
                            baudrate = 1200;
                            break;
                        case 3:
                            baudrate = 2400;
                            break;
                        case 4:
                            baudrate = 4800;
                            break;
                        case 5:
                            baudrate = 9600;
                            break;
                        case 6:
                            baudrate = 19200;
                            break;
                        case 7:
                            baudrate = 38400;
                            break;
                    }
                    // The result of `ChangeBaudrate` alone decides between the two messages.
                    if (mbus.ChangeBaudrate(baudrate))
                    {
                        Write_Message_none(GetLabelStr("error", "err25"), "Error_25");
                    }
                    else
                    {
                        Write_Message_none(GetLabelStr("error", "err7"), "Error_07");
                    }
                }
                else if (naudoju_porta == false)
                {
                    // Reached when the port condition fails and `naudoju_porta` is false; if
                    // `naudoju_porta` is true, nothing is shown.
                    Write_Message_none(GetLabelStr("error", "err9"), "Error_09");
                }
            }

        }

        /// <summary>
        /// Imports symbol addresses from a linker map file in the current directory into the INI
        /// file named by CURRENT_INI in the add_file subfolder.
        /// </summary>
        private void button7_Click(object sender, EventArgs e)
        {
            string symbol, line, trailing, leading, headerLine5, linkTime, headerLine3, headerLine2, headerLine4, address;
            System.IO.TextReader tr1 = null;
            string headerLine1;
            headerLine1 = null;
            headerLine2 = null;
            headerLine3 = null;
            headerLine4 = null;
            headerLine5 = null;
            linkTime = null;
            line = null;
            address = null;
            trailing = null;
            leading = null;
            symbol = null;
            // The reader is opened before the `try`. A missing file throws here, and there is no
            // reader to close.
            tr1 = new StreamReader(Directory.GetCurrentDirectory() + "\\msp430f449_V3.42A.map");
            try
            {
                // The first five lines must match a fixed header exactly. Otherwise nothing is
                // written and the method just closes the file.
                headerLine1 = tr1.ReadLine();
                headerLine2 = tr1.ReadLine();
                headerLine3 = tr1.ReadLine();
                headerLine4 = tr1.ReadLine();
                headerLine5 = tr1.ReadLine();
                // The fifth line must be at least 47 characters long, or Substring throws; the
                // reader is closed either way. Characters 29..46 hold the link time, which is
                // stored and shown as the window title.
                linkTime = headerLine5.Substring(29, 18);
                headerLine5 = headerLine5.Substring(0, 29);
                if ((headerLine1 == "################################################################################") && (headerLine2 == "#                                                                              #") && (headerLine3 == "#      IAR Universal Linker V4.60C/386                                         #") && (headerLine4 == "#                                                                              #") && (headerLine5 == "#           Link time     =  "))
                {

                    // The linker name and link time go to the "config" section before any symbol
                    // is written.
                    Module1.WritePrivateProfileString("config", "linker", "IAR Universal Linker V4.60C/386", Directory.GetCurrentDirectory() + "\\add_file\\"+CURRENT_INI);
                    Module1.WritePrivateProfileString("config", "time", linkTime, Directory.GetCurrentDirectory() + "\\add_file\\"+CURRENT_INI);
                    this.Text = linkTime;
                    while (true)
                    {
                        line = tr1.ReadLine();
                        if (line == null)
                        {
                            break;
                        }
                        // Only lines exactly 50 characters long are symbol entries. Columns 0..1
                        // must be spaces, 2..44 hold the padded name, 45..48 the four-character
                        // address, and column 49 a space.
                        if (line.Length == 50)
                        {
                            leading = line.Substring(0, 2);
                            trailing = line.Substring(49, 1);
                            symbol = line.Substring(2, 43);
                            // Trailing spaces are stripped one at a time. The length check stops
                            // the loop once an all-space field is empty, before Substring would
                            // run on an empty string.
                            while (symbol.Substring(symbol.Length - 1, 1) == " ")
                            {
                                symbol = symbol.Substring(0, symbol.Length - 1);
                                if (symbol.Length == 0)
                                {
                                    break;
                                }
                            }
                            address = line.Substring(45, 4);
                            // Each accepted symbol gets its own section with an "address" key. A
                            // name that appears again writes the same section and key again. The
                            // two size symbols are skipped.
                            if ((leading == "  ") && (trailing == " ") && (symbol.Length > 0) && (symbol != "_HEAP_SIZE") && (symbol != "_STACK_SIZE"))
                            {
                                Module1.WritePrivateProfileString(symbol, "address", address, Directory.GetCurrentDirectory() + "\\add_file\\" + CURRENT_INI);
                            }

                        }
                    }
                    // Shown only after a matched header, to report the path of the written INI
                    // file.
                    MessageBox.Show(Directory.GetCurrentDirectory() + "\\add_file\\" + CURRENT_INI, "Info", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            finally
            {
                // Closes the reader on every path, including a short fifth line or an INI write
                // that throws.
                tr1.Close();
            }
        }

        /// <summary>
        /// Removes a set of tab pages and hides or disables extra controls, leaving a reduced form.
        /// It also moves the correction grid and its button to fill the freed space and clears both
        /// status labels.
        /// </summary>
        private void HideTabs()
        {
            panel23.Visible = false;
            tabControl1.Controls.Remove(tabPage4);
            tabControl1.Controls.Remove(tabPage7);
            tabControl1.Controls.Remove(tabPage8);
            tabControl1.Controls.Remove(tabPage9);
            tabControl1.Controls.Remove(tabPage10);
            tabControl1.Controls.Remove(tabPage_06);
            tabControl1.Controls.Remove(tabPage_05);
            tabControl1.Controls.Remove(tabPage_06);

            groupBox15.Visible = false;
            textBoxFLOW_PIO_INC.Visible = false;
            button24.Visible = false;
            button24.Enabled = false;
            label46.Visible = false;
            label50.Visible = false;
            textBoxRecOffset.Visible = false;
            label67.Visible = false;
            textBoxOpticCreditsWrite.Visible = false;
            textBoxMbusCreditsWrite.Visible = false;
            checkBoxOptikCr.Visible = false;
            checkBoxMbusCr.Visible = false;
            groupBox12.Visible = false;
            panel18.Visible = false;
            groupBox8.Visible = false;
            buttonWatchdogTimes.Visible = false;
            textBoxWatchdogTimes.Visible = false;
            panel15.Visible = false;
            panelCheckBox.Visible = false;
            buttonDefaultBaudrate.Visible = false;
            checkBoxDeviceCheck.Visible = false;
            panel16.Visible = false;
            textBoxArchive.Visible = false;
            buttonArchiveReadDate.Visible = false;
            label61.Visible = false;
            button31.Visible = false;
            button32.Visible = false;
            label55.Visible = false;
            button7.Visible = false;
            checkBox_CFG_QF_TOF.Visible = false;
            checkBox_CFG_QZ_TOF.Visible = false;
            checkBox_CFG_RE_CORR_TOF.Visible = false;
            panel5.Visible = false;
            panel4.Visible = false;
            panel3.Visible = false;
            panel1.Visible = false;
            checkBoxCFG_AIR_NOT_NORMAL.Visible = false;
            // New positions for the correction grid and its button, once the panels around them
            // are hidden.
            dataGridViewCor.Location = new Point(40, 170);
            buttonSetCalibrateCoeff.Location = new Point(170, 150);
            label_23.Visible = false;
            comboArchive.Visible = false;
            textBoxP2D.Visible = false;
            textBoxP1D.Visible = false;
            label105.Visible = false;
            label106.Visible = false;
            mediumBox.Visible = false;
            label82.Visible = false;
            textRemoteRadio.Visible = false;
            label80.Visible = false;
            textFabNumber.Visible = false;
            label6.Visible = false;
            buttonXML.Visible = false;
            button6.Enabled = false;
            buttonReadConfig.Visible = false;
            toolStripStatusLabel1.Text = "";
            toolStripStatusLabel2.Text = "";
        }

        /// <summary>
        /// Returns the result of File.Exists, which is false for a null or empty path, an invalid
        /// path, or a file the process cannot see.
        /// </summary>
        bool Check_File_Exist(string failas)
        {
            bool tikrinimas = false;
            if (System.IO.File.Exists(failas))  tikrinimas = true;
            return tikrinimas;
        }
        
    }
}
