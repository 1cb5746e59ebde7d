using System.IO;
using System.Linq;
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
                Assert.Matches(@"\[langue_id\]\s*address=2", File.ReadAllText(Path.Combine(folder, "Language", "config.ini")));

                Form1 again = new Form1();
                Assert.Empty(w.WhileClosingMessages(() => again.Show()));
                Assert.Equal(1, ((ComboBox)again.Controls.Find("comboBox_Langue", true)[0]).SelectedIndex);
                Assert.Equal("Skaityti", ((Button)again.Controls.Find("buttonRead", true)[0]).Text);
                again.Close();
            }
        }
    }
}
