/*
 * Checks, saves and loads the form's device settings over the mbus link. CheckEneCFG compares one
 * configuration byte read from the device with a combo box. CheckDisplayMask builds a 12-byte mask
 * from three groups of check boxes and compares it with 12 bytes read from the device. The save
 * and load handlers store the same check boxes in a text file with sections [1], [2] and [3] and
 * keys 1.1 to 3.22, so both handlers must keep the same key names. Device reads follow one
 * pattern: DeviceRead with a 4-byte address and a length, then GetManData, then the result is
 * taken from mbus.data. Step results are joined with the non-short-circuit &, so every step in a
 * chain runs even after an earlier one has failed.
 */
using System;
using System.Runtime.InteropServices;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Excel=Microsoft.Office.Interop.Excel;



namespace quadavel
{
  public partial class Form1 : System.Windows.Forms.Form
  {
    /// <summary>
    /// Reads one byte from device address 0x000010E6 and returns true only when both calls succeed
    /// and that byte equals comboBoxEneCFG.SelectedIndex. For example, a device byte of 2 with the
    /// third combo entry selected (index 2) gives true. With no selection the index is -1, which no
    /// byte value can equal, so the result is false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    private bool CheckEneCFG()
    {
      bool bRezult;
      byte[] boData = null;
      byte[] segmAdr = new byte[4];
      // The new byte[4] above is replaced by the array Hex2Bin returns, so the address length
      // comes from the hex string.
      segmAdr = mbus.Hex2Bin("000010E6");
      bRezult = true;
      boData = mbus.Hex2Bin("01");
      // The & operator does not short-circuit, so GetManData still runs when DeviceRead has
      // failed, and bRezult remains false.
      bRezult = bRezult & mbus.DeviceRead(segmAdr, boData);
      bRezult = bRezult & mbus.GetManData();
      // The cast to byte keeps only the low 8 bits of Bin2Int's result before the comparison.
      if (bRezult && ((byte)mbus.Bin2Int(mbus.data) == comboBoxEneCFG.SelectedIndex))
      {
        bRezult = true;
      }
      else
      {
        bRezult = false;
      }
      return bRezult;
    }
    #region CheckDisplayMask
    /// <summary>
    /// Returns true only when both 12-byte reads succeed and the mask built from the check boxes
    /// matches, byte for byte, the block read from 0x000010C0. Group 1 (12 boxes) fills byte 0 and
    /// the low four bits of byte 1. Group 2 (23 boxes) fills bytes 4 and 5 and bits 0x01 to 0x40 of
    /// byte 6. Group 3 (22 boxes) fills bytes 8 and 9 and bits 0x01 to 0x20 of byte 10. Bytes 2, 3,
    /// 7 and 11 stay zero, so the matching device bytes must also be zero for the check to pass.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    private bool CheckDisplayMask()
    {
      bool porinis = true;
      byte[] tdisp  = null;
      bool zval;
      int i;
      byte[] boData = null;
      byte[] segmAdr = new byte[4];
      byte[] data3 = null;
      byte[] data4 = null;
           
      zval = true;
      // 0x0C is the read length of 12 bytes, and it is used for both reads below.
      boData = mbus.Hex2Bin("0C");
      segmAdr = mbus.Hex2Bin("000010C0");
      zval = zval & mbus.DeviceRead(segmAdr, boData);
      zval = zval & mbus.GetManData();
      // data3 takes mbus.data before the second read is issued, so it holds the block from
      // 0x000010C0 and not the one from 0x000010A8.
      data3 = mbus.data;
      // The second block goes into data4 and takes no part in the comparison below.
      segmAdr = mbus.Hex2Bin("000010A8");
      zval = zval & mbus.DeviceRead(segmAdr, boData);
      zval = zval & mbus.GetManData();
      data4 = mbus.data;
      // If either read failed, the mask is never built and false is returned at once.
      if (zval)
      {
        // The zeroing loop sets every byte explicitly. Each checked box then ORs its bit in, so
        // the order of the ifs does not matter.
        tdisp = new byte[12]; 
        for(i=0;i<tdisp.Length;i++)
        {
          tdisp[i] = 0; 
        }
        // Within a byte, each box sets the next bit, from 0x01 to 0x80. For example, with only
        // checkBox1_1 and checkBox1_4 checked, byte 0 becomes 0x01 | 0x08 = 0x09 and byte 1 stays
        // 0.
        if (checkBox1_1.Checked) 
        {
          tdisp[ 0] = (byte)(tdisp[ 0] | 1);
        }
        if (checkBox1_2.Checked) 
        {
          tdisp[ 0] = (byte)(tdisp[ 0] | 2);
        }
        if (checkBox1_3.Checked) 
        {
          tdisp[ 0] = (byte)(tdisp[ 0] | 4);
        }
        if (checkBox1_4.Checked) 
        {
          tdisp[ 0] = (byte)(tdisp[ 0] | 8);
        }
        if (checkBox1_5.Checked) 
        {
          tdisp[ 0] = (byte)(tdisp[ 0] | 0x10);
        }
        if (checkBox1_6.Checked) 
        {
          tdisp[ 0] = (byte)(tdisp[ 0] | 0x20);
        }
        if (checkBox1_7.Checked) 
        {
          tdisp[ 0] = (byte)(tdisp[ 0] | 0x40);
        }
        if (checkBox1_8.Checked) 
        {
          tdisp[ 0] = (byte)(tdisp[ 0] | 0x80);
        }
        if (checkBox1_9.Checked) 
        {
          tdisp[ 1] = (byte)(tdisp[ 1] | 0x01);
        }
        if (checkBox1_10.Checked) 
        {
          tdisp[ 1] = (byte)(tdisp[ 1] | 0x02);
        }
        if (checkBox1_11.Checked) 
        {
          tdisp[ 1] = (byte)(tdisp[ 1] | 0x04);
        }
        if (checkBox1_12.Checked) 
        {
          tdisp[ 1] = (byte)(tdisp[ 1] | 0x8);
        }

        // Group 2 starts at byte 4. checkBox2_9 sets bit 0x01 of byte 5, and checkBox2_17 sets bit
        // 0x01 of byte 6.
        if (checkBox2_1.Checked) 
        {
          tdisp[ 4] = (byte)(tdisp[ 4] | 0x01);
        }
        if (checkBox2_2.Checked) 
        {
          tdisp[ 4] = (byte)(tdisp[ 4] | 0x02);
        }
        if (checkBox2_3.Checked) 
        {
          tdisp[ 4] = (byte)(tdisp[ 4] | 0x04);
        }
        if (checkBox2_4.Checked) 
        {
          tdisp[ 4] = (byte)(tdisp[ 4] | 0x08);
        }
        if (checkBox2_5.Checked) 
        {
          tdisp[ 4] = (byte)(tdisp[ 4] | 0x10);
        }
        if (checkBox2_6.Checked) 
        {
          tdisp[ 4] = (byte)(tdisp[ 4] | 0x20);
        }
        if (checkBox2_7.Checked) 
        {
          tdisp[ 4] = (byte)(tdisp[ 4] | 0x40);
        }
        if (checkBox2_8.Checked) 
        {
          tdisp[ 4] = (byte)(tdisp[ 4] | 0x80);
        }
        if (checkBox2_9.Checked) 
        {
          tdisp[ 5] = (byte)(tdisp[ 5] | 0x01);
        }
        if (checkBox2_10.Checked) 
        {
          tdisp[ 5] = (byte)(tdisp[ 5] | 0x02);
        }
        if (checkBox2_11.Checked) 
        {
          tdisp[ 5] = (byte)(tdisp[ 5] | 0x04);
        }
        if (checkBox2_12.Checked) 
        {
          tdisp[ 5] = (byte)(tdisp[ 5] | 0x08);
        }
        if (checkBox2_13.Checked) 
        {
          tdisp[ 5] = (byte)(tdisp[ 5] | 0x10);
        }
        if (checkBox2_14.Checked) 
        {
          tdisp[ 5] = (byte)(tdisp[ 5] | 0x20);
        }
        if (checkBox2_15.Checked) 
        {
          tdisp[ 5] = (byte)(tdisp[ 5] | 0x40);
        }
        if (checkBox2_16.Checked) 
        {
          tdisp[ 5] = (byte)(tdisp[ 5] | 0x80);
        }
        if (checkBox2_17.Checked) 
        {
          tdisp[ 6] = (byte)(tdisp[ 6] | 0x01);
        }
        if (checkBox2_18.Checked) 
        {
          tdisp[ 6] = (byte)(tdisp[ 6] | 0x02);
        }
        if (checkBox2_19.Checked) 
        {
          tdisp[ 6] = (byte)(tdisp[ 6] | 0x04);
        }
        if (checkBox2_20.Checked) 
        {
          tdisp[ 6] = (byte)(tdisp[ 6] | 0x08);
        }
        if (checkBox2_21.Checked) 
        {
          tdisp[ 6] = (byte)(tdisp[ 6] | 0x10);
        }
        if (checkBox2_22.Checked) 
        {
          tdisp[ 6] = (byte)(tdisp[ 6] | 0x20);
        }
        if (checkBox2_23.Checked) 
        {
          tdisp[ 6] = (byte)(tdisp[ 6] | 0x40);
        }

        // Group 3 starts at byte 8. checkBox3_22, the last box, sets bit 0x20 of byte 10.
        if (checkBox3_1.Checked) 
        {
          tdisp[ 8] = (byte)(tdisp[ 8] | 0x01);
        }
        if (checkBox3_2.Checked) 
        {
          tdisp[ 8] = (byte)(tdisp[ 8] | 0x02);
        }
        if (checkBox3_3.Checked) 
        {
          tdisp[ 8] = (byte)(tdisp[ 8] | 0x04);
        }
        if (checkBox3_4.Checked) 
        {
          tdisp[ 8] = (byte)(tdisp[ 8] | 0x08);
        }
        if (checkBox3_5.Checked) 
        {
          tdisp[ 8] = (byte)(tdisp[ 8] | 0x10);
        }
        if (checkBox3_6.Checked) 
        {
          tdisp[ 8] = (byte)(tdisp[ 8] | 0x20);
        }
        if (checkBox3_7.Checked) 
        {
          tdisp[ 8] = (byte)(tdisp[ 8] | 0x40);
        }
        if (checkBox3_8.Checked) 
        {
          tdisp[ 8] = (byte)(tdisp[ 8] | 0x80);
        }
        if (checkBox3_9.Checked) 
        {
          tdisp[ 9] = (byte)(tdisp[ 9] | 0x01);
        }
        if (checkBox3_10.Checked) 
        {
          tdisp[ 9] = (byte)(tdisp[ 9] | 0x02);
        }
        if (checkBox3_11.Checked) 
        {
          tdisp[ 9] = (byte)(tdisp[ 9] | 0x04);
        }
        if (checkBox3_12.Checked) 
        {
          tdisp[ 9] = (byte)(tdisp[ 9] | 0x08);
        }
        if (checkBox3_13.Checked) 
        {
          tdisp[ 9] = (byte)(tdisp[ 9] | 0x10);
        }
        if (checkBox3_14.Checked) 
        {
          tdisp[ 9] = (byte)(tdisp[ 9] | 0x20);
        }
        if (checkBox3_15.Checked) 
        {
          tdisp[ 9] = (byte)(tdisp[ 9] | 0x40);
        }
        if (checkBox3_16.Checked) 
        {
          tdisp[ 9] = (byte)(tdisp[ 9] | 0x80);
        }
        if (checkBox3_17.Checked) 
        {
          tdisp[ 10] = (byte)(tdisp[ 10] | 0x01);
        }
        if (checkBox3_18.Checked) 
        {
          tdisp[ 10] = (byte)(tdisp[ 10] | 0x02);
        }
        if (checkBox3_19.Checked) 
        {
          tdisp[ 10] = (byte)(tdisp[ 10] | 0x04);
        }
        if (checkBox3_20.Checked) 
        {
          tdisp[ 10] = (byte)(tdisp[ 10] | 0x08);
        }
        if (checkBox3_21.Checked) 
        {
          tdisp[ 10] = (byte)(tdisp[ 10] | 0x10);
        }
        if (checkBox3_22.Checked) 
        {
          tdisp[ 10] = (byte)(tdisp[ 10] | 0x20);
        }
        // All 12 positions are compared, so data3 must hold at least the 12 bytes requested. A
        // single mismatch sets zval to false, and later matches cannot set it back to true.
        for(i=0;i<tdisp.Length;i++)
        {
          // ANDing with porinis, which is always true here, leaves zval unchanged when a byte
          // matches.
          if (tdisp[i] == data3[i])
          {
            zval = zval & porinis;
          }
          else
          {
            zval = false;
          }
        }
      }
      return zval;
    }
    #endregion
   /// <summary>
   /// Maps a check box state to the 1 or 0 that the save handler writes and that GetcheckBoxStr
   /// accepts as "1" when loading.
   /// </summary>
   private int CheckboxValue([MarshalAs(UnmanagedType.U1)] bool isChecked)
    {
      if (isChecked)
      {
        return 1;
      }
      return 0;
    }
    #region buttonSaveMeniuConfig_Click
    /// <summary>
    /// Writes all 57 check boxes (12 + 23 + 22) to a file chosen by the user. Each section header
    /// is followed by "key = value" lines, and the load handler reads them back by section and key.
    /// </summary>
    private void buttonSaveMeniuConfig_Click(object sender, System.EventArgs e)
    { 
      string file = null;
      StreamWriter swOutputFile = null;
      // The filter string holds two display/pattern pairs separated by "|": text files first, then
      // all files.
      saveFileDialog1.Filter = "Text Files (*.txt) | *.txt" + "|" +
                                 "All Files | *.*";  
      saveFileDialog1.DefaultExt = "txt";
      if (saveFileDialog1.ShowDialog() == DialogResult.OK) 
      {
        file = string.Format("{0}", saveFileDialog1.FileName);
        swOutputFile = new StreamWriter(file);
        // WriteLine adds a line ending after the embedded "\n", so an empty line follows every
        // header and entry.
        swOutputFile.WriteLine("[1]\n");
        swOutputFile.WriteLine("1.1 = " + CheckboxValue(checkBox1_1.Checked) + "\n");
        swOutputFile.WriteLine("1.2 = " + CheckboxValue(checkBox1_2.Checked) + "\n");
        swOutputFile.WriteLine("1.3 = " + CheckboxValue(checkBox1_3.Checked) + "\n");
        swOutputFile.WriteLine("1.4 = " + CheckboxValue(checkBox1_4.Checked) + "\n");
        swOutputFile.WriteLine("1.5 = " + CheckboxValue(checkBox1_5.Checked) + "\n");
        swOutputFile.WriteLine("1.6 = " + CheckboxValue(checkBox1_6.Checked) + "\n");
        swOutputFile.WriteLine("1.7 = " + CheckboxValue(checkBox1_7.Checked) + "\n");
        swOutputFile.WriteLine("1.8 = " + CheckboxValue(checkBox1_8.Checked) + "\n");
        swOutputFile.WriteLine("1.9 = " + CheckboxValue(checkBox1_9.Checked) + "\n");
        swOutputFile.WriteLine("1.10 = " + CheckboxValue(checkBox1_10.Checked) + "\n");
        swOutputFile.WriteLine("1.11 = " + CheckboxValue(checkBox1_11.Checked) + "\n");
        swOutputFile.WriteLine("1.12 = " + CheckboxValue(checkBox1_12.Checked) + "\n");

        // Adds blank lines between sections. They are not entries, so they do not affect lookup by
        // section and key.
        swOutputFile.WriteLine("\n");
        swOutputFile.WriteLine("[2]\n");
        swOutputFile.WriteLine("2.1 = " + CheckboxValue(checkBox2_1.Checked) + "\n");
        swOutputFile.WriteLine("2.2 = " + CheckboxValue(checkBox2_2.Checked) + "\n");
        swOutputFile.WriteLine("2.3 = " + CheckboxValue(checkBox2_3.Checked) + "\n");
        swOutputFile.WriteLine("2.4 = " + CheckboxValue(checkBox2_4.Checked) + "\n");
        swOutputFile.WriteLine("2.5 = " + CheckboxValue(checkBox2_5.Checked) + "\n");
        swOutputFile.WriteLine("2.6 = " + CheckboxValue(checkBox2_6.Checked) + "\n");
        swOutputFile.WriteLine("2.7 = " + CheckboxValue(checkBox2_7.Checked) + "\n");
        swOutputFile.WriteLine("2.8 = " + CheckboxValue(checkBox2_8.Checked) + "\n");
        swOutputFile.WriteLine("2.9 = " + CheckboxValue(checkBox2_9.Checked) + "\n");
        swOutputFile.WriteLine("2.10 = " + CheckboxValue(checkBox2_10.Checked) + "\n");
        swOutputFile.WriteLine("2.11 = " + CheckboxValue(checkBox2_11.Checked) + "\n");
        swOutputFile.WriteLine("2.12 = " + CheckboxValue(checkBox2_12.Checked) + "\n");
        swOutputFile.WriteLine("2.13 = " + CheckboxValue(checkBox2_13.Checked) + "\n");
        swOutputFile.WriteLine("2.14 = " + CheckboxValue(checkBox2_14.Checked) + "\n");
        swOutputFile.WriteLine("2.15 = " + CheckboxValue(checkBox2_15.Checked) + "\n");
        swOutputFile.WriteLine("2.16 = " + CheckboxValue(checkBox2_16.Checked) + "\n");
        swOutputFile.WriteLine("2.17 = " + CheckboxValue(checkBox2_17.Checked) + "\n");
        swOutputFile.WriteLine("2.18 = " + CheckboxValue(checkBox2_18.Checked) + "\n");
        swOutputFile.WriteLine("2.19 = " + CheckboxValue(checkBox2_19.Checked) + "\n");
        swOutputFile.WriteLine("2.20 = " + CheckboxValue(checkBox2_20.Checked) + "\n");
        swOutputFile.WriteLine("2.21 = " + CheckboxValue(checkBox2_21.Checked) + "\n");
        swOutputFile.WriteLine("2.22 = " + CheckboxValue(checkBox2_22.Checked) + "\n");
        swOutputFile.WriteLine("2.23 = " + CheckboxValue(checkBox2_23.Checked) + "\n");

        swOutputFile.WriteLine("\n");
        swOutputFile.WriteLine("[3]\n");
        swOutputFile.WriteLine("3.1 = " + CheckboxValue(checkBox3_1.Checked) + "\n");
        swOutputFile.WriteLine("3.2 = " + CheckboxValue(checkBox3_2.Checked) + "\n");
        swOutputFile.WriteLine("3.3 = " + CheckboxValue(checkBox3_3.Checked) + "\n");
        swOutputFile.WriteLine("3.4 = " + CheckboxValue(checkBox3_4.Checked) + "\n");
        swOutputFile.WriteLine("3.5 = " + CheckboxValue(checkBox3_5.Checked) + "\n");
        swOutputFile.WriteLine("3.6 = " + CheckboxValue(checkBox3_6.Checked) + "\n");
        swOutputFile.WriteLine("3.7 = " + CheckboxValue(checkBox3_7.Checked) + "\n");
        swOutputFile.WriteLine("3.8 = " + CheckboxValue(checkBox3_8.Checked) + "\n");
        swOutputFile.WriteLine("3.9 = " + CheckboxValue(checkBox3_9.Checked) + "\n");
        swOutputFile.WriteLine("3.10 = " + CheckboxValue(checkBox3_10.Checked) + "\n");
        swOutputFile.WriteLine("3.11 = " + CheckboxValue(checkBox3_11.Checked) + "\n");
        swOutputFile.WriteLine("3.12 = " + CheckboxValue(checkBox3_12.Checked) + "\n");
        swOutputFile.WriteLine("3.13 = " + CheckboxValue(checkBox3_13.Checked) + "\n");
        swOutputFile.WriteLine("3.14 = " + CheckboxValue(checkBox3_14.Checked) + "\n");
        swOutputFile.WriteLine("3.15 = " + CheckboxValue(checkBox3_15.Checked) + "\n");
        swOutputFile.WriteLine("3.16 = " + CheckboxValue(checkBox3_16.Checked) + "\n");
        swOutputFile.WriteLine("3.17 = " + CheckboxValue(checkBox3_17.Checked) + "\n");
        swOutputFile.WriteLine("3.18 = " + CheckboxValue(checkBox3_18.Checked) + "\n");
        swOutputFile.WriteLine("3.19 = " + CheckboxValue(checkBox3_19.Checked) + "\n");
        swOutputFile.WriteLine("3.20 = " + CheckboxValue(checkBox3_20.Checked) + "\n");
        swOutputFile.WriteLine("3.21 = " + CheckboxValue(checkBox3_21.Checked) + "\n");
        swOutputFile.WriteLine("3.22 = " + CheckboxValue(checkBox3_22.Checked) + "\n");
        // The writer is only closed after the last entry, so an exception while writing skips the
        // Close call.
        swOutputFile.Close();
      }
    }
    #endregion

