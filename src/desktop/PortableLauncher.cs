/*
 * Starts the bundled Java runtime from the launcher's folder, waits for it and returns its exit
 * code, showing failures in a dialog unless silent.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

internal static class PortableLauncher
{
    [STAThread]
    private static int Main(string[] args)
    {
        string baseDirectory = AppDomain.CurrentDomain.BaseDirectory;
        // Only an exact first argument turns on silent mode, and it is forwarded to Java.
        bool silent = args.Length > 0 && args[0] == "--verify-package";
        try
        {
            string javaw = Path.Combine(baseDirectory, "jre", "bin", "javaw.exe");
            // Checked first so a missing runtime gives a readable message.
            if (!File.Exists(javaw))
                throw new FileNotFoundException("Giải nén toàn bộ thư mục LangLaPC, gồm cả thư mục jre.");

            ProcessStartInfo startInfo = new ProcessStartInfo();
            startInfo.FileName = javaw;
            // Required because the classpath entries below are relative to this folder.
            startInfo.WorkingDirectory = baseDirectory;
            startInfo.UseShellExecute = false;
            startInfo.Arguments = "-Xms64m -Xmx768m -Dfile.encoding=UTF-8 -cp lib/client.jar;lib/gdx.jar;lib/gson.jar com.weltevel.langlalau.PackagedLauncher" + (silent ? " --verify-package" : "");
            using (Process process = Process.Start(startInfo))
            {
                process.WaitForExit();
                return process.ExitCode;
            }
        }
        catch (Exception ex)
        {
            // Silent runs report any failure only through exit code 1.
            if (!silent)
                MessageBox.Show(ex.Message, "Làng Lá", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return 1;
        }
    }
}
