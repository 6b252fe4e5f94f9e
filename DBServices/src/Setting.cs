/*
 * Exposes the single settings row as an entity with a nullable period in months and a flag derived
 * from it. The default constructor passes id 0, and loading ignores the id and takes the first
 * row.
 */
using System;
using System.ComponentModel;
using System.Linq;

using DBServices.EDM;

namespace DBServices
{
    public class Setting : MainEntity
    {
        internal static string EntitySetName { get { return "C_Settings"; } }
        internal static string EntityName { get { return "C_Setting"; } }

        private EDM.C_Setting _entity { get { return (EDM.C_Setting)this._entityObj; } set { this._entityObj = value; } }

        /// <summary>
        /// Both get and set throw, since the row is never looked up by id.
        /// </summary>
        public override int Id { get { throw new Exception("Not used"); } set { throw new Exception("Not used"); } }

        public int? ObservationClosedPeriod_Months
        {
            get { return _entity.norreza_ObservationClosedPeriod_Months; }
            set
            {
                _entity.norreza_ObservationClosedPeriod_Months = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ObservationClosedPeriod_Months"));
                // The flag is raised as well because it is computed from this value.
                OnPropertyChanged(new PropertyChangedEventArgs("HasObservationClosedPeriod"));
            }
        }

        public bool HasObservationClosedPeriod
        {
            get { return ObservationClosedPeriod_Months.HasValue; }
            // Setting true does nothing; only false clears the months to null, for example 6
            // becomes null.
            set { if (value == false) ObservationClosedPeriod_Months = null; }
        }

        public Setting() : base(EntitySetName, 0) { }
        internal Setting(EDM.C_Setting entity) : base(EntitySetName, entity) { }

        protected override void createContextAndEntity(int id = 0)
        {
            _context = CreateCurrentContext();
            // First throws if the settings table is empty.
            _entity = _context.C_Settings.First();
        }

        internal override MainEntity GetNewMainEntityObject()
        {
            return new Setting();
        }
    }
}
