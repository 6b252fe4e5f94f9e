/*
 * Maps a base database name to the name used by the running module, by appending a suffix chosen
 * from AppManager.CommonInfo.Module and, for the three Dev module types, from
 * AppManager.InitializeInfo.IsDevelopmentMode.
 */
using BaseLib;

namespace DBSettings.DevelopmentServices
{
    public static class DBSelector
    {
        public static string GetDBName(string normalDBName)
        {
            switch (AppManager.CommonInfo.Module)
            {
                case CommonProgrammInfo.TypeModule.Terminal:
                    return normalDBName + "_COMPANY";
                case CommonProgrammInfo.TypeModule.Ship:
                    return normalDBName + "_SHIP";
                // In development mode a TerminalDev build shares the Terminal name. Otherwise it
                // gets its own name, so a base name "Main" becomes "Main_TERMINAL" rather than
                // "Main_COMPANY".
                case CommonProgrammInfo.TypeModule.TerminalDev:
                    if (AppManager.InitializeInfo.IsDevelopmentMode)
                        return normalDBName + "_COMPANY";
                    else
                        return normalDBName + "_TERMINAL";
                case CommonProgrammInfo.TypeModule.ShipDev:
                    if (AppManager.InitializeInfo.IsDevelopmentMode)
                        return normalDBName + "_SHIP";
                    else
                        return normalDBName + "_AUTONOMOUS_SHIP";
                case CommonProgrammInfo.TypeModule.CouDev:
                    if (AppManager.InitializeInfo.IsDevelopmentMode)
                        return normalDBName + "_COMPANY";
                    else
                        return normalDBName + "_AUTONOMOUS_COMPANY";
                // Any other module type gets the base name unchanged.
                default:
                    return normalDBName;
            }
        }
    }
}
