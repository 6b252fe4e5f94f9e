using System;
using DBServices.EDM;
using DBServices.UsualEntity;

namespace DBServices
{
    public static class ExportHelper
    {
        /// <summary>
        /// Get info about last export and check it export was later then parameterized date
        /// </summary>
        public static bool WasExportLaterThanTheDate(DateTime date)
        {
            // Passing null asks for the last export overall rather than to one ship.
            var exportInfo = ExportImportPackage.LoadLastExportInfo(null);
            // With no export recorded the answer is false, so a fresh database never reports a
            // later export.
            if (exportInfo != null)
                return exportInfo.CreateDate > date;
            else
                return false;
        }

        /// <summary>
        /// Get info about last export to concrete ship then check it export was later then parameterized date
        /// </summary>
        public static bool WasExportToShipLaterThanTheDate(DateTime date, Ship ship)
        {
            // ship must not be null, since its Id is read before any check.
            var exportInfo = ExportImportPackage.LoadLastExportInfo(ship.Id);
            if (exportInfo != null)
                return exportInfo.CreateDate > date;
            else
                return false;
        }
    }
}
