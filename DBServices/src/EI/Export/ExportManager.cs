/*
 * Builds exporters for ship-bound or company-bound transfers over one shared set of export
 * arguments. It also answers remove-command and load-by-id queries, and stores the result of an
 * export. The four-argument constructor creates the part size and the change-info collector that
 * every exporter created here receives. SaveExportResult later reads that collector's two lists.
 * It stores the package and stamps each collected change-info record with the package's date and
 * id inside one transaction, and it accepts context changes only after the scope is completed.
 */
using System;
using System.Collections.Generic;
using DBServices.UsualEntity;
using DBServices.EI.Export.Exporters;
using DBServices.EI.EntityLoaders;
using DBServices.Services;
using DBServices.EDM;
using System.Transactions;
using System.Data.Objects;
using DBServices.EI.Export;

namespace DBServices.EI.Export
    {
    public class ExportManager
        {

        public EIArgs Args { get; private set; }
        private int _RecordsPartCount;
        private LoaderByIdOrIDOuter _LoaderByIdOrIDOuter;
        /// <summary>
        /// Shared by every exporter this instance creates and read back by SaveExportResult. Only
        /// the four-argument constructor sets it; with the one-argument constructor it stays null
        /// and the part count stays 0.
        /// </summary>
        private ExportChangeInfoCollector _ChangeInfoCollector;
        #region Constructors
        public ExportManager(int? idShip, DateTime currentPackageExportDate, DateTime? lastPackageExportDate, int recordsPartCount)
            {
            Args = new EIArgs(idShip, currentPackageExportDate, lastPackageExportDate);
            _RecordsPartCount = recordsPartCount;
            _LoaderByIdOrIDOuter = new LoaderByIdOrIDOuter(Args);
            _ChangeInfoCollector = new ExportChangeInfoCollector();
            }

        /// <summary>
        /// Sets up only Args and the by-id loader, which is enough for GetById and the
        /// remove-command queries.
        /// </summary>
        public ExportManager(int? idShip)
            {
            Args = new EIArgs(idShip);
            _LoaderByIdOrIDOuter = new LoaderByIdOrIDOuter(Args);
            }
        #endregion

        #region GetExporters
        /// <summary>
        /// Each exporter getter asks LoadersFactory for a loader of the entity type. It hands the
        /// exporter the same Args, part size and collector, so all exporters made by this instance
        /// share one collector for SaveExportResult to read.
        /// </summary>
        public IExporter<ChEntity> GetExporterToShip<ChEntity>() where ChEntity : IChangingEntity
            {
            ILoader<ChEntity> loader = LoadersFactory<ChEntity>.GetEntityLoader();
            return new ExporterToShip<ChEntity>(loader, Args, _RecordsPartCount, _ChangeInfoCollector);
            }

        public IExporter<ChEntity> GetExporterToCompany<ChEntity>() where ChEntity : IChangingEntity
            {
            ILoader<ChEntity> loader = LoadersFactory<ChEntity>.GetEntityLoader();
            return new ExporterToCompany<ChEntity>(loader, Args, _RecordsPartCount, _ChangeInfoCollector);
            }

        /// <summary>
        /// The file-data variants take their loader from GetEntityFileDataLoader instead, and the
        /// entity type must also implement IChangingEntityFileInfo.
        /// </summary>
        public IFileDataExporter<ChEntity> GetFileDataExporterToShip<ChEntity>() where ChEntity : IChangingEntity, IChangingEntityFileInfo
            {
            ILoader<ChEntity> loader = LoadersFactory<ChEntity>.GetEntityFileDataLoader();
            return new FileDataExporterToShip<ChEntity>(loader, Args, _RecordsPartCount, _ChangeInfoCollector);
            }

        public IFileDataExporter<ChEntity> GetFileDataExporterToCompany<ChEntity>() where ChEntity : IChangingEntity, IChangingEntityFileInfo
            {
            ILoader<ChEntity> loader = LoadersFactory<ChEntity>.GetEntityFileDataLoader();
            return new FileDataExporterToCompany<ChEntity>(loader, Args, _RecordsPartCount, _ChangeInfoCollector);
            }
        #endregion

        #region Remove commands
        /// <summary>
        /// Each remove-command method builds a fresh RemoveCommandExporter over Args; nothing is
        /// cached between calls.
        /// </summary>
        public bool IsRemoveCommandsForExportToCompanyExisted()
        {
            RemoveCommandExporter exporter = new RemoveCommandExporter(Args);
            return exporter.IsRemoveCommandsForExportToCompanyExisted();
        }

        public List<RemoveCommand> GetRemoveCommandForExportToCompany()
        {
            RemoveCommandExporter exporter = new RemoveCommandExporter(Args);
            return exporter.GetForExportToCompany();
        }

        public bool IsRemoveCommandsForExportToShipExisted()
        {
            RemoveCommandExporter exporter = new RemoveCommandExporter(Args);
            return exporter.IsRemoveCommandsForExportToShipExisted();
        }

        public List<RemoveCommand> GetRemoveCommandForExportToShip()
        {
            RemoveCommandExporter exporter = new RemoveCommandExporter(Args);
            return exporter.GetForExportToShip();
        } 
        #endregion
        public ChEntity GetById<ChEntity>(int id, bool loadRefFullInfo) where ChEntity:IChangingEntity
        {
            return _LoaderByIdOrIDOuter.GetEntityById<ChEntity>(id, loadRefFullInfo);
        }

        #region Calling of export
        /// <summary>
        /// Выполянется процедура экспорта пакета с последующим его сохранением в БД. Сохранение пакета и обновление (или добавление новой записи)
        /// информации об изменениях выполняется в одной транзакции. В примении к пакету учавствует этап окончательного сохранения пакета 
        /// по завершению всех операций, связанных с переносом содержащихся в пакете данных в бд-источник.
        /// </summary>
        /// <param name="package"></param>
        /// <returns></returns>
        public ExportImportPackage SaveExportResult(ExportImportPackage package)
            {
            // Everything up to scope.Complete runs in one transaction. An exception before
            // Complete leaves the scope uncompleted, so disposing the scope rolls the work back.
            using (TransactionScope scope = dbEntity.CreateTransaction())
                {
                // Collects every context used in the transaction. Their changes can then be
                // accepted after Complete, and each context is handed to DisposeContextOnRequest
                // in the finally block, even on failure.
                List<UsedContext> listUsedContext=new  List<UsedContext>();
                try
                {
                    package.AddInTransact(ref listUsedContext);

                    // The package is added first. The records are then stamped with package.Id and
                    // package.CreateDate as they stand after that call.
                    ProcessChangeInfoBeforExportInTransact(_ChangeInfoCollector.ChangeInfoList, package, ref listUsedContext);

                    // File-data change records are written only when the package carries files.
                    if (package.HasFiles)
                    {
                        ProcessChangeInfoBeforExportInTransact(_ChangeInfoCollector.ChangeInfoFileDataList, package, ref listUsedContext);
                    }

                    scope.Complete();
                    // AcceptAllChanges runs only after Complete, because the saves used
                    // DetectChangesBeforeSave without accepting changes. If a step fails, the
                    // contexts keep their pending changes.
                    foreach (UsedContext cont in listUsedContext)
                    {
                        cont.Context.AcceptAllChanges();
                    }
                }
                finally
                {
                    foreach (UsedContext cont in listUsedContext)
                    {
                        cont.DisposeContextOnRequest();
                    }
                }
                }
            return package;
            }

        /// <summary>
        /// Attaches every record to one new context, sets its last export date and package id,
        /// moves NormalOnlyEdit to Waiting and saves; records in any other state keep it. An empty
        /// list still creates a context and saves nothing. The context is registered in
        /// listUsedContext so the caller can accept its changes and pass it to
        /// DisposeContextOnRequest.
        /// </summary>
        private static void ProcessChangeInfoBeforExportInTransact(List<ChangeInfoRecord> changeInfoList, ExportImportPackage package, ref List<UsedContext> listUsedContext)
            {
            MainContext context = MainEntity.CreateCurrentContext();
            foreach (var item in changeInfoList)
                {
                item.AttachEntityToNewContext(context);
                item.LastExportDate = package.CreateDate;
                item.IdPackageLastExport = package.Id;
                if (item.State == EntityState.NormalOnlyEdit)
                    item.State= EntityState.Waiting;


                }
            context.SaveChanges(SaveOptions.DetectChangesBeforeSave);

            listUsedContext.Add(new UsedContext(context,true));
    }
        #endregion
        }
    }
