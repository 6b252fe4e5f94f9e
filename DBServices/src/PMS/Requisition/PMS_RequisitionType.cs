/*
 * Directory entity for requisition types, built over pms_RequisitionType and carrying a name and
 * an active flag. It is managed by the company and exported one way. It can list active types
 * sorted by name. Deactivation works on a clone attached to a new context rather than on this
 * instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DBServices.EDM;
using DBServices.UsualEntity;
using System.Linq.Expressions;
using BaseLib;

namespace DBServices.PMS.Requisition
{
    public class PMS_RequisitionType : ChangingEntity<pms_RequisitionType>
    {

        #region Static_properties

        internal new static string EntitySetName
        {
            get
            {
                return "pms_RequisitionTypes";
            }
        }
        internal new static string EntityName
        {
            get
            {
                return "pms_RequisitionType";
            }
        }

        #endregion
        #region Access_to_properties

        public string Name
        {
            get
            {
                return _entity.Name;
            }
            set
            {
                _entity.Name = value;
                RaisePropertyChanged(() => Name);
            }
        }

        public bool IsActive
        {
            get
            {
                return _entity.IsActive;
            }
            set
            {
                _entity.IsActive = value;
                RaisePropertyChanged(() => IsActive);
            }
        }

        #endregion
        #region DataAccessSpesificity
        internal override ChangingEntitySpecificity Specificity
        {
            get
            {
                // A new specificity object is built on every read. It states company management,
                // one-way export, and false for the third setting.
                return new ChangingEntitySpecificity(ChangingEntitySpecificity.Manager.Company, ChangingEntitySpecificity.ExportImportType.OneWay, false);
            }
        }

        public override EntityTypeVariant EntityType
        {
            get
            {
                return EntityTypeVariant.Directory;
            }
        }
        #endregion
        #region Construct
        public PMS_RequisitionType()
            : base(PMS_RequisitionType.EntitySetName)
        { }

        public PMS_RequisitionType(int id)
            : base(PMS_RequisitionType.EntitySetName, id)
        { }

        internal PMS_RequisitionType(pms_RequisitionType entity)
            : base(PMS_RequisitionType.EntitySetName, entity)
        { }
        internal PMS_RequisitionType(pms_RequisitionType entity, MainContext context)
            : base(PMS_RequisitionType.EntitySetName, entity, context)
        { }
        #endregion

        protected override void createContextAndEntity(int id)
        {
            _context = CreateCurrentContext();
            // Change info is eager-loaded. Single throws when the id matches no row or more than
            // one.
            _entity = _context.pms_RequisitionTypes.Include(ChangeInfoRecord.EntityName).Single(item => item.Id == id);
        }

        internal override ChangingEntity<pms_RequisitionType> GetNewChangingIC_EntityObject()
        {
            // Returns a blank instance of the same type for the base class to fill.
            return new PMS_RequisitionType();
        }


        /// <summary>
        /// Возвращает все активные типы отсортированные по названию
        /// </summary>
        /// <returns></returns>
        public static List<PMS_RequisitionType> GetAllActive()
        {
            var result = new List<PMS_RequisitionType>();
                    // The query runs lazily during the foreach, so the entities must be wrapped
                    // before the context is disposed at the end of the using block. The results
                    // are wrapped without a context.
                    using (var context = CreateCurrentContext())
                    {
                        var query = context.pms_RequisitionTypes
                            .Where(i => i.IsActive)
                            .OrderBy(i => i.Name);

                        foreach (var t in query)
                            result.Add(new PMS_RequisitionType(t));

                    }
            return result;
        }

        public override string ToString()
        {
            // Name is the display text, for example in lists.
            return Name;
        }

        /// <summary>
        /// Сделать Unactive и если ошибка то вернет false
        /// </summary>
        /// <returns></returns>
        public bool SetUnActive()
        {
            // The change is made on an imitator clone in a fresh context, so this instance's
            // IsActive keeps its old value. The method's result is whatever SaveComplex returns.
            var entityclone = this.CreateSelfImitator() as PMS_RequisitionType;
            entityclone.AttachEntityToNewContext(null);
            entityclone.IsActive = false;
            return entityclone.SaveComplex();
        }

    }

}
