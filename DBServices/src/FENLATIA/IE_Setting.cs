/*
 * Wraps the single Settings row. Loading always takes the first row and ignores the id, and Id
 * itself is unsupported and throws. The observation-closed period is exposed as nullable months,
 * with a boolean view derived from whether the months are set.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using DBServices.EDM;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using BaseLib;
using DBServices.UsualEntity;

namespace DBServices.FENLATIA
{
    public class IE_Setting : Entity
    {
        #region static_properties

        internal new static string EntitySetName
        {
            get
            {
                return "Settings";
            }
        }
        internal new static string EntityName
        {
            get
            {
                return "Setting";
            }
        }
         #endregion

        private Setting _entity
        {
            get
            {
                return _entityObj as Setting;
            }
            set
            {
                _entityObj = value;
            }
        }
        public override int Id
        {
            get
            {
                // Any code that reads Id on a setting will get an exception.
                throw new Exception("Not used");
            }
           
        }

        #region Access_to_properties
        public int? ObservationClosedPeriod_Months
        {
            get
            {
                return _entity.ObservationClosedPeriod_Months;
            }
            set
            {
                // HasObservationClosedPeriod is also notified because it is computed from this
                // value.
                _entity.ObservationClosedPeriod_Months = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ObservationClosedPeriod_Months"));
                OnPropertyChanged(new PropertyChangedEventArgs("HasObservationClosedPeriod"));
            }
        }

        public bool HasObservationClosedPeriod
        {
            get
            {
                return ObservationClosedPeriod_Months.HasValue;
            }
            set
            {
                // Setting false clears the months. Setting true does nothing, so the flag stays
                // false until a month count is assigned.
                if (!value)
                    ObservationClosedPeriod_Months = null;
            }
        }
       
        #endregion
        #region Construct
        public IE_Setting()
            : base(IE_Setting.EntitySetName, 0)
        { }
        internal IE_Setting(Setting entity)
            : base(IE_Setting.EntitySetName, entity)
        { }
        #endregion
        
        protected override void createContextAndEntity(int id = 0)
        {
            _context = CreateCurrentContext();
            // Takes whichever row comes first; it throws if the Settings table is empty.
            _entity = _context.Settings.First();
        }

        
    }

}
