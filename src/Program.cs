/*
 * Runs the message loop on one Form1 until that form closes.
 */
using System;
using System.Windows.Forms;

namespace oem_cleaner
{
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            Application.Run(new Form1());
        }
    }
}
