/*
 * Keeps a period as separate nullable day, month and year counts. The base class defines copying,
 * setting, clearing, defaulting and comparing in terms of three abstract properties.
 * PMS_JobDateNotification maps those properties onto a job entity's notification fields, so every
 * change is written straight to that entity and announced.
 */
using BaseLib.Services;
using DBServices.EDM;

namespace DBServices.PMS
{
    public abstract class IDateSpan : NotifyPropertyChanged
    {
        public abstract int? Value_inDays { get; set; }
        public abstract int? Value_inMonths { get; set; }
        public abstract int? Value_inYears { get; set; }

        /// <summary>
        /// Each value goes through the target's setter, so one change notification is raised per
        /// field.
        /// </summary>
        public void CopyFrom(IDateSpan dateSpan)
        {
            Value_inDays = dateSpan.Value_inDays;
            Value_inMonths = dateSpan.Value_inMonths;
            Value_inYears = dateSpan.Value_inYears;
        }

        /// <summary>
        /// The arguments come in years, months, days order, while the writes go days first.
        /// </summary>
        public void SetDateValues(int? years, int? months, int? days)
        {
            Value_inDays = days;
            Value_inMonths = months;
            Value_inYears = years;
        }

        public void Clear()
        {
            Value_inDays = null;
            Value_inMonths = null;
            Value_inYears = null;
        }

        /// <summary>
        /// Only null fields become 0; existing values are kept.
        /// </summary>
        public void SetDefaultValueInsteadNull()
        {
            if (!Value_inDays.HasValue) Value_inDays = 0;
            if (!Value_inMonths.HasValue) Value_inMonths = 0;
            if (!Value_inYears.HasValue) Value_inYears = 0;
        }

        /// <summary>
        /// Null only when all three fields are null; a stored 0 makes this false.
        /// </summary>
        public bool IsValueNull()
        {
            return !Value_inDays.HasValue && !Value_inMonths.HasValue && !Value_inYears.HasValue;
        }
        
        /// <summary>
        /// Treats null and 0 alike: days 0 with months and years null is empty but not null.
        /// </summary>
        public bool IsValueEmpty()
        {
            return (Value_inDays ?? 0) == 0 && (Value_inMonths ?? 0) == 0 && (Value_inYears ?? 0) == 0;
        }

        /// <summary>
        /// Compares each field as a nullable value, so null and 0 are unequal; neither argument may
        /// be null.
        /// </summary>
        public static bool IsEqual(IDateSpan value1, IDateSpan value2)
        {
            if (value1.Value_inDays != value2.Value_inDays) return false;
            if (value1.Value_inMonths != value2.Value_inMonths) return false;
            if (value1.Value_inYears != value2.Value_inYears) return false;
            return true;
        }
    }

    /// <summary>
    /// Holds the entity by reference, so reads always show its current notification values and
    /// writes change it directly.
    /// </summary>
    public class PMS_JobDateNotification : IDateSpan
    {
        private IPMS_JobNotifyEntity _entity;

        public override int? Value_inDays
        {
            get
            {
                return _entity.Notification_day;
            }
            set
            {
                _entity.Notification_day = value;
                RaisePropertyChanged(() => Value_inDays);
            }
        }
        public override int? Value_inMonths
        {
            get
            {
                return _entity.Notification_month;
            }
            set
            {
                _entity.Notification_month = value;
                RaisePropertyChanged(() => Value_inMonths);
            }
        }
        public override int? Value_inYears
        {
            get
            {
                return _entity.Notification_year;
            }
            set
            {
                _entity.Notification_year = value;
                RaisePropertyChanged(() => Value_inYears);
            }
        }

        internal PMS_JobDateNotification(IPMS_JobNotifyEntity entity)
        {
            _entity = entity;
        }
    }
}
