/*
 * Checks which exporter and loader ExportManager hands out for an entity type. Each exporter keeps
 * its loader in a non-public _loader property, which LoaderOf reads to name the loader's concrete
 * class. The tests cover plain entities in each direction, file data exporters for file info
 * types, and types with no loader.
 */
using System;
using System.Reflection;
using DBServices;
using DBServices.DMS;
using DBServices.EI.Export;
using DBServices.PMS;
using DBServices.UsualEntity;
using Xunit;

namespace Tests.EI
{
    /// <summary>
    /// The export manager picks a loader by the exact entity type and an exporter by direction;
    /// file data of a file info has a loader of its own.
    /// </summary>
    public class LoadersFactoryTests
    {
        /// <summary>
        /// A fresh manager per call; no test reads these constructor arguments back.
        /// </summary>
        private static ExportManager Manager() => new ExportManager(1, new DateTime(2020, 5, 1), null, 50);

        /// <summary>
        /// _loader is looked up as an instance property, not a field, and GetType on its value
        /// gives the runtime loader class.
        /// </summary>
        private static string LoaderOf(object exporter) =>
            exporter.GetType().GetProperty("_loader", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(exporter).GetType().FullName;

        [Fact]
        public void ExportersGoByDirectionAndLoadersByType()
        {
            var toShip = Manager().GetExporterToShip<Rank>();
            var toCompany = Manager().GetExporterToCompany<PMS_CounterLogRecord>();

            Assert.Equal("ExporterToShip`1", toShip.GetType().Name);
            Assert.Equal("DBServices.EI.EntityLoaders.UsualEntity.RankLoader", LoaderOf(toShip));
            Assert.Equal("ExporterToCompany`1", toCompany.GetType().Name);
            Assert.Equal("DBServices.EI.EntityLoaders.PMS.LogRecord.PMS_CounterLogRecordLoader", LoaderOf(toCompany));
        }

        [Fact]
        public void FileDataOfAFileInfoHasItsOwnLoader()
        {
            // The same DMS_FileInfo type gets a file info loader from the plain exporter and a
            // file data loader from the file data exporter.
            Assert.Equal("DBServices.EI.EntityLoaders.DMS.DMS_FileInfoLoader", LoaderOf(Manager().GetExporterToCompany<DMS_FileInfo>()));
            Assert.Equal("DBServices.EI.EntityLoaders.DMS.DMS_FileDataLoader", LoaderOf(Manager().GetFileDataExporterToCompany<DMS_FileInfo>()));
            Assert.Equal("DBServices.EI.EntityLoaders.PMS.PMS_FileDataLoader", LoaderOf(Manager().GetFileDataExporterToShip<PMS_FileInfo_Ship>()));
        }

        [Fact]
        public void ATypeWithoutLoaderIsRefused()
        {
            // A type with no loader throws exactly Exception, with a message about the missing
            // loader. PMS_FileLibInfo likewise gets no file data exporter to the ship.
            var e = Assert.Throws<Exception>(() => Manager().GetExporterToShip<PMS_TJob>());
            Assert.Contains("couldn't get entity loader", e.Message);
            Assert.Throws<Exception>(() => Manager().GetFileDataExporterToShip<PMS_FileLibInfo>());
        }
    }
}
