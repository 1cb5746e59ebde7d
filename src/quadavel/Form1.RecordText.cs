/*
 * Turns the current M-Bus record into display text and resets the readout boxes. GetValue formats
 * the record's data and GetName labels it. Both read the record's header and data from the shared
 * mbus object, so that object must already hold the record before either is called. Each method
 * walks a chain of header tests in which the first match wins, and it falls back to a hex dump
 * when nothing matches. ClearActualValues writes placeholder patterns into the actual-value text
 * boxes, so stale readings are not left on screen.
 */
using System;
using System.Windows.Forms;


namespace quadavel
{
	public partial class Form1 : System.Windows.Forms.Form
	{
        /// <summary>
        /// Picks a formatting rule by testing the current record's header with mbus.CheckDibVib,
        /// and converts mbus.data with the matching Bin2 helper. The tests form an else-if chain,
        /// so only the first match is used. A record that fits several patterns is therefore
        /// formatted by the earliest one, and moving a test up or down can change how records are
        /// shown.
        /// </summary>
        private string GetValue()
        {
            // Every branch of the chain below assigns result, including the final hex fallback, so
            // this empty initial value is never returned.
            string result = "";
            
            byte[] id = new byte[1];
            id[0] = mbus.vif[0];
            
            // Energy and volume are handed to GetEnergy and GetVolume. These two tests come first,
            // so they take priority over the float, date and integer rules that follow.
            if(mbus.CheckDibVib(new byte[] {0x00, 0x00}, new byte[] {0x00, 0x70}, 0xFF))
                result = GetEnergy();
            else
            if(mbus.CheckDibVib(new byte[] {0x00, 0x10}, new byte[] {0x00, 0x78}, 0xFF))
                result = GetVolume();
            else
            if(mbus.CheckDibVib(new byte[] {0x05, 0xBE, 0x40}, new byte[] {0x3F, 0xFF, 0xFF}, 0xFF))
            {
                // Shows the record as a float rounded to three decimals; for example, 21.5 becomes
                // "21.500". The decimal separator follows the current culture, because
                // string.Format is called without a format provider.
                result = string.Format("{0:0.000}", mbus.Bin2Float(mbus.data));
            }
            else
            if(mbus.CheckDibVib(new byte[] {0x05, 0xBE, 0x48}, new byte[] {0x3F, 0xFF, 0xFF}, 0xFF))
            {
                result = string.Format("{0:0.000}", mbus.Bin2Float(mbus.data));
            }
            else
            if(mbus.CheckDibVib(new byte[] {0x05, 0x5B}, new byte[] {0x0F, 0xFF}, 0xFF))
            {
                // This test and the next four share the same mask bytes and the same float
                // formatting. They differ only in the second pattern byte (0x5B, 0x5F, 0x63, 0x3E,
                // 0x2E), which are the same bytes GetName uses for temperatures, flow and power.
                result = string.Format("{0:0.000}", mbus.Bin2Float(mbus.data));
            }
            else
            if(mbus.CheckDibVib(new byte[] {0x05, 0x5F}, new byte[] {0x0F, 0xFF}, 0xFF))
            {
                result = string.Format("{0:0.000}", mbus.Bin2Float(mbus.data));
            }
            else
            if(mbus.CheckDibVib(new byte[] {0x05, 0x63}, new byte[] {0x0F, 0xFF}, 0xFF))
            {
                result = string.Format("{0:0.000}", mbus.Bin2Float(mbus.data));
            }
            else
            if(mbus.CheckDibVib(new byte[] {0x05, 0x3E}, new byte[] {0x0F, 0xFF}, 0xFF))
            {
                result = string.Format("{0:0.000}", mbus.Bin2Float(mbus.data));
            }
            else
            if(mbus.CheckDibVib(new byte[] {0x05, 0x2E}, new byte[] {0x0F, 0xFF}, 0xFF))
            {
                result = string.Format("{0:0.000}", mbus.Bin2Float(mbus.data));
            }
            else
            if(mbus.CheckDibVib(new byte[] {0x04, 0x6D}, new byte[] {0x0F, 0xFF}, 0xFF))
            { // type F 
                // Bin2DateTime output has the shape "YY-MM-DD hh:mm", the same pattern
                // ClearActualValues uses as its date placeholder.
                result = mbus.Bin2DateTime(mbus.data);
                // An all-zero date decodes to "00-01-01 00:00", and this line shows it as "0"
                // instead of a meaningless date. The similar date branch below has no such check,
                // so a zero date there is shown as decoded.
                if(result == "00-01-01 00:00")
                    result = "0";
            }
            else
            if(mbus.CheckDibVib(new byte[] {0x04, 0x80, 0x6D}, new byte[] {0x0F, 0x80, 0xFF}, 0xFF))
            { // type F 
                result = mbus.Bin2DateTime(mbus.data);
            }
            else
            if(mbus.CheckDibVib(new byte[] {0x34, 0xFD, 0x17}, new byte[] {0x3F, 0xFF, 0xFF}, 0xFF)) // Error reason
            {
                // Shown as raw hex with a "0x" prefix instead of a number, so the bytes of the
                // code stay visible.
                result = "0x" + mbus.Bin2Hex(mbus.data);
            }
            else
            if(mbus.CheckDibVib(new byte[] {0x04, 0x24}, new byte[] {0x3F, 0xFF}, 0xFF))
            { // hours (4 bytes)
                // Turns a count of seconds into hours with two decimals; for example, 5400 gives
                // 5400 / 3600.0 = 1.5, shown as "1.50". Dividing by 3600.0 rather than 3600 keeps
                // the fraction.
                result = string.Format("{0:0.00}", mbus.Bin2Int(mbus.data) / 3600.0);
            }
            else
            if(mbus.CheckDibVib(new byte[] {0x04, 0xBE, 0x50}, new byte[] {0x3F, 0xFF, 0xFF}, 0xFF))
            {
                // "{0:0}" prints the integer with no decimals, so the value is shown as stored,
                // without any scaling.
                result = string.Format("{0:0}", mbus.Bin2Int(mbus.data));
            }
            else
            if(mbus.CheckDibVib(new byte[] {0x04, 0xBE, 0x58}, new byte[] {0x3F, 0xFF, 0xFF}, 0xFF))
            {
                result = string.Format("{0:0}", mbus.Bin2Int(mbus.data));
            }
            else
            if(mbus.CurrentHeaderMatch(-1, -1, -1, 0, new byte[] {0x20}, new byte[] {0xFF})) // secs, 32-bit
            { // hours (4 bytes)
                // Uses CurrentHeaderMatch instead of CheckDibVib but applies the same
                // seconds-to-hours conversion. It is reached only when no earlier test matched,
                // for example 7200 gives "2.00".
                result = string.Format("{0:0.00}", mbus.Bin2Int(mbus.data) / 3600.0);
            }
            else
                result = "0x" + mbus.Bin2Hex(mbus.data);
            
            return result;
        }

