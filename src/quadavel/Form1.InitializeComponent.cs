/*
 * Builds every control of the main window, setting its place, caption, defaults and list items,
 * nesting it in its parent and attaching its event handlers. The fields after the method hold
 * these controls for the other Form1 parts. Layout of each container is suspended first and
 * resumed only after all its children are added. Grids, picture boxes and numeric boxes are
 * bracketed by BeginInit and EndInit. The top row holds port, baud rate, address and language.
 * Below it sit a tab control of eleven pages and a status strip, and there are four timers owned
 * by the components container.
 */
namespace quadavel
{
	partial class Form1
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.label_20 = new System.Windows.Forms.Label();
			this.serialPort = new System.Windows.Forms.ComboBox();
			this.label_21 = new System.Windows.Forms.Label();
			this.serialBaudrate = new System.Windows.Forms.ComboBox();
			this.buttonOpenPort = new System.Windows.Forms.Button();
			this.label_22 = new System.Windows.Forms.Label();
			this.textNetAddr = new System.Windows.Forms.TextBox();
			this.label_24 = new System.Windows.Forms.Label();
			this.textDeviceId = new System.Windows.Forms.TextBox();
			this.label82 = new System.Windows.Forms.Label();
			this.mediumBox = new System.Windows.Forms.ComboBox();
			this.label80 = new System.Windows.Forms.Label();
			this.textRemoteRadio = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.textFabNumber = new System.Windows.Forms.TextBox();
			this.label73 = new System.Windows.Forms.Label();
			this.comboBox_Langue = new System.Windows.Forms.ComboBox();
			this.buttonRead = new System.Windows.Forms.Button();
			this.button6 = new System.Windows.Forms.Button();
			this.buttonDefaultBaudrate = new System.Windows.Forms.Button();
			this.checkBoxDeviceCheck = new System.Windows.Forms.CheckBox();
			this.button7 = new System.Windows.Forms.Button();
			this.label_23 = new System.Windows.Forms.Label();
			this.comboArchive = new System.Windows.Forms.ComboBox();
			this.buttonXML = new System.Windows.Forms.Button();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage_01 = new System.Windows.Forms.TabPage();
			this.groupBox_06 = new System.Windows.Forms.GroupBox();
			this.label_01 = new System.Windows.Forms.Label();
			this.textActHeatingEn = new System.Windows.Forms.TextBox();
			this.label_02 = new System.Windows.Forms.Label();
			this.textActCoolingEn = new System.Windows.Forms.TextBox();
			this.label_03 = new System.Windows.Forms.Label();
			this.textActTariff1 = new System.Windows.Forms.TextBox();
			this.label_04 = new System.Windows.Forms.Label();
			this.textActTariff2 = new System.Windows.Forms.TextBox();
			this.label_05 = new System.Windows.Forms.Label();
			this.textActVolume = new System.Windows.Forms.TextBox();
			this.label_06 = new System.Windows.Forms.Label();
			this.textActPulseIn1 = new System.Windows.Forms.TextBox();
			this.label_07 = new System.Windows.Forms.Label();
			this.textActPulseIn2 = new System.Windows.Forms.TextBox();
			this.label_09 = new System.Windows.Forms.Label();
			this.textActWorkingTime = new System.Windows.Forms.TextBox();
			this.label_10 = new System.Windows.Forms.Label();
			this.textActErrorFreeTime = new System.Windows.Forms.TextBox();
			this.label_11 = new System.Windows.Forms.Label();
			this.textActErrorDateTime = new System.Windows.Forms.TextBox();
			this.label_12 = new System.Windows.Forms.Label();
			this.textActErrorCode = new System.Windows.Forms.TextBox();
			this.label_15 = new System.Windows.Forms.Label();
			this.textActTemperature1 = new System.Windows.Forms.TextBox();
			this.label_16 = new System.Windows.Forms.Label();
			this.textActTemperature2 = new System.Windows.Forms.TextBox();
			this.label_17 = new System.Windows.Forms.Label();
			this.textActTempDiff = new System.Windows.Forms.TextBox();
			this.label_18 = new System.Windows.Forms.Label();
			this.textActFlow = new System.Windows.Forms.TextBox();
			this.label_19 = new System.Windows.Forms.Label();
			this.textActPower = new System.Windows.Forms.TextBox();
			this.checkBoxP_1 = new System.Windows.Forms.CheckBox();
			this.checkBoxP_2 = new System.Windows.Forms.CheckBox();
			this.checkBoxP_3 = new System.Windows.Forms.CheckBox();
			this.checkBoxP_4 = new System.Windows.Forms.CheckBox();
			this.checkBoxP_5 = new System.Windows.Forms.CheckBox();
			this.checkBoxP_6 = new System.Windows.Forms.CheckBox();
			this.checkBoxP_7 = new System.Windows.Forms.CheckBox();
			this.checkBoxP_8 = new System.Windows.Forms.CheckBox();
			this.checkBoxP_9 = new System.Windows.Forms.CheckBox();
			this.checkBoxP_10 = new System.Windows.Forms.CheckBox();
			this.checkBoxP_11 = new System.Windows.Forms.CheckBox();
			this.checkBoxP_12 = new System.Windows.Forms.CheckBox();
			this.checkBoxP_13 = new System.Windows.Forms.CheckBox();
			this.checkBoxP_14 = new System.Windows.Forms.CheckBox();
			this.checkBoxP_15 = new System.Windows.Forms.CheckBox();
			this.checkBoxP_16 = new System.Windows.Forms.CheckBox();
			this.checkBoxP_17 = new System.Windows.Forms.CheckBox();
			this.checkBoxP_18 = new System.Windows.Forms.CheckBox();
			this.checkBoxP_19 = new System.Windows.Forms.CheckBox();
			this.checkBoxP_20 = new System.Windows.Forms.CheckBox();
			this.checkBoxP_21 = new System.Windows.Forms.CheckBox();
			this.checkBoxP_22 = new System.Windows.Forms.CheckBox();
			this.checkBoxP_23 = new System.Windows.Forms.CheckBox();
			this.checkBoxP_24 = new System.Windows.Forms.CheckBox();
			this.checkBoxP_25 = new System.Windows.Forms.CheckBox();
			this.checkBoxP_26 = new System.Windows.Forms.CheckBox();
			this.checkBoxP_27 = new System.Windows.Forms.CheckBox();
			this.checkBoxP_28 = new System.Windows.Forms.CheckBox();
			this.checkBoxP_29 = new System.Windows.Forms.CheckBox();
			this.checkBoxP_30 = new System.Windows.Forms.CheckBox();
			this.groupBox_02 = new System.Windows.Forms.GroupBox();
			this.label_08 = new System.Windows.Forms.Label();
			this.textActDateTime = new System.Windows.Forms.TextBox();
			this.buttonSetDateAndTime = new System.Windows.Forms.Button();
			this.buttonNow = new System.Windows.Forms.Button();
			this.checkBoxWrDate = new System.Windows.Forms.CheckBox();
			this.buttonSet_Date = new System.Windows.Forms.Button();
			this.label_13 = new System.Windows.Forms.Label();
			this.textActDeviceID = new System.Windows.Forms.TextBox();
			this.buttonSetDeviceID = new System.Windows.Forms.Button();
			this.label_14 = new System.Windows.Forms.Label();
			this.textActMBusAddr = new System.Windows.Forms.TextBox();
			this.buttonSetBusAddress = new System.Windows.Forms.Button();
			this.buttonResetOnTime = new System.Windows.Forms.Button();
			this.buttonManufacturerReset = new System.Windows.Forms.Button();
			this.groupBox_01 = new System.Windows.Forms.GroupBox();
			this.buttonMbusCredits = new System.Windows.Forms.Button();
			this.textBoxOpticCreditsRead = new System.Windows.Forms.TextBox();
			this.textBoxMbusCreditsRead = new System.Windows.Forms.TextBox();
			this.label67 = new System.Windows.Forms.Label();
			this.checkBoxOptikCr = new System.Windows.Forms.CheckBox();
			this.textBoxOpticCreditsWrite = new System.Windows.Forms.TextBox();
			this.checkBoxMbusCr = new System.Windows.Forms.CheckBox();
			this.textBoxMbusCreditsWrite = new System.Windows.Forms.TextBox();
			this.button35 = new System.Windows.Forms.Button();
			this.textAddress = new System.Windows.Forms.TextBox();
			this.textManf = new System.Windows.Forms.TextBox();
			this.textMedium = new System.Windows.Forms.TextBox();
			this.textID = new System.Windows.Forms.TextBox();
			this.textVerss = new System.Windows.Forms.TextBox();
			this.textAccess = new System.Windows.Forms.TextBox();
			this.textStatus = new System.Windows.Forms.TextBox();
			this.textSignature = new System.Windows.Forms.TextBox();
			this.buttonWatchdogTimes = new System.Windows.Forms.Button();
			this.textBoxWatchdogTimes = new System.Windows.Forms.TextBox();
			this.groupBox12 = new System.Windows.Forms.GroupBox();
			this.panel18 = new System.Windows.Forms.Panel();
			this.groupBox8 = new System.Windows.Forms.GroupBox();
			this.panel23 = new System.Windows.Forms.Panel();
			this.textBoxDevID_n = new System.Windows.Forms.TextBox();
			this.textBoxDateTimeDevice = new System.Windows.Forms.TextBox();
			this.textBoxErrorCode2 = new System.Windows.Forms.TextBox();
			this.textBoxT1_F = new System.Windows.Forms.TextBox();
			this.textBoxT2_R = new System.Windows.Forms.TextBox();
			this.tabPage_02 = new System.Windows.Forms.TabPage();
			this.groupBox_03 = new System.Windows.Forms.GroupBox();
			this.checkBox1_1 = new System.Windows.Forms.CheckBox();
			this.checkBox1_2 = new System.Windows.Forms.CheckBox();
			this.checkBox1_3 = new System.Windows.Forms.CheckBox();
			this.checkBox1_4 = new System.Windows.Forms.CheckBox();
			this.checkBox1_5 = new System.Windows.Forms.CheckBox();
			this.checkBox1_6 = new System.Windows.Forms.CheckBox();
			this.checkBox1_7 = new System.Windows.Forms.CheckBox();
			this.checkBox1_8 = new System.Windows.Forms.CheckBox();
			this.checkBox1_9 = new System.Windows.Forms.CheckBox();
			this.checkBox1_10 = new System.Windows.Forms.CheckBox();
			this.checkBox1_11 = new System.Windows.Forms.CheckBox();
			this.checkBox1_12 = new System.Windows.Forms.CheckBox();
			this.groupBox_04 = new System.Windows.Forms.GroupBox();
			this.checkBox2_1 = new System.Windows.Forms.CheckBox();
			this.checkBox2_2 = new System.Windows.Forms.CheckBox();
			this.checkBox2_3 = new System.Windows.Forms.CheckBox();
			this.checkBox2_4 = new System.Windows.Forms.CheckBox();
			this.checkBox2_5 = new System.Windows.Forms.CheckBox();
			this.checkBox2_6 = new System.Windows.Forms.CheckBox();
			this.checkBox2_7 = new System.Windows.Forms.CheckBox();
			this.checkBox2_8 = new System.Windows.Forms.CheckBox();
			this.checkBox2_9 = new System.Windows.Forms.CheckBox();
			this.checkBox2_10 = new System.Windows.Forms.CheckBox();
			this.checkBox2_11 = new System.Windows.Forms.CheckBox();
			this.checkBox2_12 = new System.Windows.Forms.CheckBox();
			this.checkBox2_13 = new System.Windows.Forms.CheckBox();
			this.checkBox2_14 = new System.Windows.Forms.CheckBox();
			this.checkBox2_15 = new System.Windows.Forms.CheckBox();
			this.checkBox2_16 = new System.Windows.Forms.CheckBox();
			this.checkBox2_17 = new System.Windows.Forms.CheckBox();
			this.checkBox2_18 = new System.Windows.Forms.CheckBox();
			this.checkBox2_19 = new System.Windows.Forms.CheckBox();
			this.checkBox2_20 = new System.Windows.Forms.CheckBox();
			this.checkBox2_21 = new System.Windows.Forms.CheckBox();
			this.checkBox2_22 = new System.Windows.Forms.CheckBox();
			this.checkBox2_23 = new System.Windows.Forms.CheckBox();
			this.groupBox_05 = new System.Windows.Forms.GroupBox();
			this.checkBox3_1 = new System.Windows.Forms.CheckBox();
			this.checkBox3_2 = new System.Windows.Forms.CheckBox();
			this.checkBox3_3 = new System.Windows.Forms.CheckBox();
			this.checkBox3_4 = new System.Windows.Forms.CheckBox();
			this.checkBox3_5 = new System.Windows.Forms.CheckBox();
			this.checkBox3_6 = new System.Windows.Forms.CheckBox();
			this.checkBox3_7 = new System.Windows.Forms.CheckBox();
			this.checkBox3_8 = new System.Windows.Forms.CheckBox();
			this.checkBox3_9 = new System.Windows.Forms.CheckBox();
			this.checkBox3_10 = new System.Windows.Forms.CheckBox();
			this.checkBox3_11 = new System.Windows.Forms.CheckBox();
			this.checkBox3_12 = new System.Windows.Forms.CheckBox();
			this.checkBox3_13 = new System.Windows.Forms.CheckBox();
			this.checkBox3_14 = new System.Windows.Forms.CheckBox();
			this.checkBox3_15 = new System.Windows.Forms.CheckBox();
			this.checkBox3_16 = new System.Windows.Forms.CheckBox();
			this.checkBox3_17 = new System.Windows.Forms.CheckBox();
			this.checkBox3_18 = new System.Windows.Forms.CheckBox();
			this.checkBox3_19 = new System.Windows.Forms.CheckBox();
			this.checkBox3_20 = new System.Windows.Forms.CheckBox();
			this.checkBox3_21 = new System.Windows.Forms.CheckBox();
			this.checkBox3_22 = new System.Windows.Forms.CheckBox();
			this.buttonSaveMeniuConfig = new System.Windows.Forms.Button();
			this.buttonLoadMeniuConfig = new System.Windows.Forms.Button();
			this.button37 = new System.Windows.Forms.Button();
			this.tabPage_03 = new System.Windows.Forms.TabPage();
			this.groupBoxPIO1 = new System.Windows.Forms.GroupBox();
			this.PulseCfgRadioButton1in = new System.Windows.Forms.RadioButton();
			this.PulseCfgRadioButton1out = new System.Windows.Forms.RadioButton();
			this.label41 = new System.Windows.Forms.Label();
			this.PulseValuetextBox1 = new System.Windows.Forms.TextBox();
			this.label42 = new System.Windows.Forms.Label();
			this.pio_vif1 = new System.Windows.Forms.ComboBox();
			this.groupBoxPOUT1 = new System.Windows.Forms.GroupBox();
			this.PulseCfgRadioButton1out_heating = new System.Windows.Forms.RadioButton();
			this.PulseCfgRadioButton1out_cooling = new System.Windows.Forms.RadioButton();
			this.PulseCfgRadioButton1out_volume = new System.Windows.Forms.RadioButton();
			this.PulseCfgRadioButton1out_L1 = new System.Windows.Forms.RadioButton();
			this.PulseCfgRadioButton1out_L2 = new System.Windows.Forms.RadioButton();
			this.PulseCfgRadioButton1out_tarrif1 = new System.Windows.Forms.RadioButton();
			this.PulseCfgRadioButton1out_tarrif2 = new System.Windows.Forms.RadioButton();
			this.groupBox14 = new System.Windows.Forms.GroupBox();
			this.PulseCfgRadioButton2in = new System.Windows.Forms.RadioButton();
			this.PulseCfgRadioButton2out = new System.Windows.Forms.RadioButton();
			this.label40 = new System.Windows.Forms.Label();
			this.PulseValuetextBox2 = new System.Windows.Forms.TextBox();
			this.label44 = new System.Windows.Forms.Label();
			this.pio_vif2 = new System.Windows.Forms.ComboBox();
			this.groupBoxPOUT2 = new System.Windows.Forms.GroupBox();
			this.PulseCfgRadioButton2out_heating = new System.Windows.Forms.RadioButton();
			this.PulseCfgRadioButton2out_cooling = new System.Windows.Forms.RadioButton();
			this.PulseCfgRadioButton2out_volume = new System.Windows.Forms.RadioButton();
			this.PulseCfgRadioButton2out_L1 = new System.Windows.Forms.RadioButton();
			this.PulseCfgRadioButton2out_L2 = new System.Windows.Forms.RadioButton();
			this.PulseCfgRadioButton2out_tarrif1 = new System.Windows.Forms.RadioButton();
			this.PulseCfgRadioButton2out_tarrif2 = new System.Windows.Forms.RadioButton();
			this.checkBoxTarEn = new System.Windows.Forms.CheckBox();
			this.groupBox24 = new System.Windows.Forms.GroupBox();
			this.label99 = new System.Windows.Forms.Label();
			this.comboBoxTriger1 = new System.Windows.Forms.ComboBox();
			this.label136 = new System.Windows.Forms.Label();
			this.comboBoxTarSrc1 = new System.Windows.Forms.ComboBox();
			this.label43 = new System.Windows.Forms.Label();
			this.textBoxThreshold1 = new System.Windows.Forms.TextBox();
			this.groupBox25 = new System.Windows.Forms.GroupBox();
			this.label101 = new System.Windows.Forms.Label();
			this.comboBoxTriger2 = new System.Windows.Forms.ComboBox();
			this.label135 = new System.Windows.Forms.Label();
			this.comboBoxTarSrc2 = new System.Windows.Forms.ComboBox();
			this.label45 = new System.Windows.Forms.Label();
			this.textBoxThreshold2 = new System.Windows.Forms.TextBox();
			this.groupBox26 = new System.Windows.Forms.GroupBox();
			this.radioButtonTar1_1 = new System.Windows.Forms.RadioButton();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.radioButtonTar1_2 = new System.Windows.Forms.RadioButton();
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.radioButtonTar1_3 = new System.Windows.Forms.RadioButton();
			this.pictureBox3 = new System.Windows.Forms.PictureBox();
			this.radioButtonTar1_4 = new System.Windows.Forms.RadioButton();
			this.pictureBox4 = new System.Windows.Forms.PictureBox();
			this.radioButtonTar1_5 = new System.Windows.Forms.RadioButton();
			this.pictureBox5 = new System.Windows.Forms.PictureBox();
			this.radioButtonTar1_6 = new System.Windows.Forms.RadioButton();
			this.pictureBox6 = new System.Windows.Forms.PictureBox();
			this.pictureCllock1_1 = new System.Windows.Forms.PictureBox();
			this.pictureCllock1_5 = new System.Windows.Forms.PictureBox();
			this.pictureCllock1_6 = new System.Windows.Forms.PictureBox();
			this.groupBox28 = new System.Windows.Forms.GroupBox();
			this.radioButtonTar2_1 = new System.Windows.Forms.RadioButton();
			this.pictureBox7 = new System.Windows.Forms.PictureBox();
			this.pictureCllock2_1 = new System.Windows.Forms.PictureBox();
			this.radioButtonTar2_2 = new System.Windows.Forms.RadioButton();
			this.pictureBox8 = new System.Windows.Forms.PictureBox();
			this.pictureCllock2_2 = new System.Windows.Forms.PictureBox();
			this.label105 = new System.Windows.Forms.Label();
			this.textBoxP1D = new System.Windows.Forms.TextBox();
			this.label106 = new System.Windows.Forms.Label();
			this.textBoxP2D = new System.Windows.Forms.TextBox();
			this.groupBox15 = new System.Windows.Forms.GroupBox();
			this.label46 = new System.Windows.Forms.Label();
			this.textBoxFLOW_PIO_INC = new System.Windows.Forms.TextBox();
			this.button24 = new System.Windows.Forms.Button();
			this.tabPage_04 = new System.Windows.Forms.TabPage();
			this.checkedListBoxReadout = new System.Windows.Forms.CheckedListBox();
			this.dataGridView1 = new System.Windows.Forms.DataGridView();
			this.label50 = new System.Windows.Forms.Label();
			this.textBoxRecOffset = new System.Windows.Forms.TextBox();
			this.tabPage_05 = new System.Windows.Forms.TabPage();
			this.checkBoxCalibration = new System.Windows.Forms.CheckBox();
			this.panelCheckBox = new System.Windows.Forms.Panel();
			this.checkBox2 = new System.Windows.Forms.CheckBox();
			this.checkBox3 = new System.Windows.Forms.CheckBox();
			this.checkBox4 = new System.Windows.Forms.CheckBox();
			this.checkBox5 = new System.Windows.Forms.CheckBox();
			this.checkBox6 = new System.Windows.Forms.CheckBox();
			this.panel15 = new System.Windows.Forms.Panel();
			this.groupBox16 = new System.Windows.Forms.GroupBox();
			this.label36 = new System.Windows.Forms.Label();
			this.comboBoxEneCFG = new System.Windows.Forms.ComboBox();
			this.button23 = new System.Windows.Forms.Button();
			this.label69 = new System.Windows.Forms.Label();
			this.comboBoxQpCFG = new System.Windows.Forms.ComboBox();
			this.button22 = new System.Windows.Forms.Button();
			this.textBoxKEY_STAT_NEW_FLASH = new System.Windows.Forms.TextBox();
			this.button25 = new System.Windows.Forms.Button();
			this.buttonUserMenu = new System.Windows.Forms.Button();
			this.textBoxDEVICE_FAB_NUMBR = new System.Windows.Forms.TextBox();
			this.button30 = new System.Windows.Forms.Button();
			this.label68 = new System.Windows.Forms.Label();
			this.textBoxDEV_MEDIUM = new System.Windows.Forms.TextBox();
			this.button32 = new System.Windows.Forms.Button();
			this.label55 = new System.Windows.Forms.Label();
			this.button31 = new System.Windows.Forms.Button();
			this.panel1 = new System.Windows.Forms.Panel();
			this.radioButtonT1_T2 = new System.Windows.Forms.RadioButton();
			this.radioButtonT2_T1 = new System.Windows.Forms.RadioButton();
			this.panel3 = new System.Windows.Forms.Panel();
			this.radioButtonAbs = new System.Windows.Forms.RadioButton();
			this.radioButtonUseSign = new System.Windows.Forms.RadioButton();
			this.panel4 = new System.Windows.Forms.Panel();
			this.radioButtonUp_Down = new System.Windows.Forms.RadioButton();
			this.radioButtonDown_Up = new System.Windows.Forms.RadioButton();
			this.panel5 = new System.Windows.Forms.Panel();
			this.radioButtonFlowSim = new System.Windows.Forms.RadioButton();
			this.radioButtonNormOperation = new System.Windows.Forms.RadioButton();
			this.radioButton_rhoT1 = new System.Windows.Forms.RadioButton();
			this.radioButton_rhoT2 = new System.Windows.Forms.RadioButton();
			this.checkBox_CFG_QF_TOF = new System.Windows.Forms.CheckBox();
			this.checkBox_CFG_QZ_TOF = new System.Windows.Forms.CheckBox();
			this.checkBox_CFG_RE_CORR_TOF = new System.Windows.Forms.CheckBox();
			this.checkBoxCFG_HEAT_ONLY = new System.Windows.Forms.CheckBox();
			this.checkBoxCFG_AIR_NOT_NORMAL = new System.Windows.Forms.CheckBox();
			this.button27 = new System.Windows.Forms.Button();
			this.button28 = new System.Windows.Forms.Button();
			this.button29 = new System.Windows.Forms.Button();
			this.dataGridViewCor = new System.Windows.Forms.DataGridView();
			this.buttonSetCalibrateCoeff = new System.Windows.Forms.Button();
			this.buttonSetConfig = new System.Windows.Forms.Button();
			this.buttonReadConfig = new System.Windows.Forms.Button();
			this.checkBoxWrite = new System.Windows.Forms.CheckBox();
			this.tabPage_06 = new System.Windows.Forms.TabPage();
			this.dataGridView_Q = new System.Windows.Forms.DataGridView();
			this.dataGridView_Qt = new System.Windows.Forms.DataGridView();
			this.buttonFlowCalc = new System.Windows.Forms.Button();
			this.textBoxQf = new System.Windows.Forms.TextBox();
			this.textBoxQfT = new System.Windows.Forms.TextBox();
			this.textBoxQz = new System.Windows.Forms.TextBox();
			this.textBoxQzT = new System.Windows.Forms.TextBox();
			this.textBoxRE = new System.Windows.Forms.TextBox();
			this.textBoxRET = new System.Windows.Forms.TextBox();
			this.textBoxT0 = new System.Windows.Forms.TextBox();
			this.textBoxdTo = new System.Windows.Forms.TextBox();
			this.textBoxN = new System.Windows.Forms.TextBox();
			this.textBoxActFlowCRC = new System.Windows.Forms.TextBox();
			this.textBoxFlowCRC = new System.Windows.Forms.TextBox();
			this.textBoxTOFsum = new System.Windows.Forms.TextBox();
			this.textBoxTup = new System.Windows.Forms.TextBox();
			this.textBoxTdw = new System.Windows.Forms.TextBox();
			this.textBoxTdw_Tup = new System.Windows.Forms.TextBox();
			this.tabPage7 = new System.Windows.Forms.TabPage();
			this.textBoxR1lo = new System.Windows.Forms.TextBox();
			this.textBoxR1hi = new System.Windows.Forms.TextBox();
			this.textBoxR2lo = new System.Windows.Forms.TextBox();
			this.textBoxR2hi = new System.Windows.Forms.TextBox();
			this.textBoxT_DIFF_START = new System.Windows.Forms.TextBox();
			this.textBoxT_DIFF_MIN = new System.Windows.Forms.TextBox();
			this.textBoxT_DIFF_MAX = new System.Windows.Forms.TextBox();
			this.textBoxTEMP_MIN = new System.Windows.Forms.TextBox();
			this.textBoxTEMP_MAX = new System.Windows.Forms.TextBox();
			this.textBoxActTempCRC = new System.Windows.Forms.TextBox();
			this.textBoxTempCRC = new System.Windows.Forms.TextBox();
			this.tempDataGridView = new System.Windows.Forms.DataGridView();
			this.textBoxRref1_R1 = new System.Windows.Forms.TextBox();
			this.textBoxRref2_R1 = new System.Windows.Forms.TextBox();
			this.textBoxR1_Rref1 = new System.Windows.Forms.TextBox();
			this.textBoxR1_Rref2 = new System.Windows.Forms.TextBox();
			this.textBoxRref1_R2 = new System.Windows.Forms.TextBox();
			this.textBoxRref2_R2 = new System.Windows.Forms.TextBox();
			this.textBoxR2_Rref1 = new System.Windows.Forms.TextBox();
			this.textBoxR2_Rref2 = new System.Windows.Forms.TextBox();
			this.button8 = new System.Windows.Forms.Button();
			this.button20 = new System.Windows.Forms.Button();
			this.textBoxDeviceFabNr = new System.Windows.Forms.TextBox();
			this.buttonSaveCalibration = new System.Windows.Forms.Button();
			this.buttonCalibrationLoad = new System.Windows.Forms.Button();
			this.tabPage8 = new System.Windows.Forms.TabPage();
			this.textBoxTestingT1 = new System.Windows.Forms.TextBox();
			this.textBoxTestingT2 = new System.Windows.Forms.TextBox();
			this.textBoxTestingActTempDiff = new System.Windows.Forms.TextBox();
			this.textBoxTestingActFlow = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.button26 = new System.Windows.Forms.Button();
			this.textBox_sim_flow = new System.Windows.Forms.TextBox();
			this.buttonOSC_tiks = new System.Windows.Forms.Button();
			this.textBoxOSC_tiks = new System.Windows.Forms.TextBox();
			this.buttonResetDevice = new System.Windows.Forms.Button();
			this.textManAddr = new System.Windows.Forms.TextBox();
			this.textManLen = new System.Windows.Forms.TextBox();
			this.textManData = new System.Windows.Forms.TextBox();
			this.button2 = new System.Windows.Forms.Button();
			this.button3 = new System.Windows.Forms.Button();
			this.button4 = new System.Windows.Forms.Button();
			this.button1 = new System.Windows.Forms.Button();
			this.button5 = new System.Windows.Forms.Button();
			this.button38 = new System.Windows.Forms.Button();
			this.button34 = new System.Windows.Forms.Button();
			this.tabPage9 = new System.Windows.Forms.TabPage();
			this.button9 = new System.Windows.Forms.Button();
			this.button10 = new System.Windows.Forms.Button();
			this.button11 = new System.Windows.Forms.Button();
			this.textBoxNowaDuration = new System.Windows.Forms.TextBox();
			this.button16 = new System.Windows.Forms.Button();
			this.textBox_NOWA_max_n = new System.Windows.Forms.TextBox();
			this.button17 = new System.Windows.Forms.Button();
			this.checkBoxRaw = new System.Windows.Forms.CheckBox();
			this.textBox_NOWA_n = new System.Windows.Forms.TextBox();
			this.button18 = new System.Windows.Forms.Button();
			this.button19 = new System.Windows.Forms.Button();
			this.progressBar1 = new System.Windows.Forms.ProgressBar();
			this.tabPage10 = new System.Windows.Forms.TabPage();
			this.textBoxFab_n = new System.Windows.Forms.TextBox();
			this.buttonRead_config_File = new System.Windows.Forms.Button();
			this.buttonChangeFabID = new System.Windows.Forms.Button();
			this.textBoxCRC_cont_n = new System.Windows.Forms.TextBox();
			this.textBoxCRC_constants = new System.Windows.Forms.TextBox();
			this.textBoxActCRC_constants = new System.Windows.Forms.TextBox();
			this.buttonReadFlash = new System.Windows.Forms.Button();
			this.buttonWriteFlash = new System.Windows.Forms.Button();
			this.buttonWriteFlow = new System.Windows.Forms.Button();
			this.buttonWriteTempFlash = new System.Windows.Forms.Button();
			this.buttonWriteInfoParam = new System.Windows.Forms.Button();
			this.textBoxMBUS_DEFAULT_BAUDRATE = new System.Windows.Forms.TextBox();
			this.textBoxTWO_STOPS_ONLY = new System.Windows.Forms.TextBox();
			this.textBoxTestResult = new System.Windows.Forms.TextBox();
			this.textBoxCodeCRC = new System.Windows.Forms.TextBox();
			this.textBoxInfoID = new System.Windows.Forms.TextBox();
			this.textBoxDateTimePC = new System.Windows.Forms.TextBox();
			this.textBoxHits = new System.Windows.Forms.TextBox();
			this.textBoxGAIN_OFFSET = new System.Windows.Forms.TextBox();
			this.textBoxGAIN_DEVIATION = new System.Windows.Forms.TextBox();
			this.buttonHits = new System.Windows.Forms.Button();
			this.buttonSetHits = new System.Windows.Forms.Button();
			this.numericUpDown_yMonth = new System.Windows.Forms.NumericUpDown();
			this.numericUpDown_yDay = new System.Windows.Forms.NumericUpDown();
			this.numericUpDown_mDay = new System.Windows.Forms.NumericUpDown();
			this.checkBoxSaveSpecialDir = new System.Windows.Forms.CheckBox();
			this.textBoxManufacturer = new System.Windows.Forms.TextBox();
			this.buttonManufacturer = new System.Windows.Forms.Button();
			this.buttonSetManufacturer = new System.Windows.Forms.Button();
			this.buttonFlash_reset = new System.Windows.Forms.Button();
			this.tabPage4 = new System.Windows.Forms.TabPage();
			this.buttonStart = new System.Windows.Forms.Button();
			this.buttonStop = new System.Windows.Forms.Button();
			this.buttonDate = new System.Windows.Forms.Button();
			this.textBoxData_Laikas = new System.Windows.Forms.TextBox();
			this.textBoxT1 = new System.Windows.Forms.TextBox();
			this.textBoxT2 = new System.Windows.Forms.TextBox();
			this.textBoxCicle = new System.Windows.Forms.TextBox();
			this.textBoxCicleSk = new System.Windows.Forms.TextBox();
			this.checkBoxShortTimer = new System.Windows.Forms.CheckBox();
			this.checkBoxMessageBoxOff = new System.Windows.Forms.CheckBox();
			this.checkBoxUartTimeout = new System.Windows.Forms.CheckBox();
			this.checkBoxSetTime = new System.Windows.Forms.CheckBox();
			this.checkBoxCredits2 = new System.Windows.Forms.CheckBox();
			this.buttonUart = new System.Windows.Forms.Button();
			this.textBoxMbusCredit2 = new System.Windows.Forms.TextBox();
			this.textBoxOpticCredit2 = new System.Windows.Forms.TextBox();
			this.textBoxAmic = new System.Windows.Forms.TextBox();
			this.textBoxPanic = new System.Windows.Forms.TextBox();
			this.textBoxSetAmic = new System.Windows.Forms.TextBox();
			this.checkBoxAmic = new System.Windows.Forms.CheckBox();
			this.buttonAmic = new System.Windows.Forms.Button();
			this.panel16 = new System.Windows.Forms.Panel();
			this.label61 = new System.Windows.Forms.Label();
			this.textBoxArchive = new System.Windows.Forms.TextBox();
			this.buttonArchiveReadDate = new System.Windows.Forms.Button();
			this.button36 = new System.Windows.Forms.Button();
			this.checkBox7 = new System.Windows.Forms.CheckBox();
			this.dataGridView2 = new System.Windows.Forms.DataGridView();
			this.comboBoxTariff = new System.Windows.Forms.ComboBox();
			this.button33 = new System.Windows.Forms.Button();
			this.buttonLoadDG2 = new System.Windows.Forms.Button();
			this.buttonStartDatagrid = new System.Windows.Forms.Button();
			this.buttonStopDataGrid = new System.Windows.Forms.Button();
			this.buttonEnable = new System.Windows.Forms.Button();
			this.textBoxRowsNr = new System.Windows.Forms.TextBox();
			this.checkBoxContinues = new System.Windows.Forms.CheckBox();
			this.checkBoxMsgBox = new System.Windows.Forms.CheckBox();
			this.checkBoxErrStop = new System.Windows.Forms.CheckBox();
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
			this.colCorFlow = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colCorError = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colCorCorrection = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colQn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colQNeg = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colQMid = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colQFlow = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colQError = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colQtUp50 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colQtUp500 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colQtUpStop = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colT1Pos = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colTUpDwn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colRhoCor = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.timerDate = new System.Windows.Forms.Timer(this.components);
			this.timerNOWA = new System.Windows.Forms.Timer(this.components);
			this.timerTariff = new System.Windows.Forms.Timer(this.components);
			this.tabControl1.SuspendLayout();
			this.tabPage_01.SuspendLayout();
			this.groupBox_06.SuspendLayout();
			this.groupBox_02.SuspendLayout();
			this.groupBox_01.SuspendLayout();
			this.panel23.SuspendLayout();
			this.tabPage_02.SuspendLayout();
			this.groupBox_03.SuspendLayout();
			this.groupBox_04.SuspendLayout();
			this.groupBox_05.SuspendLayout();
			this.tabPage_03.SuspendLayout();
			this.groupBoxPIO1.SuspendLayout();
			this.groupBoxPOUT1.SuspendLayout();
			this.groupBox14.SuspendLayout();
			this.groupBoxPOUT2.SuspendLayout();
			this.groupBox24.SuspendLayout();
			this.groupBox25.SuspendLayout();
			this.groupBox26.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureCllock1_1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureCllock1_5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureCllock1_6)).BeginInit();
			this.groupBox28.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureCllock2_1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureCllock2_2)).BeginInit();
			this.groupBox15.SuspendLayout();
			this.tabPage_04.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
			this.tabPage_05.SuspendLayout();
			this.panelCheckBox.SuspendLayout();
			this.groupBox16.SuspendLayout();
			this.panel1.SuspendLayout();
			this.panel3.SuspendLayout();
			this.panel4.SuspendLayout();
			this.panel5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewCor)).BeginInit();
			this.tabPage_06.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView_Q)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView_Qt)).BeginInit();
			this.tabPage7.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tempDataGridView)).BeginInit();
			this.tabPage8.SuspendLayout();
			this.tabPage9.SuspendLayout();
			this.tabPage10.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_yMonth)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_yDay)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_mDay)).BeginInit();
			this.tabPage4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).BeginInit();
			this.statusStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// label_20
			// 
			this.label_20.AutoSize = true;
			this.label_20.Location = new System.Drawing.Point(12, 8);
			this.label_20.Name = "label_20";
			this.label_20.Size = new System.Drawing.Size(24, 13);
			this.label_20.TabIndex = 0;
			this.label_20.Text = "Port";
			// 
			// serialPort
			// 
			this.serialPort.FormattingEnabled = true;
			this.serialPort.Location = new System.Drawing.Point(12, 24);
			this.serialPort.Name = "serialPort";
			this.serialPort.Size = new System.Drawing.Size(80, 21);
			this.serialPort.TabIndex = 1;
			// 
			// label_21
			// 
			this.label_21.AutoSize = true;
			this.label_21.Location = new System.Drawing.Point(100, 8);
			this.label_21.Name = "label_21";
			this.label_21.Size = new System.Drawing.Size(51, 13);
			this.label_21.TabIndex = 2;
			this.label_21.Text = "Baud rate";
			// 
			// serialBaudrate
			// 
			this.serialBaudrate.FormattingEnabled = true;
			this.serialBaudrate.Items.AddRange(new object[] {
			"300",
			"600",
			"1200",
			"2400",
			"4800",
			"9600",
			"19200",
			"38400"});
			this.serialBaudrate.Location = new System.Drawing.Point(100, 24);
			this.serialBaudrate.Name = "serialBaudrate";
			this.serialBaudrate.Size = new System.Drawing.Size(70, 21);
			this.serialBaudrate.TabIndex = 3;
			this.serialBaudrate.Text = "2400";
			this.serialBaudrate.SelectedIndexChanged += new System.EventHandler(this.serialBaudrate_SelectedIndexChanged);
			// 
			// buttonOpenPort
			// 
			this.buttonOpenPort.Location = new System.Drawing.Point(178, 23);
			this.buttonOpenPort.Name = "buttonOpenPort";
			this.buttonOpenPort.Size = new System.Drawing.Size(85, 23);
			this.buttonOpenPort.TabIndex = 4;
			this.buttonOpenPort.Text = "Open Port";
			this.buttonOpenPort.UseVisualStyleBackColor = true;
			this.buttonOpenPort.Click += new System.EventHandler(this.buttonOpenPort_Click);
			// 
			// label_22
			// 
			this.label_22.AutoSize = true;
			this.label_22.Location = new System.Drawing.Point(271, 8);
			this.label_22.Name = "label_22";
			this.label_22.Size = new System.Drawing.Size(87, 13);
			this.label_22.TabIndex = 5;
			this.label_22.Text = "Network address";
			// 
			// textNetAddr
			// 
			this.textNetAddr.Location = new System.Drawing.Point(271, 24);
			this.textNetAddr.Name = "textNetAddr";
			this.textNetAddr.Size = new System.Drawing.Size(60, 20);
			this.textNetAddr.TabIndex = 6;
			this.textNetAddr.Text = "254";
			this.textNetAddr.TextChanged += new System.EventHandler(this.textNetAddr_TextChanged);
			// 
			// label_24
			// 
			this.label_24.AutoSize = true;
			this.label_24.Location = new System.Drawing.Point(368, 8);
			this.label_24.Name = "label_24";
			this.label_24.Size = new System.Drawing.Size(69, 13);
			this.label_24.TabIndex = 7;
			this.label_24.Text = "Secondary ID";
			// 
			// textDeviceId
			// 
			this.textDeviceId.Location = new System.Drawing.Point(368, 24);
			this.textDeviceId.Name = "textDeviceId";
			this.textDeviceId.Size = new System.Drawing.Size(80, 20);
			this.textDeviceId.TabIndex = 8;
			// 
			// label82
			// 
			this.label82.AutoSize = true;
			this.label82.Location = new System.Drawing.Point(456, 8);
			this.label82.Name = "label82";
			this.label82.Size = new System.Drawing.Size(37, 13);
			this.label82.TabIndex = 9;
			this.label82.Text = "Medium";
			this.label82.Visible = false;
			// 
			// mediumBox
			// 
			this.mediumBox.FormattingEnabled = true;
			this.mediumBox.Items.AddRange(new object[] {
			"M-Bus",
			"Remote",
			"Coronis"});
			this.mediumBox.Location = new System.Drawing.Point(456, 24);
			this.mediumBox.Name = "mediumBox";
			this.mediumBox.Size = new System.Drawing.Size(70, 21);
			this.mediumBox.TabIndex = 10;
			this.mediumBox.Text = "M-Bus";
			this.mediumBox.Visible = false;
			this.mediumBox.TextChanged += new System.EventHandler(this.mediumBox_TextChanged);
			// 
			// label80
			// 
			this.label80.AutoSize = true;
			this.label80.Location = new System.Drawing.Point(534, 8);
			this.label80.Name = "label80";
			this.label80.Size = new System.Drawing.Size(73, 13);
			this.label80.TabIndex = 11;
			this.label80.Text = "Radio address";
			this.label80.Visible = false;
			// 
			// textRemoteRadio
			// 
			this.textRemoteRadio.Location = new System.Drawing.Point(534, 24);
			this.textRemoteRadio.Name = "textRemoteRadio";
			this.textRemoteRadio.Size = new System.Drawing.Size(90, 20);
			this.textRemoteRadio.TabIndex = 12;
			this.textRemoteRadio.Visible = false;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(632, 8);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(62, 13);
			this.label6.TabIndex = 13;
			this.label6.Text = "Fab. number";
			this.label6.Visible = false;
			// 
			// textFabNumber
			// 
			this.textFabNumber.Location = new System.Drawing.Point(632, 24);
			this.textFabNumber.Name = "textFabNumber";
			this.textFabNumber.Size = new System.Drawing.Size(70, 20);
			this.textFabNumber.TabIndex = 14;
			this.textFabNumber.Visible = false;
			// 
			// label73
			// 
			this.label73.AutoSize = true;
			this.label73.Location = new System.Drawing.Point(743, 8);
			this.label73.Name = "label73";
			this.label73.Size = new System.Drawing.Size(50, 13);
			this.label73.TabIndex = 15;
			this.label73.Text = "Language";
			// 
			// comboBox_Langue
			// 
			this.comboBox_Langue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_Langue.FormattingEnabled = true;
			this.comboBox_Langue.Location = new System.Drawing.Point(743, 24);
			this.comboBox_Langue.Name = "comboBox_Langue";
			this.comboBox_Langue.Size = new System.Drawing.Size(145, 21);
			this.comboBox_Langue.TabIndex = 16;
			this.comboBox_Langue.SelectedIndexChanged += new System.EventHandler(this.comboBox_Langue_SelectedIndexChanged);
			// 
			// buttonRead
			// 
			this.buttonRead.Location = new System.Drawing.Point(12, 54);
			this.buttonRead.Name = "buttonRead";
			this.buttonRead.Size = new System.Drawing.Size(85, 25);
			this.buttonRead.TabIndex = 17;
			this.buttonRead.Text = "Read";
			this.buttonRead.UseVisualStyleBackColor = true;
			this.buttonRead.Click += new System.EventHandler(this.button3_Click);
			// 
			// button6
			// 
			this.button6.Location = new System.Drawing.Point(103, 54);
			this.button6.Name = "button6";
			this.button6.Size = new System.Drawing.Size(85, 25);
			this.button6.TabIndex = 18;
			this.button6.Text = "Write";
			this.button6.UseVisualStyleBackColor = true;
			this.button6.Click += new System.EventHandler(this.button6_Click);
			// 
			// buttonDefaultBaudrate
			// 
			this.buttonDefaultBaudrate.Location = new System.Drawing.Point(200, 54);
			this.buttonDefaultBaudrate.Name = "buttonDefaultBaudrate";
			this.buttonDefaultBaudrate.Size = new System.Drawing.Size(70, 25);
			this.buttonDefaultBaudrate.TabIndex = 19;
			this.buttonDefaultBaudrate.Text = "Set baud";
			this.buttonDefaultBaudrate.UseVisualStyleBackColor = true;
			this.buttonDefaultBaudrate.Visible = false;
			this.buttonDefaultBaudrate.Click += new System.EventHandler(this.buttonDefaultBaudrate_Click);
			// 
			// checkBoxDeviceCheck
			// 
			this.checkBoxDeviceCheck.AutoSize = true;
			this.checkBoxDeviceCheck.Location = new System.Drawing.Point(280, 58);
			this.checkBoxDeviceCheck.Name = "checkBoxDeviceCheck";
			this.checkBoxDeviceCheck.Size = new System.Drawing.Size(102, 17);
			this.checkBoxDeviceCheck.TabIndex = 20;
			this.checkBoxDeviceCheck.Text = "No device check";
			this.checkBoxDeviceCheck.UseVisualStyleBackColor = true;
			this.checkBoxDeviceCheck.Visible = false;
			// 
			// button7
			// 
			this.button7.Location = new System.Drawing.Point(390, 54);
			this.button7.Name = "button7";
			this.button7.Size = new System.Drawing.Size(70, 25);
			this.button7.TabIndex = 21;
			this.button7.Text = "Import map";
			this.button7.UseVisualStyleBackColor = true;
			this.button7.Visible = false;
			this.button7.Click += new System.EventHandler(this.button7_Click);
			// 
			// label_23
			// 
			this.label_23.Location = new System.Drawing.Point(466, 56);
			this.label_23.Name = "label_23";
			this.label_23.Size = new System.Drawing.Size(184, 21);
			this.label_23.TabIndex = 22;
			this.label_23.Text = "Archive type";
			this.label_23.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.label_23.Visible = false;
			// 
			// comboArchive
			// 
			this.comboArchive.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboArchive.FormattingEnabled = true;
			this.comboArchive.Items.AddRange(new object[] {
			"Current values",
			"Archive 60h",
			"Archive 30h",
			"Archive 40h",
			"Archive 20h",
			"Archive 50h"});
			this.comboArchive.Location = new System.Drawing.Point(656, 56);
			this.comboArchive.Name = "comboArchive";
			this.comboArchive.Size = new System.Drawing.Size(150, 21);
			this.comboArchive.TabIndex = 23;
			this.comboArchive.Text = "Current values";
			this.comboArchive.Visible = false;
			// 
			// buttonXML
			// 
			this.buttonXML.Location = new System.Drawing.Point(813, 54);
			this.buttonXML.Name = "buttonXML";
			this.buttonXML.Size = new System.Drawing.Size(75, 25);
			this.buttonXML.TabIndex = 24;
			this.buttonXML.Text = "Export";
			this.buttonXML.UseVisualStyleBackColor = true;
			this.buttonXML.Visible = false;
			this.buttonXML.Click += new System.EventHandler(this.buttonXML_Click);
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabPage_01);
			this.tabControl1.Controls.Add(this.tabPage_02);
			this.tabControl1.Controls.Add(this.tabPage_03);
			this.tabControl1.Controls.Add(this.tabPage_04);
			this.tabControl1.Controls.Add(this.tabPage_05);
			this.tabControl1.Controls.Add(this.tabPage_06);
			this.tabControl1.Controls.Add(this.tabPage7);
			this.tabControl1.Controls.Add(this.tabPage8);
			this.tabControl1.Controls.Add(this.tabPage9);
			this.tabControl1.Controls.Add(this.tabPage10);
			this.tabControl1.Controls.Add(this.tabPage4);
			this.tabControl1.Location = new System.Drawing.Point(12, 88);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(876, 536);
			this.tabControl1.TabIndex = 25;
			this.tabControl1.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabControl1_Selecting);
			this.tabControl1.TabIndexChanged += new System.EventHandler(this.tabControl1_TabIndexChanged);
			// 
			// tabPage_01
			// 
			this.tabPage_01.Controls.Add(this.groupBox_06);
			this.tabPage_01.Controls.Add(this.groupBox_02);
			this.tabPage_01.Controls.Add(this.groupBox_01);
			this.tabPage_01.Controls.Add(this.buttonWatchdogTimes);
			this.tabPage_01.Controls.Add(this.textBoxWatchdogTimes);
			this.tabPage_01.Controls.Add(this.groupBox12);
			this.tabPage_01.Controls.Add(this.panel18);
			this.tabPage_01.Controls.Add(this.groupBox8);
			this.tabPage_01.Controls.Add(this.panel23);
			this.tabPage_01.Location = new System.Drawing.Point(4, 22);
			this.tabPage_01.Name = "tabPage_01";
			this.tabPage_01.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage_01.Size = new System.Drawing.Size(868, 510);
			this.tabPage_01.TabIndex = 0;
			this.tabPage_01.Text = "Actual values";
			this.tabPage_01.UseVisualStyleBackColor = true;
			// 
			// groupBox_06
			// 
			this.groupBox_06.Controls.Add(this.label_01);
			this.groupBox_06.Controls.Add(this.textActHeatingEn);
			this.groupBox_06.Controls.Add(this.label_02);
			this.groupBox_06.Controls.Add(this.textActCoolingEn);
			this.groupBox_06.Controls.Add(this.label_03);
			this.groupBox_06.Controls.Add(this.textActTariff1);
			this.groupBox_06.Controls.Add(this.label_04);
			this.groupBox_06.Controls.Add(this.textActTariff2);
			this.groupBox_06.Controls.Add(this.label_05);
			this.groupBox_06.Controls.Add(this.textActVolume);
			this.groupBox_06.Controls.Add(this.label_06);
			this.groupBox_06.Controls.Add(this.textActPulseIn1);
			this.groupBox_06.Controls.Add(this.label_07);
			this.groupBox_06.Controls.Add(this.textActPulseIn2);
			this.groupBox_06.Controls.Add(this.label_09);
			this.groupBox_06.Controls.Add(this.textActWorkingTime);
			this.groupBox_06.Controls.Add(this.label_10);
			this.groupBox_06.Controls.Add(this.textActErrorFreeTime);
			this.groupBox_06.Controls.Add(this.label_11);
			this.groupBox_06.Controls.Add(this.textActErrorDateTime);
			this.groupBox_06.Controls.Add(this.label_12);
			this.groupBox_06.Controls.Add(this.textActErrorCode);
			this.groupBox_06.Controls.Add(this.label_15);
			this.groupBox_06.Controls.Add(this.textActTemperature1);
			this.groupBox_06.Controls.Add(this.label_16);
			this.groupBox_06.Controls.Add(this.textActTemperature2);
			this.groupBox_06.Controls.Add(this.label_17);
			this.groupBox_06.Controls.Add(this.textActTempDiff);
			this.groupBox_06.Controls.Add(this.label_18);
			this.groupBox_06.Controls.Add(this.textActFlow);
			this.groupBox_06.Controls.Add(this.label_19);
			this.groupBox_06.Controls.Add(this.textActPower);
			this.groupBox_06.Controls.Add(this.checkBoxP_1);
			this.groupBox_06.Controls.Add(this.checkBoxP_2);
			this.groupBox_06.Controls.Add(this.checkBoxP_3);
			this.groupBox_06.Controls.Add(this.checkBoxP_4);
			this.groupBox_06.Controls.Add(this.checkBoxP_5);
			this.groupBox_06.Controls.Add(this.checkBoxP_6);
			this.groupBox_06.Controls.Add(this.checkBoxP_7);
			this.groupBox_06.Controls.Add(this.checkBoxP_8);
			this.groupBox_06.Controls.Add(this.checkBoxP_9);
			this.groupBox_06.Controls.Add(this.checkBoxP_10);
			this.groupBox_06.Controls.Add(this.checkBoxP_11);
			this.groupBox_06.Controls.Add(this.checkBoxP_12);
			this.groupBox_06.Controls.Add(this.checkBoxP_13);
			this.groupBox_06.Controls.Add(this.checkBoxP_14);
			this.groupBox_06.Controls.Add(this.checkBoxP_15);
			this.groupBox_06.Controls.Add(this.checkBoxP_16);
			this.groupBox_06.Controls.Add(this.checkBoxP_17);
			this.groupBox_06.Controls.Add(this.checkBoxP_18);
			this.groupBox_06.Controls.Add(this.checkBoxP_19);
			this.groupBox_06.Controls.Add(this.checkBoxP_20);
			this.groupBox_06.Controls.Add(this.checkBoxP_21);
			this.groupBox_06.Controls.Add(this.checkBoxP_22);
			this.groupBox_06.Controls.Add(this.checkBoxP_23);
			this.groupBox_06.Controls.Add(this.checkBoxP_24);
			this.groupBox_06.Controls.Add(this.checkBoxP_25);
			this.groupBox_06.Controls.Add(this.checkBoxP_26);
			this.groupBox_06.Controls.Add(this.checkBoxP_27);
			this.groupBox_06.Controls.Add(this.checkBoxP_28);
			this.groupBox_06.Controls.Add(this.checkBoxP_29);
			this.groupBox_06.Controls.Add(this.checkBoxP_30);
			this.groupBox_06.Location = new System.Drawing.Point(6, 6);
			this.groupBox_06.Name = "groupBox_06";
			this.groupBox_06.Size = new System.Drawing.Size(560, 304);
			this.groupBox_06.TabIndex = 0;
			this.groupBox_06.TabStop = false;
			this.groupBox_06.Text = "Actual values";
			// 
			// label_01
			// 
			this.label_01.AutoSize = true;
			this.label_01.Location = new System.Drawing.Point(10, 25);
			this.label_01.Name = "label_01";
			this.label_01.Size = new System.Drawing.Size(78, 13);
			this.label_01.TabIndex = 0;
			this.label_01.Text = "Heating energy";
			// 
			// textActHeatingEn
			// 
			this.textActHeatingEn.Location = new System.Drawing.Point(150, 22);
			this.textActHeatingEn.Name = "textActHeatingEn";
			this.textActHeatingEn.Size = new System.Drawing.Size(115, 20);
			this.textActHeatingEn.TabIndex = 1;
			// 
			// label_02
			// 
			this.label_02.AutoSize = true;
			this.label_02.Location = new System.Drawing.Point(10, 51);
			this.label_02.Name = "label_02";
			this.label_02.Size = new System.Drawing.Size(76, 13);
			this.label_02.TabIndex = 2;
			this.label_02.Text = "Cooling energy";
			// 
			// textActCoolingEn
			// 
			this.textActCoolingEn.Location = new System.Drawing.Point(150, 48);
			this.textActCoolingEn.Name = "textActCoolingEn";
			this.textActCoolingEn.Size = new System.Drawing.Size(115, 20);
			this.textActCoolingEn.TabIndex = 3;
			// 
			// label_03
			// 
			this.label_03.AutoSize = true;
			this.label_03.Location = new System.Drawing.Point(10, 77);
			this.label_03.Name = "label_03";
			this.label_03.Size = new System.Drawing.Size(41, 13);
			this.label_03.TabIndex = 4;
			this.label_03.Text = "Tariff 1";
			// 
			// textActTariff1
			// 
			this.textActTariff1.Location = new System.Drawing.Point(150, 74);
			this.textActTariff1.Name = "textActTariff1";
			this.textActTariff1.Size = new System.Drawing.Size(115, 20);
			this.textActTariff1.TabIndex = 5;
			// 
			// label_04
			// 
			this.label_04.AutoSize = true;
			this.label_04.Location = new System.Drawing.Point(10, 103);
			this.label_04.Name = "label_04";
			this.label_04.Size = new System.Drawing.Size(41, 13);
			this.label_04.TabIndex = 6;
			this.label_04.Text = "Tariff 2";
			// 
			// textActTariff2
			// 
			this.textActTariff2.Location = new System.Drawing.Point(150, 100);
			this.textActTariff2.Name = "textActTariff2";
			this.textActTariff2.Size = new System.Drawing.Size(115, 20);
			this.textActTariff2.TabIndex = 7;
			// 
			// label_05
			// 
			this.label_05.AutoSize = true;
			this.label_05.Location = new System.Drawing.Point(10, 129);
			this.label_05.Name = "label_05";
			this.label_05.Size = new System.Drawing.Size(36, 13);
			this.label_05.TabIndex = 8;
			this.label_05.Text = "Volume";
			// 
			// textActVolume
			// 
			this.textActVolume.Location = new System.Drawing.Point(150, 126);
			this.textActVolume.Name = "textActVolume";
			this.textActVolume.Size = new System.Drawing.Size(115, 20);
			this.textActVolume.TabIndex = 9;
			// 
			// label_06
			// 
			this.label_06.AutoSize = true;
			this.label_06.Location = new System.Drawing.Point(10, 155);
			this.label_06.Name = "label_06";
			this.label_06.Size = new System.Drawing.Size(67, 13);
			this.label_06.TabIndex = 10;
			this.label_06.Text = "Pulse input 1";
			// 
			// textActPulseIn1
			// 
			this.textActPulseIn1.Location = new System.Drawing.Point(150, 152);
			this.textActPulseIn1.Name = "textActPulseIn1";
			this.textActPulseIn1.Size = new System.Drawing.Size(115, 20);
			this.textActPulseIn1.TabIndex = 11;
			// 
			// label_07
			// 
			this.label_07.AutoSize = true;
			this.label_07.Location = new System.Drawing.Point(10, 181);
			this.label_07.Name = "label_07";
			this.label_07.Size = new System.Drawing.Size(67, 13);
			this.label_07.TabIndex = 12;
			this.label_07.Text = "Pulse input 2";
			// 
			// textActPulseIn2
			// 
			this.textActPulseIn2.Location = new System.Drawing.Point(150, 178);
			this.textActPulseIn2.Name = "textActPulseIn2";
			this.textActPulseIn2.Size = new System.Drawing.Size(115, 20);
			this.textActPulseIn2.TabIndex = 13;
			// 
			// label_09
			// 
			this.label_09.AutoSize = true;
			this.label_09.Location = new System.Drawing.Point(10, 207);
			this.label_09.Name = "label_09";
			this.label_09.Size = new System.Drawing.Size(65, 13);
			this.label_09.TabIndex = 14;
			this.label_09.Text = "Working time";
			// 
			// textActWorkingTime
			// 
			this.textActWorkingTime.Location = new System.Drawing.Point(150, 204);
			this.textActWorkingTime.Name = "textActWorkingTime";
			this.textActWorkingTime.Size = new System.Drawing.Size(115, 20);
			this.textActWorkingTime.TabIndex = 15;
			// 
			// label_10
			// 
			this.label_10.AutoSize = true;
			this.label_10.Location = new System.Drawing.Point(282, 25);
			this.label_10.Name = "label_10";
			this.label_10.Size = new System.Drawing.Size(78, 13);
			this.label_10.TabIndex = 16;
			this.label_10.Text = "Error free time";
			// 
			// textActErrorFreeTime
			// 
			this.textActErrorFreeTime.Location = new System.Drawing.Point(432, 22);
			this.textActErrorFreeTime.Name = "textActErrorFreeTime";
			this.textActErrorFreeTime.Size = new System.Drawing.Size(115, 20);
			this.textActErrorFreeTime.TabIndex = 17;
			// 
			// label_11
			// 
			this.label_11.AutoSize = true;
			this.label_11.Location = new System.Drawing.Point(282, 51);
			this.label_11.Name = "label_11";
			this.label_11.Size = new System.Drawing.Size(81, 13);
			this.label_11.TabIndex = 18;
			this.label_11.Text = "Error date/time";
			// 
			// textActErrorDateTime
			// 
			this.textActErrorDateTime.Location = new System.Drawing.Point(432, 48);
			this.textActErrorDateTime.Name = "textActErrorDateTime";
			this.textActErrorDateTime.Size = new System.Drawing.Size(115, 20);
			this.textActErrorDateTime.TabIndex = 19;
			// 
			// label_12
			// 
			this.label_12.AutoSize = true;
			this.label_12.Location = new System.Drawing.Point(282, 77);
			this.label_12.Name = "label_12";
			this.label_12.Size = new System.Drawing.Size(56, 13);
			this.label_12.TabIndex = 20;
			this.label_12.Text = "Error code";
			// 
			// textActErrorCode
			// 
			this.textActErrorCode.Location = new System.Drawing.Point(432, 74);
			this.textActErrorCode.Name = "textActErrorCode";
			this.textActErrorCode.Size = new System.Drawing.Size(115, 20);
			this.textActErrorCode.TabIndex = 21;
			// 
			// label_15
			// 
			this.label_15.AutoSize = true;
			this.label_15.Location = new System.Drawing.Point(282, 103);
			this.label_15.Name = "label_15";
			this.label_15.Size = new System.Drawing.Size(105, 13);
			this.label_15.TabIndex = 22;
			this.label_15.Text = "Flow temperature T1";
			// 
			// textActTemperature1
			// 
			this.textActTemperature1.Location = new System.Drawing.Point(432, 100);
			this.textActTemperature1.Name = "textActTemperature1";
			this.textActTemperature1.Size = new System.Drawing.Size(115, 20);
			this.textActTemperature1.TabIndex = 23;
			// 
			// label_16
			// 
			this.label_16.AutoSize = true;
			this.label_16.Location = new System.Drawing.Point(282, 129);
			this.label_16.Name = "label_16";
			this.label_16.Size = new System.Drawing.Size(117, 13);
			this.label_16.TabIndex = 24;
			this.label_16.Text = "Return temperature T2";
			// 
			// textActTemperature2
			// 
			this.textActTemperature2.Location = new System.Drawing.Point(432, 126);
			this.textActTemperature2.Name = "textActTemperature2";
			this.textActTemperature2.Size = new System.Drawing.Size(115, 20);
			this.textActTemperature2.TabIndex = 25;
			// 
			// label_17
			// 
			this.label_17.AutoSize = true;
			this.label_17.Location = new System.Drawing.Point(282, 155);
			this.label_17.Name = "label_17";
			this.label_17.Size = new System.Drawing.Size(123, 13);
			this.label_17.TabIndex = 26;
			this.label_17.Text = "Temperature difference";
			// 
			// textActTempDiff
			// 
			this.textActTempDiff.Location = new System.Drawing.Point(432, 152);
			this.textActTempDiff.Name = "textActTempDiff";
			this.textActTempDiff.Size = new System.Drawing.Size(115, 20);
			this.textActTempDiff.TabIndex = 27;
			// 
			// label_18
			// 
			this.label_18.AutoSize = true;
			this.label_18.Location = new System.Drawing.Point(282, 181);
			this.label_18.Name = "label_18";
			this.label_18.Size = new System.Drawing.Size(24, 13);
			this.label_18.TabIndex = 28;
			this.label_18.Text = "Flow";
			// 
			// textActFlow
			// 
			this.textActFlow.Location = new System.Drawing.Point(432, 178);
			this.textActFlow.Name = "textActFlow";
			this.textActFlow.Size = new System.Drawing.Size(115, 20);
			this.textActFlow.TabIndex = 29;
			// 
			// label_19
			// 
			this.label_19.AutoSize = true;
			this.label_19.Location = new System.Drawing.Point(282, 207);
			this.label_19.Name = "label_19";
			this.label_19.Size = new System.Drawing.Size(32, 13);
			this.label_19.TabIndex = 30;
			this.label_19.Text = "Power";
			// 
			// textActPower
			// 
			this.textActPower.Location = new System.Drawing.Point(432, 204);
			this.textActPower.Name = "textActPower";
			this.textActPower.Size = new System.Drawing.Size(115, 20);
			this.textActPower.TabIndex = 31;
			// 
			// checkBoxP_1
			// 
			this.checkBoxP_1.AutoCheck = false;
			this.checkBoxP_1.AutoSize = true;
			this.checkBoxP_1.Location = new System.Drawing.Point(10, 232);
			this.checkBoxP_1.Name = "checkBoxP_1";
			this.checkBoxP_1.Size = new System.Drawing.Size(33, 17);
			this.checkBoxP_1.TabIndex = 32;
			this.checkBoxP_1.Text = "E1";
			this.checkBoxP_1.UseVisualStyleBackColor = true;
			// 
			// checkBoxP_2
			// 
			this.checkBoxP_2.AutoCheck = false;
			this.checkBoxP_2.AutoSize = true;
			this.checkBoxP_2.Location = new System.Drawing.Point(64, 232);
			this.checkBoxP_2.Name = "checkBoxP_2";
			this.checkBoxP_2.Size = new System.Drawing.Size(33, 17);
			this.checkBoxP_2.TabIndex = 33;
			this.checkBoxP_2.Text = "E2";
			this.checkBoxP_2.UseVisualStyleBackColor = true;
			// 
			// checkBoxP_3
			// 
			this.checkBoxP_3.AutoCheck = false;
			this.checkBoxP_3.AutoSize = true;
			this.checkBoxP_3.Location = new System.Drawing.Point(118, 232);
			this.checkBoxP_3.Name = "checkBoxP_3";
			this.checkBoxP_3.Size = new System.Drawing.Size(33, 17);
			this.checkBoxP_3.TabIndex = 34;
			this.checkBoxP_3.Text = "E3";
			this.checkBoxP_3.UseVisualStyleBackColor = true;
			// 
			// checkBoxP_4
			// 
			this.checkBoxP_4.AutoCheck = false;
			this.checkBoxP_4.AutoSize = true;
			this.checkBoxP_4.Location = new System.Drawing.Point(172, 232);
			this.checkBoxP_4.Name = "checkBoxP_4";
			this.checkBoxP_4.Size = new System.Drawing.Size(33, 17);
			this.checkBoxP_4.TabIndex = 35;
			this.checkBoxP_4.Text = "E4";
			this.checkBoxP_4.UseVisualStyleBackColor = true;
			// 
			// checkBoxP_5
			// 
			this.checkBoxP_5.AutoCheck = false;
			this.checkBoxP_5.AutoSize = true;
			this.checkBoxP_5.Location = new System.Drawing.Point(226, 232);
			this.checkBoxP_5.Name = "checkBoxP_5";
			this.checkBoxP_5.Size = new System.Drawing.Size(33, 17);
			this.checkBoxP_5.TabIndex = 36;
			this.checkBoxP_5.Text = "E5";
			this.checkBoxP_5.UseVisualStyleBackColor = true;
			// 
			// checkBoxP_6
			// 
			this.checkBoxP_6.AutoCheck = false;
			this.checkBoxP_6.AutoSize = true;
			this.checkBoxP_6.Location = new System.Drawing.Point(280, 232);
			this.checkBoxP_6.Name = "checkBoxP_6";
			this.checkBoxP_6.Size = new System.Drawing.Size(33, 17);
			this.checkBoxP_6.TabIndex = 37;
			this.checkBoxP_6.Text = "E6";
			this.checkBoxP_6.UseVisualStyleBackColor = true;
			// 
			// checkBoxP_7
			// 
			this.checkBoxP_7.AutoCheck = false;
			this.checkBoxP_7.AutoSize = true;
			this.checkBoxP_7.Location = new System.Drawing.Point(334, 232);
			this.checkBoxP_7.Name = "checkBoxP_7";
			this.checkBoxP_7.Size = new System.Drawing.Size(33, 17);
			this.checkBoxP_7.TabIndex = 38;
			this.checkBoxP_7.Text = "E7";
			this.checkBoxP_7.UseVisualStyleBackColor = true;
			// 
			// checkBoxP_8
			// 
			this.checkBoxP_8.AutoCheck = false;
			this.checkBoxP_8.AutoSize = true;
			this.checkBoxP_8.Location = new System.Drawing.Point(388, 232);
			this.checkBoxP_8.Name = "checkBoxP_8";
			this.checkBoxP_8.Size = new System.Drawing.Size(33, 17);
			this.checkBoxP_8.TabIndex = 39;
			this.checkBoxP_8.Text = "E8";
			this.checkBoxP_8.UseVisualStyleBackColor = true;
			// 
			// checkBoxP_9
			// 
			this.checkBoxP_9.AutoCheck = false;
			this.checkBoxP_9.AutoSize = true;
			this.checkBoxP_9.Location = new System.Drawing.Point(442, 232);
			this.checkBoxP_9.Name = "checkBoxP_9";
			this.checkBoxP_9.Size = new System.Drawing.Size(33, 17);
			this.checkBoxP_9.TabIndex = 40;
			this.checkBoxP_9.Text = "E9";
			this.checkBoxP_9.UseVisualStyleBackColor = true;
			// 
			// checkBoxP_10
			// 
			this.checkBoxP_10.AutoCheck = false;
			this.checkBoxP_10.AutoSize = true;
			this.checkBoxP_10.Location = new System.Drawing.Point(496, 232);
			this.checkBoxP_10.Name = "checkBoxP_10";
			this.checkBoxP_10.Size = new System.Drawing.Size(39, 17);
			this.checkBoxP_10.TabIndex = 41;
			this.checkBoxP_10.Text = "E10";
			this.checkBoxP_10.UseVisualStyleBackColor = true;
			// 
			// checkBoxP_11
			// 
			this.checkBoxP_11.AutoCheck = false;
			this.checkBoxP_11.AutoSize = true;
			this.checkBoxP_11.Location = new System.Drawing.Point(10, 254);
			this.checkBoxP_11.Name = "checkBoxP_11";
			this.checkBoxP_11.Size = new System.Drawing.Size(39, 17);
			this.checkBoxP_11.TabIndex = 42;
			this.checkBoxP_11.Text = "E11";
			this.checkBoxP_11.UseVisualStyleBackColor = true;
			// 
			// checkBoxP_12
			// 
			this.checkBoxP_12.AutoCheck = false;
			this.checkBoxP_12.AutoSize = true;
			this.checkBoxP_12.Location = new System.Drawing.Point(64, 254);
			this.checkBoxP_12.Name = "checkBoxP_12";
			this.checkBoxP_12.Size = new System.Drawing.Size(39, 17);
			this.checkBoxP_12.TabIndex = 43;
			this.checkBoxP_12.Text = "E12";
			this.checkBoxP_12.UseVisualStyleBackColor = true;
			// 
			// checkBoxP_13
			// 
			this.checkBoxP_13.AutoCheck = false;
			this.checkBoxP_13.AutoSize = true;
			this.checkBoxP_13.Location = new System.Drawing.Point(118, 254);
			this.checkBoxP_13.Name = "checkBoxP_13";
			this.checkBoxP_13.Size = new System.Drawing.Size(39, 17);
			this.checkBoxP_13.TabIndex = 44;
			this.checkBoxP_13.Text = "E13";
			this.checkBoxP_13.UseVisualStyleBackColor = true;
			// 
			// checkBoxP_14
			// 
			this.checkBoxP_14.AutoCheck = false;
			this.checkBoxP_14.AutoSize = true;
			this.checkBoxP_14.Location = new System.Drawing.Point(172, 254);
			this.checkBoxP_14.Name = "checkBoxP_14";
			this.checkBoxP_14.Size = new System.Drawing.Size(39, 17);
			this.checkBoxP_14.TabIndex = 45;
			this.checkBoxP_14.Text = "E14";
			this.checkBoxP_14.UseVisualStyleBackColor = true;
			// 
			// checkBoxP_15
			// 
			this.checkBoxP_15.AutoCheck = false;
			this.checkBoxP_15.AutoSize = true;
			this.checkBoxP_15.Location = new System.Drawing.Point(226, 254);
			this.checkBoxP_15.Name = "checkBoxP_15";
			this.checkBoxP_15.Size = new System.Drawing.Size(39, 17);
			this.checkBoxP_15.TabIndex = 46;
			this.checkBoxP_15.Text = "E15";
			this.checkBoxP_15.UseVisualStyleBackColor = true;
			// 
			// checkBoxP_16
			// 
			this.checkBoxP_16.AutoCheck = false;
			this.checkBoxP_16.AutoSize = true;
			this.checkBoxP_16.Location = new System.Drawing.Point(280, 254);
			this.checkBoxP_16.Name = "checkBoxP_16";
			this.checkBoxP_16.Size = new System.Drawing.Size(39, 17);
			this.checkBoxP_16.TabIndex = 47;
			this.checkBoxP_16.Text = "E16";
			this.checkBoxP_16.UseVisualStyleBackColor = true;
			// 
			// checkBoxP_17
			// 
			this.checkBoxP_17.AutoCheck = false;
			this.checkBoxP_17.AutoSize = true;
			this.checkBoxP_17.Location = new System.Drawing.Point(334, 254);
			this.checkBoxP_17.Name = "checkBoxP_17";
			this.checkBoxP_17.Size = new System.Drawing.Size(39, 17);
			this.checkBoxP_17.TabIndex = 48;
			this.checkBoxP_17.Text = "E17";
			this.checkBoxP_17.UseVisualStyleBackColor = true;
			// 
			// checkBoxP_18
			// 
			this.checkBoxP_18.AutoCheck = false;
			this.checkBoxP_18.AutoSize = true;
			this.checkBoxP_18.Location = new System.Drawing.Point(388, 254);
			this.checkBoxP_18.Name = "checkBoxP_18";
			this.checkBoxP_18.Size = new System.Drawing.Size(39, 17);
			this.checkBoxP_18.TabIndex = 49;
			this.checkBoxP_18.Text = "E18";
			this.checkBoxP_18.UseVisualStyleBackColor = true;
			// 
			// checkBoxP_19
			// 
			this.checkBoxP_19.AutoCheck = false;
			this.checkBoxP_19.AutoSize = true;
			this.checkBoxP_19.Location = new System.Drawing.Point(442, 254);
			this.checkBoxP_19.Name = "checkBoxP_19";
			this.checkBoxP_19.Size = new System.Drawing.Size(39, 17);
			this.checkBoxP_19.TabIndex = 50;
			this.checkBoxP_19.Text = "E19";
			this.checkBoxP_19.UseVisualStyleBackColor = true;
			// 
			// checkBoxP_20
			// 
			this.checkBoxP_20.AutoCheck = false;
			this.checkBoxP_20.AutoSize = true;
			this.checkBoxP_20.Location = new System.Drawing.Point(496, 254);
			this.checkBoxP_20.Name = "checkBoxP_20";
			this.checkBoxP_20.Size = new System.Drawing.Size(39, 17);
			this.checkBoxP_20.TabIndex = 51;
			this.checkBoxP_20.Text = "E20";
			this.checkBoxP_20.UseVisualStyleBackColor = true;
			// 
			// checkBoxP_21
			// 
			this.checkBoxP_21.AutoCheck = false;
			this.checkBoxP_21.AutoSize = true;
			this.checkBoxP_21.Location = new System.Drawing.Point(10, 276);
			this.checkBoxP_21.Name = "checkBoxP_21";
			this.checkBoxP_21.Size = new System.Drawing.Size(39, 17);
			this.checkBoxP_21.TabIndex = 52;
			this.checkBoxP_21.Text = "E21";
			this.checkBoxP_21.UseVisualStyleBackColor = true;
			// 
			// checkBoxP_22
			// 
			this.checkBoxP_22.AutoCheck = false;
			this.checkBoxP_22.AutoSize = true;
			this.checkBoxP_22.Location = new System.Drawing.Point(64, 276);
			this.checkBoxP_22.Name = "checkBoxP_22";
			this.checkBoxP_22.Size = new System.Drawing.Size(39, 17);
			this.checkBoxP_22.TabIndex = 53;
			this.checkBoxP_22.Text = "E22";
			this.checkBoxP_22.UseVisualStyleBackColor = true;
			// 
			// checkBoxP_23
			// 
			this.checkBoxP_23.AutoCheck = false;
			this.checkBoxP_23.AutoSize = true;
			this.checkBoxP_23.Location = new System.Drawing.Point(118, 276);
			this.checkBoxP_23.Name = "checkBoxP_23";
			this.checkBoxP_23.Size = new System.Drawing.Size(39, 17);
			this.checkBoxP_23.TabIndex = 54;
			this.checkBoxP_23.Text = "E23";
			this.checkBoxP_23.UseVisualStyleBackColor = true;
			// 
			// checkBoxP_24
			// 
			this.checkBoxP_24.AutoCheck = false;
			this.checkBoxP_24.AutoSize = true;
			this.checkBoxP_24.Location = new System.Drawing.Point(172, 276);
			this.checkBoxP_24.Name = "checkBoxP_24";
			this.checkBoxP_24.Size = new System.Drawing.Size(39, 17);
			this.checkBoxP_24.TabIndex = 55;
			this.checkBoxP_24.Text = "E24";
			this.checkBoxP_24.UseVisualStyleBackColor = true;
			// 
			// checkBoxP_25
			// 
			this.checkBoxP_25.AutoCheck = false;
			this.checkBoxP_25.AutoSize = true;
			this.checkBoxP_25.Location = new System.Drawing.Point(226, 276);
			this.checkBoxP_25.Name = "checkBoxP_25";
			this.checkBoxP_25.Size = new System.Drawing.Size(39, 17);
			this.checkBoxP_25.TabIndex = 56;
			this.checkBoxP_25.Text = "E25";
			this.checkBoxP_25.UseVisualStyleBackColor = true;
			// 
			// checkBoxP_26
			// 
			this.checkBoxP_26.AutoCheck = false;
			this.checkBoxP_26.AutoSize = true;
			this.checkBoxP_26.Location = new System.Drawing.Point(280, 276);
			this.checkBoxP_26.Name = "checkBoxP_26";
			this.checkBoxP_26.Size = new System.Drawing.Size(39, 17);
			this.checkBoxP_26.TabIndex = 57;
			this.checkBoxP_26.Text = "E26";
			this.checkBoxP_26.UseVisualStyleBackColor = true;
			// 
			// checkBoxP_27
			// 
			this.checkBoxP_27.AutoCheck = false;
			this.checkBoxP_27.AutoSize = true;
			this.checkBoxP_27.Location = new System.Drawing.Point(334, 276);
			this.checkBoxP_27.Name = "checkBoxP_27";
			this.checkBoxP_27.Size = new System.Drawing.Size(39, 17);
			this.checkBoxP_27.TabIndex = 58;
			this.checkBoxP_27.Text = "E27";
			this.checkBoxP_27.UseVisualStyleBackColor = true;
			// 
			// checkBoxP_28
			// 
			this.checkBoxP_28.AutoCheck = false;
			this.checkBoxP_28.AutoSize = true;
			this.checkBoxP_28.Location = new System.Drawing.Point(388, 276);
			this.checkBoxP_28.Name = "checkBoxP_28";
			this.checkBoxP_28.Size = new System.Drawing.Size(39, 17);
			this.checkBoxP_28.TabIndex = 59;
			this.checkBoxP_28.Text = "E28";
			this.checkBoxP_28.UseVisualStyleBackColor = true;
			// 
			// checkBoxP_29
			// 
			this.checkBoxP_29.AutoCheck = false;
			this.checkBoxP_29.AutoSize = true;
			this.checkBoxP_29.Location = new System.Drawing.Point(442, 276);
			this.checkBoxP_29.Name = "checkBoxP_29";
			this.checkBoxP_29.Size = new System.Drawing.Size(39, 17);
			this.checkBoxP_29.TabIndex = 60;
			this.checkBoxP_29.Text = "E29";
			this.checkBoxP_29.UseVisualStyleBackColor = true;
			// 
			// checkBoxP_30
			// 
			this.checkBoxP_30.AutoCheck = false;
			this.checkBoxP_30.AutoSize = true;
			this.checkBoxP_30.Location = new System.Drawing.Point(496, 276);
			this.checkBoxP_30.Name = "checkBoxP_30";
			this.checkBoxP_30.Size = new System.Drawing.Size(39, 17);
			this.checkBoxP_30.TabIndex = 61;
			this.checkBoxP_30.Text = "E30";
			this.checkBoxP_30.UseVisualStyleBackColor = true;
			// 
			// groupBox_02
			// 
			this.groupBox_02.Controls.Add(this.label_08);
			this.groupBox_02.Controls.Add(this.textActDateTime);
			this.groupBox_02.Controls.Add(this.buttonSetDateAndTime);
			this.groupBox_02.Controls.Add(this.buttonNow);
			this.groupBox_02.Controls.Add(this.checkBoxWrDate);
			this.groupBox_02.Controls.Add(this.buttonSet_Date);
			this.groupBox_02.Controls.Add(this.label_13);
			this.groupBox_02.Controls.Add(this.textActDeviceID);
			this.groupBox_02.Controls.Add(this.buttonSetDeviceID);
			this.groupBox_02.Controls.Add(this.label_14);
			this.groupBox_02.Controls.Add(this.textActMBusAddr);
			this.groupBox_02.Controls.Add(this.buttonSetBusAddress);
			this.groupBox_02.Controls.Add(this.buttonResetOnTime);
			this.groupBox_02.Controls.Add(this.buttonManufacturerReset);
			this.groupBox_02.Location = new System.Drawing.Point(572, 6);
			this.groupBox_02.Name = "groupBox_02";
			this.groupBox_02.Size = new System.Drawing.Size(290, 252);
			this.groupBox_02.TabIndex = 1;
			this.groupBox_02.TabStop = false;
			this.groupBox_02.Text = "Device";
			// 
			// label_08
			// 
			this.label_08.AutoSize = true;
			this.label_08.Location = new System.Drawing.Point(8, 20);
			this.label_08.Name = "label_08";
			this.label_08.Size = new System.Drawing.Size(52, 13);
			this.label_08.TabIndex = 0;
			this.label_08.Text = "Date/Time";
			// 
			// textActDateTime
			// 
			this.textActDateTime.Location = new System.Drawing.Point(8, 36);
			this.textActDateTime.Name = "textActDateTime";
			this.textActDateTime.Size = new System.Drawing.Size(120, 20);
			this.textActDateTime.TabIndex = 1;
			// 
			// buttonSetDateAndTime
			// 
			this.buttonSetDateAndTime.Location = new System.Drawing.Point(134, 34);
			this.buttonSetDateAndTime.Name = "buttonSetDateAndTime";
			this.buttonSetDateAndTime.Size = new System.Drawing.Size(70, 23);
			this.buttonSetDateAndTime.TabIndex = 2;
			this.buttonSetDateAndTime.Text = "Set";
			this.buttonSetDateAndTime.UseVisualStyleBackColor = true;
			this.buttonSetDateAndTime.Click += new System.EventHandler(this.buttonSetDateAndTime_Click);
			// 
			// buttonNow
			// 
			this.buttonNow.Location = new System.Drawing.Point(210, 34);
			this.buttonNow.Name = "buttonNow";
			this.buttonNow.Size = new System.Drawing.Size(70, 23);
			this.buttonNow.TabIndex = 3;
			this.buttonNow.Text = "Now";
			this.buttonNow.UseVisualStyleBackColor = true;
			this.buttonNow.Click += new System.EventHandler(this.buttonNow_Click);
			// 
			// checkBoxWrDate
			// 
			this.checkBoxWrDate.AutoSize = true;
			this.checkBoxWrDate.Location = new System.Drawing.Point(8, 64);
			this.checkBoxWrDate.Name = "checkBoxWrDate";
			this.checkBoxWrDate.Size = new System.Drawing.Size(93, 17);
			this.checkBoxWrDate.TabIndex = 4;
			this.checkBoxWrDate.Text = "Write to meter";
			this.checkBoxWrDate.UseVisualStyleBackColor = true;
			// 
			// buttonSet_Date
			// 
			this.buttonSet_Date.Location = new System.Drawing.Point(134, 60);
			this.buttonSet_Date.Name = "buttonSet_Date";
			this.buttonSet_Date.Size = new System.Drawing.Size(146, 23);
			this.buttonSet_Date.TabIndex = 5;
			this.buttonSet_Date.Text = "Write PC time";
			this.buttonSet_Date.UseVisualStyleBackColor = true;
			this.buttonSet_Date.Click += new System.EventHandler(this.buttonSet_Date_Click);
			// 
			// label_13
			// 
			this.label_13.AutoSize = true;
			this.label_13.Location = new System.Drawing.Point(8, 92);
			this.label_13.Name = "label_13";
			this.label_13.Size = new System.Drawing.Size(49, 13);
			this.label_13.TabIndex = 6;
			this.label_13.Text = "Device ID";
			// 
			// textActDeviceID
			// 
			this.textActDeviceID.Location = new System.Drawing.Point(8, 108);
			this.textActDeviceID.Name = "textActDeviceID";
			this.textActDeviceID.Size = new System.Drawing.Size(120, 20);
			this.textActDeviceID.TabIndex = 7;
			// 
			// buttonSetDeviceID
			// 
			this.buttonSetDeviceID.Location = new System.Drawing.Point(134, 106);
			this.buttonSetDeviceID.Name = "buttonSetDeviceID";
			this.buttonSetDeviceID.Size = new System.Drawing.Size(70, 23);
			this.buttonSetDeviceID.TabIndex = 8;
			this.buttonSetDeviceID.Text = "Set";
			this.buttonSetDeviceID.UseVisualStyleBackColor = true;
			this.buttonSetDeviceID.Click += new System.EventHandler(this.buttonSetDeviceID_Click);
			// 
			// label_14
			// 
			this.label_14.AutoSize = true;
			this.label_14.Location = new System.Drawing.Point(8, 136);
			this.label_14.Name = "label_14";
			this.label_14.Size = new System.Drawing.Size(76, 13);
			this.label_14.TabIndex = 9;
			this.label_14.Text = "M-Bus address";
			// 
			// textActMBusAddr
			// 
			this.textActMBusAddr.Location = new System.Drawing.Point(8, 152);
			this.textActMBusAddr.Name = "textActMBusAddr";
			this.textActMBusAddr.Size = new System.Drawing.Size(120, 20);
			this.textActMBusAddr.TabIndex = 10;
			// 
			// buttonSetBusAddress
			// 
			this.buttonSetBusAddress.Location = new System.Drawing.Point(134, 150);
			this.buttonSetBusAddress.Name = "buttonSetBusAddress";
			this.buttonSetBusAddress.Size = new System.Drawing.Size(70, 23);
			this.buttonSetBusAddress.TabIndex = 11;
			this.buttonSetBusAddress.Text = "Set";
			this.buttonSetBusAddress.UseVisualStyleBackColor = true;
			this.buttonSetBusAddress.Click += new System.EventHandler(this.buttonSetBusAddress_Click);
			// 
			// buttonResetOnTime
			// 
			this.buttonResetOnTime.Location = new System.Drawing.Point(8, 186);
			this.buttonResetOnTime.Name = "buttonResetOnTime";
			this.buttonResetOnTime.Size = new System.Drawing.Size(272, 25);
			this.buttonResetOnTime.TabIndex = 12;
			this.buttonResetOnTime.Text = "Reset on-time";
			this.buttonResetOnTime.UseVisualStyleBackColor = true;
			this.buttonResetOnTime.Click += new System.EventHandler(this.buttonResetOnTime_Click);
			// 
			// buttonManufacturerReset
			// 
			this.buttonManufacturerReset.Location = new System.Drawing.Point(8, 217);
			this.buttonManufacturerReset.Name = "buttonManufacturerReset";
			this.buttonManufacturerReset.Size = new System.Drawing.Size(272, 25);
			this.buttonManufacturerReset.TabIndex = 13;
			this.buttonManufacturerReset.Text = "Manufacturer reset";
			this.buttonManufacturerReset.UseVisualStyleBackColor = true;
			this.buttonManufacturerReset.Click += new System.EventHandler(this.buttonManufacturerReset_Click);
			// 
			// groupBox_01
			// 
			this.groupBox_01.Controls.Add(this.buttonMbusCredits);
			this.groupBox_01.Controls.Add(this.textBoxOpticCreditsRead);
			this.groupBox_01.Controls.Add(this.textBoxMbusCreditsRead);
			this.groupBox_01.Controls.Add(this.label67);
			this.groupBox_01.Controls.Add(this.checkBoxOptikCr);
			this.groupBox_01.Controls.Add(this.textBoxOpticCreditsWrite);
			this.groupBox_01.Controls.Add(this.checkBoxMbusCr);
			this.groupBox_01.Controls.Add(this.textBoxMbusCreditsWrite);
			this.groupBox_01.Controls.Add(this.button35);
			this.groupBox_01.Controls.Add(this.textAddress);
			this.groupBox_01.Controls.Add(this.textManf);
			this.groupBox_01.Controls.Add(this.textMedium);
			this.groupBox_01.Controls.Add(this.textID);
			this.groupBox_01.Controls.Add(this.textVerss);
			this.groupBox_01.Controls.Add(this.textAccess);
			this.groupBox_01.Controls.Add(this.textStatus);
			this.groupBox_01.Controls.Add(this.textSignature);
			this.groupBox_01.Location = new System.Drawing.Point(6, 316);
			this.groupBox_01.Name = "groupBox_01";
			this.groupBox_01.Size = new System.Drawing.Size(560, 85);
			this.groupBox_01.TabIndex = 2;
			this.groupBox_01.TabStop = false;
			this.groupBox_01.Text = "Communication";
			// 
			// buttonMbusCredits
			// 
			this.buttonMbusCredits.Location = new System.Drawing.Point(10, 19);
			this.buttonMbusCredits.Name = "buttonMbusCredits";
			this.buttonMbusCredits.Size = new System.Drawing.Size(110, 25);
			this.buttonMbusCredits.TabIndex = 0;
			this.buttonMbusCredits.Text = "M-Bus credits";
			this.buttonMbusCredits.UseVisualStyleBackColor = true;
			this.buttonMbusCredits.Click += new System.EventHandler(this.buttonMbusCredits_Click);
			// 
			// textBoxOpticCreditsRead
			// 
			this.textBoxOpticCreditsRead.Location = new System.Drawing.Point(126, 21);
			this.textBoxOpticCreditsRead.Name = "textBoxOpticCreditsRead";
			this.textBoxOpticCreditsRead.Size = new System.Drawing.Size(65, 20);
			this.textBoxOpticCreditsRead.TabIndex = 1;
			// 
			// textBoxMbusCreditsRead
			// 
			this.textBoxMbusCreditsRead.Location = new System.Drawing.Point(197, 21);
			this.textBoxMbusCreditsRead.Name = "textBoxMbusCreditsRead";
			this.textBoxMbusCreditsRead.Size = new System.Drawing.Size(65, 20);
			this.textBoxMbusCreditsRead.TabIndex = 2;
			// 
			// label67
			// 
			this.label67.AutoSize = true;
			this.label67.Location = new System.Drawing.Point(270, 24);
			this.label67.Name = "label67";
			this.label67.Size = new System.Drawing.Size(31, 13);
			this.label67.TabIndex = 3;
			this.label67.Text = "Write:";
			this.label67.Visible = false;
			// 
			// checkBoxOptikCr
			// 
			this.checkBoxOptikCr.AutoSize = true;
			this.checkBoxOptikCr.Location = new System.Drawing.Point(310, 23);
			this.checkBoxOptikCr.Name = "checkBoxOptikCr";
			this.checkBoxOptikCr.Size = new System.Drawing.Size(47, 17);
			this.checkBoxOptikCr.TabIndex = 4;
			this.checkBoxOptikCr.Text = "Optic";
			this.checkBoxOptikCr.UseVisualStyleBackColor = true;
			this.checkBoxOptikCr.Visible = false;
			// 
			// textBoxOpticCreditsWrite
			// 
			this.textBoxOpticCreditsWrite.Location = new System.Drawing.Point(366, 21);
			this.textBoxOpticCreditsWrite.Name = "textBoxOpticCreditsWrite";
			this.textBoxOpticCreditsWrite.Size = new System.Drawing.Size(55, 20);
			this.textBoxOpticCreditsWrite.TabIndex = 5;
			this.textBoxOpticCreditsWrite.Visible = false;
			// 
			// checkBoxMbusCr
			// 
			this.checkBoxMbusCr.AutoSize = true;
			this.checkBoxMbusCr.Location = new System.Drawing.Point(428, 23);
			this.checkBoxMbusCr.Name = "checkBoxMbusCr";
			this.checkBoxMbusCr.Size = new System.Drawing.Size(51, 17);
			this.checkBoxMbusCr.TabIndex = 6;
			this.checkBoxMbusCr.Text = "M-Bus";
			this.checkBoxMbusCr.UseVisualStyleBackColor = true;
			this.checkBoxMbusCr.Visible = false;
			// 
			// textBoxMbusCreditsWrite
			// 
			this.textBoxMbusCreditsWrite.Location = new System.Drawing.Point(488, 21);
			this.textBoxMbusCreditsWrite.Name = "textBoxMbusCreditsWrite";
			this.textBoxMbusCreditsWrite.Size = new System.Drawing.Size(55, 20);
			this.textBoxMbusCreditsWrite.TabIndex = 7;
			this.textBoxMbusCreditsWrite.Visible = false;
			// 
			// button35
			// 
			this.button35.Location = new System.Drawing.Point(10, 50);
			this.button35.Name = "button35";
			this.button35.Size = new System.Drawing.Size(110, 25);
			this.button35.TabIndex = 8;
			this.button35.Text = "Read header";
			this.button35.UseVisualStyleBackColor = true;
			this.button35.Click += new System.EventHandler(this.button35_Click);
			// 
			// textAddress
			// 
			this.textAddress.Location = new System.Drawing.Point(126, 52);
			this.textAddress.Name = "textAddress";
			this.textAddress.Size = new System.Drawing.Size(40, 20);
			this.textAddress.TabIndex = 9;
			// 
			// textManf
			// 
			this.textManf.Location = new System.Drawing.Point(172, 52);
			this.textManf.Name = "textManf";
			this.textManf.Size = new System.Drawing.Size(50, 20);
			this.textManf.TabIndex = 10;
			// 
			// textMedium
			// 
			this.textMedium.Location = new System.Drawing.Point(228, 52);
			this.textMedium.Name = "textMedium";
			this.textMedium.Size = new System.Drawing.Size(30, 20);
			this.textMedium.TabIndex = 11;
			// 
			// textID
			// 
			this.textID.Location = new System.Drawing.Point(264, 52);
			this.textID.Name = "textID";
			this.textID.Size = new System.Drawing.Size(70, 20);
			this.textID.TabIndex = 12;
			// 
			// textVerss
			// 
			this.textVerss.Location = new System.Drawing.Point(340, 52);
			this.textVerss.Name = "textVerss";
			this.textVerss.Size = new System.Drawing.Size(30, 20);
			this.textVerss.TabIndex = 13;
			// 
			// textAccess
			// 
			this.textAccess.Location = new System.Drawing.Point(376, 52);
			this.textAccess.Name = "textAccess";
			this.textAccess.Size = new System.Drawing.Size(30, 20);
			this.textAccess.TabIndex = 14;
			// 
			// textStatus
			// 
			this.textStatus.Location = new System.Drawing.Point(412, 52);
			this.textStatus.Name = "textStatus";
			this.textStatus.Size = new System.Drawing.Size(30, 20);
			this.textStatus.TabIndex = 15;
			// 
			// textSignature
			// 
			this.textSignature.Location = new System.Drawing.Point(448, 52);
			this.textSignature.Name = "textSignature";
			this.textSignature.Size = new System.Drawing.Size(50, 20);
			this.textSignature.TabIndex = 16;
			// 
			// buttonWatchdogTimes
			// 
			this.buttonWatchdogTimes.Location = new System.Drawing.Point(572, 266);
			this.buttonWatchdogTimes.Name = "buttonWatchdogTimes";
			this.buttonWatchdogTimes.Size = new System.Drawing.Size(110, 25);
			this.buttonWatchdogTimes.TabIndex = 3;
			this.buttonWatchdogTimes.Text = "Watchdog times";
			this.buttonWatchdogTimes.UseVisualStyleBackColor = true;
			this.buttonWatchdogTimes.Visible = false;
			this.buttonWatchdogTimes.Click += new System.EventHandler(this.buttonWatchdogTimes_Click);
			// 
			// textBoxWatchdogTimes
			// 
			this.textBoxWatchdogTimes.Location = new System.Drawing.Point(688, 268);
			this.textBoxWatchdogTimes.Name = "textBoxWatchdogTimes";
			this.textBoxWatchdogTimes.Size = new System.Drawing.Size(100, 20);
			this.textBoxWatchdogTimes.TabIndex = 4;
			this.textBoxWatchdogTimes.Visible = false;
			// 
			// groupBox12
			// 
			this.groupBox12.Location = new System.Drawing.Point(572, 316);
			this.groupBox12.Name = "groupBox12";
			this.groupBox12.Size = new System.Drawing.Size(90, 85);
			this.groupBox12.TabIndex = 5;
			this.groupBox12.TabStop = false;
			this.groupBox12.Text = "groupBox12";
			this.groupBox12.Visible = false;
			// 
			// panel18
			// 
			this.panel18.Location = new System.Drawing.Point(668, 316);
			this.panel18.Name = "panel18";
			this.panel18.Size = new System.Drawing.Size(90, 85);
			this.panel18.TabIndex = 6;
			this.panel18.Visible = false;
			// 
			// groupBox8
			// 
			this.groupBox8.Location = new System.Drawing.Point(764, 316);
			this.groupBox8.Name = "groupBox8";
			this.groupBox8.Size = new System.Drawing.Size(98, 85);
			this.groupBox8.TabIndex = 7;
			this.groupBox8.TabStop = false;
			this.groupBox8.Text = "groupBox8";
			this.groupBox8.Visible = false;
			// 
			// panel23
			// 
			this.panel23.Controls.Add(this.textBoxDevID_n);
			this.panel23.Controls.Add(this.textBoxDateTimeDevice);
			this.panel23.Controls.Add(this.textBoxErrorCode2);
			this.panel23.Controls.Add(this.textBoxT1_F);
			this.panel23.Controls.Add(this.textBoxT2_R);
			this.panel23.Location = new System.Drawing.Point(6, 407);
			this.panel23.Name = "panel23";
			this.panel23.Size = new System.Drawing.Size(560, 32);
			this.panel23.TabIndex = 8;
			this.panel23.Visible = false;
			// 
			// textBoxDevID_n
			// 
			this.textBoxDevID_n.Location = new System.Drawing.Point(6, 6);
			this.textBoxDevID_n.Name = "textBoxDevID_n";
			this.textBoxDevID_n.Size = new System.Drawing.Size(80, 20);
			this.textBoxDevID_n.TabIndex = 0;
			// 
			// textBoxDateTimeDevice
			// 
			this.textBoxDateTimeDevice.Location = new System.Drawing.Point(92, 6);
			this.textBoxDateTimeDevice.Name = "textBoxDateTimeDevice";
			this.textBoxDateTimeDevice.Size = new System.Drawing.Size(100, 20);
			this.textBoxDateTimeDevice.TabIndex = 1;
			// 
			// textBoxErrorCode2
			// 
			this.textBoxErrorCode2.Location = new System.Drawing.Point(198, 6);
			this.textBoxErrorCode2.Name = "textBoxErrorCode2";
			this.textBoxErrorCode2.Size = new System.Drawing.Size(80, 20);
			this.textBoxErrorCode2.TabIndex = 2;
			// 
			// textBoxT1_F
			// 
			this.textBoxT1_F.Location = new System.Drawing.Point(284, 6);
			this.textBoxT1_F.Name = "textBoxT1_F";
			this.textBoxT1_F.Size = new System.Drawing.Size(60, 20);
			this.textBoxT1_F.TabIndex = 3;
			// 
			// textBoxT2_R
			// 
			this.textBoxT2_R.Location = new System.Drawing.Point(350, 6);
			this.textBoxT2_R.Name = "textBoxT2_R";
			this.textBoxT2_R.Size = new System.Drawing.Size(60, 20);
			this.textBoxT2_R.TabIndex = 4;
			// 
			// tabPage_02
			// 
			this.tabPage_02.Controls.Add(this.groupBox_03);
			this.tabPage_02.Controls.Add(this.groupBox_04);
			this.tabPage_02.Controls.Add(this.groupBox_05);
			this.tabPage_02.Controls.Add(this.buttonSaveMeniuConfig);
			this.tabPage_02.Controls.Add(this.buttonLoadMeniuConfig);
			this.tabPage_02.Controls.Add(this.button37);
			this.tabPage_02.Location = new System.Drawing.Point(4, 22);
			this.tabPage_02.Name = "tabPage_02";
			this.tabPage_02.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage_02.Size = new System.Drawing.Size(868, 510);
			this.tabPage_02.TabIndex = 1;
			this.tabPage_02.Text = "Display";
			this.tabPage_02.UseVisualStyleBackColor = true;
			// 
			// groupBox_03
			// 
			this.groupBox_03.Controls.Add(this.checkBox1_1);
			this.groupBox_03.Controls.Add(this.checkBox1_2);
			this.groupBox_03.Controls.Add(this.checkBox1_3);
			this.groupBox_03.Controls.Add(this.checkBox1_4);
			this.groupBox_03.Controls.Add(this.checkBox1_5);
			this.groupBox_03.Controls.Add(this.checkBox1_6);
			this.groupBox_03.Controls.Add(this.checkBox1_7);
			this.groupBox_03.Controls.Add(this.checkBox1_8);
			this.groupBox_03.Controls.Add(this.checkBox1_9);
			this.groupBox_03.Controls.Add(this.checkBox1_10);
			this.groupBox_03.Controls.Add(this.checkBox1_11);
			this.groupBox_03.Controls.Add(this.checkBox1_12);
			this.groupBox_03.Location = new System.Drawing.Point(6, 6);
			this.groupBox_03.Name = "groupBox_03";
			this.groupBox_03.Size = new System.Drawing.Size(150, 300);
			this.groupBox_03.TabIndex = 0;
			this.groupBox_03.TabStop = false;
			this.groupBox_03.Text = "Standard menu";
			// 
			// checkBox1_1
			// 
			this.checkBox1_1.AutoSize = true;
			this.checkBox1_1.Location = new System.Drawing.Point(12, 22);
			this.checkBox1_1.Name = "checkBox1_1";
			this.checkBox1_1.Size = new System.Drawing.Size(57, 17);
			this.checkBox1_1.TabIndex = 0;
			this.checkBox1_1.Text = "Q0 size";
			this.checkBox1_1.UseVisualStyleBackColor = true;
			// 
			// checkBox1_2
			// 
			this.checkBox1_2.AutoSize = true;
			this.checkBox1_2.Location = new System.Drawing.Point(12, 44);
			this.checkBox1_2.Name = "checkBox1_2";
			this.checkBox1_2.Size = new System.Drawing.Size(82, 17);
			this.checkBox1_2.TabIndex = 1;
			this.checkBox1_2.Text = "Q0 direction";
			this.checkBox1_2.UseVisualStyleBackColor = true;
			// 
			// checkBox1_3
			// 
			this.checkBox1_3.AutoSize = true;
			this.checkBox1_3.Location = new System.Drawing.Point(12, 66);
			this.checkBox1_3.Name = "checkBox1_3";
			this.checkBox1_3.Size = new System.Drawing.Size(42, 17);
			this.checkBox1_3.TabIndex = 2;
			this.checkBox1_3.Text = "Q0 %";
			this.checkBox1_3.UseVisualStyleBackColor = true;
			// 
			// checkBox1_4
			// 
			this.checkBox1_4.AutoSize = true;
			this.checkBox1_4.Location = new System.Drawing.Point(12, 88);
			this.checkBox1_4.Name = "checkBox1_4";
			this.checkBox1_4.Size = new System.Drawing.Size(39, 17);
			this.checkBox1_4.TabIndex = 3;
			this.checkBox1_4.Text = "E12";
			this.checkBox1_4.UseVisualStyleBackColor = true;
			// 
			// checkBox1_5
			// 
			this.checkBox1_5.AutoSize = true;
			this.checkBox1_5.Location = new System.Drawing.Point(12, 110);
			this.checkBox1_5.Name = "checkBox1_5";
			this.checkBox1_5.Size = new System.Drawing.Size(33, 17);
			this.checkBox1_5.TabIndex = 4;
			this.checkBox1_5.Text = "VO";
			this.checkBox1_5.UseVisualStyleBackColor = true;
			// 
			// checkBox1_6
			// 
			this.checkBox1_6.AutoSize = true;
			this.checkBox1_6.Location = new System.Drawing.Point(12, 132);
			this.checkBox1_6.Name = "checkBox1_6";
			this.checkBox1_6.Size = new System.Drawing.Size(39, 17);
			this.checkBox1_6.TabIndex = 5;
			this.checkBox1_6.Text = "VO1";
			this.checkBox1_6.UseVisualStyleBackColor = true;
			// 
			// checkBox1_7
			// 
			this.checkBox1_7.AutoSize = true;
			this.checkBox1_7.Location = new System.Drawing.Point(12, 154);
			this.checkBox1_7.Name = "checkBox1_7";
			this.checkBox1_7.Size = new System.Drawing.Size(62, 17);
			this.checkBox1_7.TabIndex = 6;
			this.checkBox1_7.Text = "VO1-VO2";
			this.checkBox1_7.UseVisualStyleBackColor = true;
			// 
			// checkBox1_8
			// 
			this.checkBox1_8.AutoSize = true;
			this.checkBox1_8.Location = new System.Drawing.Point(12, 176);
			this.checkBox1_8.Name = "checkBox1_8";
			this.checkBox1_8.Size = new System.Drawing.Size(33, 17);
			this.checkBox1_8.TabIndex = 7;
			this.checkBox1_8.Text = "V3";
			this.checkBox1_8.UseVisualStyleBackColor = true;
			// 
			// checkBox1_9
			// 
			this.checkBox1_9.AutoSize = true;
			this.checkBox1_9.Location = new System.Drawing.Point(12, 198);
			this.checkBox1_9.Name = "checkBox1_9";
			this.checkBox1_9.Size = new System.Drawing.Size(39, 17);
			this.checkBox1_9.TabIndex = 8;
			this.checkBox1_9.Text = "NA1";
			this.checkBox1_9.UseVisualStyleBackColor = true;
			// 
			// checkBox1_10
			// 
			this.checkBox1_10.AutoSize = true;
			this.checkBox1_10.Location = new System.Drawing.Point(12, 220);
			this.checkBox1_10.Name = "checkBox1_10";
			this.checkBox1_10.Size = new System.Drawing.Size(39, 17);
			this.checkBox1_10.TabIndex = 9;
			this.checkBox1_10.Text = "NA2";
			this.checkBox1_10.UseVisualStyleBackColor = true;
			// 
			// checkBox1_11
			// 
			this.checkBox1_11.AutoSize = true;
			this.checkBox1_11.Location = new System.Drawing.Point(12, 242);
			this.checkBox1_11.Name = "checkBox1_11";
			this.checkBox1_11.Size = new System.Drawing.Size(39, 17);
			this.checkBox1_11.TabIndex = 10;
			this.checkBox1_11.Text = "NA3";
			this.checkBox1_11.UseVisualStyleBackColor = true;
			// 
			// checkBox1_12
			// 
			this.checkBox1_12.AutoSize = true;
			this.checkBox1_12.Location = new System.Drawing.Point(12, 264);
			this.checkBox1_12.Name = "checkBox1_12";
			this.checkBox1_12.Size = new System.Drawing.Size(39, 17);
			this.checkBox1_12.TabIndex = 11;
			this.checkBox1_12.Text = "NA4";
			this.checkBox1_12.UseVisualStyleBackColor = true;
			// 
			// groupBox_04
			// 
			this.groupBox_04.Controls.Add(this.checkBox2_1);
			this.groupBox_04.Controls.Add(this.checkBox2_2);
			this.groupBox_04.Controls.Add(this.checkBox2_3);
			this.groupBox_04.Controls.Add(this.checkBox2_4);
			this.groupBox_04.Controls.Add(this.checkBox2_5);
			this.groupBox_04.Controls.Add(this.checkBox2_6);
			this.groupBox_04.Controls.Add(this.checkBox2_7);
			this.groupBox_04.Controls.Add(this.checkBox2_8);
			this.groupBox_04.Controls.Add(this.checkBox2_9);
			this.groupBox_04.Controls.Add(this.checkBox2_10);
			this.groupBox_04.Controls.Add(this.checkBox2_11);
			this.groupBox_04.Controls.Add(this.checkBox2_12);
			this.groupBox_04.Controls.Add(this.checkBox2_13);
			this.groupBox_04.Controls.Add(this.checkBox2_14);
			this.groupBox_04.Controls.Add(this.checkBox2_15);
			this.groupBox_04.Controls.Add(this.checkBox2_16);
			this.groupBox_04.Controls.Add(this.checkBox2_17);
			this.groupBox_04.Controls.Add(this.checkBox2_18);
			this.groupBox_04.Controls.Add(this.checkBox2_19);
			this.groupBox_04.Controls.Add(this.checkBox2_20);
			this.groupBox_04.Controls.Add(this.checkBox2_21);
			this.groupBox_04.Controls.Add(this.checkBox2_22);
			this.groupBox_04.Controls.Add(this.checkBox2_23);
			this.groupBox_04.Location = new System.Drawing.Point(162, 6);
			this.groupBox_04.Name = "groupBox_04";
			this.groupBox_04.Size = new System.Drawing.Size(270, 300);
			this.groupBox_04.TabIndex = 1;
			this.groupBox_04.TabStop = false;
			this.groupBox_04.Text = "Special menu";
			// 
			// checkBox2_1
			// 
			this.checkBox2_1.AutoSize = true;
			this.checkBox2_1.Location = new System.Drawing.Point(12, 22);
			this.checkBox2_1.Name = "checkBox2_1";
			this.checkBox2_1.Size = new System.Drawing.Size(57, 17);
			this.checkBox2_1.TabIndex = 0;
			this.checkBox2_1.Text = "Q0 size";
			this.checkBox2_1.UseVisualStyleBackColor = true;
			// 
			// checkBox2_2
			// 
			this.checkBox2_2.AutoSize = true;
			this.checkBox2_2.Location = new System.Drawing.Point(12, 44);
			this.checkBox2_2.Name = "checkBox2_2";
			this.checkBox2_2.Size = new System.Drawing.Size(82, 17);
			this.checkBox2_2.TabIndex = 1;
			this.checkBox2_2.Text = "Q0 direction";
			this.checkBox2_2.UseVisualStyleBackColor = true;
			// 
			// checkBox2_3
			// 
			this.checkBox2_3.AutoSize = true;
			this.checkBox2_3.Location = new System.Drawing.Point(12, 66);
			this.checkBox2_3.Name = "checkBox2_3";
			this.checkBox2_3.Size = new System.Drawing.Size(42, 17);
			this.checkBox2_3.TabIndex = 2;
			this.checkBox2_3.Text = "Q0 %";
			this.checkBox2_3.UseVisualStyleBackColor = true;
			// 
			// checkBox2_4
			// 
			this.checkBox2_4.AutoSize = true;
			this.checkBox2_4.Location = new System.Drawing.Point(12, 88);
			this.checkBox2_4.Name = "checkBox2_4";
			this.checkBox2_4.Size = new System.Drawing.Size(39, 17);
			this.checkBox2_4.TabIndex = 3;
			this.checkBox2_4.Text = "E12";
			this.checkBox2_4.UseVisualStyleBackColor = true;
			// 
			// checkBox2_5
			// 
			this.checkBox2_5.AutoSize = true;
			this.checkBox2_5.Location = new System.Drawing.Point(12, 110);
			this.checkBox2_5.Name = "checkBox2_5";
			this.checkBox2_5.Size = new System.Drawing.Size(33, 17);
			this.checkBox2_5.TabIndex = 4;
			this.checkBox2_5.Text = "VO";
			this.checkBox2_5.UseVisualStyleBackColor = true;
			// 
			// checkBox2_6
			// 
			this.checkBox2_6.AutoSize = true;
			this.checkBox2_6.Location = new System.Drawing.Point(12, 132);
			this.checkBox2_6.Name = "checkBox2_6";
			this.checkBox2_6.Size = new System.Drawing.Size(39, 17);
			this.checkBox2_6.TabIndex = 5;
			this.checkBox2_6.Text = "VO1";
			this.checkBox2_6.UseVisualStyleBackColor = true;
			// 
			// checkBox2_7
			// 
			this.checkBox2_7.AutoSize = true;
			this.checkBox2_7.Location = new System.Drawing.Point(12, 154);
			this.checkBox2_7.Name = "checkBox2_7";
			this.checkBox2_7.Size = new System.Drawing.Size(62, 17);
			this.checkBox2_7.TabIndex = 6;
			this.checkBox2_7.Text = "VO1-VO2";
			this.checkBox2_7.UseVisualStyleBackColor = true;
			// 
			// checkBox2_8
			// 
			this.checkBox2_8.AutoSize = true;
			this.checkBox2_8.Location = new System.Drawing.Point(12, 176);
			this.checkBox2_8.Name = "checkBox2_8";
			this.checkBox2_8.Size = new System.Drawing.Size(33, 17);
			this.checkBox2_8.TabIndex = 7;
			this.checkBox2_8.Text = "V3";
			this.checkBox2_8.UseVisualStyleBackColor = true;
			// 
			// checkBox2_9
			// 
			this.checkBox2_9.AutoSize = true;
			this.checkBox2_9.Location = new System.Drawing.Point(12, 198);
			this.checkBox2_9.Name = "checkBox2_9";
			this.checkBox2_9.Size = new System.Drawing.Size(39, 17);
			this.checkBox2_9.TabIndex = 8;
			this.checkBox2_9.Text = "NA1";
			this.checkBox2_9.UseVisualStyleBackColor = true;
			// 
			// checkBox2_10
			// 
			this.checkBox2_10.AutoSize = true;
			this.checkBox2_10.Location = new System.Drawing.Point(12, 220);
			this.checkBox2_10.Name = "checkBox2_10";
			this.checkBox2_10.Size = new System.Drawing.Size(39, 17);
			this.checkBox2_10.TabIndex = 9;
			this.checkBox2_10.Text = "NA2";
			this.checkBox2_10.UseVisualStyleBackColor = true;
			// 
			// checkBox2_11
			// 
			this.checkBox2_11.AutoSize = true;
			this.checkBox2_11.Location = new System.Drawing.Point(12, 242);
			this.checkBox2_11.Name = "checkBox2_11";
			this.checkBox2_11.Size = new System.Drawing.Size(39, 17);
			this.checkBox2_11.TabIndex = 10;
			this.checkBox2_11.Text = "NA3";
			this.checkBox2_11.UseVisualStyleBackColor = true;
			// 
			// checkBox2_12
			// 
			this.checkBox2_12.AutoSize = true;
			this.checkBox2_12.Location = new System.Drawing.Point(12, 264);
			this.checkBox2_12.Name = "checkBox2_12";
			this.checkBox2_12.Size = new System.Drawing.Size(39, 17);
			this.checkBox2_12.TabIndex = 11;
			this.checkBox2_12.Text = "NA4";
			this.checkBox2_12.UseVisualStyleBackColor = true;
			// 
			// checkBox2_13
			// 
			this.checkBox2_13.AutoSize = true;
			this.checkBox2_13.Location = new System.Drawing.Point(142, 22);
			this.checkBox2_13.Name = "checkBox2_13";
			this.checkBox2_13.Size = new System.Drawing.Size(39, 17);
			this.checkBox2_13.TabIndex = 12;
			this.checkBox2_13.Text = "VS1";
			this.checkBox2_13.UseVisualStyleBackColor = true;
			// 
			// checkBox2_14
			// 
			this.checkBox2_14.AutoSize = true;
			this.checkBox2_14.Location = new System.Drawing.Point(142, 44);
			this.checkBox2_14.Name = "checkBox2_14";
			this.checkBox2_14.Size = new System.Drawing.Size(62, 17);
			this.checkBox2_14.TabIndex = 13;
			this.checkBox2_14.Text = "VS1-VS2";
			this.checkBox2_14.UseVisualStyleBackColor = true;
			// 
			// checkBox2_15
			// 
			this.checkBox2_15.AutoSize = true;
			this.checkBox2_15.Location = new System.Drawing.Point(142, 66);
			this.checkBox2_15.Name = "checkBox2_15";
			this.checkBox2_15.Size = new System.Drawing.Size(33, 17);
			this.checkBox2_15.TabIndex = 14;
			this.checkBox2_15.Text = "Qa";
			this.checkBox2_15.UseVisualStyleBackColor = true;
			// 
			// checkBox2_16
			// 
			this.checkBox2_16.AutoSize = true;
			this.checkBox2_16.Location = new System.Drawing.Point(142, 88);
			this.checkBox2_16.Name = "checkBox2_16";
			this.checkBox2_16.Size = new System.Drawing.Size(33, 17);
			this.checkBox2_16.TabIndex = 15;
			this.checkBox2_16.Text = "Qp";
			this.checkBox2_16.UseVisualStyleBackColor = true;
			// 
			// checkBox2_17
			// 
			this.checkBox2_17.AutoSize = true;
			this.checkBox2_17.Location = new System.Drawing.Point(142, 110);
			this.checkBox2_17.Name = "checkBox2_17";
			this.checkBox2_17.Size = new System.Drawing.Size(39, 17);
			this.checkBox2_17.TabIndex = 16;
			this.checkBox2_17.Text = "VA1";
			this.checkBox2_17.UseVisualStyleBackColor = true;
			// 
			// checkBox2_18
			// 
			this.checkBox2_18.AutoSize = true;
			this.checkBox2_18.Location = new System.Drawing.Point(142, 132);
			this.checkBox2_18.Name = "checkBox2_18";
			this.checkBox2_18.Size = new System.Drawing.Size(62, 17);
			this.checkBox2_18.TabIndex = 17;
			this.checkBox2_18.Text = "VA1-VA2";
			this.checkBox2_18.UseVisualStyleBackColor = true;
			// 
			// checkBox2_19
			// 
			this.checkBox2_19.AutoSize = true;
			this.checkBox2_19.Location = new System.Drawing.Point(142, 154);
			this.checkBox2_19.Name = "checkBox2_19";
			this.checkBox2_19.Size = new System.Drawing.Size(39, 17);
			this.checkBox2_19.TabIndex = 18;
			this.checkBox2_19.Text = "VP1";
			this.checkBox2_19.UseVisualStyleBackColor = true;
			// 
			// checkBox2_20
			// 
			this.checkBox2_20.AutoSize = true;
			this.checkBox2_20.Location = new System.Drawing.Point(142, 176);
			this.checkBox2_20.Name = "checkBox2_20";
			this.checkBox2_20.Size = new System.Drawing.Size(62, 17);
			this.checkBox2_20.TabIndex = 19;
			this.checkBox2_20.Text = "VP1-VP2";
			this.checkBox2_20.UseVisualStyleBackColor = true;
			// 
			// checkBox2_21
			// 
			this.checkBox2_21.AutoSize = true;
			this.checkBox2_21.Location = new System.Drawing.Point(142, 198);
			this.checkBox2_21.Name = "checkBox2_21";
			this.checkBox2_21.Size = new System.Drawing.Size(39, 17);
			this.checkBox2_21.TabIndex = 20;
			this.checkBox2_21.Text = "NA5";
			this.checkBox2_21.UseVisualStyleBackColor = true;
			// 
			// checkBox2_22
			// 
			this.checkBox2_22.AutoSize = true;
			this.checkBox2_22.Location = new System.Drawing.Point(142, 220);
			this.checkBox2_22.Name = "checkBox2_22";
			this.checkBox2_22.Size = new System.Drawing.Size(39, 17);
			this.checkBox2_22.TabIndex = 21;
			this.checkBox2_22.Text = "NA6";
			this.checkBox2_22.UseVisualStyleBackColor = true;
			// 
			// checkBox2_23
			// 
			this.checkBox2_23.AutoSize = true;
			this.checkBox2_23.Location = new System.Drawing.Point(142, 242);
			this.checkBox2_23.Name = "checkBox2_23";
			this.checkBox2_23.Size = new System.Drawing.Size(39, 17);
			this.checkBox2_23.TabIndex = 22;
			this.checkBox2_23.Text = "NA7";
			this.checkBox2_23.UseVisualStyleBackColor = true;
			// 
			// groupBox_05
			// 
			this.groupBox_05.Controls.Add(this.checkBox3_1);
			this.groupBox_05.Controls.Add(this.checkBox3_2);
			this.groupBox_05.Controls.Add(this.checkBox3_3);
			this.groupBox_05.Controls.Add(this.checkBox3_4);
			this.groupBox_05.Controls.Add(this.checkBox3_5);
			this.groupBox_05.Controls.Add(this.checkBox3_6);
			this.groupBox_05.Controls.Add(this.checkBox3_7);
			this.groupBox_05.Controls.Add(this.checkBox3_8);
			this.groupBox_05.Controls.Add(this.checkBox3_9);
			this.groupBox_05.Controls.Add(this.checkBox3_10);
			this.groupBox_05.Controls.Add(this.checkBox3_11);
			this.groupBox_05.Controls.Add(this.checkBox3_12);
			this.groupBox_05.Controls.Add(this.checkBox3_13);
			this.groupBox_05.Controls.Add(this.checkBox3_14);
			this.groupBox_05.Controls.Add(this.checkBox3_15);
			this.groupBox_05.Controls.Add(this.checkBox3_16);
			this.groupBox_05.Controls.Add(this.checkBox3_17);
			this.groupBox_05.Controls.Add(this.checkBox3_18);
			this.groupBox_05.Controls.Add(this.checkBox3_19);
			this.groupBox_05.Controls.Add(this.checkBox3_20);
			this.groupBox_05.Controls.Add(this.checkBox3_21);
			this.groupBox_05.Controls.Add(this.checkBox3_22);
			this.groupBox_05.Location = new System.Drawing.Point(438, 6);
			this.groupBox_05.Name = "groupBox_05";
			this.groupBox_05.Size = new System.Drawing.Size(270, 300);
			this.groupBox_05.TabIndex = 2;
			this.groupBox_05.TabStop = false;
			this.groupBox_05.Text = "Service menu";
			// 
			// checkBox3_1
			// 
			this.checkBox3_1.AutoSize = true;
			this.checkBox3_1.Location = new System.Drawing.Point(12, 22);
			this.checkBox3_1.Name = "checkBox3_1";
			this.checkBox3_1.Size = new System.Drawing.Size(39, 17);
			this.checkBox3_1.TabIndex = 0;
			this.checkBox3_1.Text = "NA1";
			this.checkBox3_1.UseVisualStyleBackColor = true;
			// 
			// checkBox3_2
			// 
			this.checkBox3_2.AutoSize = true;
			this.checkBox3_2.Location = new System.Drawing.Point(12, 44);
			this.checkBox3_2.Name = "checkBox3_2";
			this.checkBox3_2.Size = new System.Drawing.Size(39, 17);
			this.checkBox3_2.TabIndex = 1;
			this.checkBox3_2.Text = "NA2";
			this.checkBox3_2.UseVisualStyleBackColor = true;
			// 
			// checkBox3_3
			// 
			this.checkBox3_3.AutoSize = true;
			this.checkBox3_3.Location = new System.Drawing.Point(12, 66);
			this.checkBox3_3.Name = "checkBox3_3";
			this.checkBox3_3.Size = new System.Drawing.Size(39, 17);
			this.checkBox3_3.TabIndex = 2;
			this.checkBox3_3.Text = "NA3";
			this.checkBox3_3.UseVisualStyleBackColor = true;
			// 
			// checkBox3_4
			// 
			this.checkBox3_4.AutoSize = true;
			this.checkBox3_4.Location = new System.Drawing.Point(12, 88);
			this.checkBox3_4.Name = "checkBox3_4";
			this.checkBox3_4.Size = new System.Drawing.Size(39, 17);
			this.checkBox3_4.TabIndex = 3;
			this.checkBox3_4.Text = "NA4";
			this.checkBox3_4.UseVisualStyleBackColor = true;
			// 
			// checkBox3_5
			// 
			this.checkBox3_5.AutoSize = true;
			this.checkBox3_5.Location = new System.Drawing.Point(12, 110);
			this.checkBox3_5.Name = "checkBox3_5";
			this.checkBox3_5.Size = new System.Drawing.Size(39, 17);
			this.checkBox3_5.TabIndex = 4;
			this.checkBox3_5.Text = "VS1";
			this.checkBox3_5.UseVisualStyleBackColor = true;
			// 
			// checkBox3_6
			// 
			this.checkBox3_6.AutoSize = true;
			this.checkBox3_6.Location = new System.Drawing.Point(12, 132);
			this.checkBox3_6.Name = "checkBox3_6";
			this.checkBox3_6.Size = new System.Drawing.Size(62, 17);
			this.checkBox3_6.TabIndex = 5;
			this.checkBox3_6.Text = "VS1-VS2";
			this.checkBox3_6.UseVisualStyleBackColor = true;
			// 
			// checkBox3_7
			// 
			this.checkBox3_7.AutoSize = true;
			this.checkBox3_7.Location = new System.Drawing.Point(12, 154);
			this.checkBox3_7.Name = "checkBox3_7";
			this.checkBox3_7.Size = new System.Drawing.Size(33, 17);
			this.checkBox3_7.TabIndex = 6;
			this.checkBox3_7.Text = "Qa";
			this.checkBox3_7.UseVisualStyleBackColor = true;
			// 
			// checkBox3_8
			// 
			this.checkBox3_8.AutoSize = true;
			this.checkBox3_8.Location = new System.Drawing.Point(12, 176);
			this.checkBox3_8.Name = "checkBox3_8";
			this.checkBox3_8.Size = new System.Drawing.Size(33, 17);
			this.checkBox3_8.TabIndex = 7;
			this.checkBox3_8.Text = "Qp";
			this.checkBox3_8.UseVisualStyleBackColor = true;
			// 
			// checkBox3_9
			// 
			this.checkBox3_9.AutoSize = true;
			this.checkBox3_9.Location = new System.Drawing.Point(12, 198);
			this.checkBox3_9.Name = "checkBox3_9";
			this.checkBox3_9.Size = new System.Drawing.Size(39, 17);
			this.checkBox3_9.TabIndex = 8;
			this.checkBox3_9.Text = "VA1";
			this.checkBox3_9.UseVisualStyleBackColor = true;
			// 
			// checkBox3_10
			// 
			this.checkBox3_10.AutoSize = true;
			this.checkBox3_10.Location = new System.Drawing.Point(12, 220);
			this.checkBox3_10.Name = "checkBox3_10";
			this.checkBox3_10.Size = new System.Drawing.Size(62, 17);
			this.checkBox3_10.TabIndex = 9;
			this.checkBox3_10.Text = "VA1-VA2";
			this.checkBox3_10.UseVisualStyleBackColor = true;
			// 
			// checkBox3_11
			// 
			this.checkBox3_11.AutoSize = true;
			this.checkBox3_11.Location = new System.Drawing.Point(12, 242);
			this.checkBox3_11.Name = "checkBox3_11";
			this.checkBox3_11.Size = new System.Drawing.Size(39, 17);
			this.checkBox3_11.TabIndex = 10;
			this.checkBox3_11.Text = "VP1";
			this.checkBox3_11.UseVisualStyleBackColor = true;
			// 
			// checkBox3_12
			// 
			this.checkBox3_12.AutoSize = true;
			this.checkBox3_12.Location = new System.Drawing.Point(12, 264);
			this.checkBox3_12.Name = "checkBox3_12";
			this.checkBox3_12.Size = new System.Drawing.Size(62, 17);
			this.checkBox3_12.TabIndex = 11;
			this.checkBox3_12.Text = "VP1-VP2";
			this.checkBox3_12.UseVisualStyleBackColor = true;
			// 
			// checkBox3_13
			// 
			this.checkBox3_13.AutoSize = true;
			this.checkBox3_13.Location = new System.Drawing.Point(142, 22);
			this.checkBox3_13.Name = "checkBox3_13";
			this.checkBox3_13.Size = new System.Drawing.Size(39, 17);
			this.checkBox3_13.TabIndex = 12;
			this.checkBox3_13.Text = "NA5";
			this.checkBox3_13.UseVisualStyleBackColor = true;
			// 
			// checkBox3_14
			// 
			this.checkBox3_14.AutoSize = true;
			this.checkBox3_14.Location = new System.Drawing.Point(142, 44);
			this.checkBox3_14.Name = "checkBox3_14";
			this.checkBox3_14.Size = new System.Drawing.Size(39, 17);
			this.checkBox3_14.TabIndex = 13;
			this.checkBox3_14.Text = "NA6";
			this.checkBox3_14.UseVisualStyleBackColor = true;
			// 
			// checkBox3_15
			// 
			this.checkBox3_15.AutoSize = true;
			this.checkBox3_15.Location = new System.Drawing.Point(142, 66);
			this.checkBox3_15.Name = "checkBox3_15";
			this.checkBox3_15.Size = new System.Drawing.Size(39, 17);
			this.checkBox3_15.TabIndex = 14;
			this.checkBox3_15.Text = "NA7";
			this.checkBox3_15.UseVisualStyleBackColor = true;
			// 
			// checkBox3_16
			// 
			this.checkBox3_16.AutoSize = true;
			this.checkBox3_16.Location = new System.Drawing.Point(142, 88);
			this.checkBox3_16.Name = "checkBox3_16";
			this.checkBox3_16.Size = new System.Drawing.Size(45, 17);
			this.checkBox3_16.TabIndex = 15;
			this.checkBox3_16.Text = "VO1F";
			this.checkBox3_16.UseVisualStyleBackColor = true;
			// 
			// checkBox3_17
			// 
			this.checkBox3_17.AutoSize = true;
			this.checkBox3_17.Location = new System.Drawing.Point(142, 110);
			this.checkBox3_17.Name = "checkBox3_17";
			this.checkBox3_17.Size = new System.Drawing.Size(45, 17);
			this.checkBox3_17.TabIndex = 16;
			this.checkBox3_17.Text = "VO2F";
			this.checkBox3_17.UseVisualStyleBackColor = true;
			// 
			// checkBox3_18
			// 
			this.checkBox3_18.AutoSize = true;
			this.checkBox3_18.Location = new System.Drawing.Point(142, 132);
			this.checkBox3_18.Name = "checkBox3_18";
			this.checkBox3_18.Size = new System.Drawing.Size(45, 17);
			this.checkBox3_18.TabIndex = 17;
			this.checkBox3_18.Text = "VO4F";
			this.checkBox3_18.UseVisualStyleBackColor = true;
			// 
			// checkBox3_19
			// 
			this.checkBox3_19.AutoSize = true;
			this.checkBox3_19.Location = new System.Drawing.Point(142, 154);
			this.checkBox3_19.Name = "checkBox3_19";
			this.checkBox3_19.Size = new System.Drawing.Size(39, 17);
			this.checkBox3_19.TabIndex = 18;
			this.checkBox3_19.Text = "NA8";
			this.checkBox3_19.UseVisualStyleBackColor = true;
			// 
			// checkBox3_20
			// 
			this.checkBox3_20.AutoSize = true;
			this.checkBox3_20.Location = new System.Drawing.Point(142, 176);
			this.checkBox3_20.Name = "checkBox3_20";
			this.checkBox3_20.Size = new System.Drawing.Size(39, 17);
			this.checkBox3_20.TabIndex = 19;
			this.checkBox3_20.Text = "NA9";
			this.checkBox3_20.UseVisualStyleBackColor = true;
			// 
			// checkBox3_21
			// 
			this.checkBox3_21.AutoSize = true;
			this.checkBox3_21.Location = new System.Drawing.Point(142, 198);
			this.checkBox3_21.Name = "checkBox3_21";
			this.checkBox3_21.Size = new System.Drawing.Size(45, 17);
			this.checkBox3_21.TabIndex = 20;
			this.checkBox3_21.Text = "NA10";
			this.checkBox3_21.UseVisualStyleBackColor = true;
			// 
			// checkBox3_22
			// 
			this.checkBox3_22.AutoSize = true;
			this.checkBox3_22.Location = new System.Drawing.Point(142, 220);
			this.checkBox3_22.Name = "checkBox3_22";
			this.checkBox3_22.Size = new System.Drawing.Size(45, 17);
			this.checkBox3_22.TabIndex = 21;
			this.checkBox3_22.Text = "NA11";
			this.checkBox3_22.UseVisualStyleBackColor = true;
			// 
			// buttonSaveMeniuConfig
			// 
			this.buttonSaveMeniuConfig.Location = new System.Drawing.Point(716, 12);
			this.buttonSaveMeniuConfig.Name = "buttonSaveMeniuConfig";
			this.buttonSaveMeniuConfig.Size = new System.Drawing.Size(146, 25);
			this.buttonSaveMeniuConfig.TabIndex = 3;
			this.buttonSaveMeniuConfig.Text = "Save menu";
			this.buttonSaveMeniuConfig.UseVisualStyleBackColor = true;
			this.buttonSaveMeniuConfig.Click += new System.EventHandler(this.buttonSaveMeniuConfig_Click);
			// 
			// buttonLoadMeniuConfig
			// 
			this.buttonLoadMeniuConfig.Location = new System.Drawing.Point(716, 43);
			this.buttonLoadMeniuConfig.Name = "buttonLoadMeniuConfig";
			this.buttonLoadMeniuConfig.Size = new System.Drawing.Size(146, 25);
			this.buttonLoadMeniuConfig.TabIndex = 4;
			this.buttonLoadMeniuConfig.Text = "Load menu";
			this.buttonLoadMeniuConfig.UseVisualStyleBackColor = true;
			this.buttonLoadMeniuConfig.Click += new System.EventHandler(this.buttonLoadMeniuConfig_Click);
			// 
			// button37
			// 
			this.button37.Location = new System.Drawing.Point(716, 74);
			this.button37.Name = "button37";
			this.button37.Size = new System.Drawing.Size(146, 25);
			this.button37.TabIndex = 5;
			this.button37.Text = "Write menu";
			this.button37.UseVisualStyleBackColor = true;
			this.button37.Click += new System.EventHandler(this.button37_Click);
			// 
			// tabPage_03
			// 
			this.tabPage_03.Controls.Add(this.groupBoxPIO1);
			this.tabPage_03.Controls.Add(this.groupBox14);
			this.tabPage_03.Controls.Add(this.checkBoxTarEn);
			this.tabPage_03.Controls.Add(this.groupBox24);
			this.tabPage_03.Controls.Add(this.groupBox25);
			this.tabPage_03.Controls.Add(this.groupBox26);
			this.tabPage_03.Controls.Add(this.groupBox28);
			this.tabPage_03.Controls.Add(this.label105);
			this.tabPage_03.Controls.Add(this.textBoxP1D);
			this.tabPage_03.Controls.Add(this.label106);
			this.tabPage_03.Controls.Add(this.textBoxP2D);
			this.tabPage_03.Controls.Add(this.groupBox15);
			this.tabPage_03.Location = new System.Drawing.Point(4, 22);
			this.tabPage_03.Name = "tabPage_03";
			this.tabPage_03.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage_03.Size = new System.Drawing.Size(868, 510);
			this.tabPage_03.TabIndex = 2;
			this.tabPage_03.Text = "Configuration";
			this.tabPage_03.UseVisualStyleBackColor = true;
			// 
			// groupBoxPIO1
			// 
			this.groupBoxPIO1.Controls.Add(this.PulseCfgRadioButton1in);
			this.groupBoxPIO1.Controls.Add(this.PulseCfgRadioButton1out);
			this.groupBoxPIO1.Controls.Add(this.label41);
			this.groupBoxPIO1.Controls.Add(this.PulseValuetextBox1);
			this.groupBoxPIO1.Controls.Add(this.label42);
			this.groupBoxPIO1.Controls.Add(this.pio_vif1);
			this.groupBoxPIO1.Controls.Add(this.groupBoxPOUT1);
			this.groupBoxPIO1.Location = new System.Drawing.Point(6, 6);
			this.groupBoxPIO1.Name = "groupBoxPIO1";
			this.groupBoxPIO1.Size = new System.Drawing.Size(420, 214);
			this.groupBoxPIO1.TabIndex = 0;
			this.groupBoxPIO1.TabStop = false;
			this.groupBoxPIO1.Text = "Pulse input/output 1";
			// 
			// PulseCfgRadioButton1in
			// 
			this.PulseCfgRadioButton1in.AutoSize = true;
			this.PulseCfgRadioButton1in.Location = new System.Drawing.Point(12, 22);
			this.PulseCfgRadioButton1in.Name = "PulseCfgRadioButton1in";
			this.PulseCfgRadioButton1in.Size = new System.Drawing.Size(49, 17);
			this.PulseCfgRadioButton1in.TabIndex = 0;
			this.PulseCfgRadioButton1in.TabStop = true;
			this.PulseCfgRadioButton1in.Text = "Input";
			this.PulseCfgRadioButton1in.UseVisualStyleBackColor = true;
			this.PulseCfgRadioButton1in.CheckedChanged += new System.EventHandler(this.PulseCfgRadioButton1out_heating_CheckedChanged);
			// 
			// PulseCfgRadioButton1out
			// 
			this.PulseCfgRadioButton1out.AutoSize = true;
			this.PulseCfgRadioButton1out.Location = new System.Drawing.Point(110, 22);
			this.PulseCfgRadioButton1out.Name = "PulseCfgRadioButton1out";
			this.PulseCfgRadioButton1out.Size = new System.Drawing.Size(55, 17);
			this.PulseCfgRadioButton1out.TabIndex = 1;
			this.PulseCfgRadioButton1out.TabStop = true;
			this.PulseCfgRadioButton1out.Text = "Output";
			this.PulseCfgRadioButton1out.UseVisualStyleBackColor = true;
			this.PulseCfgRadioButton1out.CheckedChanged += new System.EventHandler(this.PulseCfgRadioButton1out_heating_CheckedChanged);
			// 
			// label41
			// 
			this.label41.AutoSize = true;
			this.label41.Location = new System.Drawing.Point(216, 24);
			this.label41.Name = "label41";
			this.label41.Size = new System.Drawing.Size(68, 13);
			this.label41.TabIndex = 2;
			this.label41.Text = "Pulse value 1";
			// 
			// PulseValuetextBox1
			// 
			this.PulseValuetextBox1.Location = new System.Drawing.Point(310, 21);
			this.PulseValuetextBox1.Name = "PulseValuetextBox1";
			this.PulseValuetextBox1.Size = new System.Drawing.Size(95, 20);
			this.PulseValuetextBox1.TabIndex = 3;
			// 
			// label42
			// 
			this.label42.AutoSize = true;
			this.label42.Location = new System.Drawing.Point(216, 51);
			this.label42.Name = "label42";
			this.label42.Size = new System.Drawing.Size(31, 13);
			this.label42.TabIndex = 4;
			this.label42.Text = "Unit 1";
			// 
			// pio_vif1
			// 
			this.pio_vif1.FormattingEnabled = true;
			this.pio_vif1.Location = new System.Drawing.Point(310, 48);
			this.pio_vif1.Name = "pio_vif1";
			this.pio_vif1.Size = new System.Drawing.Size(95, 21);
			this.pio_vif1.TabIndex = 5;
			this.pio_vif1.SelectedIndexChanged += new System.EventHandler(this.pio_vif1_SelectedIndexChanged);
			// 
			// groupBoxPOUT1
			// 
			this.groupBoxPOUT1.Controls.Add(this.PulseCfgRadioButton1out_heating);
			this.groupBoxPOUT1.Controls.Add(this.PulseCfgRadioButton1out_cooling);
			this.groupBoxPOUT1.Controls.Add(this.PulseCfgRadioButton1out_volume);
			this.groupBoxPOUT1.Controls.Add(this.PulseCfgRadioButton1out_L1);
			this.groupBoxPOUT1.Controls.Add(this.PulseCfgRadioButton1out_L2);
			this.groupBoxPOUT1.Controls.Add(this.PulseCfgRadioButton1out_tarrif1);
			this.groupBoxPOUT1.Controls.Add(this.PulseCfgRadioButton1out_tarrif2);
			this.groupBoxPOUT1.Location = new System.Drawing.Point(12, 78);
			this.groupBoxPOUT1.Name = "groupBoxPOUT1";
			this.groupBoxPOUT1.Size = new System.Drawing.Size(396, 124);
			this.groupBoxPOUT1.TabIndex = 6;
			this.groupBoxPOUT1.TabStop = false;
			this.groupBoxPOUT1.Text = "Pulse output 1";
			// 
			// PulseCfgRadioButton1out_heating
			// 
			this.PulseCfgRadioButton1out_heating.AutoSize = true;
			this.PulseCfgRadioButton1out_heating.Location = new System.Drawing.Point(12, 22);
			this.PulseCfgRadioButton1out_heating.Name = "PulseCfgRadioButton1out_heating";
			this.PulseCfgRadioButton1out_heating.Size = new System.Drawing.Size(97, 17);
			this.PulseCfgRadioButton1out_heating.TabIndex = 0;
			this.PulseCfgRadioButton1out_heating.TabStop = true;
			this.PulseCfgRadioButton1out_heating.Text = "Heating energy";
			this.PulseCfgRadioButton1out_heating.UseVisualStyleBackColor = true;
			this.PulseCfgRadioButton1out_heating.CheckedChanged += new System.EventHandler(this.PulseCfgRadioButton1out_heating_CheckedChanged);
			// 
			// PulseCfgRadioButton1out_cooling
			// 
			this.PulseCfgRadioButton1out_cooling.AutoSize = true;
			this.PulseCfgRadioButton1out_cooling.Location = new System.Drawing.Point(12, 46);
			this.PulseCfgRadioButton1out_cooling.Name = "PulseCfgRadioButton1out_cooling";
			this.PulseCfgRadioButton1out_cooling.Size = new System.Drawing.Size(95, 17);
			this.PulseCfgRadioButton1out_cooling.TabIndex = 1;
			this.PulseCfgRadioButton1out_cooling.TabStop = true;
			this.PulseCfgRadioButton1out_cooling.Text = "Cooling energy";
			this.PulseCfgRadioButton1out_cooling.UseVisualStyleBackColor = true;
			this.PulseCfgRadioButton1out_cooling.CheckedChanged += new System.EventHandler(this.PulseCfgRadioButton1out_heating_CheckedChanged);
			// 
			// PulseCfgRadioButton1out_volume
			// 
			this.PulseCfgRadioButton1out_volume.AutoSize = true;
			this.PulseCfgRadioButton1out_volume.Location = new System.Drawing.Point(12, 70);
			this.PulseCfgRadioButton1out_volume.Name = "PulseCfgRadioButton1out_volume";
			this.PulseCfgRadioButton1out_volume.Size = new System.Drawing.Size(55, 17);
			this.PulseCfgRadioButton1out_volume.TabIndex = 2;
			this.PulseCfgRadioButton1out_volume.TabStop = true;
			this.PulseCfgRadioButton1out_volume.Text = "Volume";
			this.PulseCfgRadioButton1out_volume.UseVisualStyleBackColor = true;
			this.PulseCfgRadioButton1out_volume.CheckedChanged += new System.EventHandler(this.PulseCfgRadioButton1out_heating_CheckedChanged);
			// 
			// PulseCfgRadioButton1out_L1
			// 
			this.PulseCfgRadioButton1out_L1.AutoSize = true;
			this.PulseCfgRadioButton1out_L1.Location = new System.Drawing.Point(12, 94);
			this.PulseCfgRadioButton1out_L1.Name = "PulseCfgRadioButton1out_L1";
			this.PulseCfgRadioButton1out_L1.Size = new System.Drawing.Size(70, 17);
			this.PulseCfgRadioButton1out_L1.TabIndex = 3;
			this.PulseCfgRadioButton1out_L1.TabStop = true;
			this.PulseCfgRadioButton1out_L1.Text = "Output L1";
			this.PulseCfgRadioButton1out_L1.UseVisualStyleBackColor = true;
			this.PulseCfgRadioButton1out_L1.CheckedChanged += new System.EventHandler(this.PulseCfgRadioButton1out_heating_CheckedChanged);
			// 
			// PulseCfgRadioButton1out_L2
			// 
			this.PulseCfgRadioButton1out_L2.AutoSize = true;
			this.PulseCfgRadioButton1out_L2.Location = new System.Drawing.Point(202, 22);
			this.PulseCfgRadioButton1out_L2.Name = "PulseCfgRadioButton1out_L2";
			this.PulseCfgRadioButton1out_L2.Size = new System.Drawing.Size(70, 17);
			this.PulseCfgRadioButton1out_L2.TabIndex = 4;
			this.PulseCfgRadioButton1out_L2.TabStop = true;
			this.PulseCfgRadioButton1out_L2.Text = "Output L2";
			this.PulseCfgRadioButton1out_L2.UseVisualStyleBackColor = true;
			this.PulseCfgRadioButton1out_L2.CheckedChanged += new System.EventHandler(this.PulseCfgRadioButton1out_heating_CheckedChanged);
			// 
			// PulseCfgRadioButton1out_tarrif1
			// 
			this.PulseCfgRadioButton1out_tarrif1.AutoSize = true;
			this.PulseCfgRadioButton1out_tarrif1.Location = new System.Drawing.Point(202, 46);
			this.PulseCfgRadioButton1out_tarrif1.Name = "PulseCfgRadioButton1out_tarrif1";
			this.PulseCfgRadioButton1out_tarrif1.Size = new System.Drawing.Size(60, 17);
			this.PulseCfgRadioButton1out_tarrif1.TabIndex = 5;
			this.PulseCfgRadioButton1out_tarrif1.TabStop = true;
			this.PulseCfgRadioButton1out_tarrif1.Text = "Tariff 1";
			this.PulseCfgRadioButton1out_tarrif1.UseVisualStyleBackColor = true;
			this.PulseCfgRadioButton1out_tarrif1.CheckedChanged += new System.EventHandler(this.PulseCfgRadioButton1out_heating_CheckedChanged);
			// 
			// PulseCfgRadioButton1out_tarrif2
			// 
			this.PulseCfgRadioButton1out_tarrif2.AutoSize = true;
			this.PulseCfgRadioButton1out_tarrif2.Location = new System.Drawing.Point(202, 70);
			this.PulseCfgRadioButton1out_tarrif2.Name = "PulseCfgRadioButton1out_tarrif2";
			this.PulseCfgRadioButton1out_tarrif2.Size = new System.Drawing.Size(60, 17);
			this.PulseCfgRadioButton1out_tarrif2.TabIndex = 6;
			this.PulseCfgRadioButton1out_tarrif2.TabStop = true;
			this.PulseCfgRadioButton1out_tarrif2.Text = "Tariff 2";
			this.PulseCfgRadioButton1out_tarrif2.UseVisualStyleBackColor = true;
			this.PulseCfgRadioButton1out_tarrif2.CheckedChanged += new System.EventHandler(this.PulseCfgRadioButton1out_heating_CheckedChanged);
			// 
			// groupBox14
			// 
			this.groupBox14.Controls.Add(this.PulseCfgRadioButton2in);
			this.groupBox14.Controls.Add(this.PulseCfgRadioButton2out);
			this.groupBox14.Controls.Add(this.label40);
			this.groupBox14.Controls.Add(this.PulseValuetextBox2);
			this.groupBox14.Controls.Add(this.label44);
			this.groupBox14.Controls.Add(this.pio_vif2);
			this.groupBox14.Controls.Add(this.groupBoxPOUT2);
			this.groupBox14.Location = new System.Drawing.Point(6, 226);
			this.groupBox14.Name = "groupBox14";
			this.groupBox14.Size = new System.Drawing.Size(420, 214);
			this.groupBox14.TabIndex = 1;
			this.groupBox14.TabStop = false;
			this.groupBox14.Text = "Pulse input/output 2";
			// 
			// PulseCfgRadioButton2in
			// 
			this.PulseCfgRadioButton2in.AutoSize = true;
			this.PulseCfgRadioButton2in.Location = new System.Drawing.Point(12, 22);
			this.PulseCfgRadioButton2in.Name = "PulseCfgRadioButton2in";
			this.PulseCfgRadioButton2in.Size = new System.Drawing.Size(49, 17);
			this.PulseCfgRadioButton2in.TabIndex = 0;
			this.PulseCfgRadioButton2in.TabStop = true;
			this.PulseCfgRadioButton2in.Text = "Input";
			this.PulseCfgRadioButton2in.UseVisualStyleBackColor = true;
			this.PulseCfgRadioButton2in.CheckedChanged += new System.EventHandler(this.PulseCfgRadioButton2out_heating_CheckedChanged);
			// 
			// PulseCfgRadioButton2out
			// 
			this.PulseCfgRadioButton2out.AutoSize = true;
			this.PulseCfgRadioButton2out.Location = new System.Drawing.Point(110, 22);
			this.PulseCfgRadioButton2out.Name = "PulseCfgRadioButton2out";
			this.PulseCfgRadioButton2out.Size = new System.Drawing.Size(55, 17);
			this.PulseCfgRadioButton2out.TabIndex = 1;
			this.PulseCfgRadioButton2out.TabStop = true;
			this.PulseCfgRadioButton2out.Text = "Output";
			this.PulseCfgRadioButton2out.UseVisualStyleBackColor = true;
			this.PulseCfgRadioButton2out.CheckedChanged += new System.EventHandler(this.PulseCfgRadioButton2out_heating_CheckedChanged);
			// 
			// label40
			// 
			this.label40.AutoSize = true;
			this.label40.Location = new System.Drawing.Point(216, 24);
			this.label40.Name = "label40";
			this.label40.Size = new System.Drawing.Size(68, 13);
			this.label40.TabIndex = 2;
			this.label40.Text = "Pulse value 2";
			// 
			// PulseValuetextBox2
			// 
			this.PulseValuetextBox2.Location = new System.Drawing.Point(310, 21);
			this.PulseValuetextBox2.Name = "PulseValuetextBox2";
			this.PulseValuetextBox2.Size = new System.Drawing.Size(95, 20);
			this.PulseValuetextBox2.TabIndex = 3;
			// 
			// label44
			// 
			this.label44.AutoSize = true;
			this.label44.Location = new System.Drawing.Point(216, 51);
			this.label44.Name = "label44";
			this.label44.Size = new System.Drawing.Size(31, 13);
			this.label44.TabIndex = 4;
			this.label44.Text = "Unit 2";
			// 
			// pio_vif2
			// 
			this.pio_vif2.FormattingEnabled = true;
			this.pio_vif2.Location = new System.Drawing.Point(310, 48);
			this.pio_vif2.Name = "pio_vif2";
			this.pio_vif2.Size = new System.Drawing.Size(95, 21);
			this.pio_vif2.TabIndex = 5;
			this.pio_vif2.SelectedIndexChanged += new System.EventHandler(this.pio_vif2_SelectedIndexChanged);
			// 
			// groupBoxPOUT2
			// 
			this.groupBoxPOUT2.Controls.Add(this.PulseCfgRadioButton2out_heating);
			this.groupBoxPOUT2.Controls.Add(this.PulseCfgRadioButton2out_cooling);
			this.groupBoxPOUT2.Controls.Add(this.PulseCfgRadioButton2out_volume);
			this.groupBoxPOUT2.Controls.Add(this.PulseCfgRadioButton2out_L1);
			this.groupBoxPOUT2.Controls.Add(this.PulseCfgRadioButton2out_L2);
			this.groupBoxPOUT2.Controls.Add(this.PulseCfgRadioButton2out_tarrif1);
			this.groupBoxPOUT2.Controls.Add(this.PulseCfgRadioButton2out_tarrif2);
			this.groupBoxPOUT2.Location = new System.Drawing.Point(12, 78);
			this.groupBoxPOUT2.Name = "groupBoxPOUT2";
			this.groupBoxPOUT2.Size = new System.Drawing.Size(396, 124);
			this.groupBoxPOUT2.TabIndex = 6;
			this.groupBoxPOUT2.TabStop = false;
			this.groupBoxPOUT2.Text = "Pulse output 2";
			// 
			// PulseCfgRadioButton2out_heating
			// 
			this.PulseCfgRadioButton2out_heating.AutoSize = true;
			this.PulseCfgRadioButton2out_heating.Location = new System.Drawing.Point(12, 22);
			this.PulseCfgRadioButton2out_heating.Name = "PulseCfgRadioButton2out_heating";
			this.PulseCfgRadioButton2out_heating.Size = new System.Drawing.Size(97, 17);
			this.PulseCfgRadioButton2out_heating.TabIndex = 0;
			this.PulseCfgRadioButton2out_heating.TabStop = true;
			this.PulseCfgRadioButton2out_heating.Text = "Heating energy";
			this.PulseCfgRadioButton2out_heating.UseVisualStyleBackColor = true;
			this.PulseCfgRadioButton2out_heating.CheckedChanged += new System.EventHandler(this.PulseCfgRadioButton2out_heating_CheckedChanged);
			// 
			// PulseCfgRadioButton2out_cooling
			// 
			this.PulseCfgRadioButton2out_cooling.AutoSize = true;
			this.PulseCfgRadioButton2out_cooling.Location = new System.Drawing.Point(12, 46);
			this.PulseCfgRadioButton2out_cooling.Name = "PulseCfgRadioButton2out_cooling";
			this.PulseCfgRadioButton2out_cooling.Size = new System.Drawing.Size(95, 17);
			this.PulseCfgRadioButton2out_cooling.TabIndex = 1;
			this.PulseCfgRadioButton2out_cooling.TabStop = true;
			this.PulseCfgRadioButton2out_cooling.Text = "Cooling energy";
			this.PulseCfgRadioButton2out_cooling.UseVisualStyleBackColor = true;
			this.PulseCfgRadioButton2out_cooling.CheckedChanged += new System.EventHandler(this.PulseCfgRadioButton2out_heating_CheckedChanged);
			// 
			// PulseCfgRadioButton2out_volume
			// 
			this.PulseCfgRadioButton2out_volume.AutoSize = true;
			this.PulseCfgRadioButton2out_volume.Location = new System.Drawing.Point(12, 70);
			this.PulseCfgRadioButton2out_volume.Name = "PulseCfgRadioButton2out_volume";
			this.PulseCfgRadioButton2out_volume.Size = new System.Drawing.Size(55, 17);
			this.PulseCfgRadioButton2out_volume.TabIndex = 2;
			this.PulseCfgRadioButton2out_volume.TabStop = true;
			this.PulseCfgRadioButton2out_volume.Text = "Volume";
			this.PulseCfgRadioButton2out_volume.UseVisualStyleBackColor = true;
			this.PulseCfgRadioButton2out_volume.CheckedChanged += new System.EventHandler(this.PulseCfgRadioButton2out_heating_CheckedChanged);
			// 
			// PulseCfgRadioButton2out_L1
			// 
			this.PulseCfgRadioButton2out_L1.AutoSize = true;
			this.PulseCfgRadioButton2out_L1.Location = new System.Drawing.Point(12, 94);
			this.PulseCfgRadioButton2out_L1.Name = "PulseCfgRadioButton2out_L1";
			this.PulseCfgRadioButton2out_L1.Size = new System.Drawing.Size(70, 17);
			this.PulseCfgRadioButton2out_L1.TabIndex = 3;
			this.PulseCfgRadioButton2out_L1.TabStop = true;
			this.PulseCfgRadioButton2out_L1.Text = "Output L1";
			this.PulseCfgRadioButton2out_L1.UseVisualStyleBackColor = true;
			this.PulseCfgRadioButton2out_L1.CheckedChanged += new System.EventHandler(this.PulseCfgRadioButton2out_heating_CheckedChanged);
			// 
			// PulseCfgRadioButton2out_L2
			// 
			this.PulseCfgRadioButton2out_L2.AutoSize = true;
			this.PulseCfgRadioButton2out_L2.Location = new System.Drawing.Point(202, 22);
			this.PulseCfgRadioButton2out_L2.Name = "PulseCfgRadioButton2out_L2";
			this.PulseCfgRadioButton2out_L2.Size = new System.Drawing.Size(70, 17);
			this.PulseCfgRadioButton2out_L2.TabIndex = 4;
			this.PulseCfgRadioButton2out_L2.TabStop = true;
			this.PulseCfgRadioButton2out_L2.Text = "Output L2";
			this.PulseCfgRadioButton2out_L2.UseVisualStyleBackColor = true;
			this.PulseCfgRadioButton2out_L2.CheckedChanged += new System.EventHandler(this.PulseCfgRadioButton2out_heating_CheckedChanged);
			// 
			// PulseCfgRadioButton2out_tarrif1
			// 
			this.PulseCfgRadioButton2out_tarrif1.AutoSize = true;
			this.PulseCfgRadioButton2out_tarrif1.Location = new System.Drawing.Point(202, 46);
			this.PulseCfgRadioButton2out_tarrif1.Name = "PulseCfgRadioButton2out_tarrif1";
			this.PulseCfgRadioButton2out_tarrif1.Size = new System.Drawing.Size(60, 17);
			this.PulseCfgRadioButton2out_tarrif1.TabIndex = 5;
			this.PulseCfgRadioButton2out_tarrif1.TabStop = true;
			this.PulseCfgRadioButton2out_tarrif1.Text = "Tariff 1";
			this.PulseCfgRadioButton2out_tarrif1.UseVisualStyleBackColor = true;
			this.PulseCfgRadioButton2out_tarrif1.CheckedChanged += new System.EventHandler(this.PulseCfgRadioButton2out_heating_CheckedChanged);
			// 
			// PulseCfgRadioButton2out_tarrif2
			// 
			this.PulseCfgRadioButton2out_tarrif2.AutoSize = true;
			this.PulseCfgRadioButton2out_tarrif2.Location = new System.Drawing.Point(202, 70);
			this.PulseCfgRadioButton2out_tarrif2.Name = "PulseCfgRadioButton2out_tarrif2";
			this.PulseCfgRadioButton2out_tarrif2.Size = new System.Drawing.Size(60, 17);
			this.PulseCfgRadioButton2out_tarrif2.TabIndex = 6;
			this.PulseCfgRadioButton2out_tarrif2.TabStop = true;
			this.PulseCfgRadioButton2out_tarrif2.Text = "Tariff 2";
			this.PulseCfgRadioButton2out_tarrif2.UseVisualStyleBackColor = true;
			this.PulseCfgRadioButton2out_tarrif2.CheckedChanged += new System.EventHandler(this.PulseCfgRadioButton2out_heating_CheckedChanged);
			// 
			// checkBoxTarEn
			// 
			this.checkBoxTarEn.AutoSize = true;
			this.checkBoxTarEn.Location = new System.Drawing.Point(436, 10);
			this.checkBoxTarEn.Name = "checkBoxTarEn";
			this.checkBoxTarEn.Size = new System.Drawing.Size(99, 17);
			this.checkBoxTarEn.TabIndex = 2;
			this.checkBoxTarEn.Text = "Tariffs enabled";
			this.checkBoxTarEn.UseVisualStyleBackColor = true;
			// 
			// groupBox24
			// 
			this.groupBox24.Controls.Add(this.label99);
			this.groupBox24.Controls.Add(this.comboBoxTriger1);
			this.groupBox24.Controls.Add(this.label136);
			this.groupBox24.Controls.Add(this.comboBoxTarSrc1);
			this.groupBox24.Controls.Add(this.label43);
			this.groupBox24.Controls.Add(this.textBoxThreshold1);
			this.groupBox24.Location = new System.Drawing.Point(436, 32);
			this.groupBox24.Name = "groupBox24";
			this.groupBox24.Size = new System.Drawing.Size(426, 105);
			this.groupBox24.TabIndex = 3;
			this.groupBox24.TabStop = false;
			this.groupBox24.Text = "Tariff 1";
			// 
			// label99
			// 
			this.label99.AutoSize = true;
			this.label99.Location = new System.Drawing.Point(12, 24);
			this.label99.Name = "label99";
			this.label99.Size = new System.Drawing.Size(48, 13);
			this.label99.TabIndex = 0;
			this.label99.Text = "Trigger 1";
			// 
			// comboBoxTriger1
			// 
			this.comboBoxTriger1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxTriger1.FormattingEnabled = true;
			this.comboBoxTriger1.Items.AddRange(new object[] {
			"Power",
			"Flow",
			"Flow temperature",
			"Return temperature",
			"Temperature difference",
			"Time",
			"Pulse output L1",
			"Pulse output L2"});
			this.comboBoxTriger1.Location = new System.Drawing.Point(110, 21);
			this.comboBoxTriger1.Name = "comboBoxTriger1";
			this.comboBoxTriger1.Size = new System.Drawing.Size(300, 21);
			this.comboBoxTriger1.TabIndex = 1;
			this.comboBoxTriger1.SelectedIndexChanged += new System.EventHandler(this.comboBoxTriger1_SelectedIndexChanged);
			// 
			// label136
			// 
			this.label136.AutoSize = true;
			this.label136.Location = new System.Drawing.Point(12, 51);
			this.label136.Name = "label136";
			this.label136.Size = new System.Drawing.Size(46, 13);
			this.label136.TabIndex = 2;
			this.label136.Text = "Source 1";
			// 
			// comboBoxTarSrc1
			// 
			this.comboBoxTarSrc1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxTarSrc1.FormattingEnabled = true;
			this.comboBoxTarSrc1.Items.AddRange(new object[] {
			"Heating energy",
			"Cooling energy"});
			this.comboBoxTarSrc1.Location = new System.Drawing.Point(110, 48);
			this.comboBoxTarSrc1.Name = "comboBoxTarSrc1";
			this.comboBoxTarSrc1.Size = new System.Drawing.Size(300, 21);
			this.comboBoxTarSrc1.TabIndex = 3;
			// 
			// label43
			// 
			this.label43.AutoSize = true;
			this.label43.Location = new System.Drawing.Point(12, 78);
			this.label43.Name = "label43";
			this.label43.Size = new System.Drawing.Size(61, 13);
			this.label43.TabIndex = 4;
			this.label43.Text = "Threshold 1";
			// 
			// textBoxThreshold1
			// 
			this.textBoxThreshold1.Location = new System.Drawing.Point(110, 75);
			this.textBoxThreshold1.Name = "textBoxThreshold1";
			this.textBoxThreshold1.Size = new System.Drawing.Size(120, 20);
			this.textBoxThreshold1.TabIndex = 5;
			this.textBoxThreshold1.Text = "0.001";
			// 
			// groupBox25
			// 
			this.groupBox25.Controls.Add(this.label101);
			this.groupBox25.Controls.Add(this.comboBoxTriger2);
			this.groupBox25.Controls.Add(this.label135);
			this.groupBox25.Controls.Add(this.comboBoxTarSrc2);
			this.groupBox25.Controls.Add(this.label45);
			this.groupBox25.Controls.Add(this.textBoxThreshold2);
			this.groupBox25.Location = new System.Drawing.Point(436, 143);
			this.groupBox25.Name = "groupBox25";
			this.groupBox25.Size = new System.Drawing.Size(426, 105);
			this.groupBox25.TabIndex = 4;
			this.groupBox25.TabStop = false;
			this.groupBox25.Text = "Tariff 2";
			// 
			// label101
			// 
			this.label101.AutoSize = true;
			this.label101.Location = new System.Drawing.Point(12, 24);
			this.label101.Name = "label101";
			this.label101.Size = new System.Drawing.Size(48, 13);
			this.label101.TabIndex = 0;
			this.label101.Text = "Trigger 2";
			// 
			// comboBoxTriger2
			// 
			this.comboBoxTriger2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxTriger2.FormattingEnabled = true;
			this.comboBoxTriger2.Items.AddRange(new object[] {
			"Power",
			"Flow",
			"Flow temperature",
			"Return temperature",
			"Temperature difference",
			"Time",
			"Pulse output L1",
			"Pulse output L2"});
			this.comboBoxTriger2.Location = new System.Drawing.Point(110, 21);
			this.comboBoxTriger2.Name = "comboBoxTriger2";
			this.comboBoxTriger2.Size = new System.Drawing.Size(300, 21);
			this.comboBoxTriger2.TabIndex = 1;
			this.comboBoxTriger2.SelectedIndexChanged += new System.EventHandler(this.comboBoxTriger2_SelectedIndexChanged);
			// 
			// label135
			// 
			this.label135.AutoSize = true;
			this.label135.Location = new System.Drawing.Point(12, 51);
			this.label135.Name = "label135";
			this.label135.Size = new System.Drawing.Size(46, 13);
			this.label135.TabIndex = 2;
			this.label135.Text = "Source 2";
			// 
			// comboBoxTarSrc2
			// 
			this.comboBoxTarSrc2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxTarSrc2.FormattingEnabled = true;
			this.comboBoxTarSrc2.Items.AddRange(new object[] {
			"Heating energy",
			"Cooling energy"});
			this.comboBoxTarSrc2.Location = new System.Drawing.Point(110, 48);
			this.comboBoxTarSrc2.Name = "comboBoxTarSrc2";
			this.comboBoxTarSrc2.Size = new System.Drawing.Size(300, 21);
			this.comboBoxTarSrc2.TabIndex = 3;
			// 
			// label45
			// 
			this.label45.AutoSize = true;
			this.label45.Location = new System.Drawing.Point(12, 78);
			this.label45.Name = "label45";
			this.label45.Size = new System.Drawing.Size(61, 13);
			this.label45.TabIndex = 4;
			this.label45.Text = "Threshold 2";
			// 
			// textBoxThreshold2
			// 
			this.textBoxThreshold2.Location = new System.Drawing.Point(110, 75);
			this.textBoxThreshold2.Name = "textBoxThreshold2";
			this.textBoxThreshold2.Size = new System.Drawing.Size(120, 20);
			this.textBoxThreshold2.TabIndex = 5;
			this.textBoxThreshold2.Text = "0.001";
			// 
			// groupBox26
			// 
			this.groupBox26.Controls.Add(this.radioButtonTar1_1);
			this.groupBox26.Controls.Add(this.pictureBox1);
			this.groupBox26.Controls.Add(this.radioButtonTar1_2);
			this.groupBox26.Controls.Add(this.pictureBox2);
			this.groupBox26.Controls.Add(this.radioButtonTar1_3);
			this.groupBox26.Controls.Add(this.pictureBox3);
			this.groupBox26.Controls.Add(this.radioButtonTar1_4);
			this.groupBox26.Controls.Add(this.pictureBox4);
			this.groupBox26.Controls.Add(this.radioButtonTar1_5);
			this.groupBox26.Controls.Add(this.pictureBox5);
			this.groupBox26.Controls.Add(this.radioButtonTar1_6);
			this.groupBox26.Controls.Add(this.pictureBox6);
			this.groupBox26.Controls.Add(this.pictureCllock1_1);
			this.groupBox26.Controls.Add(this.pictureCllock1_5);
			this.groupBox26.Controls.Add(this.pictureCllock1_6);
			this.groupBox26.Location = new System.Drawing.Point(436, 254);
			this.groupBox26.Name = "groupBox26";
			this.groupBox26.Size = new System.Drawing.Size(210, 190);
			this.groupBox26.TabIndex = 5;
			this.groupBox26.TabStop = false;
			this.groupBox26.Text = "Tariff 1 type";
			// 
			// radioButtonTar1_1
			// 
			this.radioButtonTar1_1.AutoSize = true;
			this.radioButtonTar1_1.Location = new System.Drawing.Point(12, 22);
			this.radioButtonTar1_1.Name = "radioButtonTar1_1";
			this.radioButtonTar1_1.Size = new System.Drawing.Size(54, 17);
			this.radioButtonTar1_1.TabIndex = 0;
			this.radioButtonTar1_1.TabStop = true;
			this.radioButtonTar1_1.Text = "Type 1";
			this.radioButtonTar1_1.UseVisualStyleBackColor = true;
			this.radioButtonTar1_1.Click += new System.EventHandler(this.radioButtonTar1_1_Click);
			// 
			// pictureBox1
			// 
			this.pictureBox1.Location = new System.Drawing.Point(120, 20);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(20, 20);
			this.pictureBox1.TabIndex = 1;
			this.pictureBox1.TabStop = false;
			// 
			// radioButtonTar1_2
			// 
			this.radioButtonTar1_2.AutoSize = true;
			this.radioButtonTar1_2.Location = new System.Drawing.Point(12, 49);
			this.radioButtonTar1_2.Name = "radioButtonTar1_2";
			this.radioButtonTar1_2.Size = new System.Drawing.Size(54, 17);
			this.radioButtonTar1_2.TabIndex = 2;
			this.radioButtonTar1_2.TabStop = true;
			this.radioButtonTar1_2.Text = "Type 2";
			this.radioButtonTar1_2.UseVisualStyleBackColor = true;
			this.radioButtonTar1_2.Click += new System.EventHandler(this.radioButtonTar1_1_Click);
			// 
			// pictureBox2
			// 
			this.pictureBox2.Location = new System.Drawing.Point(120, 47);
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.Size = new System.Drawing.Size(20, 20);
			this.pictureBox2.TabIndex = 3;
			this.pictureBox2.TabStop = false;
			// 
			// radioButtonTar1_3
			// 
			this.radioButtonTar1_3.AutoSize = true;
			this.radioButtonTar1_3.Location = new System.Drawing.Point(12, 76);
			this.radioButtonTar1_3.Name = "radioButtonTar1_3";
			this.radioButtonTar1_3.Size = new System.Drawing.Size(54, 17);
			this.radioButtonTar1_3.TabIndex = 4;
			this.radioButtonTar1_3.TabStop = true;
			this.radioButtonTar1_3.Text = "Type 3";
			this.radioButtonTar1_3.UseVisualStyleBackColor = true;
			this.radioButtonTar1_3.Click += new System.EventHandler(this.radioButtonTar1_1_Click);
			// 
			// pictureBox3
			// 
			this.pictureBox3.Location = new System.Drawing.Point(120, 74);
			this.pictureBox3.Name = "pictureBox3";
			this.pictureBox3.Size = new System.Drawing.Size(20, 20);
			this.pictureBox3.TabIndex = 5;
			this.pictureBox3.TabStop = false;
			// 
			// radioButtonTar1_4
			// 
			this.radioButtonTar1_4.AutoSize = true;
			this.radioButtonTar1_4.Location = new System.Drawing.Point(12, 103);
			this.radioButtonTar1_4.Name = "radioButtonTar1_4";
			this.radioButtonTar1_4.Size = new System.Drawing.Size(54, 17);
			this.radioButtonTar1_4.TabIndex = 6;
			this.radioButtonTar1_4.TabStop = true;
			this.radioButtonTar1_4.Text = "Type 4";
			this.radioButtonTar1_4.UseVisualStyleBackColor = true;
			this.radioButtonTar1_4.Click += new System.EventHandler(this.radioButtonTar1_1_Click);
			// 
			// pictureBox4
			// 
			this.pictureBox4.Location = new System.Drawing.Point(120, 101);
			this.pictureBox4.Name = "pictureBox4";
			this.pictureBox4.Size = new System.Drawing.Size(20, 20);
			this.pictureBox4.TabIndex = 7;
			this.pictureBox4.TabStop = false;
			// 
			// radioButtonTar1_5
			// 
			this.radioButtonTar1_5.AutoSize = true;
			this.radioButtonTar1_5.Location = new System.Drawing.Point(12, 130);
			this.radioButtonTar1_5.Name = "radioButtonTar1_5";
			this.radioButtonTar1_5.Size = new System.Drawing.Size(54, 17);
			this.radioButtonTar1_5.TabIndex = 8;
			this.radioButtonTar1_5.TabStop = true;
			this.radioButtonTar1_5.Text = "Type 5";
			this.radioButtonTar1_5.UseVisualStyleBackColor = true;
			this.radioButtonTar1_5.Click += new System.EventHandler(this.radioButtonTar1_1_Click);
			// 
			// pictureBox5
			// 
			this.pictureBox5.Location = new System.Drawing.Point(120, 128);
			this.pictureBox5.Name = "pictureBox5";
			this.pictureBox5.Size = new System.Drawing.Size(20, 20);
			this.pictureBox5.TabIndex = 9;
			this.pictureBox5.TabStop = false;
			// 
			// radioButtonTar1_6
			// 
			this.radioButtonTar1_6.AutoSize = true;
			this.radioButtonTar1_6.Location = new System.Drawing.Point(12, 157);
			this.radioButtonTar1_6.Name = "radioButtonTar1_6";
			this.radioButtonTar1_6.Size = new System.Drawing.Size(54, 17);
			this.radioButtonTar1_6.TabIndex = 10;
			this.radioButtonTar1_6.TabStop = true;
			this.radioButtonTar1_6.Text = "Type 6";
			this.radioButtonTar1_6.UseVisualStyleBackColor = true;
			this.radioButtonTar1_6.Click += new System.EventHandler(this.radioButtonTar1_1_Click);
			// 
			// pictureBox6
			// 
			this.pictureBox6.Location = new System.Drawing.Point(120, 155);
			this.pictureBox6.Name = "pictureBox6";
			this.pictureBox6.Size = new System.Drawing.Size(20, 20);
			this.pictureBox6.TabIndex = 11;
			this.pictureBox6.TabStop = false;
			// 
			// pictureCllock1_1
			// 
			this.pictureCllock1_1.Location = new System.Drawing.Point(150, 20);
			this.pictureCllock1_1.Name = "pictureCllock1_1";
			this.pictureCllock1_1.Size = new System.Drawing.Size(20, 20);
			this.pictureCllock1_1.TabIndex = 12;
			this.pictureCllock1_1.TabStop = false;
			this.pictureCllock1_1.Visible = false;
			// 
			// pictureCllock1_5
			// 
			this.pictureCllock1_5.Location = new System.Drawing.Point(150, 128);
			this.pictureCllock1_5.Name = "pictureCllock1_5";
			this.pictureCllock1_5.Size = new System.Drawing.Size(20, 20);
			this.pictureCllock1_5.TabIndex = 13;
			this.pictureCllock1_5.TabStop = false;
			this.pictureCllock1_5.Visible = false;
			// 
			// pictureCllock1_6
			// 
			this.pictureCllock1_6.Location = new System.Drawing.Point(150, 155);
			this.pictureCllock1_6.Name = "pictureCllock1_6";
			this.pictureCllock1_6.Size = new System.Drawing.Size(20, 20);
			this.pictureCllock1_6.TabIndex = 14;
			this.pictureCllock1_6.TabStop = false;
			this.pictureCllock1_6.Visible = false;
			// 
			// groupBox28
			// 
			this.groupBox28.Controls.Add(this.radioButtonTar2_1);
			this.groupBox28.Controls.Add(this.pictureBox7);
			this.groupBox28.Controls.Add(this.pictureCllock2_1);
			this.groupBox28.Controls.Add(this.radioButtonTar2_2);
			this.groupBox28.Controls.Add(this.pictureBox8);
			this.groupBox28.Controls.Add(this.pictureCllock2_2);
			this.groupBox28.Location = new System.Drawing.Point(652, 254);
			this.groupBox28.Name = "groupBox28";
			this.groupBox28.Size = new System.Drawing.Size(210, 80);
			this.groupBox28.TabIndex = 6;
			this.groupBox28.TabStop = false;
			this.groupBox28.Text = "Tariff 2 type";
			// 
			// radioButtonTar2_1
			// 
			this.radioButtonTar2_1.AutoSize = true;
			this.radioButtonTar2_1.Location = new System.Drawing.Point(12, 22);
			this.radioButtonTar2_1.Name = "radioButtonTar2_1";
			this.radioButtonTar2_1.Size = new System.Drawing.Size(54, 17);
			this.radioButtonTar2_1.TabIndex = 0;
			this.radioButtonTar2_1.TabStop = true;
			this.radioButtonTar2_1.Text = "Type 1";
			this.radioButtonTar2_1.UseVisualStyleBackColor = true;
			this.radioButtonTar2_1.Click += new System.EventHandler(this.radioButtonTar1_1_Click);
			// 
			// pictureBox7
			// 
			this.pictureBox7.Location = new System.Drawing.Point(120, 20);
			this.pictureBox7.Name = "pictureBox7";
			this.pictureBox7.Size = new System.Drawing.Size(20, 20);
			this.pictureBox7.TabIndex = 1;
			this.pictureBox7.TabStop = false;
			// 
			// pictureCllock2_1
			// 
			this.pictureCllock2_1.Location = new System.Drawing.Point(150, 20);
			this.pictureCllock2_1.Name = "pictureCllock2_1";
			this.pictureCllock2_1.Size = new System.Drawing.Size(20, 20);
			this.pictureCllock2_1.TabIndex = 2;
			this.pictureCllock2_1.TabStop = false;
			this.pictureCllock2_1.Visible = false;
			// 
			// radioButtonTar2_2
			// 
			this.radioButtonTar2_2.AutoSize = true;
			this.radioButtonTar2_2.Location = new System.Drawing.Point(12, 49);
			this.radioButtonTar2_2.Name = "radioButtonTar2_2";
			this.radioButtonTar2_2.Size = new System.Drawing.Size(54, 17);
			this.radioButtonTar2_2.TabIndex = 3;
			this.radioButtonTar2_2.TabStop = true;
			this.radioButtonTar2_2.Text = "Type 2";
			this.radioButtonTar2_2.UseVisualStyleBackColor = true;
			this.radioButtonTar2_2.Click += new System.EventHandler(this.radioButtonTar1_1_Click);
			// 
			// pictureBox8
			// 
			this.pictureBox8.Location = new System.Drawing.Point(120, 47);
			this.pictureBox8.Name = "pictureBox8";
			this.pictureBox8.Size = new System.Drawing.Size(20, 20);
			this.pictureBox8.TabIndex = 4;
			this.pictureBox8.TabStop = false;
			// 
			// pictureCllock2_2
			// 
			this.pictureCllock2_2.Location = new System.Drawing.Point(150, 47);
			this.pictureCllock2_2.Name = "pictureCllock2_2";
			this.pictureCllock2_2.Size = new System.Drawing.Size(20, 20);
			this.pictureCllock2_2.TabIndex = 5;
			this.pictureCllock2_2.TabStop = false;
			this.pictureCllock2_2.Visible = false;
			// 
			// label105
			// 
			this.label105.AutoSize = true;
			this.label105.Location = new System.Drawing.Point(652, 345);
			this.label105.Name = "label105";
			this.label105.Size = new System.Drawing.Size(67, 13);
			this.label105.TabIndex = 7;
			this.label105.Text = "Pulse divider";
			this.label105.Visible = false;
			// 
			// textBoxP1D
			// 
			this.textBoxP1D.Location = new System.Drawing.Point(760, 342);
			this.textBoxP1D.Name = "textBoxP1D";
			this.textBoxP1D.Size = new System.Drawing.Size(60, 20);
			this.textBoxP1D.TabIndex = 8;
			this.textBoxP1D.Visible = false;
			// 
			// label106
			// 
			this.label106.AutoSize = true;
			this.label106.Location = new System.Drawing.Point(652, 371);
			this.label106.Name = "label106";
			this.label106.Size = new System.Drawing.Size(76, 13);
			this.label106.TabIndex = 9;
			this.label106.Text = "Pulse divider 2";
			this.label106.Visible = false;
			// 
			// textBoxP2D
			// 
			this.textBoxP2D.Location = new System.Drawing.Point(760, 368);
			this.textBoxP2D.Name = "textBoxP2D";
			this.textBoxP2D.Size = new System.Drawing.Size(60, 20);
			this.textBoxP2D.TabIndex = 10;
			this.textBoxP2D.Visible = false;
			// 
			// groupBox15
			// 
			this.groupBox15.Controls.Add(this.label46);
			this.groupBox15.Controls.Add(this.textBoxFLOW_PIO_INC);
			this.groupBox15.Controls.Add(this.button24);
			this.groupBox15.Location = new System.Drawing.Point(652, 396);
			this.groupBox15.Name = "groupBox15";
			this.groupBox15.Size = new System.Drawing.Size(210, 50);
			this.groupBox15.TabIndex = 11;
			this.groupBox15.TabStop = false;
			this.groupBox15.Text = "Flow pulse increment";
			this.groupBox15.Visible = false;
			// 
			// label46
			// 
			this.label46.AutoSize = true;
			this.label46.Location = new System.Drawing.Point(8, 22);
			this.label46.Name = "label46";
			this.label46.Size = new System.Drawing.Size(54, 13);
			this.label46.TabIndex = 0;
			this.label46.Text = "Increment";
			this.label46.Visible = false;
			// 
			// textBoxFLOW_PIO_INC
			// 
			this.textBoxFLOW_PIO_INC.Location = new System.Drawing.Point(80, 19);
			this.textBoxFLOW_PIO_INC.Name = "textBoxFLOW_PIO_INC";
			this.textBoxFLOW_PIO_INC.Size = new System.Drawing.Size(55, 20);
			this.textBoxFLOW_PIO_INC.TabIndex = 1;
			this.textBoxFLOW_PIO_INC.Visible = false;
			// 
			// button24
			// 
			this.button24.Enabled = false;
			this.button24.Location = new System.Drawing.Point(141, 17);
			this.button24.Name = "button24";
			this.button24.Size = new System.Drawing.Size(60, 23);
			this.button24.TabIndex = 2;
			this.button24.Text = "Set";
			this.button24.UseVisualStyleBackColor = true;
			this.button24.Visible = false;
			this.button24.Click += new System.EventHandler(this.button24_Click);
			// 
			// tabPage_04
			// 
			this.tabPage_04.Controls.Add(this.checkedListBoxReadout);
			this.tabPage_04.Controls.Add(this.dataGridView1);
			this.tabPage_04.Controls.Add(this.label50);
			this.tabPage_04.Controls.Add(this.textBoxRecOffset);
			this.tabPage_04.Location = new System.Drawing.Point(4, 22);
			this.tabPage_04.Name = "tabPage_04";
			this.tabPage_04.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage_04.Size = new System.Drawing.Size(868, 510);
			this.tabPage_04.TabIndex = 3;
			this.tabPage_04.Text = "Archive";
			this.tabPage_04.UseVisualStyleBackColor = true;
			// 
			// checkedListBoxReadout
			// 
			this.checkedListBoxReadout.CheckOnClick = true;
			this.checkedListBoxReadout.FormattingEnabled = true;
			this.checkedListBoxReadout.Items.AddRange(new object[] {
			"Date/Time",
			"Error free time",
			"Error code",
			"Error date",
			"Heating registers",
			"Medium register",
			"Tarrif 1 registers",
			"Tarrif 2 registers",
			"Pulse input 1 registers",
			"Pulse input 2 registers",
			"Average power",
			"Average flow",
			"Average temperature 1",
			"Average temperature 2",
			"Average temp. diff.",
			"Min power",
			"Min power date",
			"Max power",
			"Max power date",
			"Min flow",
			"Min flow date",
			"Max flow",
			"Max flow date",
			"Min temperature 1",
			"Min temperature 1 date",
			"Max temperature 1",
			"Max temperature 1 date",
			"Min temperature 2",
			"Min temperature 2 date",
			"Max temperature 2",
			"Max temperature 2 date",
			"Min temp. diff.",
			"Min temp. diff. date",
			"Max temp. diff.",
			"Max temp. diff. date",
			"Duration of lower  (flow) limit exceed",
			"Lower flow limit",
			"Duration of upper  (flow) limit exceed",
			"Upper flow limit",
			"Energy Unit Index"});
			this.checkedListBoxReadout.Location = new System.Drawing.Point(6, 6);
			this.checkedListBoxReadout.Name = "checkedListBoxReadout";
			this.checkedListBoxReadout.Size = new System.Drawing.Size(250, 454);
			this.checkedListBoxReadout.TabIndex = 0;
			this.checkedListBoxReadout.SelectedIndexChanged += new System.EventHandler(this.checkedListBoxReadout_SelectedIndexChanged);
			// 
			// dataGridView1
			// 
			this.dataGridView1.AllowUserToAddRows = false;
			this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridView1.Location = new System.Drawing.Point(262, 6);
			this.dataGridView1.Name = "dataGridView1";
			this.dataGridView1.ReadOnly = true;
			this.dataGridView1.Size = new System.Drawing.Size(600, 498);
			this.dataGridView1.TabIndex = 1;
			// 
			// label50
			// 
			this.label50.AutoSize = true;
			this.label50.Location = new System.Drawing.Point(6, 469);
			this.label50.Name = "label50";
			this.label50.Size = new System.Drawing.Size(73, 13);
			this.label50.TabIndex = 2;
			this.label50.Text = "Record offset";
			this.label50.Visible = false;
			// 
			// textBoxRecOffset
			// 
			this.textBoxRecOffset.Location = new System.Drawing.Point(90, 466);
			this.textBoxRecOffset.Name = "textBoxRecOffset";
			this.textBoxRecOffset.Size = new System.Drawing.Size(60, 20);
			this.textBoxRecOffset.TabIndex = 3;
			this.textBoxRecOffset.Text = "0";
			this.textBoxRecOffset.Visible = false;
			// 
			// tabPage_05
			// 
			this.tabPage_05.Controls.Add(this.checkBoxCalibration);
			this.tabPage_05.Controls.Add(this.panelCheckBox);
			this.tabPage_05.Controls.Add(this.panel15);
			this.tabPage_05.Controls.Add(this.groupBox16);
			this.tabPage_05.Controls.Add(this.panel1);
			this.tabPage_05.Controls.Add(this.panel3);
			this.tabPage_05.Controls.Add(this.panel4);
			this.tabPage_05.Controls.Add(this.panel5);
			this.tabPage_05.Controls.Add(this.radioButton_rhoT1);
			this.tabPage_05.Controls.Add(this.radioButton_rhoT2);
			this.tabPage_05.Controls.Add(this.checkBox_CFG_QF_TOF);
			this.tabPage_05.Controls.Add(this.checkBox_CFG_QZ_TOF);
			this.tabPage_05.Controls.Add(this.checkBox_CFG_RE_CORR_TOF);
			this.tabPage_05.Controls.Add(this.checkBoxCFG_HEAT_ONLY);
			this.tabPage_05.Controls.Add(this.checkBoxCFG_AIR_NOT_NORMAL);
			this.tabPage_05.Controls.Add(this.button27);
			this.tabPage_05.Controls.Add(this.button28);
			this.tabPage_05.Controls.Add(this.button29);
			this.tabPage_05.Controls.Add(this.dataGridViewCor);
			this.tabPage_05.Controls.Add(this.buttonSetCalibrateCoeff);
			this.tabPage_05.Controls.Add(this.buttonSetConfig);
			this.tabPage_05.Controls.Add(this.buttonReadConfig);
			this.tabPage_05.Controls.Add(this.checkBoxWrite);
			this.tabPage_05.Location = new System.Drawing.Point(4, 22);
			this.tabPage_05.Name = "tabPage_05";
			this.tabPage_05.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage_05.Size = new System.Drawing.Size(868, 510);
			this.tabPage_05.TabIndex = 4;
			this.tabPage_05.Text = "Calibration";
			this.tabPage_05.UseVisualStyleBackColor = true;
			// 
			// checkBoxCalibration
			// 
			this.checkBoxCalibration.AutoSize = true;
			this.checkBoxCalibration.Location = new System.Drawing.Point(6, 8);
			this.checkBoxCalibration.Name = "checkBoxCalibration";
			this.checkBoxCalibration.Size = new System.Drawing.Size(76, 17);
			this.checkBoxCalibration.TabIndex = 0;
			this.checkBoxCalibration.Text = "Calibration";
			this.checkBoxCalibration.UseVisualStyleBackColor = true;
			// 
			// panelCheckBox
			// 
			this.panelCheckBox.Controls.Add(this.checkBox2);
			this.panelCheckBox.Controls.Add(this.checkBox3);
			this.panelCheckBox.Controls.Add(this.checkBox4);
			this.panelCheckBox.Controls.Add(this.checkBox5);
			this.panelCheckBox.Controls.Add(this.checkBox6);
			this.panelCheckBox.Location = new System.Drawing.Point(6, 30);
			this.panelCheckBox.Name = "panelCheckBox";
			this.panelCheckBox.Size = new System.Drawing.Size(200, 120);
			this.panelCheckBox.TabIndex = 1;
			this.panelCheckBox.Visible = false;
			// 
			// checkBox2
			// 
			this.checkBox2.AutoSize = true;
			this.checkBox2.Location = new System.Drawing.Point(6, 6);
			this.checkBox2.Name = "checkBox2";
			this.checkBox2.Size = new System.Drawing.Size(61, 17);
			this.checkBox2.TabIndex = 0;
			this.checkBox2.Text = "Qt table";
			this.checkBox2.UseVisualStyleBackColor = true;
			// 
			// checkBox3
			// 
			this.checkBox3.AutoSize = true;
			this.checkBox3.Location = new System.Drawing.Point(6, 28);
			this.checkBox3.Name = "checkBox3";
			this.checkBox3.Size = new System.Drawing.Size(56, 17);
			this.checkBox3.TabIndex = 1;
			this.checkBox3.Text = "Q table";
			this.checkBox3.UseVisualStyleBackColor = true;
			// 
			// checkBox4
			// 
			this.checkBox4.AutoSize = true;
			this.checkBox4.Location = new System.Drawing.Point(6, 50);
			this.checkBox4.Name = "checkBox4";
			this.checkBox4.Size = new System.Drawing.Size(114, 17);
			this.checkBox4.TabIndex = 2;
			this.checkBox4.Text = "Temperature table";
			this.checkBox4.UseVisualStyleBackColor = true;
			// 
			// checkBox5
			// 
			this.checkBox5.AutoSize = true;
			this.checkBox5.Location = new System.Drawing.Point(6, 72);
			this.checkBox5.Name = "checkBox5";
			this.checkBox5.Size = new System.Drawing.Size(115, 17);
			this.checkBox5.TabIndex = 3;
			this.checkBox5.Text = "Temperature block";
			this.checkBox5.UseVisualStyleBackColor = true;
			// 
			// checkBox6
			// 
			this.checkBox6.AutoSize = true;
			this.checkBox6.Location = new System.Drawing.Point(6, 94);
			this.checkBox6.Name = "checkBox6";
			this.checkBox6.Size = new System.Drawing.Size(73, 17);
			this.checkBox6.TabIndex = 4;
			this.checkBox6.Text = "Flow block";
			this.checkBox6.UseVisualStyleBackColor = true;
			// 
			// panel15
			// 
			this.panel15.Location = new System.Drawing.Point(6, 156);
			this.panel15.Name = "panel15";
			this.panel15.Size = new System.Drawing.Size(200, 40);
			this.panel15.TabIndex = 2;
			this.panel15.Visible = false;
			// 
			// groupBox16
			// 
			this.groupBox16.Controls.Add(this.label36);
			this.groupBox16.Controls.Add(this.comboBoxEneCFG);
			this.groupBox16.Controls.Add(this.button23);
			this.groupBox16.Controls.Add(this.label69);
			this.groupBox16.Controls.Add(this.comboBoxQpCFG);
			this.groupBox16.Controls.Add(this.button22);
			this.groupBox16.Controls.Add(this.textBoxKEY_STAT_NEW_FLASH);
			this.groupBox16.Controls.Add(this.button25);
			this.groupBox16.Controls.Add(this.buttonUserMenu);
			this.groupBox16.Controls.Add(this.textBoxDEVICE_FAB_NUMBR);
			this.groupBox16.Controls.Add(this.button30);
			this.groupBox16.Controls.Add(this.label68);
			this.groupBox16.Controls.Add(this.textBoxDEV_MEDIUM);
			this.groupBox16.Controls.Add(this.button32);
			this.groupBox16.Controls.Add(this.label55);
			this.groupBox16.Controls.Add(this.button31);
			this.groupBox16.Location = new System.Drawing.Point(212, 6);
			this.groupBox16.Name = "groupBox16";
			this.groupBox16.Size = new System.Drawing.Size(330, 260);
			this.groupBox16.TabIndex = 3;
			this.groupBox16.TabStop = false;
			this.groupBox16.Text = "Device constants";
			// 
			// label36
			// 
			this.label36.AutoSize = true;
			this.label36.Location = new System.Drawing.Point(8, 22);
			this.label36.Name = "label36";
			this.label36.Size = new System.Drawing.Size(60, 13);
			this.label36.TabIndex = 0;
			this.label36.Text = "Energy unit";
			this.label36.Visible = false;
			// 
			// comboBoxEneCFG
			// 
			this.comboBoxEneCFG.FormattingEnabled = true;
			this.comboBoxEneCFG.Items.AddRange(new object[] {
			"Energy unit 0",
			"Energy unit 1",
			"Energy unit 2"});
			this.comboBoxEneCFG.Location = new System.Drawing.Point(110, 19);
			this.comboBoxEneCFG.Name = "comboBoxEneCFG";
			this.comboBoxEneCFG.Size = new System.Drawing.Size(120, 21);
			this.comboBoxEneCFG.TabIndex = 1;
			this.comboBoxEneCFG.Visible = false;
			// 
			// button23
			// 
			this.button23.Location = new System.Drawing.Point(240, 18);
			this.button23.Name = "button23";
			this.button23.Size = new System.Drawing.Size(80, 23);
			this.button23.TabIndex = 2;
			this.button23.Text = "Set";
			this.button23.UseVisualStyleBackColor = true;
			this.button23.Visible = false;
			this.button23.Click += new System.EventHandler(this.button23_Click);
			// 
			// label69
			// 
			this.label69.AutoSize = true;
			this.label69.Location = new System.Drawing.Point(8, 49);
			this.label69.Name = "label69";
			this.label69.Size = new System.Drawing.Size(86, 13);
			this.label69.TabIndex = 3;
			this.label69.Text = "Qp configuration";
			// 
			// comboBoxQpCFG
			// 
			this.comboBoxQpCFG.FormattingEnabled = true;
			this.comboBoxQpCFG.Items.AddRange(new object[] {
			"Qp 0",
			"Qp 1",
			"Qp 2",
			"Qp 3",
			"Qp 4",
			"Qp 5",
			"Qp 6",
			"Qp 7"});
			this.comboBoxQpCFG.Location = new System.Drawing.Point(110, 46);
			this.comboBoxQpCFG.Name = "comboBoxQpCFG";
			this.comboBoxQpCFG.Size = new System.Drawing.Size(120, 21);
			this.comboBoxQpCFG.TabIndex = 4;
			// 
			// button22
			// 
			this.button22.Location = new System.Drawing.Point(240, 45);
			this.button22.Name = "button22";
			this.button22.Size = new System.Drawing.Size(80, 23);
			this.button22.TabIndex = 5;
			this.button22.Text = "Set";
			this.button22.UseVisualStyleBackColor = true;
			this.button22.Click += new System.EventHandler(this.button22_Click);
			// 
			// textBoxKEY_STAT_NEW_FLASH
			// 
			this.textBoxKEY_STAT_NEW_FLASH.Location = new System.Drawing.Point(110, 74);
			this.textBoxKEY_STAT_NEW_FLASH.Name = "textBoxKEY_STAT_NEW_FLASH";
			this.textBoxKEY_STAT_NEW_FLASH.Size = new System.Drawing.Size(120, 20);
			this.textBoxKEY_STAT_NEW_FLASH.TabIndex = 6;
			// 
			// button25
			// 
			this.button25.Location = new System.Drawing.Point(240, 72);
			this.button25.Name = "button25";
			this.button25.Size = new System.Drawing.Size(80, 23);
			this.button25.TabIndex = 7;
			this.button25.Text = "Set key";
			this.button25.UseVisualStyleBackColor = true;
			this.button25.Click += new System.EventHandler(this.button25_Click);
			// 
			// buttonUserMenu
			// 
			this.buttonUserMenu.Location = new System.Drawing.Point(240, 99);
			this.buttonUserMenu.Name = "buttonUserMenu";
			this.buttonUserMenu.Size = new System.Drawing.Size(80, 23);
			this.buttonUserMenu.TabIndex = 8;
			this.buttonUserMenu.Text = "User menu";
			this.buttonUserMenu.UseVisualStyleBackColor = true;
			this.buttonUserMenu.Click += new System.EventHandler(this.buttonUserMenu_Click);
			// 
			// textBoxDEVICE_FAB_NUMBR
			// 
			this.textBoxDEVICE_FAB_NUMBR.Location = new System.Drawing.Point(110, 128);
			this.textBoxDEVICE_FAB_NUMBR.Name = "textBoxDEVICE_FAB_NUMBR";
			this.textBoxDEVICE_FAB_NUMBR.Size = new System.Drawing.Size(120, 20);
			this.textBoxDEVICE_FAB_NUMBR.TabIndex = 9;
			// 
			// button30
			// 
			this.button30.Location = new System.Drawing.Point(240, 126);
			this.button30.Name = "button30";
			this.button30.Size = new System.Drawing.Size(80, 23);
			this.button30.TabIndex = 10;
			this.button30.Text = "Set";
			this.button30.UseVisualStyleBackColor = true;
			this.button30.Click += new System.EventHandler(this.button30_Click_1);
			// 
			// label68
			// 
			this.label68.AutoSize = true;
			this.label68.Location = new System.Drawing.Point(8, 158);
			this.label68.Name = "label68";
			this.label68.Size = new System.Drawing.Size(37, 13);
			this.label68.TabIndex = 11;
			this.label68.Text = "Medium";
			// 
			// textBoxDEV_MEDIUM
			// 
			this.textBoxDEV_MEDIUM.Location = new System.Drawing.Point(110, 155);
			this.textBoxDEV_MEDIUM.Name = "textBoxDEV_MEDIUM";
			this.textBoxDEV_MEDIUM.Size = new System.Drawing.Size(120, 20);
			this.textBoxDEV_MEDIUM.TabIndex = 12;
			// 
			// button32
			// 
			this.button32.Location = new System.Drawing.Point(240, 153);
			this.button32.Name = "button32";
			this.button32.Size = new System.Drawing.Size(80, 23);
			this.button32.TabIndex = 13;
			this.button32.Text = "Set";
			this.button32.UseVisualStyleBackColor = true;
			this.button32.Visible = false;
			this.button32.Click += new System.EventHandler(this.button32_Click_1);
			// 
			// label55
			// 
			this.label55.AutoSize = true;
			this.label55.Location = new System.Drawing.Point(8, 188);
			this.label55.Name = "label55";
			this.label55.Size = new System.Drawing.Size(40, 13);
			this.label55.TabIndex = 14;
			this.label55.Text = "Service";
			this.label55.Visible = false;
			// 
			// button31
			// 
			this.button31.Location = new System.Drawing.Point(110, 183);
			this.button31.Name = "button31";
			this.button31.Size = new System.Drawing.Size(120, 23);
			this.button31.TabIndex = 15;
			this.button31.Text = "Send 51 04 20";
			this.button31.UseVisualStyleBackColor = true;
			this.button31.Visible = false;
			this.button31.Click += new System.EventHandler(this.button31_Click);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.radioButtonT1_T2);
			this.panel1.Controls.Add(this.radioButtonT2_T1);
			this.panel1.Location = new System.Drawing.Point(548, 6);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(314, 30);
			this.panel1.TabIndex = 4;
			this.panel1.Visible = false;
			this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
			// 
			// radioButtonT1_T2
			// 
			this.radioButtonT1_T2.AutoSize = true;
			this.radioButtonT1_T2.Location = new System.Drawing.Point(6, 6);
			this.radioButtonT1_T2.Name = "radioButtonT1_T2";
			this.radioButtonT1_T2.Size = new System.Drawing.Size(50, 17);
			this.radioButtonT1_T2.TabIndex = 0;
			this.radioButtonT1_T2.TabStop = true;
			this.radioButtonT1_T2.Text = "T1-T2";
			this.radioButtonT1_T2.UseVisualStyleBackColor = true;
			// 
			// radioButtonT2_T1
			// 
			this.radioButtonT2_T1.AutoSize = true;
			this.radioButtonT2_T1.Location = new System.Drawing.Point(150, 6);
			this.radioButtonT2_T1.Name = "radioButtonT2_T1";
			this.radioButtonT2_T1.Size = new System.Drawing.Size(50, 17);
			this.radioButtonT2_T1.TabIndex = 1;
			this.radioButtonT2_T1.TabStop = true;
			this.radioButtonT2_T1.Text = "T2-T1";
			this.radioButtonT2_T1.UseVisualStyleBackColor = true;
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.radioButtonAbs);
			this.panel3.Controls.Add(this.radioButtonUseSign);
			this.panel3.Location = new System.Drawing.Point(548, 40);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(314, 30);
			this.panel3.TabIndex = 5;
			this.panel3.Visible = false;
			// 
			// radioButtonAbs
			// 
			this.radioButtonAbs.AutoSize = true;
			this.radioButtonAbs.Location = new System.Drawing.Point(6, 6);
			this.radioButtonAbs.Name = "radioButtonAbs";
			this.radioButtonAbs.Size = new System.Drawing.Size(65, 17);
			this.radioButtonAbs.TabIndex = 0;
			this.radioButtonAbs.TabStop = true;
			this.radioButtonAbs.Text = "Absolute";
			this.radioButtonAbs.UseVisualStyleBackColor = true;
			// 
			// radioButtonUseSign
			// 
			this.radioButtonUseSign.AutoSize = true;
			this.radioButtonUseSign.Location = new System.Drawing.Point(150, 6);
			this.radioButtonUseSign.Name = "radioButtonUseSign";
			this.radioButtonUseSign.Size = new System.Drawing.Size(63, 17);
			this.radioButtonUseSign.TabIndex = 1;
			this.radioButtonUseSign.TabStop = true;
			this.radioButtonUseSign.Text = "Use sign";
			this.radioButtonUseSign.UseVisualStyleBackColor = true;
			// 
			// panel4
			// 
			this.panel4.Controls.Add(this.radioButtonUp_Down);
			this.panel4.Controls.Add(this.radioButtonDown_Up);
			this.panel4.Location = new System.Drawing.Point(548, 74);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(314, 30);
			this.panel4.TabIndex = 6;
			this.panel4.Visible = false;
			// 
			// radioButtonUp_Down
			// 
			this.radioButtonUp_Down.AutoSize = true;
			this.radioButtonUp_Down.Location = new System.Drawing.Point(6, 6);
			this.radioButtonUp_Down.Name = "radioButtonUp_Down";
			this.radioButtonUp_Down.Size = new System.Drawing.Size(63, 17);
			this.radioButtonUp_Down.TabIndex = 0;
			this.radioButtonUp_Down.TabStop = true;
			this.radioButtonUp_Down.Text = "Up-Down";
			this.radioButtonUp_Down.UseVisualStyleBackColor = true;
			// 
			// radioButtonDown_Up
			// 
			this.radioButtonDown_Up.AutoSize = true;
			this.radioButtonDown_Up.Location = new System.Drawing.Point(150, 6);
			this.radioButtonDown_Up.Name = "radioButtonDown_Up";
			this.radioButtonDown_Up.Size = new System.Drawing.Size(63, 17);
			this.radioButtonDown_Up.TabIndex = 1;
			this.radioButtonDown_Up.TabStop = true;
			this.radioButtonDown_Up.Text = "Down-Up";
			this.radioButtonDown_Up.UseVisualStyleBackColor = true;
			// 
			// panel5
			// 
			this.panel5.Controls.Add(this.radioButtonFlowSim);
			this.panel5.Controls.Add(this.radioButtonNormOperation);
			this.panel5.Location = new System.Drawing.Point(548, 108);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(314, 30);
			this.panel5.TabIndex = 7;
			this.panel5.Visible = false;
			// 
			// radioButtonFlowSim
			// 
			this.radioButtonFlowSim.AutoSize = true;
			this.radioButtonFlowSim.Location = new System.Drawing.Point(6, 6);
			this.radioButtonFlowSim.Name = "radioButtonFlowSim";
			this.radioButtonFlowSim.Size = new System.Drawing.Size(97, 17);
			this.radioButtonFlowSim.TabIndex = 0;
			this.radioButtonFlowSim.TabStop = true;
			this.radioButtonFlowSim.Text = "Flow simulation";
			this.radioButtonFlowSim.UseVisualStyleBackColor = true;
			this.radioButtonFlowSim.CheckedChanged += new System.EventHandler(this.radioButtonFlowSim_CheckedChanged);
			// 
			// radioButtonNormOperation
			// 
			this.radioButtonNormOperation.AutoSize = true;
			this.radioButtonNormOperation.Location = new System.Drawing.Point(150, 6);
			this.radioButtonNormOperation.Name = "radioButtonNormOperation";
			this.radioButtonNormOperation.Size = new System.Drawing.Size(106, 17);
			this.radioButtonNormOperation.TabIndex = 1;
			this.radioButtonNormOperation.TabStop = true;
			this.radioButtonNormOperation.Text = "Normal operation";
			this.radioButtonNormOperation.UseVisualStyleBackColor = true;
			this.radioButtonNormOperation.CheckedChanged += new System.EventHandler(this.radioButtonNormOperation_CheckedChanged);
			// 
			// radioButton_rhoT1
			// 
			this.radioButton_rhoT1.AutoSize = true;
			this.radioButton_rhoT1.Location = new System.Drawing.Point(554, 146);
			this.radioButton_rhoT1.Name = "radioButton_rhoT1";
			this.radioButton_rhoT1.Size = new System.Drawing.Size(100, 17);
			this.radioButton_rhoT1.TabIndex = 8;
			this.radioButton_rhoT1.TabStop = true;
			this.radioButton_rhoT1.Text = "Density from T1";
			this.radioButton_rhoT1.UseVisualStyleBackColor = true;
			// 
			// radioButton_rhoT2
			// 
			this.radioButton_rhoT2.AutoSize = true;
			this.radioButton_rhoT2.Location = new System.Drawing.Point(698, 146);
			this.radioButton_rhoT2.Name = "radioButton_rhoT2";
			this.radioButton_rhoT2.Size = new System.Drawing.Size(100, 17);
			this.radioButton_rhoT2.TabIndex = 9;
			this.radioButton_rhoT2.TabStop = true;
			this.radioButton_rhoT2.Text = "Density from T2";
			this.radioButton_rhoT2.UseVisualStyleBackColor = true;
			// 
			// checkBox_CFG_QF_TOF
			// 
			this.checkBox_CFG_QF_TOF.AutoSize = true;
			this.checkBox_CFG_QF_TOF.Location = new System.Drawing.Point(554, 170);
			this.checkBox_CFG_QF_TOF.Name = "checkBox_CFG_QF_TOF";
			this.checkBox_CFG_QF_TOF.Size = new System.Drawing.Size(54, 17);
			this.checkBox_CFG_QF_TOF.TabIndex = 10;
			this.checkBox_CFG_QF_TOF.Text = "QF TOF";
			this.checkBox_CFG_QF_TOF.UseVisualStyleBackColor = true;
			this.checkBox_CFG_QF_TOF.Visible = false;
			// 
			// checkBox_CFG_QZ_TOF
			// 
			this.checkBox_CFG_QZ_TOF.AutoSize = true;
			this.checkBox_CFG_QZ_TOF.Location = new System.Drawing.Point(654, 170);
			this.checkBox_CFG_QZ_TOF.Name = "checkBox_CFG_QZ_TOF";
			this.checkBox_CFG_QZ_TOF.Size = new System.Drawing.Size(54, 17);
			this.checkBox_CFG_QZ_TOF.TabIndex = 11;
			this.checkBox_CFG_QZ_TOF.Text = "QZ TOF";
			this.checkBox_CFG_QZ_TOF.UseVisualStyleBackColor = true;
			this.checkBox_CFG_QZ_TOF.Visible = false;
			this.checkBox_CFG_QZ_TOF.CheckedChanged += new System.EventHandler(this.CFG_QZ_TOF_CheckedChanged);
			// 
			// checkBox_CFG_RE_CORR_TOF
			// 
			this.checkBox_CFG_RE_CORR_TOF.AutoSize = true;
			this.checkBox_CFG_RE_CORR_TOF.Location = new System.Drawing.Point(754, 170);
			this.checkBox_CFG_RE_CORR_TOF.Name = "checkBox_CFG_RE_CORR_TOF";
			this.checkBox_CFG_RE_CORR_TOF.Size = new System.Drawing.Size(82, 17);
			this.checkBox_CFG_RE_CORR_TOF.TabIndex = 12;
			this.checkBox_CFG_RE_CORR_TOF.Text = "RE corr. TOF";
			this.checkBox_CFG_RE_CORR_TOF.UseVisualStyleBackColor = true;
			this.checkBox_CFG_RE_CORR_TOF.Visible = false;
			// 
			// checkBoxCFG_HEAT_ONLY
			// 
			this.checkBoxCFG_HEAT_ONLY.AutoSize = true;
			this.checkBoxCFG_HEAT_ONLY.Location = new System.Drawing.Point(554, 194);
			this.checkBoxCFG_HEAT_ONLY.Name = "checkBoxCFG_HEAT_ONLY";
			this.checkBoxCFG_HEAT_ONLY.Size = new System.Drawing.Size(83, 17);
			this.checkBoxCFG_HEAT_ONLY.TabIndex = 13;
			this.checkBoxCFG_HEAT_ONLY.Text = "Heating only";
			this.checkBoxCFG_HEAT_ONLY.UseVisualStyleBackColor = true;
			// 
			// checkBoxCFG_AIR_NOT_NORMAL
			// 
			this.checkBoxCFG_AIR_NOT_NORMAL.AutoSize = true;
			this.checkBoxCFG_AIR_NOT_NORMAL.Location = new System.Drawing.Point(654, 194);
			this.checkBoxCFG_AIR_NOT_NORMAL.Name = "checkBoxCFG_AIR_NOT_NORMAL";
			this.checkBoxCFG_AIR_NOT_NORMAL.Size = new System.Drawing.Size(91, 17);
			this.checkBoxCFG_AIR_NOT_NORMAL.TabIndex = 14;
			this.checkBoxCFG_AIR_NOT_NORMAL.Text = "Air not normal";
			this.checkBoxCFG_AIR_NOT_NORMAL.UseVisualStyleBackColor = true;
			this.checkBoxCFG_AIR_NOT_NORMAL.Visible = false;
			// 
			// button27
			// 
			this.button27.Location = new System.Drawing.Point(554, 218);
			this.button27.Name = "button27";
			this.button27.Size = new System.Drawing.Size(100, 23);
			this.button27.TabIndex = 15;
			this.button27.Text = "Write config";
			this.button27.UseVisualStyleBackColor = true;
			this.button27.Click += new System.EventHandler(this.button27_Click);
			// 
			// button28
			// 
			this.button28.Location = new System.Drawing.Point(660, 218);
			this.button28.Name = "button28";
			this.button28.Size = new System.Drawing.Size(100, 23);
			this.button28.TabIndex = 16;
			this.button28.Text = "Heat only off";
			this.button28.UseVisualStyleBackColor = true;
			this.button28.Click += new System.EventHandler(this.button28_Click);
			// 
			// button29
			// 
			this.button29.Location = new System.Drawing.Point(766, 218);
			this.button29.Name = "button29";
			this.button29.Size = new System.Drawing.Size(96, 23);
			this.button29.TabIndex = 17;
			this.button29.Text = "Heat only on";
			this.button29.UseVisualStyleBackColor = true;
			this.button29.Click += new System.EventHandler(this.button29_Click);
			// 
			// dataGridViewCor
			// 
			this.dataGridViewCor.AllowUserToAddRows = false;
			this.dataGridViewCor.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridViewCor.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.colCorFlow,
			this.colCorError,
			this.colCorCorrection});
			this.dataGridViewCor.Location = new System.Drawing.Point(6, 272);
			this.dataGridViewCor.Name = "dataGridViewCor";
			this.dataGridViewCor.Size = new System.Drawing.Size(340, 230);
			this.dataGridViewCor.TabIndex = 18;
			// 
			// colCorFlow
			// 
			this.colCorFlow.HeaderText = "Flow";
			this.colCorFlow.Name = "colCorFlow";
			this.colCorFlow.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// colCorError
			// 
			this.colCorError.HeaderText = "Error %";
			this.colCorError.Name = "colCorError";
			this.colCorError.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// colCorCorrection
			// 
			this.colCorCorrection.HeaderText = "Correction %";
			this.colCorCorrection.Name = "colCorCorrection";
			this.colCorCorrection.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// buttonSetCalibrateCoeff
			// 
			this.buttonSetCalibrateCoeff.Location = new System.Drawing.Point(352, 272);
			this.buttonSetCalibrateCoeff.Name = "buttonSetCalibrateCoeff";
			this.buttonSetCalibrateCoeff.Size = new System.Drawing.Size(130, 23);
			this.buttonSetCalibrateCoeff.TabIndex = 19;
			this.buttonSetCalibrateCoeff.Text = "Set coefficients";
			this.buttonSetCalibrateCoeff.UseVisualStyleBackColor = true;
			this.buttonSetCalibrateCoeff.Click += new System.EventHandler(this.buttonSetCalibrateCoeff_Click);
			// 
			// buttonSetConfig
			// 
			this.buttonSetConfig.Location = new System.Drawing.Point(352, 301);
			this.buttonSetConfig.Name = "buttonSetConfig";
			this.buttonSetConfig.Size = new System.Drawing.Size(130, 23);
			this.buttonSetConfig.TabIndex = 20;
			this.buttonSetConfig.Text = "Write calibration";
			this.buttonSetConfig.UseVisualStyleBackColor = true;
			this.buttonSetConfig.Click += new System.EventHandler(this.buttonSetConfig_Click);
			// 
			// buttonReadConfig
			// 
			this.buttonReadConfig.Location = new System.Drawing.Point(352, 330);
			this.buttonReadConfig.Name = "buttonReadConfig";
			this.buttonReadConfig.Size = new System.Drawing.Size(130, 23);
			this.buttonReadConfig.TabIndex = 21;
			this.buttonReadConfig.Text = "Read calibration";
			this.buttonReadConfig.UseVisualStyleBackColor = true;
			this.buttonReadConfig.Visible = false;
			this.buttonReadConfig.Click += new System.EventHandler(this.buttonReadConfig_Click);
			// 
			// checkBoxWrite
			// 
			this.checkBoxWrite.AutoSize = true;
			this.checkBoxWrite.Location = new System.Drawing.Point(352, 360);
			this.checkBoxWrite.Name = "checkBoxWrite";
			this.checkBoxWrite.Size = new System.Drawing.Size(116, 17);
			this.checkBoxWrite.TabIndex = 22;
			this.checkBoxWrite.Text = "Keep write enabled";
			this.checkBoxWrite.UseVisualStyleBackColor = true;
			// 
			// tabPage_06
			// 
			this.tabPage_06.Controls.Add(this.dataGridView_Q);
			this.tabPage_06.Controls.Add(this.dataGridView_Qt);
			this.tabPage_06.Controls.Add(this.buttonFlowCalc);
			this.tabPage_06.Controls.Add(this.textBoxQf);
			this.tabPage_06.Controls.Add(this.textBoxQfT);
			this.tabPage_06.Controls.Add(this.textBoxQz);
			this.tabPage_06.Controls.Add(this.textBoxQzT);
			this.tabPage_06.Controls.Add(this.textBoxRE);
			this.tabPage_06.Controls.Add(this.textBoxRET);
			this.tabPage_06.Controls.Add(this.textBoxT0);
			this.tabPage_06.Controls.Add(this.textBoxdTo);
			this.tabPage_06.Controls.Add(this.textBoxN);
			this.tabPage_06.Controls.Add(this.textBoxActFlowCRC);
			this.tabPage_06.Controls.Add(this.textBoxFlowCRC);
			this.tabPage_06.Controls.Add(this.textBoxTOFsum);
			this.tabPage_06.Controls.Add(this.textBoxTup);
			this.tabPage_06.Controls.Add(this.textBoxTdw);
			this.tabPage_06.Controls.Add(this.textBoxTdw_Tup);
			this.tabPage_06.Location = new System.Drawing.Point(4, 22);
			this.tabPage_06.Name = "tabPage_06";
			this.tabPage_06.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage_06.Size = new System.Drawing.Size(868, 510);
			this.tabPage_06.TabIndex = 5;
			this.tabPage_06.Text = "Flow calibration";
			this.tabPage_06.UseVisualStyleBackColor = true;
			// 
			// dataGridView_Q
			// 
			this.dataGridView_Q.AllowUserToAddRows = false;
			this.dataGridView_Q.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridView_Q.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.colQn,
			this.colQNeg,
			this.colQMid,
			this.colQFlow,
			this.colQError});
			this.dataGridView_Q.Location = new System.Drawing.Point(6, 6);
			this.dataGridView_Q.Name = "dataGridView_Q";
			this.dataGridView_Q.Size = new System.Drawing.Size(560, 420);
			this.dataGridView_Q.TabIndex = 0;
			this.dataGridView_Q.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridView_Q_KeyDown);
			// 
			// colQn
			// 
			this.colQn.HeaderText = "Qn";
			this.colQn.Name = "colQn";
			this.colQn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// colQNeg
			// 
			this.colQNeg.HeaderText = "Q neg";
			this.colQNeg.Name = "colQNeg";
			this.colQNeg.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// colQMid
			// 
			this.colQMid.HeaderText = "Q mid";
			this.colQMid.Name = "colQMid";
			this.colQMid.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// colQFlow
			// 
			this.colQFlow.HeaderText = "Flow";
			this.colQFlow.Name = "colQFlow";
			this.colQFlow.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// colQError
			// 
			this.colQError.HeaderText = "Error %";
			this.colQError.Name = "colQError";
			this.colQError.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// dataGridView_Qt
			// 
			this.dataGridView_Qt.AllowUserToAddRows = false;
			this.dataGridView_Qt.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridView_Qt.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.colQtUp50,
			this.colQtUp500,
			this.colQtUpStop});
			this.dataGridView_Qt.Location = new System.Drawing.Point(572, 6);
			this.dataGridView_Qt.Name = "dataGridView_Qt";
			this.dataGridView_Qt.Size = new System.Drawing.Size(290, 420);
			this.dataGridView_Qt.TabIndex = 1;
			this.dataGridView_Qt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridView_Qt_KeyDown);
			// 
			// colQtUp50
			// 
			this.colQtUp50.HeaderText = "Qn up 50";
			this.colQtUp50.Name = "colQtUp50";
			this.colQtUp50.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// colQtUp500
			// 
			this.colQtUp500.HeaderText = "Qn up 500";
			this.colQtUp500.Name = "colQtUp500";
			this.colQtUp500.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// colQtUpStop
			// 
			this.colQtUpStop.HeaderText = "Qn up stop";
			this.colQtUpStop.Name = "colQtUpStop";
			this.colQtUpStop.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// buttonFlowCalc
			// 
			this.buttonFlowCalc.Location = new System.Drawing.Point(6, 434);
			this.buttonFlowCalc.Name = "buttonFlowCalc";
			this.buttonFlowCalc.Size = new System.Drawing.Size(100, 23);
			this.buttonFlowCalc.TabIndex = 2;
			this.buttonFlowCalc.Text = "Calculate";
			this.buttonFlowCalc.UseVisualStyleBackColor = true;
			this.buttonFlowCalc.Click += new System.EventHandler(this.buttonFlowCalc_Click);
			// 
			// textBoxQf
			// 
			this.textBoxQf.Location = new System.Drawing.Point(112, 436);
			this.textBoxQf.Name = "textBoxQf";
			this.textBoxQf.Size = new System.Drawing.Size(78, 20);
			this.textBoxQf.TabIndex = 3;
			// 
			// textBoxQfT
			// 
			this.textBoxQfT.Location = new System.Drawing.Point(196, 436);
			this.textBoxQfT.Name = "textBoxQfT";
			this.textBoxQfT.Size = new System.Drawing.Size(78, 20);
			this.textBoxQfT.TabIndex = 4;
			// 
			// textBoxQz
			// 
			this.textBoxQz.Location = new System.Drawing.Point(280, 436);
			this.textBoxQz.Name = "textBoxQz";
			this.textBoxQz.Size = new System.Drawing.Size(78, 20);
			this.textBoxQz.TabIndex = 5;
			// 
			// textBoxQzT
			// 
			this.textBoxQzT.Location = new System.Drawing.Point(364, 436);
			this.textBoxQzT.Name = "textBoxQzT";
			this.textBoxQzT.Size = new System.Drawing.Size(78, 20);
			this.textBoxQzT.TabIndex = 6;
			// 
			// textBoxRE
			// 
			this.textBoxRE.Location = new System.Drawing.Point(448, 436);
			this.textBoxRE.Name = "textBoxRE";
			this.textBoxRE.Size = new System.Drawing.Size(78, 20);
			this.textBoxRE.TabIndex = 7;
			// 
			// textBoxRET
			// 
			this.textBoxRET.Location = new System.Drawing.Point(532, 436);
			this.textBoxRET.Name = "textBoxRET";
			this.textBoxRET.Size = new System.Drawing.Size(78, 20);
			this.textBoxRET.TabIndex = 8;
			// 
			// textBoxT0
			// 
			this.textBoxT0.Location = new System.Drawing.Point(616, 436);
			this.textBoxT0.Name = "textBoxT0";
			this.textBoxT0.Size = new System.Drawing.Size(78, 20);
			this.textBoxT0.TabIndex = 9;
			// 
			// textBoxdTo
			// 
			this.textBoxdTo.Location = new System.Drawing.Point(700, 436);
			this.textBoxdTo.Name = "textBoxdTo";
			this.textBoxdTo.Size = new System.Drawing.Size(78, 20);
			this.textBoxdTo.TabIndex = 10;
			// 
			// textBoxN
			// 
			this.textBoxN.Location = new System.Drawing.Point(784, 436);
			this.textBoxN.Name = "textBoxN";
			this.textBoxN.Size = new System.Drawing.Size(78, 20);
			this.textBoxN.TabIndex = 11;
			// 
			// textBoxActFlowCRC
			// 
			this.textBoxActFlowCRC.Location = new System.Drawing.Point(112, 462);
			this.textBoxActFlowCRC.Name = "textBoxActFlowCRC";
			this.textBoxActFlowCRC.Size = new System.Drawing.Size(78, 20);
			this.textBoxActFlowCRC.TabIndex = 12;
			// 
			// textBoxFlowCRC
			// 
			this.textBoxFlowCRC.Location = new System.Drawing.Point(196, 462);
			this.textBoxFlowCRC.Name = "textBoxFlowCRC";
			this.textBoxFlowCRC.Size = new System.Drawing.Size(78, 20);
			this.textBoxFlowCRC.TabIndex = 13;
			// 
			// textBoxTOFsum
			// 
			this.textBoxTOFsum.Location = new System.Drawing.Point(280, 462);
			this.textBoxTOFsum.Name = "textBoxTOFsum";
			this.textBoxTOFsum.Size = new System.Drawing.Size(78, 20);
			this.textBoxTOFsum.TabIndex = 14;
			// 
			// textBoxTup
			// 
			this.textBoxTup.Location = new System.Drawing.Point(364, 462);
			this.textBoxTup.Name = "textBoxTup";
			this.textBoxTup.Size = new System.Drawing.Size(78, 20);
			this.textBoxTup.TabIndex = 15;
			// 
			// textBoxTdw
			// 
			this.textBoxTdw.Location = new System.Drawing.Point(448, 462);
			this.textBoxTdw.Name = "textBoxTdw";
			this.textBoxTdw.Size = new System.Drawing.Size(78, 20);
			this.textBoxTdw.TabIndex = 16;
			// 
			// textBoxTdw_Tup
			// 
			this.textBoxTdw_Tup.Location = new System.Drawing.Point(532, 462);
			this.textBoxTdw_Tup.Name = "textBoxTdw_Tup";
			this.textBoxTdw_Tup.Size = new System.Drawing.Size(78, 20);
			this.textBoxTdw_Tup.TabIndex = 17;
			// 
			// tabPage7
			// 
			this.tabPage7.Controls.Add(this.textBoxR1lo);
			this.tabPage7.Controls.Add(this.textBoxR1hi);
			this.tabPage7.Controls.Add(this.textBoxR2lo);
			this.tabPage7.Controls.Add(this.textBoxR2hi);
			this.tabPage7.Controls.Add(this.textBoxT_DIFF_START);
			this.tabPage7.Controls.Add(this.textBoxT_DIFF_MIN);
			this.tabPage7.Controls.Add(this.textBoxT_DIFF_MAX);
			this.tabPage7.Controls.Add(this.textBoxTEMP_MIN);
			this.tabPage7.Controls.Add(this.textBoxTEMP_MAX);
			this.tabPage7.Controls.Add(this.textBoxActTempCRC);
			this.tabPage7.Controls.Add(this.textBoxTempCRC);
			this.tabPage7.Controls.Add(this.tempDataGridView);
			this.tabPage7.Controls.Add(this.textBoxRref1_R1);
			this.tabPage7.Controls.Add(this.textBoxRref2_R1);
			this.tabPage7.Controls.Add(this.textBoxR1_Rref1);
			this.tabPage7.Controls.Add(this.textBoxR1_Rref2);
			this.tabPage7.Controls.Add(this.textBoxRref1_R2);
			this.tabPage7.Controls.Add(this.textBoxRref2_R2);
			this.tabPage7.Controls.Add(this.textBoxR2_Rref1);
			this.tabPage7.Controls.Add(this.textBoxR2_Rref2);
			this.tabPage7.Controls.Add(this.button8);
			this.tabPage7.Controls.Add(this.button20);
			this.tabPage7.Controls.Add(this.textBoxDeviceFabNr);
			this.tabPage7.Controls.Add(this.buttonSaveCalibration);
			this.tabPage7.Controls.Add(this.buttonCalibrationLoad);
			this.tabPage7.Location = new System.Drawing.Point(4, 22);
			this.tabPage7.Name = "tabPage7";
			this.tabPage7.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage7.Size = new System.Drawing.Size(868, 510);
			this.tabPage7.TabIndex = 6;
			this.tabPage7.Text = "Temperature calibration";
			this.tabPage7.UseVisualStyleBackColor = true;
			// 
			// textBoxR1lo
			// 
			this.textBoxR1lo.Location = new System.Drawing.Point(6, 6);
			this.textBoxR1lo.Name = "textBoxR1lo";
			this.textBoxR1lo.Size = new System.Drawing.Size(100, 20);
			this.textBoxR1lo.TabIndex = 0;
			// 
			// textBoxR1hi
			// 
			this.textBoxR1hi.Location = new System.Drawing.Point(6, 32);
			this.textBoxR1hi.Name = "textBoxR1hi";
			this.textBoxR1hi.Size = new System.Drawing.Size(100, 20);
			this.textBoxR1hi.TabIndex = 1;
			// 
			// textBoxR2lo
			// 
			this.textBoxR2lo.Location = new System.Drawing.Point(6, 58);
			this.textBoxR2lo.Name = "textBoxR2lo";
			this.textBoxR2lo.Size = new System.Drawing.Size(100, 20);
			this.textBoxR2lo.TabIndex = 2;
			// 
			// textBoxR2hi
			// 
			this.textBoxR2hi.Location = new System.Drawing.Point(6, 84);
			this.textBoxR2hi.Name = "textBoxR2hi";
			this.textBoxR2hi.Size = new System.Drawing.Size(100, 20);
			this.textBoxR2hi.TabIndex = 3;
			// 
			// textBoxT_DIFF_START
			// 
			this.textBoxT_DIFF_START.Location = new System.Drawing.Point(6, 110);
			this.textBoxT_DIFF_START.Name = "textBoxT_DIFF_START";
			this.textBoxT_DIFF_START.Size = new System.Drawing.Size(100, 20);
			this.textBoxT_DIFF_START.TabIndex = 4;
			// 
			// textBoxT_DIFF_MIN
			// 
			this.textBoxT_DIFF_MIN.Location = new System.Drawing.Point(6, 136);
			this.textBoxT_DIFF_MIN.Name = "textBoxT_DIFF_MIN";
			this.textBoxT_DIFF_MIN.Size = new System.Drawing.Size(100, 20);
			this.textBoxT_DIFF_MIN.TabIndex = 5;
			// 
			// textBoxT_DIFF_MAX
			// 
			this.textBoxT_DIFF_MAX.Location = new System.Drawing.Point(6, 162);
			this.textBoxT_DIFF_MAX.Name = "textBoxT_DIFF_MAX";
			this.textBoxT_DIFF_MAX.Size = new System.Drawing.Size(100, 20);
			this.textBoxT_DIFF_MAX.TabIndex = 6;
			// 
			// textBoxTEMP_MIN
			// 
			this.textBoxTEMP_MIN.Location = new System.Drawing.Point(6, 188);
			this.textBoxTEMP_MIN.Name = "textBoxTEMP_MIN";
			this.textBoxTEMP_MIN.Size = new System.Drawing.Size(100, 20);
			this.textBoxTEMP_MIN.TabIndex = 7;
			// 
			// textBoxTEMP_MAX
			// 
			this.textBoxTEMP_MAX.Location = new System.Drawing.Point(6, 214);
			this.textBoxTEMP_MAX.Name = "textBoxTEMP_MAX";
			this.textBoxTEMP_MAX.Size = new System.Drawing.Size(100, 20);
			this.textBoxTEMP_MAX.TabIndex = 8;
			// 
			// textBoxActTempCRC
			// 
			this.textBoxActTempCRC.Location = new System.Drawing.Point(6, 240);
			this.textBoxActTempCRC.Name = "textBoxActTempCRC";
			this.textBoxActTempCRC.Size = new System.Drawing.Size(100, 20);
			this.textBoxActTempCRC.TabIndex = 9;
			// 
			// textBoxTempCRC
			// 
			this.textBoxTempCRC.Location = new System.Drawing.Point(6, 266);
			this.textBoxTempCRC.Name = "textBoxTempCRC";
			this.textBoxTempCRC.Size = new System.Drawing.Size(100, 20);
			this.textBoxTempCRC.TabIndex = 10;
			// 
			// tempDataGridView
			// 
			this.tempDataGridView.AllowUserToAddRows = false;
			this.tempDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.tempDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.colT1Pos,
			this.colTUpDwn,
			this.colRhoCor});
			this.tempDataGridView.Location = new System.Drawing.Point(112, 6);
			this.tempDataGridView.Name = "tempDataGridView";
			this.tempDataGridView.Size = new System.Drawing.Size(360, 140);
			this.tempDataGridView.TabIndex = 11;
			// 
			// colT1Pos
			// 
			this.colT1Pos.HeaderText = "T1 pos";
			this.colT1Pos.Name = "colT1Pos";
			this.colT1Pos.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// colTUpDwn
			// 
			this.colTUpDwn.HeaderText = "T up/down";
			this.colTUpDwn.Name = "colTUpDwn";
			this.colTUpDwn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// colRhoCor
			// 
			this.colRhoCor.HeaderText = "Rho cor";
			this.colRhoCor.Name = "colRhoCor";
			this.colRhoCor.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// textBoxRref1_R1
			// 
			this.textBoxRref1_R1.Location = new System.Drawing.Point(112, 156);
			this.textBoxRref1_R1.Name = "textBoxRref1_R1";
			this.textBoxRref1_R1.Size = new System.Drawing.Size(100, 20);
			this.textBoxRref1_R1.TabIndex = 12;
			// 
			// textBoxRref2_R1
			// 
			this.textBoxRref2_R1.Location = new System.Drawing.Point(218, 156);
			this.textBoxRref2_R1.Name = "textBoxRref2_R1";
			this.textBoxRref2_R1.Size = new System.Drawing.Size(100, 20);
			this.textBoxRref2_R1.TabIndex = 13;
			// 
			// textBoxR1_Rref1
			// 
			this.textBoxR1_Rref1.Location = new System.Drawing.Point(324, 156);
			this.textBoxR1_Rref1.Name = "textBoxR1_Rref1";
			this.textBoxR1_Rref1.Size = new System.Drawing.Size(100, 20);
			this.textBoxR1_Rref1.TabIndex = 14;
			// 
			// textBoxR1_Rref2
			// 
			this.textBoxR1_Rref2.Location = new System.Drawing.Point(430, 156);
			this.textBoxR1_Rref2.Name = "textBoxR1_Rref2";
			this.textBoxR1_Rref2.Size = new System.Drawing.Size(100, 20);
			this.textBoxR1_Rref2.TabIndex = 15;
			// 
			// textBoxRref1_R2
			// 
			this.textBoxRref1_R2.Location = new System.Drawing.Point(112, 182);
			this.textBoxRref1_R2.Name = "textBoxRref1_R2";
			this.textBoxRref1_R2.Size = new System.Drawing.Size(100, 20);
			this.textBoxRref1_R2.TabIndex = 16;
			// 
			// textBoxRref2_R2
			// 
			this.textBoxRref2_R2.Location = new System.Drawing.Point(218, 182);
			this.textBoxRref2_R2.Name = "textBoxRref2_R2";
			this.textBoxRref2_R2.Size = new System.Drawing.Size(100, 20);
			this.textBoxRref2_R2.TabIndex = 17;
			// 
			// textBoxR2_Rref1
			// 
			this.textBoxR2_Rref1.Location = new System.Drawing.Point(324, 182);
			this.textBoxR2_Rref1.Name = "textBoxR2_Rref1";
			this.textBoxR2_Rref1.Size = new System.Drawing.Size(100, 20);
			this.textBoxR2_Rref1.TabIndex = 18;
			// 
			// textBoxR2_Rref2
			// 
			this.textBoxR2_Rref2.Location = new System.Drawing.Point(430, 182);
			this.textBoxR2_Rref2.Name = "textBoxR2_Rref2";
			this.textBoxR2_Rref2.Size = new System.Drawing.Size(100, 20);
			this.textBoxR2_Rref2.TabIndex = 19;
			// 
			// button8
			// 
			this.button8.Location = new System.Drawing.Point(112, 210);
			this.button8.Name = "button8";
			this.button8.Size = new System.Drawing.Size(100, 23);
			this.button8.TabIndex = 20;
			this.button8.Text = "Calculate";
			this.button8.UseVisualStyleBackColor = true;
			this.button8.Click += new System.EventHandler(this.button8_Click);
			// 
			// button20
			// 
			this.button20.Location = new System.Drawing.Point(218, 210);
			this.button20.Name = "button20";
			this.button20.Size = new System.Drawing.Size(100, 23);
			this.button20.TabIndex = 21;
			this.button20.Text = "Clear";
			this.button20.UseVisualStyleBackColor = true;
			this.button20.Click += new System.EventHandler(this.button20_Click);
			// 
			// textBoxDeviceFabNr
			// 
			this.textBoxDeviceFabNr.Location = new System.Drawing.Point(112, 244);
			this.textBoxDeviceFabNr.Name = "textBoxDeviceFabNr";
			this.textBoxDeviceFabNr.Size = new System.Drawing.Size(100, 20);
			this.textBoxDeviceFabNr.TabIndex = 22;
			// 
			// buttonSaveCalibration
			// 
			this.buttonSaveCalibration.Location = new System.Drawing.Point(218, 242);
			this.buttonSaveCalibration.Name = "buttonSaveCalibration";
			this.buttonSaveCalibration.Size = new System.Drawing.Size(100, 23);
			this.buttonSaveCalibration.TabIndex = 23;
			this.buttonSaveCalibration.Text = "Save";
			this.buttonSaveCalibration.UseVisualStyleBackColor = true;
			this.buttonSaveCalibration.Click += new System.EventHandler(this.buttonSaveCalibration_Click);
			// 
			// buttonCalibrationLoad
			// 
			this.buttonCalibrationLoad.Location = new System.Drawing.Point(324, 242);
			this.buttonCalibrationLoad.Name = "buttonCalibrationLoad";
			this.buttonCalibrationLoad.Size = new System.Drawing.Size(100, 23);
			this.buttonCalibrationLoad.TabIndex = 24;
			this.buttonCalibrationLoad.Text = "Load";
			this.buttonCalibrationLoad.UseVisualStyleBackColor = true;
			this.buttonCalibrationLoad.Click += new System.EventHandler(this.buttonCalibrationLoad_Click);
			// 
			// tabPage8
			// 
			this.tabPage8.Controls.Add(this.textBoxTestingT1);
			this.tabPage8.Controls.Add(this.textBoxTestingT2);
			this.tabPage8.Controls.Add(this.textBoxTestingActTempDiff);
			this.tabPage8.Controls.Add(this.textBoxTestingActFlow);
			this.tabPage8.Controls.Add(this.label7);
			this.tabPage8.Controls.Add(this.button26);
			this.tabPage8.Controls.Add(this.textBox_sim_flow);
			this.tabPage8.Controls.Add(this.buttonOSC_tiks);
			this.tabPage8.Controls.Add(this.textBoxOSC_tiks);
			this.tabPage8.Controls.Add(this.buttonResetDevice);
			this.tabPage8.Controls.Add(this.textManAddr);
			this.tabPage8.Controls.Add(this.textManLen);
			this.tabPage8.Controls.Add(this.textManData);
			this.tabPage8.Controls.Add(this.button2);
			this.tabPage8.Controls.Add(this.button3);
			this.tabPage8.Controls.Add(this.button4);
			this.tabPage8.Controls.Add(this.button1);
			this.tabPage8.Controls.Add(this.button5);
			this.tabPage8.Controls.Add(this.button38);
			this.tabPage8.Controls.Add(this.button34);
			this.tabPage8.Location = new System.Drawing.Point(4, 22);
			this.tabPage8.Name = "tabPage8";
			this.tabPage8.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage8.Size = new System.Drawing.Size(868, 510);
			this.tabPage8.TabIndex = 7;
			this.tabPage8.Text = "Testing";
			this.tabPage8.UseVisualStyleBackColor = true;
			// 
			// textBoxTestingT1
			// 
			this.textBoxTestingT1.Location = new System.Drawing.Point(6, 6);
			this.textBoxTestingT1.Name = "textBoxTestingT1";
			this.textBoxTestingT1.Size = new System.Drawing.Size(100, 20);
			this.textBoxTestingT1.TabIndex = 0;
			// 
			// textBoxTestingT2
			// 
			this.textBoxTestingT2.Location = new System.Drawing.Point(6, 32);
			this.textBoxTestingT2.Name = "textBoxTestingT2";
			this.textBoxTestingT2.Size = new System.Drawing.Size(100, 20);
			this.textBoxTestingT2.TabIndex = 1;
			// 
			// textBoxTestingActTempDiff
			// 
			this.textBoxTestingActTempDiff.Location = new System.Drawing.Point(6, 58);
			this.textBoxTestingActTempDiff.Name = "textBoxTestingActTempDiff";
			this.textBoxTestingActTempDiff.Size = new System.Drawing.Size(100, 20);
			this.textBoxTestingActTempDiff.TabIndex = 2;
			// 
			// textBoxTestingActFlow
			// 
			this.textBoxTestingActFlow.Location = new System.Drawing.Point(6, 84);
			this.textBoxTestingActFlow.Name = "textBoxTestingActFlow";
			this.textBoxTestingActFlow.Size = new System.Drawing.Size(100, 20);
			this.textBoxTestingActFlow.TabIndex = 3;
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(112, 87);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(24, 13);
			this.label7.TabIndex = 4;
			this.label7.Text = "Flow";
			// 
			// button26
			// 
			this.button26.Location = new System.Drawing.Point(6, 112);
			this.button26.Name = "button26";
			this.button26.Size = new System.Drawing.Size(100, 23);
			this.button26.TabIndex = 5;
			this.button26.Text = "Set flow";
			this.button26.UseVisualStyleBackColor = true;
			this.button26.Click += new System.EventHandler(this.button26_Click);
			// 
			// textBox_sim_flow
			// 
			this.textBox_sim_flow.Location = new System.Drawing.Point(112, 114);
			this.textBox_sim_flow.Name = "textBox_sim_flow";
			this.textBox_sim_flow.Size = new System.Drawing.Size(100, 20);
			this.textBox_sim_flow.TabIndex = 6;
			this.textBox_sim_flow.Text = "0";
			// 
			// buttonOSC_tiks
			// 
			this.buttonOSC_tiks.Location = new System.Drawing.Point(6, 140);
			this.buttonOSC_tiks.Name = "buttonOSC_tiks";
			this.buttonOSC_tiks.Size = new System.Drawing.Size(100, 23);
			this.buttonOSC_tiks.TabIndex = 7;
			this.buttonOSC_tiks.Text = "OSC ticks";
			this.buttonOSC_tiks.UseVisualStyleBackColor = true;
			this.buttonOSC_tiks.Click += new System.EventHandler(this.buttonOSC_tiks_Click);
			// 
			// textBoxOSC_tiks
			// 
			this.textBoxOSC_tiks.Location = new System.Drawing.Point(112, 142);
			this.textBoxOSC_tiks.Name = "textBoxOSC_tiks";
			this.textBoxOSC_tiks.Size = new System.Drawing.Size(100, 20);
			this.textBoxOSC_tiks.TabIndex = 8;
			// 
			// buttonResetDevice
			// 
			this.buttonResetDevice.Location = new System.Drawing.Point(6, 168);
			this.buttonResetDevice.Name = "buttonResetDevice";
			this.buttonResetDevice.Size = new System.Drawing.Size(100, 23);
			this.buttonResetDevice.TabIndex = 9;
			this.buttonResetDevice.Text = "Reset device";
			this.buttonResetDevice.UseVisualStyleBackColor = true;
			this.buttonResetDevice.Click += new System.EventHandler(this.buttonResetDevice_Click);
			// 
			// textManAddr
			// 
			this.textManAddr.Location = new System.Drawing.Point(230, 6);
			this.textManAddr.Name = "textManAddr";
			this.textManAddr.Size = new System.Drawing.Size(100, 20);
			this.textManAddr.TabIndex = 10;
			// 
			// textManLen
			// 
			this.textManLen.Location = new System.Drawing.Point(230, 32);
			this.textManLen.Name = "textManLen";
			this.textManLen.Size = new System.Drawing.Size(100, 20);
			this.textManLen.TabIndex = 11;
			// 
			// textManData
			// 
			this.textManData.Location = new System.Drawing.Point(230, 58);
			this.textManData.Name = "textManData";
			this.textManData.Size = new System.Drawing.Size(300, 20);
			this.textManData.TabIndex = 12;
			// 
			// button2
			// 
			this.button2.Location = new System.Drawing.Point(336, 4);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(90, 23);
			this.button2.TabIndex = 13;
			this.button2.Text = "Read";
			this.button2.UseVisualStyleBackColor = true;
			this.button2.Click += new System.EventHandler(this.button2_Click_2);
			// 
			// button3
			// 
			this.button3.Location = new System.Drawing.Point(432, 4);
			this.button3.Name = "button3";
			this.button3.Size = new System.Drawing.Size(90, 23);
			this.button3.TabIndex = 14;
			this.button3.Text = "Flash read";
			this.button3.UseVisualStyleBackColor = true;
			this.button3.Click += new System.EventHandler(this.button3_Click_1);
			// 
			// button4
			// 
			this.button4.Location = new System.Drawing.Point(336, 30);
			this.button4.Name = "button4";
			this.button4.Size = new System.Drawing.Size(90, 23);
			this.button4.TabIndex = 15;
			this.button4.Text = "Write";
			this.button4.UseVisualStyleBackColor = true;
			this.button4.Click += new System.EventHandler(this.button4_Click);
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(230, 100);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(120, 23);
			this.button1.TabIndex = 16;
			this.button1.Text = "Manufacturer reset";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new System.EventHandler(this.button1_Click_1);
			// 
			// button5
			// 
			this.button5.Location = new System.Drawing.Point(356, 100);
			this.button5.Name = "button5";
			this.button5.Size = new System.Drawing.Size(90, 23);
			this.button5.TabIndex = 17;
			this.button5.Text = "button5";
			this.button5.UseVisualStyleBackColor = true;
			this.button5.Click += new System.EventHandler(this.button5_Click);
			// 
			// button38
			// 
			this.button38.Location = new System.Drawing.Point(452, 100);
			this.button38.Name = "button38";
			this.button38.Size = new System.Drawing.Size(90, 23);
			this.button38.TabIndex = 18;
			this.button38.Text = "Send 51 07 79";
			this.button38.UseVisualStyleBackColor = true;
			this.button38.Click += new System.EventHandler(this.button38_Click);
			// 
			// button34
			// 
			this.button34.Location = new System.Drawing.Point(548, 100);
			this.button34.Name = "button34";
			this.button34.Size = new System.Drawing.Size(90, 23);
			this.button34.TabIndex = 19;
			this.button34.Text = "Framework";
			this.button34.UseVisualStyleBackColor = true;
			this.button34.Click += new System.EventHandler(this.button34_Click);
			// 
			// tabPage9
			// 
			this.tabPage9.Controls.Add(this.button9);
			this.tabPage9.Controls.Add(this.button10);
			this.tabPage9.Controls.Add(this.button11);
			this.tabPage9.Controls.Add(this.textBoxNowaDuration);
			this.tabPage9.Controls.Add(this.button16);
			this.tabPage9.Controls.Add(this.textBox_NOWA_max_n);
			this.tabPage9.Controls.Add(this.button17);
			this.tabPage9.Controls.Add(this.checkBoxRaw);
			this.tabPage9.Controls.Add(this.textBox_NOWA_n);
			this.tabPage9.Controls.Add(this.button18);
			this.tabPage9.Controls.Add(this.button19);
			this.tabPage9.Controls.Add(this.progressBar1);
			this.tabPage9.Location = new System.Drawing.Point(4, 22);
			this.tabPage9.Name = "tabPage9";
			this.tabPage9.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage9.Size = new System.Drawing.Size(868, 510);
			this.tabPage9.TabIndex = 8;
			this.tabPage9.Text = "NOWA";
			this.tabPage9.UseVisualStyleBackColor = true;
			// 
			// button9
			// 
			this.button9.Location = new System.Drawing.Point(6, 6);
			this.button9.Name = "button9";
			this.button9.Size = new System.Drawing.Size(90, 23);
			this.button9.TabIndex = 0;
			this.button9.Text = "Cmd 86h";
			this.button9.UseVisualStyleBackColor = true;
			this.button9.Click += new System.EventHandler(this.button9_Click);
			// 
			// button10
			// 
			this.button10.Location = new System.Drawing.Point(102, 6);
			this.button10.Name = "button10";
			this.button10.Size = new System.Drawing.Size(90, 23);
			this.button10.TabIndex = 1;
			this.button10.Text = "Cmd 82h";
			this.button10.UseVisualStyleBackColor = true;
			this.button10.Click += new System.EventHandler(this.button10_Click);
			// 
			// button11
			// 
			this.button11.Location = new System.Drawing.Point(198, 6);
			this.button11.Name = "button11";
			this.button11.Size = new System.Drawing.Size(90, 23);
			this.button11.TabIndex = 2;
			this.button11.Text = "Cmd 89h";
			this.button11.UseVisualStyleBackColor = true;
			this.button11.Click += new System.EventHandler(this.button11_Click);
			// 
			// textBoxNowaDuration
			// 
			this.textBoxNowaDuration.Location = new System.Drawing.Point(6, 38);
			this.textBoxNowaDuration.Name = "textBoxNowaDuration";
			this.textBoxNowaDuration.Size = new System.Drawing.Size(90, 20);
			this.textBoxNowaDuration.TabIndex = 3;
			this.textBoxNowaDuration.Text = "1";
			// 
			// button16
			// 
			this.button16.Location = new System.Drawing.Point(102, 36);
			this.button16.Name = "button16";
			this.button16.Size = new System.Drawing.Size(90, 23);
			this.button16.TabIndex = 4;
			this.button16.Text = "Write NOWA";
			this.button16.UseVisualStyleBackColor = true;
			this.button16.Click += new System.EventHandler(this.button16_Click);
			// 
			// textBox_NOWA_max_n
			// 
			this.textBox_NOWA_max_n.Location = new System.Drawing.Point(6, 66);
			this.textBox_NOWA_max_n.Name = "textBox_NOWA_max_n";
			this.textBox_NOWA_max_n.Size = new System.Drawing.Size(90, 20);
			this.textBox_NOWA_max_n.TabIndex = 5;
			this.textBox_NOWA_max_n.Text = "100";
			// 
			// button17
			// 
			this.button17.Location = new System.Drawing.Point(102, 64);
			this.button17.Name = "button17";
			this.button17.Size = new System.Drawing.Size(90, 23);
			this.button17.TabIndex = 6;
			this.button17.Text = "Set max n";
			this.button17.UseVisualStyleBackColor = true;
			this.button17.Click += new System.EventHandler(this.button17_Click);
			// 
			// checkBoxRaw
			// 
			this.checkBoxRaw.AutoSize = true;
			this.checkBoxRaw.Location = new System.Drawing.Point(198, 67);
			this.checkBoxRaw.Name = "checkBoxRaw";
			this.checkBoxRaw.Size = new System.Drawing.Size(40, 17);
			this.checkBoxRaw.TabIndex = 7;
			this.checkBoxRaw.Text = "Raw";
			this.checkBoxRaw.UseVisualStyleBackColor = true;
			// 
			// textBox_NOWA_n
			// 
			this.textBox_NOWA_n.Location = new System.Drawing.Point(6, 94);
			this.textBox_NOWA_n.Name = "textBox_NOWA_n";
			this.textBox_NOWA_n.Size = new System.Drawing.Size(90, 20);
			this.textBox_NOWA_n.TabIndex = 8;
			this.textBox_NOWA_n.Text = "0";
			// 
			// button18
			// 
			this.button18.Location = new System.Drawing.Point(102, 92);
			this.button18.Name = "button18";
			this.button18.Size = new System.Drawing.Size(90, 23);
			this.button18.TabIndex = 9;
			this.button18.Text = "Set n";
			this.button18.UseVisualStyleBackColor = true;
			this.button18.Click += new System.EventHandler(this.button18_Click);
			// 
			// button19
			// 
			this.button19.Location = new System.Drawing.Point(6, 120);
			this.button19.Name = "button19";
			this.button19.Size = new System.Drawing.Size(90, 23);
			this.button19.TabIndex = 10;
			this.button19.Text = "Start";
			this.button19.UseVisualStyleBackColor = true;
			this.button19.Click += new System.EventHandler(this.button19_Click);
			// 
			// progressBar1
			// 
			this.progressBar1.Location = new System.Drawing.Point(102, 120);
			this.progressBar1.Name = "progressBar1";
			this.progressBar1.Size = new System.Drawing.Size(300, 23);
			this.progressBar1.TabIndex = 11;
			// 
			// tabPage10
			// 
			this.tabPage10.Controls.Add(this.textBoxFab_n);
			this.tabPage10.Controls.Add(this.buttonRead_config_File);
			this.tabPage10.Controls.Add(this.buttonChangeFabID);
			this.tabPage10.Controls.Add(this.textBoxCRC_cont_n);
			this.tabPage10.Controls.Add(this.textBoxCRC_constants);
			this.tabPage10.Controls.Add(this.textBoxActCRC_constants);
			this.tabPage10.Controls.Add(this.buttonReadFlash);
			this.tabPage10.Controls.Add(this.buttonWriteFlash);
			this.tabPage10.Controls.Add(this.buttonWriteFlow);
			this.tabPage10.Controls.Add(this.buttonWriteTempFlash);
			this.tabPage10.Controls.Add(this.buttonWriteInfoParam);
			this.tabPage10.Controls.Add(this.textBoxMBUS_DEFAULT_BAUDRATE);
			this.tabPage10.Controls.Add(this.textBoxTWO_STOPS_ONLY);
			this.tabPage10.Controls.Add(this.textBoxTestResult);
			this.tabPage10.Controls.Add(this.textBoxCodeCRC);
			this.tabPage10.Controls.Add(this.textBoxInfoID);
			this.tabPage10.Controls.Add(this.textBoxDateTimePC);
			this.tabPage10.Controls.Add(this.textBoxHits);
			this.tabPage10.Controls.Add(this.textBoxGAIN_OFFSET);
			this.tabPage10.Controls.Add(this.textBoxGAIN_DEVIATION);
			this.tabPage10.Controls.Add(this.buttonHits);
			this.tabPage10.Controls.Add(this.buttonSetHits);
			this.tabPage10.Controls.Add(this.numericUpDown_yMonth);
			this.tabPage10.Controls.Add(this.numericUpDown_yDay);
			this.tabPage10.Controls.Add(this.numericUpDown_mDay);
			this.tabPage10.Controls.Add(this.checkBoxSaveSpecialDir);
			this.tabPage10.Controls.Add(this.textBoxManufacturer);
			this.tabPage10.Controls.Add(this.buttonManufacturer);
			this.tabPage10.Controls.Add(this.buttonSetManufacturer);
			this.tabPage10.Controls.Add(this.buttonFlash_reset);
			this.tabPage10.Location = new System.Drawing.Point(4, 22);
			this.tabPage10.Name = "tabPage10";
			this.tabPage10.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage10.Size = new System.Drawing.Size(868, 510);
			this.tabPage10.TabIndex = 9;
			this.tabPage10.Text = "Flash";
			this.tabPage10.UseVisualStyleBackColor = true;
			// 
			// textBoxFab_n
			// 
			this.textBoxFab_n.Location = new System.Drawing.Point(6, 8);
			this.textBoxFab_n.Name = "textBoxFab_n";
			this.textBoxFab_n.Size = new System.Drawing.Size(100, 20);
			this.textBoxFab_n.TabIndex = 0;
			// 
			// buttonRead_config_File
			// 
			this.buttonRead_config_File.Location = new System.Drawing.Point(112, 6);
			this.buttonRead_config_File.Name = "buttonRead_config_File";
			this.buttonRead_config_File.Size = new System.Drawing.Size(120, 23);
			this.buttonRead_config_File.TabIndex = 1;
			this.buttonRead_config_File.Text = "Read config file";
			this.buttonRead_config_File.UseVisualStyleBackColor = true;
			this.buttonRead_config_File.Click += new System.EventHandler(this.buttonRead_config_File_Click);
			// 
			// buttonChangeFabID
			// 
			this.buttonChangeFabID.Location = new System.Drawing.Point(238, 6);
			this.buttonChangeFabID.Name = "buttonChangeFabID";
			this.buttonChangeFabID.Size = new System.Drawing.Size(120, 23);
			this.buttonChangeFabID.TabIndex = 2;
			this.buttonChangeFabID.Text = "Change fab ID";
			this.buttonChangeFabID.UseVisualStyleBackColor = true;
			this.buttonChangeFabID.Click += new System.EventHandler(this.buttonChangeFabID_Click);
			// 
			// textBoxCRC_cont_n
			// 
			this.textBoxCRC_cont_n.Location = new System.Drawing.Point(6, 36);
			this.textBoxCRC_cont_n.Name = "textBoxCRC_cont_n";
			this.textBoxCRC_cont_n.Size = new System.Drawing.Size(100, 20);
			this.textBoxCRC_cont_n.TabIndex = 3;
			// 
			// textBoxCRC_constants
			// 
			this.textBoxCRC_constants.Location = new System.Drawing.Point(112, 36);
			this.textBoxCRC_constants.Name = "textBoxCRC_constants";
			this.textBoxCRC_constants.Size = new System.Drawing.Size(100, 20);
			this.textBoxCRC_constants.TabIndex = 4;
			// 
			// textBoxActCRC_constants
			// 
			this.textBoxActCRC_constants.Location = new System.Drawing.Point(218, 36);
			this.textBoxActCRC_constants.Name = "textBoxActCRC_constants";
			this.textBoxActCRC_constants.Size = new System.Drawing.Size(100, 20);
			this.textBoxActCRC_constants.TabIndex = 5;
			// 
			// buttonReadFlash
			// 
			this.buttonReadFlash.Location = new System.Drawing.Point(6, 64);
			this.buttonReadFlash.Name = "buttonReadFlash";
			this.buttonReadFlash.Size = new System.Drawing.Size(110, 23);
			this.buttonReadFlash.TabIndex = 6;
			this.buttonReadFlash.Text = "Read flash";
			this.buttonReadFlash.UseVisualStyleBackColor = true;
			this.buttonReadFlash.Click += new System.EventHandler(this.buttonReadFlash_Click);
			// 
			// buttonWriteFlash
			// 
			this.buttonWriteFlash.Location = new System.Drawing.Point(122, 64);
			this.buttonWriteFlash.Name = "buttonWriteFlash";
			this.buttonWriteFlash.Size = new System.Drawing.Size(110, 23);
			this.buttonWriteFlash.TabIndex = 7;
			this.buttonWriteFlash.Text = "Write flash";
			this.buttonWriteFlash.UseVisualStyleBackColor = true;
			this.buttonWriteFlash.Click += new System.EventHandler(this.buttonWriteFlash_Click);
			// 
			// buttonWriteFlow
			// 
			this.buttonWriteFlow.Location = new System.Drawing.Point(238, 64);
			this.buttonWriteFlow.Name = "buttonWriteFlow";
			this.buttonWriteFlow.Size = new System.Drawing.Size(110, 23);
			this.buttonWriteFlow.TabIndex = 8;
			this.buttonWriteFlow.Text = "Write flow";
			this.buttonWriteFlow.UseVisualStyleBackColor = true;
			this.buttonWriteFlow.Click += new System.EventHandler(this.buttonWriteFlow_Click);
			// 
			// buttonWriteTempFlash
			// 
			this.buttonWriteTempFlash.Location = new System.Drawing.Point(354, 64);
			this.buttonWriteTempFlash.Name = "buttonWriteTempFlash";
			this.buttonWriteTempFlash.Size = new System.Drawing.Size(110, 23);
			this.buttonWriteTempFlash.TabIndex = 9;
			this.buttonWriteTempFlash.Text = "Write temperature";
			this.buttonWriteTempFlash.UseVisualStyleBackColor = true;
			this.buttonWriteTempFlash.Click += new System.EventHandler(this.buttonWriteTempFlash_Click);
			// 
			// buttonWriteInfoParam
			// 
			this.buttonWriteInfoParam.Location = new System.Drawing.Point(470, 64);
			this.buttonWriteInfoParam.Name = "buttonWriteInfoParam";
			this.buttonWriteInfoParam.Size = new System.Drawing.Size(110, 23);
			this.buttonWriteInfoParam.TabIndex = 10;
			this.buttonWriteInfoParam.Text = "Write info";
			this.buttonWriteInfoParam.UseVisualStyleBackColor = true;
			this.buttonWriteInfoParam.Click += new System.EventHandler(this.buttonWriteInfoParam_Click);
			// 
			// textBoxMBUS_DEFAULT_BAUDRATE
			// 
			this.textBoxMBUS_DEFAULT_BAUDRATE.Location = new System.Drawing.Point(6, 96);
			this.textBoxMBUS_DEFAULT_BAUDRATE.Name = "textBoxMBUS_DEFAULT_BAUDRATE";
			this.textBoxMBUS_DEFAULT_BAUDRATE.Size = new System.Drawing.Size(100, 20);
			this.textBoxMBUS_DEFAULT_BAUDRATE.TabIndex = 11;
			// 
			// textBoxTWO_STOPS_ONLY
			// 
			this.textBoxTWO_STOPS_ONLY.Location = new System.Drawing.Point(112, 96);
			this.textBoxTWO_STOPS_ONLY.Name = "textBoxTWO_STOPS_ONLY";
			this.textBoxTWO_STOPS_ONLY.Size = new System.Drawing.Size(100, 20);
			this.textBoxTWO_STOPS_ONLY.TabIndex = 12;
			// 
			// textBoxTestResult
			// 
			this.textBoxTestResult.Location = new System.Drawing.Point(218, 96);
			this.textBoxTestResult.Name = "textBoxTestResult";
			this.textBoxTestResult.Size = new System.Drawing.Size(100, 20);
			this.textBoxTestResult.TabIndex = 13;
			this.textBoxTestResult.Text = "0";
			// 
			// textBoxCodeCRC
			// 
			this.textBoxCodeCRC.Location = new System.Drawing.Point(324, 96);
			this.textBoxCodeCRC.Name = "textBoxCodeCRC";
			this.textBoxCodeCRC.Size = new System.Drawing.Size(100, 20);
			this.textBoxCodeCRC.TabIndex = 14;
			// 
			// textBoxInfoID
			// 
			this.textBoxInfoID.Location = new System.Drawing.Point(430, 96);
			this.textBoxInfoID.Name = "textBoxInfoID";
			this.textBoxInfoID.Size = new System.Drawing.Size(100, 20);
			this.textBoxInfoID.TabIndex = 15;
			// 
			// textBoxDateTimePC
			// 
			this.textBoxDateTimePC.Location = new System.Drawing.Point(536, 96);
			this.textBoxDateTimePC.Name = "textBoxDateTimePC";
			this.textBoxDateTimePC.Size = new System.Drawing.Size(100, 20);
			this.textBoxDateTimePC.TabIndex = 16;
			// 
			// textBoxHits
			// 
			this.textBoxHits.Location = new System.Drawing.Point(6, 124);
			this.textBoxHits.Name = "textBoxHits";
			this.textBoxHits.Size = new System.Drawing.Size(60, 20);
			this.textBoxHits.TabIndex = 17;
			// 
			// textBoxGAIN_OFFSET
			// 
			this.textBoxGAIN_OFFSET.Location = new System.Drawing.Point(72, 124);
			this.textBoxGAIN_OFFSET.Name = "textBoxGAIN_OFFSET";
			this.textBoxGAIN_OFFSET.Size = new System.Drawing.Size(60, 20);
			this.textBoxGAIN_OFFSET.TabIndex = 18;
			// 
			// textBoxGAIN_DEVIATION
			// 
			this.textBoxGAIN_DEVIATION.Location = new System.Drawing.Point(138, 124);
			this.textBoxGAIN_DEVIATION.Name = "textBoxGAIN_DEVIATION";
			this.textBoxGAIN_DEVIATION.Size = new System.Drawing.Size(60, 20);
			this.textBoxGAIN_DEVIATION.TabIndex = 19;
			// 
			// buttonHits
			// 
			this.buttonHits.Location = new System.Drawing.Point(204, 122);
			this.buttonHits.Name = "buttonHits";
			this.buttonHits.Size = new System.Drawing.Size(90, 23);
			this.buttonHits.TabIndex = 20;
			this.buttonHits.Text = "Read hits";
			this.buttonHits.UseVisualStyleBackColor = true;
			this.buttonHits.Click += new System.EventHandler(this.buttonHits_Click);
			// 
			// buttonSetHits
			// 
			this.buttonSetHits.Location = new System.Drawing.Point(300, 122);
			this.buttonSetHits.Name = "buttonSetHits";
			this.buttonSetHits.Size = new System.Drawing.Size(90, 23);
			this.buttonSetHits.TabIndex = 21;
			this.buttonSetHits.Text = "Set hits";
			this.buttonSetHits.UseVisualStyleBackColor = true;
			this.buttonSetHits.Click += new System.EventHandler(this.buttonSetHits_Click);
			// 
			// numericUpDown_yMonth
			// 
			this.numericUpDown_yMonth.Location = new System.Drawing.Point(6, 152);
			this.numericUpDown_yMonth.Maximum = new decimal(new int[] {
			12,
			0,
			0,
			0});
			this.numericUpDown_yMonth.Minimum = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.numericUpDown_yMonth.Name = "numericUpDown_yMonth";
			this.numericUpDown_yMonth.Size = new System.Drawing.Size(60, 20);
			this.numericUpDown_yMonth.TabIndex = 22;
			this.numericUpDown_yMonth.Value = new decimal(new int[] {
			1,
			0,
			0,
			0});
			// 
			// numericUpDown_yDay
			// 
			this.numericUpDown_yDay.Location = new System.Drawing.Point(72, 152);
			this.numericUpDown_yDay.Maximum = new decimal(new int[] {
			31,
			0,
			0,
			0});
			this.numericUpDown_yDay.Minimum = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.numericUpDown_yDay.Name = "numericUpDown_yDay";
			this.numericUpDown_yDay.Size = new System.Drawing.Size(60, 20);
			this.numericUpDown_yDay.TabIndex = 23;
			this.numericUpDown_yDay.Value = new decimal(new int[] {
			1,
			0,
			0,
			0});
			// 
			// numericUpDown_mDay
			// 
			this.numericUpDown_mDay.Location = new System.Drawing.Point(138, 152);
			this.numericUpDown_mDay.Maximum = new decimal(new int[] {
			31,
			0,
			0,
			0});
			this.numericUpDown_mDay.Minimum = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.numericUpDown_mDay.Name = "numericUpDown_mDay";
			this.numericUpDown_mDay.Size = new System.Drawing.Size(60, 20);
			this.numericUpDown_mDay.TabIndex = 24;
			this.numericUpDown_mDay.Value = new decimal(new int[] {
			1,
			0,
			0,
			0});
			// 
			// checkBoxSaveSpecialDir
			// 
			this.checkBoxSaveSpecialDir.AutoSize = true;
			this.checkBoxSaveSpecialDir.Location = new System.Drawing.Point(204, 154);
			this.checkBoxSaveSpecialDir.Name = "checkBoxSaveSpecialDir";
			this.checkBoxSaveSpecialDir.Size = new System.Drawing.Size(93, 17);
			this.checkBoxSaveSpecialDir.TabIndex = 25;
			this.checkBoxSaveSpecialDir.Text = "Save to folder";
			this.checkBoxSaveSpecialDir.UseVisualStyleBackColor = true;
			// 
			// textBoxManufacturer
			// 
			this.textBoxManufacturer.Location = new System.Drawing.Point(6, 180);
			this.textBoxManufacturer.Name = "textBoxManufacturer";
			this.textBoxManufacturer.Size = new System.Drawing.Size(60, 20);
			this.textBoxManufacturer.TabIndex = 26;
			// 
			// buttonManufacturer
			// 
			this.buttonManufacturer.Location = new System.Drawing.Point(72, 178);
			this.buttonManufacturer.Name = "buttonManufacturer";
			this.buttonManufacturer.Size = new System.Drawing.Size(90, 23);
			this.buttonManufacturer.TabIndex = 27;
			this.buttonManufacturer.Text = "Read manuf.";
			this.buttonManufacturer.UseVisualStyleBackColor = true;
			this.buttonManufacturer.Click += new System.EventHandler(this.buttonManufacturer_Click);
			// 
			// buttonSetManufacturer
			// 
			this.buttonSetManufacturer.Location = new System.Drawing.Point(168, 178);
			this.buttonSetManufacturer.Name = "buttonSetManufacturer";
			this.buttonSetManufacturer.Size = new System.Drawing.Size(90, 23);
			this.buttonSetManufacturer.TabIndex = 28;
			this.buttonSetManufacturer.Text = "Set manuf.";
			this.buttonSetManufacturer.UseVisualStyleBackColor = true;
			this.buttonSetManufacturer.Click += new System.EventHandler(this.buttonSetManufacturer_Click);
			// 
			// buttonFlash_reset
			// 
			this.buttonFlash_reset.Location = new System.Drawing.Point(264, 178);
			this.buttonFlash_reset.Name = "buttonFlash_reset";
			this.buttonFlash_reset.Size = new System.Drawing.Size(90, 23);
			this.buttonFlash_reset.TabIndex = 29;
			this.buttonFlash_reset.Text = "Flash reset";
			this.buttonFlash_reset.UseVisualStyleBackColor = true;
			this.buttonFlash_reset.Click += new System.EventHandler(this.buttonFlash_reset_Click);
			// 
			// tabPage4
			// 
			this.tabPage4.Controls.Add(this.buttonStart);
			this.tabPage4.Controls.Add(this.buttonStop);
			this.tabPage4.Controls.Add(this.buttonDate);
			this.tabPage4.Controls.Add(this.textBoxData_Laikas);
			this.tabPage4.Controls.Add(this.textBoxT1);
			this.tabPage4.Controls.Add(this.textBoxT2);
			this.tabPage4.Controls.Add(this.textBoxCicle);
			this.tabPage4.Controls.Add(this.textBoxCicleSk);
			this.tabPage4.Controls.Add(this.checkBoxShortTimer);
			this.tabPage4.Controls.Add(this.checkBoxMessageBoxOff);
			this.tabPage4.Controls.Add(this.checkBoxUartTimeout);
			this.tabPage4.Controls.Add(this.checkBoxSetTime);
			this.tabPage4.Controls.Add(this.checkBoxCredits2);
			this.tabPage4.Controls.Add(this.buttonUart);
			this.tabPage4.Controls.Add(this.textBoxMbusCredit2);
			this.tabPage4.Controls.Add(this.textBoxOpticCredit2);
			this.tabPage4.Controls.Add(this.textBoxAmic);
			this.tabPage4.Controls.Add(this.textBoxPanic);
			this.tabPage4.Controls.Add(this.textBoxSetAmic);
			this.tabPage4.Controls.Add(this.checkBoxAmic);
			this.tabPage4.Controls.Add(this.buttonAmic);
			this.tabPage4.Controls.Add(this.panel16);
			this.tabPage4.Controls.Add(this.label61);
			this.tabPage4.Controls.Add(this.textBoxArchive);
			this.tabPage4.Controls.Add(this.buttonArchiveReadDate);
			this.tabPage4.Controls.Add(this.button36);
			this.tabPage4.Controls.Add(this.checkBox7);
			this.tabPage4.Controls.Add(this.dataGridView2);
			this.tabPage4.Controls.Add(this.comboBoxTariff);
			this.tabPage4.Controls.Add(this.button33);
			this.tabPage4.Controls.Add(this.buttonLoadDG2);
			this.tabPage4.Controls.Add(this.buttonStartDatagrid);
			this.tabPage4.Controls.Add(this.buttonStopDataGrid);
			this.tabPage4.Controls.Add(this.buttonEnable);
			this.tabPage4.Controls.Add(this.textBoxRowsNr);
			this.tabPage4.Controls.Add(this.checkBoxContinues);
			this.tabPage4.Controls.Add(this.checkBoxMsgBox);
			this.tabPage4.Controls.Add(this.checkBoxErrStop);
			this.tabPage4.Location = new System.Drawing.Point(4, 22);
			this.tabPage4.Name = "tabPage4";
			this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage4.Size = new System.Drawing.Size(868, 510);
			this.tabPage4.TabIndex = 10;
			this.tabPage4.Text = "Tests";
			this.tabPage4.UseVisualStyleBackColor = true;
			// 
			// buttonStart
			// 
			this.buttonStart.Location = new System.Drawing.Point(6, 6);
			this.buttonStart.Name = "buttonStart";
			this.buttonStart.Size = new System.Drawing.Size(80, 23);
			this.buttonStart.TabIndex = 0;
			this.buttonStart.Text = "Start";
			this.buttonStart.UseVisualStyleBackColor = true;
			this.buttonStart.Click += new System.EventHandler(this.buttonStart_Click);
			// 
			// buttonStop
			// 
			this.buttonStop.Enabled = false;
			this.buttonStop.Location = new System.Drawing.Point(92, 6);
			this.buttonStop.Name = "buttonStop";
			this.buttonStop.Size = new System.Drawing.Size(80, 23);
			this.buttonStop.TabIndex = 1;
			this.buttonStop.Text = "Stop";
			this.buttonStop.UseVisualStyleBackColor = true;
			this.buttonStop.Click += new System.EventHandler(this.buttonStop_Click);
			// 
			// buttonDate
			// 
			this.buttonDate.Location = new System.Drawing.Point(178, 6);
			this.buttonDate.Name = "buttonDate";
			this.buttonDate.Size = new System.Drawing.Size(80, 23);
			this.buttonDate.TabIndex = 2;
			this.buttonDate.Text = "Read date";
			this.buttonDate.UseVisualStyleBackColor = true;
			this.buttonDate.Click += new System.EventHandler(this.buttonDate_Click);
			// 
			// textBoxData_Laikas
			// 
			this.textBoxData_Laikas.Location = new System.Drawing.Point(264, 8);
			this.textBoxData_Laikas.Name = "textBoxData_Laikas";
			this.textBoxData_Laikas.Size = new System.Drawing.Size(110, 20);
			this.textBoxData_Laikas.TabIndex = 3;
			this.textBoxData_Laikas.TextChanged += new System.EventHandler(this.textBoxData_Laikas_TextChanged);
			// 
			// textBoxT1
			// 
			this.textBoxT1.Location = new System.Drawing.Point(6, 36);
			this.textBoxT1.Name = "textBoxT1";
			this.textBoxT1.Size = new System.Drawing.Size(60, 20);
			this.textBoxT1.TabIndex = 4;
			this.textBoxT1.Text = "60";
			// 
			// textBoxT2
			// 
			this.textBoxT2.Location = new System.Drawing.Point(72, 36);
			this.textBoxT2.Name = "textBoxT2";
			this.textBoxT2.Size = new System.Drawing.Size(60, 20);
			this.textBoxT2.TabIndex = 5;
			this.textBoxT2.Text = "1000";
			this.textBoxT2.TextChanged += new System.EventHandler(this.textBoxT2_TextChanged);
			// 
			// textBoxCicle
			// 
			this.textBoxCicle.Location = new System.Drawing.Point(138, 36);
			this.textBoxCicle.Name = "textBoxCicle";
			this.textBoxCicle.Size = new System.Drawing.Size(60, 20);
			this.textBoxCicle.TabIndex = 6;
			this.textBoxCicle.Text = "0";
			// 
			// textBoxCicleSk
			// 
			this.textBoxCicleSk.Location = new System.Drawing.Point(204, 36);
			this.textBoxCicleSk.Name = "textBoxCicleSk";
			this.textBoxCicleSk.Size = new System.Drawing.Size(60, 20);
			this.textBoxCicleSk.TabIndex = 7;
			this.textBoxCicleSk.Text = "0";
			// 
			// checkBoxShortTimer
			// 
			this.checkBoxShortTimer.AutoSize = true;
			this.checkBoxShortTimer.Location = new System.Drawing.Point(6, 64);
			this.checkBoxShortTimer.Name = "checkBoxShortTimer";
			this.checkBoxShortTimer.Size = new System.Drawing.Size(78, 17);
			this.checkBoxShortTimer.TabIndex = 8;
			this.checkBoxShortTimer.Text = "Short timer";
			this.checkBoxShortTimer.UseVisualStyleBackColor = true;
			// 
			// checkBoxMessageBoxOff
			// 
			this.checkBoxMessageBoxOff.AutoSize = true;
			this.checkBoxMessageBoxOff.Location = new System.Drawing.Point(126, 64);
			this.checkBoxMessageBoxOff.Name = "checkBoxMessageBoxOff";
			this.checkBoxMessageBoxOff.Size = new System.Drawing.Size(100, 17);
			this.checkBoxMessageBoxOff.TabIndex = 9;
			this.checkBoxMessageBoxOff.Text = "No message box";
			this.checkBoxMessageBoxOff.UseVisualStyleBackColor = true;
			// 
			// checkBoxUartTimeout
			// 
			this.checkBoxUartTimeout.AutoSize = true;
			this.checkBoxUartTimeout.Location = new System.Drawing.Point(246, 64);
			this.checkBoxUartTimeout.Name = "checkBoxUartTimeout";
			this.checkBoxUartTimeout.Size = new System.Drawing.Size(86, 17);
			this.checkBoxUartTimeout.TabIndex = 10;
			this.checkBoxUartTimeout.Text = "UART timeout";
			this.checkBoxUartTimeout.UseVisualStyleBackColor = true;
			// 
			// checkBoxSetTime
			// 
			this.checkBoxSetTime.AutoSize = true;
			this.checkBoxSetTime.Location = new System.Drawing.Point(366, 64);
			this.checkBoxSetTime.Name = "checkBoxSetTime";
			this.checkBoxSetTime.Size = new System.Drawing.Size(62, 17);
			this.checkBoxSetTime.TabIndex = 11;
			this.checkBoxSetTime.Text = "Set time";
			this.checkBoxSetTime.UseVisualStyleBackColor = true;
			// 
			// checkBoxCredits2
			// 
			this.checkBoxCredits2.AutoSize = true;
			this.checkBoxCredits2.Location = new System.Drawing.Point(486, 64);
			this.checkBoxCredits2.Name = "checkBoxCredits2";
			this.checkBoxCredits2.Size = new System.Drawing.Size(58, 17);
			this.checkBoxCredits2.TabIndex = 12;
			this.checkBoxCredits2.Text = "Credits";
			this.checkBoxCredits2.UseVisualStyleBackColor = true;
			// 
			// buttonUart
			// 
			this.buttonUart.Location = new System.Drawing.Point(6, 88);
			this.buttonUart.Name = "buttonUart";
			this.buttonUart.Size = new System.Drawing.Size(80, 23);
			this.buttonUart.TabIndex = 13;
			this.buttonUart.Text = "UART";
			this.buttonUart.UseVisualStyleBackColor = true;
			this.buttonUart.Click += new System.EventHandler(this.buttonUart_Click);
			// 
			// textBoxMbusCredit2
			// 
			this.textBoxMbusCredit2.Location = new System.Drawing.Point(92, 90);
			this.textBoxMbusCredit2.Name = "textBoxMbusCredit2";
			this.textBoxMbusCredit2.Size = new System.Drawing.Size(60, 20);
			this.textBoxMbusCredit2.TabIndex = 14;
			// 
			// textBoxOpticCredit2
			// 
			this.textBoxOpticCredit2.Location = new System.Drawing.Point(158, 90);
			this.textBoxOpticCredit2.Name = "textBoxOpticCredit2";
			this.textBoxOpticCredit2.Size = new System.Drawing.Size(60, 20);
			this.textBoxOpticCredit2.TabIndex = 15;
			// 
			// textBoxAmic
			// 
			this.textBoxAmic.Location = new System.Drawing.Point(224, 90);
			this.textBoxAmic.Name = "textBoxAmic";
			this.textBoxAmic.Size = new System.Drawing.Size(60, 20);
			this.textBoxAmic.TabIndex = 16;
			// 
			// textBoxPanic
			// 
			this.textBoxPanic.Location = new System.Drawing.Point(290, 90);
			this.textBoxPanic.Name = "textBoxPanic";
			this.textBoxPanic.Size = new System.Drawing.Size(60, 20);
			this.textBoxPanic.TabIndex = 17;
			// 
			// textBoxSetAmic
			// 
			this.textBoxSetAmic.Location = new System.Drawing.Point(6, 118);
			this.textBoxSetAmic.Name = "textBoxSetAmic";
			this.textBoxSetAmic.Size = new System.Drawing.Size(60, 20);
			this.textBoxSetAmic.TabIndex = 18;
			// 
			// checkBoxAmic
			// 
			this.checkBoxAmic.AutoSize = true;
			this.checkBoxAmic.Location = new System.Drawing.Point(72, 120);
			this.checkBoxAmic.Name = "checkBoxAmic";
			this.checkBoxAmic.Size = new System.Drawing.Size(65, 17);
			this.checkBoxAmic.TabIndex = 19;
			this.checkBoxAmic.Text = "Set AMIC";
			this.checkBoxAmic.UseVisualStyleBackColor = true;
			// 
			// buttonAmic
			// 
			this.buttonAmic.Location = new System.Drawing.Point(152, 116);
			this.buttonAmic.Name = "buttonAmic";
			this.buttonAmic.Size = new System.Drawing.Size(80, 23);
			this.buttonAmic.TabIndex = 20;
			this.buttonAmic.Text = "AMIC";
			this.buttonAmic.UseVisualStyleBackColor = true;
			this.buttonAmic.Click += new System.EventHandler(this.buttonAmic_Click);
			// 
			// panel16
			// 
			this.panel16.Location = new System.Drawing.Point(6, 146);
			this.panel16.Name = "panel16";
			this.panel16.Size = new System.Drawing.Size(380, 30);
			this.panel16.TabIndex = 21;
			this.panel16.Visible = false;
			// 
			// label61
			// 
			this.label61.AutoSize = true;
			this.label61.Location = new System.Drawing.Point(6, 185);
			this.label61.Name = "label61";
			this.label61.Size = new System.Drawing.Size(66, 13);
			this.label61.TabIndex = 22;
			this.label61.Text = "Archive date";
			this.label61.Visible = false;
			// 
			// textBoxArchive
			// 
			this.textBoxArchive.Location = new System.Drawing.Point(92, 182);
			this.textBoxArchive.Name = "textBoxArchive";
			this.textBoxArchive.Size = new System.Drawing.Size(110, 20);
			this.textBoxArchive.TabIndex = 23;
			this.textBoxArchive.Visible = false;
			// 
			// buttonArchiveReadDate
			// 
			this.buttonArchiveReadDate.Location = new System.Drawing.Point(208, 180);
			this.buttonArchiveReadDate.Name = "buttonArchiveReadDate";
			this.buttonArchiveReadDate.Size = new System.Drawing.Size(100, 23);
			this.buttonArchiveReadDate.TabIndex = 24;
			this.buttonArchiveReadDate.Text = "Archive date";
			this.buttonArchiveReadDate.UseVisualStyleBackColor = true;
			this.buttonArchiveReadDate.Visible = false;
			this.buttonArchiveReadDate.Click += new System.EventHandler(this.buttonArchiveReadDate_Click);
			// 
			// button36
			// 
			this.button36.Location = new System.Drawing.Point(6, 210);
			this.button36.Name = "button36";
			this.button36.Size = new System.Drawing.Size(80, 23);
			this.button36.TabIndex = 25;
			this.button36.Text = "TOF log";
			this.button36.UseVisualStyleBackColor = true;
			this.button36.Click += new System.EventHandler(this.button36_Click);
			// 
			// checkBox7
			// 
			this.checkBox7.AutoSize = true;
			this.checkBox7.Location = new System.Drawing.Point(92, 214);
			this.checkBox7.Name = "checkBox7";
			this.checkBox7.Size = new System.Drawing.Size(60, 17);
			this.checkBox7.TabIndex = 26;
			this.checkBox7.Text = "Logging";
			this.checkBox7.UseVisualStyleBackColor = true;
			// 
			// dataGridView2
			// 
			this.dataGridView2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridView2.Location = new System.Drawing.Point(6, 240);
			this.dataGridView2.Name = "dataGridView2";
			this.dataGridView2.Size = new System.Drawing.Size(856, 264);
			this.dataGridView2.TabIndex = 27;
			// 
			// comboBoxTariff
			// 
			this.comboBoxTariff.FormattingEnabled = true;
			this.comboBoxTariff.Location = new System.Drawing.Point(400, 8);
			this.comboBoxTariff.Name = "comboBoxTariff";
			this.comboBoxTariff.Size = new System.Drawing.Size(150, 21);
			this.comboBoxTariff.TabIndex = 28;
			// 
			// button33
			// 
			this.button33.Location = new System.Drawing.Point(556, 6);
			this.button33.Name = "button33";
			this.button33.Size = new System.Drawing.Size(100, 23);
			this.button33.TabIndex = 29;
			this.button33.Text = "Open workbook";
			this.button33.UseVisualStyleBackColor = true;
			this.button33.Click += new System.EventHandler(this.button33_Click);
			// 
			// buttonLoadDG2
			// 
			this.buttonLoadDG2.Location = new System.Drawing.Point(662, 6);
			this.buttonLoadDG2.Name = "buttonLoadDG2";
			this.buttonLoadDG2.Size = new System.Drawing.Size(100, 23);
			this.buttonLoadDG2.TabIndex = 30;
			this.buttonLoadDG2.Text = "Load";
			this.buttonLoadDG2.UseVisualStyleBackColor = true;
			this.buttonLoadDG2.Click += new System.EventHandler(this.buttonLoadDG2_Click);
			// 
			// buttonStartDatagrid
			// 
			this.buttonStartDatagrid.Location = new System.Drawing.Point(400, 34);
			this.buttonStartDatagrid.Name = "buttonStartDatagrid";
			this.buttonStartDatagrid.Size = new System.Drawing.Size(80, 23);
			this.buttonStartDatagrid.TabIndex = 31;
			this.buttonStartDatagrid.Text = "Start";
			this.buttonStartDatagrid.UseVisualStyleBackColor = true;
			this.buttonStartDatagrid.Click += new System.EventHandler(this.buttonStartDatagrid_Click);
			// 
			// buttonStopDataGrid
			// 
			this.buttonStopDataGrid.Location = new System.Drawing.Point(486, 34);
			this.buttonStopDataGrid.Name = "buttonStopDataGrid";
			this.buttonStopDataGrid.Size = new System.Drawing.Size(80, 23);
			this.buttonStopDataGrid.TabIndex = 32;
			this.buttonStopDataGrid.Text = "Stop";
			this.buttonStopDataGrid.UseVisualStyleBackColor = true;
			this.buttonStopDataGrid.Click += new System.EventHandler(this.buttonStopDataGrid_Click);
			// 
			// buttonEnable
			// 
			this.buttonEnable.Location = new System.Drawing.Point(572, 34);
			this.buttonEnable.Name = "buttonEnable";
			this.buttonEnable.Size = new System.Drawing.Size(80, 23);
			this.buttonEnable.TabIndex = 33;
			this.buttonEnable.Text = "Enable";
			this.buttonEnable.UseVisualStyleBackColor = true;
			this.buttonEnable.Click += new System.EventHandler(this.buttonEnable_Click);
			// 
			// textBoxRowsNr
			// 
			this.textBoxRowsNr.Location = new System.Drawing.Point(400, 92);
			this.textBoxRowsNr.Name = "textBoxRowsNr";
			this.textBoxRowsNr.Size = new System.Drawing.Size(60, 20);
			this.textBoxRowsNr.TabIndex = 34;
			this.textBoxRowsNr.Text = "0";
			// 
			// checkBoxContinues
			// 
			this.checkBoxContinues.AutoSize = true;
			this.checkBoxContinues.Location = new System.Drawing.Point(466, 94);
			this.checkBoxContinues.Name = "checkBoxContinues";
			this.checkBoxContinues.Size = new System.Drawing.Size(65, 17);
			this.checkBoxContinues.TabIndex = 35;
			this.checkBoxContinues.Text = "Continue";
			this.checkBoxContinues.UseVisualStyleBackColor = true;
			// 
			// checkBoxMsgBox
			// 
			this.checkBoxMsgBox.AutoSize = true;
			this.checkBoxMsgBox.Location = new System.Drawing.Point(550, 94);
			this.checkBoxMsgBox.Name = "checkBoxMsgBox";
			this.checkBoxMsgBox.Size = new System.Drawing.Size(85, 17);
			this.checkBoxMsgBox.TabIndex = 36;
			this.checkBoxMsgBox.Text = "Message box";
			this.checkBoxMsgBox.UseVisualStyleBackColor = true;
			// 
			// checkBoxErrStop
			// 
			this.checkBoxErrStop.AutoSize = true;
			this.checkBoxErrStop.Location = new System.Drawing.Point(650, 94);
			this.checkBoxErrStop.Name = "checkBoxErrStop";
			this.checkBoxErrStop.Size = new System.Drawing.Size(89, 17);
			this.checkBoxErrStop.TabIndex = 37;
			this.checkBoxErrStop.Text = "Stop on error";
			this.checkBoxErrStop.UseVisualStyleBackColor = true;
			// 
			// statusStrip1
			// 
			this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolStripStatusLabel1,
			this.toolStripStatusLabel2});
			this.statusStrip1.Location = new System.Drawing.Point(0, 628);
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.Size = new System.Drawing.Size(900, 22);
			this.statusStrip1.TabIndex = 26;
			this.statusStrip1.Text = "statusStrip1";
			// 
			// toolStripStatusLabel1
			// 
			this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
			this.toolStripStatusLabel1.Size = new System.Drawing.Size(0, 17);
			// 
			// toolStripStatusLabel2
			// 
			this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
			this.toolStripStatusLabel2.Size = new System.Drawing.Size(0, 17);
			// 
			// timer1
			// 
			this.timer1.Interval = 1000;
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// timerDate
			// 
			this.timerDate.Interval = 1000;
			this.timerDate.Tick += new System.EventHandler(this.timerDate_Tick);
			// 
			// timerNOWA
			// 
			this.timerNOWA.Interval = 1000;
			this.timerNOWA.Tick += new System.EventHandler(this.timerNOWA_Tick);
			// 
			// timerTariff
			// 
			this.timerTariff.Interval = 1000;
			this.timerTariff.Tick += new System.EventHandler(this.timerTariff_Tick);
			// 
			// Form1
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(900, 650);
			this.Controls.Add(this.label_20);
			this.Controls.Add(this.serialPort);
			this.Controls.Add(this.label_21);
			this.Controls.Add(this.serialBaudrate);
			this.Controls.Add(this.buttonOpenPort);
			this.Controls.Add(this.label_22);
			this.Controls.Add(this.textNetAddr);
			this.Controls.Add(this.label_24);
			this.Controls.Add(this.textDeviceId);
			this.Controls.Add(this.label82);
			this.Controls.Add(this.mediumBox);
			this.Controls.Add(this.label80);
			this.Controls.Add(this.textRemoteRadio);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.textFabNumber);
			this.Controls.Add(this.label73);
			this.Controls.Add(this.comboBox_Langue);
			this.Controls.Add(this.buttonRead);
			this.Controls.Add(this.button6);
			this.Controls.Add(this.buttonDefaultBaudrate);
			this.Controls.Add(this.checkBoxDeviceCheck);
			this.Controls.Add(this.button7);
			this.Controls.Add(this.label_23);
			this.Controls.Add(this.comboArchive);
			this.Controls.Add(this.buttonXML);
			this.Controls.Add(this.tabControl1);
			this.Controls.Add(this.statusStrip1);
			this.Name = "Form1";
			this.Text = "quadavel";
			this.Load += new System.EventHandler(this.Form1_Load);
			this.tabControl1.ResumeLayout(false);
			this.tabPage_01.ResumeLayout(false);
			this.tabPage_01.PerformLayout();
			this.groupBox_06.ResumeLayout(false);
			this.groupBox_06.PerformLayout();
			this.groupBox_02.ResumeLayout(false);
			this.groupBox_02.PerformLayout();
			this.groupBox_01.ResumeLayout(false);
			this.groupBox_01.PerformLayout();
			this.panel23.ResumeLayout(false);
			this.panel23.PerformLayout();
			this.tabPage_02.ResumeLayout(false);
			this.groupBox_03.ResumeLayout(false);
			this.groupBox_03.PerformLayout();
			this.groupBox_04.ResumeLayout(false);
			this.groupBox_04.PerformLayout();
			this.groupBox_05.ResumeLayout(false);
			this.groupBox_05.PerformLayout();
			this.tabPage_03.ResumeLayout(false);
			this.tabPage_03.PerformLayout();
			this.groupBoxPIO1.ResumeLayout(false);
			this.groupBoxPIO1.PerformLayout();
			this.groupBoxPOUT1.ResumeLayout(false);
			this.groupBoxPOUT1.PerformLayout();
			this.groupBox14.ResumeLayout(false);
			this.groupBox14.PerformLayout();
			this.groupBoxPOUT2.ResumeLayout(false);
			this.groupBoxPOUT2.PerformLayout();
			this.groupBox24.ResumeLayout(false);
			this.groupBox24.PerformLayout();
			this.groupBox25.ResumeLayout(false);
			this.groupBox25.PerformLayout();
			this.groupBox26.ResumeLayout(false);
			this.groupBox26.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureCllock1_1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureCllock1_5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureCllock1_6)).EndInit();
			this.groupBox28.ResumeLayout(false);
			this.groupBox28.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureCllock2_1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureCllock2_2)).EndInit();
			this.groupBox15.ResumeLayout(false);
			this.groupBox15.PerformLayout();
			this.tabPage_04.ResumeLayout(false);
			this.tabPage_04.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
			this.tabPage_05.ResumeLayout(false);
			this.tabPage_05.PerformLayout();
			this.panelCheckBox.ResumeLayout(false);
			this.panelCheckBox.PerformLayout();
			this.groupBox16.ResumeLayout(false);
			this.groupBox16.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.panel3.ResumeLayout(false);
			this.panel3.PerformLayout();
			this.panel4.ResumeLayout(false);
			this.panel4.PerformLayout();
			this.panel5.ResumeLayout(false);
			this.panel5.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewCor)).EndInit();
			this.tabPage_06.ResumeLayout(false);
			this.tabPage_06.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView_Q)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView_Qt)).EndInit();
			this.tabPage7.ResumeLayout(false);
			this.tabPage7.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.tempDataGridView)).EndInit();
			this.tabPage8.ResumeLayout(false);
			this.tabPage8.PerformLayout();
			this.tabPage9.ResumeLayout(false);
			this.tabPage9.PerformLayout();
			this.tabPage10.ResumeLayout(false);
			this.tabPage10.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_yMonth)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_yDay)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_mDay)).EndInit();
			this.tabPage4.ResumeLayout(false);
			this.tabPage4.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).EndInit();
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Label label_20;
		/// <summary>
		/// A drop-down of port names, not a SerialPort object. Its list starts empty because no
		/// items are added here.
		/// </summary>
		private System.Windows.Forms.ComboBox serialPort;
		private System.Windows.Forms.Label label_21;
		/// <summary>
		/// Offers eight rates from 300 to 38400. Text is set to 2400 before
		/// serialBaudrate_SelectedIndexChanged is attached, so building the form does not run that
		/// handler.
		/// </summary>
		private System.Windows.Forms.ComboBox serialBaudrate;
		private System.Windows.Forms.Button buttonOpenPort;
		private System.Windows.Forms.Label label_22;
		/// <summary>
		/// Starts at 254. textNetAddr_TextChanged is attached after that default is set, so only
		/// later edits reach the handler.
		/// </summary>
		private System.Windows.Forms.TextBox textNetAddr;
		private System.Windows.Forms.Label label_24;
		private System.Windows.Forms.TextBox textDeviceId;
		private System.Windows.Forms.Label label82;
		/// <summary>
		/// Hidden, as is its label. It lists M-Bus, Remote and Coronis with M-Bus shown, and
		/// reports changes through TextChanged, which also fires when code sets Text.
		/// </summary>
		private System.Windows.Forms.ComboBox mediumBox;
		private System.Windows.Forms.Label label80;
		private System.Windows.Forms.TextBox textRemoteRadio;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.TextBox textFabNumber;
		private System.Windows.Forms.Label label73;
		/// <summary>
		/// A drop-down list with no items added here, so comboBox_Langue_SelectedIndexChanged can
		/// fire only after entries are added and one is selected.
		/// </summary>
		private System.Windows.Forms.ComboBox comboBox_Langue;
		/// <summary>
		/// The main Read button. Its Click goes to button3_Click, while the Testing tab's button3
		/// uses button3_Click_1, so the two buttons run different handlers.
		/// </summary>
		private System.Windows.Forms.Button buttonRead;
		/// <summary>
		/// The main Write button, wired to button6_Click. ReadConfiguration enables it after a
		/// complete configuration read succeeds.
		/// </summary>
		private System.Windows.Forms.Button button6;
		private System.Windows.Forms.Button buttonDefaultBaudrate;
		/// <summary>
		/// Hidden, like the Set baud, Import map, archive type and Export controls on the same row.
		/// </summary>
		private System.Windows.Forms.CheckBox checkBoxDeviceCheck;
		private System.Windows.Forms.Button button7;
		private System.Windows.Forms.Label label_23;
		/// <summary>
		/// A hidden drop-down list of six entries with Current values first and shown.
		/// </summary>
		private System.Windows.Forms.ComboBox comboArchive;
		private System.Windows.Forms.Button buttonXML;
		/// <summary>
		/// Holds the eleven pages in the order they are added. tabControl1_Selecting receives a
		/// cancellable event before another page is shown.
		/// </summary>
		private System.Windows.Forms.TabControl tabControl1;
		/// <summary>
		/// Each page is 868 by 510 pixels with a padding of 3 and is placed at the same offset
		/// inside tabControl1.
		/// </summary>
		private System.Windows.Forms.TabPage tabPage_01;
		private System.Windows.Forms.GroupBox groupBox_06;
		private System.Windows.Forms.Label label_01;
		private System.Windows.Forms.TextBox textActHeatingEn;
		private System.Windows.Forms.Label label_02;
		private System.Windows.Forms.TextBox textActCoolingEn;
		private System.Windows.Forms.Label label_03;
		private System.Windows.Forms.TextBox textActTariff1;
		private System.Windows.Forms.Label label_04;
		private System.Windows.Forms.TextBox textActTariff2;
		private System.Windows.Forms.Label label_05;
		private System.Windows.Forms.TextBox textActVolume;
		private System.Windows.Forms.Label label_06;
		private System.Windows.Forms.TextBox textActPulseIn1;
		private System.Windows.Forms.Label label_07;
		private System.Windows.Forms.TextBox textActPulseIn2;
		private System.Windows.Forms.Label label_09;
		private System.Windows.Forms.TextBox textActWorkingTime;
		private System.Windows.Forms.Label label_10;
		private System.Windows.Forms.TextBox textActErrorFreeTime;
		private System.Windows.Forms.Label label_11;
		private System.Windows.Forms.TextBox textActErrorDateTime;
		private System.Windows.Forms.Label label_12;
		private System.Windows.Forms.TextBox textActErrorCode;
		private System.Windows.Forms.Label label_15;
		private System.Windows.Forms.TextBox textActTemperature1;
		private System.Windows.Forms.Label label_16;
		private System.Windows.Forms.TextBox textActTemperature2;
		private System.Windows.Forms.Label label_17;
		private System.Windows.Forms.TextBox textActTempDiff;
		private System.Windows.Forms.Label label_18;
		private System.Windows.Forms.TextBox textActFlow;
		private System.Windows.Forms.Label label_19;
		private System.Windows.Forms.TextBox textActPower;
		/// <summary>
		/// One of thirty boxes, E1 to E30, laid out in three rows of ten, 54 pixels apart.
		/// AutoCheck is off on all of them, so a user's click leaves them unchanged and only code
		/// sets Checked.
		/// </summary>
		private System.Windows.Forms.CheckBox checkBoxP_1;
		private System.Windows.Forms.CheckBox checkBoxP_2;
		private System.Windows.Forms.CheckBox checkBoxP_3;
		private System.Windows.Forms.CheckBox checkBoxP_4;
		private System.Windows.Forms.CheckBox checkBoxP_5;
		private System.Windows.Forms.CheckBox checkBoxP_6;
		private System.Windows.Forms.CheckBox checkBoxP_7;
		private System.Windows.Forms.CheckBox checkBoxP_8;
		private System.Windows.Forms.CheckBox checkBoxP_9;
		private System.Windows.Forms.CheckBox checkBoxP_10;
		private System.Windows.Forms.CheckBox checkBoxP_11;
		private System.Windows.Forms.CheckBox checkBoxP_12;
		private System.Windows.Forms.CheckBox checkBoxP_13;
		private System.Windows.Forms.CheckBox checkBoxP_14;
		private System.Windows.Forms.CheckBox checkBoxP_15;
		private System.Windows.Forms.CheckBox checkBoxP_16;
		private System.Windows.Forms.CheckBox checkBoxP_17;
		private System.Windows.Forms.CheckBox checkBoxP_18;
		private System.Windows.Forms.CheckBox checkBoxP_19;
		private System.Windows.Forms.CheckBox checkBoxP_20;
		private System.Windows.Forms.CheckBox checkBoxP_21;
		private System.Windows.Forms.CheckBox checkBoxP_22;
		private System.Windows.Forms.CheckBox checkBoxP_23;
		private System.Windows.Forms.CheckBox checkBoxP_24;
		private System.Windows.Forms.CheckBox checkBoxP_25;
		private System.Windows.Forms.CheckBox checkBoxP_26;
		private System.Windows.Forms.CheckBox checkBoxP_27;
		private System.Windows.Forms.CheckBox checkBoxP_28;
		private System.Windows.Forms.CheckBox checkBoxP_29;
		private System.Windows.Forms.CheckBox checkBoxP_30;
		private System.Windows.Forms.GroupBox groupBox_02;
		private System.Windows.Forms.Label label_08;
		private System.Windows.Forms.TextBox textActDateTime;
		private System.Windows.Forms.Button buttonSetDateAndTime;
		private System.Windows.Forms.Button buttonNow;
		/// <summary>
		/// No handler is attached, so toggling it does nothing by itself. Its state matters only
		/// where code reads Checked.
		/// </summary>
		private System.Windows.Forms.CheckBox checkBoxWrDate;
		private System.Windows.Forms.Button buttonSet_Date;
		private System.Windows.Forms.Label label_13;
		private System.Windows.Forms.TextBox textActDeviceID;
		private System.Windows.Forms.Button buttonSetDeviceID;
		private System.Windows.Forms.Label label_14;
		private System.Windows.Forms.TextBox textActMBusAddr;
		private System.Windows.Forms.Button buttonSetBusAddress;
		private System.Windows.Forms.Button buttonResetOnTime;
		private System.Windows.Forms.Button buttonManufacturerReset;
		private System.Windows.Forms.GroupBox groupBox_01;
		private System.Windows.Forms.Button buttonMbusCredits;
		private System.Windows.Forms.TextBox textBoxOpticCreditsRead;
		private System.Windows.Forms.TextBox textBoxMbusCreditsRead;
		/// <summary>
		/// Hidden together with the Optic and M-Bus check boxes and the two write boxes beside it.
		/// Only the two credit read boxes and their button stay visible.
		/// </summary>
		private System.Windows.Forms.Label label67;
		private System.Windows.Forms.CheckBox checkBoxOptikCr;
		private System.Windows.Forms.TextBox textBoxOpticCreditsWrite;
		private System.Windows.Forms.CheckBox checkBoxMbusCr;
		private System.Windows.Forms.TextBox textBoxMbusCreditsWrite;
		/// <summary>
		/// Read header button wired to button35_Click. Eight small text boxes to its right run from
		/// address to signature.
		/// </summary>
		private System.Windows.Forms.Button button35;
		private System.Windows.Forms.TextBox textAddress;
		private System.Windows.Forms.TextBox textManf;
		private System.Windows.Forms.TextBox textMedium;
		private System.Windows.Forms.TextBox textID;
		private System.Windows.Forms.TextBox textVerss;
		private System.Windows.Forms.TextBox textAccess;
		private System.Windows.Forms.TextBox textStatus;
		private System.Windows.Forms.TextBox textSignature;
		/// <summary>
		/// Hidden with its text box.
		/// </summary>
		private System.Windows.Forms.Button buttonWatchdogTimes;
		private System.Windows.Forms.TextBox textBoxWatchdogTimes;
		private System.Windows.Forms.GroupBox groupBox12;
		private System.Windows.Forms.Panel panel18;
		private System.Windows.Forms.GroupBox groupBox8;
		/// <summary>
		/// A hidden strip of five text boxes below the Communication group.
		/// </summary>
		private System.Windows.Forms.Panel panel23;
		private System.Windows.Forms.TextBox textBoxDevID_n;
		private System.Windows.Forms.TextBox textBoxDateTimeDevice;
		private System.Windows.Forms.TextBox textBoxErrorCode2;
		private System.Windows.Forms.TextBox textBoxT1_F;
		private System.Windows.Forms.TextBox textBoxT2_R;
		private System.Windows.Forms.TabPage tabPage_02;
		private System.Windows.Forms.GroupBox groupBox_03;
		/// <summary>
		/// The first of twelve Standard menu boxes. The Special menu group has twenty-three and the
		/// Service menu group twenty-two, and none of them has a handler.
		/// </summary>
		private System.Windows.Forms.CheckBox checkBox1_1;
		private System.Windows.Forms.CheckBox checkBox1_2;
		private System.Windows.Forms.CheckBox checkBox1_3;
		private System.Windows.Forms.CheckBox checkBox1_4;
		private System.Windows.Forms.CheckBox checkBox1_5;
		private System.Windows.Forms.CheckBox checkBox1_6;
		private System.Windows.Forms.CheckBox checkBox1_7;
		private System.Windows.Forms.CheckBox checkBox1_8;
		private System.Windows.Forms.CheckBox checkBox1_9;
		private System.Windows.Forms.CheckBox checkBox1_10;
		private System.Windows.Forms.CheckBox checkBox1_11;
		private System.Windows.Forms.CheckBox checkBox1_12;
		private System.Windows.Forms.GroupBox groupBox_04;
		private System.Windows.Forms.CheckBox checkBox2_1;
		private System.Windows.Forms.CheckBox checkBox2_2;
		private System.Windows.Forms.CheckBox checkBox2_3;
		private System.Windows.Forms.CheckBox checkBox2_4;
		private System.Windows.Forms.CheckBox checkBox2_5;
		private System.Windows.Forms.CheckBox checkBox2_6;
		private System.Windows.Forms.CheckBox checkBox2_7;
		private System.Windows.Forms.CheckBox checkBox2_8;
		private System.Windows.Forms.CheckBox checkBox2_9;
		private System.Windows.Forms.CheckBox checkBox2_10;
		private System.Windows.Forms.CheckBox checkBox2_11;
		private System.Windows.Forms.CheckBox checkBox2_12;
		private System.Windows.Forms.CheckBox checkBox2_13;
		private System.Windows.Forms.CheckBox checkBox2_14;
		private System.Windows.Forms.CheckBox checkBox2_15;
		private System.Windows.Forms.CheckBox checkBox2_16;
		private System.Windows.Forms.CheckBox checkBox2_17;
		private System.Windows.Forms.CheckBox checkBox2_18;
		private System.Windows.Forms.CheckBox checkBox2_19;
		private System.Windows.Forms.CheckBox checkBox2_20;
		private System.Windows.Forms.CheckBox checkBox2_21;
		private System.Windows.Forms.CheckBox checkBox2_22;
		private System.Windows.Forms.CheckBox checkBox2_23;
		private System.Windows.Forms.GroupBox groupBox_05;
		private System.Windows.Forms.CheckBox checkBox3_1;
		private System.Windows.Forms.CheckBox checkBox3_2;
		private System.Windows.Forms.CheckBox checkBox3_3;
		private System.Windows.Forms.CheckBox checkBox3_4;
		private System.Windows.Forms.CheckBox checkBox3_5;
		private System.Windows.Forms.CheckBox checkBox3_6;
		private System.Windows.Forms.CheckBox checkBox3_7;
		private System.Windows.Forms.CheckBox checkBox3_8;
		private System.Windows.Forms.CheckBox checkBox3_9;
		private System.Windows.Forms.CheckBox checkBox3_10;
		private System.Windows.Forms.CheckBox checkBox3_11;
		private System.Windows.Forms.CheckBox checkBox3_12;
		private System.Windows.Forms.CheckBox checkBox3_13;
		private System.Windows.Forms.CheckBox checkBox3_14;
		private System.Windows.Forms.CheckBox checkBox3_15;
		private System.Windows.Forms.CheckBox checkBox3_16;
		private System.Windows.Forms.CheckBox checkBox3_17;
		private System.Windows.Forms.CheckBox checkBox3_18;
		private System.Windows.Forms.CheckBox checkBox3_19;
		private System.Windows.Forms.CheckBox checkBox3_20;
		private System.Windows.Forms.CheckBox checkBox3_21;
		private System.Windows.Forms.CheckBox checkBox3_22;
		private System.Windows.Forms.Button buttonSaveMeniuConfig;
		private System.Windows.Forms.Button buttonLoadMeniuConfig;
		/// <summary>
		/// The Write menu button, wired to button37_Click, sits below Save menu and Load menu.
		/// </summary>
		private System.Windows.Forms.Button button37;
		private System.Windows.Forms.TabPage tabPage_03;
		private System.Windows.Forms.GroupBox groupBoxPIO1;
		/// <summary>
		/// Input and Output of channel 1 sit directly in groupBoxPIO1, and the seven output kinds
		/// sit in the nested groupBoxPOUT1. They therefore form two separate radio groups, each
		/// with one checked button. All nine buttons share
		/// PulseCfgRadioButton1out_heating_CheckedChanged, which runs for the button being cleared
		/// as well as the one being set.
		/// </summary>
		private System.Windows.Forms.RadioButton PulseCfgRadioButton1in;
		private System.Windows.Forms.RadioButton PulseCfgRadioButton1out;
		private System.Windows.Forms.Label label41;
		private System.Windows.Forms.TextBox PulseValuetextBox1;
		private System.Windows.Forms.Label label42;
		/// <summary>
		/// The unit list of channel 1, with no items added here. ReadConfiguration sets its index
		/// only when it has items, and pio_vif1_Selected_Index_Changed turns the selection into
		/// nowa1_vif.
		/// </summary>
		private System.Windows.Forms.ComboBox pio_vif1;
		private System.Windows.Forms.GroupBox groupBoxPOUT1;
		/// <summary>
		/// Output kinds are added to groupBoxPOUT1 as heating, cooling, volume, L1, L2, tariff 1,
		/// tariff 2. ConfigurationRadios orders them heating, cooling, volume, tariff 1, tariff 2,
		/// L1, L2, and that array gives the code in bits 0 to 3 of PIO1_CFG, so L1 is 5.
		/// </summary>
		private System.Windows.Forms.RadioButton PulseCfgRadioButton1out_heating;
		private System.Windows.Forms.RadioButton PulseCfgRadioButton1out_cooling;
		private System.Windows.Forms.RadioButton PulseCfgRadioButton1out_volume;
		private System.Windows.Forms.RadioButton PulseCfgRadioButton1out_L1;
		private System.Windows.Forms.RadioButton PulseCfgRadioButton1out_L2;
		private System.Windows.Forms.RadioButton PulseCfgRadioButton1out_tarrif1;
		private System.Windows.Forms.RadioButton PulseCfgRadioButton1out_tarrif2;
		private System.Windows.Forms.GroupBox groupBox14;
		/// <summary>
		/// Channel 2 mirrors channel 1, with all nine of its buttons on
		/// PulseCfgRadioButton2out_heating_CheckedChanged.
		/// </summary>
		private System.Windows.Forms.RadioButton PulseCfgRadioButton2in;
		private System.Windows.Forms.RadioButton PulseCfgRadioButton2out;
		private System.Windows.Forms.Label label40;
		private System.Windows.Forms.TextBox PulseValuetextBox2;
		private System.Windows.Forms.Label label44;
		private System.Windows.Forms.ComboBox pio_vif2;
		private System.Windows.Forms.GroupBox groupBoxPOUT2;
		private System.Windows.Forms.RadioButton PulseCfgRadioButton2out_heating;
		private System.Windows.Forms.RadioButton PulseCfgRadioButton2out_cooling;
		private System.Windows.Forms.RadioButton PulseCfgRadioButton2out_volume;
		private System.Windows.Forms.RadioButton PulseCfgRadioButton2out_L1;
		private System.Windows.Forms.RadioButton PulseCfgRadioButton2out_L2;
		private System.Windows.Forms.RadioButton PulseCfgRadioButton2out_tarrif1;
		private System.Windows.Forms.RadioButton PulseCfgRadioButton2out_tarrif2;
		/// <summary>
		/// No handler is attached. ReadConfiguration sets Checked from TARIFF_EN and then calls
		/// radioButtonTariff_Click itself.
		/// </summary>
		private System.Windows.Forms.CheckBox checkBoxTarEn;
		private System.Windows.Forms.GroupBox groupBox24;
		private System.Windows.Forms.Label label99;
		/// <summary>
		/// A drop-down list of eight triggers. Index 5 is Time, the only case where
		/// ReadConfiguration and WriteConfiguration treat the threshold as a time window rather
		/// than a float. ReadConfiguration casts the stored byte to sbyte, so 0xFF becomes -1 and
		/// nothing is selected.
		/// </summary>
		private System.Windows.Forms.ComboBox comboBoxTriger1;
		private System.Windows.Forms.Label label136;
		/// <summary>
		/// Two sources, heating and cooling energy, with no handler. WriteConfiguration stores the
		/// selected index as TARIFF1_SRC.
		/// </summary>
		private System.Windows.Forms.ComboBox comboBoxTarSrc1;
		private System.Windows.Forms.Label label43;
		/// <summary>
		/// Starts at 0.001. When the trigger is not Time, WriteConfiguration passes this text to
		/// float.Parse, which throws on text that is not a number.
		/// </summary>
		private System.Windows.Forms.TextBox textBoxThreshold1;
		private System.Windows.Forms.GroupBox groupBox25;
		private System.Windows.Forms.Label label101;
		/// <summary>
		/// The same eight triggers as comboBoxTriger1, with its own handler,
		/// comboBoxTriger2_SelectedIndexChanged.
		/// </summary>
		private System.Windows.Forms.ComboBox comboBoxTriger2;
		private System.Windows.Forms.Label label135;
		private System.Windows.Forms.ComboBox comboBoxTarSrc2;
		private System.Windows.Forms.Label label45;
		private System.Windows.Forms.TextBox textBoxThreshold2;
		private System.Windows.Forms.GroupBox groupBox26;
		/// <summary>
		/// All six tariff 1 type buttons and both tariff 2 type buttons call
		/// radioButtonTar1_1_Click through Click. A user's click raises that event, but
		/// ReadConfiguration setting Checked does not. The stored type is the button's place in its
		/// ConfigurationRadios row plus one, so Type 3 writes 3.
		/// </summary>
		private System.Windows.Forms.RadioButton radioButtonTar1_1;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.RadioButton radioButtonTar1_2;
		private System.Windows.Forms.PictureBox pictureBox2;
		private System.Windows.Forms.RadioButton radioButtonTar1_3;
		private System.Windows.Forms.PictureBox pictureBox3;
		private System.Windows.Forms.RadioButton radioButtonTar1_4;
		private System.Windows.Forms.PictureBox pictureBox4;
		private System.Windows.Forms.RadioButton radioButtonTar1_5;
		private System.Windows.Forms.PictureBox pictureBox5;
		private System.Windows.Forms.RadioButton radioButtonTar1_6;
		private System.Windows.Forms.PictureBox pictureBox6;
		/// <summary>
		/// The clock icons at types 1, 5 and 6 of tariff 1 and at types 1 and 2 of tariff 2 all
		/// start hidden.
		/// </summary>
		private System.Windows.Forms.PictureBox pictureCllock1_1;
		private System.Windows.Forms.PictureBox pictureCllock1_5;
		private System.Windows.Forms.PictureBox pictureCllock1_6;
		private System.Windows.Forms.GroupBox groupBox28;
		private System.Windows.Forms.RadioButton radioButtonTar2_1;
		private System.Windows.Forms.PictureBox pictureBox7;
		private System.Windows.Forms.PictureBox pictureCllock2_1;
		private System.Windows.Forms.RadioButton radioButtonTar2_2;
		private System.Windows.Forms.PictureBox pictureBox8;
		private System.Windows.Forms.PictureBox pictureCllock2_2;
		private System.Windows.Forms.Label label105;
		/// <summary>
		/// Hidden, like both pulse divider labels, the other divider box and the whole flow pulse
		/// increment group.
		/// </summary>
		private System.Windows.Forms.TextBox textBoxP1D;
		private System.Windows.Forms.Label label106;
		private System.Windows.Forms.TextBox textBoxP2D;
		private System.Windows.Forms.GroupBox groupBox15;
		private System.Windows.Forms.Label label46;
		private System.Windows.Forms.TextBox textBoxFLOW_PIO_INC;
		/// <summary>
		/// Both disabled and hidden, so button24_Click cannot be reached from the form as built
		/// here.
		/// </summary>
		private System.Windows.Forms.Button button24;
		private System.Windows.Forms.TabPage tabPage_04;
		/// <summary>
		/// Forty items with CheckOnClick, so one click toggles an item. Its handler is on
		/// SelectedIndexChanged, which follows the selection rather than the check state.
		/// </summary>
		private System.Windows.Forms.CheckedListBox checkedListBoxReadout;
		/// <summary>
		/// Read-only, with adding rows turned off and no columns defined here.
		/// </summary>
		private System.Windows.Forms.DataGridView dataGridView1;
		private System.Windows.Forms.Label label50;
		private System.Windows.Forms.TextBox textBoxRecOffset;
		private System.Windows.Forms.TabPage tabPage_05;
		private System.Windows.Forms.CheckBox checkBoxCalibration;
		private System.Windows.Forms.Panel panelCheckBox;
		private System.Windows.Forms.CheckBox checkBox2;
		private System.Windows.Forms.CheckBox checkBox3;
		private System.Windows.Forms.CheckBox checkBox4;
		private System.Windows.Forms.CheckBox checkBox5;
		private System.Windows.Forms.CheckBox checkBox6;
		private System.Windows.Forms.Panel panel15;
		private System.Windows.Forms.GroupBox groupBox16;
		private System.Windows.Forms.Label label36;
		/// <summary>
		/// Hidden, together with its label and its Set button, button23.
		/// </summary>
		private System.Windows.Forms.ComboBox comboBoxEneCFG;
		private System.Windows.Forms.Button button23;
		private System.Windows.Forms.Label label69;
		/// <summary>
		/// Eight Qp entries in an editable drop-down, so a value can also be typed. No handler is
		/// attached to the box itself.
		/// </summary>
		private System.Windows.Forms.ComboBox comboBoxQpCFG;
		private System.Windows.Forms.Button button22;
		private System.Windows.Forms.TextBox textBoxKEY_STAT_NEW_FLASH;
		private System.Windows.Forms.Button button25;
		private System.Windows.Forms.Button buttonUserMenu;
		private System.Windows.Forms.TextBox textBoxDEVICE_FAB_NUMBR;
		private System.Windows.Forms.Button button30;
		private System.Windows.Forms.Label label68;
		private System.Windows.Forms.TextBox textBoxDEV_MEDIUM;
		private System.Windows.Forms.Button button32;
		private System.Windows.Forms.Label label55;
		private System.Windows.Forms.Button button31;
		/// <summary>
		/// Hidden, and panel1_Paint runs only once the panel is shown. Like panels 3, 4 and 5, it
		/// holds two radio buttons that form their own group.
		/// </summary>
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.RadioButton radioButtonT1_T2;
		private System.Windows.Forms.RadioButton radioButtonT2_T1;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.RadioButton radioButtonAbs;
		private System.Windows.Forms.RadioButton radioButtonUseSign;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.RadioButton radioButtonUp_Down;
		private System.Windows.Forms.RadioButton radioButtonDown_Up;
		private System.Windows.Forms.Panel panel5;
		/// <summary>
		/// Flow simulation and Normal operation each have their own CheckedChanged handler, so
		/// switching between them runs both handlers.
		/// </summary>
		private System.Windows.Forms.RadioButton radioButtonFlowSim;
		private System.Windows.Forms.RadioButton radioButtonNormOperation;
		/// <summary>
		/// Both density buttons sit directly on the Calibration page, so together they form one
		/// radio group.
		/// </summary>
		private System.Windows.Forms.RadioButton radioButton_rhoT1;
		private System.Windows.Forms.RadioButton radioButton_rhoT2;
		private System.Windows.Forms.CheckBox checkBox_CFG_QF_TOF;
		/// <summary>
		/// Hidden but still wired to CFG_QZ_TOF_CheckedChanged, so setting Checked from code runs
		/// that handler.
		/// </summary>
		private System.Windows.Forms.CheckBox checkBox_CFG_QZ_TOF;
		private System.Windows.Forms.CheckBox checkBox_CFG_RE_CORR_TOF;
		private System.Windows.Forms.CheckBox checkBoxCFG_HEAT_ONLY;
		private System.Windows.Forms.CheckBox checkBoxCFG_AIR_NOT_NORMAL;
		private System.Windows.Forms.Button button27;
		private System.Windows.Forms.Button button28;
		private System.Windows.Forms.Button button29;
		/// <summary>
		/// Three columns, flow, error and correction, none of them sortable, so rows keep the order
		/// in which they were added.
		/// </summary>
		private System.Windows.Forms.DataGridView dataGridViewCor;
		private System.Windows.Forms.Button buttonSetCalibrateCoeff;
		private System.Windows.Forms.Button buttonSetConfig;
		/// <summary>
		/// Hidden, unlike the Set coefficients and Write calibration buttons above it.
		/// </summary>
		private System.Windows.Forms.Button buttonReadConfig;
		private System.Windows.Forms.CheckBox checkBoxWrite;
		private System.Windows.Forms.TabPage tabPage_06;
		/// <summary>
		/// The five-column Q table and the three-column Qt table each send key presses to their own
		/// KeyDown handler.
		/// </summary>
		private System.Windows.Forms.DataGridView dataGridView_Q;
		private System.Windows.Forms.DataGridView dataGridView_Qt;
		private System.Windows.Forms.Button buttonFlowCalc;
		private System.Windows.Forms.TextBox textBoxQf;
		private System.Windows.Forms.TextBox textBoxQfT;
		private System.Windows.Forms.TextBox textBoxQz;
		private System.Windows.Forms.TextBox textBoxQzT;
		private System.Windows.Forms.TextBox textBoxRE;
		private System.Windows.Forms.TextBox textBoxRET;
		private System.Windows.Forms.TextBox textBoxT0;
		private System.Windows.Forms.TextBox textBoxdTo;
		private System.Windows.Forms.TextBox textBoxN;
		private System.Windows.Forms.TextBox textBoxActFlowCRC;
		private System.Windows.Forms.TextBox textBoxFlowCRC;
		private System.Windows.Forms.TextBox textBoxTOFsum;
		private System.Windows.Forms.TextBox textBoxTup;
		private System.Windows.Forms.TextBox textBoxTdw;
		private System.Windows.Forms.TextBox textBoxTdw_Tup;
		private System.Windows.Forms.TabPage tabPage7;
		private System.Windows.Forms.TextBox textBoxR1lo;
		private System.Windows.Forms.TextBox textBoxR1hi;
		private System.Windows.Forms.TextBox textBoxR2lo;
		private System.Windows.Forms.TextBox textBoxR2hi;
		private System.Windows.Forms.TextBox textBoxT_DIFF_START;
		private System.Windows.Forms.TextBox textBoxT_DIFF_MIN;
		private System.Windows.Forms.TextBox textBoxT_DIFF_MAX;
		private System.Windows.Forms.TextBox textBoxTEMP_MIN;
		private System.Windows.Forms.TextBox textBoxTEMP_MAX;
		private System.Windows.Forms.TextBox textBoxActTempCRC;
		private System.Windows.Forms.TextBox textBoxTempCRC;
		/// <summary>
		/// Three unsortable columns: T1 pos, T up/down and Rho cor.
		/// </summary>
		private System.Windows.Forms.DataGridView tempDataGridView;
		private System.Windows.Forms.TextBox textBoxRref1_R1;
		private System.Windows.Forms.TextBox textBoxRref2_R1;
		private System.Windows.Forms.TextBox textBoxR1_Rref1;
		private System.Windows.Forms.TextBox textBoxR1_Rref2;
		private System.Windows.Forms.TextBox textBoxRref1_R2;
		private System.Windows.Forms.TextBox textBoxRref2_R2;
		private System.Windows.Forms.TextBox textBoxR2_Rref1;
		private System.Windows.Forms.TextBox textBoxR2_Rref2;
		private System.Windows.Forms.Button button8;
		private System.Windows.Forms.Button button20;
		private System.Windows.Forms.TextBox textBoxDeviceFabNr;
		private System.Windows.Forms.Button buttonSaveCalibration;
		private System.Windows.Forms.Button buttonCalibrationLoad;
		private System.Windows.Forms.TabPage tabPage8;
		private System.Windows.Forms.TextBox textBoxTestingT1;
		private System.Windows.Forms.TextBox textBoxTestingT2;
		private System.Windows.Forms.TextBox textBoxTestingActTempDiff;
		private System.Windows.Forms.TextBox textBoxTestingActFlow;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Button button26;
		/// <summary>
		/// Starts at 0 and sits next to button26, the Set flow button.
		/// </summary>
		private System.Windows.Forms.TextBox textBox_sim_flow;
		private System.Windows.Forms.Button buttonOSC_tiks;
		private System.Windows.Forms.TextBox textBoxOSC_tiks;
		private System.Windows.Forms.Button buttonResetDevice;
		private System.Windows.Forms.TextBox textManAddr;
		private System.Windows.Forms.TextBox textManLen;
		private System.Windows.Forms.TextBox textManData;
		private System.Windows.Forms.Button button2;
		/// <summary>
		/// The Flash read button, wired to button3_Click_1.
		/// </summary>
		private System.Windows.Forms.Button button3;
		private System.Windows.Forms.Button button4;
		/// <summary>
		/// Manufacturer reset on the Testing tab, wired to button1_Click_1. The Device group's
		/// button with the same caption uses buttonManufacturerReset_Click instead.
		/// </summary>
		private System.Windows.Forms.Button button1;
		/// <summary>
		/// Its caption is its own name, and Click goes to button5_Click.
		/// </summary>
		private System.Windows.Forms.Button button5;
		private System.Windows.Forms.Button button38;
		private System.Windows.Forms.Button button34;
		private System.Windows.Forms.TabPage tabPage9;
		private System.Windows.Forms.Button button9;
		private System.Windows.Forms.Button button10;
		private System.Windows.Forms.Button button11;
		private System.Windows.Forms.TextBox textBoxNowaDuration;
		private System.Windows.Forms.Button button16;
		private System.Windows.Forms.TextBox textBox_NOWA_max_n;
		private System.Windows.Forms.Button button17;
		private System.Windows.Forms.CheckBox checkBoxRaw;
		/// <summary>
		/// Start values: duration 1, max n 100 and n 0.
		/// </summary>
		private System.Windows.Forms.TextBox textBox_NOWA_n;
		private System.Windows.Forms.Button button18;
		private System.Windows.Forms.Button button19;
		/// <summary>
		/// Uses the default range of 0 to 100 because Minimum and Maximum are not set here.
		/// </summary>
		private System.Windows.Forms.ProgressBar progressBar1;
		private System.Windows.Forms.TabPage tabPage10;
		private System.Windows.Forms.TextBox textBoxFab_n;
		private System.Windows.Forms.Button buttonRead_config_File;
		private System.Windows.Forms.Button buttonChangeFabID;
		private System.Windows.Forms.TextBox textBoxCRC_cont_n;
		private System.Windows.Forms.TextBox textBoxCRC_constants;
		private System.Windows.Forms.TextBox textBoxActCRC_constants;
		private System.Windows.Forms.Button buttonReadFlash;
		private System.Windows.Forms.Button buttonWriteFlash;
		private System.Windows.Forms.Button buttonWriteFlow;
		private System.Windows.Forms.Button buttonWriteTempFlash;
		private System.Windows.Forms.Button buttonWriteInfoParam;
		private System.Windows.Forms.TextBox textBoxMBUS_DEFAULT_BAUDRATE;
		private System.Windows.Forms.TextBox textBoxTWO_STOPS_ONLY;
		private System.Windows.Forms.TextBox textBoxTestResult;
		private System.Windows.Forms.TextBox textBoxCodeCRC;
		private System.Windows.Forms.TextBox textBoxInfoID;
		private System.Windows.Forms.TextBox textBoxDateTimePC;
		private System.Windows.Forms.TextBox textBoxHits;
		private System.Windows.Forms.TextBox textBoxGAIN_OFFSET;
		private System.Windows.Forms.TextBox textBoxGAIN_DEVIATION;
		private System.Windows.Forms.Button buttonHits;
		private System.Windows.Forms.Button buttonSetHits;
		/// <summary>
		/// The month box allows 1 to 12 and both day boxes allow 1 to 31, all starting at 1.
		/// NumericUpDown keeps its Value inside these limits.
		/// </summary>
		private System.Windows.Forms.NumericUpDown numericUpDown_yMonth;
		private System.Windows.Forms.NumericUpDown numericUpDown_yDay;
		private System.Windows.Forms.NumericUpDown numericUpDown_mDay;
		private System.Windows.Forms.CheckBox checkBoxSaveSpecialDir;
		private System.Windows.Forms.TextBox textBoxManufacturer;
		private System.Windows.Forms.Button buttonManufacturer;
		private System.Windows.Forms.Button buttonSetManufacturer;
		private System.Windows.Forms.Button buttonFlash_reset;
		/// <summary>
		/// The Tests page, added last to tabControl1, so its tab appears after Flash.
		/// </summary>
		private System.Windows.Forms.TabPage tabPage4;
		private System.Windows.Forms.Button buttonStart;
		/// <summary>
		/// Starts disabled while Start is enabled.
		/// </summary>
		private System.Windows.Forms.Button buttonStop;
		private System.Windows.Forms.Button buttonDate;
		/// <summary>
		/// Empty at start, with textBoxData_Laikas_TextChanged attached.
		/// </summary>
		private System.Windows.Forms.TextBox textBoxData_Laikas;
		private System.Windows.Forms.TextBox textBoxT1;
		/// <summary>
		/// Starts at 1000, and its TextChanged handler is attached after that default is set.
		/// textBoxT1 beside it starts at 60 and has no handler.
		/// </summary>
		private System.Windows.Forms.TextBox textBoxT2;
		private System.Windows.Forms.TextBox textBoxCicle;
		/// <summary>
		/// Both cycle boxes start at 0.
		/// </summary>
		private System.Windows.Forms.TextBox textBoxCicleSk;
		private System.Windows.Forms.CheckBox checkBoxShortTimer;
		private System.Windows.Forms.CheckBox checkBoxMessageBoxOff;
		private System.Windows.Forms.CheckBox checkBoxUartTimeout;
		private System.Windows.Forms.CheckBox checkBoxSetTime;
		private System.Windows.Forms.CheckBox checkBoxCredits2;
		private System.Windows.Forms.Button buttonUart;
		private System.Windows.Forms.TextBox textBoxMbusCredit2;
		private System.Windows.Forms.TextBox textBoxOpticCredit2;
		private System.Windows.Forms.TextBox textBoxAmic;
		private System.Windows.Forms.TextBox textBoxPanic;
		private System.Windows.Forms.TextBox textBoxSetAmic;
		private System.Windows.Forms.CheckBox checkBoxAmic;
		private System.Windows.Forms.Button buttonAmic;
		private System.Windows.Forms.Panel panel16;
		private System.Windows.Forms.Label label61;
		private System.Windows.Forms.TextBox textBoxArchive;
		private System.Windows.Forms.Button buttonArchiveReadDate;
		private System.Windows.Forms.Button button36;
		private System.Windows.Forms.CheckBox checkBox7;
		private System.Windows.Forms.DataGridView dataGridView2;
		/// <summary>
		/// No items and no handler are set here.
		/// </summary>
		private System.Windows.Forms.ComboBox comboBoxTariff;
		private System.Windows.Forms.Button button33;
		private System.Windows.Forms.Button buttonLoadDG2;
		private System.Windows.Forms.Button buttonStartDatagrid;
		private System.Windows.Forms.Button buttonStopDataGrid;
		private System.Windows.Forms.Button buttonEnable;
		private System.Windows.Forms.TextBox textBoxRowsNr;
		private System.Windows.Forms.CheckBox checkBoxContinues;
		private System.Windows.Forms.CheckBox checkBoxMsgBox;
		private System.Windows.Forms.CheckBox checkBoxErrStop;
		/// <summary>
		/// Two status labels that start with no text and zero width.
		/// </summary>
		private System.Windows.Forms.StatusStrip statusStrip1;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
		private System.Windows.Forms.DataGridViewTextBoxColumn colCorFlow;
		private System.Windows.Forms.DataGridViewTextBoxColumn colCorError;
		private System.Windows.Forms.DataGridViewTextBoxColumn colCorCorrection;
		private System.Windows.Forms.DataGridViewTextBoxColumn colQn;
		private System.Windows.Forms.DataGridViewTextBoxColumn colQNeg;
		private System.Windows.Forms.DataGridViewTextBoxColumn colQMid;
		private System.Windows.Forms.DataGridViewTextBoxColumn colQFlow;
		private System.Windows.Forms.DataGridViewTextBoxColumn colQError;
		private System.Windows.Forms.DataGridViewTextBoxColumn colQtUp50;
		private System.Windows.Forms.DataGridViewTextBoxColumn colQtUp500;
		private System.Windows.Forms.DataGridViewTextBoxColumn colQtUpStop;
		private System.Windows.Forms.DataGridViewTextBoxColumn colT1Pos;
		private System.Windows.Forms.DataGridViewTextBoxColumn colTUpDwn;
		private System.Windows.Forms.DataGridViewTextBoxColumn colRhoCor;
		/// <summary>
		/// Neither dialog gets a filter, title or initial folder here.
		/// </summary>
		private System.Windows.Forms.SaveFileDialog saveFileDialog1;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		/// <summary>
		/// All four timers tick every 1000 ms and none is enabled here, so each stays stopped until
		/// code starts it. They are created with the components container, so disposing that
		/// container disposes them.
		/// </summary>
		private System.Windows.Forms.Timer timer1;
		private System.Windows.Forms.Timer timerDate;
		private System.Windows.Forms.Timer timerNOWA;
		private System.Windows.Forms.Timer timerTariff;
	}
}
