/*
 * Reads and writes device settings for a Windows Forms tool through a shared mbus object, and
 * turns the device's replies into control states. Reads follow one pattern: DeviceCheck gates the
 * work, DeviceRead sends a request, GetManData takes the reply, and only then is mbus.data picked
 * up, so each block needs that order. ReadDisplayMask decodes two register blocks into three
 * groups of checkboxes, and WriteManufacturer sends two prepared byte arrays to configured
 * addresses. button3_Click starts a read that depends on the selected tab, and
 * buttonSetBusAddress_Click sends a new bus address and updates mbus.A_field. GetDIB, ArrayAppend
 * and NOWA_FORMAT are helpers for building frames and formatting values.
 */
using System;
using System.Windows.Forms;


namespace quadavel
{
    // Start of the action class
    public partial class Form1 : Form
    {
        #region tabPage2 Display masks
        #endregion

        #region ReadDisplayMask
        // ------------------------------------------------------------------
        private void ReadDisplayMask()
        {
            // Holds the block read from address 000010C0. In the decoding below, its bits only
            // affect which boxes are checked.
            byte[] CurDisplayData_dsp = null;
            // Holds the block read from address 000010A8. Its bits both check boxes and lock them,
            // because a box whose bit is set here is disabled.
            byte[] CurDisplayData_dsp_q = null;

            // Length sent with every DeviceRead in this method. Both blocks use the same value,
            // 0x0C.
            byte[] readLength = null;

            byte[] address = null;
            // Success is collected with the non-short-circuit & operator, so each DeviceRead and
            // GetManData below still runs after an earlier step has failed.
            bool is_ok = true;

            // When DeviceCheck returns false, nothing is read and no message is shown here.
            if (DeviceCheck())
            {
                readLength = mbus.Hex2Bin("0C");

                // This is the first address. The second is assigned only after this block's reply
                // has been taken from mbus.data.
                address = mbus.Hex2Bin("000010C0");
                // is_ok is still true at this point, so this branch is always entered once
                // DeviceCheck passes.
                if (is_ok)
                {

                    is_ok = is_ok & mbus.DeviceRead(address, readLength);
                    is_ok = is_ok & mbus.GetManData();
                    // The reply is taken from mbus.data right after GetManData and before the next
                    // DeviceRead, because the same field is read again below for the second block.
                    CurDisplayData_dsp = mbus.data;

                    address = mbus.Hex2Bin("000010A8");
                    is_ok = is_ok & mbus.DeviceRead(address, readLength);
                    is_ok = is_ok & mbus.GetManData();
                    CurDisplayData_dsp_q = mbus.data;

                    // The 000010A8 block is requested a third time. Only the outcome of this
                    // request and the GetManData after it decides whether the checkboxes are
                    // updated and which message is shown. The is_ok value from the earlier steps
                    // does not enter into this decision.
                    if (mbus.DeviceRead(address, readLength))
                    {
                        // Each checkbox is checked when its bit is set in either block, and
                        // enabled only when that bit is clear in the 000010A8 block. Bytes 0 and 1
                        // feed the twelve group-1 boxes: all eight bits of byte 0, then bits 0x01
                        // to 0x08 of byte 1. Bytes 4 to 6 feed the twenty-three group-2 boxes, and
                        // bytes 8 to 10 feed the twenty-two group-3 boxes. Bytes 2, 3, 7 and 11
                        // are not looked at. Both blocks must hold at least 11 bytes, or the
                        // indexing throws IndexOutOfRangeException.
                        if (mbus.GetManData())
                        {
                            // Check box 1.1    //- standard + Q0 size
                            checkBox1_1.Checked = ((CurDisplayData_dsp[0] & 0x01) != 0 || (CurDisplayData_dsp_q[0] & 0x01) != 0);
                            // Check box 1.2    //- standard + Q0 direction
                            checkBox1_2.Checked = ((CurDisplayData_dsp[0] & 0x02) != 0 || (CurDisplayData_dsp_q[0] & 0x02) != 0);
                            // Check box 1.3    //- standard + Q0 - %
                            checkBox1_3.Checked = ((CurDisplayData_dsp[0] & 0x04) != 0 || (CurDisplayData_dsp_q[0] & 0x04) != 0);
                            // Check box 1.4    //- standard + E12
                            checkBox1_4.Checked = ((CurDisplayData_dsp[0] & 0x08) != 0 || (CurDisplayData_dsp_q[0] & 0x08) != 0);
                            // Check box 1.5    //- standard + VO
                            checkBox1_5.Checked = ((CurDisplayData_dsp[0] & 0x10) != 0 || (CurDisplayData_dsp_q[0] & 0x10) != 0);
                            // Check box 1.6    //- standard + VO1
                            checkBox1_6.Checked = ((CurDisplayData_dsp[0] & 0x20) != 0 || (CurDisplayData_dsp_q[0] & 0x20) != 0);
                            // Check box 1.7    //- standard + VO1-VO2
                            checkBox1_7.Checked = ((CurDisplayData_dsp[0] & 0x40) != 0 || (CurDisplayData_dsp_q[0] & 0x40) != 0);
                            // Check box 1.8    //- standard + V3
                            checkBox1_8.Checked = ((CurDisplayData_dsp[0] & 0x80) != 0 || (CurDisplayData_dsp_q[0] & 0x80) != 0);

                            // Check box 1.9    //- standard + NA1
                            checkBox1_9.Checked = ((CurDisplayData_dsp[1] & 0x01) != 0 || (CurDisplayData_dsp_q[1] & 0x01) != 0);
                            // Check box 1.10   //- standard + NA2
                            checkBox1_10.Checked = ((CurDisplayData_dsp[1] & 0x02) != 0 || (CurDisplayData_dsp_q[1] & 0x02) != 0);
                            // Check box 1.11   //- standard + NA3
                            checkBox1_11.Checked = ((CurDisplayData_dsp[1] & 0x04) != 0 || (CurDisplayData_dsp_q[1] & 0x04) != 0);
                            // Check box 1.12   //- standard + NA4
                            checkBox1_12.Checked = ((CurDisplayData_dsp[1] & 0x08) != 0 || (CurDisplayData_dsp_q[1] & 0x08) != 0);

                            // Check box 2.1    //- special + Q0 size
                            checkBox2_1.Checked = ((CurDisplayData_dsp[4] & 0x01) != 0 || (CurDisplayData_dsp_q[4] & 0x01) != 0);
                            // Check box 2.2    //- special + Q0 direction
                            checkBox2_2.Checked = ((CurDisplayData_dsp[4] & 0x02) != 0 || (CurDisplayData_dsp_q[4] & 0x02) != 0);
                            // Check box 2.3    //- special + Q0 - %
                            checkBox2_3.Checked = ((CurDisplayData_dsp[4] & 0x04) != 0 || (CurDisplayData_dsp_q[4] & 0x04) != 0);
                            // Check box 2.4    //- special + E12
                            checkBox2_4.Checked = ((CurDisplayData_dsp[4] & 0x08) != 0 || (CurDisplayData_dsp_q[4] & 0x08) != 0);
                            // Check box 2.5    //- special + VO
                            checkBox2_5.Checked = ((CurDisplayData_dsp[4] & 0x10) != 0 || (CurDisplayData_dsp_q[4] & 0x10) != 0);
                            // Check box 2.6    //- special + VO1
                            checkBox2_6.Checked = ((CurDisplayData_dsp[4] & 0x20) != 0 || (CurDisplayData_dsp_q[4] & 0x20) != 0);
                            // Check box 2.7    //- special + VO1-VO2
                            checkBox2_7.Checked = ((CurDisplayData_dsp[4] & 0x40) != 0 || (CurDisplayData_dsp_q[4] & 0x40) != 0);
                            // Check box 2.8    //- special + V3
                            checkBox2_8.Checked = ((CurDisplayData_dsp[4] & 0x80) != 0 || (CurDisplayData_dsp_q[4] & 0x80) != 0);

                            // Check box 2.9    //- special + NA1
                            checkBox2_9.Checked = ((CurDisplayData_dsp[5] & 0x01) != 0 || (CurDisplayData_dsp_q[5] & 0x01) != 0);
                            // Check box 2.10    //- special + NA2
                            checkBox2_10.Checked = ((CurDisplayData_dsp[5] & 0x02) != 0 || (CurDisplayData_dsp_q[5] & 0x02) != 0);
                            // Check box 2.11    //- special + NA3
                            checkBox2_11.Checked = ((CurDisplayData_dsp[5] & 0x04) != 0 || (CurDisplayData_dsp_q[5] & 0x04) != 0);
                            // Check box 2.12   //- special + NA4
                            checkBox2_12.Checked = ((CurDisplayData_dsp[5] & 0x08) != 0 || (CurDisplayData_dsp_q[5] & 0x08) != 0);

                            // Check box 2.13   //- special + VS1
                            checkBox2_13.Checked = ((CurDisplayData_dsp[5] & 0x10) != 0 || (CurDisplayData_dsp_q[5] & 0x10) != 0);
                            // Check box 2.14    //- special + VS1-VS2
                            checkBox2_14.Checked = ((CurDisplayData_dsp[5] & 0x20) != 0 || (CurDisplayData_dsp_q[5] & 0x20) != 0);
                            // Check box 2.15    //- special + Qa
                            checkBox2_15.Checked = ((CurDisplayData_dsp[5] & 0x40) != 0 || (CurDisplayData_dsp_q[5] & 0x40) != 0);
                            // Check box 2.16    //- special + Qp
                            checkBox2_16.Checked = ((CurDisplayData_dsp[5] & 0x80) != 0 || (CurDisplayData_dsp_q[5] & 0x80) != 0);

                            // Check box 2.17    //- special + VA1
                            checkBox2_17.Checked = ((CurDisplayData_dsp[6] & 0x01) != 0 || (CurDisplayData_dsp_q[6] & 0x01) != 0);
                            // Check box 2.18    //- special + VA1-VA2
                            checkBox2_18.Checked = ((CurDisplayData_dsp[6] & 0x02) != 0 || (CurDisplayData_dsp_q[6] & 0x02) != 0);
                            // Check box 2.19    //- special + VP1
                            checkBox2_19.Checked = ((CurDisplayData_dsp[6] & 0x04) != 0 || (CurDisplayData_dsp_q[6] & 0x04) != 0);
                            // Check box 2.20    //- special + VP1-VP2
                            checkBox2_20.Checked = ((CurDisplayData_dsp[6] & 0x08) != 0 || (CurDisplayData_dsp_q[6] & 0x08) != 0);
                            // Check box 2.21    //- special + NA5
                            checkBox2_21.Checked = ((CurDisplayData_dsp[6] & 0x10) != 0 || (CurDisplayData_dsp_q[6] & 0x10) != 0);
                            // Check box 2.22    //- special + NA6
                            checkBox2_22.Checked = ((CurDisplayData_dsp[6] & 0x20) != 0 || (CurDisplayData_dsp_q[6] & 0x20) != 0);
                            // Check box 2.23    //- special + NA7
                            checkBox2_23.Checked = ((CurDisplayData_dsp[6] & 0x40) != 0 || (CurDisplayData_dsp_q[6] & 0x40) != 0);


                            // Check box 3.1    //- service + NA1
                            checkBox3_1.Checked = ((CurDisplayData_dsp[8] & 0x01) != 0 || (CurDisplayData_dsp_q[8] & 0x01) != 0);
                            // Check box 3.2    //- service + NA2
                            checkBox3_2.Checked = ((CurDisplayData_dsp[8] & 0x02) != 0 || (CurDisplayData_dsp_q[8] & 0x02) != 0);
                            // Check box 3.3    //- service + NA3
                            checkBox3_3.Checked = ((CurDisplayData_dsp[8] & 0x04) != 0 || (CurDisplayData_dsp_q[8] & 0x04) != 0);
                            // Check box 3.4    //- service + NA4
                            checkBox3_4.Checked = ((CurDisplayData_dsp[8] & 0x08) != 0 || (CurDisplayData_dsp_q[8] & 0x08) != 0);
                            // Check box 3.5    //- service + VS1
                            checkBox3_5.Checked = ((CurDisplayData_dsp[8] & 0x10) != 0 || (CurDisplayData_dsp_q[8] & 0x10) != 0);
                            // Check box 3.6    //- service + VS1-VS2
                            checkBox3_6.Checked = ((CurDisplayData_dsp[8] & 0x20) != 0 || (CurDisplayData_dsp_q[8] & 0x20) != 0);
                            // Check box 3.7    //- service + Qa
                            checkBox3_7.Checked = ((CurDisplayData_dsp[8] & 0x40) != 0 || (CurDisplayData_dsp_q[8] & 0x40) != 0);
                            // Check box 3.8    //- service + Qp
                            checkBox3_8.Checked = ((CurDisplayData_dsp[8] & 0x80) != 0 || (CurDisplayData_dsp_q[8] & 0x80) != 0);

                            // Check box 3.9    //- service + VA1
                            checkBox3_9.Checked = ((CurDisplayData_dsp[9] & 0x01) != 0 || (CurDisplayData_dsp_q[9] & 0x01) != 0);
                            // Check box 3.10    //- service + VA1-VA2
                            checkBox3_10.Checked = ((CurDisplayData_dsp[9] & 0x02) != 0 || (CurDisplayData_dsp_q[9] & 0x02) != 0);
                            // Check box 3.11    //- service + VP1
                            checkBox3_11.Checked = ((CurDisplayData_dsp[9] & 0x04) != 0 || (CurDisplayData_dsp_q[9] & 0x04) != 0);
                            // Check box 3.12    //- service + VP1-VP2
                            checkBox3_12.Checked = ((CurDisplayData_dsp[9] & 0x08) != 0 || (CurDisplayData_dsp_q[9] & 0x08) != 0);
                            // Check box 3.13    //- service + NA5
                            checkBox3_13.Checked = ((CurDisplayData_dsp[9] & 0x10) != 0 || (CurDisplayData_dsp_q[9] & 0x10) != 0);
                            // Check box 3.14    //- service + NA6
                            checkBox3_14.Checked = ((CurDisplayData_dsp[9] & 0x20) != 0 || (CurDisplayData_dsp_q[9] & 0x20) != 0);
                            // Check box 3.15    //- service + NA7
                            checkBox3_15.Checked = ((CurDisplayData_dsp[9] & 0x40) != 0 || (CurDisplayData_dsp_q[9] & 0x40) != 0);
                            // Check box 3.16   //- service + VO1F
                            checkBox3_16.Checked = ((CurDisplayData_dsp[9] & 0x80) != 0 || (CurDisplayData_dsp_q[9] & 0x80) != 0);

                            // Check box 3.17    //- service + VO2F
                            checkBox3_17.Checked = ((CurDisplayData_dsp[10] & 0x01) != 0 || (CurDisplayData_dsp_q[10] & 0x01) != 0);
                            // Check box 3.18    //- service + VO4F
                            checkBox3_18.Checked = ((CurDisplayData_dsp[10] & 0x02) != 0 || (CurDisplayData_dsp_q[10] & 0x02) != 0);
                            // Check box 3.19    //- service + NA8
                            checkBox3_19.Checked = ((CurDisplayData_dsp[10] & 0x04) != 0 || (CurDisplayData_dsp_q[10] & 0x04) != 0);
                            // Check box 3.20    //- service + NA9
                            checkBox3_20.Checked = ((CurDisplayData_dsp[10] & 0x08) != 0 || (CurDisplayData_dsp_q[10] & 0x08) != 0);
                            // Check box 3.21    //- service + NA10
                            checkBox3_21.Checked = ((CurDisplayData_dsp[10] & 0x10) != 0 || (CurDisplayData_dsp_q[10] & 0x10) != 0);
                            // Check box 3.22    //- service + NA11
                            checkBox3_22.Checked = ((CurDisplayData_dsp[10] & 0x20) != 0 || (CurDisplayData_dsp_q[10] & 0x20) != 0);

                            // Limit setting    
                            // Check box 1.1    //- standard + Q0 size
                            checkBox1_1.Enabled = ((CurDisplayData_dsp_q[0] & 0x01) == 0);
                            // Check box 1.2    //- standard + Q0 direction
                            checkBox1_2.Enabled = ((CurDisplayData_dsp_q[0] & 0x02) == 0);
                            // Check box 1.3    //- standard + Q0 - %
                            checkBox1_3.Enabled = ((CurDisplayData_dsp_q[0] & 0x04) == 0);
                            // Check box 1.4    //- standard + E12
                            checkBox1_4.Enabled = ((CurDisplayData_dsp_q[0] & 0x08) == 0);
                            // Check box 1.5    //- standard + VO
                            checkBox1_5.Enabled = ((CurDisplayData_dsp_q[0] & 0x10) == 0);
                            // Check box 1.6    //- standard + VO1
                            checkBox1_6.Enabled = ((CurDisplayData_dsp_q[0] & 0x20) == 0);
                            // Check box 1.7    //- standard + VO1-VO2
                            checkBox1_7.Enabled = ((CurDisplayData_dsp_q[0] & 0x40) == 0);
                            // Check box 1.8    //- standard + V3
                            checkBox1_8.Enabled = ((CurDisplayData_dsp_q[0] & 0x80) == 0);

                            // Check box 1.9    //- standard + NA1
                            checkBox1_9.Enabled = ((CurDisplayData_dsp_q[1] & 0x01) == 0);
                            // Check box 1.10   //- standard + NA2
                            checkBox1_10.Enabled = ((CurDisplayData_dsp_q[1] & 0x02) == 0);
                            // Check box 1.11   //- standard + NA3
                            checkBox1_11.Enabled = ((CurDisplayData_dsp_q[1] & 0x04) == 0);
                            // Check box 1.12   //- standard + NA4
                            checkBox1_12.Enabled = ((CurDisplayData_dsp_q[1] & 0x08) == 0);

                            // Check box 2.1    //- special + Q0 size
                            checkBox2_1.Enabled = ((CurDisplayData_dsp_q[4] & 0x01) == 0);
                            // Check box 2.2    //- special + Q0 direction
                            checkBox2_2.Enabled = ((CurDisplayData_dsp_q[4] & 0x02) == 0);
                            // Check box 2.3    //- special + Q0 - %
                            checkBox2_3.Enabled = ((CurDisplayData_dsp_q[4] & 0x04) == 0);
                            // Check box 2.4    //- special + E12
                            checkBox2_4.Enabled = ((CurDisplayData_dsp_q[4] & 0x08) == 0);
                            // Check box 2.5    //- special + VO
                            checkBox2_5.Enabled = ((CurDisplayData_dsp_q[4] & 0x10) == 0);
                            // Check box 2.6    //- special + VO1
                            checkBox2_6.Enabled = ((CurDisplayData_dsp_q[4] & 0x20) == 0);
                            // Check box 2.7    //- special + VO1-VO2
                            checkBox2_7.Enabled = ((CurDisplayData_dsp_q[4] & 0x40) == 0);
                            // Check box 2.8    //- special + V3
                            checkBox2_8.Enabled = ((CurDisplayData_dsp_q[4] & 0x80) == 0);

                            // Check box 2.9    //- special + NA1
                            checkBox2_9.Enabled = ((CurDisplayData_dsp_q[5] & 0x01) == 0);
                            // Check box 2.10    //- special + NA2
                            checkBox2_10.Enabled = ((CurDisplayData_dsp_q[5] & 0x02) == 0);
                            // Check box 2.11    //- special + NA3
                            checkBox2_11.Enabled = ((CurDisplayData_dsp_q[5] & 0x04) == 0);
                            // Check box 2.12   //- special + NA4
                            checkBox2_12.Enabled = ((CurDisplayData_dsp_q[5] & 0x08) == 0);

                            // Check box 2.13   //- special + VS1
                            checkBox2_13.Enabled = ((CurDisplayData_dsp_q[5] & 0x10) == 0);
                            // Check box 2.14    //- special + VS1-VS2
                            checkBox2_14.Enabled = ((CurDisplayData_dsp_q[5] & 0x20) == 0);
                            // Check box 2.15    //- special + Qa
                            checkBox2_15.Enabled = ((CurDisplayData_dsp_q[5] & 0x40) == 0);
                            // Check box 2.16    //- special + Qp
                            checkBox2_16.Enabled = ((CurDisplayData_dsp_q[5] & 0x80) == 0);

                            // Check box 2.17    //- special + VA1
                            checkBox2_17.Enabled = ((CurDisplayData_dsp_q[6] & 0x01) == 0);
                            // Check box 2.18    //- special + VA1-VA2
                            checkBox2_18.Enabled = ((CurDisplayData_dsp_q[6] & 0x02) == 0);
                            // Check box 2.19    //- special + VP1
                            checkBox2_19.Enabled = ((CurDisplayData_dsp_q[6] & 0x04) == 0);
                            // Check box 2.20    //- special + VP1-VP2
                            checkBox2_20.Enabled = ((CurDisplayData_dsp_q[6] & 0x08) == 0);
                            // Check box 2.21    //- special + NA5
                            checkBox2_21.Enabled = ((CurDisplayData_dsp_q[6] & 0x10) == 0);
                            // Check box 2.22    //- special + NA6
                            checkBox2_22.Enabled = ((CurDisplayData_dsp_q[6] & 0x20) == 0);
                            // Check box 2.23    //- special + NA7
                            checkBox2_23.Enabled = ((CurDisplayData_dsp_q[6] & 0x40) == 0);


                            // Check box 3.1    //- service + NA1
                            checkBox3_1.Enabled = ((CurDisplayData_dsp_q[8] & 0x01) == 0);
                            // Check box 3.2    //- service + NA2
                            checkBox3_2.Enabled = ((CurDisplayData_dsp_q[8] & 0x02) == 0);
                            // Check box 3.3    //- service + NA3
                            checkBox3_3.Enabled = ((CurDisplayData_dsp_q[8] & 0x04) == 0);
                            // Check box 3.4    //- service + NA4
                            checkBox3_4.Enabled = ((CurDisplayData_dsp_q[8] & 0x08) == 0);
                            // Check box 3.5    //- service + VS1
                            checkBox3_5.Enabled = ((CurDisplayData_dsp_q[8] & 0x10) == 0);
                            // Check box 3.6    //- service + VS1-VS2
                            checkBox3_6.Enabled = ((CurDisplayData_dsp_q[8] & 0x20) == 0);
                            // Check box 3.7    //- service + Qa
                            checkBox3_7.Enabled = ((CurDisplayData_dsp_q[8] & 0x40) == 0);
                            // Check box 3.8    //- service + Qp
                            checkBox3_8.Enabled = ((CurDisplayData_dsp_q[8] & 0x80) == 0);

                            // Check box 3.9    //- service + VA1
                            checkBox3_9.Enabled = ((CurDisplayData_dsp_q[9] & 0x01) == 0);
                            // Check box 3.10    //- service + VA1-VA2
                            checkBox3_10.Enabled = ((CurDisplayData_dsp_q[9] & 0x02) == 0);
                            // Check box 3.11    //- service + VP1
                            checkBox3_11.Enabled = ((CurDisplayData_dsp_q[9] & 0x04) == 0);
                            // Check box 3.12    //- service + VP1-VP2
                            checkBox3_12.Enabled = ((CurDisplayData_dsp_q[9] & 0x08) == 0);
                            // Check box 3.13    //- service + NA5
                            checkBox3_13.Enabled = ((CurDisplayData_dsp_q[9] & 0x10) == 0);
                            // Check box 3.14    //- service + NA6
                            checkBox3_14.Enabled = ((CurDisplayData_dsp_q[9] & 0x20) == 0);
                            // Check box 3.15    //- service + NA7
                            checkBox3_15.Enabled = ((CurDisplayData_dsp_q[9] & 0x40) == 0);
                            // Check box 3.16   //- service + VO1F
                            checkBox3_16.Enabled = ((CurDisplayData_dsp_q[9] & 0x80) == 0);

                            // Check box 3.17    //- service + VO2F
                            checkBox3_17.Enabled = ((CurDisplayData_dsp_q[10] & 0x01) == 0);
                            // Check box 3.18    //- service + VO4F
                            checkBox3_18.Enabled = ((CurDisplayData_dsp_q[10] & 0x02) == 0);
                            // Check box 3.19    //- service + NA8
                            checkBox3_19.Enabled = ((CurDisplayData_dsp_q[10] & 0x04) == 0);
                            // Check box 3.20    //- service + NA9
                            checkBox3_20.Enabled = ((CurDisplayData_dsp_q[10] & 0x08) == 0);
                            // Check box 3.21    //- service + NA10
                            checkBox3_21.Enabled = ((CurDisplayData_dsp_q[10] & 0x10) == 0);
                            // Check box 3.22    //- service + NA11
                            checkBox3_22.Enabled = ((CurDisplayData_dsp_q[10] & 0x20) == 0);

                            // Example: if byte 0 is 0x05 in the first block and 0x02 in the
                            // second, boxes 1.1, 1.2 and 1.3 end up checked, and of those only box
                            // 1.2 is disabled. The success message and enabling button6 happen
                            // only on this path.
                            Write_Message_none(GetLabelStr("error", "err6"), "Error_06");
                            button6.Enabled = true;
                        }
                        else
                        {
                            // Reached when the third request was sent but GetManData could not
                            // take its reply. The checkboxes keep their previous states.
                            Write_Message_none(GetLabelStr("error", "err11"), "Error_11");
                        }
                    }
                    else
                    {
                        // Reached when the third DeviceRead fails. Nothing on the tab is changed.
                        Write_Message_none(GetLabelStr("error", "err12"), "Error_12");
                    }
                }
            }
        }
        #endregion

