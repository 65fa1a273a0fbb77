/*
 * Starts the Windows Forms app, passing MainForm a value chosen from the first command-line
 * argument: a marker string for a known flag, the path of an existing file, or null otherwise. Any
 * exception escaping the message loop is logged beside the executable and shown in a dialog.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace AlphaLab
{
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            string initialPath = null;
            string[] args = Environment.GetCommandLineArgs();

            // GetCommandLineArgs puts the executable path at index 0, so only args[1] is examined
            // and later arguments are ignored.
            if (args.Length > 1)
            {
                // Flags match case-insensitively and are tested before the file check.
                if (string.Equals(args[1], "--sample", StringComparison.OrdinalIgnoreCase))
                    initialPath = "__SAMPLE__";
                else if (string.Equals(args[1], "--wandtest", StringComparison.OrdinalIgnoreCase))
                    initialPath = "__WANDTEST__";
                else if (string.Equals(args[1], "--selftest", StringComparison.OrdinalIgnoreCase))
                    initialPath = "__SELFTEST__";
                else if (File.Exists(args[1]))
                    initialPath = args[1];
            }

            try
            {
                // Both settings must be made before any window is created.
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new MainForm(initialPath));
            }
            catch (Exception exception)
            {
                // Each crash overwrites the previous log.
                File.WriteAllText(
                    Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AlphaLab-crash.log"),
                    exception.ToString()
                );

                MessageBox.Show(
                    exception.ToString(),
                    "Alpha Lab crashed",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error
                );
            }
        }
    }
}
