// Stand-in for the Windows-only helper that oem_cleaner runs as "eslx.exe workingsets /Tray" to
// empty the working sets of processes. It empties nothing: it prints the arguments it was given
// and appends them as one line to eslx.log beside itself, so that each clean can be seen.
using System;
using System.IO;

internal static class Program
{
    private static void Main(string[] args)
    {
        string line = string.Join(" ", args);
        Console.WriteLine(line);
        File.AppendAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "eslx.log"), line + Environment.NewLine);
    }
}
