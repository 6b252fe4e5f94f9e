/*
 * Installs a database update package: a zip archive whose Updates.xml lists SQL scripts.
 * InstallUpdatesPackage drives the whole run. It loads and parses the package, then checks that
 * the package targets this program, module, version and database version, and that its number
 * follows the last installed one. It then runs the scripts in order under a progress form. After
 * the run it writes a report archive and then records the outcome in the passed IDBUpdatedState,
 * and shows the final message only if both steps succeeded. LastResultDirPath is shared state: the
 * report step sets it, and it is used to open the folder holding the latest report.
 */
using System;
using System.Collections.Generic;
using static UIMessager.Services.UserMsgManager;
using BaseLib;
using System.IO;
using System.Xml.Linq;
using System.Diagnostics;
using UIMessager.Forms;
using DBServices;
using DBSettings.Services;
using System.Data.SqlClient;

namespace DBSettings.Updating
{
    public static class DBUpdates
    {
        public static string DefaultDirectoryName = "Updates";
        /// <summary>
        /// Root folder for report archives, under the user's documents folder; each run writes into
        /// a subfolder named from the current date.
        /// </summary>
        public static string DefaultResultDirectoryName = AppManager.UserDocumentsDir + "\\UpdateResults";
        private static string xmlUpdateFileName = "Updates.xml";
        /// <summary>
        /// Extensions are kept without the dot, which is added where a file name is built.
        /// </summary>
        public static string UpdatePackageExtension { get { return "smu"; } }
        public static string ResultPackageExtension { get { return "smr"; } }

        /// <summary>
        /// Starts at the root report folder and is replaced by the dated subfolder after each
        /// successful report write, so OpenResultDir shows the latest reports.
        /// </summary>
        public static string LastResultDirPath = DefaultResultDirectoryName;

        #region Установка пакета обновлений
        /// <summary>
        /// Установка пакета обновлений
        /// </summary>
        /// <param name="packageName"></param>
        /// <returns></returns>
        public static Result InstallUpdatesPackage(string packageName, ref IDBUpdatedState DBUpdatedState)
        {
            // A null result means loading already showed its own message (or the name was empty),
            // so this returns without a second message.
            UpdatesPackage package = LoadPackage(packageName);
            if (package == null) return Result.NotExecute;
            if (!IsPossibleToInstallPackage(package, DBUpdatedState)) return Result.NotExecute;

            var pf = new ProgressForm(string.Format("{0}...", Properties.Resources.txtUpdateDB));
            try
            {
                pf.Show();
                Result updatesResult = InstallUpdates(package, packageName);
                // The report is written whatever the outcome and before the state is changed, so a
                // failure while saving the state still leaves a report behind.
                bool resultSaved = CreateUpdatesResult(package.Scripts, packageName);
                // Only a failure here or in the report write suppresses the final message below;
                // each of those methods has already reported its own error.
                bool dbSaved = ChangeDBUpdatedState(DBUpdatedState, package, updatesResult);
                pf.Close();

                if (resultSaved && dbSaved)
                {
                    switch (updatesResult)
                    {
                        case Result.AllExecute:
                            UIMessager.Services.Message.MsgInformation.Show(Properties.Resources.mUpdateAllExecute);
                            break;
                        case Result.NotAllExecute:
                            UIMessager.Services.Message.MsgError.Show(string.Format("{0} \n{1}", Properties.Resources.mUpdateNotAllExecute, Properties.Resources.mUpdateSendResult));
                            // On partial failure the user is asked to send the results, so the
                            // dated folder holding the new .smr archive is opened for them.
                            OpenResultDir(LastResultDirPath);
                            break;
                    }
                }

                // The script outcome is returned even when saving the report or state failed.
                return updatesResult;
            }
            catch (UserMsgException ex)
            {
                pf.Close();
                ex.Show();
                return Result.NotExecute;
            }
            catch (Exception ex)
            {
                pf.Close();
                new UserMsg().Show(() => Properties.Resources.mErUpdate, ex, true);
                return Result.NotExecute;
            }
        }

        /// <summary>
        /// Returns the parsed package or null; every failure is reported to the user here, so
        /// callers only need the null check.
        /// </summary>
        private static UpdatesPackage LoadPackage(string packageName)
        {
            if (string.IsNullOrEmpty(packageName)) return null;
            if (!File.Exists(packageName))
            {
                new UserMsg().Show(UIMessager.Services.Message.MsgError.BaseType.FileDirErr, null, true);
                return null;
            }

            try
            {
                // The package file is a zip archive; its Updates.xml entry describes the package
                // and names the script files inside the same archive.
                return LoadUpdatesFromFile(packageName, xmlUpdateFileName);
            }
            catch (UserMsgException ex)
            {
                ex.Show();
                return null;
            }
            catch (Exception ex)
            {
                new UserMsg().Show(UIMessager.Services.Message.MsgError.BaseType.FileReadErr, ex, true);
                return null;
            }
        }