        #region WriteManufacturer
        // ------------------------------------------------------------------
        private void WriteManufacturer()
        {
            // One-byte tariff mask that the radio buttons fill in. It is rebuilt from zero on
            // every call.
            byte[] tarrif = new byte[1];
            // Starts true and is chained with the short-circuit && operator, so the second write
            // is attempted only if the first did not fail.
            bool is_ok = true;

            // tarrif starts at zero, so every bit that ends up set comes from the checks below.
            tarrif = new byte[] { 0 };

            // Each of the first four bits is set when its radio button is unchecked and cleared
            // otherwise. Because the byte starts at 0, the clearing branches leave the bit at 0.
            // The masks 0xFE, 0xFD, 0xFB and 0xF7 each clear just one bit.
            if (!radioButtonT1_T2.Checked) tarrif[0] |= 0x01; // Tarif 1
            else tarrif[0] &= 0xFE;	// Tarif 2

            // Bit 0x02 follows radioButton_rhoT1 in the same inverted sense: it is set when that
            // button is not checked.
            if (!radioButton_rhoT1.Checked) tarrif[0] |= 0x02; //T1
            else tarrif[0] &= 0xFD;	//rho

            // Bit 0x04 follows radioButtonAbs, with the same inverted sense as the two bits above.
            if (!radioButtonAbs.Checked) tarrif[0] |= 0x04;
            else tarrif[0] &= 0xFB;

            // Bit 0x08 follows radioButtonUp_Down, and is also set when the button is not checked.
            if (!radioButtonUp_Down.Checked) tarrif[0] |= 0x08;
            else tarrif[0] &= 0xF7;

            // Unlike the four bits above, 0x10 is set when radioButtonFlowSim is checked. Example:
            // T1_T2 unchecked, rhoT1 checked, Abs unchecked, Up_Down checked and FlowSim checked
            // give 0x01 | 0x04 | 0x10 = 0x15.
            if (radioButtonFlowSim.Checked) tarrif[0] |= 0x10;
            else tarrif[0] &= 0xEF;

            // nowa1_vif is sent only when it has content. Its target address is the "NOWA1_VIF"
            // entry from GetAddressStr, converted with Hex2Bin. An empty array is skipped and
            // leaves is_ok true.
            if (is_ok)
                if (nowa1_vif.Length > 0)
                    is_ok = is_ok && mbus.DeviceWrite(nowa1_vif, mbus.Hex2Bin(GetAddressStr("NOWA1_VIF")));

            // Same handling for nowa2_vif and the "NOWA2_VIF" entry. This write is skipped when
            // the first one returned false.
            if (is_ok)
                if (nowa2_vif.Length > 0)
                    is_ok = is_ok && mbus.DeviceWrite(nowa2_vif, mbus.Hex2Bin(GetAddressStr("NOWA2_VIF")));

            // This message is shown whatever is_ok holds, including when both arrays were empty
            // and nothing was sent.
            Write_Message_none(GetLabelStr("error", "err14"), "Error_14");
        }
        #endregion

