using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace quadavel.Tests
{
    // Handlers of the service tabs, which the window removes, called as their buttons would call
    // them, against the stand-in meter.
    public class ServiceHandlersTests
    {
        private static List<string> Call(Window w, string handler)
        {
            MethodInfo m = typeof(Form1).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic);
            return w.WhileClosingMessages(() => m.Invoke(w.Form, new object[] { null, EventArgs.Empty }));
        }

        [Fact]
        public void ResetWithNoPortEmptyIncrementAndUnansweredDateReadShowTheirMessages()
        {
            using (Window w = new Window())
            {
                Assert.Equal(new[] { w.Label("error", "err9") }, Call(w, "button2_Click"));

                w.Type("serialPort", w.MeterPort);
                w.Get<CheckBox>("checkBoxDeviceCheck").Checked = true;   // no check: the jobs go to address 0, which the meter does not answer
                string status = w.Get<ToolStripStatusLabel>("toolStripStatusLabel2").Text;
                Assert.Equal(new[] { w.Label("error", "err11") }, Call(w, "buttonDate_Click"));
                Assert.Equal(status, w.Get<ToolStripStatusLabel>("toolStripStatusLabel2").Text);

                w.Type("textBoxFLOW_PIO_INC", "");
                Assert.Equal(new[] { w.Label("error", "err13") }, Call(w, "button24_Click"));
            }
        }
    }
}
