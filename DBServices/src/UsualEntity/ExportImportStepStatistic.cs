using System;
using System.Collections.Generic;
using System.Linq;
using DBServices.EDM;

namespace DBServices.UsualEntity
{
    /// <summary>
    /// Статистика шага экспорта\импорта. 
    /// </summary>
    public class ExportImportStepStatistic : C_Entity
    {
        #region C_ECM_Entity

        /// <summary>
        /// Passed to the base constructors; it matches the C_ExportImportStepStatistics set queried
        /// below.
        /// </summary>
        internal static string EntitySetName { get { return "C_ExportImportStepStatistics"; } }
        internal static string EntityName { get { return "C_ExportImportStepStatistic"; } } 

        /// <summary>
        /// The base class holds the object untyped; the cast throws if it holds any other entity
        /// type.
        /// </summary>
        private DBServices.EDM.C_ExportImportStepStatistic _entity { get { return (DBServices.EDM.C_ExportImportStepStatistic)_entityObj; } set { _entityObj = value; } }
        /// <summary>
        /// Идентификатор сущности.
        /// </summary>
        public override int Id
        {
            get { return _entity.Id; }
            set { _entity.Id = value; }
        }

        #endregion //C_ECM_Entity 

        /// <summary>
        /// Шаг. int
        /// </summary>
        public int Step
        {
            get { return _entity.Step; }
            set
            {
                _entity.Step = value;
                // Raised after the assignment, so listeners read the new value.
                RaisePropertyChanged(() => Step);
            }
        }

        /// <summary>
        /// Кол-во обработанных. int 
        /// </summary>
        public Nullable<int> NumberProcessed
        {
            // Null is allowed here, unlike the other counters.
            get { return _entity.NumberProcessed; }
            set
            {
                _entity.NumberProcessed = value;
                RaisePropertyChanged(() => NumberProcessed);
            }
        }

        /// <summary>
        /// Количество в пакете. int 
        /// </summary>
        public int NumberInPackage
        {
            get { return _entity.NumberInPackage; }
            set
            {
                _entity.NumberInPackage = value;
                RaisePropertyChanged(() => NumberInPackage);
            }
        }

        /// <summary>
        /// Id информации об экспорте\импорте. int 
        /// </summary>
        public int IdExportImportInfo
        {
            get { return _entity.IdExportImportInfo; }
            set
            {
                _entity.IdExportImportInfo = value;
                RaisePropertyChanged(() => IdExportImportInfo);
            }
        }

        #region Constructors

        /// <summary>
        /// Создание новой сущности.
        /// </summary>
        public ExportImportStepStatistic()
            : base(EntitySetName)
        {
            // The new entity is not attached to any context here.
            _entity = new DBServices.EDM.C_ExportImportStepStatistic();
        }
        /// <summary>
        /// Побучение сущности по идентификатору.
        /// </summary>
        /// <param name="id"></param>
        public ExportImportStepStatistic(int id)
            : base(EntitySetName, id)
        {
        }

        /// <summary>
        /// Получение объекта по Entity.
        /// </summary>
        /// <param name="entity"></param>
        internal ExportImportStepStatistic(DBServices.EDM.C_ExportImportStepStatistic entity)
            : base(EntitySetName, entity)
        {
        }

        /// <summary>
        /// Создание контекста и Entity
        /// </summary>
        protected override void createContextAndEntity(int id)
        {
            _context = CreateCurrentContext();
            // Single throws InvalidOperationException when no row has this id, so loading by a
            // missing id fails instead of giving an empty entity.
            _entity = _context.C_ExportImportStepStatistics.Single(item => item.Id == id);

        }

        #endregion //Constructors 


        #region C_ECM_Entity

        /// <summary>
        /// Получение нового объекта по типу.
        /// </summary>
        /// <returns></returns>
        internal override C_Entity GetNewC_EntityObject()
        {
            // Returns a blank instance of the same type, not a copy of this one.
            return new ExportImportStepStatistic();
        }

        #endregion //C_ECM_Entity 

        /// <summary>
        /// Получить список статистики для заданной информации об экспорте/импорте.
        /// </summary>
        /// <param name="idExportImportInfo">Id записи информации об экспорте\импорте</param>
        /// <returns>Список записей C_ExportImportStepStatistic.</returns>
        public static List<ExportImportStepStatistic> GetByExportImportInfo(int idExportImportInfo)
        {
            // When the run has no step rows, an empty list is returned, never null.
            var res = new List<ExportImportStepStatistic>();
            using (var curContext = CreateCurrentContext())
            {
                var entities = curContext.C_ExportImportStepStatistics
                    .Where(item => item.IdExportImportInfo == idExportImportInfo);

                // The query runs only while this loop enumerates it, so the loop must stay inside
                // the using block; the wrapped entities outlive the disposed context.
                foreach(var entity in entities)
                    res.Add(new ExportImportStepStatistic(entity));
            }
            return res;
        }
    }
}
