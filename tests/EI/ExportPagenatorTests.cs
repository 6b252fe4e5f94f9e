/*
 * Drives the internal ExportPagenator through reflection. It is created with a page size and told
 * after each page how many records came back. It then reports the running total and whether the
 * export has finished.
 */
using System;
using DBServices.EI;
using Xunit;

namespace Tests.EI
{
    /// <summary>
    /// The export pages each type until a page comes back shorter than the page size.
    /// </summary>
    public class ExportPagenatorTests
    {
        /// <summary>
        /// The type is internal, so it is looked up by full name. The true argument makes a wrong
        /// name throw here instead of returning null.
        /// </summary>
        private static readonly Type PagenatorType =
            typeof(EIArgs).Assembly.GetType("DBServices.EI.Export.Exporters.ExportPagenator", true);

        private static object Create(int partCount) => Activator.CreateInstance(PagenatorType, partCount);

        private static void Register(object pagenator, int count) =>
            PagenatorType.GetMethod("RegisterExportedRecords").Invoke(pagenator, new object[] { count });

        private static T Get<T>(object pagenator, string name) => (T)PagenatorType.GetProperty(name).GetValue(pagenator);

        [Fact]
        public void FullPagesGoOnAndAShortPageEndsTheExport()
        {
            var pagenator = Create(100);

            Register(pagenator, 100);
            Assert.False(Get<bool>(pagenator, "IsEnd"));
            Assert.Equal(100, Get<int>(pagenator, "RecordsAlreadyExportedCount"));

            // Trace with a page size of 100: a full page of 100 keeps going at a total of 100. A
            // page of 40 is short, so IsEnd turns true and the total becomes 140.
            Register(pagenator, 40);
            Assert.True(Get<bool>(pagenator, "IsEnd"));
            Assert.Equal(140, Get<int>(pagenator, "RecordsAlreadyExportedCount"));
        }
    }
}