        /// <summary>
        /// Runs two checks in order, logging the mismatch in detail and showing a short message for
        /// each; the package is accepted only if both pass.
        /// </summary>
        private static bool IsPossibleToInstallPackage(UpdatesPackage package, IDBUpdatedState DBUpdatedState)
        {
            if (!package.IsForCurrentProgram(DBUpdatedState))
            {
                AppManager.WriteLog(string.Format("The updates [{0} {1} {2} ({3})] are not intended for this program [{4} {5} {6}] or database [{7}]!",
                    package.ForProgName, package.ForProgModule, package.ForProgVersion, package.ForDbVersion,
                    AppManager.CommonInfo.ProgramName, AppManager.CommonInfo.Module, AppManager.CommonInfo.Version, DBUpdatedState.DBVersion));

                UIMessager.Services.Message.MsgInformation.Show(string.Format("{0} {1}", Properties.Resources.mUpdateNotForThisProg, Properties.Resources.mReferTechSupport));
                return false;
            }

            // Packages must be installed one after another: with UpdatesPackageNum 4 in the state,
            // only a package numbered 5 is accepted.
            if (!package.IsActualPackageNum(DBUpdatedState))
            {
                AppManager.WriteLog(string.Format("The service pack has incorrect number {0}. Required package with number {1}.", package.PackageNum, DBUpdatedState.UpdatesPackageNum + 1));

                UIMessager.Services.Message.MsgInformation.Show(string.Format("{0} {1}", Properties.Resources.mUpdatePackageWithIncorrectNum, Properties.Resources.mReferTechSupport));
                return false;
            }

            return true;
        }

        /// <summary>
        /// Установка созданного пакета обновлений
        /// </summary>
        /// <param name="package"></param>
        private static Result InstallUpdates(UpdatesPackage package, string packageName)
        {
            var noFatalError = true;
            foreach (var script in package.Scripts)
            {
                // Once any script has failed, scripts that require an error-free run so far are
                // skipped and marked, so the report can tell them apart from scripts that ran and
                // failed.
                if (script.IsExecOnlyWithOutError && !noFatalError)
                {
                    script.SetCanNotBeExecute();
                    continue;
                }

                if (script.ExecuteScript() == false)
                {
                    noFatalError = false;
                    // Scripts after a fatal failure keep their initial NotExecuted state and
                    // appear in the report as not executed.
                    if (script.IsFatalError)
                    {
                        //Критичекская ошибка - обновление не продолжается.
                        break;
                    }
                }
            }

            // Any failed script, fatal or not, makes the whole package NotAllExecute.
            return noFatalError ? Result.AllExecute : Result.NotAllExecute;
        }

        /// <summary>
        /// Returns false only when saving the state threw; that error has already been shown here.
        /// </summary>
        private static bool ChangeDBUpdatedState(IDBUpdatedState DBUpdatedState, UpdatesPackage package, Result updatesResult)
        {
            switch (updatesResult)
            {
                //Все скрипты выполнены
                case Result.AllExecute:
                    DBUpdatedState.ProgramVersion = AppManager.CommonInfo.Version;
                    // The versions move forward only when every script succeeded, so a partially
                    // applied package leaves the program and database versions as they were.
                    DBUpdatedState.DBVersion = package.ToDbVersion;
                    DBUpdatedState.DBUpdatesProgramWorkStatus = true;
                    break;

                //Не все скрипты выполнены, возможно существуют критические ошибке выполнения
                case Result.NotAllExecute:
                    // The version stays unchanged, and the work status is cleared only for
                    // packages flagged as affecting the program; otherwise the status is left as
                    // it was.
                    if (package.IsInfluenceOnProg) DBUpdatedState.DBUpdatesProgramWorkStatus = false; //Ошибка может повлиять на работу программы
                    break;

                //Ни один скрипт не выполнен
                case Result.NotExecute:
                    // Returns before the package number is recorded, so the same package number is
                    // still required next time.
                    return true;
            }

            try
            {
                // Recorded for both full and partial runs, so after a partial run the next
                // accepted package is PackageNum + 1, not this one again.
                DBUpdatedState.UpdatesPackageNum = package.PackageNum;
                DBUpdatedState.DBUpdatesDate = DateTime.Now.Date;
                // The state is checked again against the program info only after a successful
                // save.
                if (DBUpdatedState.Save()) DBUpdatedState.CheckDBState(AppManager.CommonInfo);

                return true;
            }
            catch (Exception ex)
            {
                new UserMsg().Show(() => Properties.Resources.mErUpdateResultsSaving, ex, true);
                return false;
            }
        }

        private static UpdatesPackage LoadUpdatesFromFile(string archiveName, string fileName)
        {
            using (MemoryStream ms = ZipManager.GetFileFromArchive(archiveName, fileName, true))
            {
                var doc = XDocument.Load(ms);
                return UpdatesPackage.LoadPackageFromXDocument(doc, archiveName);
            }
        }

