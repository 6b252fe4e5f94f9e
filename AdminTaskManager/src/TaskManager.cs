/*
 * Runs one administrative action chosen by a numeric code in the first command-line argument and
 * returns the outcome as the process exit code. Main maps that code to AdminMethod, reads the
 * remaining arguments for that action and calls one helper. Each helper returns 0 on success or
 * its own negative code on failure. File permission changes and service restarts go through
 * BaseLib, while the database case edits the file's access control list directly.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.AccessControl;
using System.Security.Principal;

namespace AdminTaskManager
{
    public class TaskManager
    {
        /// <summary>
        /// These values are the codes callers pass as the first argument, so renumbering them
        /// changes the command-line contract.
        /// </summary>
        public enum AdminMethod
        {
            SetDbAsWritable = 1,
            SetFullAccessForFiles = 2,
            RestartService = 3
        };

        private static int Main(string[] args)
        {
            // Stays -1 when args[0] matches no action, or when parsing or a missing argument
            // throws, e.g. "7" or no second argument.
            int result = -1;

            try
            {
                var am = (AdminMethod)Convert.ToInt32(args[0]);

                switch (am)
                {
                    case AdminMethod.SetDbAsWritable:
                        {
                            var DBPath = args[1];
                            var user = args[2];
                            result = SetDbAsWritable(DBPath, user);
                            break;
                        }

                    case AdminMethod.SetFullAccessForFiles:
                        {
                            // Every argument after the code is a file path; with only the code
                            // given, the list is empty and the result is 0.
                            var numOfFiles = args.Count();
                            var fileNames = new List<string>();

                            for (var i = 1; i < numOfFiles; i++)
                            {
                                fileNames.Add(args[i]);
                            }

                            result = SetFullAccessForFiles(fileNames);
                            break;
                        }

                    case AdminMethod.RestartService:
                        {
                            var serviceName = args[1];
                            result = RestartService(serviceName);
                            break;
                        }
                }
            }
            catch
            {
            }

            return result;
        }

        private static int SetDbAsWritable(string DBPath, string user)
        {
            try
            {
                var usersIdentity = new SecurityIdentifier(WellKnownSidType.BuiltinUsersSid, null);

                // Reads the current ACL, adds an Allow Write rule for the named account and writes
                // the ACL back, so existing rules are kept.
                var fs = File.GetAccessControl(DBPath);
                fs.AddAccessRule(new FileSystemAccessRule(user, FileSystemRights.Write, AccessControlType.Allow));
                File.SetAccessControl(DBPath, fs);

                return 0;
            }
            catch
            {
                return -2;
            }
        }

        private static int SetFullAccessForFile(string file)
        {
            return BaseLib.FileManager.SetFullAccessForFile(file, false) ? 0 : -3;
        }

        private static int SetFullAccessForFiles(List<string> files)
        {
            // Continues after a failure so every file is attempted; -4 means at least one file
            // failed, not which one.
            var result = 0;
            foreach (string file in files)
            {
                if (SetFullAccessForFile(file) != 0)
                    result = -4;
            }
            return result;
        }

        private static int RestartService(string serviceName)
        {
            return BaseLib.WindowsServiceManager.RestartService(serviceName, false) ? 0 : -5;
        }

        public static string GetAssemblyLocation()
        {
            var assembly = System.Reflection.Assembly.GetExecutingAssembly();
            var location = assembly.Location;
            return location;
        }
    }
}
