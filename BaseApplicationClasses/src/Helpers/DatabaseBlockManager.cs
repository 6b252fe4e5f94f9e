/*
 * Thin wrappers over DBServices.BlockData that query, set and clear export and import marks on the
 * database. Each query or lock call logs any exception and returns false, so an error reads the
 * same as a refused lock. The release calls log errors and do not rethrow them.
 */
using System;
namespace BaseApplicationClasses.Helpers
{
    public class DatabaseBlockManager
    {
        /// <summary>
        /// False means either export is not allowed now or the check itself threw; only the log
        /// tells the two apart.
        /// </summary>
        public static bool CanStartExport()
        {
            try
            {
                return DBServices.BlockData.CanStartExport();
            }
            catch (Exception ex)
            {
                BaseLib.AppManager.WriteLog(ex, "Error in checking if is exporting!");
            }
            return false;
        }

        /// <summary>
        /// Ставим блокировку на запись в базу данных
        /// </summary>
        public static bool BlockDatabaseForExporting()
        {
            try
            {
                return DBServices.BlockData.SetExporting();
            }
            catch (Exception ex)
            {
                BaseLib.AppManager.WriteLog(ex, "Error in SetExporting!");
            }
            return false;
        }

        /// <summary>
        /// Снимаем блокировку на запись
        /// </summary>
        public static void UnBlockDatabaseForExporting()
        {
            // Errors are logged and not rethrown, so the caller cannot tell from here whether the
            // mark was cleared.
            try
            {
                DBServices.BlockData.SetEndExporting();
            }
            catch (Exception ex)
            {
                BaseLib.AppManager.WriteLog(ex, "Error in SetEndExporting!");
            }
        }

        public static bool CanStartImport()
        {
            try
            {
                return DBServices.BlockData.CanStartImport();
            }
            catch (Exception ex)
            {
                BaseLib.AppManager.WriteLog(ex, "Error in checking if is importing!");
            }
            return false;
        }

        /// <summary>
        /// Ставим блокировку на запись в базу данных
        /// </summary>
        public static bool BlockDatabaseForImporting()
        {
            try
            {
                return DBServices.BlockData.SetImporting();
            }
            catch (Exception ex)
            {
                BaseLib.AppManager.WriteLog(ex, "Error in SetImporting!");
            }
            return false;
        }

        /// <summary>
        /// Снимаем блокировку на запись
        /// </summary>
        public static void UnBlockDatabaseForImporting()
        {
            try
            {
                DBServices.BlockData.SetEndImporting();
            }
            catch (Exception ex)
            {
                BaseLib.AppManager.WriteLog(ex, "Error in SetEndImporting!");
            }
        }

    }
}
