/*
 * Checks the window at start, the language choice and the INI helpers in Module1. The language
 * test switches to the second language, checks that the choice is stored in Language\config.ini
 * under [langue_id] as address=2, and opens a second Form1 that takes the choice up when shown.
 * The INI test calls the helpers through reflection on a file in the temp folder with a new name,
 * and deletes the file at the end.
 */
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace quadavel.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartOpensTheMainWindowWithTheUserTabsAndBothLanguages()
        {
            using (Window w = new Window(false))
            {
                // No message box appears at start.
                Assert.Empty(w.StartMessages);
                Assert.Contains("UserConfig v01r56", w.Form.Text);
                Assert.Equal(new[] { "tabPage_01", "tabPage_02", "tabPage_03", "tabPage_04" },
                    w.Get<TabControl>("tabControl1").TabPages.Cast<TabPage>().Select(p => p.Name));
                ComboBox languages = w.Get<ComboBox>("comboBox_Langue");
                Assert.Equal(new[] { "English", "Lietuvių" }, languages.Items.Cast<string>());
                Assert.Equal(0, languages.SelectedIndex);
            }
        }

        [Fact]
        public void ChosenLanguageRelabelsTheWindowAndStaysChosenAtTheNextStart()
        {
            string folder;
            using (Window w = new Window(false))
            {
                folder = w.Folder;
                Assert.Equal("Read", w.Get<Button>("buttonRead").Text);
                Assert.Empty(w.WhileClosingMessages(() => w.Get<ComboBox>("comboBox_Langue").SelectedIndex = 1));
                Assert.Equal("Skaityti", w.Get<Button>("buttonRead").Text);
                // Index 1 is stored as address=2, one more than the index.
                Assert.Matches(@"\[langue_id\]\s*address=2", File.ReadAllText(Path.Combine(folder, "Language", "config.ini")));

                // A new Form1 reads the stored choice when it is shown, so it starts with the same
                // labels.
                Form1 again = new Form1();
                Assert.Empty(w.WhileClosingMessages(() => again.Show()));
                Assert.Equal(1, ((ComboBox)again.Controls.Find("comboBox_Langue", true)[0]).SelectedIndex);
                Assert.Equal("Skaityti", ((Button)again.Controls.Find("buttonRead", true)[0]).Text);
                again.Close();
            }
        }
    
        // The INI rules the language, symbol and configuration files rest on.
        [Fact]
        public void ProfileStringsMatchAnyCaseGiveTheDefaultWhenMissingAndWritesCreateWhatIsMissing()
        {
            System.Type module = typeof(Form1).Assembly.GetType("quadavel.Module1");
            MethodInfo get = module.GetMethod("GetPrivateProfileString");
            MethodInfo write = module.GetMethod("WritePrivateProfileString");
            string file = Path.Combine(Path.GetTempPath(), System.Guid.NewGuid().ToString("N") + ".ini");
            StringBuilder value = new StringBuilder();
            System.Func<string, string, uint, string> read = (section, key, size) =>
            {
                // With an empty default, each read returns exactly what the file holds, or an
                // empty string.
                get.Invoke(null, new object[] { section, key, "", value, size, file });
                return value.ToString();
            };

            // The file does not exist yet, so the read gives the default.
            Assert.Equal("", read("Info", "Device ID", 50));
            write.Invoke(null, new object[] { "Info", "Device ID", "12345678", file });
            write.Invoke(null, new object[] { "Flash", "T1.a0", "1", file });
            // A write with different letter case updates the existing key in its section instead
            // of adding another section or key.
            write.Invoke(null, new object[] { "info", "DEVICE id", "87654321", file });
            Assert.Equal("87654321", read("INFO", "device id", 50));
            Assert.Equal("1", read("flash", "T1.A0", 50));
            // The size counts the terminator: with a size of 5 at most 4 characters come back, so
            // 87654321 becomes 8765.
            Assert.Equal("8765", read("Info", "Device ID", 5));
            // A key of another section is not found, so the default comes back.
            Assert.Equal("", read("Info", "T1.a0", 50));
            // Three writes leave only two sections, Info and Flash.
            Assert.Equal(2, File.ReadAllLines(file).Count(l => l.StartsWith("[")));
            File.Delete(file);
        }
    }
}
