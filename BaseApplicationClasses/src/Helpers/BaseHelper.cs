/*
 * Validates the installed license at startup and, when it passes, copies its public fields and
 * feature restrictions into AppManager.CommonInfo. CheckAndSetData runs the checks in a fixed
 * order and returns the first failure as a RequestReasons value. The order is: license and
 * signature files present, RSA signature, parsing, optional hardware binding, then expiry. A null
 * result means success, and development mode returns null without loading anything. The expiry
 * check keeps its own persisted state (last license id, last run date, install date) through
 * LastEnterHelper.
 */
using BaseApplicationClasses.Helpers.Lexcises;
using BaseLib;
using BaseApplicationClasses.ViewModels;
using BaseLib.Project_features.Lexcises;
using DBSettings;
using DBServices;
using System;
using System.Security.Cryptography;

namespace BaseApplicationClasses.Helpers
{
    public class BaseHelper
    {
        /// <summary>
        /// info stays null unless the license was parsed, so it is already filled when a hardware
        /// or expiry failure is returned.
        /// </summary>
        public static RequestReasons? CheckAndSetData(out Lexcise info)
        {
            info = null;

            //Загружать лицензию в режиме разработки не нужно
            if (AppManager.InitializeInfo.IsDevelopmentMode)
                return null;

            #region Check if Lic Exist
            if (!HasLic())
            {
                // A copy from elsewhere is attempted only when the Client project is installed;
                // otherwise, or if files are still missing after the copy, this counts as a first
                // run.
                if (!AppManager.CommonInfo.HasProject(CommonProgrammInfo.ProjectName.Client))
                    return RequestReasons.FirstTime;
                
                BaseApplicationClasses.Helpers.Lexcises.LexciseLoadManager.CopyLexcise();
                if (!HasLic())
                    return RequestReasons.FirstTime;
            }
            #endregion

            #region Check valid signature
            // The signature is verified over the raw license bytes before parsing, so a file that
            // fails verification never reaches GetLexcise.
            if (!CheckPaternity())
                return RequestReasons.IncorrectSignature;
            #endregion

            #region Get Lic

            info = BaseApplicationClasses.Helpers.Lexcises.LexciseManager.GetLexcise();
            if (info == null)
                return RequestReasons.IncorrectSignature;
            #endregion

            #region Check Hardware HashCode
            if(info.RestrictionData.CheckHardwareBinding && !CheckId(info))
                    return RequestReasons.IncorrectHardWareValues;
            #endregion 
                       
            // Data is applied before the expiry check, so company, vessel and feature flags are
            // set in CommonInfo even when Overdue is returned.
            SetData(info);

            #region Check Lic EndTime
            if (!CheckEndDate(info))//последняя проверка в конце!
                return RequestReasons.Overdue;
            #endregion

            return null;
        }

        private static bool HasLic()
        {
            return LexciseManager.HasLicense() && SignatureManager.HasSignature();
        }

        private static bool CheckPaternity()
        {
            var publicKey = AppManager.InitializeInfo.OpenKey;

            var licBytes = LexciseManager.GetLicenseBytes();
            if (licBytes == null)
                return false;

            var licSignatureBytes = SignatureManager.GetSignatureBytes();
            if (licSignatureBytes == null)
                return false;

            return CheckSignature(licBytes, publicKey, licSignatureBytes);
        }

        /// <summary>
        /// Loads the RSA public key from its XML form and verifies signature against a SHA-1 hash
        /// of originalData. Any exception, such as a malformed key, is logged and yields false, the
        /// same as a failed verification.
        /// </summary>
        private static bool CheckSignature(byte[] originalData, string key, byte[] signature)
        {
            var ok = false;
            try
            {
                var cryptoServiceProvider = new RSACryptoServiceProvider();
                cryptoServiceProvider.FromXmlString(key);

                ok = cryptoServiceProvider.VerifyData(originalData, new SHA1CryptoServiceProvider(), signature);
                if (!ok)
                    AppManager.WriteLog("Bad verify signature!");
            }
            catch (Exception ex)
            {
                AppManager.WriteLog(ex, "Error at verify signature!");
            }
            return ok;
        }

