/*
 * Holds the criteria for filtering spare parts: an optional ID, name and catalogue number text,
 * and a material catalogue selector whose special values pick no catalogue, all catalogues or one.
 * Each setter raises a change notification through the FilterCondition base. Empty strings are
 * stored as null, so blank and unset text compare alike. IsNotEmpty tells callers whether any
 * criterion is active, and Equals tells them whether two filters differ in the compared fields.
 */
using System;

namespace DBServices.PMS
{
    public class PMS_SpareFilterCondition: FilterCondition
    {
        private int? _ID;
        private string _Name;
        private string _CatalogueNumber;
        private int _IdMaterialCatalog;

        #region PROPERTIES

        public int? ID
        {
            get
            {
                return _ID;
            }
            set
            {
                _ID = value;
                OnPropertyChanged();
            }
        }

        public string Name
        {
            get
            {
                return _Name;
            }
            set
            {
                // An empty string is stored as null, so Equals and IsNotEmpty treat cleared text
                // like unset text. Text made only of spaces is kept as given.
                if (value != String.Empty)
                    _Name = value;
                else
                    _Name = null;
                OnPropertyChanged();
            }
        }

        public string CatalogueNumber
        {
            get
            {
                return _CatalogueNumber;
            }
            set
            {
                if (value != String.Empty)
                    _CatalogueNumber = value;
                else
                    _CatalogueNumber = null;
                OnPropertyChanged();
            }
        }

        public int IdMaterialCatalog
        {
            get { return _IdMaterialCatalog; }
            set { _IdMaterialCatalog = value; OnPropertyChanged(); }
        }

        public TypeItem CatalogType
        {
            get
            {
                // -101 maps to None and -100 maps to All. Any other value, 0 included, counts as a
                // specific catalogue.
                if (IdMaterialCatalog == -101)
                    return TypeItem.None;
                else if (IdMaterialCatalog == -100)
                    return TypeItem.All;
                else
                    return TypeItem.Specific;
            }
        }

        public override bool IsNotEmpty {
            // A filter is active when an ID is set, when the catalogue selector is anything but
            // -101, or when either text field has non-whitespace content. For example,
            // IdMaterialCatalog = 0 with nothing else set still counts as active.
            get { return ID.HasValue || CatalogType != TypeItem.None || (Name != null && Name.Trim() != String.Empty) || (CatalogueNumber != null && CatalogueNumber.Trim() != String.Empty); }
        }

        #endregion

        #region CONSTRUCTORS

        public PMS_SpareFilterCondition() : base()
        {
            
        }

        /// <summary>
        /// Values are copied through the property setters, so each assignment raises a change
        /// notification. The handler has already been given to the base constructor by then.
        /// </summary>
        public PMS_SpareFilterCondition(PMS_SpareFilterCondition copyFrom, OnPropertiesConditionChanged propertiesConditionChanged)
            : base(copyFrom, propertiesConditionChanged)
        {
            ID = copyFrom.ID;
            IdMaterialCatalog = copyFrom.IdMaterialCatalog;
            Name = copyFrom.Name;
            CatalogueNumber = copyFrom.CatalogueNumber;
            IsCompleteAgreement = copyFrom.IsCompleteAgreement;
        }

        #endregion

        public bool Equals(PMS_SpareFilterCondition condition)
        {
            if (!base.Equals(condition))
                return false;

            if (IdMaterialCatalog != condition.IdMaterialCatalog)
                return false;

            // Names match when both are null, or when they are equal under an ordinal
            // case-insensitive comparison. For example, "Bolt" and "BOLT" match, but "Bolt" and
            // null do not.
            if ((Name == null || !Name.Equals(condition.Name, StringComparison.OrdinalIgnoreCase))
                && (Name != null || condition.Name != null))
                return false;

            // Same null-aware, case-insensitive check as for Name.
            if ((CatalogueNumber == null || !CatalogueNumber.Equals(condition.CatalogueNumber, StringComparison.OrdinalIgnoreCase))
                && (CatalogueNumber != null || condition.CatalogueNumber != null))
                return false;

            return true;
        }
    }
}