    #region  buttonLoadMeniuConfig_Click
    /// <summary>
    /// Sets each of the 57 check boxes from the chosen file through GetcheckBoxStr, in the same
    /// section/key layout the save handler writes. A box is checked only when its value reads
    /// exactly "1". Every missing key brings up its own warning box, so a file with no matching
    /// entries shows 57 warnings in a row.
    /// </summary>
    private void buttonLoadMeniuConfig_Click(object sender, System.EventArgs e)
    {
      string file = null;
      openFileDialog1.Filter = "Text Files (*.txt) | *.txt" + "|" +
                                 "All Files | *.*";  
      openFileDialog1.DefaultExt = "txt";
      if (openFileDialog1.ShowDialog() == DialogResult.OK) 
      {
        file = string.Format("{0}", openFileDialog1.FileName);
        // The loaded file is read once per key, so the form is updated box by box and not all at
        // once.
        checkBox1_1.Checked = GetcheckBoxStr(file, "1", "1.1"); 
        checkBox1_2.Checked = GetcheckBoxStr(file, "1", "1.2"); 
        checkBox1_3.Checked = GetcheckBoxStr(file, "1", "1.3"); 
        checkBox1_4.Checked = GetcheckBoxStr(file, "1", "1.4"); 
        checkBox1_5.Checked = GetcheckBoxStr(file, "1", "1.5"); 
        checkBox1_6.Checked = GetcheckBoxStr(file, "1", "1.6"); 
        checkBox1_7.Checked = GetcheckBoxStr(file, "1", "1.7"); 
        checkBox1_8.Checked = GetcheckBoxStr(file, "1", "1.8"); 
        checkBox1_9.Checked = GetcheckBoxStr(file, "1", "1.9"); 
        checkBox1_10.Checked = GetcheckBoxStr(file, "1", "1.10"); 
        checkBox1_11.Checked = GetcheckBoxStr(file, "1", "1.11"); 
        checkBox1_12.Checked = GetcheckBoxStr(file, "1", "1.12"); 

        checkBox2_1.Checked = GetcheckBoxStr(file, "2", "2.1"); 
        checkBox2_2.Checked = GetcheckBoxStr(file, "2", "2.2"); 
        checkBox2_3.Checked = GetcheckBoxStr(file, "2", "2.3"); 
        checkBox2_4.Checked = GetcheckBoxStr(file, "2", "2.4"); 
        checkBox2_5.Checked = GetcheckBoxStr(file, "2", "2.5"); 
        checkBox2_6.Checked = GetcheckBoxStr(file, "2", "2.6"); 
        checkBox2_7.Checked = GetcheckBoxStr(file, "2", "2.7"); 
        checkBox2_8.Checked = GetcheckBoxStr(file, "2", "2.8"); 
        checkBox2_9.Checked = GetcheckBoxStr(file, "2", "2.9"); 
        checkBox2_10.Checked = GetcheckBoxStr(file, "2", "2.10"); 
        checkBox2_11.Checked = GetcheckBoxStr(file, "2", "2.11"); 
        checkBox2_12.Checked = GetcheckBoxStr(file, "2", "2.12"); 
        checkBox2_13.Checked = GetcheckBoxStr(file, "2", "2.13"); 
        checkBox2_14.Checked = GetcheckBoxStr(file, "2", "2.14"); 
        checkBox2_15.Checked = GetcheckBoxStr(file, "2", "2.15"); 
        checkBox2_16.Checked = GetcheckBoxStr(file, "2", "2.16"); 
        checkBox2_17.Checked = GetcheckBoxStr(file, "2", "2.17"); 
        checkBox2_18.Checked = GetcheckBoxStr(file, "2", "2.18"); 
        checkBox2_19.Checked = GetcheckBoxStr(file, "2", "2.19"); 
        checkBox2_20.Checked = GetcheckBoxStr(file, "2", "2.20"); 
        checkBox2_21.Checked = GetcheckBoxStr(file, "2", "2.21"); 
        checkBox2_22.Checked = GetcheckBoxStr(file, "2", "2.22"); 
        checkBox2_23.Checked = GetcheckBoxStr(file, "2", "2.23"); 

        checkBox3_1.Checked = GetcheckBoxStr(file, "3", "3.1"); 
        checkBox3_2.Checked = GetcheckBoxStr(file, "3", "3.2"); 
        checkBox3_3.Checked = GetcheckBoxStr(file, "3", "3.3"); 
        checkBox3_4.Checked = GetcheckBoxStr(file, "3", "3.4"); 
        checkBox3_5.Checked = GetcheckBoxStr(file, "3", "3.5"); 
        checkBox3_6.Checked = GetcheckBoxStr(file, "3", "3.6"); 
        checkBox3_7.Checked = GetcheckBoxStr(file, "3", "3.7"); 
        checkBox3_8.Checked = GetcheckBoxStr(file, "3", "3.8"); 
        checkBox3_9.Checked = GetcheckBoxStr(file, "3", "3.9"); 
        checkBox3_10.Checked = GetcheckBoxStr(file, "3", "3.10"); 
        checkBox3_11.Checked = GetcheckBoxStr(file, "3", "3.11"); 
        checkBox3_12.Checked = GetcheckBoxStr(file, "3", "3.12"); 
        checkBox3_13.Checked = GetcheckBoxStr(file, "3", "3.13"); 
        checkBox3_14.Checked = GetcheckBoxStr(file, "3", "3.14"); 
        checkBox3_15.Checked = GetcheckBoxStr(file, "3", "3.15"); 
        checkBox3_16.Checked = GetcheckBoxStr(file, "3", "3.16"); 
        checkBox3_17.Checked = GetcheckBoxStr(file, "3", "3.17"); 
        checkBox3_18.Checked = GetcheckBoxStr(file, "3", "3.18"); 
        checkBox3_19.Checked = GetcheckBoxStr(file, "3", "3.19"); 
        checkBox3_20.Checked = GetcheckBoxStr(file, "3", "3.20"); 
        checkBox3_21.Checked = GetcheckBoxStr(file, "3", "3.21"); 
        checkBox3_22.Checked = GetcheckBoxStr(file, "3", "3.22"); 
        // button6 becomes enabled after any confirmed load, even if some keys were missing or
        // invalid.
        button6.Enabled = true;
      } 
    }

