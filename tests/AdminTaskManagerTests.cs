/*
 * Runs the task manager's assembly inside the test app domain and checks that no argument, an
 * unknown job number and a non-numeric argument each give exit code -1.
 */
using System;
using AdminTaskManager;
using Xunit;

namespace Tests
{
    public class AdminTaskManagerTests
    {
        private static int Run(params string[] args)
        {
            return AppDomain.CurrentDomain.ExecuteAssembly(TaskManager.GetAssemblyLocation(), args);
        }

        [Fact]
        public void NoArgumentsOrUnknownJob_ExitsWithMinusOne()
        {
            Assert.Equal(-1, Run());
            Assert.Equal(-1, Run("9"));
            Assert.Equal(-1, Run("x"));
        }
    }
}
