/*
 * Exposes a job period entity's day, month and year counts as an IDateSpan. Each setter writes the
 * value straight to the entity and then raises a property-changed event.
 */
using DBServices.EDM;

namespace DBServices.PMS {
    public class PMS_JobDatePeriod : IDateSpan {

        private IPMS_JobPeriodEntity _entity { get; set; }

 

        /// <summary>
        /// A null value passes through unchanged in both directions; the notification comes after
        /// the write, so listeners read the new value.
        /// </summary>
        public override int? Value_inDays {
            get {
                return _entity.Period_day;
            }
            set {
                _entity.Period_day = value;
                RaisePropertyChanged(() => Value_inDays);
            }
        }

        public override int? Value_inMonths {
            get {
                return _entity.Period_month;
            }
            set {
                _entity.Period_month = value;
                RaisePropertyChanged(() => Value_inMonths);
            }
        }

        public override int? Value_inYears {
            get {
                return _entity.Period_year;
            }
            set {
                _entity.Period_year = value;
                RaisePropertyChanged(() => Value_inYears);
            }
        }



        /// <summary>
        /// The setters write to the entity passed in here.
        /// </summary>
        internal PMS_JobDatePeriod(IPMS_JobPeriodEntity entity) {
            _entity = entity;
        }
    }
}
