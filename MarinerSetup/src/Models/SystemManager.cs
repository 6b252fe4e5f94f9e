/*
 * Runs Windows command-line tools to restart the machine and manage firewall exception rules. Each
 * method starts a process, blocks until it exits and reports on its exit code. On XP and Server
 * 2003 the firewall commands use the netsh firewall context, and elsewhere they use netsh
 * advfirewall. Every passed-in value has its double quotes removed before being wrapped in quotes.
 */
using System.Diagnostics;
using BaseLib.OS;

namespace MarinerSetup.Models
{
    class SystemManager
    {
        public static bool RebootOS()
        {
            Process process = new Process();
            // The -r switch restarts, -t 00 sets a zero-second delay and -f forces running
            // applications to close.
            process.StartInfo = new ProcessStartInfo("shutdown.exe", "-r -t 00 -f");

            process.Start();
            process.WaitForExit();

            return process.ExitCode == 0;                
        }

        /// <summary>Разрешить правило исключения для файрволла.</summary>
        /// <param name="os">ОС которой будет быть выполняться команда.</param>
        /// <param name="ruleName">Имя правила исключения.</param>
        /// <returns>Выполнилось ли добавление правила.</returns>
        public static bool SetEnableExceptionRuleInFireWall(BaseLib.OS.OperatingSystem os, string ruleName)
        {
            Process process = new Process();            
            string arguments = null;

            // Формируем аргументы
            switch (os.OS)
            {
                // On these systems nothing is run and false is returned.
                case OSVersion.WindowsXP: return false;
                case OSVersion.WindowsServer2003: return false;
                case OSVersion.WindowsServer2003R2: return false;
                default:
                    arguments = string.Format("advfirewall firewall set rule name=\"{0}\" new enable=yes", stripQuotes(ruleName));
                    break;
            }

            process.StartInfo = new ProcessStartInfo("netsh", arguments);

            process.Start();
            process.WaitForExit();

            return process.ExitCode == 0;
        }

        /// <summary>Добавить правило исключения для файрволла.</summary>                
        /// <param name="os">ОС которой будет быть выполняться команда.</param>
        /// <param name="ruleName">Имя правила исключения.</param>
        /// <param name="serviceFilePath">Путь к файлу сервиса.</param>
        /// <returns>Код завершения netsh.</returns>
        public static int AddExceptionRuleToFireWall(BaseLib.OS.OperatingSystem os, string ruleName, string serviceFilePath)
        {
            Process process = new Process();            
            string arguments = null;

            // Формируем аргументы
            switch (os.OS)
            {
                case OSVersion.WindowsXP:
                case OSVersion.WindowsServer2003:
                case OSVersion.WindowsServer2003R2:                    
                    arguments = string.Format("firewall add allowedprogram name=\"{0}\" program=\"{1}\" enable", stripQuotes(ruleName), stripQuotes(serviceFilePath));
                    break;

                default:
                    // The advfirewall rule is inbound and allows the given program.
                    arguments = string.Format("advfirewall firewall add rule name=\"{0}\" dir=in action=allow program=\"{1}\" enable=yes", stripQuotes(ruleName), stripQuotes(serviceFilePath));
                    break;
            }            

            process.StartInfo = new ProcessStartInfo("netsh", arguments);

            process.Start();
            process.WaitForExit();

            // The raw netsh exit code is returned, so callers tell success (0) from other results
            // themselves.
            return process.ExitCode;
        }

        /// <summary>Убирает кавычки, чтобы значение не выходило за пределы аргумента.</summary>
        private static string stripQuotes(string value)
        {
            // Removing every double quote keeps a value such as a"b from closing the quoted
            // argument early. Null passes through unchanged.
            return value == null ? null : value.Replace("\"", string.Empty);
        }
    }
}
