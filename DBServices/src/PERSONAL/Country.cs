/*
 * Represents a country with English and Russian names as an editable entity. Static readers return
 * all countries or one by id, and CountryUsedInSettingsAndPersonCards checks whether the country
 * is referenced. Setters write into the wrapped record and raise PropertyChanged with the literal
 * property name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;

namespace DBServices.PERSONAL
{
    public class Country : ChangingEntity<EDM.C_Country>
    {
        internal static string EntitySetName { get { return "C_Countries"; } }
        internal static string EntityName { get { return "C_Country"; } }
        /// <summary>
        /// Название страны на английском
        /// </summary>
        public string Name_EN
        {
            get { return _entity.Name_EN; }
            set 
            {
                _entity.Name_EN = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Name_EN"));
            }
        }
        /// <summary>
        /// Название страны на русском
        /// </summary>
        public string Name_RU
        {
            get { return _entity.Name_RU; }
            set 
            { 
                _entity.Name_RU = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Name_RU"));
            }
        }

        #region ChangingEntityMembersRealization

        public override ChangingEntitySpecificity Specificity
        {
            // Company-managed with one-way export/import, with no third flag.
            get { return new ChangingEntitySpecificity(ChangingEntitySpecificity.Manager.Company, ChangingEntitySpecificity.ExportImportType.OneWay); }
        }

        public override EntityTypeVariant EntityType
        {
            get { return EntityTypeVariant.C_Country; }
        }

        #endregion ChangingEntityMembersRealization

        public Country()
            : base()
        { }
        public Country(int id)
            : base(id)
        { }

        internal Country(EDM.C_Country entity)
            : base(entity)
        { }
        internal Country(EDM.C_Country entity, EDM.MainContext context)
            : base(entity, context)
        { }

        protected override void loadEntityById(int id)
        {
            // Eager-loads the change-info record; First throws InvalidOperationException if no
            // country has this id.
            _entity = _context.C_Countries.Include(UsualEntity.ChangeInfoRecord.EntityName).Where(item => item.Id == id).First();
        }

        internal override ChangingEntity<EDM.C_Country> GetNewChangingIC_EntityObject()
        {
            return new Country();
        }

        #region Выборка данных

        public static List<Country> GetAll()
        {
            List<Country> retVal = new List<Country>();
            using (EDM.MainContext context = EDM.MainContext.CreateCurrentContext())
            {
                // ToList runs the query before the context is disposed; an empty table gives an
                // empty list.
                List<EDM.C_Country> lst = context.C_Countries.ToList();
                foreach (EDM.C_Country item in lst)
                    retVal.Add(new Country(item));
            }
            return retVal;
        }

        /// <summary>
        /// Single throws InvalidOperationException when no country, or more than one, has this id,
        /// so callers get an exception instead of null.
        /// </summary>
        public static Country GetById(int id)
        {
            Country retVal = new Country();
            using (EDM.MainContext context = EDM.MainContext.CreateCurrentContext())
            {
                EDM.C_Country entity = context.C_Countries.Where(p => p.Id == id).Single();
                retVal = new Country(entity);
            }

            return retVal;
        }

        #endregion Выборка данных

        #region Дополнительная логика

        /// <summary>
        /// True when any person card or ship setting refers to this country's id; the two Any
        /// queries run separately, and because of || the ship-settings query runs only if no person
        /// card matches.
        /// </summary>
        public bool CountryUsedInSettingsAndPersonCards()
        {
            using (EDM.MainContext context = EDM.MainContext.CreateCurrentContext())
            {
                return context.prs_PersonCards.Any(item => item.IdCountry == Id)
                    || context.C_ShipSettings.Any(item => item.IdCountry == Id);
            }
        }

        #endregion Дополнительная логика

    }
}
