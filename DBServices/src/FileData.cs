/*
 * Base for entities that wrap a generated file-data object holding an Id and a byte array. The
 * _entity property hides the inherited one and reads the shared _entityObj storage as the concrete
 * generated type. Id and Data read and write that object directly and raise property-change
 * notifications.
 */
using System;

using DBServices.EDM;
using System.Data.Objects.DataClasses;
using System.Data.Objects;
using DBServices.UsualEntity;

namespace DBServices
{
    public abstract class FileData<IC_FileDataEntity>: MainEntity
        where IC_FileDataEntity: EntityObject, IC_FileData
    {
        new protected internal IC_FileDataEntity _entity 
        {
            // The cast throws InvalidCastException if _entityObj holds an object of another entity
            // type.
            get { return (IC_FileDataEntity)_entityObj; }

            //установка сгенерённого объекта
            set { _entityObj = value; }
        }

        #region Свойства
        public override Int32 Id 
        {
            get { return this._entity.Id; }
            set { this._entity.Id = value; RaisePropertyChanged(() => this.Id); }
        }

        public Byte[] Data
        {
            get { return this._entity.Data; }
            set { this._entity.Data = value; RaisePropertyChanged(() => this.Data); }
        }
        #endregion
        
        #region Конструкторы
        public FileData(string EntitySetName)
            : base(EntitySetName)
        {
        }

        public FileData(string EntitySetName, int id)
            : base(EntitySetName, id)
        {
        }

        internal FileData(string EntitySetName, EntityObject entity)
            : base(EntitySetName, entity)
        {
        }
        #endregion
    }
}