        /// <summary>
        /// The local hardware hash is salted with the same open key, so it equals
        /// RestrictionData.HardwareId only for the machine and key the license was issued for.
        /// </summary>
        internal static bool CheckId(Lexcise info)
        {
            var idFromMachine = HardwareManager.GetHardwareId(AppManager.InitializeInfo.OpenKey);
            var ok = string.Compare(info.RestrictionData.HardwareId, idFromMachine) == 0;
            if (!ok)
                AppManager.WriteLog("Bad hardware!");

            return ok;
        }

        private static void SetData(Lexcise info)
        {
            AppManager.CommonInfo.CompanyName = info.PublicData.CompanyName;
            AppManager.CommonInfo.VesselFlag = info.PublicData.VesselFlag;
            AppManager.CommonInfo.VesselName = info.PublicData.VesselName;
            AppManager.CommonInfo.VesselNumber = info.PublicData.VesselNumber;
            AppManager.CommonInfo.IsDemo = info.RestrictionData.IsDemo;
            // SMS, MRV, HSEQ and PERSONAL follow the license only when the Client project is
            // installed; without it they are always disallowed.
            AppManager.CommonInfo.DisallowSMS = AppManager.CommonInfo.HasProject(CommonProgrammInfo.ProjectName.Client) ? info.RestrictionData.DisallowSMS : true;
            AppManager.CommonInfo.DisallowEQUIPAGE = getDisallowValue(CommonProgrammInfo.ProjectName.Equipage, info.RestrictionData.DisallowEquipage);
            AppManager.CommonInfo.DisallowMRV = AppManager.CommonInfo.HasProject(CommonProgrammInfo.ProjectName.Client) ? info.RestrictionData.DisallowMRV : true;
            AppManager.CommonInfo.DisallowHSEQ = AppManager.CommonInfo.HasProject(CommonProgrammInfo.ProjectName.Client) ? info.RestrictionData.DisallowHSEQ : true;
            AppManager.CommonInfo.DisallowPERSONAL = AppManager.CommonInfo.HasProject(CommonProgrammInfo.ProjectName.Client) ? info.RestrictionData.DisallowPERSONAL : true;

            AppManager.CommonInfo.HashDB = info.RestrictionData.HashDB;
            AppManager.CommonInfo.CanManageSolbeniaTemplates = info.RestrictionData.CanManageSolbeniaTemplates;
        }

        /// <summary>
        /// Returns false (allowed) when projectToCheck is the only installed project, the license
        /// value when it is installed alongside others, and true when absent. E.g. Equipage with
        /// Client and DisallowEquipage = true gives true.
        /// </summary>
        private static bool getDisallowValue(CommonProgrammInfo.ProjectName projectToCheck, bool permission)
        {
            return !AppManager.CommonInfo.HasSingleProject(projectToCheck) ? (AppManager.CommonInfo.HasProject(projectToCheck) ? permission : true) : false;
        }

        /// <summary>
        /// The stored last run date only moves forward: it is reset to today when a higher
        /// LexciseId appears, and raised to today when today is later. E.g. EndDate the 10th, clock
        /// reads the 5th, stored date the 12th: lastDate stays the 12th, past EndDate, so the check
        /// fails.
        /// </summary>
        private static bool CheckEndDate(Lexcise info)
        {
            var now = DateTime.Now.Date;
            var lastId = LastEnterHelper.GetLastId();
            if (lastId == null)
                LastEnterHelper.SetLastId(info.RestrictionData.LexciseId);

            //новая лицензия
            if (lastId != null && lastId < info.RestrictionData.LexciseId)
            {
                LastEnterHelper.SetLastDate(now);
                LastEnterHelper.SetLastId(info.RestrictionData.LexciseId);
            }

            var lastDate = LastEnterHelper.GetLastDate();
            if (lastDate == null)
            {
                AppManager.WriteLog("Last login date empty!");
                return false;
            }
            //если текущая дата больше последней успешного входа в программу, ее надо переписать
            if (now > lastDate)
            {
                LastEnterHelper.SetLastDate(now);
                lastDate = now;
            }

            var installDate = LastEnterHelper.GetLastInstallDate();
            if (installDate == null)
            {
                AppManager.WriteLog("Install date is empty or incorrect.");
                return false;
            }

            //если дата запуска больше крайней даты или дата установки больше крайней даты
            if (lastDate > info.RestrictionData.EndDate || installDate > info.RestrictionData.EndDate)
            {
                AppManager.WriteLog("Lic overdue!");
                return false;
            }

            return true;
        }
    }
}
