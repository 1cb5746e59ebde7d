/*
 * Moves three flash images of a meter between the device, a text config file and the form:
 * arrayFlashTemp (device address 0x1000), arrayFlashFlow1 (0xFC00) and arrayFlashFlow2 (0xFD00).
 * ReadFlashTemp and ReadFlash_config_File fill the arrays. Extract_array copies info fields from
 * them into controls and checks the stored CRC-16s. The Write methods either check an image's
 * stored CRC before sending it back, or rebuild fields from the controls and recompute the CRCs
 * before writing. Most steps clear toolStripStatusLabel1 first and set it to "Ready" only on
 * success, and callers chain steps by testing that text, so the label carries results from one
 * method to the next.
 */
#region Using Directives
using System;
using System.IO;
using System.IO.Ports;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;
using System.Data.OleDb;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
#endregion

namespace quadavel
{
	/// <summary>
	/// Namespace-level delegate types, so any class in the quadavel namespace can use these
	/// callback signatures.
	/// </summary>
	internal delegate void NameCntAddHandler(int count);
	internal delegate void NameAddHandler(string s, int col);
	internal delegate void ValueAddHandler(string s, int row_index, int cell_index);
	internal delegate void AddRowHandler();
	internal delegate void CancelOpperationHandler();

	public partial class Form1 : Form
	{
		/// <summary>
		/// Dumps the form's device info and the three 256-byte images to an INI-like text file that
		/// ReadFlash_config_File can load back. Each image is written as 16 lines of 16 bytes, one
		/// section per image.
		/// </summary>
		private void SaveTempflash()
		{
			StreamWriter f = null;
			string pathFile = null;
			f = null;
			byte[] temp = null;
			saveFileDialog1.Filter = "Text Files (*.txt) | *.txt" + @"|" + "All Files | *.*";
			saveFileDialog1.DefaultExt = @"txt";
			saveFileDialog1.FileName = S_DeviceID;
        
			// The default target is ConfigFile\<S_DeviceID>.txt under the working directory. It is
			// kept when the dialog is not shown or is cancelled.
			pathFile = Directory.GetCurrentDirectory() + @"\ConfigFile\" + S_DeviceID + @".txt";

			if (checkBoxSaveSpecialDir.Checked)
			{
				if (saveFileDialog1.ShowDialog() == DialogResult.OK)
				{
					pathFile = $"{saveFileDialog1.FileName}";
				}
			}
			// StreamWriter replaces any existing file at this path.
			f = new StreamWriter(pathFile);
			temp = new byte[16];
			// WriteLine already ends the line, so the extra "\n" leaves a blank line after each
			// entry.
			f.WriteLine("[Info]" + "\n");
			f.WriteLine("Device ID = " + S_DeviceID + "\n");
			// With a custom directory chosen, the build stamp, test result, code CRC and info ID
			// lines are left out.
			if (!checkBoxSaveSpecialDir.Checked)
			{
				f.WriteLine("v_" + S_BUILD_DATETIME + "\n");
			}
			f.WriteLine("Device Manufacturer = " + S_Manufacturer_ID + "\n");
			f.WriteLine("Device MBUS address = " + S_MBUS_ID + "\n");
			f.WriteLine("Device DateTime = " + textBoxDateTimeDevice.Text + "\n");//RTC time
			f.WriteLine("PC Date && Time = " + textBoxDateTimePC.Text + "\n");//PC time
			f.WriteLine("Temperature 1 (F) = " + textBoxT1_F.Text + "\n");
			f.WriteLine("Temperature 2 (R) = " + textBoxT2_R.Text + "\n");
			f.WriteLine("Error Code = " + textBoxErrorCode2.Text + "\n");
			if (!checkBoxSaveSpecialDir.Checked)
			{
				f.WriteLine("Test Result = " + textBoxTestResult.Text + "\n");
				f.WriteLine("Code CRC = " + textBoxCodeCRC.Text + "\n");
				if (textBoxInfoID.Text != "")
				{
					f.WriteLine("Info ID = " + textBoxInfoID.Text + "\n");
				}
			}
			//--------Temp flash
			f.WriteLine("[T_1]" + "\n");
			// i runs 0, 16, …, 240, covering all 256 bytes. The key holds the offset as two
			// lowercase hex digits; for example, offset 160 gives "T1.a0".
			for (int i = 0; i < 255; i += 16)
			{
				Array.Copy(arrayFlashTemp, i, temp, 0, 16);
				f.WriteLine(string.Format("T1.{0:x2} = {1}" + "\n", i, mbus.Bin2Hex_KitaPuse(temp)));
			}
			//--------Flow 1 flash
			f.WriteLine("[F_1]" + "\n");
			for (int i = 0; i < 255; i += 16)
			{
				Array.Copy(arrayFlashFlow1, i, temp, 0, 16);
				f.WriteLine(string.Format("F1.{0:x2} = {1}" + "\n", i, mbus.Bin2Hex_KitaPuse(temp)));
			}
			//--------Flow 2 flash
			f.WriteLine("[F_2]" + "\n");
			for (int i = 0; i < 255; i += 16)
			{
				Array.Copy(arrayFlashFlow2 , i, temp, 0, 16);
				f.WriteLine(string.Format("F2.{0:x2} = {1}" + "\n", i, mbus.Bin2Hex_KitaPuse(temp)));
			}

			f.Close();
		}

