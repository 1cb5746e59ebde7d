/*
 * Reads a meter's current values over M-Bus into the form, and writes the form's display
 * checkboxes back to the device as a bit mask. ReadActualValues sends SND_UD with the caller's
 * subcode, requests the reply with REQ_UD2, then walks the reply's data records with
 * FindFirstDibVib and FindNextDibVib. Each record is tested against every pattern and mask pair
 * through CheckDibVib, and each match fills its text boxes. After the walk it copies the device
 * ID, bus address, manufacturer and medium from the reply into the form and the S_ fields.
 * WriteDisplayMask packs checkbox groups into a 12-byte mask, sends it with DeviceWrite, then
 * confirms it with CheckDisplayMask.
 */
using System;
using System.Windows.Forms;

namespace quadavel
{
	public partial class Form1 : Form
	{
		// Чтение фактических значений.
		private bool ReadActualValues(byte[] subcode, bool ReqMessage)
		{
			byte[] heatingEnergyPattern = null;
			byte[] heatingEnergyMask = null;
			byte[] coolingEnergyPattern = null;
			byte[] coolingEnergyMask = null;
			byte[] tariff1Pattern = null;
			byte[] tariff1Mask = null;
			byte[] tariff2Pattern = null;
			byte[] tariff2Mask = null;
			byte[] volumePattern = null;
			byte[] volumeMask = null;
			byte[] pulseIn1Pattern = null;
			byte[] pulseIn1Mask = null;
			byte[] pulseIn2Pattern = null;
			byte[] pulseIn2Mask = null;
			byte[] dateTimePattern = null;
			byte[] dateTimeMask = null;
			byte[] workingTimePattern = null;
			byte[] workingTimeMask = null;
			byte[] errorFreeTimePattern = null;
			byte[] errorFreeTimeMask = null;
			byte[] errorDateTimePattern = null;
			byte[] errorDateTimeMask = null;
			byte[] errorCodePattern = null;
			byte[] errorCodeMask = null;
			byte[] temperature1Pattern = null;
			byte[] temperatureMask = null;
			byte[] temperature2Pattern = null;
			byte[] tempDiffPattern = null;
			byte[] tempDiffMask = null;
			byte[] flowPattern = null;
			byte[] flowMask = null;
			byte[] powerPattern = null;
			byte[] powerMask = null;
			// Stays false only when SND_UD or REQ_UD2 fails. A reply with no data records still
			// returns true.
			bool result = false;
			// The failures are reported separately: a failed SND_UD gives err12, and a failed
			// REQ_UD2 gives err11.
			if(mbus.SND_UD(subcode))
			{
				if(mbus.REQ_UD2())
				{
					// When no record is found, the loop and the header copy after it are skipped,
					// so the form keeps its old values.
					if(mbus.FindFirstDibVib())
					{
						// FindFirstDibVib has already positioned the walk on the first record, so
						// a do-while handles that record before FindNextDibVib advances. The walk
						// stops when FindNextDibVib returns false. Every pattern is checked
						// against each record, so one record can fill any field it matches.
						do
						{
							// Each pattern is paired with a mask of the same length,
							// passed alongside it to CheckDibVib.
							heatingEnergyPattern = new byte[3] { 0x04, 0x80, 0x3B };
							// The mask byte 0xF0 leaves the low four bits of the second byte free.
							// Several second bytes from 0x80 to 0x8F can therefore match this one
							// pattern.
							heatingEnergyMask = new byte[3] { 0xFF, 0xF0, 0xFF };
							if(mbus.CheckDibVib(heatingEnergyPattern, heatingEnergyMask, 0))
							{
								textActHeatingEn.Text = GetValue() + " " + GetUnit();
							}
							coolingEnergyPattern = new byte[3] { 0x04, 0x80, 0x3C };
							coolingEnergyMask = new byte[3] { 0xFF, 0xF0, 0xFF };
							if(mbus.CheckDibVib(coolingEnergyPattern, coolingEnergyMask, 0))
							{
								textActCoolingEn.Text = GetValue() + " " + GetUnit();
							}
							tariff1Pattern = new byte[2] { 0x84, 0x10 };
							tariff1Mask = new byte[2] { 0xFF, 0xFF };
							if(mbus.CheckDibVib(tariff1Pattern, tariff1Mask, 0))
							{
								textActTariff1.Text = GetValue() + " " + GetUnit();
							}
							tariff2Pattern = new byte[2] { 0x84, 0x20 };
							tariff2Mask = new byte[2] { 0xFF, 0xFF };
							if(mbus.CheckDibVib(tariff2Pattern, tariff2Mask, 0))
							{
								textActTariff2.Text = GetValue() + " " + GetUnit();
							}
							volumePattern = new byte[2] { 0x04, 0x13 };
							// With mask 0xF8, any VIF from 0x10 to 0x17 is taken as volume. The
							// low three VIF bits are left to carry the scale.
							volumeMask = new byte[2] { 0xFF, 0xF8 };
							if(mbus.CheckDibVib(volumePattern, volumeMask, 0))
							{
								textActVolume.Text = GetValue() + " " + GetUnit();
							}
							pulseIn1Pattern = new byte[2] { 0x84, 0x40 };
							pulseIn1Mask = new byte[2] { 0xFF, 0xFF };
							if(mbus.CheckDibVib(pulseIn1Pattern, pulseIn1Mask, 0))
							{
								textActPulseIn1.Text = GetValue() + " " + GetUnit();
							}
							pulseIn2Pattern = new byte[3] { 0x84, 0x80, 0x40 };
							pulseIn2Mask = new byte[3] { 0xFF, 0xFF, 0xFF };
							if(mbus.CheckDibVib(pulseIn2Pattern, pulseIn2Mask, 0))
							{
								textActPulseIn2.Text = GetValue() + " " + GetUnit();
							}
							dateTimePattern = new byte[2] { 0x04, 0x6D };
							// Mask 0xFC accepts VIFs 0x6C to 0x6F under DIF 0x04.
							dateTimeMask = new byte[2] { 0xFF, 0xFC };
							if(mbus.CheckDibVib(dateTimePattern, dateTimeMask, 0))
							{
								// The same device time fills both the actual-values box and the
								// box used for the device date and time.
								textActDateTime.Text = GetValue();
								textBoxDateTimeDevice.Text = GetValue();
							}
							workingTimePattern = new byte[2] { 0x04, 0x20 };
							workingTimeMask = new byte[2] { 0xFF, 0xFC };
							if(mbus.CheckDibVib(workingTimePattern, workingTimeMask, 0))
							{
								// The last two VIF bits give the count's unit, seconds, minutes, hours
								// or days. It is shown in hours with two decimals; 7200 s becomes
								// "2.00 h" and 5400 s becomes "1.50 h".
								textActWorkingTime.Text = String.Format("{0:0.00} {1}", (mbus.Bin2Int(mbus.data) * new double[] { 1 / 3600.0, 1 / 60.0, 1, 24 }[mbus.vif[0] & 0x03]), "h");
							}
							errorFreeTimePattern = new byte[2] { 0x04, 0x24 };
							errorFreeTimeMask = new byte[2] { 0xFF, 0xFF };
							if(mbus.CheckDibVib(errorFreeTimePattern, errorFreeTimeMask, 0))
							{
								// The divisor 3600 is fixed, so the count is always treated as
								// seconds. This works because the 0xFF mask admits only VIF 0x24.
								// For example, 7200 gives "2.00 h".
								textActErrorFreeTime.Text = String.Format("{0:0.00} {1}", (mbus.Bin2Int(mbus.data) / 3600.0), "h");
							}
							// This differs from the date-time pattern above only in bits 0x30 of
							// the first byte. It is therefore a separate record, and the mask 0xFF
							// keeps the two apart.
							errorDateTimePattern = new byte[2] { 0x34, 0x6D };
							errorDateTimeMask = new byte[2] { 0xFF, 0xFF };
							if(mbus.CheckDibVib(errorDateTimePattern, errorDateTimeMask, 0))
							{
								textActErrorDateTime.Text = GetValue();
							}
							errorCodePattern = new byte[3] { 0x34, 0xFD, 0x17 };
							errorCodeMask = new byte[3] { 0xFF, 0xFF, 0xFF };
							if(mbus.CheckDibVib(errorCodePattern, errorCodeMask, 0))
							{
								textActErrorCode.Text = GetValue();
								textBoxErrorCode2.Text = GetValue();
								// Разбор байтов.
								checkBoxP_1.Checked = ((mbus.data[0] & 0x01) != 0);
								checkBoxP_2.Checked = ((mbus.data[0] & 0x02) != 0);
								checkBoxP_3.Checked = ((mbus.data[0] & 0x04) != 0);
								checkBoxP_4.Checked = ((mbus.data[0] & 0x08) != 0);
								checkBoxP_5.Checked = ((mbus.data[0] & 0x10) != 0);
								checkBoxP_6.Checked = ((mbus.data[0] & 0x20) != 0);
								checkBoxP_7.Checked = ((mbus.data[0] & 0x40) != 0);
								checkBoxP_8.Checked = ((mbus.data[0] & 0x80) != 0);
								checkBoxP_9.Checked = ((mbus.data[1] & 0x01) != 0);
								checkBoxP_10.Checked = ((mbus.data[1] & 0x02) != 0);
								checkBoxP_11.Checked = ((mbus.data[1] & 0x04) != 0);
								checkBoxP_12.Checked = ((mbus.data[1] & 0x08) != 0);
								checkBoxP_13.Checked = ((mbus.data[1] & 0x10) != 0);
								checkBoxP_14.Checked = ((mbus.data[1] & 0x20) != 0);
								checkBoxP_15.Checked = ((mbus.data[1] & 0x40) != 0);
								checkBoxP_16.Checked = ((mbus.data[1] & 0x80) != 0);
								checkBoxP_17.Checked = ((mbus.data[2] & 0x01) != 0);
								checkBoxP_18.Checked = ((mbus.data[2] & 0x02) != 0);
								checkBoxP_19.Checked = ((mbus.data[2] & 0x04) != 0);
								checkBoxP_20.Checked = ((mbus.data[2] & 0x08) != 0);
								checkBoxP_21.Checked = ((mbus.data[2] & 0x10) != 0);
								checkBoxP_22.Checked = ((mbus.data[2] & 0x20) != 0);
								checkBoxP_23.Checked = ((mbus.data[2] & 0x40) != 0);
								checkBoxP_24.Checked = ((mbus.data[2] & 0x80) != 0);
								checkBoxP_25.Checked = ((mbus.data[3] & 0x01) != 0);
								checkBoxP_26.Checked = ((mbus.data[3] & 0x02) != 0);
								checkBoxP_27.Checked = ((mbus.data[3] & 0x04) != 0);
								checkBoxP_28.Checked = ((mbus.data[3] & 0x08) != 0);
								checkBoxP_29.Checked = ((mbus.data[3] & 0x10) != 0);
								checkBoxP_30.Checked = ((mbus.data[3] & 0x20) != 0);
							}
							temperature1Pattern = new byte[2] { 0x05, 0x5B };
							// With the 0xFC mask, VIFs 0x5B to 0x5E count as the first
							// temperature. The same mask is set again below for 0x5F to 0x62, and
							// it is used once more for the difference at 0x63 to 0x66.
							temperatureMask = new byte[2] { 0xFF, 0xFC };
							if(mbus.CheckDibVib(temperature1Pattern, temperatureMask, 0))
							{
								textActTemperature1.Text = GetValue() + " " + GetUnit();
								// Each temperature is written both to the actual-values box and to
								// a second box, T1_F for the first and T2_R for the second.
								textBoxT1_F.Text = GetValue() + " " + GetUnit();
							}
							
							temperature2Pattern = new byte[2] { 0x05, 0x5F };
							temperatureMask = new byte[2] { 0xFF, 0xFC };
							if(mbus.CheckDibVib(temperature2Pattern, temperatureMask, 0))
							{
								textActTemperature2.Text = GetValue() + " " + GetUnit();
								textBoxT2_R.Text = GetValue() + " " + GetUnit();
							}
							tempDiffPattern = new byte[2] { 0x05, 0x63 };
							tempDiffMask = new byte[2] { 0xFF, 0xFC };
							if(mbus.CheckDibVib(tempDiffPattern, tempDiffMask, 0))
							{
								textActTempDiff.Text = GetValue() + " " + GetUnit();
							}
							flowPattern = new byte[2] { 0x05, 0x3E };
							// Mask 0xF8 accepts VIFs 0x38 to 0x3F as flow.
							flowMask = new byte[2] { 0xFF, 0xF8 };
							if(mbus.CheckDibVib(flowPattern, flowMask, 0))
							{
								textActFlow.Text = GetValue() + " " + GetUnit();
							}
							powerPattern = new byte[2] { 0x05, 0x2E };
							// Only VIF 0x2E under DIF 0x05 is taken as power.
							powerMask = new byte[2] { 0xFF, 0xFF };
							if(mbus.CheckDibVib(powerPattern, powerMask, 0))
							{
								textActPower.Text = GetValue() + " " + GetUnit();
							}
						}while(mbus.FindNextDibVib());
						// These run once after the walk. They read the reply's header fields, not
						// a data record, so they do not depend on which record was last matched.
						textActDeviceID.Text = mbus.Bin2Hex(mbus.rspDeviceID);
						textBoxDevID_n.Text = mbus.Bin2Hex(mbus.rspDeviceID);
						S_DeviceID = mbus.Bin2Hex(mbus.rspDeviceID);
						// The M-Bus address box is filled through Bin2uInt. The editable address
						// box and S_MBUS_ID are filled through Bin2Int.
						textActMBusAddr.Text = String.Format("{0}", mbus.Bin2uInt(mbus.rspBusAddress));
						textAddress.Text = String.Format("{0}", mbus.Bin2Int(mbus.rspBusAddress));
						S_MBUS_ID = String.Format("{0}", mbus.Bin2Int(mbus.rspBusAddress));
						textManf.Text = mbus.Bin2Hex(mbus.rspDeviceManuf);
						S_Manufacturer_ID = mbus.Bin2Hex(mbus.rspDeviceManuf);
						textMedium.Text = mbus.Bin2Hex(mbus.rspDeviceMedium);
					}
					result = true;
					// Reached only after REQ_UD2 succeeds. The err6 message is shown only when the
					// caller passes ReqMessage as true.
					if(ReqMessage) Write_Message_none(GetLabelStr("error", "err6"), "Error_06");
				}
				else Write_Message_none(GetLabelStr("error", "err11"), "Error_11");
			}
			else Write_Message_none(GetLabelStr("error", "err12"), "Error_12");
			return result;
		}
		