        #region NOWA_FORMAT
        // ------------------------------------------------------------------
        private string NOWA_FORMAT(int arg)
        {
            // Placeholder only; every path through the switch replaces it.
            string tempstr = "";
            // Maps a code to a composite format string for String.Format. Codes 0 to 8 cycle
            // through three, two and one decimals; 9 and 16 give no decimals; 10 to 15 step down
            // from six decimals to one. Example: code 11 gives "{0:0.00000}", which formats 1.5 as
            // 1.50000, with the decimal separator taken from the current culture.
            switch (arg)
            {
                case 0:
                    tempstr = "{0:0.000}";
                    break;
                case 1:
                    tempstr = "{0:0.00}";
                    break;
                case 2:
                    tempstr = "{0:0.0}";
                    break;
                case 3:
                    tempstr = "{0:0.000}";
                    break;
                case 4:
                    tempstr = "{0:0.00}";
                    break;
                case 5:
                    tempstr = "{0:0.0}";
                    break;
                case 6:
                    tempstr = "{0:0.000}";
                    break;
                case 7:
                    tempstr = "{0:0.00}";
                    break;
                case 8:
                    tempstr = "{0:0.0}";
                    break;
                // The three-two-one run of decimals repeats three times before this whole-number
                // case.
                case 9:
                    tempstr = "{0:0}";
                    break;
                // From here the decimal count drops by one per code, from six at 10 down to none
                // at 16.
                case 10:
                    tempstr = "{0:0.000000}";
                    break;
                case 11:
                    tempstr = "{0:0.00000}";
                    break;
                case 12:
                    tempstr = "{0:0.0000}";
                    break;
                case 13:
                    tempstr = "{0:0.000}";
                    break;
                case 14:
                    tempstr = "{0:0.00}";
                    break;
                case 15:
                    tempstr = "{0:0.0}";
                    break;
                case 16:
                    tempstr = "{0:0}";
                    break;
                // Any other code falls back to whole numbers, the same as 9 and 16. This includes
                // negative codes and codes above 16.
                default:
                    tempstr = "{0:0}";
                    break;
            }
            // Only the pattern is returned; the caller still has to pass it to String.Format along
            // with the value.
            return tempstr;
        }
        #endregion

