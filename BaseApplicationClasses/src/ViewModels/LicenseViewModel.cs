/*
 * Turns a license entity and the reason it was checked into display values for the start window.
 * LexciseViewModel reads fields from the entity's public and restriction data, and
 * LicenseViewModel wraps it with flags derived from the RequestReasons value.
 */
using BaseLib.Project_features.Lexcises;
using System;

namespace BaseApplicationClasses.ViewModels
{
    public class LexciseViewModel
    {
        Lexcise _entity { get; set; }

        public LexciseViewModel(Lexcise entity)
        {
            // A null entity becomes an empty Lexcise, so the getters below always have an object
            // to read.
            if (entity == null) _entity = new Lexcise();
            else _entity = entity;
        }

        public string CompanyName { get { return _entity.PublicData.CompanyName; } }
        /// <summary>
        /// Formats as name followed by the number in brackets, e.g. "Aurora (9123456)".
        /// </summary>
        public string VesselNameWithIMO
        { get { return string.Format("{0} ({1})", _entity.PublicData.VesselName, _entity.PublicData.VesselNumber); } }
        public string VesselFlag { get { return _entity.PublicData.VesselFlag; } }
        public string UserName { get { return _entity.PublicData.UserName; } }
        public string ComputerName { get { return _entity.RestrictionData.ComputerName; } }
        public DateTime? EndDate { get { return _entity.RestrictionData.EndDate; } }
        public int? UseDurationPeriodM { get { return _entity.RestrictionData.UseDurationPeriodM; } }
        public string RemainDaysInfo
        {
            get
            {
                // Days are counted from today's date at midnight. If the end date is 3 days later,
                // the result shows 3; if the end date is today or earlier, the result is null. A
                // fractional span is cut down, so 2.6 days shows as 2.
                if (EndDate == null) return null;
                var now = DateTime.Now.Date;
                if (EndDate > now)
                {
                    DateTime endDate = EndDate.Value;
                    TimeSpan remain = endDate - now;
                    return string.Format(Properties.Resources.txtRemainDays, (int)remain.TotalDays);

                }
                return null;
            }
        }
        /// <summary>
        /// True if either an end date or a usage period in months is set.
        /// </summary>
        public bool HasDateRestriction { get { return EndDate != null || UseDurationPeriodM != null; } }
        public bool HasHardwareBinding { get { return _entity.RestrictionData.CheckHardwareBinding; } }
    }
    public class LicenseViewModel
    {
        public LexciseViewModel Lexcise { get; private set; }

        public bool IsShipModule { get; private set; }
        public bool IsOverdue { get; private set; }

        public bool HasLicenseForShowing { get; private set; }

        public bool NeedLicense { get; private set; }

        public LicenseViewModel(RequestReasons reason, Lexcise info)
        {
            Lexcise = new LexciseViewModel(info);
            IsShipModule = BaseLib.AppManager.CommonInfo.Module_IsTypeShip;
            IsOverdue = reason == RequestReasons.Overdue;
            // There is no license worth showing when it is missing, bound to the wrong hardware or
            // has a bad signature. Other reasons, such as Overdue, still show the existing
            // license.
            HasLicenseForShowing = !(reason == RequestReasons.FirstTime ||
                reason == RequestReasons.IncorrectHardWareValues ||
                reason == RequestReasons.IncorrectSignature);
            // Any reason other than NoReason means a new license is needed.
            NeedLicense = reason != RequestReasons.NoReason;
        }
    }
}
