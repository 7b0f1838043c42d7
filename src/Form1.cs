/*
 * Runs a hidden tray window that, on a repeating countdown, launches a helper executable written
 * to the temp folder and then tries to give focus back to the program that was in front.
 * Form1_Load extracts the helper from embedded resources, and clean runs it, either from Button1
 * or from Timer1's countdown. Timer3 starts or stops Timer1 to follow CheckBox1 and animates the
 * title bar. Timer2 makes a minimized window invisible, the tray icon brings it back, and Timer4
 * trims this process's own memory every ten seconds.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using oem_cleaner.My;

namespace oem_cleaner
{
    public partial class Form1
    {
        /// <summary>
        /// Boxed integer counted down by Timer1 and read back through Conversions on every tick.
        /// </summary>
        public object countdown;
        /// <summary>
        /// Title animation step, a digit string from "0" to "8" advanced by Timer3.
        /// </summary>
        public string moonPhase;
        public string crossBlink;

        /// <summary>
        /// Fields are set before InitializeComponent, so countdown already holds 2000 when the
        /// timers start ticking.
        /// </summary>
        public Form1()
        {
            // The Load handler is attached here because the designer file wires up no handler for
            // the form itself.
            Load += Form1_Load;
            countdown = 2000;
            moonPhase = "0";
            crossBlink = "0";
            InitializeComponent();
        }

        // dll calls

        [DllImport("user32.dll", SetLastError = true)]
        private static extern int GetForegroundWindow();
        [DllImport("user32.dll", SetLastError = true)]
        private static extern IntPtr GetWindowThreadProcessId(IntPtr hwnd, ref IntPtr lpdwProcessId);
        [DllImport("user32.dll")]
        private static extern bool SetForegroundWindow(IntPtr hWnd);

        /// <summary>
        /// The 32-bit and 64-bit declarations bind the same Win32 function with parameter widths
        /// matching the process's pointer size, and FlushMem picks one by
        /// Environment.Is64BitProcess.
        /// </summary>
        [DllImport("KERNEL32.DLL", EntryPoint = "SetProcessWorkingSetSize", SetLastError = true,
            CallingConvention = CallingConvention.StdCall)]
        internal static extern bool SetProcessWorkingSetSize32Bit(IntPtr pProcess,
            int dwMinimumWorkingSetSize, int dwMaximumWorkingSetSize);
        [DllImport("KERNEL32.DLL", EntryPoint = "SetProcessWorkingSetSize", SetLastError = true,
            CallingConvention = CallingConvention.StdCall)]
        internal static extern bool SetProcessWorkingSetSize64Bit(IntPtr pProcess,
            long dwMinimumWorkingSetSize, long dwMaximumWorkingSetSize);

        private void Timer1_Tick(object sender, EventArgs e)
        {
            // One step per tick of the nominal 1 ms interval. Starting at 2000, countdown reaches
            // 1 after 1999 ticks and triggers the reset below.
            countdown = Conversions.ToInteger(countdown) - 1;
            // Shown in hundredths with banker's rounding: 1549 shows 15, and 1550 gives 15.5,
            // which rounds to the even 16.
            Label1.Text = Math.Round(Conversions.ToDouble(countdown) / 100, 0).ToString();
            if (Conversions.ToDouble(countdown) < 2)
            {
                if (CheckBox1.Checked)
                {
                    countdown = 2000;
                    clean();
                    return;
                }
                // The reset also happens when auto mode is off, though Timer3 normally keeps
                // Timer1 stopped then.
                countdown = 2000;
            }
        }

        public void FocusWindow(string ProcessName)
        {
            // Only the first process returned with that name is focused, which may not be the
            // window that was in front before.
            Process process = Process.GetProcessesByName(ProcessName).FirstOrDefault();
            if (process != null)
            {
                SetForegroundWindow(process.MainWindowHandle);
            }
        }

        private void clean()
        {
            // The foreground window is captured before launching, so focus can be handed back
            // after the helper opens minimized.
            IntPtr foregroundWindow = (IntPtr)GetForegroundWindow();
            IntPtr processId = IntPtr.Zero;
            GetWindowThreadProcessId(foregroundWindow, ref processId);
            string processName = Process.GetProcessById((int)processId).ProcessName;
            // Runs without waiting (Wait false), so clean returns immediately. The helper must
            // already have been written by Form1_Load.
            Interaction.Shell("\"" + Path.GetTempPath() + "/eslx.exe\" workingsets /Tray", AppWinStyle.MinimizedFocus, false, -1);
            FocusWindow(processName);
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            this.Hide();
            // Overwrites any existing file each time the form loads.
            MyProject.Computer.FileSystem.WriteAllBytes(Path.GetTempPath() + "/eslx.exe", My.Resources.Resources.esl, false);
        }

        private void Button1_Click(object sender, EventArgs e)
        {
            clean();
        }

        private void CheckBox1_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// A double click of either button on the tray icon brings the window back.
        /// </summary>
        private void NotifyIcon1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            Show();
            WindowState = FormWindowState.Normal;
            // Opacity values above 1 are treated as fully opaque.
            Opacity = 100d;
            Select();
            Activate();
        }

        private void Timer2_Tick(object sender, EventArgs e)
        {
            // Minimizing makes the window invisible and restores its state instead of leaving it
            // minimized, because ShowInTaskbar is off and only the tray icon can bring it back.
            if (WindowState == FormWindowState.Minimized)
            {
                Opacity = 0d;
                WindowState = FormWindowState.Normal;
            }
        }

        private void Timer3_Tick(object sender, EventArgs e)
        {
            if (CheckBox1.Checked)
            {
                CheckBox1.ForeColor = Color.LightGreen;
                // Timer1 is started or stopped on every Timer3 tick, so unchecking CheckBox1
                // pauses the countdown within one tick.
                Timer1.Start();
                if (Conversions.ToDouble(moonPhase) == 0d)
                {
                    Text = "🌕 OEM Cleaner";
                    moonPhase = "1";
                }
                else if (moonPhase == "1")
                {
                    Text = "🌖 OEM Cleaner";
                    moonPhase = "2";
                }
                else if (moonPhase == "2")
                {
                    Text = "🌗 OEM Cleaner";
                    moonPhase = "3";
                }
                else if (moonPhase == "3")
                {
                    Text = "🌘 OEM Cleaner";
                    moonPhase = "4";
                }
                else if (moonPhase == "4")
                {
                    Text = "🌑 OEM Cleaner";
                    moonPhase = "5";
                }
                else if (moonPhase == "5")
                {
                    Text = "🌒 OEM Cleaner";
                    moonPhase = "6";
                }
                else if (moonPhase == "6")
                {
                    Text = "🌓 OEM Cleaner";
                    moonPhase = "7";
                }
                else if (moonPhase == "7")
                {
                    Text = "🌔 OEM Cleaner";
                    moonPhase = "8";
                }
                else if (moonPhase == "8")
                {
                    // Step 8 repeats the full-moon title of step 0, so the full moon shows for two
                    // ticks in each 9-tick cycle.
                    Text = "🌕 OEM Cleaner";
                    moonPhase = "0";
                }
            }
            else
            {
                Timer1.Stop();
                CheckBox1.ForeColor = Color.Red;
                // crossBlink alternates between "0" and "1", so the title blinks between two cross
                // marks while auto mode is off.
                if (Conversions.ToDouble(crossBlink) == 0d)
                {
                    Text = "✗\u200A OEM Cleaner";
                    crossBlink = "1";
                }
                else if (Conversions.ToDouble(crossBlink) == 1d)
                {
                    Text = "✘\u200A OEM Cleaner";
                    crossBlink = "0";
                }
            }
        }

        private void Button2_Click(object sender, EventArgs e)
        {
            Interaction.MsgBox("tool by obrevan", MsgBoxStyle.OkOnly, null);
        }

        private void FlushMem()
        {
            GC.Collect();
            GC.WaitForPendingFinalizers();
            // A value of -1 for both sizes asks Windows to trim this process's working set as far
            // as it can, after the collections have freed managed memory.
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                if (Environment.Is64BitProcess)
                {
                    SetProcessWorkingSetSize64Bit(Process.GetCurrentProcess().Handle, -1, -1);
                }
                else
                {
                    SetProcessWorkingSetSize32Bit(Process.GetCurrentProcess().Handle, -1, -1);
                }
            }
        }

        private void Timer4_Tick(object sender, EventArgs e)
        {
            // Runs every 10000 ms. Collecting again after finalizers have run frees the objects
            // those finalizers released.
            FlushMem();
            GC.Collect();
            GC.WaitForPendingFinalizers();
            GC.Collect();
        }
    }
}