        #region ArrayAppend
        // ------------------------------------------------------------------
        private byte[] ArrayAppend(byte[] buffer, byte[] data)
        {
            // buffer must not be null, since its Length is read here. The old length is saved
            // because the resize changes buffer.Length, and the copy must start at the old end.
            int oldLength = buffer.Length;
            // Array.Resize gives the local buffer a larger array that holds the old bytes. Because
            // buffer is passed by value, the caller's own variable is not updated, so the caller
            // must use the returned array. A null data array throws here.
            Array.Resize<byte>(ref buffer, buffer.Length + data.Length);
            // Copies all of data into the new tail. For example, [0xC4] plus [0x12] becomes [0xC4,
            // 0x12].
            Array.Copy(data, 0, buffer, oldLength, data.Length);
            return buffer;
        }
        #endregion

        #region GetDIB
        // ------------------------------------------------------------------
        private byte[] GetDIB(int StorageNumber, int Tariff, int SubUnit, int Dif)
        {
            // Built up one byte at a time: the Dif byte first, then one extension byte per loop
            // pass.
            byte[] dib = null;
            byte dife;
            // Minimum number of bytes the result must reach. A field set to -1 raises it, so that
            // all-ones bits fill a fixed number of extension bytes.
            int byte_count = 1;

            // The Tariff and SubUnit checks come after this one, so if either is -1 the count
            // becomes 3, whatever StorageNumber is.
            if (StorageNumber == -1) byte_count = 2;
            if (Tariff == -1) byte_count = 3;
            if (SubUnit == -1) byte_count = 3;

            // The cast keeps only the low 8 bits of Dif.
            dib = new byte[] { (byte)Dif };
            // The lowest storage-number bit goes into bit 0x40 of the first byte. The shift below
            // leaves the remaining bits for the extension bytes.
            if ((StorageNumber & 0x001) != 0) dib[0] |= 0x40;
            StorageNumber >>= 1;
            // The exit checks come after the append, so the loop always adds at least one
            // extension byte. The result has at least two bytes even when every field is 0.
            while (true)
            {
                // Before each new byte is appended, the previous last byte gets its 0x80 extension
                // bit.
                dib[dib.Length - 1] |= 0x80;
                // Each extension byte takes the next four storage bits in bits 0 to 3, two tariff
                // bits in bits 4 and 5, and one sub-unit bit in bit 6. Bit 7 stays clear until a
                // further byte follows.
                dife = (byte)(StorageNumber & 0x0F);
                // The arithmetic shift keeps -1 at -1. A -1 field therefore keeps supplying
                // all-ones bits but never counts as "> 0", so the loop ends on byte_count alone.
                StorageNumber >>= 4;
                dife |= (byte)((Tariff & 0x03) << 4);
                Tariff >>= 2;
                dife |= (byte)((SubUnit & 0x01) << 6);
                SubUnit >>= 1;

                dib = ArrayAppend(dib, new byte[] { dife });
                // The loop keeps going until the minimum length is met and no field has bits left.
                // Example: StorageNumber 5, Tariff 1, SubUnit 0, Dif 0x04 gives a first byte of
                // 0x44, which becomes 0xC4 once the extension bit is added. The pass then adds 2 |
                // 0x10 = 0x12, all fields are now 0, and the result is C4 12.
                if (dib.Length < byte_count) continue;
                if (StorageNumber > 0) continue;
                if (Tariff > 0) continue;
                if (SubUnit > 0) continue;
                break;
            }
            // The last byte is the only one without bit 0x80 set.
            return dib;
        }
        #endregion

