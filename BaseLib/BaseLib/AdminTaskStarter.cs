using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;

namespace BaseLib
{
    /// <summary>
    /// Starts the admin task program (AdminTaskManager.exe) elevated with a job number and its arguments.
    /// </summary>
    internal static class AdminTaskStarter
    {
        /// <summary>
        /// Runs "<paramref name="adminExePath"/> &lt;adminMethod&gt; &lt;args&gt;" as administrator and waits for it.
        /// True when it ends with exit code 0; false when it fails, is refused by the user or can't start.
        /// </summary>
        public static bool Run(string adminExePath, int adminMethod, params string[] args)
        {
            try
            {
                var arguments = string.Join(" ", new[] { adminMethod.ToString() }.Concat(args.Select(Quote)));
                var startInfo = new ProcessStartInfo(adminExePath, arguments)
                {
                    UseShellExecute = true,
                    Verb = "runas",
                    WindowStyle = ProcessWindowStyle.Hidden
                };

                using (var process = Process.Start(startInfo))
                {
                    process.WaitForExit();
                    AppManager.WriteLog(string.Format("{0} {1}: exit code {2}", adminExePath, arguments, process.ExitCode));
                    return process.ExitCode == 0;
                }
            }
            catch (Win32Exception ex)
            {
                AppManager.WriteLog(ex, "The admin task was not started (refused by the user?)");
                return false;
            }
            catch (Exception ex)
            {
                AppManager.WriteLog(ex, "The admin task failed");
                return false;
            }
        }

        private static string Quote(string arg)
        {
            return "\"" + (arg ?? string.Empty).TrimEnd('\\') + "\"";
        }
    }
}