        #endregion Установка пакета обновлений

        #region Сохранение отчета об установке обновлений
        /// <summary>
        /// Создание файла с отчетом об обновлении
        /// </summary>
        /// <param name="scripts"></param>
        private static bool CreateUpdatesResult(List<SQLScript> scripts, string packageName)
        {
            // Returns false after showing an error if any step throws; the caller then suppresses
            // its final message.
            try
            {
                string resultDir = Path.Combine(DefaultResultDirectoryName, Base.ConvertDateToStringWithBaseFormat(DateTime.Now));
                if (!Directory.Exists(resultDir)) Directory.CreateDirectory(resultDir); //Директория для сохранения отчетов

                //Организация отчетов
                string packageNametWithoutExtension = Path.GetFileNameWithoutExtension(packageName);
                // Example: a package at C:\in\pkg7.smu gives the text file Result_pkg7 in the
                // dated folder and the archive Result_pkg7.smr.
                string resultFileName = resultDir + "\\Result_" + packageNametWithoutExtension; //В каждый момент времени - один пакет, поэтому название не важно. необходимо для индентификации
                WriteUpdatesResult(scripts, resultFileName, packageNametWithoutExtension); //Отчет
                string archiveResultName = string.Format("{0}.{1}", resultFileName, ResultPackageExtension);

                List<string> files = new List<string> { resultFileName };
                string logFileName = AppManager.CurrentLogFilePath;
                // The current session log is bundled with the report when it exists; a missing log
                // does not stop the archive from being made.
                if (File.Exists(logFileName)) files.Add(logFileName); //Лог текущего сеанса (попали ли в него резуьтаты выполнения - неважно (они будут в файле с отчетом и никуда уже не денутся))

                ZipManager.CreateArchiveFromFiles(archiveResultName, files);
                // The plain text report is removed once it is inside the archive, so only the .smr
                // file remains in the folder.
                File.Delete(resultFileName);

                // Updated only after the archive was created, so a failed write leaves the
                // previous folder path in place.
                LastResultDirPath = resultDir;

                return true;
            }
            catch (Exception ex)
            {
                new UserMsg().Show(() => Properties.Resources.mErUpdateResultWriteToFile, ex, true);
                return false;
            }
        }

        /// <summary>
        /// Запись в файл ошибок выполнения обновления
        /// </summary>
        /// <param name="scripts"></param>
        /// <param name="resultFileName"></param>
        /// <param name="packageName"></param>
        private static void WriteUpdatesResult(List<SQLScript> scripts, string resultFileName, string packageName)
        {
            StreamWriter sw = null;
            try
            {
                sw = new StreamWriter(resultFileName, false);
                sw.WriteLine("********** {0} Update from {1}**********", DateTime.Now, packageName);
                int scriptNumber = 0;
                foreach (var script in scripts)
                {
                    string message = "===============================================================================================";
                    switch (script.ExecuteState)
                    {
                        case SQLScript.ExecState.Executed:
                            message = "==== {0}. Script '{1}' from file '{2}' has been Executed ====";
                            break;
                        case SQLScript.ExecState.NotExecuted:
                            message = "==== {0}. Script '{1}' from file '{2}' has NOT been Executed ====";
                            break;
                        case SQLScript.ExecState.CanNotExecute:
                            message = "==== {0}. Script '{1}' from file '{2}' COULD NOT been Executed ====";
                            break;
                    }

                    sw.WriteLine(message, scriptNumber + 1, script.Name, script.FileName);
                    sw.WriteLine("Description: " + script.Description);
                    sw.WriteLine("Author: " + script.Author);
                    // ExecuteErrors stays null for a script that never ran, because the list is
                    // created only when ExecuteScript starts.
                    if (script.ExecuteErrors != null)
                    {
                        foreach (var exError in script.ExecuteErrors)
                        {
                            sw.WriteLine();
                            sw.WriteLine("Exception Type: " + exError.GetType().ToString());
                            sw.WriteLine("Exception: " + exError.Message);
                            sw.WriteLine("Stack Trace: ");
                            if (exError.StackTrace != null)
                            {
                                sw.WriteLine(exError.StackTrace);
                                sw.WriteLine();
                            }
                        }

                    }

                    scriptNumber++;
                }
            }
            finally
            {
                if (sw != null) sw.Close();
            }
        }

        /// <summary>
        /// Accepts a file or a directory path and does nothing when neither exists; any exception
        /// from starting the process is ignored.
        /// </summary>
        public static void OpenResultDir(string ResultDir)
        {
            if (File.Exists(ResultDir) || Directory.Exists(ResultDir))
            {
                try
                {
                    Process process = new Process();
                    process.StartInfo = new ProcessStartInfo(ResultDir);
                    process.Start();
                }
                catch { }
            }
        }
        #endregion Сохранение отчета об установке обновлений
    }
}
