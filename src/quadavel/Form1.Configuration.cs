using System;
using System.Collections.Generic;
using System.Windows.Forms;


namespace quadavel
{
    public partial class Form1 : Form
    {
        #region tabPage3 Configuration
        // The meter keeps the pulse channels and the tariffs at these symbols of
        // add_file\current.ini, one value each (size in bytes in ConfigSizes):
        //   PIO1_CFG, PIO2_CFG           bit 7 set = pulse input; bits 0..3 = the checked output
        //                                kind: 0 heating, 1 cooling, 2 volume, 3 tariff 1,
        //                                4 tariff 2, 5 L1, 6 L2
        //   NOWA1_VIF, NOWA2_VIF         pulse unit as an M-Bus VIF (nowa1_vif, nowa2_vif)
        //   NOWA1_INC, NOWA2_INC         pulse value (nowa1_inc, nowa2_inc)
        //   TARIFF_EN                    1 = tariffs enabled
        //   TARIFF1_TYPE, TARIFF2_TYPE   checked type radio, 1 = Type 1, 0 = none
        //   TARIFF1_TRIG, TARIFF2_TRIG   trigger index, TARIFF1_SRC, TARIFF2_SRC counter index
        //                                (0xFF = none selected)
        //   TARIFF1_THRESHOLD, TARIFF2_THRESHOLD  float, or the TariffTime2Bin time window when
        //                                the trigger is 5
        private string[] ConfigSymbols = { "PIO1_CFG", "PIO2_CFG", "NOWA1_VIF", "NOWA2_VIF", "NOWA1_INC", "NOWA2_INC", "TARIFF_EN", "TARIFF1_TYPE", "TARIFF2_TYPE", "TARIFF1_TRIG", "TARIFF2_TRIG", "TARIFF1_SRC", "TARIFF2_SRC", "TARIFF1_THRESHOLD", "TARIFF2_THRESHOLD" };
        private uint[] ConfigSizes = { 1, 1, 1, 1, 2, 2, 1, 1, 1, 1, 1, 1, 1, 4, 4 };
        #endregion

        #region ReadConfiguration
        // ------------------------------------------------------------------
        private void ReadConfiguration()
        {
            Dictionary<string, byte[]> cfg = null;
            RadioButton[][] radios = ConfigurationRadios();

            if (DeviceCheck())
            {
                cfg = ReadConfigurationValues();
                if (cfg != null)
                {
                    // The trigger handlers reset the thresholds and may set the pulse and tariff
                    // radios, so the triggers go first.
                    comboBoxTriger1.SelectedIndex = (sbyte)cfg["TARIFF1_TRIG"][0];
                    comboBoxTriger2.SelectedIndex = (sbyte)cfg["TARIFF2_TRIG"][0];
                    comboBoxTarSrc1.SelectedIndex = (sbyte)cfg["TARIFF1_SRC"][0];
                    comboBoxTarSrc2.SelectedIndex = (sbyte)cfg["TARIFF2_SRC"][0];

                    // Input or output before the output kind; the pulse handlers rebuild the unit
                    // lists from both, so the pulse value and the unit come after them.
                    ((cfg["PIO1_CFG"][0] & 0x80) != 0 ? PulseCfgRadioButton1in : PulseCfgRadioButton1out).Checked = true;
                    radios[0][cfg["PIO1_CFG"][0] & 0x0F].Checked = true;
                    PulseValuetextBox1.Text = "" + mbus.Bin2uInt(cfg["NOWA1_INC"]);
                    if (pio_vif1.Items.Count > 0) pio_vif1.SelectedIndex = cfg["NOWA1_VIF"][0] & 0x0F;

                    ((cfg["PIO2_CFG"][0] & 0x80) != 0 ? PulseCfgRadioButton2in : PulseCfgRadioButton2out).Checked = true;
                    radios[1][cfg["PIO2_CFG"][0] & 0x0F].Checked = true;
                    PulseValuetextBox2.Text = "" + mbus.Bin2uInt(cfg["NOWA2_INC"]);
                    if (pio_vif2.Items.Count > 0) pio_vif2.SelectedIndex = cfg["NOWA2_VIF"][0] & 0x0F;

                    for (int i = 0; i < radios[2].Length; i++) radios[2][i].Checked = (cfg["TARIFF1_TYPE"][0] == i + 1);
                    for (int i = 0; i < radios[3].Length; i++) radios[3][i].Checked = (cfg["TARIFF2_TYPE"][0] == i + 1);
                    checkBoxTarEn.Checked = (cfg["TARIFF_EN"][0] != 0);
                    radioButtonTariff_Click();

                    textBoxThreshold1.Text = (comboBoxTriger1.SelectedIndex == 5) ? mbus.Bin2TariffTime(cfg["TARIFF1_THRESHOLD"]) : "" + mbus.Bin2Float(cfg["TARIFF1_THRESHOLD"]);
                    textBoxThreshold2.Text = (comboBoxTriger2.SelectedIndex == 5) ? mbus.Bin2TariffTime(cfg["TARIFF2_THRESHOLD"]) : "" + mbus.Bin2Float(cfg["TARIFF2_THRESHOLD"]);

                    Write_Message_none(GetLabelStr("error", "err6"), "Error_06");
                    button6.Enabled = true;
                }
                else
                {
                    Write_Message_none(GetLabelStr("error", "err11"), "Error_11");
                }
            }
        }
        #endregion

