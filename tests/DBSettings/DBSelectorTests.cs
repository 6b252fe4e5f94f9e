/*
 * Checks how DBSelector.GetDBName decorates a base database name for each program module read from
 * AppManager.CommonInfo. AppManager is static, so this class shares the "AppManager" xUnit
 * collection with the other tests that set it. That keeps those tests from running in parallel.
 */
using System.Collections.Generic;
using BaseLib;
using BaseLib.Project_features;
using DBSettings.DevelopmentServices;
using Xunit;

namespace Tests.DBSettings
{
    [Collection("AppManager")]
    public class DBSelectorTests
    {
        [Fact]
        public void DBSelector_AddsTheSuffixOfTheModule()
        {
            var expected = new Dictionary<CommonProgrammInfo.TypeModule, string>
            {
                { CommonProgrammInfo.TypeModule.Ship, "Main_SHIP" },
                { CommonProgrammInfo.TypeModule.Terminal, "Main_COMPANY" },
                { CommonProgrammInfo.TypeModule.TerminalDev, "Main_TERMINAL" },
                { CommonProgrammInfo.TypeModule.ShipDev, "Main_AUTONOMOUS_SHIP" },
                { CommonProgrammInfo.TypeModule.CouDev, "Main_AUTONOMOUS_COMPANY" },
                { CommonProgrammInfo.TypeModule.Company, "Main" },
            };
            // The static state is reset first, and only Module changes between lookups. Company
            // gets the base name unchanged, while Terminal takes the _COMPANY suffix.
            AppManager.InitializeInfo = new InitializeInfo();
            AppManager.CommonInfo = new CommonProgrammInfo();
            foreach (var item in expected)
            {
                AppManager.CommonInfo.Module = item.Key;
                Assert.Equal(item.Value, DBSelector.GetDBName("Main"));
            }
        }
    }
}
