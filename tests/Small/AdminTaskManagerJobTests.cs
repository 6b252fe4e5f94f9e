/*
 * Runs the task manager assembly in the current app domain with a job number and its arguments,
 * and checks the exit code each failing job returns.
 */
using System;
using System.IO;
using AdminTaskManager;
using Xunit;

namespace Tests.Small
{
    public class AdminTaskManagerJobTests
    {
        /// <summary>
        /// The GUID folder is never created, so this database path is always missing.
        /// </summary>
        private static readonly string Missing = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"), "none.mdf");

        private static int Run(params string[] args)
        {
            return AppDomain.CurrentDomain.ExecuteAssembly(TaskManager.GetAssemblyLocation(), args);
        }

        [Fact]
        public void JobsThatFail_ExitWithTheirOwnCode()
        {
            Assert.Equal(-2, Run("1", Missing, "Users"));
            Assert.Equal(-4, Run("2", Missing));
            Assert.Equal(-5, Run("3", "no-such-service-" + Guid.NewGuid().ToString("N")));
        }
    }
}
