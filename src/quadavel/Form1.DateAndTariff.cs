/*
 * Drives a configuration tab and a date/time test cycle for a meter reached through `mbus`. Most
 * button handlers follow one pattern: run `DeviceCheck`, build a byte payload from a control,
 * `DeviceWrite` it to a fixed register address, then report through a labelled message. Three
 * handlers change the fab number, the medium or the QP config. Each reads the other two fields
 * back and rewrites the CRC at 0x1080 over all three, in the same order, so that CRC stays
 * consistent. `Read_Current_Date` and `Read_Archive_date` call
 * `ReadActualValues2`/`ReadActualValues3`, which send a request, walk the reply records and fill
 * text boxes, with the shared `Nenuskaito` counter bounding their recursive retries. `Data_Check`
 * and `Data_Check0` compare the freshly read date with a stored one to decide whether to keep
 * waiting or to log results and start the next cycle.
 */
using System;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;
using Excel=Microsoft.Office.Interop.Excel;
using System.IO.Ports;
namespace quadavel
{
	/// <summary>
	/// Summary description for Form1.
	/// </summary>
	public partial class Form1 : System.Windows.Forms.Form
	{
		

		/// <summary>
		/// Advances the progress bar one step per tick and stops the timer once the bar reaches
		/// Maximum, firing `ReadNOWA` at that moment. For example, with Maximum 10, the tick that
		/// moves Value from 9 to 10 clears the flag, disables the timer and triggers the read.
		/// </summary>
		private void timerNOWA_Tick(object sender, System.EventArgs e)
		{
			if(enable_nowa_timer == true)
			{
				progressBar1.Value = progressBar1.Value + 1;
				// The flag stays true only while the bar is below Maximum; it is also what
				// re-enables or disables the timer at the end of the method.
				enable_nowa_timer = (( progressBar1.Value == progressBar1.Maximum) == false);
			
				// The read fires only on the tick that ends the countdown, and not while
				// `buttonRead` shows "Cancel".
				if((enable_nowa_timer == false)&&(buttonRead.Text != "Cancel"))
				{
					if(DeviceCheck() == true)
					{
						ReadNOWA();
					}
				}
			}
			// Assigned on every tick, so a false flag set elsewhere also stops the timer here.
			timerNOWA.Enabled = enable_nowa_timer;
		}
		
		private void textBoxT2_TextChanged(object sender, System.EventArgs e)
		{
		
		}

		private void textBoxData_Laikas1_TextChanged(object sender, System.EventArgs e)
		{
		
		}

		/// <summary>
		/// Clears the four reference-resistance text boxes; nothing is sent to the device.
		/// </summary>
		private void button20_Click(object sender, System.EventArgs e)
		{
			textBoxR1_Rref1.Text = "";
			textBoxR2_Rref1.Text = "";
			textBoxR1_Rref2.Text = "";
			textBoxR2_Rref2.Text = "";
		}

		private void radioButtonTar1_1_Click(object sender, System.EventArgs e)
		{
			radioButtonTariff_Click();
		}
		/// <summary>
		/// Shared by the tariff radio buttons. It first shows all tariff-2 controls, then hides
		/// them again depending on which Tar1 option is checked, so the last matching block wins.
		/// </summary>
		private void radioButtonTariff_Click()
		{
			groupBox28.Visible = true;
			comboBoxTriger2.Visible = true;
			comboBoxTarSrc2.Visible = true;
			textBoxThreshold2.Visible = true;
			label135.Visible = true;
			label101.Visible = true;
			label45.Visible = true;
			// Any Tar1 selection turns the group into a combined tariff 1/2 setting, hides the
			// second tariff's source and trigger, and unchecks both Tar2 options so no stale
			// tariff-2 choice remains.
			if((radioButtonTar1_1.Checked == true)||(radioButtonTar1_2.Checked == true)||
			   (radioButtonTar1_3.Checked == true)||(radioButtonTar1_4.Checked == true))
			{
				groupBox26.Text = "Tariff 1/2 type";
				groupBox28.Visible = false;
				comboBoxTarSrc2.Visible = false;
				comboBoxTriger2.Visible = false;
				label135.Visible = false;
				label101.Visible = false;
				radioButtonTar2_1.Checked = false;
				radioButtonTar2_2.Checked = false;
			}
			else
			{
				groupBox26.Text = "Tariff 1 type";
				groupBox28.Visible = true;
				comboBoxTarSrc2.Visible = true;
				comboBoxTriger2.Visible = true;
				label101.Visible = true;
				label135.Visible = true;
			}
			// Runs after the block above so it can also hide `label45` and the threshold box,
			// which that block leaves visible; Tar1_1 thus shows the fewest controls.
			if(radioButtonTar1_1.Checked == true)
			{
				label101.Visible = false;
				label45.Visible = false;
				label135.Visible = false;
				comboBoxTarSrc2.Visible = false;
				comboBoxTriger2.Visible = false;
				textBoxThreshold2.Visible = false;
			}
		}
		
	

		/// <summary>
		/// Writes the energy configuration as one byte to 0x10E6, then confirms it through
		/// `CheckEneCFG` before reporting success.
		/// </summary>
		private void button23_Click(object sender, System.EventArgs e)
		{
			byte[] TmpArr;
			TmpArr = null;
			if(DeviceCheck() == true)
			{
				bool result = true;
				// Only combo indexes 0 to 2 are written as-is; any other index, including -1 when
				// nothing is selected, writes 1.
				if((comboBoxEneCFG.SelectedIndex >=0)&&(comboBoxEneCFG.SelectedIndex <=2))
				{
					TmpArr = mbus.Int8_Bin((uint)(comboBoxEneCFG.SelectedIndex));
				}
				else
				{
					TmpArr = mbus.Int8_Bin(1);
				}
			
				if(result == true)
				{
					if(mbus.DeviceWrite(TmpArr, mbus.Hex2Bin("000010E6"))==true)
					{
						// A successful write alone is not reported as success; the value must also
						// pass `CheckEneCFG`, otherwise `Error_23` is shown.
						if(CheckEneCFG()==true)
						{
							Write_Message_none(GetLabelStr("error", "err5"), "Error_05");
						}
						else
						{
							Write_Message_Error(GetLabelStr("error", "err23"), "Error_23");
						}
					}
					else
					{
						Write_Message_Error(GetLabelStr("error", "err15"), "Error_15");
					}
				}
				else
				{
					Write_Message_Error(GetLabelStr("error", "err13"), "Error_13");
				}
			}

		}