        #region WriteConfiguration
        // ------------------------------------------------------------------
        private void WriteConfiguration()
        {
            Dictionary<string, byte[]> cfg = new Dictionary<string, byte[]>();
            Dictionary<string, byte[]> check = null;
            RadioButton[][] radios = ConfigurationRadios();
            bool is_ok = true;

            pio_vif1_Selected_Index_Changed();
            pio_vif2_Selected_Index_Changed();
            cfg["PIO1_CFG"] = mbus.Int8_Bin((uint)((PulseCfgRadioButton1in.Checked ? 0x80 : 0x00) | Array.FindIndex(radios[0], r => r.Checked)));
            cfg["PIO2_CFG"] = mbus.Int8_Bin((uint)((PulseCfgRadioButton2in.Checked ? 0x80 : 0x00) | Array.FindIndex(radios[1], r => r.Checked)));
            cfg["NOWA1_VIF"] = nowa1_vif;
            cfg["NOWA2_VIF"] = nowa2_vif;
            cfg["NOWA1_INC"] = nowa1_inc;
            cfg["NOWA2_INC"] = nowa2_inc;
            cfg["TARIFF_EN"] = mbus.Int8_Bin(checkBoxTarEn.Checked ? 1u : 0u);
            cfg["TARIFF1_TYPE"] = mbus.Int8_Bin((uint)(Array.FindIndex(radios[2], r => r.Checked) + 1));
            cfg["TARIFF2_TYPE"] = mbus.Int8_Bin((uint)(Array.FindIndex(radios[3], r => r.Checked) + 1));
            cfg["TARIFF1_TRIG"] = mbus.Int8_Bin((uint)comboBoxTriger1.SelectedIndex);
            cfg["TARIFF2_TRIG"] = mbus.Int8_Bin((uint)comboBoxTriger2.SelectedIndex);
            cfg["TARIFF1_SRC"] = mbus.Int8_Bin((uint)comboBoxTarSrc1.SelectedIndex);
            cfg["TARIFF2_SRC"] = mbus.Int8_Bin((uint)comboBoxTarSrc2.SelectedIndex);
            cfg["TARIFF1_THRESHOLD"] = (comboBoxTriger1.SelectedIndex == 5) ? mbus.TariffTime2Bin(textBoxThreshold1.Text) : mbus.Float32_Bin(float.Parse(textBoxThreshold1.Text));
            cfg["TARIFF2_THRESHOLD"] = (comboBoxTriger2.SelectedIndex == 5) ? mbus.TariffTime2Bin(textBoxThreshold2.Text) : mbus.Float32_Bin(float.Parse(textBoxThreshold2.Text));

            // An empty value (the unit of an L1/L2 output) is not written, as in button16.
            foreach (string name in cfg.Keys)
            {
                if (cfg[name].Length > 0) is_ok = is_ok && mbus.DeviceWrite(cfg[name], mbus.Hex2Bin(GetAddressStr(name)));
            }
            // As CheckDisplayMask does, every value written must read back byte for byte.
            if (is_ok)
            {
                check = ReadConfigurationValues();
                foreach (string name in cfg.Keys)
                {
                    is_ok = is_ok && check != null && (cfg[name].Length == 0 || mbus.Bin2Hex(check[name]) == mbus.Bin2Hex(cfg[name]));
                }
                if (is_ok) Write_Message_none(GetLabelStr("error", "err5"), "Error_05");
                else Write_Message_Error(GetLabelStr("error", "err23"), "Error_23");
            }
            else Write_Message_Error(GetLabelStr("error", "err13"), "Error_13");
            // A failed write or check ends the tariff test.
            if (!is_ok) timer_result = false;
        }
        #endregion