		/// <summary>
		/// Loads the config file for the fabrication number in textBoxFab_n, then decodes it and
		/// reports whether the stored CRCs match. Extract_array runs only if loading ended with
		/// "Ready".
		/// </summary>
		private void buttonRead_config_File_Click(object sender, EventArgs e)
		{
			ReadFlash_config_File();
			if (toolStripStatusLabel1.Text == "Ready")
			{   //read data from config file
				Extract_array();
				// Extract_array reports "Flash CRC is OK" when the stored CRCs match.
				if (toolStripStatusLabel1.Text == "Flash CRC is OK")////check crc of config file
				{
					MessageBox.Show("Read Done. \n Flash CRC is OK.", "Info", MessageBoxButtons.OK, MessageBoxIcon.None);
				}
				else
				{
					MessageBox.Show("Flash CRC is FAIL.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		/// <summary>
		/// Fills the three image arrays from ConfigFile\&lt;textBoxFab_n&gt;.txt, one 16-byte line
		/// per key, and takes the M-Bus address and manufacturer from the [Info] section.
		/// </summary>
		private void ReadFlash_config_File()
		{
			byte[] data = null;
			toolStripStatusLabel1.Text = "";
			// Sets every byte to 0xFF first, so no data from an earlier read survives if the file
			// is missing.
			for (int i = 0; i <= 255; i = i += 1)
			{
				arrayFlashTemp[i] = 0xFF;
				arrayFlashFlow1[i] = 0xFF;
				arrayFlashFlow2[i] = 0xFF;
			}
			Config_Failas = textBoxFab_n.Text;
			if (Check_File_Exist(Directory.GetCurrentDirectory() + @"\ConfigFile\" + Config_Failas + @".txt"))
			{
				// Reads the same 16 keys per section that SaveTempflash writes, at offsets 0
				// through 240.
				for (int i = 0; i < 255; i += 16)
				{
					string str = GetConfigStr("T_1", $"T1.{mbus.Bin2Hex(mbus.Int8_Bin((uint) i))}");
					data = (mbus.Hex2Bin_KitaPuse(str));
					Array.Copy(data, 0, arrayFlashTemp, i, 16);
					str = GetConfigStr("F_1", $"F1.{mbus.Bin2Hex(mbus.Int8_Bin((uint) i))}");
					data = (mbus.Hex2Bin_KitaPuse(str));
					Array.Copy(data, 0, arrayFlashFlow1, i, 16);
					str = GetConfigStr("F_2", $"F2.{mbus.Bin2Hex(mbus.Int8_Bin((uint) i))}");
					data = (mbus.Hex2Bin_KitaPuse(str));
					Array.Copy(data, 0, arrayFlashFlow2, i, 16);
				}
				S_MBUS_ID = GetConfigStr("Info", "Device MBUS address");
				S_Manufacturer_ID = GetConfigStr("Info", "Device Manufacturer");
				textAddress.Text = S_MBUS_ID;
				textManf.Text = S_Manufacturer_ID;
				// The label was cleared at the start, so any text here was set during the lookups
				// and is treated as a bad value in the file.
				if (toolStripStatusLabel1.Text == "")
				{
					toolStripStatusLabel1.Text = "Ready";
				}
				else
				{
					MessageBox.Show("Bad value in Configuration File.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			}
			else
			{
				MessageBox.Show("No Configuration File.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Reads the three images straight from the meter. Once any read fails, ok stays false and
		/// the remaining pages are skipped.
		/// </summary>
		private void ReadFlashTemp()
		{
			byte[][] flash = { arrayFlashTemp, arrayFlashFlow1, arrayFlashFlow2 };
			uint[] address = { 0x1000, 0xFC00, 0xFD00 };
			bool ok = true;
			toolStripStatusLabel1.Text = "";
			// Each image is read from the meter in two pages of 128 bytes, as DeviceWriteSafe reads.
			for (int n = 0; n < flash.Length; n++)
			{
				for (int i = 0; i < 256 && ok; i += 0x80)
				{
					// The address is the image base plus the page offset. For example, the second
					// page of Flow1 is 0xFC00 + 0x80 = 0xFC80. GetManData must succeed before
					// mbus.data holds the page.
					ok = mbus.DeviceRead(mbus.Int32_Bin(address[n] + (uint) i), mbus.Int8_Bin(0x80)) && mbus.GetManData();
					if (ok)
					{
						Array.Copy(mbus.data, 0, flash[n], i, 0x80);
					}
				}
			}
			// "Ready" is set only when all six page reads succeeded.
			if (ok)
			{
				toolStripStatusLabel1.Text = "Ready";
			}
		}

		/// <summary>
		/// Puts the info fields of arrayFlashTemp back into the form (the inverse of WriteInfoFlash)
		/// and checks the stored CRCs: temperature (bytes 0..85, at 86), info (128..253, at 254)
		/// and flow (Flow1 and Flow2 0..159, at Flow2 160, as ReadCalibration checks it). All
		/// three must match for "Flash CRC is OK".
		/// </summary>
		private void Extract_array()
		{
			// The flow CRC covers all 256 bytes of Flow1 plus bytes 0 to 159 of Flow2, which is
			// 416 bytes.
			byte[] flow = new byte[416];
			toolStripStatusLabel1.Text = "";
			textBoxMBUS_DEFAULT_BAUDRATE.Text = mbus.Bin2Hex(FlashTempPart(88, 1));
			textBoxTWO_STOPS_ONLY.Text = mbus.Bin2Hex(FlashTempPart(89, 1));
			textBoxHits.Text = mbus.Bin2Hex(FlashTempPart(90, 1));
			textBoxGAIN_OFFSET.Text = mbus.Bin2Hex(FlashTempPart(91, 1));
			textBoxGAIN_DEVIATION.Text = mbus.Bin2Hex(FlashTempPart(92, 1));
			textManf.Text = mbus.Bin2Hex(FlashTempPart(93, 2));
			// Dates as Date2Bin packs them: day in bits 0..4 of the first byte, month in bits 0..3
			// of the second.
			numericUpDown_yDay.Value = arrayFlashTemp[144] & 0x1F;
			numericUpDown_yMonth.Value = arrayFlashTemp[145] & 0x0F;
			numericUpDown_mDay.Value = arrayFlashTemp[146] & 0x1F;
			textBoxDEVICE_FAB_NUMBR.Text = mbus.Bin2Hex(FlashTempPart(220, 4));
			textAddress.Text = $"{arrayFlashTemp[228]}";
			comboBoxQpCFG.SelectedIndex = arrayFlashTemp[231];
			textBoxDEV_MEDIUM.Text = mbus.Bin2Hex(FlashTempPart(251, 1));
			textBoxTestResult.Text = $"{arrayFlashTemp[252]}";
			textBoxKEY_STAT_NEW_FLASH.Text = $"{arrayFlashTemp[253]}";
			textBoxActCRC_constants.Text = mbus.Bin2Hex(FlashTempPart(128, 2));
			CheckCRC_Constants();

			Array.Copy(arrayFlashFlow1, 0, flow, 0, 256);
			Array.Copy(arrayFlashFlow2, 0, flow, 256, 160);
			// The stored CRCs are read with BitConverter. For example, the temperature CRC over
			// bytes 0 to 85 sits in bytes 86 and 87. If any check fails, the label stays empty.
			if (crc16(0xFFFF, FlashTempPart(0, 86)) == BitConverter.ToUInt16(arrayFlashTemp, 86) &&
				crc16(0xFFFF, FlashTempPart(128, 126)) == BitConverter.ToUInt16(arrayFlashTemp, 254) &&
				crc16(0xFFFF, flow) == BitConverter.ToUInt16(arrayFlashFlow2, 160))
			{
				toolStripStatusLabel1.Text = "Flash CRC is OK";
			}
		}

		// count bytes of arrayFlashTemp from offset.
		private byte[] FlashTempPart(int offset, int count)
		{
			byte[] part = new byte[count];
			Array.Copy(arrayFlashTemp, offset, part, 0, count);
			return part;
		}

		/// <summary>
		/// Sends the flow images to the meter as they are. It reports only when WriteFlashFlow ends
		/// with "Ready".
		/// </summary>
		private void buttonWriteFlow_Click(object sender, EventArgs e)
		{
			WriteFlashFlow();
			if (toolStripStatusLabel1.Text == "Ready")
			{
				MessageBox.Show("Write Done.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		/// <summary>
		/// Checks the CRC stored in Flow2 bytes 160 and 161 against the image, and writes the two
		/// flow images back only if they match. The label is left empty on a mismatch or a failed
		/// write.
		/// </summary>
		private void WriteFlashFlow()
		{
			ushort crc;
			ushort count;
			bool ok;
			byte[] buff = null;
			byte[] crc_rz = null;
			byte[] crc_calc = null;
			byte[] buff1 = null;
			byte[] buff2 = null;
			byte[] buff3 = null;
			byte[] buff4 = null;
			byte[] buff5 = null;
			byte[] buff6 = null;
			byte[] buff7 = null;
			byte[] buff8 = null;
			byte[] buff9 = null;
			byte[] buff10 = null;
			byte[] buff11 = null;
			byte[] buff12 = null;
			byte[] buff13 = null;

			byte[] flowData;
			toolStripStatusLabel1.Text = "";
			// Without a device answer, nothing is checked or written and the label stays empty.
			if (DeviceCheck())
			{
				ok = true;
				buff = new byte[64];
				buff1 = new byte[64];
				buff2 = new byte[64];
				buff3 = new byte[64];
				buff4 = new byte[64];
				buff5 = new byte[64];
				buff6 = new byte[4];
				buff7 = new byte[4];
				buff8 = new byte[4];
				buff9 = new byte[4];
				buff10 = new byte[4];
				buff11 = new byte[4];
				buff12 = new byte[4];
				buff13 = new byte[2];

				byte[] temp = new byte[1];
				crc_rz = new byte[2];
				//1
				Array.Copy(arrayFlashFlow1, 0, buff, 0, buff.Length);
				//2
				Array.Copy(arrayFlashFlow1, 64, buff1, 0, buff1.Length);
				//3
				Array.Copy(arrayFlashFlow1, 128, buff2, 0, buff2.Length);
				//4
				Array.Copy(arrayFlashFlow1, 192, buff3, 0, buff3.Length);
				//5
				Array.Copy(arrayFlashFlow2, 0, buff4, 0, buff4.Length);
				//6
				Array.Copy(arrayFlashFlow2, 64, buff5, 0, buff5.Length);
				//7
				Array.Copy(arrayFlashFlow2, 128, buff6, 0, buff6.Length);
				//8
				Array.Copy(arrayFlashFlow2, 132, buff7, 0, buff7.Length);
				//9
				Array.Copy(arrayFlashFlow2, 136, buff8, 0, buff8.Length);
				//10
				Array.Copy(arrayFlashFlow2, 140, buff9, 0, buff9.Length);
				//11
				Array.Copy(arrayFlashFlow2, 144, buff10, 0, buff10.Length);
				//12
				Array.Copy(arrayFlashFlow2, 148, buff11, 0, buff11.Length);
				//13
				Array.Copy(arrayFlashFlow2, 152, buff12, 0, buff12.Length);
				//14
				Array.Copy(arrayFlashFlow2, 156, buff13, 0, buff13.Length);
				//15
				Array.Copy(arrayFlashFlow2, 158, temp, 0, temp.Length);
				//16
				Array.Copy(arrayFlashFlow2, 160, crc_rz, 0, crc_rz.Length);

				//crc_flash_calc------
				count = 0;
				// Chaining crc16 over the consecutive slices gives the same result as one pass
				// over Flow1 0 to 255 followed by Flow2 0 to 158.
				crc = 0xFFFF;
				crc = crc16(crc, buff);
				count = (ushort) (count + buff.Length);
				crc = crc16(crc, buff1);
				count = (ushort) (count + buff1.Length);
				crc = crc16(crc, buff2);
				count = (ushort) (count + buff2.Length);
				crc = crc16(crc, buff3);
				count = (ushort) (count + buff3.Length);
				crc = crc16(crc, buff4);
				count = (ushort) (count + buff4.Length);
				crc = crc16(crc, buff5);
				count = (ushort) (count + buff5.Length);
				crc = crc16(crc, buff6);
				count = (ushort) (count + buff6.Length);
				crc = crc16(crc, buff7);
				count = (ushort) (count + buff7.Length);
				crc = crc16(crc, buff8);
				count = (ushort) (count + buff8.Length);
				crc = crc16(crc, buff9);
				count = (ushort) (count + buff9.Length);
				crc = crc16(crc, buff10);
				count = (ushort) (count + buff10.Length);
				crc = crc16(crc, buff11);
				count = (ushort) (count + buff11.Length);
				crc = crc16(crc, buff12);
				count = (ushort) (count + buff12.Length);
				crc = crc16(crc, buff13);
				count = (ushort) (count + buff13.Length);
				crc = crc16(crc, temp);
				count = (ushort) (count + temp.Length);
				// Here count is 6×64 + 7×4 + 2 + 1 = 415, which is odd, so one 0xFF byte is always
				// fed in before the compare.
				if ((count & 1) != 0)
				{
					// Jei count nelyginis buffer_to_crc padaromas lyginis
					byte[] pad_byte = new byte[1];
					pad_byte[0] = 0xFF;
					crc = crc16(crc, pad_byte);
				}
				// Konvertuojam crc i byte array
				crc_calc = (mbus.Int16_Bin(crc));
				// The check is done byte by byte against the two stored bytes, so Int16_Bin's byte
				// order must match the layout in the image.
				ok = ok & (crc_calc[0] == crc_rz[0]);
				ok = ok & (crc_calc[1] == crc_rz[1]);

				byte[] flowData2;
				flowData = new byte[96];
				flowData2 = new byte[64];
				// Each write runs only if everything before it succeeded.
				if (ok)
				{
					Array.Copy(arrayFlashFlow1, 0, flowData, 0, flowData.Length);
					// Writes go to FC00 and FC60 (96 bytes each) and FCC0 (64 bytes) for Flow1,
					// then FD00 and FD60 for Flow2. Flow2 bytes 0 to 191 are sent, which includes
					// the CRC at 160.
					ok = ok & mbus.DeviceWrite(flowData, mbus.Hex2Bin("0000FC00"));
				}
				if (ok)
				{
					Array.Copy(arrayFlashFlow1, 96, flowData, 0, flowData.Length);
					ok = ok & mbus.DeviceWrite(flowData, mbus.Hex2Bin("0000FC60"));
				}
				if (ok)
				{
					Array.Copy(arrayFlashFlow1, 192, flowData2, 0, flowData2.Length);
					ok = ok & mbus.DeviceWrite(flowData2, mbus.Hex2Bin("0000FCC0"));
				}
				if (ok)
				{
					Array.Copy(arrayFlashFlow2, 0, flowData, 0, flowData.Length);
					ok = ok & mbus.DeviceWrite(flowData, mbus.Hex2Bin("0000FD00"));
				}
				if (ok)
				{
					Array.Copy(arrayFlashFlow2, 96, flowData, 0, flowData.Length);
					ok = ok & mbus.DeviceWrite(flowData, mbus.Hex2Bin("0000FD60"));
				}
				if (ok)
				{
					toolStripStatusLabel1.Text = "Ready";
				}
			}
		}

		/// <summary>
		/// Writes the flow calibration from the form, laid out as ReadCalibration reads it:
		/// dataGridView_Q columns 0..2 at FC00/FC40/FC80 and dataGridView_Qt columns 0..2 at
		/// FCC0/FD00/FD40 (16 floats each), Qf, QfT, Qz, QzT, RE, RET at FD80, T0 at FD98, dTo at
		/// FD9C, N at FD9E, and the CRC over FC00..FD9F at FDA0. FD9F (init_temp_resolution) has
		/// no box, so the meter's byte is kept.
		/// </summary>
		private void buttonFlowSet_Click(object sender, EventArgs e)
		{
			TextBox[] floats = { textBoxQf, textBoxQfT, textBoxQz, textBoxQzT, textBoxRE, textBoxRET };
			byte[] flow = new byte[416];
			byte[] block = null;
			bool ok;

			for (int i = 0; i < 16; i++)
			{
				for (int j = 0; j < 3; j++)
				{
					// Row i, column j lands at j*64 + i*4. For example, Q row 2, column 1 goes to
					// offset 72, which is address FC48. The Qt grid uses the same layout shifted
					// by 192.
					Array.Copy(mbus.Float32_Bin(float.Parse("" + dataGridView_Q.Rows[i].Cells[j].Value)), 0, flow, j * 64 + i * 4, 4);
					Array.Copy(mbus.Float32_Bin(float.Parse("" + dataGridView_Qt.Rows[i].Cells[j].Value)), 0, flow, 192 + j * 64 + i * 4, 4);
				}
			}
			for (int j = 0; j < floats.Length; j++)
			{
				Array.Copy(mbus.Float32_Bin(float.Parse(floats[j].Text)), 0, flow, 384 + j * 4, 4);
			}
			// T0 is stored as a 4-byte integer and dTo as 2 bytes. Parse errors throw before
			// anything is sent.
			Array.Copy(mbus.Int32_Bin((uint) int.Parse(textBoxT0.Text)), 0, flow, 408, 4);
			Array.Copy(mbus.Int16_Bin((uint) int.Parse(textBoxdTo.Text)), 0, flow, 412, 2);
			flow[414] = (byte) int.Parse(textBoxN.Text);
			// Reads the meter's byte at FD9F so the CRC and the final block carry it unchanged. If
			// this read fails, ok is false and nothing is written.
			ok = mbus.DeviceRead(mbus.Hex2Bin("0000FD9F"), mbus.Int8_Bin(1)) && mbus.GetManData();
			if (ok)
			{
				flow[415] = mbus.data[0];
			}
			// In the 96-byte blocks ReadCalibration reads (the last one 32 bytes), then the CRC.
			for (int i = 0; i < flow.Length && ok; i += 96)
			{
				// Blocks start at offsets 0, 96, 192, 288 and 384 (FC00, FC60, FCC0, FD20, FD80).
				// The last one is 416 − 384 = 32 bytes.
				block = new byte[Math.Min(96, flow.Length - i)];
				Array.Copy(flow, i, block, 0, block.Length);
				ok = mbus.DeviceWrite(block, mbus.Int32_Bin((uint) (0xFC00 + i)));
			}
			// The CRC is written only after every block succeeded. Any failure shows err15.
			ok = ok && mbus.DeviceWrite(mbus.Int16_Bin(crc16(0xFFFF, flow)), mbus.Hex2Bin("0000FDA0"));
			if (ok)
			{
				Write_Message_none(GetLabelStr("error", "err5"), "Error_05");
			}
			else
			{
				Write_Message_none(GetLabelStr("error", "err15"), "Error_15");
			}
		}

		/// <summary>
		/// Sends the temperature image to the meter as it is. It reports only when
		/// WriteFlashTemperature ends with "Ready".
		/// </summary>
		private void buttonWriteTempFlash_Click(object sender, EventArgs e)
		{
			WriteFlashTemperature();
			if (toolStripStatusLabel1.Text == "Ready")
			{
				MessageBox.Show("Write Done.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		/// <summary>
		/// Checks the CRC at bytes 86 and 87 of arrayFlashTemp against bytes 0 to 85, and writes
		/// the first 88 bytes back to 0x1000 only if they match.
		/// </summary>
		private void WriteFlashTemperature()
		{
			ushort crc;
			ushort count;
			bool ok;
			byte[] buff = null;
			byte[] buff1 = null;
			byte[] buff2 = null;
			byte[] buff3 = null;
			byte[] buff4 = null;
			byte[] buff5 = null;
			byte[] buff6 = null;
			byte[] buff7 = null;
			byte[] buff8 = null;
			byte[] buff9 = null;
			byte[] buff10 = null;
			byte[] buff11 = null;
			byte[] buff12 = null;
			byte[] buff13 = null;
			byte[] crc_calc = null;

			toolStripStatusLabel1.Text = "";
			// Without a device answer, nothing is written and the label stays empty.
			if (DeviceCheck())
			{
				ok = true;
				buff = new byte[4];
				buff1 = new byte[4];
				buff2 = new byte[4];
				buff3 = new byte[4];
				buff4 = new byte[16];
				buff5 = new byte[16];
				buff6 = new byte[16];
				buff7 = new byte[4];
				buff8 = new byte[4];
				buff9 = new byte[4];
				buff10 = new byte[4];
				buff11 = new byte[4];
				buff12 = new byte[2];
				buff13 = new byte[2];
				//1
				Array.Copy(arrayFlashTemp, 0, buff, 0, buff.Length);
				//2
				Array.Copy(arrayFlashTemp, 4, buff1, 0, buff1.Length);
				//3
				Array.Copy(arrayFlashTemp, 8, buff2, 0, buff2.Length);
				//4
				Array.Copy(arrayFlashTemp, 12, buff3, 0, buff3.Length);
				//5
				Array.Copy(arrayFlashTemp, 16, buff4, 0, buff4.Length);
				//6
				Array.Copy(arrayFlashTemp, 32, buff5, 0, buff5.Length);
				//7
				Array.Copy(arrayFlashTemp, 48, buff6, 0, buff6.Length);
				//8
				Array.Copy(arrayFlashTemp, 64, buff7, 0, buff7.Length);
				//9
				Array.Copy(arrayFlashTemp, 68, buff8, 0, buff8.Length);
				//10
				Array.Copy(arrayFlashTemp, 72, buff9, 0, buff9.Length);
				//11
				Array.Copy(arrayFlashTemp, 76, buff10, 0, buff10.Length);
				//12
				Array.Copy(arrayFlashTemp, 80, buff11, 0, buff11.Length);
				//13
				Array.Copy(arrayFlashTemp, 84, buff12, 0, buff12.Length);
				//14
				Array.Copy(arrayFlashTemp, 86, buff13, 0, buff13.Length);

				//crc_flash_calc------
				count = 0;
				crc = 0xFFFF;
				crc = crc16(crc, buff);
				count = (ushort) (count + buff.Length);
				crc = crc16(crc, buff1);
				count = (ushort) (count + buff1.Length);
				crc = crc16(crc, buff2);
				count = (ushort) (count + buff2.Length);
				crc = crc16(crc, buff3);
				count = (ushort) (count + buff3.Length);
				crc = crc16(crc, buff4);
				count = (ushort) (count + buff4.Length);
				crc = crc16(crc, buff5);
				count = (ushort) (count + buff5.Length);
				crc = crc16(crc, buff6);
				count = (ushort) (count + buff6.Length);
				crc = crc16(crc, buff7);
				count = (ushort) (count + buff7.Length);
				crc = crc16(crc, buff8);
				count = (ushort) (count + buff8.Length);
				crc = crc16(crc, buff9);
				count = (ushort) (count + buff9.Length);
				crc = crc16(crc, buff10);
				count = (ushort) (count + buff10.Length);
				crc = crc16(crc, buff11);
				count = (ushort) (count + buff11.Length);
				crc = crc16(crc, buff12);
				count = (ushort) (count + buff12.Length);
				// Here count is 4×4 + 3×16 + 5×4 + 2 = 86, which is even, so no pad byte is added.
				// buff13 holds the stored CRC and is not fed into the calculation.
				if ((count & 1) != 0)
				{
					// Jei count nelyginis buffer_to_crc padaromas lyginis
					byte[] pad_byte = new byte[1];
					pad_byte[0] = 0xFF;
					crc = crc16(crc, pad_byte);
				}
				// Konvertuojam crc i byte array
				crc_calc = (mbus.Int16_Bin(crc));
				ok = ok & (crc_calc[0] == buff13[0]);
				ok = ok & (crc_calc[1] == buff13[1]);

				// The 88 bytes include the stored CRC, so the meter receives bytes 0 to 87
				// unchanged.
				byte[] flowData = new byte[88];
				if (ok)
				{
					Array.Copy(arrayFlashTemp, 0, flowData, 0, flowData.Length);
					ok = ok & mbus.DeviceWrite(flowData, mbus.Hex2Bin("00001000"));
				}
				if (ok)
				{
					toolStripStatusLabel1.Text = "Ready";
				}
			}
		}

		/// <summary>
		/// Writes the temperature calibration from the form, laid out as ReadCalibration reads
		/// it: R1hi, R1lo, R2hi, R2lo at 0x1000, tempDataGridView columns 0..2 at 0x1010/0x1020/
		/// 0x1030 (4 floats each), T_DIFF_START, T_DIFF_MIN, T_DIFF_MAX, TEMP_MIN, TEMP_MAX at
		/// 0x1040, the CFG word at 0x1054 and the CRC over 0x1000..0x1055 at 0x1056.
		/// </summary>
		private void buttonTempSet_Click(object sender, EventArgs e)
		{
			TextBox[] floats = { textBoxR1hi, textBoxR1lo, textBoxR2hi, textBoxR2lo };
			TextBox[] limits = { textBoxT_DIFF_START, textBoxT_DIFF_MIN, textBoxT_DIFF_MAX, textBoxTEMP_MIN, textBoxTEMP_MAX };
			byte[] temp = new byte[86];
			ushort cfg = 0;

			for (int i = 0; i < 4; i++)
			{
				Array.Copy(mbus.Float32_Bin(float.Parse(floats[i].Text)), 0, temp, i * 4, 4);
				for (int j = 0; j < 3; j++)
				{
					// Grid row i, column j goes to 16 + j*16 + i*4. For example, row 3, column 2
					// lands at offset 60, which is address 0x103C.
					Array.Copy(mbus.Float32_Bin(float.Parse("" + tempDataGridView.Rows[i].Cells[j].Value)), 0, temp, 16 + j * 16 + i * 4, 4);
				}
			}
			for (int i = 0; i < limits.Length; i++)
			{
				Array.Copy(mbus.Float32_Bin(float.Parse(limits[i].Text)), 0, temp, 64 + i * 4, 4);
			}
			// The bits of button27, and AIR_NOT_NORMAL as ReadCalibration reads it.
			if (radioButtonT2_T1.Checked) cfg |= 0x0001;
			if (radioButton_rhoT2.Checked) cfg |= 0x0002;
			if (radioButtonUseSign.Checked) cfg |= 0x0004;
			if (radioButtonDown_Up.Checked) cfg |= 0x0008;
			if (radioButtonFlowSim.Checked) cfg |= 0x0010;
			if (checkBox_CFG_QF_TOF.Checked) cfg |= 0x0020;
			if (checkBox_CFG_QZ_TOF.Checked) cfg |= 0x0040;
			if (checkBox_CFG_RE_CORR_TOF.Checked) cfg |= 0x0080;
			if (checkBoxCFG_HEAT_ONLY.Checked) cfg |= 0x0100;
			if (checkBoxCFG_AIR_NOT_NORMAL.Checked) cfg |= 0x0400;
			// Each checked control sets its own bit. For example, T2_T1 and HEAT_ONLY checked give
			// 0x0101.
			Array.Copy(mbus.Int16_Bin(cfg), 0, temp, 84, 2);
			// The CRC covers all 86 bytes just built. It is written second, and only if the data
			// write succeeded.
			if (mbus.DeviceWrite(temp, mbus.Hex2Bin("00001000")) && mbus.DeviceWrite(mbus.Int16_Bin(crc16(0xFFFF, temp)), mbus.Hex2Bin("00001056")))
			{
				Write_Message_none(GetLabelStr("error", "err5"), "Error_05");
			}
			else
			{
				Write_Message_none(GetLabelStr("error", "err15"), "Error_15");
			}
		}

		/// <summary>
		/// Writes flow, then temperature, then info. Each step runs only if the one before left
		/// "Ready", and each step clears the label itself.
		/// </summary>
		private void buttonWriteFlash_Click(object sender, EventArgs e)
		{
			// Opens the port before DeviceCheck so the meter can answer.
			OpenPort(sender, e);
			if (DeviceCheck())
			{
				WriteFlashFlow();
				if (toolStripStatusLabel1.Text == "Ready")
				{
					WriteFlashTemperature();
				}
				if (toolStripStatusLabel1.Text == "Ready")
				{
					WriteInfoFlash();
				}
				if (toolStripStatusLabel1.Text == "Ready")
				{
					MessageBox.Show("Write Done.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
				else
				{
					MessageBox.Show("Write Error.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			}
			else
			{
				MessageBox.Show("No Comunication.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		/// <summary>
		/// Rebuilds and writes only the info part of arrayFlashTemp.
		/// </summary>
		private void buttonWriteInfoParam_Click(object sender, EventArgs e)
		{
			OpenPort(sender, e);
			if (DeviceCheck())
			{
				WriteInfoFlash();
			}
			else
			{
				// "1" marks a failed DeviceCheck. That case shows both "Write Error." and
				// "Comunication problem.".
				toolStripStatusLabel1.Text = "1";
			}
			if (toolStripStatusLabel1.Text == "Ready")
			{
				MessageBox.Show("Write Done.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			else
			{
				MessageBox.Show("Write Error.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			if (toolStripStatusLabel1.Text == "1")
			{
				MessageBox.Show("Comunication problem.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		/// <summary>
		/// Rebuilds bytes 88 to 255 of arrayFlashTemp from the form, recomputes the constants CRC
		/// at 128 and the info CRC at 254, and writes 0x1058 to 0x10FF. It then sends a reset and,
		/// when an 8-digit hex ID is given, the ID command. All parsing happens before the first
		/// write, so a bad box throws before anything is sent.
		/// </summary>
		private void WriteInfoFlash()
		{
			bool ok;
			ushort crc;
			ushort count;
			toolStripStatusLabel1.Text = "";
			ok = true;
			string date;
			byte[] arrayBaud = new byte[1];
			byte[] arrayTwoStops = new byte[1];
			byte[] arrayHits = new byte[1];
			byte[] arrayGainOff = new byte[1];
			byte[] arrayGainDev = new byte[1];
			byte[] arrayManf = new byte[2];
			byte[] arrayDate = new byte[2];
			byte[] arrayDateYM = new byte[2];
			byte[] arrayIdFN = new byte[4];
			byte[] arrayMedium = new byte[1];
			byte[] arrayQpCfg = new byte[1];
			byte[] function_data = null;
			byte[] arrayNetAddr = null;
			byte[] arrayActAddr = null;
			byte[] arrayTestRez = null;
			byte[] arrayKeyStat = null;
			byte[] arrayBaudBlock = null;
			byte[] temp = null;
			byte[] function_data_id = null;

			//0x01
			arrayBaud = mbus.Hex2Bin(textBoxMBUS_DEFAULT_BAUDRATE.Text);
			// Image offset k maps to device address 0x1000 + k. For example, the baud rate byte at
			// 88 goes to 0x1058.
			Array.Copy(arrayBaud, 0, arrayFlashTemp, 88, arrayBaud.Length);

			//0x02
			arrayTwoStops = mbus.Hex2Bin(textBoxTWO_STOPS_ONLY.Text);
			Array.Copy(arrayTwoStops, 0, arrayFlashTemp, 89, arrayTwoStops.Length);

			//0x03
			arrayHits = mbus.Hex2Bin(textBoxHits.Text);
			Array.Copy(arrayHits, 0, arrayFlashTemp, 90, arrayHits.Length);

			//0x04
			arrayGainOff = mbus.Hex2Bin(textBoxGAIN_OFFSET.Text);
			Array.Copy(arrayGainOff, 0, arrayFlashTemp, 91, arrayGainOff.Length);

			//0x05
			arrayGainDev = mbus.Hex2Bin(textBoxGAIN_DEVIATION.Text);
			Array.Copy(arrayGainDev, 0, arrayFlashTemp, 92, arrayGainDev.Length);

			//0x06
			arrayManf = mbus.Hex2Bin(textManf.Text);
			Array.Copy(arrayManf, 0, arrayFlashTemp, 93, arrayManf.Length);

			//0x11
			date = $"__-{numericUpDown_yMonth.Value:00}-{numericUpDown_yDay.Value:00}";
			// Date2Bin receives only the month and day; the year part is given as "__".
			arrayDate = mbus.Date2Bin(date);
			Array.Copy(arrayDate, 0, arrayFlashTemp, 144, arrayDate.Length);

			//0x12
			arrayDateYM = new byte[2];
			date = $"__-__-{numericUpDown_mDay.Value:00}";
			arrayDateYM = mbus.Date2Bin(date);
			Array.Copy(arrayDateYM, 0, arrayFlashTemp, 146, arrayDateYM.Length);

			//0x13
			arrayIdFN = mbus.Hex2Bin(textBoxDEVICE_FAB_NUMBR.Text);
			Array.Copy(arrayIdFN, 0, arrayFlashTemp, 220, arrayIdFN.Length);

			//0x14
			arrayMedium = mbus.Hex2Bin(textBoxDEV_MEDIUM.Text);
			Array.Copy(arrayMedium, 0, arrayFlashTemp, 251, arrayMedium.Length);

			//0x15
			arrayQpCfg = mbus.Hex2Bin($"{comboBoxQpCFG.SelectedIndex}");
			Array.Copy(arrayQpCfg, 0, arrayFlashTemp, 231, arrayQpCfg.Length);

			// The constants CRC covers only the fabrication number, medium and QpCfg (4 + 1 + 1
			// bytes), with no pad. Extract_array shows the result from offset 128.
			count = 0;
			crc = 0xFFFF;
			crc = crc16(crc, arrayIdFN);
			count = (ushort) (count + arrayIdFN.Length);
			crc = crc16(crc, arrayMedium);
			count = (ushort) (count + arrayMedium.Length);
			crc = crc16(crc, arrayQpCfg);
			count = (ushort) (count + arrayQpCfg.Length);
			// Konvertuojam crc i byte array
			function_data = (mbus.Int16_Bin(crc));
			// This is stored before the info CRC is computed, so the info CRC includes it.
			Array.Copy(function_data, 0, arrayFlashTemp, 128, function_data.Length);

			//0x17
			arrayNetAddr = new byte[1];
			// The same textAddress value goes to both 228 and 229.
			arrayNetAddr = (mbus.Int8_Bin((uint) int.Parse($"{textAddress.Text}")));
			Array.Copy(arrayNetAddr, 0, arrayFlashTemp, 228, arrayNetAddr.Length);
			//0x18
			arrayActAddr = new byte[1];
			arrayActAddr = (mbus.Int8_Bin((uint) int.Parse($"{textAddress.Text}")));
			Array.Copy(arrayActAddr, 0, arrayFlashTemp, 229, arrayActAddr.Length);
			//0x19
			arrayTestRez = new byte[1];
			arrayTestRez = (mbus.Int8_Bin((uint) int.Parse($"{textBoxTestResult.Text}")));
			Array.Copy(arrayTestRez, 0, arrayFlashTemp, 252, arrayTestRez.Length);
			//0x1A
			arrayKeyStat = new byte[1];
			arrayKeyStat = (mbus.Int8_Bin((uint) int.Parse($"{textBoxKEY_STAT_NEW_FLASH.Text}")));
			Array.Copy(arrayKeyStat, 0, arrayFlashTemp, 253, arrayKeyStat.Length);

			//CRC
			function_data = new byte[126];
			// Bytes 128 to 253 are 126 bytes, an even count, so the pad branch below never runs
			// here.
			Array.Copy(arrayFlashTemp, 128, function_data, 0, function_data.Length);
			count = 0;
			crc = 0xFFFF;
			crc = crc16(crc, function_data);
			count = (ushort) (count + function_data.Length);
			if ((count & 1) != 0)
			{
				// Jei count nelyginis buffer_to_crc padaromas lyginis
				byte[] pad_byte = new byte[1];
				pad_byte[0] = 0xFF;
				crc = crc16(crc, pad_byte);
			}
			// Konvertuojam crc i byte array
			function_data = (mbus.Int16_Bin(crc));
			//i flash t.y. 2 bitai nuo 254 adreso
			Array.Copy(function_data, 0, arrayFlashTemp, 254, function_data.Length);


			// baudrate address 0x1058
			arrayBaudBlock = new byte[8];
			// The three writes cover offsets 88 to 95, 96 to 191 and 192 to 255. Each runs only if
			// the one before succeeded.
			Array.Copy(arrayFlashTemp, 88, arrayBaudBlock, 0, arrayBaudBlock.Length);
			if (ok)
			{
				ok = ok & mbus.DeviceWrite(arrayBaudBlock, mbus.Hex2Bin("00001058"));
			}
			// reszta testcrc +calcflow
			function_data = new byte[96];
			Array.Copy(arrayFlashTemp, 96, function_data, 0, function_data.Length);
			if (ok)
			{
				ok = ok & mbus.DeviceWrite(function_data, mbus.Hex2Bin("00001060"));
			}
			//ID
			function_data_id = new byte[64];
			Array.Copy(arrayFlashTemp, 192, function_data_id, 0, function_data_id.Length);
			if (ok)
			{
				ok = ok & mbus.DeviceWrite(function_data_id, mbus.Hex2Bin("000010C0"));
			}
			//RESET
			if (ok)
			{
				// The result of this 0x50 send is not checked.
				temp = new byte[1];
				temp[0] = 0x50;
				mbus.SND_UD(temp);
				if (mbus.IsHex(textActDeviceID.Text))
				{
					if (textActDeviceID.Text.Length == 8)
					{
						byte[] m_Dll_buffer = new byte[7];
						// The frame is 0x51, 0x0C, 0x79 followed by the four bytes parsed from
						// textActDeviceID. It is built only when that text is 8 hex digits.
						m_Dll_buffer[0] = 0x51;
						m_Dll_buffer[1] = 0x0c;
						m_Dll_buffer[2] = 0x79;
						// 3-6 id
						m_Dll_buffer[3] = 0x00;
						m_Dll_buffer[4] = 0x00;
						m_Dll_buffer[5] = 0x00;
						m_Dll_buffer[6] = 0x00;
						byte[] m_Dll_id = mbus.Hex2Bin(textActDeviceID.Text);
						m_Dll_buffer[3] = m_Dll_id[0];
						m_Dll_buffer[4] = m_Dll_id[1];
						m_Dll_buffer[5] = m_Dll_id[2];
						m_Dll_buffer[6] = m_Dll_id[3];

						// After an accepted send, textDeviceId takes the new ID when textNetAddr
						// is a decimal below 254.
						if (mbus.SND_UD(m_Dll_buffer))
						{
							if (mbus.IsDec(textNetAddr.Text))
							{
								if (int.Parse(textNetAddr.Text) < 254)
								{
									textDeviceId.Text = textActDeviceID.Text;
								}
							}

							byte[] m_Dll_Data = new byte[] { 0x50, 0x00 };
							// If CheckReplyValue rejects the reply, the ID frame is sent once more
							// and checked again.
							if (CheckReplyValue(m_Dll_Data, textActDeviceID.Text, 1))
							{
								toolStripStatusLabel1.Text = "Ready";
							}
							else
							{
								if (mbus.SND_UD(m_Dll_buffer))
								{
									if (mbus.IsDec(textNetAddr.Text))
									{
										if (int.Parse(textNetAddr.Text) < 254)
										{
											textDeviceId.Text = textActDeviceID.Text;
										}
									}

									m_Dll_Data = new byte[] { 0x50, 0x00 };
									if (CheckReplyValue(m_Dll_Data, textActDeviceID.Text, 1))
									{
										toolStripStatusLabel1.Text = "Ready";
									}
								}
							}
						}
					}
				}
			}

			// "Ready" depends only on the three flash writes, whatever the reset and ID exchange
			// returned.
			if (ok)
			{
				toolStripStatusLabel1.Text = "Ready";
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					// The finally block makes sure base disposal still runs if ReleaseComponents
					// throws.
					ReleaseComponents();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}
	}
}
