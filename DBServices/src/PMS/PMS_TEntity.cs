/*
 * Three abstract bases over PMS_ChangingEntity. PMS_TEntity marks template records: IDOuter is
 * always null and the type is TemplateEntity. PMS_ChangingLogRecord gives a typed view (_entity)
 * over the untyped stored object, proxies Id and IdChangeInfo to it, builds ChangeInfo lazily and
 * reports JournalRecord. PMS_ChangingEntity adds an IDOuter that is stored on the entity.
 * Constructors only forward the entity set name, id, entity or context, except the name-only ones,
 * which create a new entity by reflection.
 */
using System;
using System.Data.Metadata.Edm;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Reflection;
using System.Transactions;
using DBServices.UsualEntity;


namespace DBServices.PMS
{
	/// <summary>
	/// Базовый класс для классов шаблонных записей БД PMS
	/// </summary>
	public abstract class PMS_TEntity : PMS_ChangingEntity
	{

        #region Реализация абстрактных свойств базового класса

        /// <summary>
        /// Reads as null and discards assignments, so template records carry no outer owner.
        /// </summary>
        public override int? IDOuter
        {
            get
            {
                // силтр на родительские записи не расспространяется
                return null;
            }
            set
            {
                // силтр на родительские записи не расспространяется
            }
        }

        #endregion

        #region Дополнительные свойстива

        /// <summary>
        /// Constant false, with no setter.
        /// </summary>
        public bool IsUseTemplate
        {
            get
            {
                return false;
            }
        }

        #endregion

        #region Переопределенные свойства базового класса

        public override EntityTypeVariant EntityType
        {
            get { return EntityTypeVariant.TemplateEntity; }
        }

        #endregion

        #region Конструкторы

        protected PMS_TEntity(string EntitySetName)
			: base(EntitySetName)
		{
		}

        protected PMS_TEntity(string EntitySetName, int id)
           : base(EntitySetName, id)
        {
        }

        protected PMS_TEntity(string EntitySetName, EntityObject entity)
           : base(EntitySetName, entity)
        {
        }

        protected PMS_TEntity(string EntitySetName, EntityObject entity, EDM.MainContext context )
			: base(EntitySetName,entity,context)
        {
		}

        #endregion
    }

    /// <summary>
    /// Виртуальный класс ведущий логгирование для записей движка
    /// к которым применятеся лог{ Изменение <-> ChangeInfo }
    /// </summary>
    public abstract class PMS_ChangingLogRecord<IC_Entity> : PMS_ChangingEntity, IChangingLogRecord<IC_Entity>
        where IC_Entity : EntityObject, EDM.IC_LogRecordWithChangeInfo
    {
        #region Реализация прокси - свойств

        /// <summary>
        /// A typed view over the base class's _entityObj; the as cast yields null if the stored
        /// object is not an IC_Entity.
        /// </summary>
        protected internal IC_Entity _entity
        {
            get { return _entityObj as IC_Entity; }
            set { _entityObj = value; }
        }

        #endregion

        #region Переопределенные свойства

        /// <summary>
        /// Log records are not bound to an outer owner, so IDOuter always reads as null and
        /// assignments are discarded.
        /// </summary>
        public override int? IDOuter
        {
            get { return null; }
            set { }
        }

        public override int Id
        {
            get
            {
                return _entity.Id;
            }
            set
            {
                _entity.Id = value;
                RaisePropertyChanged(() => Id);
            }
        }

        public override int IdChangeInfo
        {
            get
            {
                return _entity.IdChangeInfo;
            }
            set
            {
                _entity.IdChangeInfo = value;
                RaisePropertyChanged(() => IdChangeInfo);
            }
        }
        
        ChangeInfoRecord _ChangeInfo;
        public override ChangeInfoRecord ChangeInfo
        {
            get
            {
                // ChangeInfo is built only when IdChangeInfo is non-zero and the reference is
                // loaded. Once built it is cached, and assigning it does not change IdChangeInfo.
                if (_ChangeInfo == null &&
                    IdChangeInfo != 0 &&
                    _entity.C_ChangeInfoReference.IsLoaded)
                {
                    _ChangeInfo = new ChangeInfoRecord(_entity.C_ChangeInfo);
                }
                return _ChangeInfo;
            }
            set
            {
                _ChangeInfo = value;
                RaisePropertyChanged(() => ChangeInfo);
            }
        }

        #endregion
        
        #region Конструкторы

        protected PMS_ChangingLogRecord(string EntitySetName)
            : base(EntitySetName)
        {
            // Calls the public parameterless constructor of IC_Entity by reflection to give new
            // records an empty entity.
            _entity = typeof(IC_Entity).GetConstructor(new Type[0]).Invoke(new object[0]) as IC_Entity;
        }

        protected PMS_ChangingLogRecord(string EntitySetName, int id)
            : base(EntitySetName, id)
        {
        }

        protected PMS_ChangingLogRecord(string EntitySetName, IC_Entity entity)
            : base(EntitySetName, entity)
        {
        }

        protected PMS_ChangingLogRecord(string EntitySetName, IC_Entity entity, EDM.MainContext context)
			: base(EntitySetName,entity, context)
        {
		}

        #endregion

        #region Переопределенные методы

        public override EntityTypeVariant EntityType
        {
            // PMS_ChangingEntity inherits this value; PMS_Spare_Ship overrides it.
            get { return EntityTypeVariant.JournalRecord; }
        }

        #endregion
    }

    /// <summary>
    /// Виртуальный класс имеющий свойства Изменение и IDOuter
    /// </summary>
    public abstract class PMS_ChangingEntity<IC_Entity> : PMS_ChangingLogRecord<IC_Entity>, IChangingEntity<IC_Entity> 
        where IC_Entity : EntityObject, EDM.IC_EntityWithChangeInfo
    {
        #region Переопределенные свойства class PMS_ChangingEntity

        public override int? IDOuter
        {
            get
            {
                // Unlike the log-record base, IDOuter is stored on the entity, and setting it
                // raises a notification.
                return _entity.IDOuter;
            }
            set
            {
                _entity.IDOuter = value;
                RaisePropertyChanged(() => IDOuter);
            }
        }

        #endregion

        #region Конструкторы

        protected PMS_ChangingEntity(string EntitySetName)
            : base(EntitySetName)
        {
            // Creates another new IC_Entity, replacing the one the base name-only constructor
            // made.
            _entity = typeof(IC_Entity).GetConstructor(new Type[0]).Invoke(new object[0]) as IC_Entity;
        }

        protected PMS_ChangingEntity(string EntitySetName, int id)
            : base(EntitySetName, id)
        {
        }

        protected PMS_ChangingEntity(string EntitySetName, IC_Entity entity)
            : base(EntitySetName, entity)
        {
        }

        protected PMS_ChangingEntity(string EntitySetName, IC_Entity entity, EDM.MainContext context)
			: base(EntitySetName,entity, context)
        {
		}

        #endregion
    }

}
