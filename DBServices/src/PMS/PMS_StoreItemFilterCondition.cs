/*
 * Holds the criteria for filtering store items: an id, a name, a catalogue number, a location id
 * and an insufficient-stock flag, each setter raising a change notification. Empty strings are
 * stored as null, location ids -101 and -100 map to the None and All location kinds, and
 * IsNotEmpty reports whether any criterion is active. The copy constructor and Equals let a
 * condition be duplicated and compared, with text compared case-insensitively.
 */
using System;


namespace DBServices.PMS
{
    public class PMS_StoreItemFilterCondition : FilterCondition
    {
        #region Fields
        private int? _ID;
        private string _Name;
        private string _CatalogueNumber;
        private int _IdLocation;
        private bool _IsNotSufficient;
        #endregion

        #region Properties
        public int? ID
        {
            get { return _ID; }
            set { _ID = value; OnPropertyChanged(); }
        }
        public string Name
        {
            get { return _Name; }
            set
            {
                // Turning "" into null lets Equals treat a cleared field like an unset one;
                // whitespace-only text is kept as given.
                if (value != String.Empty) _Name = value; else _Name = null;
                OnPropertyChanged();
            }
        }
        public string CatalogueNumber
        {
            get { return _CatalogueNumber; }
            set
            {
                if (value != String.Empty) _CatalogueNumber = value; else _CatalogueNumber = null;
                OnPropertyChanged();
            }
        }
        public int IdLocation
        {
            get { return _IdLocation; }
            set { _IdLocation = value; OnPropertyChanged(); }
        }
        public bool IsNotSufficient
        {
            get { return _IsNotSufficient; }
            set { _IsNotSufficient = value; OnPropertyChanged(); }
        }
        /// <summary>
        /// -101 gives None, -100 gives All, and any other id, including the default 0, gives
        /// Specific.
        /// </summary>
        public TypeItem Location
        {
            get
            {
                if (IdLocation == -101)
                    return TypeItem.None;
                else if (IdLocation == -100)
                    return TypeItem.All;
                else
                    return TypeItem.Specific;
            }
        }
        public override bool IsNotEmpty
        {
            // Whitespace-only text does not count as a criterion. Because the default IdLocation
            // of 0 maps to Specific, a freshly constructed condition reports true here until
            // IdLocation is set to -101.
            get { return ID != null || Location != TypeItem.None || IsNotSufficient || (Name != null && Name.Trim() != String.Empty) || (CatalogueNumber != null && CatalogueNumber.Trim() != String.Empty); }
        }
        #endregion
        #region Constructors
        public PMS_StoreItemFilterCondition()
        { }
        public PMS_StoreItemFilterCondition(PMS_StoreItemFilterCondition copyFrom, OnPropertiesConditionChanged propertiesConditionChanged)
            : base(copyFrom, propertiesConditionChanged)
        {
            // Copying through the setters raises a change notification for each property;
            // IsCompleteAgreement comes from the base class.
            ID = copyFrom.ID;
            IdLocation = copyFrom.IdLocation;
            Name = copyFrom.Name;
            CatalogueNumber = copyFrom.CatalogueNumber;
            IsCompleteAgreement = copyFrom.IsCompleteAgreement;
            IsNotSufficient = copyFrom.IsNotSufficient;
        }
        #endregion
        #region Method
        /// <summary>
        /// An overload rather than an override, so it is used only when both sides are typed as
        /// this class; base state is compared first.
        /// </summary>
        public bool Equals(PMS_StoreItemFilterCondition condition)
        {
            if (!base.Equals(condition))
                return false;
            if (IsNotSufficient != condition.IsNotSufficient)
                return false;
            if (ID != condition.ID)
                return false;
            if (IdLocation != condition.IdLocation)
                return false;
            // Two nulls match, null against text does not, and two texts match ignoring case, so
            // "Valve" equals "VALVE".
            if (Name == null || !Name.Equals(condition.Name, StringComparison.OrdinalIgnoreCase))
            {
                if (!(Name == null && condition.Name == null))
                    return false;
            }
            if (CatalogueNumber == null || !CatalogueNumber.Equals(condition.CatalogueNumber, StringComparison.OrdinalIgnoreCase))
            {
                if (!(CatalogueNumber == null && condition.CatalogueNumber == null))
                    return false;
            }
            return true;
        }
        #endregion
    }
}