		/// <summary>
		/// Writes a new QP configuration byte to 0x10E7 and a fresh CRC to 0x1080. The CRC covers
		/// the 4-byte fab number, the 1-byte medium and the new config byte, so the first two are
		/// read from the device first.
		/// </summary>
		private void button22_Click(object sender, System.EventArgs e)
		{
			bool result;
			byte[] Dalis1tmp;	Dalis1tmp = null;
			byte[] Dalis2tmp;	Dalis2tmp = null;
			byte[] Dalis3;		byte[] Dalis3tmp;	Dalis3tmp = null;
			ushort crc;
			ushort poz;
			byte[] crcArray;		byte[] crcArraytmp; crcArraytmp = null;
			byte[] addrCRC;			byte[] addrCRCtmp; addrCRCtmp = null;
			if(DeviceCheck() == true)
			{
				//[0x10DC]*4 - device fab number, 
				//[0x10FB] - Device medium, 
				//[0x10E7]*1 - QP_CFG, 
				//[0x1080]*2 - CRC
				result = true;
				// Each `DeviceRead` is followed by `GetManData`, which leaves the reply in
				// `mbus.data`. The array reference is taken right away because the next read
				// replaces `mbus.data`.
				result = result & mbus.DeviceRead(mbus.Hex2Bin("000010DC"), mbus.Hex2Bin("04"));
				result = result & mbus.GetManData();		Dalis1tmp = mbus.data;
				result = result & mbus.DeviceRead(mbus.Hex2Bin("000010FB"), mbus.Hex2Bin("01"));
				result = result & mbus.GetManData();		Dalis2tmp = mbus.data;

				// Indexes 0 to 7 are written as the config byte; anything else, including no
				// selection, falls back to 1.
				if((comboBoxQpCFG.SelectedIndex >=0)&&(comboBoxQpCFG.SelectedIndex <=7))
				{
					Dalis3tmp = mbus.Int8_Bin((uint)(comboBoxQpCFG.SelectedIndex));
				}
				else
				{
					Dalis3tmp = mbus.Int8_Bin(1);
				}

				poz=0;
				// The CRC starts at 0xFFFF and is chained through the fab number, the medium and
				// the config, in that order. `button30_Click_1` and `button32_Click_1` use the
				// same order, so the value matches whichever field was changed last.
				crc=0xffff;

				crc=crc16(crc,Dalis1tmp);		poz+= (ushort)(Dalis1tmp.Length);
				crc=crc16(crc,Dalis2tmp);		poz+= (ushort)(Dalis2tmp.Length);
				crc=crc16(crc,Dalis3tmp);		poz+= (ushort)(Dalis3tmp.Length);
				
				Dalis3 = Dalis3tmp;
				crcArraytmp = mbus.Int16_Bin(crc);
				crcArray =crcArraytmp;
				addrCRCtmp = mbus.Hex2Bin("00001080");
				addrCRC = addrCRCtmp;
				
				// If any read failed, nothing is written, even though a CRC was computed from
				// whatever `mbus.data` held.
				if(result == true)
				{
					// `&&` short-circuits, so the CRC is written only after the config byte was
					// accepted.
					if((mbus.DeviceWrite(Dalis3, mbus.Hex2Bin("000010E7")) == true)
						&&(mbus.DeviceWrite(crcArray, addrCRC) == true))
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
		}

		/// <summary>
		/// Writes the flow pulse output increment as a 16-bit value to 0x10D4.
		/// </summary>
		private void button24_Click(object sender, System.EventArgs e)
		{
			byte[] TmpArr;		TmpArr = null;
			if(DeviceCheck() == true)
			{
				// Empty or non-numeric input is not written, and negative or over-16-bit values
				// are cast to uint before Int16_Bin.
				bool result = int.TryParse("" + textBoxFLOW_PIO_INC.Text, out int increment);

				// When TryParse fails, increment is 0, but the `result` check below keeps it from
				// being written. For example, "300" becomes the 16-bit payload for 300.
				TmpArr = mbus.Int16_Bin((uint)increment);

				if(result == true)
				{
					if(mbus.DeviceWrite(TmpArr, mbus.Hex2Bin("000010D4"))==true)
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
		}

		/// <summary>
		/// Writes the number in the text box as a 16-bit value to 0x10FD. `int.Parse` throws on
		/// empty or non-numeric text before any write happens.
		/// </summary>
		private void button25_Click(object sender, System.EventArgs e)
		{
			
			byte[] TmpArr;		TmpArr = null;
			if(DeviceCheck() == true)
			{
				bool result = true;

				TmpArr = mbus.Int16_Bin((uint)(int.Parse("" + textBoxKEY_STAT_NEW_FLASH.Text)));

				if(result == true)
				{
					if(mbus.DeviceWrite(TmpArr, mbus.Hex2Bin("000010FD"))==true)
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
		}

		/// <summary>
		/// Writes a simulated flow as a 32-bit float to the register that `GetAddressStr` maps to
		/// `TEST_FLOW2`, rather than to a literal address.
		/// </summary>
		private void button26_Click(object sender, System.EventArgs e)
		{
			byte[] TmpArr;		TmpArr = null;
			if(DeviceCheck() == true)
			{
				bool result = true;

				// `float.Parse` follows the current culture, so whether "1.5" or "1,5" is accepted
				// depends on the system's decimal separator.
				TmpArr = mbus.Float32_Bin(float.Parse("" + textBox_sim_flow.Text));

				if(result == true)
				{
					if(mbus.DeviceWrite(TmpArr, mbus.Hex2Bin(GetAddressStr("TEST_FLOW2")))==true)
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
		}
		/// <summary>
		/// Builds the 16-bit configuration word at 0x1054 from nine controls, one bit each, from
		/// 0x0001 up to 0x0100. It writes the whole word, so every bit not set by a checked control
		/// is cleared on the device.
		/// </summary>
		private void button27_Click(object sender, System.EventArgs e)
		{
			ushort NewCfg;		
			byte[] cfg3_sim_cfg;	byte[] cfg3_sim_tmp;	cfg3_sim_tmp = null;
			NewCfg = 0;
			if(radioButtonT2_T1.Checked == true) {NewCfg |= 0x0001;}
			if(radioButton_rhoT2.Checked == true) {NewCfg |= 0x0002;}
			if(radioButtonUseSign.Checked == true) {NewCfg |= 0x0004;}
			if(radioButtonDown_Up.Checked == true) {NewCfg |= 0x0008;}
			if(radioButtonFlowSim.Checked == true) {NewCfg |= 0x0010;}
			if(checkBox_CFG_QF_TOF.Checked == true) {NewCfg |= 0x0020;}
			if(checkBox_CFG_QZ_TOF.Checked == true) {NewCfg |= 0x0040;}
			if(checkBox_CFG_RE_CORR_TOF.Checked == true) {NewCfg |= 0x0080;}
			if(checkBoxCFG_HEAT_ONLY.Checked == true) {NewCfg |= 0x0100;}
			if(DeviceCheck() == true)
			{
				bool result = true;

				// The word is sent low byte first. For example, with `radioButtonT2_T1` and
				// `checkBoxCFG_HEAT_ONLY` checked, NewCfg is 0x0101 and the payload is {0x01,
				// 0x01}.
				cfg3_sim_tmp = new byte[2];
				cfg3_sim_tmp[0] = (byte)((NewCfg)&0x00ff);
				cfg3_sim_tmp[1] = (byte)((NewCfg>>8)&0x00ff);
				cfg3_sim_cfg = cfg3_sim_tmp;
				
				if(result == true)
				{
					if(mbus.DeviceWrite(cfg3_sim_cfg, mbus.Hex2Bin("00001054")) == true)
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
		}

		private void CFG_QZ_TOF_CheckedChanged(object sender, System.EventArgs e)
		{
		
		}

		private void checkBox2_29_CheckedChanged(object sender, System.EventArgs e)
		{
		
		}

		/// <summary>
		/// Sets bit 0x0100 of the configuration word at 0x1054 by read-modify-write, so the
		/// device's other bits are kept, unlike `button27_Click`, which rebuilds the whole word
		/// from the form.
		/// </summary>
		private void button29_Click(object sender, System.EventArgs e)
		{
			bool result;
			ushort NewCfg;		
			byte[] cfg3_sim_cfg;	byte[] cfg3_sim_cfgtmp;	cfg3_sim_cfgtmp = null;
			byte[] cfg3_sim_tmp;
			byte[] cfg3_sim_resp;
			if(DeviceCheck() == true)
			{
				result = true;
				
				cfg3_sim_tmp = mbus.Int8_Bin(2);
				cfg3_sim_cfg = mbus.Hex2Bin("00001054");
				result = result & mbus.DeviceRead(cfg3_sim_cfg, cfg3_sim_tmp);
				result = result & mbus.GetManData();
				// The 2-byte reply is turned into an integer, and the bit is then ORed in. For
				// example, 0x0037 becomes 0x0137 and is sent back as {0x37, 0x01}.
				NewCfg = (ushort)mbus.Bin2Int(mbus.data);

				NewCfg |= 0x0100;
				
				cfg3_sim_resp = new byte[2];
				cfg3_sim_resp[0] = (byte)((NewCfg)&0x00ff);
				cfg3_sim_resp[1] = (byte)((NewCfg>>8)&0x00ff);
				cfg3_sim_cfgtmp = cfg3_sim_resp;
				

				// A failed read or `GetManData` skips the write, so a word built from a bad reply
				// is not stored.
				if(result == true)
				{
					if(mbus.DeviceWrite(cfg3_sim_cfgtmp, mbus.Hex2Bin("00001054")) == true)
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
		}

		/// <summary>
		/// The counterpart of `button29_Click`: it reads the word at 0x1054, clears only bit 0x0100
		/// and writes it back. For example, 0x0137 becomes 0x0037.
		/// </summary>
		private void button28_Click(object sender, System.EventArgs e)
		{
			bool result;
			ushort NewCfg;		
			byte[] cfg3_sim_cfg;	byte[] cfg3_sim_cfgtmp;	cfg3_sim_cfgtmp = null;
			byte[] cfg3_sim_tmp;
			byte[] cfg3_sim_resp;
			if(DeviceCheck() == true)
			{
				result = true;
				
				cfg3_sim_tmp = mbus.Int8_Bin(2);
				cfg3_sim_cfg = mbus.Hex2Bin("00001054");
				result = result & mbus.DeviceRead(cfg3_sim_cfg, cfg3_sim_tmp);

				result = result & mbus.GetManData();
				NewCfg = (ushort)mbus.Bin2Int(mbus.data);

				// `~0x100` is an int, so the result is cast back to ushort; bits above 15 are
				// dropped by the cast.
				NewCfg = (ushort)(NewCfg & ~0x100);

				cfg3_sim_resp = new byte[2];
				cfg3_sim_resp[0] = (byte)((NewCfg)&0x00ff);
				cfg3_sim_resp[1] = (byte)((NewCfg>>8)&0x00ff);
				cfg3_sim_cfgtmp = cfg3_sim_resp;

				if(result == true)
				{
					if(mbus.DeviceWrite(cfg3_sim_cfgtmp, mbus.Hex2Bin("00001054")) == true)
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
		}

		/// <summary>
		/// Writes the minimum temperature difference as a 32-bit float to 0x1044; the text is
		/// parsed with the current culture.
		/// </summary>
		private void button30_Click(object sender, System.EventArgs e)
		{
			byte[] TmpArr;		TmpArr = null;
			if(DeviceCheck() == true)
			{
				bool result = true;

				TmpArr = mbus.Float32_Bin(float.Parse("" + textBoxT_DIFF_MIN.Text));

				if(result == true)
				{
					if(mbus.DeviceWrite(TmpArr, mbus.Hex2Bin("00001044"))==true)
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
		}

		/// <summary>
		/// Sends a fixed 7-byte SND_UD payload as-is, with no readback. Only the send's own success
		/// is reported.
		/// </summary>
		private void button31_Click(object sender, System.EventArgs e)
		{
			byte[] Mdata;		Mdata = null;
			if(DeviceCheck() == true)
			{
				Mdata = new byte[7];

				Mdata[0] = 0x51;
				Mdata[1] = 0x04;
				Mdata[2] = 0x20;
				Mdata[3] = 0x00;
				Mdata[4] = 0x00;
				Mdata[5] = 0x00;
				Mdata[6] = 0x00;
				if(mbus.SND_UD(Mdata)==true)
				{
					Write_Message_none(GetLabelStr("error", "err6"), "Error_06");
				}
				else
				{
					Write_Message_none(GetLabelStr("error", "err15"), "Error_15");
				}
			}		
		}

		private void checkedListBoxReadout_SelectedIndexChanged(object sender, System.EventArgs e)
		{
		
		}

		/// <summary>
		/// Writes the start temperature difference as a 32-bit float to 0x1040, four bytes before
		/// the minimum written by `button30_Click`.
		/// </summary>
		private void button32_Click(object sender, System.EventArgs e)
		{
			byte[] TmpArr;		TmpArr = null;		
			if(DeviceCheck() == true)
			{
				bool result = true;

				TmpArr = mbus.Float32_Bin(float.Parse("" + textBoxT_DIFF_START.Text));

				if(result == true)
				{
					if(mbus.DeviceWrite(TmpArr, mbus.Hex2Bin("00001040"))==true)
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
		}

		/// <summary>
		/// Replaces the 4-byte fab number at 0x10DC and rewrites the CRC at 0x1080. The medium and
		/// the config byte are read back so the CRC covers the same three fields as in
		/// `button22_Click`.
		/// </summary>
		private void button30_Click_1(object sender, System.EventArgs e)
		{
			bool result;
			byte[] Fab_Num4baitai;		
			byte[] Dalis1tmp;	Dalis1tmp = null;
			byte[] Dalis3tmp;	Dalis3tmp = null;
			byte[] Nuskaitymas;
			int r;

			ushort crc;
			ushort poz;
			byte[] crcArray;		byte[] crcArraytmp; crcArraytmp = null;
			byte[] addrCRC;			byte[] addrCRCtmp; addrCRCtmp = null;
			Nuskaitymas = null;
			Dalis3tmp = null;
			Dalis1tmp = null;
			Fab_Num4baitai = null;
			if(DeviceCheck() == true)
			{
				result = true;
				//Input the first 4 numbers of “Device Fab Number”
				Nuskaitymas = mbus.Hex2Bin(textBoxDEVICE_FAB_NUMBR.Text);
				// The buffer is always 4 bytes: parsed bytes beyond the fourth are dropped, and a
				// shorter input leaves zero bytes at the end. The zero-filled bytes also go into
				// the CRC.
				Fab_Num4baitai = new byte[4];	Fab_Num4baitai[0] = 0;	Fab_Num4baitai[1] = 0;	Fab_Num4baitai[2] = 0;	Fab_Num4baitai[3] = 0;
				for(r=0; (r<Nuskaitymas.Length)&&(r<4); r++)
				{
					Fab_Num4baitai[r] = Nuskaitymas[r];
				}
				result = result & mbus.DeviceRead(mbus.Hex2Bin("000010FB"), mbus.Hex2Bin("01"));
				result = result & mbus.GetManData();		Dalis1tmp = mbus.data;
				result = result & mbus.DeviceRead(mbus.Hex2Bin("000010E7"), mbus.Hex2Bin("01"));
				result = result & mbus.GetManData();		Dalis3tmp = mbus.data;

				poz=0;
				crc=0xffff;
				// The fab number is the first input to the CRC, then the medium and the config
				// byte, matching the order used when the config or medium changes.
				crc=crc16(crc,Fab_Num4baitai);		poz+= (ushort)(Fab_Num4baitai.Length);
				crc=crc16(crc,Dalis1tmp);			poz+= (ushort)(Dalis1tmp.Length);
				crc=crc16(crc,Dalis3tmp);			poz+= (ushort)(Dalis3tmp.Length);
				crcArraytmp = mbus.Int16_Bin(crc);
				crcArray = crcArraytmp;
				addrCRCtmp=mbus.Hex2Bin("00001080");
				addrCRC = addrCRCtmp;

				if(result == true)
				{
					// The CRC is written only if the fab number write succeeded; a failure at
					// either step shows `Error_15`.
					if((mbus.DeviceWrite(Fab_Num4baitai, mbus.Hex2Bin("000010DC")) == true)
						&&(mbus.DeviceWrite(crcArray, addrCRC) == true))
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
		}

		/// <summary>
		/// Replaces the 1-byte device medium at 0x10FB and rewrites the CRC at 0x1080, after
		/// reading the fab number and config byte the CRC also covers.
		/// </summary>
		private void button32_Click_1(object sender, System.EventArgs e)
		{
			bool result;
			byte[] Dalis1tmp;	Dalis1tmp = null;
			byte[] Dalis2tmp;	Dalis2tmp = null;
			byte[] Dalis3tmp;	Dalis3tmp = null;
			byte[] Nuskaitymas;
			int r;
			
			ushort crc;
			ushort poz;
			byte[] crcArray;		byte[] crcArraytmp; crcArraytmp = null;
			byte[] addrCRC;			byte[] addrCRCtmp; addrCRCtmp = null;
			
			Nuskaitymas = null;
			Dalis3tmp = null;
			Dalis2tmp = null;
			Dalis1tmp = null;
			if(DeviceCheck() == true)
			{
				result = true;

				//Read Device Fab Number, then change device medium
				result = result & mbus.DeviceRead(mbus.Hex2Bin("000010DC"), mbus.Hex2Bin("04"));
				result = result & mbus.GetManData();		Dalis1tmp = mbus.data;


				Nuskaitymas = mbus.Hex2Bin(textBoxDEV_MEDIUM.Text);
				// Only the first parsed byte is used; empty input writes a medium of 0.
				Dalis2tmp = new byte[1];	Dalis2tmp[0] = 0;
				for(r=0; (r<Nuskaitymas.Length)&&(r<1); r++)
				{
					Dalis2tmp[r] = Nuskaitymas[r];
				}
				result = result & mbus.DeviceRead(mbus.Hex2Bin("000010E7"), mbus.Hex2Bin("01"));
				result = result & mbus.GetManData();		Dalis3tmp = mbus.data;

				poz=0;
				crc=0xffff;
				crc=crc16(crc,Dalis1tmp);		poz+= (ushort)(Dalis1tmp.Length);
				crc=crc16(crc,Dalis2tmp);		poz+= (ushort)(Dalis2tmp.Length);
				crc=crc16(crc,Dalis3tmp);		poz+= (ushort)(Dalis3tmp.Length);
				crcArraytmp = mbus.Int16_Bin(crc);
				crcArray = crcArraytmp;
				addrCRCtmp = mbus.Hex2Bin("00001080");
				addrCRC = addrCRCtmp;

				if(result == true)
				{
					// As in the other CRC handlers, the medium goes first and the CRC is written
					// only if that write succeeded.
					if((mbus.DeviceWrite(Dalis2tmp, mbus.Hex2Bin("000010FB")) == true)
						&&(mbus.DeviceWrite(crcArray, addrCRC) == true))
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
		}

		/// <summary>
		/// Shows the PC's current time in `textActDateTime` as "yy-MM-dd HH:mm". `Data_Check` later
		/// compares the device date text against this string exactly, so the two formats must
		/// match.
		/// </summary>
		private void buttonNow_Click(object sender, System.EventArgs e)
		{
			DateTime localDate = DateTime.Now;
			textActDateTime.Text = localDate.ToString("yy-MM-dd HH:mm");
			// With the checkbox set, the port is opened and the same time is written to the device
			// through the set-date handler.
			if(checkBoxWrDate.Checked)
			{
				OpenPort(sender, e);
				buttonSetDateAndTime_Click(sender, e);
			}
		}
			

		/// <summary>
		/// Clears the archive box and requests the archive date record after a 125 ms pause. If the
		/// device check fails, the date-change test is finished instead.
		/// </summary>
		private void Read_Archive_date()
		{
			byte[] Nuskaitymas=null;
			if(DeviceCheck() == true)
			{
				textBoxArchive.Text="";
				System.Threading.Thread.Sleep(125);
				
				Nuskaitymas = new byte[2];
				Nuskaitymas[0] = 0x50;
				Nuskaitymas[1] = 0x60;
				ReadActualValues3(Nuskaitymas, false);
			}
			else
			{
				DateChange_Test_Finish();
			}

		}


		/// <summary>
		/// Sends the subcode, requests the reply and keeps the last record that matches the date
		/// pattern in `textBoxArchive`. It returns true once a reply arrives, even when no record
		/// matched.
		/// </summary>
		bool ReadActualValues3(byte [] subcode, bool ReqMessage)
		{
			byte[] Parametras =null;
			byte[] Parametras2 = null;
			bool Rtn = false;
			if(mbus.SND_UD(subcode))
			{
				if(mbus.REQ_UD2())
				{
					if(mbus.FindFirstDibVib())
					{
						do
						{
							Parametras = new byte[2];
							Parametras[0] = 0x04; Parametras[1] = 0x6D;
							Parametras2 = new byte[2];
							Parametras2[0] = 0x0F; Parametras2[1] = 0xFF;
							// This lookup passes 0xff as the third argument, where
							// `ReadActualValues2` passes 0x00, and uses a different mask for the
							// same first two bytes.
							if(mbus.CheckDibVib(Parametras, Parametras2, 0xff)==true)
							{
								textBoxArchive.Text = GetValue();
							}
						}while (mbus.FindNextDibVib());
					}

					Rtn = true;
				}
				else
				{
					// A missed reply retries through `Read_Archive_date` recursively. Starting
					// from `Nenuskaito` = 1 as `Data_Check` sets it, the count goes 2, 3, 4,
					// giving four attempts in all before `Error_11`. A failed SND_UD returns false
					// without retrying.
					if(Nenuskaito < 4)
					{
						Nenuskaito++;
						Read_Archive_date();
					}
					else
					{
						Write_Message_none(GetLabelStr("error", "err11"), "Error_11");
					}
				}
			}

			return Rtn;
		}
		/// <summary>
		/// Opens the port before reading, since `Read_Current_Date` assumes an open link.
		/// </summary>
		private void buttonDate_Click(object sender, System.EventArgs e)
		{
			OpenPort(sender, e);
			Read_Current_Date();
		}

		/// <summary>
		/// Reads the current values in two requests: first with subcode {0x50, 0x50}, then, only if
		/// that worked, with {0x50}. On success it refreshes the erase timeout, optionally the
		/// credits, and toggles the status text.
		/// </summary>
		private void Read_Current_Date()
		{
			byte[] subcode = null;
			byte[] subcode2  = null;
			if(DeviceCheck() == true)
			{
				// Reset to true before the read because `ReadActualValues2` sets it false on
				// failure, and the checks below rely on it.
				Read_OK=true;
				System.Threading.Thread.Sleep(125);
				subcode = new byte[2];
				subcode[0] = 0x50;
				subcode[1] = 0x50;
				if((ReadActualValues2(subcode, false) == true)&&(Read_OK))
				{
					System.Threading.Thread.Sleep(125);
					subcode2 = new byte[1];
					subcode2[0] = 0x50;
					ReadActualValues2(subcode2, true);
				}

				if(Read_OK)
				{
					Read_amicEraseTimout();
					if(checkBoxCredits2.Checked)
					{
						MbusCredits_Check();
						textBoxMbusCredit2.Text = textBoxMbusCreditsRead.Text;
						textBoxOpticCredit2.Text = textBoxOpticCreditsRead.Text;
					}
					// Flipping between "ok1" and "ok2" makes each successful read visibly change
					// the status bar, even when the values stay the same.
					if(toolStripStatusLabel2.Text == "ok1")
					{
						toolStripStatusLabel2.Text = "ok2";
					}
					else
					{
						toolStripStatusLabel2.Text = "ok1";
					}
				}
				else if(Nenuskaito < 5)
				{
					Read_Current_Date();
				}
			}
			else
			{
				timer_result = false;
			}
		}

		/// <summary>
		/// Sends the subcode, requests the reply and scans every record against a set of patterns,
		/// copying each match into its text box. A later matching record overwrites an earlier one.
		/// It returns true whenever the send and reply succeed, even when nothing matched.
		/// </summary>
		bool ReadActualValues2(byte [] subcode, bool ReqMessage)
		{
			byte[] Parametras = null;
			byte[] Parametrasmask = null;
			byte[] Parametras3 = null;
			byte[] Parametras3mask = null;
			byte[] Tariff2 = null;
			byte[] Tariff2mask = null;
			byte[] PTrdata = null; 
			byte[] Kodas = null;
			byte[] Temp1 = null;
			byte[] Temp1mask = null;
			byte[] Temp2 = null;
			byte[] Temp2mask = null;
			byte[] Temp3 = null;
			byte[] Temp3mask = null;
			byte[] Flow = null;
			byte[] Flowmask;
			byte[] Power = null;
			byte[] Powermask = null;
			byte Bit10VOltage;
			byte Bit11ZeroFlow;
			byte Bit12Sensor_1;
			byte Bit13Sensor2;
			byte Bit14NoFlow;
			byte Bit15Flow;
			byte Bit16TempDif;
			byte Bit17LowBatVolt;
			byte Bit18NotUsed;
			byte Bit19NotUsed;
			byte Bit20supply_;
			byte Bit21cmd_error;
			byte Bit22buffer_overrun;
			byte Bit23mode_select_query;
			byte Bit24framing_error;
			byte Bit25NotUsed;
			byte Bit26EEPR_error_CRC;
			byte Bit27time_ut2;
			byte Bit28permanent_error;
			byte Bit29CRC_error_stat_EEPROM;
			byte Bit30any_application;
			byte Bit31general_application;
			bool Rtn = false;
			// `&&` means the reply is requested only if the send succeeded; either failure takes
			// the retry-counting branch.
			if(mbus.SND_UD(subcode) && mbus.REQ_UD2())
			{
				if(mbus.FindFirstDibVib())
				{
					do
					{
						Parametras = new byte[2];
						Parametras[0] = 0x04; Parametras[1] = 0x6D;
						Parametrasmask = new byte[2];
						Parametrasmask[0] = 0xFF; Parametrasmask[1] = 0xFC;
						if(mbus.CheckDibVib(Parametras, Parametrasmask, 0x00)==true)
						{
							textBoxData_Laikas.Text = GetValue();
						}
						
						Parametras3 = new byte[2];
						Parametras3[0] = 0x84; Parametras3[1] = 0x10;		// 84h 10h
						Parametras3mask = new byte[2];
						Parametras3mask[0] = 0xFF; Parametras3mask[1] = 0xFF;
						if(mbus.CheckDibVib(Parametras3, Parametras3mask, 0x00)==true)
						{
							textActTariff1.Text = GetValue();
						}

						Tariff2 = new byte[2];
						Tariff2[0] = 0x84; Tariff2[1] = 0x20;		// 84h 20h
						Tariff2mask= new byte[2];
						Tariff2mask[0] = 0xFF; Tariff2mask[1] = 0xFF;
						if(mbus.CheckDibVib(Tariff2, Tariff2mask, 0x00)==true)
						{
							textActTariff2.Text = GetValue();
						}							
						PTrdata= new byte[3];
						PTrdata[0] = 0x34; PTrdata[1] = 0xFD; PTrdata[2] = 0x17;
						Kodas = new byte[3];
						Kodas[0] = 0xFF; Kodas[1] = 0xFF; Kodas[2] = 0xFF;
						// The matching record's first four data bytes hold status flags. Bits 0 to
						// 7 of byte 0 drive `checkBoxP_1` to `checkBoxP_8`, byte 1 drives P_9 to
						// P_16, byte 2 drives P_17 to P_24, and bits 0 to 5 of byte 3 drive P_25
						// to P_30. For example, data[0] = 0x05 checks P_1 and P_3 and clears P_2
						// and P_4 to P_8.
						if(mbus.CheckDibVib(PTrdata, Kodas, 0x00)==true)
						{
							textActErrorCode.Text = GetValue();
							Bit10VOltage = ((mbus.data[0]&0x01) ==0x00)?(byte)0:(byte)1; checkBoxP_1.Checked = (Bit10VOltage==1);
							Bit11ZeroFlow = ((mbus.data[0]&0x02) ==0x00)?(byte)0:(byte)1; checkBoxP_2.Checked = (Bit11ZeroFlow==1);
							Bit12Sensor_1 = ((mbus.data[0]&0x04) ==0x00)?(byte)0:(byte)1; checkBoxP_3.Checked = (Bit12Sensor_1==1);
							Bit13Sensor2 = ((mbus.data[0]&0x08) ==0x00)?(byte)0:(byte)1; checkBoxP_4.Checked = (Bit13Sensor2==1);
							Bit14NoFlow = ((mbus.data[0]&0x10) ==0x00)?(byte)0:(byte)1; checkBoxP_5.Checked = (Bit14NoFlow==1);
							Bit15Flow = ((mbus.data[0]&0x20) ==0x00)?(byte)0:(byte)1; checkBoxP_6.Checked = (Bit15Flow==1);
							Bit16TempDif = ((mbus.data[0]&0x40) ==0x00)?(byte)0:(byte)1; checkBoxP_7.Checked = (Bit16TempDif==1);
							Bit17LowBatVolt = ((mbus.data[0]&0x80) ==0x00)?(byte)0:(byte)1; checkBoxP_8.Checked = (Bit17LowBatVolt==1);
							Bit18NotUsed = ((mbus.data[1]&0x01) ==0x00)?(byte)0:(byte)1; checkBoxP_9.Checked = (Bit18NotUsed==1);
							Bit19NotUsed = ((mbus.data[1]&0x02) ==0x00)?(byte)0:(byte)1; checkBoxP_10.Checked = (Bit19NotUsed==1);
							Bit20supply_ = ((mbus.data[1]&0x04) ==0x00)?(byte)0:(byte)1; checkBoxP_11.Checked = (Bit20supply_==1);
							Bit21cmd_error = ((mbus.data[1]&0x08) ==0x00)?(byte)0:(byte)1; checkBoxP_12.Checked = (Bit21cmd_error==1);
							Bit22buffer_overrun = ((mbus.data[1]&0x10) ==0x00)?(byte)0:(byte)1; checkBoxP_13.Checked = (Bit22buffer_overrun==1);
							Bit23mode_select_query = ((mbus.data[1]&0x20) ==0x00)?(byte)0:(byte)1; checkBoxP_14.Checked = (Bit23mode_select_query==1);
							Bit24framing_error = ((mbus.data[1]&0x40) ==0x00)?(byte)0:(byte)1; checkBoxP_15.Checked = (Bit24framing_error==1);
							Bit25NotUsed = ((mbus.data[1]&0x80) ==0x00)?(byte)0:(byte)1; checkBoxP_16.Checked = (Bit25NotUsed==1);
							Bit26EEPR_error_CRC = ((mbus.data[2]&0x01) ==0x00)?(byte)0:(byte)1; checkBoxP_17.Checked = (Bit26EEPR_error_CRC==1);
							Bit27time_ut2 = ((mbus.data[2]&0x02) ==0x00)?(byte)0:(byte)1; checkBoxP_18.Checked = (Bit27time_ut2==1);
							Bit28permanent_error = ((mbus.data[2]&0x04) ==0x00)?(byte)0:(byte)1; checkBoxP_19.Checked = (Bit28permanent_error==1);
							Bit29CRC_error_stat_EEPROM = ((mbus.data[2]&0x08) ==0x00)?(byte)0:(byte)1; checkBoxP_20.Checked = (Bit29CRC_error_stat_EEPROM==1);
							Bit30any_application = ((mbus.data[2]&0x10) ==0x00)?(byte)0:(byte)1; checkBoxP_21.Checked = (Bit30any_application==1);
							// From here on, one local is reused for each remaining bit; each
							// checkbox still gets its own bit from the line that sets it.
							Bit31general_application = ((mbus.data[2]&0x20) ==0x00)?(byte)0:(byte)1; checkBoxP_22.Checked = (Bit31general_application==1);
							Bit31general_application = ((mbus.data[2]&0x40) ==0x00)?(byte)0:(byte)1; checkBoxP_23.Checked = (Bit31general_application==1);
							Bit31general_application = ((mbus.data[2]&0x80) ==0x00)?(byte)0:(byte)1; checkBoxP_24.Checked = (Bit31general_application==1);
							Bit31general_application = ((mbus.data[3]&0x01) ==0x00)?(byte)0:(byte)1; checkBoxP_25.Checked = (Bit31general_application==1);
							Bit31general_application = ((mbus.data[3]&0x02) ==0x00)?(byte)0:(byte)1; checkBoxP_26.Checked = (Bit31general_application==1);
							Bit31general_application = ((mbus.data[3]&0x04) ==0x00)?(byte)0:(byte)1; checkBoxP_27.Checked = (Bit31general_application==1);
							Bit31general_application = ((mbus.data[3]&0x08) ==0x00)?(byte)0:(byte)1; checkBoxP_28.Checked = (Bit31general_application==1);
							Bit31general_application = ((mbus.data[3]&0x10) ==0x00)?(byte)0:(byte)1; checkBoxP_29.Checked = (Bit31general_application==1);
							Bit31general_application = ((mbus.data[3]&0x20) ==0x00)?(byte)0:(byte)1; checkBoxP_30.Checked = (Bit31general_application==1);
						}
						
						Temp1 = new byte[2];
						Temp1[0] = 0x05; Temp1[1] = 0x5B;
						Temp1mask= new byte[2];
						Temp1mask[0] = 0xFF; Temp1mask[1] = 0xFC;
						if(mbus.CheckDibVib(Temp1, Temp1mask, 0x00)==true)
						{
							textActTemperature1.Text = GetValue();
						}
						Temp2 = new byte[2];
						Temp2[0] = 0x05; Temp2[1] = 0x5F;
						Temp2mask = new byte[2];
						Temp2mask[0] = 0xFF; Temp2mask[1] = 0xFC;
						if(mbus.CheckDibVib(Temp2, Temp2mask, 0x00)==true)
						{
							// Unlike the first temperature, this and the following values are
							// shown with the unit from `GetUnit` appended.
							textActTemperature2.Text = GetValue() + " " + GetUnit();
						}
						Temp3 = new byte[2];
						Temp3[0] = 0x05; Temp3[1] = 0x63;
						Temp3mask = new byte[2];
						Temp3mask[0] = 0xFF; Temp3mask[1] = 0xFC;
						if(mbus.CheckDibVib(Temp3, Temp3mask, 0x00)==true)
						{
							textActTempDiff.Text = GetValue() + " " + GetUnit();
						}
						Flow = new byte[2];
						Flow[0] = 0x05; Flow[1] = 0x3E;
						Flowmask = new byte[2];
						Flowmask[0] = 0xFF; Flowmask[1] = 0xF8;
						if(mbus.CheckDibVib(Flow, Flowmask, 0x00)==true)
						{
							textActFlow.Text =  GetValue() + " " + GetUnit();
						}
						
						Power = new byte[2];
						Power[0] = 0x05; Power[1] = 0x2E;
						Powermask= new byte[2];
						Powermask[0] = 0xFF; Powermask[1] = 0xFF;
						if(mbus.CheckDibVib(Power, Powermask, 0x00)==true)
						{
							textActPower.Text =  GetValue() + " " + GetUnit();
						}
					}while (mbus.FindNextDibVib());
					// Set only when at least one record was found, from the header fields kept by
					// the last reply.
					textActDeviceID.Text = mbus.Bin2Hex(mbus.rspDeviceID);
					textActMBusAddr.Text = mbus.Bin2Hex(mbus.rspBusAddress);
				}

				Read_OK = true;
				Rtn = true;
			}
			else
			{
				// A failed send or a missed reply fails the read. After 4 of them the device is
				// marked disconnected, and the count passing 4 ends the retry recursion in
				// Read_Current_Date.
				Nenuskaito++;
				Read_OK = false;
				if(Nenuskaito > 4)
				{
					device_connected = false;
					Write_Message_none(GetLabelStr("error", "err11"), "Error_11");
				}
			}

			return Rtn;
		}

		/// <summary>
		/// Stores the device date shown before the read and the interval from `textBoxT2`, then
		/// reads again and stores the new date, flow, power and erase credits. The first assignment
		/// must come before `Read_Current_Date`, which overwrites `textBoxData_Laikas`.
		/// </summary>
		private void Date_update()
		{
			Data_Laikas = textBoxData_Laikas.Text;
			Laikas = int.Parse("" + textBoxT2.Text);
			Read_Current_Date();
			Data_Laikas1 = textBoxData_Laikas.Text;
			ActFlow1 = textActFlow.Text;
			ActPower1 = textActPower.Text;

			Update_amicEraseTimout();
			AmicEraseCredits1 = textBoxAmic.Text;
		}
		
		/// <summary>
		/// Reads the date again. If it still equals the stored `Data_Laikas`, it only adds the
		/// `textBoxT1` step to `Laikas`. Otherwise it logs the archive date, writes SQL and Excel,
		/// optionally resets the device date, and runs the cycle check.
		/// </summary>
		private void Data_Check0(object sender, System.EventArgs e)
		{
			Read_Current_Date();
			if(textBoxData_Laikas.Text==Data_Laikas)
			{
				Laikas=Laikas+int.Parse("" + textBoxT1.Text);
			}
			else
			{
				// Resetting the counter to 1 gives the archive read its full retry budget in
				// `ReadActualValues3`.
				Nenuskaito=1;
				Read_Archive_date();
				ArchiveRead= textBoxArchive.Text;
				Sql_Click();
				CreateExcel();
				// With `checkBoxWrite` checked, the device date is left unchanged before the next
				// cycle.
				if(checkBoxWrite.Checked == false)
				{
					Set_Date_And_Time();
				}
				textBoxCicle_Check();
			}
		}

		/// <summary>
		/// Like `Data_Check0`, but it compares against `textActDateTime`, the PC time set by
		/// `buttonNow_Click`. Checking the short-timer box skips the wait branch, so every call
		/// logs results.
		/// </summary>
		private void Data_Check(object sender, System.EventArgs e)
		{
			Read_Current_Date();
			if((textBoxData_Laikas.Text==textActDateTime.Text)&&(checkBoxShortTimer.Checked == false))
			{
				Laikas=Laikas+int.Parse("" + textBoxT1.Text);
			}
			else
			{
				Nenuskaito=1;
				Read_Archive_date();
				ArchiveRead= textBoxArchive.Text;
				// When Excel_check fails the result is still logged to SQL, the test is marked
				// failed, and it restarts only when message boxes are switched off.
				if(Excel_check()==true)
				{
					Sql_Click();
					CreateExcel();
					Set_Date_And_Time();
					textBoxCicle_Check();
				}
				else
				{
					Sql_Click();
					timer_result = false;
					if(checkBoxMessageBoxOff.Checked)
					{
						buttonStart_Click(sender,e);
					}
				}
			}
		}

	}
}