        /// <summary>
        /// Labels the current record by testing its header with mbus.CurrentHeaderMatch in an
        /// else-if chain, where the first match wins. The order also matters here: "Volume" and the
        /// archive pulse entries are tested before the energy and temperature entries. Many entries
        /// share their byte arrays and differ only in the integer arguments. For example, Flow
        /// Temperature, Min Flow Temperature and Max Flow Temperature all pass 0x5B with mask 0xFC,
        /// and they are told apart by the fourth argument 0, 32 or 16.
        /// </summary>
        private string GetName()
        {
            string result = "";
            
            // The archive pulse entries pass empty byte arrays, so they are told apart only by the
            // third argument, 1 or 2.
            if(mbus.CurrentHeaderMatch(-1, -1, -1, 0, new byte[] {0x13}, new byte[] {0xF8}))
                result = "Volume";
            else
            if(mbus.CurrentHeaderMatch(-1, -1, 1, 0, new byte[] {}, new byte[] {}))
                result = "Archive pulse 1 input";
            else
            if(mbus.CurrentHeaderMatch(-1, -1, 2, 0, new byte[] {}, new byte[] {}))
                result = "Archive pulse 2 input";
            else
            if(mbus.CurrentHeaderMatch(-1, 0, 0, 0, new byte[] {0x83, 0x3B}, new byte[] {0xF0, 0xFF}))
                result = "Heating Energy";
            else
            if(mbus.CurrentHeaderMatch(-1, 0, 0, 0, new byte[] {0x83, 0x3C}, new byte[] {0xF0, 0xFF}))
                result = "Cooling Energy";
            else
            if(mbus.CurrentHeaderMatch(-1, -1, -1, 0, new byte[] {0x7F}, new byte[] {0xFF}))
                result = "CRC";
            else
            if(mbus.CurrentHeaderMatch(-1, 1, 0, 0, new byte[] {0x83, 0x3B}, new byte[] {0xF0, 0xFF}))
                result = "Tariff1, heating";
            else
            if(mbus.CurrentHeaderMatch(-1, 2, 0, 0, new byte[] {0x83, 0x3C}, new byte[] {0xF0, 0xFF}))
                result = "Tariff2, cooling";
            else
            if(mbus.CurrentHeaderMatch(-1, 1, 0, 0, new byte[] {0x83, 0x3C}, new byte[] {0xF0, 0xFF}))
                result = "Tariff1, cooling";
            else
            if(mbus.CurrentHeaderMatch(-1, 2, 0, 0, new byte[] {0x83, 0x3B}, new byte[] {0xF0, 0xFF}))
                result = "Tariff2, heating";
            else
            if(mbus.CurrentHeaderMatch(-1, 0, 0, 0, new byte[] {0x5B}, new byte[] {0xFC}))
                result = "Flow Temperature";
            else
            if(mbus.CurrentHeaderMatch(-1, 0, 0, 0, new byte[] {0x5F}, new byte[] {0xFC}))
                result = "Return Temperature";
            else
            if(mbus.CurrentHeaderMatch(-1, 0, 0, 0, new byte[] {0x63}, new byte[] {0xFC}))
                result = "Temperature Difference";
            else
            if(mbus.CurrentHeaderMatch(-1, 0, 0, 32, new byte[] {0x5B}, new byte[] {0xFC}))
                result = "Min Flow Temperature";
            else
            if(mbus.CurrentHeaderMatch(-1, 0, 0, 32, new byte[] {0x5F}, new byte[] {0xFC}))
                result = "Min Return Temperature";
            else
            if(mbus.CurrentHeaderMatch(-1, 0, 0, 32, new byte[] {0x63}, new byte[] {0xFC}))
                result = "Min Temperature Difference";
            else
            if(mbus.CurrentHeaderMatch(-1, 0, 0, 32, new byte[] {0xDB, 0x6D}, new byte[] {0xFC, 0xFF}))
                result = "Min Flow Temperature Date";
            else
            if(mbus.CurrentHeaderMatch(-1, 0, 0, 32, new byte[] {0xDF, 0x6D}, new byte[] {0xFC, 0xFF}))
                result = "Min Return Temperature Date";
            else
            if(mbus.CurrentHeaderMatch(-1, 0, 0, 32, new byte[] {0xE3, 0x6D}, new byte[] {0xFC, 0xFF}))
                result = "Min Temperature Difference Date";
            else
            if(mbus.CurrentHeaderMatch(-1, 0, 0, 16, new byte[] {0x5B}, new byte[] {0xFC}))
                result = "Max Flow Temperature";
            else
            if(mbus.CurrentHeaderMatch(-1, 0, 0, 16, new byte[] {0x5F}, new byte[] {0xFC}))
                result = "Max Return Temperature";
            else
            if(mbus.CurrentHeaderMatch(-1, 0, 0, 16, new byte[] {0x63}, new byte[] {0xFC}))
                result = "Max Temperature Difference";
            else
            if(mbus.CurrentHeaderMatch(-1, 0, 0, 16, new byte[] {0xDB, 0x6D}, new byte[] {0xFC, 0xFF}))
                result = "Max Flow Temperature Date";
            else
            if(mbus.CurrentHeaderMatch(-1, 0, 0, 16, new byte[] {0xDF, 0x6D}, new byte[] {0xFC, 0xFF}))
                result = "Max Return Temperature Date";
            else
            if(mbus.CurrentHeaderMatch(-1, 0, 0, 16, new byte[] {0xE3, 0x6D}, new byte[] {0xFC, 0xFF}))
                result = "Max Temperature Difference Date";
            else
            if(mbus.CurrentHeaderMatch(-1, 0, 0, 0, new byte[] {0x3E}, new byte[] {0xF8}))
                result = "Flow";
            else
            if(mbus.CurrentHeaderMatch(-1, 0, 0, 32, new byte[] {0x3E}, new byte[] {0xF8}))
                result = "Min Flow";
            else
            if(mbus.CurrentHeaderMatch(-1, 0, 0, 16, new byte[] {0x3E}, new byte[] {0xF8}))
                result = "Max Flow";
            else
            if(mbus.CurrentHeaderMatch(-1, 0, 0, 32, new byte[] {0xBE, 0x6D}, new byte[] {0xF8, 0xFF}))
                result = "Min Flow Date";
            else
            if(mbus.CurrentHeaderMatch(-1, 0, 0, 16, new byte[] {0xBE, 0x6D}, new byte[] {0xF8, 0xFF}))
                result = "Max Flow Date";
            else
                if(mbus.CurrentHeaderMatch(-1, 0, 0, 0, new byte[] {0x2E}, new byte[] {0xF8}))
                result = "Power";
            else
            if(mbus.CurrentHeaderMatch(-1, 0, 0, 32, new byte[] {0x2E}, new byte[] {0xF8}))
                result = "Min Power";
            else
            if(mbus.CurrentHeaderMatch(-1, 0, 0, 16, new byte[] {0x2E}, new byte[] {0xF8}))
                result = "Max Power";
            else
            if(mbus.CurrentHeaderMatch(-1, 0, 0, 32, new byte[] {0xAE, 0x6D}, new byte[] {0xF8, 0xFF}))
                result = "Min Power Date";
            else
            if(mbus.CurrentHeaderMatch(-1, 0, 0, 16, new byte[] {0xAE, 0x6D}, new byte[] {0xF8, 0xFF}))
                result = "Max Power Date";
            else
            if(mbus.CurrentHeaderMatch(-1, -1, -1, 48, new byte[] {0xFD, 0x17}, new byte[] {0xFF, 0xFF}))
                result = "Error Code";
            else
            if(mbus.CurrentHeaderMatch(-1, -1, -1, 48, new byte[] {0x6D}, new byte[] {0xFF}))
                result = "Error Date";
            else
            if(mbus.CurrentHeaderMatch(-1, -1, -1, 0,  new byte[] {0x20}, new byte[] {0xFF}))
                result = "Working Time";
            else
            if(mbus.CurrentHeaderMatch(-1, -1, -1, 0,  new byte[] {0x78}, new byte[] {0xFF}))
                result = "Fab. Number";           
            else
            if(mbus.CurrentHeaderMatch(-1, -1, -1, 0,  new byte[] {0xFF, 0x0C}, new byte[] {0xFF, 0xFF}))
                result = "Energy Unit Index";           
            else
            if(mbus.CurrentHeaderMatch(-1, -1, -1, 0,  new byte[] {0x24}, new byte[] {0xFF}))
                result = "Error Free Time";
            else
            if(mbus.CurrentHeaderMatch(-1, -1, -1, 0,  new byte[] {0xBE, 0x50}, new byte[] {0xFF, 0xFF}))
                result = "Duration Of Lower  (flow) Limit Exceed";
            else
            if(mbus.CurrentHeaderMatch(-1, -1, -1, 0,  new byte[] {0xBE, 0x58}, new byte[] {0xFF, 0xFF}))
                result = "Duration Of Upper  (flow) Limit Exceed";
            else
            if(mbus.CurrentHeaderMatch(-1, -1, -1, 0,  new byte[] {0xBE, 0x40}, new byte[] {0xFF, 0xFF}))
                result = "Lower Flow Limit";
            else
            if(mbus.CurrentHeaderMatch(-1, -1, -1, 0,  new byte[] {0xBE, 0x48}, new byte[] {0xFF, 0xFF}))
                result = "Upper Flow Limit";
            else
            if(mbus.CurrentHeaderMatch(-1, -1, -1, 0,  new byte[] {0x6D}, new byte[] {0xFF}))
                result = "Timestamp";
            else result = "0x" + mbus.Bin2Hex(mbus.dibvib);

            // When no entry matches, the label is the raw header bytes from mbus.dibvib in hex.
            // Unknown records therefore still show their own header instead of a blank name.
            return result;
        }

