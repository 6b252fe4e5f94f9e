using System;
using System.Collections.Generic;
using System.Linq;
using BaseLib;

namespace DBServices.EI.Services
{
    public static class ExportImportPackageService
    {
        #region [+] Создание пакетов экспорта-импорта (ExportImportPackage)...
        public static UsualEntity.ExportImportPackage CreateNewImportPackage(
            int? idShip, byte[] packageData, int packageSize, int packageNum,
            ProgramVersion packageVersion, DateTime packageCreateDate, DateTime packageLoadDate, 
            string packageUserOuterCreator, bool hasFiles, List<UsualEntity.ExportImportStepStatistic> statistics)
        {
            // For an import package the program version and creator name come from the package
            // itself, and the current user is stored as the loader.
            var package = new UsualEntity.ExportImportPackage()
            {
                IsExport = false,
                IdShip = idShip,

                Number = packageNum,
                BaseData = packageData,
                PackageSize = packageSize,
                CreateDate = packageCreateDate,
                LoadDate = packageLoadDate,
                IdUserLoader = AppManager.CurrentUser.Id,
                UserOuterCreator = packageUserOuterCreator, 
                ProgramVersion = packageVersion,
                HasFiles = hasFiles,
                Statistics = statistics
            };

            return package;
        }

        public static UsualEntity.ExportImportPackage CreateNewExportPackage(
            int? idShip, byte[] packageData, int packageSize, int packageNum,
            DateTime packageCreateDate, bool hasFiles, List<UsualEntity.ExportImportStepStatistic> statistics)
        {
            // For an export package the program version is always the running application's
            // version, and the current user is stored as the creator.
            var package = new UsualEntity.ExportImportPackage()
            {
                IsExport = true,
                IdShip = idShip,

                Number = packageNum,
                CreateDate = packageCreateDate,
                BaseData = packageData,
                PackageSize = packageSize,
                IdUserCreator = AppManager.CurrentUser.Id,
                ProgramVersion = AppManager.CommonInfo.Version,
                HasFiles = hasFiles,
                Statistics = statistics
            };

            return package;
        }
        #endregion

        #region [+] Работа с информацией о пакетах
        /// <summary> Загружен ли последний пакет загрузки полностью или нет, возвращается true/false.
        /// В out-параметр @packageNumber@ заполнится номер последнего пакета загрузки</summary>
        public static bool IsLastImportPackageFullLoaded(int? idShip, out int packageNumber)
        {
            return UsualEntity.ExportImportPackage.IsLastImportPackageFullLoaded(idShip, out packageNumber);
        }

        /// <summary>
        /// Recovery fills an empty ship database from one full package, so it is the only import
        /// package the database holds; true while that package is not loaded to 100 percent.
        /// </summary>
        public static bool IsLastImportPackageIsRecoveryAndWasNotFullLoaded()
        {
            using (EDM.C_Context context = C_Entity.CreateCurrentContext())
            {
                var imports = context.C_ExportImportInfos.Where(item => item.IsExport == false);
                return imports.Count() == 1 && imports.Any(item => item.ExecutedPercent < 100);
            }
        }

        /// <summary> Получить доступную ЧИСТУЮ ИНФОРМАЦИЮ (без данных) о последнем выгруженном на текущее судно @idShip@ пакете данных с номером @packageNumber@, 
        /// на основании которого можно выполнить ПОВТОРНЫЙ ИМПОРТ ДАННЫХ или проверку целостности данных. </summary>
        public static UsualEntity.ExportImportPackage GetLastImportPackageForReImport(int? idShip, int packageNumber)
        {
            bool forReImportPackage = true;
            // The two lookups below use the same call; only the forReImportPackage flag tells
            // re-import apart from viewing.
            return UsualEntity.ExportImportPackage.GetLastImportInfoForReImport(idShip, packageNumber, forReImportPackage);
        }

        /// <summary> Получить доступную ЧИСТУЮ ИНФОРМАЦИЮ (без данных) о последнем импортированном на текущее судно @idShip@ пакете данных с номером @packageNumber@, 
        /// на основании которого можно выполнить ПРОСМОТР СТАТИСТИКИ И ИНФОРМАЦИИ ИМПОРТА ДАННЫХ. </summary>
        public static UsualEntity.ExportImportPackage GetLastImportPackageForView(int? idShip, int packageNumber)
        {
            bool forReImportPackage = false;
            return UsualEntity.ExportImportPackage.GetLastImportInfoForReImport(idShip, packageNumber, forReImportPackage);
        }
        #endregion

        #region [+] Добавление/сохранение пакетов...

        /// <summary> Добавить пакет данных в транзакции (если возможно), иначе одно-двух операциями - при экспорте или импорте/выгрузке </summary>
        public static void AddPackage(UsualEntity.ExportImportPackage package)
        {
            package.AddComplex();
            package.ReadyToModify();
        }

        /// <summary> Сохранить информацию пакета (базовая сущность) и все данные пакета, что еще не было доложено в БД, в рамках транзакции</summary>
        public static void SavePackageAndAddStatistics(UsualEntity.ExportImportPackage package)
        {
            package.SavePackageAndAddStatistics();
            package.ReadyToModify();
        }
        #endregion
    }
}
