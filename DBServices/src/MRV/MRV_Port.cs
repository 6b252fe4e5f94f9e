/*
 * Represents a port with Russian and English names, an EU flag and an active flag as an editable
 * entity. Static methods list active or all ports, check whether another active port already has a
 * given name, and fetch an inactive port with a given name for editing. MakeInActive retires a
 * port by saving an inactive copy. The name checks leave out the port's own id, so a port being
 * edited does not clash with itself.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;

namespace DBServices.MRV
{
    public class MRV_Port : ChangingEntity<EDM.mrv_Port>
    {
        #region Членство

        internal static string EntitySetName { get { return "mrv_Ports"; } }
        internal static string EntityName { get { return "mrv_Port"; } }
        /// <summary>
        /// Two further name strings besides EntityName, one for the start-port role and one for the
        /// end-port role.
        /// </summary>
        internal static string EntityName_PortStart { get { return "mrv_PortStart"; } }
        internal static string EntityName_PortEnd { get { return "mrv_PortEnd"; } }

        /// <summary>
        /// Наименование
        /// </summary>
        public string Name_RU
        {
            get { return _entity.Name_RU; }
            // The two name setters raise no PropertyChanged, unlike IsEC and IsActive.
            set { _entity.Name_RU = value; }
        }

        /// <summary>
        /// Наименование на английском
        /// </summary>
        public string Name_EN
        {
            get { return _entity.Name_EN; }
            set { _entity.Name_EN = value; }
        }

        /// <summary>
        /// Признак евросоюза
        /// </summary>
        public bool IsEC
        {
            get { return _entity.IsEC; }
            set { _entity.IsEC = value; this.OnPropertyChanged(new PropertyChangedEventArgs("IsEC")); }
        }

        /// <summary>
        /// Признак активности
        /// </summary>
        public bool IsActive
        {
            get { return _entity.IsActive; }
            set { _entity.IsActive = value; this.OnPropertyChanged(new PropertyChangedEventArgs("IsActive")); }
        }

       #endregion Членство

        #region Редактирование сущности

        public override ChangingEntitySpecificity Specificity
        {
            // Company-managed with one-way export/import, with no third flag.
            get { return new ChangingEntitySpecificity(ChangingEntitySpecificity.Manager.Company, ChangingEntitySpecificity.ExportImportType.OneWay); }
        }

        public override EntityTypeVariant EntityType
        {
            get { return EntityTypeVariant.mrv_Port; }
        }

        #endregion Редактирование сущности

        public MRV_Port()
            : base()
        { }
        public MRV_Port(int id)
            : base(id)
        { }
        internal MRV_Port(EDM.mrv_Port entity)
            : base(entity)
        { }
        internal MRV_Port(EDM.mrv_Port entity, EDM.MainContext context)
            : base(entity, context)
        { }
        protected override void loadEntityById(int id)
        {
            // Eager-loads the change-info record; First throws InvalidOperationException if no
            // port has this id.
            _entity = _context.mrv_Ports.Include(UsualEntity.ChangeInfoRecord.EntityName).Where(item => item.Id == id).First();
        }
        internal override ChangingEntity<EDM.mrv_Port> GetNewChangingIC_EntityObject()
        {
            return new MRV_Port();
        }

        #region Дополнительная логика

        #region Выборка данных

        /// <summary>
        /// Only ports whose IsActive is true; no matches give an empty list.
        /// </summary>
        public static List<MRV_Port> GetActivePortList()
        {
            List<MRV_Port> retVal = new List<MRV_Port>();
            using (EDM.MainContext context = EDM.MainContext.CreateCurrentContext())
            {
                List<EDM.mrv_Port> lst = context.mrv_Ports
                    .Where(item => item.IsActive == true)
                    .ToList();
                foreach (EDM.mrv_Port item in lst)
                    retVal.Add(new MRV_Port(item));
            }
            return retVal;
        }

        public static List<MRV_Port> GetAllPortList()
        {
            List<MRV_Port> retVal = new List<MRV_Port>();
            using (EDM.MainContext context = EDM.MainContext.CreateCurrentContext())
            {
                List<EDM.mrv_Port> lst = context.mrv_Ports
                    .ToList();
                foreach (EDM.mrv_Port item in lst)
                    retVal.Add(new MRV_Port(item));
            }
            return retVal;
        }

        #endregion Выборка данных

        #region Изменение и удаление

        /// <summary>
        /// Retires the port without deleting it: a copy attached to a new context gets IsActive
        /// false and is saved through Save, whose result is returned. Unlike
        /// MRV_FuelType.MakeUnActive, this touches no related rows and does not call
        /// UpdateChangeInfo.
        /// </summary>
        public bool MakeInActive()
        {
            MRV_Port clone = this.CreateSelfImitator(true) as MRV_Port;

            clone.AttachEntityToNewContext();
            clone.IsActive = false;
            return (clone.Save());
        }

        #endregion Изменение и удаление

        #region Проверка наличия объекта в БД

        /// <summary>
        /// True when any active port other than idPort has this Russian name, comparing with
        /// StringComparison.InvariantCultureIgnoreCase; pass the edited port's id so that the port
        /// itself is not counted.
        /// </summary>
        public static bool IsExistActivePortWithSameName_RU(string name_ru, int idPort)
        {
            using (EDM.MainContext context = EDM.MainContext.CreateCurrentContext())
            {
                return context.mrv_Ports
                    .Where(item => item.Id != idPort)
                    .Where(item => item.IsActive)
                    .Where(item => item.Name_RU.Equals(name_ru, StringComparison.InvariantCultureIgnoreCase))
                    .Any();
            }
        }

        /// <summary>
        /// Same check as the Russian-name version, run against Name_EN.
        /// </summary>
        public static bool IsExistActivePortWithSameName_EN(string name_en, int idPort)
        {
            using (EDM.MainContext context = EDM.MainContext.CreateCurrentContext())
            {
                return context.mrv_Ports
                    .Where(item => item.Id != idPort)
                    .Where(item => item.IsActive)
                    .Where(item => item.Name_EN.Equals(name_en, StringComparison.InvariantCultureIgnoreCase))
                    .Any();
            }
        }

        #endregion Проверка наличия объекта в БД

        #region Выборка данных для корректировки

        /// <summary>
        /// Returns the first inactive port other than idPort whose Russian name matches ignoring
        /// case, or null; with no ordering, which of several matches is returned is not fixed by
        /// the query.
        /// </summary>
        public static MRV_Port GetNotActivePortWithSameName_RUForEdit(string name_ru, int idPort)
        {
            // The context is not put in a using block: the two-argument constructor hands it to
            // the returned port, so the port stays attached to it for later editing.
            EDM.MainContext context = EDM.MainContext.CreateCurrentContext();
            EDM.mrv_Port item = context.mrv_Ports
                .Where(i => i.Id != idPort)
                .Where(i => !i.IsActive)
                .Where(i => i.Name_RU.Equals(name_ru, StringComparison.InvariantCultureIgnoreCase))
                .FirstOrDefault();
            if (item == null)
                return null;
            else
                return new MRV_Port(item, context);
        }

        /// <summary>
        /// English-name counterpart of the method above; the context likewise passes to the
        /// returned port.
        /// </summary>
        public static MRV_Port GetNotActivePortWithSameName_ENForEdit(string name_en, int idPort)
        {
            EDM.MainContext context = EDM.MainContext.CreateCurrentContext();
            EDM.mrv_Port item = context.mrv_Ports
                .Where(i => i.Id != idPort)
                .Where(i => !i.IsActive)
                .Where(i => i.Name_EN.Equals(name_en, StringComparison.InvariantCultureIgnoreCase))
                .FirstOrDefault();
            if (item == null)
                return null;
            else
                return new MRV_Port(item, context);
        }


        #endregion Выборка данных для корректировки

        #endregion Дополнительная логика

    }
}
