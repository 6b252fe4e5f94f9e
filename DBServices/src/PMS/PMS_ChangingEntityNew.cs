using System;
using System.Collections.ObjectModel;
using System.Data.Objects.DataClasses;
using System.Linq.Expressions;
using DBServices;
using DBServices.EDM;
using DBServices.UsualEntity;

namespace DBServices.PMS
{
    /// <summary>
    /// Base for PMS entities whose changes are tracked through ChangeInfo; capability is chosen by
    /// the marker interfaces a subclass implements rather than by flags.
    /// </summary>
    public abstract class PMS_ChangingEntityNew<IC_Entity>:ChangingEntity<IC_Entity>
         where IC_Entity:EntityObject,IC_EntityWithChangeInfo
    {

        #region import info

        public bool IsOldCopyNonEmpty 
        {
            get {
                // With no ChangeInfo there is no saved old copy, so this reports false instead of
                // failing.
                return ChangeInfo != null ? ChangeInfo.IsOldCopyNonEmpty : false;
            }
            
        }

        /// <summary>
        /// Changes are judged only by the presence of a non-empty old copy; proposal items do not
        /// count here.
        /// </summary>
        public bool HasChanges
        {
            get
            {
                return IsOldCopyNonEmpty;
            }
        }

        public bool IsTemplateEntity
        {
            get { return EntityType == EntityTypeVariant.TemplateEntity; }
        }

       

        public bool CouldHaveOldCopy
        {
            get
            {
                // True only when the concrete subclass implements PMS_ICouldHaveOldCopy; LoadCopy
                // relies on this check before casting.
                return this is PMS_ICouldHaveOldCopy;
            }
        }

        private PMS_IOldCopy _oldCopy;

        public PMS_IOldCopy OldCopy
        {
            get { return _oldCopy; }
            set { _oldCopy=value; }
        }


        public bool HasProposeItemOnModify
        {
            get
            {
                return ChangeInfo != null ? ChangeInfo.HasProposeItemOnModify : false; 
            }
        }
       
        public bool HasProposeItemOnCreate
        {
            get
            {
                // Only entities marked PMS_IRequiredAcceptByCompanyInFact can have a creation
                // proposal, and only while their state is Waiting.
                return this is PMS_IRequiredAcceptByCompanyInFact ? (State == EntityState.Waiting && State != null) : false;
            }
        }

        
        private ObservableCollection<PMS_ProposeItem> _proposeItemOnModify;

        public ObservableCollection<PMS_ProposeItem> ProposeItemOnModify
        {
            get {
                return _proposeItemOnModify;
            }
            set {
                _proposeItemOnModify=value;
            }
        }
        #endregion


        #region конструкторы
        protected PMS_ChangingEntityNew(string EntitySetName)
            : base(EntitySetName)
        {
        }

        protected PMS_ChangingEntityNew(string EntitySetName, int id)
            : base(EntitySetName, id)
        { 
        }


        protected PMS_ChangingEntityNew(string EntitySetName, IC_Entity entity)
            : base(EntitySetName, entity)
        {
        }


        protected PMS_ChangingEntityNew(string EntitySetName, IC_Entity entity, MainContext context)
            : base(EntitySetName, entity, context)
        {
        }

        #endregion

        #region методы

        /// <summary>
        /// загружает в сущность его сохраненную копию в случае если она есть
        /// </summary>
        /// <param name="actualPeriod_D">текущая дата</param>
        public void LoadCopy(Int32 actualPeriod_D)
        {

            // Returning early keeps the cast below from yielding null.
            if (!CouldHaveOldCopy) return;

            PMS_ICouldHaveOldCopy entity = (this as PMS_ICouldHaveOldCopy);

            // The copy is fetched once: an already loaded OldCopy is kept, and nothing is loaded
            // unless ChangeInfo says a notification is still current for actualPeriod_D.
            if (entity.OldCopy == null && ChangeInfo != null && ChangeInfo.CheckActualyNotificationOldCopy(actualPeriod_D)) {
                entity.OldCopy = entity.GetCurrnetOldCopy();
                // The notification is raised for this class's OldCopy property even though the
                // value was assigned through the interface.
                RaisePropertyChanged(() => OldCopy);
            }
        }

        /// <summary>
        /// проверяет необходимость уведомлений об изменениях произведенных с текущей сущностью
        /// при импорте (используется свойство ModifyDate сущности и информация об изменениях 
        /// хранимая в ChangeInfo для выполнения или не выполнения операции)
        /// </summary>
        /// <param name="actualPeriod_D">текущая дата</param>
        /// <returns></returns>
        public virtual bool IsRequiredNotifyAboutChangesMadeByImport(Int32 actualPeriod_D)
        {
            // Without ChangeInfo no import notification is ever required.
            return ChangeInfo != null ? ChangeInfo.CheckActualyNotificationAboutChanges(actualPeriod_D, CouldHaveOldCopy) : false;
        }


        /// <summary>
        /// создает PMS_ProposeItem типа OnModify для текущей сущности
        /// соответствующий информации о сущности (Type,Id,EntityType)
        /// </summary>
        /// <returns></returns>
        public PMS_ProposeItem CreateProposeOnModify()
        {
            // The item is only built here, not added to any context; Id and EntityType tie it to
            // this entity.
            return new PMS_ProposeItem
            {
                Type = PMS_ProposeItem.ProposeType.OnModify,
                EntityType = EntityType,
                IdEntity = Id
            };
        }


        /// <summary>
        /// загружает все замечания типа OnModify созданные для текущей сущности (!!! без деталей)
        /// и присваивает их свойству ProposeItemOnModify
        /// </summary>
        /// <param name="context"></param>
        public void LoadProposeItemsOnModify(MainContext context = null)
        {
            // ChangeInfo says there is nothing to load, so the query is skipped and
            // ProposeItemOnModify keeps its current value.
            if(!HasProposeItemOnModify)
                return;
            ProposeItemOnModify = PMS_ProposeItem.GetOnModifyForEntity(Id, EntityType, context);

        }

        /// <summary>
        /// проверяет необходимость удаления всех замечаний связанных с текущей сущностью (OnModify)
        /// (вызывается при коммите для добоавления каждого замечания в новый контекст на удаление)
        /// </summary>
        /// <param name="context"></param>
        internal void CheckForDeleteProposeItems(MainContext context = null)
        {
            // Without an explicit context, the entity's own context receives the deletions.
            if (context == null)
                context = _context;
            // A missing ChangeInfo is treated as "may have items", so loading is attempted.
            // LoadProposeItemsOnModify itself returns at once when ChangeInfo is null, so in that
            // case the collection stays null.
            if ((ChangeInfo == null || ChangeInfo.HasProposeItemOnModify) && ProposeItemOnModify == null)
                LoadProposeItemsOnModify(context);
            if (ProposeItemOnModify != null && ProposeItemOnModify.Count > 0) foreach (var item in ProposeItemOnModify) item.CheckForDelete(context);    
        }




        /// <summary>
        /// Deletes the entity itself first, then its OnModify proposal items, but only for entities
        /// marked PMS_IManagedByModifyProposeItems.
        /// </summary>
        internal virtual void CheckForDeleteWithSpecialInfo(MainContext context = null)
        {
            base.CheckForDelete(context);
            if (this is PMS_IManagedByModifyProposeItems)
                CheckForDeleteProposeItems(context);
        }
        #endregion
    }
}
