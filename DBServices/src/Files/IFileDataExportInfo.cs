/*
 * An internal interface, since no access modifier is given, with a settable Id and a non-nullable
 * LastExportDate. AddInTransact takes its list by ref, so an implementation may replace the
 * caller's list. needDoAdditionalChecking defaults to true.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;

namespace DBServices.Files
{
    interface IFileDataExportInfo
    {
        int Id { set;get; }
        DateTime LastExportDate { get; set; }
        void AddInTransact(ref List<UsedContext> listUsedContext);
        void AttachEntityToNewContext(DbContext context, bool needDoAdditionalChecking = true);
    }
}