    #endregion
    #region GetcheckBoxStr
    /// <summary>
    /// Looks up key skiltis in section kategorija of file failas and returns true only when the
    /// stored text equals "1". The value "0", any other text and a missing key all give false. A
    /// missing key also brings up a warning, and an exception brings up "Code P001".
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    private bool GetcheckBoxStr(string failas, string kategorija, string skiltis)
    {
      string local;
      StringBuilder temp= null;  
      local = null;
      bool Rezult;
      Exception Exc = null;

      Rezult = false;
      try
      {
        temp = new StringBuilder("",150);
        // The default of "" with a buffer of 150 characters means a missing key comes back as an
        // empty string, and the branch below reports it.
        Module1.GetPrivateProfileString(kategorija,skiltis,"",temp,150,failas);
        local = temp.ToString();
        // An empty value cannot be told apart from a missing key, so both show the "Undefined
        // name" warning.
        if (local == "") 
        {
          MessageBox.Show(("Undefined name: '" + kategorija + "->" + skiltis + "'"), "Info", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
        else if (local == "1")
        {
          // Only an exact "1" counts as checked, so the value must not carry extra characters.
          Rezult = true;
        }
      }
      catch(Exception ex)
      {
        // The exception itself is kept only in Exc. The user sees the fixed "Code P001" text, and
        // the method returns false.
        Exc = ex;
        if (Exc != null)
        {
          MessageBox.Show("Code P001", "Info", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
      }
      return Rezult;

    }
    #endregion

   

    /// <summary>
    /// On each tick, Tof_Logas runs as long as checkBox7 stays checked. Once it is cleared, the
    /// next tick stops timer1 and shows "Test finished", so the message appears only once per run.
    /// </summary>
    private void timer1_Tick(object sender, System.EventArgs e)
    {
      if (checkBox7.Checked)
      {
         Tof_Logas();
      }
      else
      {
        // Stopping the timer before showing the modal message keeps further ticks from calling
        // this handler while the box is open.
        timer1.Stop();
        MessageBox.Show("Test finished (timer1)", "Info", MessageBoxButtons.OK, MessageBoxIcon.Warning);
      }
    }

    /// <summary>
    /// Hands the display mask write to WriteDisplayMask. It does not open the port first, unlike
    /// button38 and the flash read handler.
    /// </summary>
    private void button37_Click(object sender, System.EventArgs e)
    {
       
      WriteDisplayMask();
    }

    /// <summary>
    /// Opens the port and, if DeviceCheck succeeds, sends the fixed three-byte frame 0x51 0x07 0x79
    /// with SND_UD, then requests the reply with REQ_UD2.
    /// </summary>
    private void button38_Click(object sender, System.EventArgs e)
    {
      byte[] Sig1Adr = null;
      // OpenPort is called with this handler's sender and event arguments, so the port is opened
      // before DeviceCheck talks to the device.
      OpenPort(sender,e);
    
      if (DeviceCheck())
      {
        Sig1Adr = new byte[3];
        // The frame bytes are fixed, and this handler uses no input from the form.
        Sig1Adr[0] = 0x51; Sig1Adr[1] = 0x07; Sig1Adr[2] = 0x79;
        mbus.SND_UD(Sig1Adr);
        // The return values of SND_UD and REQ_UD2 are not checked, so a failed send still leads to
        // the reply request.
        mbus.REQ_UD2();//atsakymas
      }
    }

    /// <summary>
    /// Changes the factory ID in four steps: send it in a frame, confirm it with CheckReplyValue,
    /// write it to 0x000010DC, then write a CRC to 0x00001080. Any step that fails stops the steps
    /// after it.
    /// </summary>
    private void buttonChangeFabID_Click(object sender, System.EventArgs e)
    {
      bool bRezult;
      byte[] res = null;
      ushort crc16b;
      int i;
      byte[] crc;
      byte[] len;
      byte[] resa = null;
      byte[] id2 = null;
      byte[] id1 = null;
      byte[] buf2 = null;
      byte[] buf1 = null;        
      byte[] segmAdr = null;
     
      len = new byte[1];
      crc = null;
      buf1 = null;
      buf2 = null;
      segmAdr = null;

      // Nothing happens, and no message is shown, when DeviceCheck fails.
      if (DeviceCheck())
      {
        // Clears the CRC text box before each attempt, whatever the result turns out to be.
        textBoxCRC_cont_n.Text = "";
        // The ID must be exactly 8 hex characters, which is 4 bytes. The single & evaluates the
        // length test even when IsHex is false, and any other input gives error 13.
        if (mbus.IsHex(textBoxFab_n.Text) & textBoxFab_n.Text.Length == 8)
        {
          bRezult = true;
          // The frame is 0x51 0x0C 0x79 followed by four ID bytes. The four zeros are placeholders
          // that the next lines overwrite.
          res = new byte[7];
          res[0] = 0x51; res[1] = 0x0C; res[2] = 0x79;
          res[3] = 0x00; res[4] = 0x00; res[5] = 0x00; res[6] = 0x00;
          resa = mbus.Hex2Bin(textBoxFab_n.Text);
          // resa[0..3] exist because the text was checked to be 8 hex characters.
          res[3] = resa[0]; res[4] = resa[1]; res[5] = resa[2]; res[6] = resa[3];
          if (mbus.SND_UD(res))
          {
            // && keeps int.Parse from running on text that IsDec rejects. The copy to textDeviceId
            // happens only for network addresses below 254.
            if (mbus.IsDec(textNetAddr.Text) && (int.Parse(textNetAddr.Text) < 254))
            {
              textDeviceId.Text = textActDeviceID.Text;
            }
            // The reply check decides whether the write steps run. On failure, error 20 goes
            // through Write_Message_none, not Write_Message_Error.
            if (CheckReplyValue(new byte[2] { 0x50, 0x00 }, textBoxFab_n.Text, 1))
            {
              id1 = mbus.Hex2Bin(textBoxFab_n.Text);
              // id2 is always exactly 4 bytes. The loop copies at most 4 bytes of id1, and any
              // shorter tail stays zero.
              id2 = new byte[4] { 0x00, 0x00, 0x00, 0x00 };

              for (i = 0; (i < id1.Length & i < 4); i++)
              {
                id2[i] = id1[i];
              }
              // Two one-byte reads, from 0x000010FB and then 0x000010E7, supply buf1 and buf2 for
              // the CRC. Each buffer is taken from mbus.data before the next read starts.
              bRezult = bRezult & mbus.DeviceRead(mbus.Hex2Bin("000010FB"), mbus.Hex2Bin("01"));
              bRezult = bRezult & mbus.GetManData();
              buf1 = mbus.data;
              bRezult = bRezult & mbus.DeviceRead(mbus.Hex2Bin("000010E7"), mbus.Hex2Bin("01"));
              bRezult = bRezult & mbus.GetManData();
              buf2 = mbus.data;
              // len adds up the lengths of the CRC inputs. With one byte from each read, it
              // becomes 4 + 1 + 1 = 6.
              len[0] = 0x00; // L0
              // CRC "with seed"
              crc16b = 0xFFFF;
              // The CRC is chained from a seed of 0xFFFF through id2, buf1 and buf2 in that order.
              // Each call receives the previous result, so reordering the calls changes the value.
              crc16b = crc16(crc16b, id2);
              len[0] = (byte)(len[0] + id2.Length);
              crc16b = crc16(crc16b, buf1);
              len[0] = (byte)(len[0] + buf1.Length);
              crc16b = crc16(crc16b, buf2);
              len[0] = (byte)(len[0] + buf2.Length);
              // Int16_Bin turns the 16-bit CRC into the byte array that is written to 0x00001080.
              crc = mbus.Int16_Bin(crc16b);
              segmAdr = mbus.Hex2Bin("00001080");
              // If either read failed, both writes are skipped and no message is shown.
              if (bRezult)
              {
                // && short-circuits, so the CRC is written only after the ID write succeeds. After
                // both succeed, button3_Click runs with the same sender and event arguments.
                if (mbus.DeviceWrite(id2, mbus.Hex2Bin("000010DC")) && mbus.DeviceWrite(crc, segmAdr))
                {
                  button3_Click(sender, e);
                }
                else
                {
                  // Reached when either write fails. The ID may already have been written even
                  // though the CRC write failed.
                  Write_Message_Error(GetLabelStr("error", "err20"), "Error_20");
                }
              }
            }
            else
            {
              Write_Message_none(GetLabelStr("error", "err20"), "Error_20");
            }
          }
          else
          {
            // The frame could not be sent, so the reply check and the writes never run.
            Write_Message_none(GetLabelStr("error", "err15"), "Error_15");
          }
        }
        else
        {
          // Input was not 8 hex characters. Nothing is sent to the device.
          Write_Message_none(GetLabelStr("error", "err13"), "Error_13");
        }
      }
    }

    
    /// <summary>
    /// Opens the port, checks the device, reads flash with ReadFlashTemp and then calls
    /// Extract_array. The outcome of both steps is read back from the text of
    /// toolStripStatusLabel1, so these checks depend on the exact strings "Ready" and "Flash CRC is
    /// OK".
    /// </summary>
    private void buttonReadFlash_Click(object sender, System.EventArgs e)
    {
       OpenPort(sender,e);
       if (DeviceCheck())
       {
         ReadFlashTemp();
         // Any status text other than "Ready" after ReadFlashTemp counts as a failed read, and
         // Extract_array is skipped.
         if (toolStripStatusLabel1.Text == "Ready")
         {
           Extract_array();
           // After Extract_array, any status other than "Flash CRC is OK" is reported as a CRC
           // failure.
           if (toolStripStatusLabel1.Text == "Flash CRC is OK")
           {
             MessageBox.Show("Read Done. \n Flash CRC is OK.", "Info", MessageBoxButtons.OK, MessageBoxIcon.None);
           }
           else
           {
             MessageBox.Show("Flash CRC is FAIL.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Stop);
           }
         }
         else
         {
           MessageBox.Show("Flash Read is FAIL.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Warning);
         }
      
      }
      else
      {
        // Shown when DeviceCheck fails after OpenPort, so no flash read is attempted.
        MessageBox.Show("No conection.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Warning);
      }

    }

  }
}
