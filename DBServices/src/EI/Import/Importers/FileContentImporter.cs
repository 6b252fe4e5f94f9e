using System.Collections.Generic;
using DBServices.EDM;
using DBServices.UsualEntity;
using System.Transactions;
using System.Data.Objects;
using DBServices.CrewHours;

namespace DBServices.EI.Import.Importers
{
    public class FileContentImporter<TFile>
        where TFile : IFileExportImport
    {
        ExportImportPackage _Package { get; set; }

        /// <summary>
        /// должен использоваться только внутри методов пакета
        /// преднзначен для инициализации внутреннего объекта пакет
        /// </summary>
        /// <param name="package"></param>
        internal FileContentImporter(ExportImportPackage package)
        {
            _Package = package;
        }


        public void SaveByImport(TFile file)
        {
            // Everything saved during the import and the package's own changes commit together or
            // not at all; if anything throws before Complete, the scope rolls back on dispose.
            using (TransactionScope transactionScope = dbEntity.CreateTransaction())
            {
                List<UsedContext> listUsedContext = new List<UsedContext>();  //контексты, которые требуют сохранения
                try
                {
                    //В транзакции
                    if (file != null)
                        file.SaveByImportInTransact(ref listUsedContext);

                    // DetectChanges is requested because the file importer may have modified
                    // tracked objects without notifying the context.
                    _Package.Save(SaveOptions.DetectChangesBeforeSave);

                    // AcceptAllChanges waits until after Complete so that a failed commit leaves
                    // the contexts still marking their entities as changed.
                    transactionScope.Complete(); //Транзакция

                    //После транзакции
                    foreach (UsedContext usedContext in listUsedContext)
                        usedContext.Context.AcceptAllChanges();  //по контекстам пакета
                }
                finally
                {
                    //Принудительно освобождаем все использованные контексты обязательно
                    foreach (UsedContext usedContext in listUsedContext)
                        usedContext.DisposeContextOnRequest();
                }
            }
        }
    }


}
