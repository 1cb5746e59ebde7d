using System;
using System.Windows.Forms;

namespace quadavel
{
	public partial class Form1 : Form
	{
		// Чтение фактических значений.
		private bool ReadActualValues(byte[] subcode, bool ReqMessage)
		{
			// Sends subcode with SND_UD, requests the reply with REQ_UD2, then walks every data
			// record of the reply and fills the form. Returns true whenever REQ_UD2 succeeds, even
			// if no record is found; false only when SND_UD or REQ_UD2 fails, each with its own
			// error message.
			byte[] DIBIN = null;
			byte[] DIBRES = null;
			byte[] DIB4 = null;
			byte[] DIB5 = null;
			byte[] DIB6 = null;
			byte[] DIB7 = null;
			byte[] DIB8 = null;
			byte[] DIBMASK = null;
			byte[] DIB10 = null;
			byte[] DIB11 = null;
			byte[] DIB12 = null;
			byte[] DIB13 = null;
			byte[] DIB15 = null;
			byte[] DIB16 = null;
			byte[] DIB20 = null;
			byte[] DIB21 = null;
			byte[] DIB22 = null;
			byte[] DIB23 = null;
			byte[] DIB24 = null;
			byte[] DIB25 = null;
			byte[] DIB26 = null;
			byte[] DIB27 = null;
			byte[] DIB28 = null;
			byte[] DIB30 = null;
			byte[] DIBIN1 = null;
			byte[] DIB1 = null;
			byte[] DIB = null;
			byte[] VIBIN8 = null;
			byte[] VIBIN9 = null;
			byte[] DIBIN11 = null;
			byte[] DIBIN12 = null;
			byte[] DIBIN13 = null;
			byte[] DIBIN14 = null;
			bool result = false;
			// The order matters: the reply is requested only after SND_UD succeeds, so a failed
			// send never reaches REQ_UD2.
			if(mbus.SND_UD(subcode))
			{
				if(mbus.REQ_UD2())
				{
					if(mbus.FindFirstDibVib())
					{
						// Every pattern below is tested against each record in turn, so if several
						// records match one pattern, the last match wins the text box.
						do
						{
							// Each pattern is paired with a second array of the same length,
							// passed alongside it to CheckDibVib.
							DIBIN = new byte[3] { 0x04, 0x80, 0x3B };
							DIBRES = new byte[3] { 0xFF, 0xF0, 0xFF };
							if(mbus.CheckDibVib(DIBIN, DIBRES, 0))
							{
								textActHeatingEn.Text = GetValue() + " " + GetUnit();
							}
							DIB4 = new byte[3] { 0x04, 0x80, 0x3C };
							DIB5 = new byte[3] { 0xFF, 0xF0, 0xFF };
							if(mbus.CheckDibVib(DIB4, DIB5, 0))
							{
								textActCoolingEn.Text = GetValue() + " " + GetUnit();
							}
							DIB6 = new byte[2] { 0x84, 0x10 };
							DIB7 = new byte[2] { 0xFF, 0xFF };
							if(mbus.CheckDibVib(DIB6, DIB7, 0))
							{
								textActTariff1.Text = GetValue() + " " + GetUnit();
							}
							DIB8 = new byte[2] { 0x84, 0x20 };
							DIBMASK = new byte[2] { 0xFF, 0xFF };
							if(mbus.CheckDibVib(DIB8, DIBMASK, 0))
							{
								textActTariff2.Text = GetValue() + " " + GetUnit();
							}
							DIB10 = new byte[2] { 0x04, 0x13 };
							DIB11 = new byte[2] { 0xFF, 0xF8 };
							if(mbus.CheckDibVib(DIB10, DIB11, 0))
							{
								textActVolume.Text = GetValue() + " " + GetUnit();
							}
							DIB12 = new byte[2] { 0x84, 0x40 };
							DIB13 = new byte[2] { 0xFF, 0xFF };
							if(mbus.CheckDibVib(DIB12, DIB13, 0))
							{
								textActPulseIn1.Text = GetValue() + " " + GetUnit();
							}
							DIB15 = new byte[3] { 0x84, 0x80, 0x40 };
							DIB16 = new byte[3] { 0xFF, 0xFF, 0xFF };
							if(mbus.CheckDibVib(DIB15, DIB16, 0))
							{
								textActPulseIn2.Text = GetValue() + " " + GetUnit();
							}
							DIB20 = new byte[2] { 0x04, 0x6D };
							DIB21 = new byte[2] { 0xFF, 0xFC };
							if(mbus.CheckDibVib(DIB20, DIB21, 0))
							{
								// Date fields take GetValue alone, with no unit appended.
								textActDateTime.Text = GetValue();
								textBoxDateTimeDevice.Text = GetValue();
							}
							DIB22 = new byte[2] { 0x04, 0x20 };
							DIB23 = new byte[2] { 0xFF, 0xFC };
							if(mbus.CheckDibVib(DIB22, DIB23, 0))
							{
								// The last two VIF bits give the count's unit, seconds, minutes, hours
								// or days. It is shown in hours with two decimals; 7200 s becomes
								// "2.00 h" and 5400 s becomes "1.50 h".
								textActWorkingTime.Text = String.Format("{0:0.00} {1}", (mbus.Bin2Int(mbus.data) * new double[] { 1 / 3600.0, 1 / 60.0, 1, 24 }[mbus.vif[0] & 0x03]), "h");
							}
							DIB24 = new byte[2] { 0x04, 0x24 };
							DIB25 = new byte[2] { 0xFF, 0xFF };
							if(mbus.CheckDibVib(DIB24, DIB25, 0))
							{
								textActErrorFreeTime.Text = String.Format("{0:0.00} {1}", (mbus.Bin2Int(mbus.data) / 3600.0), "h");
							}
							DIB26 = new byte[2] { 0x34, 0x6D };
							DIB27 = new byte[2] { 0xFF, 0xFF };
							if(mbus.CheckDibVib(DIB26, DIB27, 0))
							{
								textActErrorDateTime.Text = GetValue();
							}
							DIB28 = new byte[3] { 0x34, 0xFD, 0x17 };
							DIB30 = new byte[3] { 0xFF, 0xFF, 0xFF };
							if(mbus.CheckDibVib(DIB28, DIB30, 0))
							{
								textActErrorCode.Text = GetValue();
								textBoxErrorCode2.Text = GetValue();
								// Разбор байтов.
								checkBoxP_1.Checked = ((mbus.data[0] & 0x01) != 0) ? true : false;
								checkBoxP_2.Checked = ((mbus.data[0] & 0x02) != 0) ? true : false;
								checkBoxP_3.Checked = ((mbus.data[0] & 0x04) != 0) ? true : false;
								checkBoxP_4.Checked = ((mbus.data[0] & 0x08) != 0) ? true : false;
								checkBoxP_5.Checked = ((mbus.data[0] & 0x10) != 0) ? true : false;
								checkBoxP_6.Checked = ((mbus.data[0] & 0x20) != 0) ? true : false;
								checkBoxP_7.Checked = ((mbus.data[0] & 0x40) != 0) ? true : false;
								checkBoxP_8.Checked = ((mbus.data[0] & 0x80) != 0) ? true : false;
								checkBoxP_9.Checked = ((mbus.data[1] & 0x01) != 0) ? true : false;
								checkBoxP_10.Checked = ((mbus.data[1] & 0x02) != 0) ? true : false;
								checkBoxP_11.Checked = ((mbus.data[1] & 0x04) != 0) ? true : false;
								checkBoxP_12.Checked = ((mbus.data[1] & 0x08) != 0) ? true : false;
								checkBoxP_13.Checked = ((mbus.data[1] & 0x10) != 0) ? true : false;
								checkBoxP_14.Checked = ((mbus.data[1] & 0x20) != 0) ? true : false;
								checkBoxP_15.Checked = ((mbus.data[1] & 0x40) != 0) ? true : false;
								checkBoxP_16.Checked = ((mbus.data[1] & 0x80) != 0) ? true : false;
								checkBoxP_17.Checked = ((mbus.data[2] & 0x01) != 0) ? true : false;
								checkBoxP_18.Checked = ((mbus.data[2] & 0x02) != 0) ? true : false;
								checkBoxP_19.Checked = ((mbus.data[2] & 0x04) != 0) ? true : false;
								checkBoxP_20.Checked = ((mbus.data[2] & 0x08) != 0) ? true : false;
								checkBoxP_21.Checked = ((mbus.data[2] & 0x10) != 0) ? true : false;
								checkBoxP_22.Checked = ((mbus.data[2] & 0x20) != 0) ? true : false;
								checkBoxP_23.Checked = ((mbus.data[2] & 0x40) != 0) ? true : false;
								checkBoxP_24.Checked = ((mbus.data[2] & 0x80) != 0) ? true : false;
								checkBoxP_25.Checked = ((mbus.data[3] & 0x01) != 0) ? true : false;
								checkBoxP_26.Checked = ((mbus.data[3] & 0x02) != 0) ? true : false;
								checkBoxP_27.Checked = ((mbus.data[3] & 0x04) != 0) ? true : false;
								checkBoxP_28.Checked = ((mbus.data[3] & 0x08) != 0) ? true : false;
								checkBoxP_29.Checked = ((mbus.data[3] & 0x10) != 0) ? true : false;
								checkBoxP_30.Checked = ((mbus.data[3] & 0x20) != 0) ? true : false;
							}
							DIBIN1 = new byte[2] { 0x05, 0x5B };
							DIB1 = new byte[2] { 0xFF, 0xFC };
							if(mbus.CheckDibVib(DIBIN1, DIB1, 0))
							{
								textActTemperature1.Text = GetValue() + " " + GetUnit();
								textBoxT1_F.Text = GetValue() + " " + GetUnit();
							}
							
							DIB = new byte[2] { 0x05, 0x5F };
							DIB1 = new byte[2] { 0xFF, 0xFC };
							if(mbus.CheckDibVib(DIB, DIB1, 0))
							{
								textActTemperature2.Text = GetValue() + " " + GetUnit();
								textBoxT2_R.Text = GetValue() + " " + GetUnit();
							}
							VIBIN8 = new byte[2] { 0x05, 0x63 };
							VIBIN9 = new byte[2] { 0xFF, 0xFC };
							if(mbus.CheckDibVib(VIBIN8, VIBIN9, 0))
							{
								textActTempDiff.Text = GetValue() + " " + GetUnit();
							}
							DIBIN11 = new byte[2] { 0x05, 0x3E };
							DIBIN12 = new byte[2] { 0xFF, 0xF8 };
							if(mbus.CheckDibVib(DIBIN11, DIBIN12, 0))
							{
								textActFlow.Text = GetValue() + " " + GetUnit();
							}
							DIBIN13 = new byte[2] { 0x05, 0x2E };
							DIBIN14 = new byte[2] { 0xFF, 0xFF };
							if(mbus.CheckDibVib(DIBIN13, DIBIN14, 0))
							{
								textActPower.Text = GetValue() + " " + GetUnit();
							}
						}while(mbus.FindNextDibVib());
						// Header fields come from the reply after the loop. They are set only when
						// at least one record was found, and they are not cleared otherwise.
						textActDeviceID.Text = mbus.Bin2Hex(mbus.rspDeviceID);
						textBoxDevID_n.Text = mbus.Bin2Hex(mbus.rspDeviceID);
						S_DeviceID = mbus.Bin2Hex(mbus.rspDeviceID);
						textActMBusAddr.Text = String.Format("{0}", mbus.Bin2uInt(mbus.rspBusAddress));
						textAddress.Text = String.Format("{0}", mbus.Bin2Int(mbus.rspBusAddress));
						S_MBUS_ID = String.Format("{0}", mbus.Bin2Int(mbus.rspBusAddress));
						textManf.Text = mbus.Bin2Hex(mbus.rspDeviceManuf);
						S_Manufacturer_ID = mbus.Bin2Hex(mbus.rspDeviceManuf);
						textMedium.Text = mbus.Bin2Hex(mbus.rspDeviceMedium);
					}
					// result is set after the header block, so a reply with no records still
					// counts as success.
					result = true;
					if(ReqMessage) Write_Message_none(GetLabelStr("error", "err6"), "Error_06");
				}
				else Write_Message_none(GetLabelStr("error", "err11"), "Error_11");
			}
			else Write_Message_none(GetLabelStr("error", "err12"), "Error_12");
			return result;
		}
		