        #region ReadConfigurationValues
        // ------------------------------------------------------------------
        // Reads every configuration symbol from the meter; null when a read fails.
        private Dictionary<string, byte[]> ReadConfigurationValues()
        {
            Dictionary<string, byte[]> cfg = new Dictionary<string, byte[]>();
            bool is_ok = true;

            for (int i = 0; i < ConfigSymbols.Length && is_ok; i++)
            {
                is_ok = mbus.DeviceRead(mbus.Hex2Bin(GetAddressStr(ConfigSymbols[i])), mbus.Int8_Bin(ConfigSizes[i])) && mbus.GetManData();
                cfg[ConfigSymbols[i]] = mbus.data;
            }
            return is_ok ? cfg : null;
        }
        #endregion

        #region ConfigurationRadios
        // ------------------------------------------------------------------
        // The output kinds of pulse channels 1 and 2 (in PIOn_CFG order), then the tariff 1 and
        // tariff 2 types.
        private RadioButton[][] ConfigurationRadios()
        {
            return new RadioButton[][] {
                new RadioButton[] { PulseCfgRadioButton1out_heating, PulseCfgRadioButton1out_cooling, PulseCfgRadioButton1out_volume, PulseCfgRadioButton1out_tarrif1, PulseCfgRadioButton1out_tarrif2, PulseCfgRadioButton1out_L1, PulseCfgRadioButton1out_L2 },
                new RadioButton[] { PulseCfgRadioButton2out_heating, PulseCfgRadioButton2out_cooling, PulseCfgRadioButton2out_volume, PulseCfgRadioButton2out_tarrif1, PulseCfgRadioButton2out_tarrif2, PulseCfgRadioButton2out_L1, PulseCfgRadioButton2out_L2 },
                new RadioButton[] { radioButtonTar1_1, radioButtonTar1_2, radioButtonTar1_3, radioButtonTar1_4, radioButtonTar1_5, radioButtonTar1_6 },
                new RadioButton[] { radioButtonTar2_1, radioButtonTar2_2 } };
        }
        #endregion

        #region pio_vif_Selected_Index_Changed
        // ------------------------------------------------------------------
        // The unit goes to the meter as its M-Bus VIF: the Wh list (0.001 Wh .. 0.01 MWh) as
        // 0x00..0x07, the m3 list (0.000001 .. 10 m3) as 0x10..0x17. Outputs L1 and L2 have no
        // unit list, so their VIF stays empty. The pulse value is 16 bits, an empty box counts 0.
        private void pio_vif1_Selected_Index_Changed()
        {
            ushort inc;

            if (disable_local_events) return;
            nowa1_vif = (pio_vif1.SelectedIndex < 0) ? new byte[0] : new byte[] { (byte)((("" + pio_vif1.SelectedItem).EndsWith("m3") ? 0x10 : 0x00) + pio_vif1.SelectedIndex) };
            ushort.TryParse(PulseValuetextBox1.Text, out inc);
            nowa1_inc = new byte[] { (byte)inc, (byte)(inc >> 8) };
        }

        private void pio_vif2_Selected_Index_Changed()
        {
            ushort inc;

            if (disable_local_events) return;
            nowa2_vif = (pio_vif2.SelectedIndex < 0) ? new byte[0] : new byte[] { (byte)((("" + pio_vif2.SelectedItem).EndsWith("m3") ? 0x10 : 0x00) + pio_vif2.SelectedIndex) };
            ushort.TryParse(PulseValuetextBox2.Text, out inc);
            nowa2_inc = new byte[] { (byte)inc, (byte)(inc >> 8) };
        }
        #endregion
    }
}
