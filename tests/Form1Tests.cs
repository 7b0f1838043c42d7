using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace oem_cleaner.Tests
{
    public class Form1Tests
    {
        private static readonly string Helper = Path.GetTempPath() + "/eslx.exe";
        private static readonly string Log = Path.GetTempPath() + "/eslx.log";

        /// <summary>Shows the form as Application.Run does, which raises its Load.</summary>
        private static Form1 Start()
        {
            File.Delete(Log);
            var form = new Form1();
            form.Show();
            return form;
        }

        /// <summary>Lets the form's timers tick until done holds, for ten seconds at most.</summary>
        private static void Pump(Func<bool> done)
        {
            for (int i = 0; i < 10000 && !done(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(1);
            }
        }

        /// <summary>The lines of the helper stand-in's log, once it holds count runs or ten seconds
        /// have passed, and half a second more for a run too many.</summary>
        private static string[] HelperRuns(int count)
        {
            for (int i = 0; i < 100 && (!File.Exists(Log) || File.ReadAllLines(Log).Length < count); i++)
            {
                Thread.Sleep(100);
            }
            Thread.Sleep(500);
            return File.Exists(Log) ? File.ReadAllLines(Log) : new string[0];
        }

        [Fact]
        public void StartWritesTheHelperAndLoadsTheArt()
        {
            File.Delete(Helper);
            using (Form1 form = Start())
            {
                Assert.Equal(My.Resources.Resources.esl, File.ReadAllBytes(Helper));
                Assert.NotNull(form.BackgroundImage);
                Assert.NotNull(form.NotifyIcon1.Icon);
                Assert.NotNull(form.Icon);
            }
        }
    
        [Fact]
        public void CleanButtonRunsTheHelper()
        {
            using (Form1 form = Start())
            {
                form.Button1.PerformClick();
                Assert.Equal(new[] { "workingsets /Tray" }, HelperRuns(1));
            }
        }

        [Fact]
        public void CountdownCleansWhenItEndsOnlyWithAuto()
        {
            using (Form1 form = Start())
            {
                form.Timer3.Stop(); // Timer1 then ticks whether "auto" is checked or not
                form.CheckBox1.Checked = false;
                form.c = 2;
                Pump(() => Conversions.ToInteger(form.c) > 2);
                Assert.InRange(Conversions.ToInteger(form.c), 1900, 2000);

                form.CheckBox1.Checked = true;
                form.c = 170;
                Pump(() => Conversions.ToInteger(form.c) < 170);
                Assert.Equal("2", form.Label1.Text);
                Pump(() => Conversions.ToInteger(form.c) > 170);
                Assert.InRange(Conversions.ToInteger(form.c), 1900, 2000);
                Assert.Equal(new[] { "workingsets /Tray" }, HelperRuns(1));
            }
        }
    }
}
