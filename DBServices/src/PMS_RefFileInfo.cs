using System.Collections.Generic;
using System.Data.Objects.DataClasses;
using DBServices.EDM;
using DBServices.PMS;
using System.Data.Objects;

namespace DBServices
{
    #region Описание сущности reference на файл

    /// <summary>
    /// Класс, являющийся ссылкой на один из типов сущностей
    /// </summary>
    public abstract class PMS_RefFileInfo : MainEntity
    {
        public abstract int IdFile { get; set; }
        public abstract int IdOwner { get; set; }

        public abstract PMS_IFileInfo File { get;set; }

        #region Конструкторы

        public PMS_RefFileInfo(string EntitySetName)
            : base(EntitySetName)
        {

        }
        /// <summary>
        /// Создает объект для сущности с данным идентификатором id
        /// </summary>
        /// <param name="id">Идентификатор, для которого создается объект</param>
        public PMS_RefFileInfo(string EntitySetName, int id)
            : base(EntitySetName, id) { }

        /// <summary>
        /// создает объект класса, соответствующий объекту entity, который должен быть из listUsedContext или из entity.relationshipManager
        /// </summary>
        /// <param name="entity"></param>
        internal PMS_RefFileInfo(string EntitySetName, EntityObject entity)
            : base(EntitySetName, entity) { }
        #endregion

        internal override void AddInTransact(ref List<UsedContext> listUsedContext)
        {
            File.AddInTransact(ref listUsedContext);
            IdFile = File.Id;
            // The order matters: the file is saved first so its Id exists, and IdFile is set
            // before this reference row is added.
            Add(SaveOptions.DetectChangesBeforeSave);
            // This context is registered so the caller can commit or dispose it together with the
            // file's context in the same transaction.
            listUsedContext.Add(new UsedContext(_context, true));
        }


    }
    #endregion

}