        /// <summary>
        /// Resets each actual-value text box to a placeholder that shows the expected shape of its
        /// reading. The boxes this method does not touch keep whatever text they already had.
        /// </summary>
        private void ClearActualValues()
        {
            // Counter-style readings use an eight-character "XXXXXXXX" placeholder.
            textActHeatingEn.Text = "XXXXXXXX";
            textActCoolingEn.Text = "XXXXXXXX";
            textActTariff1.Text = "XXXXXXXX";
            textActTariff2.Text = "XXXXXXXX";
            textActVolume.Text = "XXXXXXXX";
            textActPulseIn1.Text = "XXXXXXXX";
            textActPulseIn2.Text = "XXXXXXXX";
            // Date fields use "YY-MM-DD hh:mm", the layout Bin2DateTime output takes in GetValue.
            textActDateTime.Text = "YY-MM-DD hh:mm";
            textActWorkingTime.Text = "XXXXXXXX";
            textActErrorFreeTime.Text = "XXXXXXXX";
            textActErrorDateTime.Text = "YY-MM-DD hh:mm";
            textActErrorCode.Text = "XXXXXXXX";
            textActDeviceID.Text = "XXXXXXXX";
            // The address gets only two characters, fewer than the counters above it.
            textActMBusAddr.Text = "XX";
            // The temperature placeholders keep a decimal point to show where the fraction goes:
            // two digits on each side for the temperatures, a single leading digit for the
            // difference, and one decimal for flow.
            textActTemperature1.Text = "XX.XX";
            textActTemperature2.Text = "XX.XX";
            textActTempDiff.Text = "X.XX";
            textActFlow.Text = "XXXX.X";
        }
	}
}
