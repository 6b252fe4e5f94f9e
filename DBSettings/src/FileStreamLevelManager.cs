/*
 * Reads the FILESTREAM access level of the local SQL Server from sys.configurations and, when it
 * is disabled, enables it through sp_configure. Errors are logged and never thrown; a level of -1
 * means it could not be read.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using BaseLib;
using DBSettings.Services;

namespace DBSettings
{
    public static class FileStreamLevelManager
    {
        /// <summary>
        /// Only level 0 triggers a change; the value is read again afterwards, so it can still be 0
        /// or -1 if enabling failed.
        /// </summary>
        public static int CheckAndSetFilestreamLevel()
        {
            int fslInUse = GetFilestreamLevelInUse();
            if (fslInUse == 0)
            {
                SetFilestreamLevel();
                fslInUse = GetFilestreamLevelInUse();
            }
            return fslInUse;
        }

        public static int GetFilestreamLevelInUse()
        {
            // Stays -1 when the query fails or returns no row.
            int ret = -1;
            try
            {
                SqlConnection connection = ConnectionManager.GetLocalConnection();
                string sqlGetFilestream = "SELECT [value_in_use] FROM sys.configurations Where name = 'filestream access level'; ";

                DataSet dataSet = new DataSet();
                var adapter = new SqlDataAdapter(sqlGetFilestream, connection);
                adapter.Fill(dataSet);
                if (dataSet.Tables.Count > 0 && dataSet.Tables[0].Rows.Count > 0)
                {
                    ret = (int)dataSet.Tables[0].Rows[0][0];
                }
            }
            catch (Exception exc)
            {
                AppManager.WriteLog(exc, "Can't get Filestream_access_level ([value_in_use]) for SQLServer!");
            }
            return ret;
        }

        public static int SetFilestreamLevel()
        {
            try
            {
                SqlConnection connection = ConnectionManager.GetLocalConnection();
                // Level 1 enables FILESTREAM for T-SQL access, and RECONFIGURE makes it the value
                // in use.
                string sqlSetFilestream = "EXEC sp_configure filestream_access_level, 1; RECONFIGURE;";

                DataSet dataSet = new DataSet();
                var adapter = new SqlDataAdapter(sqlSetFilestream, connection);
                adapter.Fill(dataSet);
            }
            catch (Exception exc)
            {
                AppManager.WriteLog(exc, "Can't set Filestream_access_level to 1 for SQLServer!");
            }
            int fslInUse = GetFilestreamLevelInUse();
            // Maps an unreadable level (-1) to 0.
            return fslInUse >= 0 ? fslInUse : 0;
        }
    }
}