        #region button3_Click
        // ------------------------------------------------------------------
        private void button3_Click(object sender, EventArgs e)
        {
            // Each branch below builds its own small frame in one of these locals.
            byte[] buffer1;
            byte[] buffer2;
            byte[] buffer3;
            byte[] buffer4;
            byte[] buffer5;
            byte[] buffer6;
            byte[] temp1 = null;

            // While the button reads "Cancel", a click only raises cancel_operation. OpenPort is
            // not called and nothing is sent.
            if (buttonRead.Text == "Cancel")
            {
                cancel_operation = true;
            }
            else
            {
                // OpenPort runs before DeviceCheck on every click that is not a cancel.
                OpenPort(sender, e);
                if (tabControl1.SelectedTab == tabPage_01)
                {
                    // The actual-value fields are cleared even when the device check below fails.
                    ClearActualValues();
                }

                if (DeviceCheck())
                {
                    temp1 = new byte[] { 0x50 };
                    // The one-byte 0x50 frame goes out before any tab-specific read.
                    mbus.SND_UD(temp1);  // Reset RSM

                    if (tabControl1.SelectedTab == tabPage_01)
                    {
                        buffer1 = new byte[] { 0x50, 0x50 };
                        // The second read, with frame 50 and true, is made only when this first
                        // read with 50 50 returns true.
                        if (ReadActualValues(buffer1, false))		// Actual - 50 50
                        {
                            buffer2 = new byte[] { 0x50 };
                            ReadActualValues(buffer2, true);		// Psysical - 50
                        }
                    }
                    else if (tabControl1.SelectedTab == tabPage_02)
                    {
                        // After the display-mask read another 0x50 frame is sent, the same as for
                        // tabs 3, 5 and 6.
                        ReadDisplayMask();		// Read Display Mask
                        buffer3 = new byte[] { 0x50 };
                        mbus.SND_UD(buffer3);
                    }
                    else if (tabControl1.SelectedTab == tabPage_03)
                    {
                        ReadConfiguration();
                        buffer4 = new byte[] { 0x50 };
                        mbus.SND_UD(buffer4);  // Reset RSM
                    }
                    else if (tabControl1.SelectedTab == tabPage_04)
                    {
                        // Unlike tabs 2, 3, 5 and 6, no trailing 0x50 frame is sent for this tab,
                        // nor for tabs 7, 8 and 9.
                        ReadArcive_function();
                    }
                    else if (tabControl1.SelectedTab == tabPage_05)
                    {
                        ReadConfig_Click();
                        buffer5 = new byte[] { 0x50 };
                        mbus.SND_UD(buffer5);  // Reset RSM
                    }
                    else if (tabControl1.SelectedTab == tabPage_06)
                    {
                        // These two boxes are set before ReadCalibration runs on this tab.
                        // tabPage7 calls the same method without touching them.
                        checkBox6.Checked = true;
                        checkBox5.Checked = false;
                        ReadCalibration();
                        buffer6 = new byte[] { 0x50 };
                        mbus.SND_UD(buffer6);  // Reset RSM
                    }
                    else if (tabControl1.SelectedTab == tabPage7)
                    {
                        ReadCalibration();
                    }
                    else if (tabControl1.SelectedTab == tabPage8)
                    {
                        ReadTesting();
                    }
                    else if (tabControl1.SelectedTab == tabPage9)
                    {
                        // Any tab not listed here gets only the initial 0x50 frame.
                        ReadNOWA();
                    }
                }
            }
        }
        #endregion

