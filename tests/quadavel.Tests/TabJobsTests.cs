/*
 * Covers tabs _02, _03 and _04 through the Window helper. The display mask tests read, change,
 * write and read back the 57 boxes checkBox1_1 to checkBox3_22, and save them to a text file and
 * load them from it. The configuration test writes tab _03 and compares a joined snapshot of its
 * controls before and after. The archive tests run the read, which goes on after the click: they
 * wait until buttonRead no longer says Cancel, then check the table and its CSV and XML exports.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;

namespace quadavel.Tests
{
    // Tabs _02 (display mask), _03 (configuration) and _04 (archive) against the stand-in meter. Its
    // memory starts with the display mask 1F 00 00 00 03 00 00 00 01 00 00 00 at 0x10C0, the lock
    // 01 00 .. at 0x10A8, and zeros at the configuration symbols of add_file\current.ini; archive
    // entry k (1..4) holds heating energy 12345678 - 100000 k Wh.
    public class TabJobsTests
    {
        /// <summary>
        /// The 57 box suffixes, 12 in group 1, 23 in group 2 and 22 in group 3, in the order the
        /// saved mask file lists them.
        /// </summary>
        static readonly string[] Boxes = Enumerable.Range(1, 12).Select(n => "1_" + n)
            .Concat(Enumerable.Range(1, 23).Select(n => "2_" + n))
            .Concat(Enumerable.Range(1, 22).Select(n => "3_" + n)).ToArray();

        static string[] Checked(Window w)
        {
            // Suffixes of the checked boxes in Boxes order, so a result compares directly with an
            // array.
            return Boxes.Where(b => w.Get<CheckBox>("checkBox" + b).Checked).ToArray();
        }

        static void ClearBoxes(Window w)
        {
            // Unchecks every box, so only a later read or load can check them.
            foreach (string b in Boxes)
                w.Get<CheckBox>("checkBox" + b).Checked = false;
        }

        [Fact]
        public void DisplayMaskReadShowsTheMetersMaskAndLocksItsLockedBoxes()
        {
            using (Window w = new Window())
            {
                w.OpenPort();
                w.Tab("tabPage_02");
                w.Type("textNetAddr", "5");
                // Address 5 gets err7: no box is checked and Write stays disabled.
                Assert.Equal(new[] { w.Label("error", "err7") }, w.Click("buttonRead"));
                Assert.Empty(Checked(w));
                Assert.False(w.Get<Button>("button6").Enabled);

                w.Type("textNetAddr", "254");
                Assert.Equal(new[] { w.Label("error", "err6") }, w.Click("buttonRead"));
                // Traced from the mask at 0x10C0: 0x1F sets bits 0 to 4 of group 1 (1_1 to 1_5),
                // 0x03 sets bits 0 and 1 of group 2, and 0x01 sets bit 0 of group 3.
                Assert.Equal(new[] { "1_1", "1_2", "1_3", "1_4", "1_5", "2_1", "2_2", "3_1" }, Checked(w));
                // With the lock 01 00, checkBox1_1 is disabled and 1_2 stays editable; a
                // successful read enables Write.
                Assert.False(w.Get<CheckBox>("checkBox1_1").Enabled);
                Assert.True(w.Get<CheckBox>("checkBox1_2").Enabled);
                Assert.True(w.Get<Button>("button6").Enabled);
            }
        }

        [Fact]
        public void DisplayMaskWriteAndWriteMenuStoreTheBoxesAndPassTheirReadBack()
        {
            using (Window w = new Window())
            {
                w.OpenPort();
                w.Tab("tabPage_02");
                Assert.False(w.Get<Button>("button6").Enabled);   // no Write before a Read
                w.Click("buttonRead");
                w.Get<CheckBox>("checkBox1_6").Checked = true;
                w.Get<CheckBox>("checkBox2_2").Checked = false;
                // button6 writes the mask and reports err5; button37, the write menu, then stores
                // 3_22 as well and reports err5 too.
                Assert.Equal(new[] { w.Label("error", "err5") }, w.Click("button6"));
                w.Get<CheckBox>("checkBox3_22").Checked = true;
                Assert.Equal(new[] { w.Label("error", "err5") }, w.Click("button37"));

                // Clearing first means only the read-back can check the boxes: the result has 1_6
                // and 3_22 added and 2_2 removed.
                ClearBoxes(w);
                w.Click("buttonRead");
                Assert.Equal(new[] { "1_1", "1_2", "1_3", "1_4", "1_5", "1_6", "2_1", "3_1", "3_22" }, Checked(w));
            }
        }

        [Fact]
        public void DisplayMaskSavedToAFileLoadsBackAndAFileMissingKeysWarnsOfThem()
        {
            using (Window w = new Window())
            {
                w.OpenPort();
                w.Tab("tabPage_02");
                w.Click("buttonRead");
                string[] shown = Checked(w);
                string file = Path.Combine(w.Folder, "menu.txt");
                // ClickAnswering answers the save dialog with the path; the file holds one line
                // per box, such as 1.1 = 1, in Boxes order.
                Assert.Empty(w.ClickAnswering("buttonSaveMeniuConfig", "saveFileDialog1", file));
                Assert.Equal(Boxes.Select(b => b.Replace('_', '.') + " = " + (shown.Contains(b) ? 1 : 0)),
                    File.ReadAllLines(file).Where(l => l.Contains(" = ")));

                ClearBoxes(w);
                w.Tab("tabPage_03");
                w.Tab("tabPage_02");
                Assert.Empty(w.ClickAnswering("buttonLoadMeniuConfig", "openFileDialog1", file));
                Assert.Equal(shown, Checked(w));
                // A load enables Write, as a Read does.
                Assert.True(w.Get<Button>("button6").Enabled);

                // Dropping the two lines makes the load warn of each undefined name and leave
                // those two boxes clear.
                File.WriteAllLines(file, File.ReadAllLines(file).Where(l => l != "2.1 = 1" && l != "3.1 = 1"));
                Assert.Equal(new[] { "Undefined name: '2->2.1'", "Undefined name: '3->3.1'" },
                    w.ClickAnswering("buttonLoadMeniuConfig", "openFileDialog1", file));
                Assert.Equal(shown.Except(new[] { "2_1", "3_1" }), Checked(w));
            }
        }

        // What tab _03 shows: pulse channels, tariff switch, triggers, sources, thresholds, types.
        static string Configuration(Window w)
        {
            string[] controls = { "PulseValuetextBox1", "pio_vif1", "PulseValuetextBox2", "pio_vif2", "comboBoxTriger1",
                "comboBoxTarSrc1", "textBoxThreshold1", "comboBoxTriger2", "comboBoxTarSrc2", "textBoxThreshold2" };
            string[] radios = { "PulseCfgRadioButton1in", "PulseCfgRadioButton1out_heating", "PulseCfgRadioButton1out_volume",
                "PulseCfgRadioButton2in", "PulseCfgRadioButton2out_heating", "PulseCfgRadioButton2out_cooling",
                "radioButtonTar1_1", "radioButtonTar1_6", "radioButtonTar2_1", "checkBoxTarEn" };
            // Texts of the ten controls, then the names of the checked radio buttons and check
            // box, joined by |; an unchecked one adds no field.
            return string.Join("|", controls.Select(c => w.Get<Control>(c).Text)
                .Concat(radios.Where(r => w.Get<Control>(r) is RadioButton b ? b.Checked : w.Get<CheckBox>(r).Checked)));
        }

        [Fact]
        public void ConfigurationWrittenFromTheTabIsWhatTheNextReadShows()
        {
            using (Window w = new Window())
            {
                w.OpenPort();
                w.Tab("tabPage_03");
                Assert.Equal(new[] { w.Label("error", "err6") }, w.Click("buttonRead"));
                // Before any write: zero values, and the heating output is selected on both
                // channels.
                Assert.Equal("0|0.001 Wh|0|0.001 Wh|Power|Heating energy|0|Power|Heating energy|0|"
                    + "PulseCfgRadioButton1out_heating|PulseCfgRadioButton2out_heating", Configuration(w));

                w.Get<RadioButton>("PulseCfgRadioButton1in").Checked = true;
                w.Type("PulseValuetextBox1", "5");
                w.Get<ComboBox>("pio_vif1").SelectedIndex = 4;
                w.Get<RadioButton>("PulseCfgRadioButton2out_cooling").Checked = true;
                w.Get<CheckBox>("checkBoxTarEn").Checked = true;
                w.Get<ComboBox>("comboBoxTriger1").SelectedIndex = 5;
                w.Get<ComboBox>("comboBoxTarSrc1").SelectedIndex = 1;
                w.Type("textBoxThreshold1", "06:30-22:00");
                w.Get<ComboBox>("comboBoxTriger2").SelectedIndex = 1;
                w.Type("textBoxThreshold2", "2.5");
                w.Get<RadioButton>("radioButtonTar2_1").Checked = true;
                // button6 on this tab writes the configuration and reports err5.
                Assert.Equal(new[] { w.Label("error", "err5") }, w.Click("button6"));

                w.Get<RadioButton>("PulseCfgRadioButton1out").Checked = true;
                w.Type("textBoxThreshold2", "7");
                w.Type("textNetAddr", "300");
                // Changes made after the write, sent to address 300, get err8 and are not stored:
                // the read shows 2.5, not 7.
                Assert.Equal(new[] { w.Label("error", "err8") }, w.Click("button6"));

                w.Type("textNetAddr", "254");
                Assert.Equal(new[] { w.Label("error", "err6") }, w.Click("buttonRead"));
                // The threshold 06:30-22:00 comes back as 06:30 - 22:00, and the units follow the
                // list indexes chosen before the write.
                Assert.Equal("5|0.01 m3|1|0.001 MWh|Time|Cooling energy|06:30 - 22:00|Flow|Heating energy|2.5|"
                    + "PulseCfgRadioButton1in|PulseCfgRadioButton1out_volume|PulseCfgRadioButton2out_cooling|"
                    + "radioButtonTar1_6|radioButtonTar2_1|checkBoxTarEn", Configuration(w));
            }
        }

        // Reads the archive of the chosen type with the items checked, as a user would: Read, then
        // wait until the button no longer says Cancel. Returns the message box texts.
        static List<string> ReadArchive(Window w, int type, params string[] items)
        {
            CheckedListBox list = w.Get<CheckedListBox>("checkedListBoxReadout");
            for (int i = 0; i < list.Items.Count; i++)
                list.SetItemChecked(i, items.Contains(list.Items[i]));
            w.Get<ComboBox>("comboArchive").SelectedIndex = type;
            List<string> messages = w.Click("buttonRead");
            // Until waits while the read runs and adds the messages shown in that time.
            messages.AddRange(w.Until(() => w.Get<Button>("buttonRead").Text != "Cancel"));
            return messages;
        }

        static string[] Columns(Window w)
        {
            return w.Get<DataGridView>("dataGridView1").Columns.Cast<DataGridViewColumn>().Select(c => c.Name).ToArray();
        }

        // The filled rows of the archive table, as cell texts.
        static List<string[]> Rows(Window w)
        {
            // Rows stop at the first one with an empty first cell, so unfilled rows at the end are
            // left out.
            return w.Get<DataGridView>("dataGridView1").Rows.Cast<DataGridViewRow>().TakeWhile(r => r.Cells[0].Value != null)
                .Select(r => r.Cells.Cast<DataGridViewCell>().Select(c => "" + c.Value).ToArray()).ToList();
        }

        static IEnumerable<string> Column(Window w, string name)
        {
            // Looks the column up by name, so the check does not depend on column order.
            return Rows(w).Select(r => r[Array.IndexOf(Columns(w), name)]);
        }

        [Fact]
        public void ArchiveReadFillsTheTableForEachArchiveTypeAndCancelStopsARunningRead()
        {
            using (Window w = new Window())
            {
                w.OpenPort();
                w.Tab("tabPage_04");
                // Entry k holds 12345678 - 100000 k Wh, shown in kWh: k = 1 gives 12245678 Wh,
                // which is 12245.678.
                string[] heat = { "12245.678", "12145.678", "12045.678", "11945.678" };
                for (int type = 0; type < w.Get<ComboBox>("comboArchive").Items.Count; type++)
                {
                    Assert.Equal(new[] { w.Label("error", "err6") }, ReadArchive(w, type, w.Label("archive", "arch1"), "Heating registers", "Tarrif 1 registers"));
                    Assert.Equal(new[] { "Cooling Energy, kWh", "Heating Energy, kWh", "Tariff1, heating, kWh", "Timestamp, date" },
                        Columns(w).OrderBy(c => c));
                    // Types 1 to 4 give the four entries; the other types give one row, the
                    // current 12345.678.
                    Assert.Equal(type >= 1 && type <= 4 ? heat : new[] { "12345.678" }, Column(w, "Heating Energy, kWh"));
                }
                Assert.Equal(w.Label("button", "butt3"), w.Get<Button>("buttonRead").Text);

                // With no item checked, type 4 gives 13 columns.
                Assert.Equal(new[] { w.Label("error", "err6") }, ReadArchive(w, 4));
                Assert.Equal(13, Columns(w).Length);
                Assert.Equal(heat, Column(w, "Heating Energy, kWh"));

                w.Type("textBoxRecOffset", "2");   // an explicit storage number: the read starts at entry 2
                Assert.Equal(new[] { w.Label("error", "err6") }, ReadArchive(w, 1, "Heating registers"));
                Assert.Equal(heat.Skip(1), Column(w, "Heating Energy, kWh"));
                w.Type("textBoxRecOffset", "");   // the current values take no offset
                Assert.Equal(new[] { w.Label("error", "err6") }, ReadArchive(w, 0, "Heating registers"));
                Assert.Equal(new[] { "12345.678" }, Column(w, "Heating Energy, kWh"));
                // Offset 0 again for the cancelled read below.
                w.Type("textBoxRecOffset", "0");

                w.Get<ComboBox>("comboArchive").SelectedIndex = 1;
                Assert.Empty(w.Click("buttonRead"));
                Assert.Equal("Cancel", w.Get<Button>("buttonRead").Text);
                // A second click while the button says Cancel stops the read after its first
                // entry; err6 still follows.
                w.Click("buttonRead");
                Assert.Equal(new[] { w.Label("error", "err6") }, w.Until(() => w.Get<Button>("buttonRead").Text != "Cancel"));
                Assert.Equal(new[] { heat[0] }, Column(w, "Heating Energy, kWh"));
            }
        }

        [Fact]
        public void ArchiveExportWritesTheTableToCsvAndToXml()
        {
            using (Window w = new Window())
            {
                w.OpenPort();
                w.Tab("tabPage_04");
                ReadArchive(w, 2, w.Label("archive", "arch1"), "Heating registers", "Tarrif 1 registers");
                // The blank cell checks that each export writes an empty field for a missing
                // record.
                w.Get<DataGridView>("dataGridView1").Rows[1].Cells[2].Value = null;   // a record missing from an entry
                List<string[]> rows = Rows(w);
                string[] columns = Columns(w);
                string sl = CultureInfo.CurrentCulture.TextInfo.ListSeparator;

                string csv = Path.Combine(w.Folder, "archive.csv");
                Assert.Empty(w.ClickAnswering("buttonXML", "saveFileDialog1", csv, 1));
                // The CSV has a header of Number and the quoted column names, then each row
                // numbered from 1; every field, the last included, ends with the culture's list
                // separator.
                Assert.Equal(new[] { "Number" + sl + string.Concat(columns.Select(c => "\"" + c + "\"" + sl)) }
                    .Concat(rows.Select((r, n) => (n + 1) + sl + string.Concat(r.Select(c => c + sl)))),
                    File.ReadAllLines(csv));

                string xml = Path.Combine(w.Folder, "archive.xml");
                // Filter index 2 gives XML with one Record per row: Heating Energy, kWh becomes
                // Heating_Energy with the unit " kWh", and Tariff1, heating, kWh becomes Tariff1
                // with an empty unit.
                Assert.Empty(w.ClickAnswering("buttonXML", "saveFileDialog1", xml, 2));
                Assert.Equal(new[] { "Timestamp, date", "Heating Energy, kWh", "Cooling Energy, kWh", "Tariff1, heating, kWh" }, columns);
                Assert.Equal(rows.Select(r => "Timestamp( date)=" + r[0] + " Heating_Energy( kWh)=" + r[1] + " Cooling_Energy( kWh)=" + r[2] + " Tariff1()=" + r[3]),
                    XDocument.Load(xml).Root.Elements("Record").Select(e => string.Join(" ",
                        e.Elements().Select(x => x.Name + "(" + (string)x.Attribute("unit") + ")=" + x.Value))));

                File.Delete(xml);
                // When the dialog is answered with null, no file is written and no message is
                // shown.
                Assert.Empty(w.ClickAnswering("buttonXML", "saveFileDialog1", null));
                Assert.False(File.Exists(xml));
            }
        }
    }
}
