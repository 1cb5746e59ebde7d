/*
 * Drives the main window through the Window helper: each test types into boxes, clicks buttons and
 * compares the message box texts a click returns with localized labels looked up by section and
 * key, then checks what the window shows. The port tests follow the open button's label, the
 * locking of the port box and the link state left by a failed open. The tab _01 tests write a
 * value to the meter and read it back with buttonRead, whose successful run shows err6 and nothing
 * else. Each test disposes its Window at the end of its using block.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace quadavel.Tests
{
    // The port and tab _01 jobs, clicked in the window against the stand-in meter (stubs/meter.py:
    // primary address 1, ID 12345678, manufacturer 4CAE, heat meter, credits 25600/12800).
    public class MeterJobsTests
    {
        /// <summary>
        /// Current text of the named control, whatever its control type.
        /// </summary>
        private static string Text(Window w, string box)
        {
            return w.Get<Control>(box).Text;
        }

        private static void Read(Window w)
        {
            // A Read whose only message is err6, the result the tests treat as success; any other
            // message list fails the calling test here.
            Assert.Equal(new[] { w.Label("error", "err6") }, w.Click("buttonRead"));
        }

        [Fact]
        public void PortOpensAndClosesAClosedPortShowsErr9AndAMissingPortShowsErr4()
        {
            using (Window w = new Window())
            {
                w.OpenPort();
                // With the port open, the button shows butt2 and the port box is locked against
                // edits; a second click closes the port with no message.
                Assert.Equal(w.Label("button", "butt2"), Text(w, "buttonOpenPort"));
                Assert.False(w.Get<Control>("serialPort").Enabled);
                Assert.Empty(w.Click("buttonOpenPort"));
                Assert.Equal(w.Label("button", "butt1"), Text(w, "buttonOpenPort"));
                Assert.True(w.Get<Control>("serialPort").Enabled);
                Assert.Equal(new[] { w.Label("error", "err9") }, w.Click("button35"));   // the closed link is not used

                // A port name that cannot be opened shows err4 and leaves the button and the box
                // as they are when the port is closed.
                w.Type("serialPort", "/dev/no-such-port");
                Assert.Equal(new[] { w.Label("error", "err4") }, w.Click("buttonOpenPort"));
                Assert.Equal(w.Label("button", "butt1"), Text(w, "buttonOpenPort"));
                Assert.True(w.Get<Control>("serialPort").Enabled);
                Assert.Equal(new[] { w.Label("error", "err4"), w.Label("error", "err9") }, w.Click("buttonRead"));   // no link is left from the failed open
            }
        }

        [Fact]
        public void BaudRateChangeRightAfterOpenIsAckedAndReopeningStartsAt2400WithNoMessage()
        {
            using (Window w = new Window())
            {
                ComboBox baud = w.Get<ComboBox>("serialBaudrate");
                w.OpenPort();   // no job before the change: it goes to the window's network address
                // WhileClosingMessages collects the messages shown while the action runs;
                // selecting index 5 with the port open sends the baud change, and the meter
                // acknowledges it with err25.
                Assert.Equal(new[] { w.Label("error", "err25") }, w.WhileClosingMessages(() => baud.SelectedIndex = 5));
                // A Read must still succeed at the new rate.
                Read(w);
                Assert.Empty(w.Click("buttonOpenPort"));
                w.OpenPort();   // the forced return to 2400 is no baud change of the user's
                Assert.Equal("2400", baud.Text);
                Assert.Empty(w.Click("buttonOpenPort"));
                // With the port closed, the same selection sends nothing and shows err9.
                Assert.Equal(new[] { w.Label("error", "err9") }, w.WhileClosingMessages(() => baud.SelectedIndex = 5));
            }
        }

        [Fact]
        public void ReadShowsTheMetersActualValuesAndAWrongSecondaryIdShowsErr7()
        {
            using (Window w = new Window())
            {
                w.Tab("tabPage_01");
                // No OpenPort here: the Read works from the typed port name alone.
                w.Type("serialPort", w.MeterPort);
                Read(w);
                // Energies and volumes show zero-padded with three decimals and their unit, for
                // example 00345.678 kWh; the working time shows two decimals in hours.
                Assert.Equal("12345.678 kWh", Text(w, "textActHeatingEn"));
                Assert.Equal("00345.678 kWh", Text(w, "textActTariff1"));
                Assert.Equal("00098.765 m3", Text(w, "textActVolume"));
                Assert.Equal("00002.222 m3", Text(w, "textActPulseIn2"));
                Assert.Equal("48.00 h", Text(w, "textActWorkingTime"));
                // The error time uses the yy-MM-dd HH:mm form, and the error code shows as eight
                // hex digits.
                Assert.Equal("24-03-02 08:15", Text(w, "textActErrorDateTime"));
                Assert.Equal("0x00000005", Text(w, "textActErrorCode"));
                // Of the three P boxes, the meter's reply checks only the first and the third.
                Assert.True(w.Get<CheckBox>("checkBoxP_1").Checked && w.Get<CheckBox>("checkBoxP_3").Checked);
                Assert.False(w.Get<CheckBox>("checkBoxP_2").Checked);
                Assert.Equal("70.250 °C", Text(w, "textActTemperature1"));
                Assert.Equal("29.750 K", Text(w, "textActTempDiff"));
                Assert.Equal("1.234 m3/h", Text(w, "textActFlow"));
                Assert.Equal("42.500 kW", Text(w, "textActPower"));
                Assert.Equal("12345678", Text(w, "textActDeviceID"));
                Assert.Equal("1", Text(w, "textActMBusAddr"));

                // A secondary ID other than the meter's 12345678 gets err7, and the energy box
                // then shows XXXXXXXX in place of a value.
                w.Type("textDeviceId", "11111111");
                Assert.Equal(new[] { w.Label("error", "err7") }, w.Click("buttonRead"));
                Assert.Equal("XXXXXXXX", Text(w, "textActHeatingEn"));
            }
        }

        [Fact]
        public void DateAndTimeTypedOrNowIsWrittenAndReadBackAndABadTextShowsErr22()
        {
            using (Window w = new Window())
            {
                w.OpenPort();
                w.Type("textActDateTime", "24-12-31 23:58");
                // Set date and time writes the typed text and reports err21; the next Read shows
                // the same text.
                Assert.Equal(new[] { w.Label("error", "err21") }, w.Click("buttonSetDateAndTime"));
                Read(w);
                Assert.Equal("24-12-31 23:58", Text(w, "textActDateTime"));

                // A text not in the yy-MM-dd HH:mm form is refused with err22, and the meter keeps
                // the earlier value.
                w.Type("textActDateTime", "31.12.2025 10:00");
                Assert.Equal(new[] { w.Label("error", "err22") }, w.Click("buttonSetDateAndTime"));
                Read(w);
                Assert.Equal("24-12-31 23:58", Text(w, "textActDateTime"));

                while (DateTime.Now.Second > 50)   // Now and its read-back within one minute
                    Thread.Sleep(200);
                string now = DateTime.Now.ToString("yy-MM-dd HH:mm");
                // With checkBoxWrDate clear, Now only fills the box with the PC's time: there is
                // no message, and the next Read brings back the meter's value.
                Assert.Empty(w.Click("buttonNow"));
                Assert.Equal(now, Text(w, "textActDateTime"));
                Read(w);
                Assert.Equal("24-12-31 23:58", Text(w, "textActDateTime"));

                // With checkBoxWrDate checked, Now also writes the time, which err21 and the
                // read-back show.
                w.Get<CheckBox>("checkBoxWrDate").Checked = true;
                Assert.Equal(new[] { w.Label("error", "err21") }, w.Click("buttonNow"));
                Read(w);
                Assert.Equal(now, Text(w, "textActDateTime"));
            }
        }

        [Fact]
        public void DeviceIdIsWrittenAndSelectsTheMeterAndSevenDigitsDoNothing()
        {
            using (Window w = new Window())
            {
                w.OpenPort();
                w.Type("textNetAddr", "1");
                w.Type("textActDeviceID", "87654321");
                // The new ID is written to the meter at address 1 (err19) and copied into
                // textDeviceId, so the following Read selects the meter by it.
                Assert.Equal(new[] { w.Label("error", "err19") }, w.Click("buttonSetDeviceID"));
                Assert.Equal("87654321", Text(w, "textDeviceId"));
                Read(w);
                Assert.Equal("87654321", Text(w, "textActDeviceID"));

                // Seven digits are refused without a message, and the meter keeps 87654321.
                w.Type("textActDeviceID", "1234567");
                Assert.Empty(w.Click("buttonSetDeviceID"));
                Read(w);
                Assert.Equal("87654321", Text(w, "textActDeviceID"));
            }
        }

        [Fact]
        public void PrimaryAddressIsWrittenAndReadBackAtTheNewAddressAnd300Or1AShowErr18()
        {
            using (Window w = new Window())
            {
                w.OpenPort();
                w.Type("textNetAddr", "1");
                w.Type("textActMBusAddr", "17");
                // Writing 17 at address 1 reports err17 and moves textNetAddr to 17, so the
                // read-back goes to the new address.
                Assert.Equal(new[] { w.Label("error", "err17") }, w.Click("buttonSetBusAddress"));
                Assert.Equal("17", Text(w, "textNetAddr"));
                Read(w);
                Assert.Equal("17", Text(w, "textActMBusAddr"));

                // Both 300 and 1A are refused with err18, and the address stays 17.
                w.Type("textActMBusAddr", "300");
                Assert.Equal(new[] { w.Label("error", "err18") }, w.Click("buttonSetBusAddress"));
                w.Type("textActMBusAddr", "1A");
                Assert.Equal(new[] { w.Label("error", "err18") }, w.Click("buttonSetBusAddress"));
                Read(w);
                Assert.Equal("17", Text(w, "textActMBusAddr"));
            }
        }

        [Fact]
        public void HeaderShowsTheMetersAddressIdManufacturerVersionAndMedium()
        {
            using (Window w = new Window())
            {
                w.OpenPort();
                // button35 asks the meter for its header and reports err5; address and version
                // show as two hex digits, the ID as eight digits and the manufacturer as four
                // characters.
                Assert.Equal(new[] { w.Label("error", "err5") }, w.Click("button35"));
                Assert.Equal("01", Text(w, "textAddress"));
                Assert.Equal("12345678", Text(w, "textID"));
                Assert.Equal("4CAE", Text(w, "textManf"));
                Assert.Equal("01", Text(w, "textVerss"));
                Assert.Equal("04", Text(w, "textMedium"));
            }
        }

        [Fact]
        public void CreditsAreShownScaledByTheBaudRateAndABadOrEmptyNetworkAddressShowsErr8()
        {
            using (Window w = new Window())
            {
                // Credits need no OpenPort; at the starting rate the meter's 25600 and 12800 show
                // as 1600 and 800, a sixteenth of each.
                w.Type("serialPort", w.MeterPort);
                Assert.Empty(w.Click("buttonMbusCredits"));
                Assert.Equal("1600", Text(w, "textBoxOpticCreditsRead"));
                Assert.Equal("800", Text(w, "textBoxMbusCreditsRead"));

                // After the rate change they show a quarter of each: 25600 gives 6400 and 12800
                // gives 3200.
                Assert.Equal(new[] { w.Label("error", "err25") }, w.WhileClosingMessages(() => w.Get<ComboBox>("serialBaudrate").SelectedIndex = 5));
                Assert.Empty(w.Click("buttonMbusCredits"));
                Assert.Equal("6400", Text(w, "textBoxOpticCreditsRead"));
                Assert.Equal("3200", Text(w, "textBoxMbusCreditsRead"));

                // A network address of 300, or an empty one, is refused with err8.
                w.Type("textNetAddr", "300");
                Assert.Equal(new[] { w.Label("error", "err8") }, w.Click("buttonMbusCredits"));
                w.Type("textNetAddr", "");
                Assert.Equal(new[] { w.Label("error", "err8") }, w.Click("buttonMbusCredits"));
            }
        }

        [Fact]
        public void ResetOnTimeZeroesTheWorkingTime()
        {
            using (Window w = new Window())
            {
                w.OpenPort();
                Read(w);
                Assert.Equal("48.00 h", Text(w, "textActWorkingTime"));
                // Reset on time reports err6, and the working time reads back 0.00 h where it was
                // 48.00 h.
                Assert.Equal(new[] { w.Label("error", "err6") }, w.Click("buttonResetOnTime"));
                Read(w);
                Assert.Equal("0.00 h", Text(w, "textActWorkingTime"));
            }
        }

        [Fact]
        public void ManufacturerResetClearsTheMetersClock()
        {
            using (Window w = new Window())
            {
                w.OpenPort();
                // Manufacturer reset reports err5; afterwards the date box reads 0.
                Assert.Equal(new[] { w.Label("error", "err5") }, w.Click("buttonManufacturerReset"));
                Read(w);
                Assert.Equal("0", Text(w, "textActDateTime"));
            }
        }

        [Fact]
        public void JobsThatDoNotOpenThePortShowThePortIsNotOpen()
        {
            using (Window w = new Window(false))
            {
                string err9 = w.Label("error", "err9");
                // No port is open, so each of these jobs shows err9; reset on time follows it with
                // err13.
                Assert.Equal(new[] { err9 }, w.Click("button35"));
                Assert.Equal(new[] { err9, w.Label("error", "err13") }, w.Click("buttonResetOnTime"));
                Assert.Equal(new[] { err9 }, w.Click("buttonManufacturerReset"));
            }
        }
    }
}