		/// <summary>
		/// Builds a 12-byte screen mask from the three checkbox groups, writes it with DeviceWrite,
		/// then checks it with CheckDisplayMask.
		/// </summary>
		private void WriteDisplayMask()
		{
			// Layout: group 1 uses bytes 0 and 1, group 2 bytes 4 to 6, and group 3 bytes 8 to 10.
			// Bytes 2, 3, 7 and 11 stay zero. Checking only checkBox1_1 and checkBox2_1 gives 01
			// 00 00 00 01 00 00 00 00 00 00 00.
			byte[] DisplayMask = new byte[12];
			for(int i = 0; i < DisplayMask.Length; i++) DisplayMask[i] = 0;
			// This fixed block is passed with the mask on every write, whatever boxes are checked.
			byte[] DispayMaskData = mbus.Hex2Bin("000010C0");
			if(checkBox1_1.Checked)	DisplayMask[0] |= 0x01;
			if(checkBox1_2.Checked)	DisplayMask[0] |= 0x02;
			if(checkBox1_3.Checked)	DisplayMask[0] |= 0x04;
			if(checkBox1_4.Checked)	DisplayMask[0] |= 0x08;
			if(checkBox1_5.Checked)	DisplayMask[0] |= 0x10;
			if(checkBox1_6.Checked)	DisplayMask[0] |= 0x20;
			if(checkBox1_7.Checked)	DisplayMask[0] |= 0x40;
			if(checkBox1_8.Checked)	DisplayMask[0] |= 0x80;
			if(checkBox1_9.Checked)	DisplayMask[1] |= 0x01;
			if(checkBox1_10.Checked) DisplayMask[1] |= 0x02;
			if(checkBox1_11.Checked) DisplayMask[1] |= 0x04;
			// Group 1 ends at bit 3 of byte 1, so the upper four bits of byte 1 are always zero.
			if(checkBox1_12.Checked) DisplayMask[1] |= 0x08;
			if(checkBox2_1.Checked) DisplayMask[4] |= 0x01;
			if(checkBox2_2.Checked) DisplayMask[4] |= 0x02;
			if(checkBox2_3.Checked) DisplayMask[4] |= 0x04;
			if(checkBox2_4.Checked) DisplayMask[4] |= 0x08;
			if(checkBox2_5.Checked) DisplayMask[4] |= 0x10;
			if(checkBox2_6.Checked) DisplayMask[4] |= 0x20;
			if(checkBox2_7.Checked) DisplayMask[4] |= 0x40;
			if(checkBox2_8.Checked) DisplayMask[4] |= 0x80;
			if(checkBox2_9.Checked) DisplayMask[5] |= 0x01;
			if(checkBox2_10.Checked) DisplayMask[5] |= 0x02;
			if(checkBox2_11.Checked) DisplayMask[5] |= 0x04;
			if(checkBox2_12.Checked) DisplayMask[5] |= 0x08;
			if(checkBox2_13.Checked) DisplayMask[5] |= 0x10;
			if(checkBox2_14.Checked) DisplayMask[5] |= 0x20;
			if(checkBox2_15.Checked) DisplayMask[5] |= 0x40;
			if(checkBox2_16.Checked) DisplayMask[5] |= 0x80;
			if(checkBox2_17.Checked) DisplayMask[6] |= 0x01;
			if(checkBox2_18.Checked) DisplayMask[6] |= 0x02;
			if(checkBox2_19.Checked) DisplayMask[6] |= 0x04;
			if(checkBox2_20.Checked) DisplayMask[6] |= 0x08;
			if(checkBox2_21.Checked) DisplayMask[6] |= 0x10;
			if(checkBox2_22.Checked) DisplayMask[6] |= 0x20;
			// Group 2 stops at bit 6 of byte 6, so bit 7 of byte 6 is always zero.
			if(checkBox2_23.Checked) DisplayMask[6] |= 0x40;
			if(checkBox3_1.Checked) DisplayMask[8] |= 0x01;
			if(checkBox3_2.Checked) DisplayMask[8] |= 0x02;
			if(checkBox3_3.Checked) DisplayMask[8] |= 0x04;
			if(checkBox3_4.Checked) DisplayMask[8] |= 0x08;
			if(checkBox3_5.Checked) DisplayMask[8] |= 0x10;
			if(checkBox3_6.Checked) DisplayMask[8] |= 0x20;
			if(checkBox3_7.Checked) DisplayMask[8] |= 0x40;
			if(checkBox3_8.Checked) DisplayMask[8] |= 0x80;
			if(checkBox3_9.Checked) DisplayMask[9] |= 0x01;
			if(checkBox3_10.Checked) DisplayMask[9] |= 0x02;
			if(checkBox3_11.Checked) DisplayMask[9] |= 0x04;
			if(checkBox3_12.Checked) DisplayMask[9] |= 0x08;
			if(checkBox3_13.Checked) DisplayMask[9] |= 0x10;
			if(checkBox3_14.Checked) DisplayMask[9] |= 0x20;
			if(checkBox3_15.Checked) DisplayMask[9] |= 0x40;
			if(checkBox3_16.Checked) DisplayMask[9] |= 0x80;
			if(checkBox3_17.Checked) DisplayMask[10] |= 0x01;
			if(checkBox3_18.Checked) DisplayMask[10] |= 0x02;
			if(checkBox3_19.Checked) DisplayMask[10] |= 0x04;
			if(checkBox3_20.Checked) DisplayMask[10] |= 0x08;
			if(checkBox3_21.Checked) DisplayMask[10] |= 0x10;
			// Group 3 stops at bit 5 of byte 10, so bits 6 and 7 of byte 10 are always zero.
			if(checkBox3_22.Checked) DisplayMask[10] |= 0x20;
			// The success message needs both the write and CheckDisplayMask to pass. A write that
			// goes through but fails the check reports err23, not err13.
			if(mbus.DeviceWrite(DisplayMask, DispayMaskData))
			{
				if(CheckDisplayMask()) Write_Message_none(GetLabelStr("error", "err5"), "Error_5");
				else Write_Message_Error(GetLabelStr("error", "err23"), "Error_23");
			}
			else Write_Message_Error(GetLabelStr("error", "err13"), "Error_13");
		}
	}

}