        #region buttonSetBusAddress_Click
        // ------------------------------------------------------------------
        private void buttonSetBusAddress_Click(object sender, EventArgs e)
        {
            // frame holds the address-write command; buffer later holds the frame sent to the new
            // address.
            byte[] frame = null;
            byte[] buffer;
            buffer = null;

            // The port is opened before the checks, so it is opened even when the entered address
            // is rejected.
            OpenPort(sender, e);
            // The entered address must be a decimal number below 251.
            if (DeviceCheck() && mbus.IsDec(textActMBusAddr.Text) && (int.Parse(textActMBusAddr.Text) < 251))
            {
                // The byte at index 3 is replaced by the new address before the frame is sent.
                frame = new byte[] { 0x51, 0x01, 0x7A, 0x08 };	// 51 01 7A 08 XX
                // For accepted values from 0 to 250, the cast to byte keeps the value unchanged.
                frame[3] = (byte)int.Parse(textActMBusAddr.Text);
                // Everything after this depends on SND_UD returning true; otherwise Error_18 is
                // shown.
                if (mbus.SND_UD(frame)) 	// Write Address 
                {
                    // textNetAddr must hold integer text, or int.Parse throws FormatException.
                    // Formatting a string with "{0}" returns the same text. Only when the value is
                    // below 253 are the net-address box and mbus.A_field switched to the new
                    // address.
                    if (int.Parse(string.Format("{0}", textNetAddr.Text)) < 253)
                    {
                        textNetAddr.Text = textActMBusAddr.Text;
                        // A_field gets the same byte that was written into the frame.
                        mbus.A_field = frame[3];
                    }
                    // After the write, frame 50 00 is sent at the new address through
                    // CheckReplyValue. Success is reported only if the device answers there.
                    buffer = new byte[] { 0x50, 0x00 };
                    // The entered address text and the value 2 are passed to CheckReplyValue along
                    // with the frame.
                    if (CheckReplyValue(buffer, textActMBusAddr.Text, 2))	//50 00
                    {
                        // Success is reported with Write_Message_none, while every failure path
                        // uses Write_Message_Error.
                        Write_Message_none(GetLabelStr("error", "err17"), "Error_17");
                    }
                    else
                    {
                        Write_Message_Error(GetLabelStr("error", "err18"), "Error_18");
                    }
                }
                else
                {
                    // SND_UD returned false. The address box keeps its text and A_field is
                    // unchanged.
                    Write_Message_Error(GetLabelStr("error", "err18"), "Error_18");
                }
            }
            else
            {
                // Reached when DeviceCheck fails, the text is not decimal, or the number is 251 or
                // more. The && operator stops before int.Parse when IsDec returns false.
                Write_Message_Error(GetLabelStr("error", "err18"), "Error_18");
            }
        }
        #endregion
    }
    // End of the action class
}
