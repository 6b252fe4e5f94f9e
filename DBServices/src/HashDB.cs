/*
 * Checks whether the DYNAMICA database content matches a stored checksum. When that model is not
 * configured, or the stored value is 0, the check is skipped and reports true.
 */
using System;
using DBServices.EDM.DYNAMICA;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using BaseLib;

namespace DBServices
{
    public class HashDB
    {
        public HashDB()
        { }

        public static bool HashDBIsCorrect()
        {
            if (!Module.Settings.IsEDMDefined(EDMType.DynamicaEDM))
                return true;
            if (BaseLib.AppManager.CommonInfo.HashDB == 0)
                return true;
            try
            {
                string conString = Module.Settings.GetConnectionEDM(EDMType.DynamicaEDM);
                using (var context = new DynamicaContext(conString))
                {
                    // One BINARY_CHECKSUM is computed per row across the listed tables, and
                    // CHECKSUM_AGG combines them into a single integer that is compared with
                    // AppManager.CommonInfo.HashDB.
                    string query = @"WITH EveryRow(Val) AS ( SELECT BINARY_CHECKSUM(*) 
                                            FROM [dbo].[ConstantCargo] UNION ALL SELECT BINARY_CHECKSUM(*) 
                                            FROM [dbo].[CriterionsTables] UNION ALL SELECT BINARY_CHECKSUM(*) 
                                            FROM [dbo].[DataCalibratedTables] UNION ALL SELECT BINARY_CHECKSUM(*) 
                                            FROM [dbo].[HydrostaticCurvesTables] UNION ALL SELECT BINARY_CHECKSUM(*) 
                                            FROM [dbo].[NameCalibratedTables] UNION ALL SELECT BINARY_CHECKSUM(*) 
                                            FROM [dbo].[PantocransTables] UNION ALL SELECT BINARY_CHECKSUM(*) 
                                            FROM [dbo].[CriterionsNames] UNION ALL SELECT BINARY_CHECKSUM(*) 
                                            FROM [dbo].[Group] UNION ALL SELECT BINARY_CHECKSUM(*) 
                                            FROM [dbo].[ShipScheme] UNION ALL SELECT BINARY_CHECKSUM(*) 
                                            FROM [dbo].[ShipData] ) SELECT CHECKSUM_AGG(Val) FROM EveryRow";
                    DbRawSqlQuery<int> result = context.Database.SqlQuery<int>(query);
                    if (result == null)
                        return false;
                    // Only the first returned value is compared; an empty result gives false.
                    foreach (int res in result)
                    {
                        if (res == AppManager.CommonInfo.HashDB)
                            return true;
                        return false;
                    }
                    return false;
                }
            }
            catch (Exception er)
            {
                // Any failure, such as a connection or query error, is logged and reported as a
                // mismatch.
                AppManager.WriteLog(er, "Error in HashDBIsCorrect!");
                return false;
            }
        }
    }
}
