/*
 * Keeps the previous value of a spare's required number in a field on the owning PMS_Entity_Spare.
 * Set_RequiredNumber compares the owner's current value with a new one. When they differ, it
 * stores the current value as the old copy and returns true. OldCopyManager supplies the null
 * defaults and comparison helpers used for such checks.
 */
using System;
using System.ComponentModel;

namespace DBServices.PMS
{
    public class PMS_RefSpare_OldCopy : INotifyPropertyChanged, PMS_IOldCopy
    {
        public event PropertyChangedEventHandler PropertyChanged;
        public void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, e);
        }


        #region RequiredNumber
        /// <summary>
        /// Номер требуемой позиции каталога
        /// </summary>
        public decimal? RequiredNumber
        {
            // No value is held here; both get and set go to the owner's RequiredNumber_OldCopy.
            get { return Owner.RequiredNumber_OldCopy; }
            set
            {
                Owner.RequiredNumber_OldCopy = value;
                OnPropertyChanged(new PropertyChangedEventArgs("RequiredNumber"));
            }    
        }
        #endregion

        private PMS_Entity_Spare Owner { get; set; }

        public PMS_RefSpare_OldCopy(PMS_Entity_Spare refSpare)
        {
            Owner = refSpare;
        }

        public Boolean Set_RequiredNumber(decimal newValue)
        {
            decimal oldValue = Owner.RequiredNumber;
            // For example, with the owner at 4 and newValue 6, the old copy becomes 4 and the
            // method returns true. With 4 and 4 nothing changes and it returns false.
            if (!OldCopyManager.IsEqual(newValue, oldValue))
            {
                RequiredNumber = oldValue;
                return true;
            }
            return false;
        }

        public static PMS_RefSpare_OldCopy GetOldCopy(PMS_Entity_Spare refSpare)
        {
            return new PMS_RefSpare_OldCopy(refSpare);
        }

        public void Clear()
        {
            // Setting null through the property also raises the change event.
            RequiredNumber = null;
        }
    }

    public static class OldCopyManager
    {
        internal static string SetValueToCopy(string oldValue)
        {
            // Null becomes an empty string and a null int becomes -1.
            return oldValue == null ? String.Empty : oldValue;
        }

        internal static int SetValueToCopy(int? oldValue)
        {
            return oldValue == null ? -1 : (int)oldValue;
        }

        internal static bool IsEqual(string value1, string value2)
        {
            // Trims both values and compares them with String.CompareTo, which is
            // culture-sensitive, so "a " equals "a". Two nulls are equal and one null is not.
            if (value1 != null && value2 != null) return value1.Trim().CompareTo(value2.Trim()) == 0;
            else return value1 == null && value2 == null;
        }

        internal static bool IsEqual(bool value1, bool value2)
        {
            return value1.CompareTo(value2) == 0;
        }

        internal static bool IsEqual(decimal value1, decimal value2)
        {
            return value1.CompareTo(value2) == 0;
        }

        internal static bool IsEqual(decimal? value1, decimal? value2)
        {
            // When value1 has a value and value2 is null, decimal.CompareTo receives null and
            // returns a positive result, so the values count as not equal.
            return value1 == null ? value2 == null : value1.Value.CompareTo(value2) == 0;
        }

        internal static bool IsEqual(int value1, int value2)
        {
            return value1.CompareTo(value2) == 0;
        }

        internal static bool IsEqual(int? value1, int? value2)
        {
            return value1 == null ? value2 == null : value1.Value.CompareTo(value2) == 0;
        }

        internal static bool IsEqual(int? value_year, int? value_month, int? value_day, IDateSpan value)
        {
            // Each part is compared with nullable ==, so a null part equals only a null part.
            // value itself must not be null.
            return value.Value_inYears == value_year && value.Value_inMonths == value_month && value.Value_inDays == value_day;
        }
    }
}