		/// <summary>
		/// Writes the display-selection mask to the meter and tells the user whether the write and
		/// the check after it succeeded.
		/// </summary>
		private void WriteDisplayMask()
		{
			// Each checkbox group uses its own four-byte block. Group 1 fills bytes 0 and 1 with
			// 12 bits, group 2 fills bytes 4 to 6 with 23 bits, and group 3 fills bytes 8 to 10
			// with 22 bits. Bytes 2, 3, 7 and 11 are never set. For example, checking only
			// checkBox2_9 and checkBox2_10 makes byte 5 equal 0x03.
			byte[] DisplayMask = new byte[12];
			for(int i = 0; i < DisplayMask.Length; i++) DisplayMask[i] = 0;
			// This fixed value is passed to DeviceWrite together with the mask and is the same on
			// every call.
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
			if(checkBox3_22.Checked) DisplayMask[10] |= 0x20;
			// If DeviceWrite fails, err13 is reported and no check is made. If it succeeds,
			// CheckDisplayMask decides between the success message err5 and the error err23.
			if(mbus.DeviceWrite(DisplayMask, DispayMaskData))
			{
				if(CheckDisplayMask()) Write_Message_none(GetLabelStr("error", "err5"), "Error_5");
				else Write_Message_Error(GetLabelStr("error", "err23"), "Error_23");
			}
			else Write_Message_Error(GetLabelStr("error", "err13"), "Error_13");
		}
	}

}
