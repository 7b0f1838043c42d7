/*
 * Drives Form1 through its internal controls and fields, waiting on its timers by pumping the
 * message loop or raising their events through reflection, and checks helper runs by reading a log
 * with one line per run.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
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
            // Removing the log first, which is no error when it is absent, makes each test count
            // only the helper runs it causes.
            File.Delete(Log);
            var form = new Form1();
            form.Show();
            return form;
        }

        /// <summary>Lets the form's timers tick until done holds, for ten seconds at most.</summary>
        private static void Pump(Func<bool> done)
        {
            // DoEvents dispatches pending timer ticks, since the form's timers fire through this
            // thread's message loop; callers assert afterwards, so a timeout shows as a failed
            // check.
            for (int i = 0; i < 10000 && !done(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(1);
            }
        }

        /// <summary>Raises an event through its control's own On method, which is not public.</summary>
        private static void Raise(object control, string method, EventArgs e)
        {
            // Calling the protected On method runs every attached handler at once, without waiting
            // for a real tick or click.
            control.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { e });
        }

        /// <summary>The lines of the helper stand-in's log, once it holds a run or ten seconds have
        /// passed, and half a second more for a run too many.</summary>
        private static string[] HelperRuns()
        {
            // 100 polls of 100 ms make the ten seconds; an empty array means no run happened.
            for (int i = 0; i < 100 && !File.Exists(Log); i++)
            {
                Thread.Sleep(100);
            }
            Thread.Sleep(500);
            return File.Exists(Log) ? File.ReadAllLines(Log) : new string[0];
        }

        [Fact]
        public void StartWritesTheHelperAndLoadsTheArt()
        {
            // Deleting the helper first proves Start writes it anew, equal byte for byte to the
            // embedded esl entry.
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
                // One click must start exactly one helper run with these arguments.
                form.Button1.PerformClick();
                Assert.Equal(new[] { "workingsets /Tray" }, HelperRuns());
            }
        }

        [Fact]
        public void CountdownCleansWhenItEndsOnlyWithAuto()
        {
            using (Form1 form = Start())
            {
                form.Timer3.Stop(); // Timer1 then ticks whether "auto" is checked or not
                form.CheckBox1.Checked = false;
                // Starting at 2, a count above 2 means it ended and restarted near 2000 without a
                // helper run, as the single run checked below proves.
                form.countdown = 2;
                Pump(() => Conversions.ToInteger(form.countdown) > 2);
                Assert.InRange(Conversions.ToInteger(form.countdown), 1900, 2000);

                form.CheckBox1.Checked = true;
                // From 170 the first step down must leave Label1 reading 2, and the next restart,
                // with auto on, runs the helper once.
                form.countdown = 170;
                Pump(() => Conversions.ToInteger(form.countdown) < 170);
                Assert.Equal("2", form.Label1.Text);
                Pump(() => Conversions.ToInteger(form.countdown) > 170);
                Assert.InRange(Conversions.ToInteger(form.countdown), 1900, 2000);
                Assert.Equal(new[] { "workingsets /Tray" }, HelperRuns());
            }
        }

        [Fact]
        public void AutoToggleStopsOrRunsTheCountdownAndStepsTheTitle()
        {
            using (Form1 form = Start())
            {
                form.CheckBox1.Checked = false;
                // With auto off, each Timer3 tick steps the title through crosses followed by a
                // hair space, U+200A, and stops Timer1 and turns the checkbox red.
                foreach (string cross in new[] { "✗", "✘", "✗" })
                {
                    Raise(form.Timer3, "OnTick", EventArgs.Empty);
                    Assert.Equal(cross + "\u200A OEM Cleaner", form.Text);
                }
                Assert.False(form.Timer1.Enabled);
                Assert.Equal(Color.Red, form.CheckBox1.ForeColor);

                form.CheckBox1.Checked = true;
                // With auto on, ticks cycle moon phases from full moon; the ninth and tenth ticks
                // both show a full moon before the cycle goes on.
                foreach (string moon in new[] { "🌕", "🌖", "🌗", "🌘", "🌑", "🌒", "🌓", "🌔", "🌕", "🌕", "🌖" })
                {
                    Raise(form.Timer3, "OnTick", EventArgs.Empty);
                    Assert.Equal(moon + " OEM Cleaner", form.Text);
                }
                Assert.True(form.Timer1.Enabled);
                Assert.Equal(Color.LightGreen, form.CheckBox1.ForeColor);
            }
        }

        [Fact]
        public void TrayIconShowsTheWindowOnADoubleClickOnly()
        {
            using (Form1 form = Start())
            {
                form.Hide();
                form.WindowState = FormWindowState.Minimized;
                // A single click must leave the window transparent; only the double click shows
                // it, restores Normal and makes it opaque.
                Raise(form.NotifyIcon1, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                Assert.Equal(0d, form.Opacity);
                Raise(form.NotifyIcon1, "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));
                Assert.True(form.Visible);
                Assert.Equal(FormWindowState.Normal, form.WindowState);
                Assert.Equal(1d, form.Opacity);
            }
        }

        [Fact]
        public void MinimizingMakesTheWindowTransparentAndNormal()
        {
            using (Form1 form = Start())
            {
                form.Opacity = 1d;
                form.WindowState = FormWindowState.Minimized;
                // A timer tick must notice the minimized state and return the form to Normal at
                // zero opacity; Pump waits for that.
                Pump(() => form.Opacity == 0d);
                Assert.Equal(FormWindowState.Normal, form.WindowState);
                Assert.Equal(0d, form.Opacity);
            }
        }

        [Fact]
        public void AboutButtonSaysWhoMadeTheTool()
        {
            string said = null;
            using (Form1 form = Start())
            using (var closer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                // The message box blocks PerformClick, but its modal loop still raises these
                // ticks, which read the open modal form's private msgbox_text field and close it
                // so the click returns.
                closer.Tick += (sender, e) =>
                {
                    Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
                    if (box != null)
                    {
                        said = (string)box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box);
                        box.Close();
                    }
                };
                closer.Start();
                form.Button2.PerformClick();
            }
            Assert.Equal("tool by obrevan", said);
        }

        [Fact]
        public void MemoryFlushCollectsGarbage()
        {
            using (Form1 form = Start())
            {
                // Timer4's tick alone must collect an object nothing else references.
                WeakReference garbage = Garbage();
                Raise(form.Timer4, "OnTick", EventArgs.Empty);
                Assert.False(garbage.IsAlive);
            }
        }

        /// <summary>
        /// Not inlining keeps the new object out of the test's locals, so only the weak reference
        /// points to it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static WeakReference Garbage()
        {
            return new WeakReference(new object());
        }
    }
}
