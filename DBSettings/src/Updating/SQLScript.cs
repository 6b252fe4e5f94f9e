/*
 * Loads a package description and its SQL scripts from an update archive, and runs each script in
 * its own transaction. UpdatesPackage.LoadPackageFromXDocument reads the header from
 * updatesDescription, then builds an SQLScript for each Script element by reading its file from
 * the same archive. The file is split into batches on GO lines. A failure on any element or script
 * file aborts the whole load. ExecuteScript records its state and errors on the script object, and
 * the installer and report writer read them afterwards.
 */
using System;
using System.Collections.Generic;
using System.Text;
using BaseLib;
using System.Xml.Linq;
using System.IO;
using System.Data.SqlClient;
using System.Data;
using DBSettings.Services;

namespace DBSettings.Updating
{
    class SQLScript
    {
        public enum ExecState { Executed, NotExecuted, CanNotExecute }
        public string Name;
        /// <summary>
        /// When set, names the database to connect to and overrides the choice made by
        /// IsExecuteForDB.
        /// </summary>
        public string UsedDB;
        /// <summary>
        /// True runs the script on the main database connection; false uses the general connection
        /// from ConnectionManager.GetConnection.
        /// </summary>
        public bool IsExecuteForDB = true; 
        public string Description;
        public string Author;
        public string FileName;
        public List<string> Queries;        
        /// <summary>
        /// A failure of a script with this flag stops the installer from running any later scripts.
        /// </summary>
        public bool IsFatalError = false;
        /// <summary>
        /// Such a script runs only if every earlier script in the package succeeded; otherwise the
        /// installer marks it CanNotExecute.
        /// </summary>
        public bool IsExecOnlyWithOutError = false;
        private List<Exception> _execErrors;        

        private ExecState _state = ExecState.NotExecuted;
        public ExecState ExecuteState { get { return _state; } }
        public List<Exception> ExecuteErrors { get { return _execErrors; } }        
        public void SetCanNotBeExecute() { _state = ExecState.CanNotExecute; }

        /// <summary>
        /// Runs all batches in one transaction and returns true only after a commit. Failures are
        /// never thrown: they are added to ExecuteErrors and false is returned, with a failed
        /// rollback added as a second error. A null connection returns false with no recorded
        /// error.
        /// </summary>
        public bool ExecuteScript()
        {
            _execErrors = new List<Exception>();
            
            var connection = IsExecuteForDB ? ConnectionManager.GetDBConnection(DbRegistrator.MainDB) : ConnectionManager.GetConnection();            

            SqlTransaction transaction = null;
            if (UsedDB != null) connection = ConnectionManager.GetDBConnection(UsedDB);
            
            if (connection == null) return false;

            try
            {
                connection.Open();
                transaction = connection.BeginTransaction();
            }
            catch (Exception ex)
            {
                _execErrors.Add(ex);
                if (connection.State == ConnectionState.Open) connection.Close();
                return false;
            }

            try
            {                                
                for (int i = 0; i < Queries.Count; i++)
                {
                    ExecuteQuery(Queries[i], connection, transaction);
                }

                transaction.Commit();
                // The state becomes Executed only after the commit; on failure it stays
                // NotExecuted.
                _state = ExecState.Executed;
                return true;
            }
            catch (Exception e)
            {
                _execErrors.Add(e);
                try
                {
                    transaction.Rollback();
                }
                catch (Exception rollbackEx)
                {
                    _execErrors.Add(rollbackEx);
                }
                return false;
            }
            finally
            {
                if (connection.State == ConnectionState.Open) connection.Close();
            }
        }
       
        private void ExecuteQuery(string txtQuery, SqlConnection connection, SqlTransaction transaction)
        {
            // The batch runs through a data adapter, so any result sets it returns are read into a
            // throwaway DataSet; only success or an exception matters.
            SqlDataAdapter da = new SqlDataAdapter(txtQuery, connection);
            da.SelectCommand.CommandTimeout = SavedConnectionSettings.LongTimeOut;
            da.SelectCommand.Transaction = transaction;
            DataSet ds = new DataSet();
            da.Fill(ds);
        }

        /// <summary>
        /// Only fileName is required. DB, scriptName, author and description default to null, and
        /// the two flag elements default to false. bool.TryParse sets its output to false when
        /// parsing fails, so an unreadable IsExecuteForDB attribute turns that flag off instead of
        /// keeping the default true.
        /// </summary>
        public static SQLScript LoadScriptFromXElement(XElement xmlelement, string archiveName)
        {
            SQLScript sqlscript = new SQLScript();
            var IsExecuteForDBAtr = xmlelement.Attribute("IsExecuteForDB");
            bool IsExecuteForDB = true;
            if(IsExecuteForDBAtr != null) bool.TryParse(IsExecuteForDBAtr.Value.Trim(), out IsExecuteForDB);
            sqlscript.IsExecuteForDB = IsExecuteForDB;
            var elementFineName = xmlelement.Element("fileName");
            sqlscript.FileName = elementFineName != null ? elementFineName.Value.Trim() : null;
            if (sqlscript.FileName == null)
                throw new Exception("Incorrect XML file structure!");
            var elementDB = xmlelement.Element("DB");
            sqlscript.UsedDB = elementDB != null ? elementDB.Value.Trim() : null;
            var elementScriptName = xmlelement.Element("scriptName");
            sqlscript.Name = elementScriptName != null ? elementScriptName.Value.Trim() : null;
            var elementAuthor = xmlelement.Element("author");
            sqlscript.Author = elementAuthor != null ? elementAuthor.Value.Trim() : null;
            var elementDescription = xmlelement.Element("description");
            sqlscript.Description = elementDescription != null ? elementDescription.Value.Trim() : null;
            var elementIsFatalError = xmlelement.Element("fatalError");
            bool isFatalError = false;
            if (elementIsFatalError != null) bool.TryParse(elementIsFatalError.Value.Trim(), out isFatalError);
            sqlscript.IsFatalError = isFatalError;
            var elementIsExecOnlyWithOutError = xmlelement.Element("execOnlyWithOutError");
            bool isExecOnlyWithOutError = false;
            if (elementIsExecOnlyWithOutError != null) bool.TryParse(elementIsExecOnlyWithOutError.Value.Trim(), out isExecOnlyWithOutError);
            sqlscript.IsExecOnlyWithOutError = isExecOnlyWithOutError;

            try
            {
                sqlscript.Queries = getScriptFromFile(archiveName, sqlscript.FileName);
            }
            catch(Exception ex)
            {
                // Wraps any read error with the script's file name, so the message shown names the
                // file that failed.
                throw new Exception("Reading script file '" + sqlscript.FileName + "' failed.", ex);
            }

            return sqlscript;
        }

        /// <summary>
        /// Splits the file into batches on lines that are exactly GO or go after trimming. Other
        /// casings such as Go stay part of the query. Example: the lines A, GO, B give two batches,
        /// "A \n" and "B \n"; empty batches are dropped.
        /// </summary>
        private static List<string> getScriptFromFile(string archiveName, string fileName)
        {            
            using (MemoryStream ms = ZipManager.GetFileFromArchive(archiveName, fileName, true))
            {
                var queries = new List<string>();
                if (ms == null)
                    throw new Exception("Script '" + fileName + "' is empty.");
                // The script text is decoded with Windows code page 1251.
                StreamReader sr = new StreamReader(ms, Encoding.GetEncoding(1251));
                string txtQuery = string.Empty;
                while (sr.Peek() >= 0)
                {
                    string st = sr.ReadLine();
                    if ((st.Trim().CompareTo("GO") == 0) || (st.Trim().CompareTo("go") == 0))
                    {
                        if (!string.IsNullOrWhiteSpace(txtQuery))
                            queries.Add(txtQuery);
                        txtQuery = string.Empty;
                    }
                    else
                        txtQuery += st + " \n";
                }
                if (!string.IsNullOrWhiteSpace(txtQuery))
                    queries.Add(txtQuery);
                return queries;
            }
        }
    }

    class UpdatesPackage
    {
        public string ForProgName { get; private set; }
        /// <summary>
        /// Null means the package fits any module.
        /// </summary>
        public CommonProgrammInfo.TypeModule? ForProgModule { get; private set; }
        public string ForProgVersion { get; private set; }
        public int ForDbVersion { get; private set; }
        public int ToDbVersion { get; private set; }
        public int PackageNum { get; private set; }
        public bool IsInfluenceOnProg { get; private set; }

        public List<SQLScript> Scripts { get; private set; }

        public UpdatesPackage()
        {

        }

        /// <summary>
        /// forProgName, forProgVersion and an integer forDBVersion and toDBVersion are required; if
        /// any is missing or unreadable, the load throws. A missing updatesPackage gives package
        /// number 0, and a missing isInfluenceOnProg gives false.
        /// </summary>
        public static UpdatesPackage LoadPackageFromXDocument(XDocument doc, string archiveName)
        {
            UpdatesPackage package = new UpdatesPackage();

            var description = doc.Root.Element("updatesDescription");
            if (description == null)
                throw new Exception("Incorrect XML file structure!");
            var elementForProgName = description.Element("forProgName");
            package.ForProgName = elementForProgName != null ? elementForProgName.Value.Trim() : null;
            if (package.ForProgName == null)
                throw new Exception("Incorrect XML file structure!");
            var elementForProgModule = description.Element("forProgModule");
            int forProgModule = -1;
            // A missing element leaves -1 and so no module restriction. An unreadable value makes
            // TryParse set 0, which is then cast to module 0.
            if (elementForProgModule != null) int.TryParse(elementForProgModule.Value.Trim(), out forProgModule);
            package.ForProgModule = forProgModule < 0 ? (CommonProgrammInfo.TypeModule?)null : (CommonProgrammInfo.TypeModule)forProgModule;
            var elementForProgVersion = description.Element("forProgVersion");
            package.ForProgVersion = elementForProgVersion != null ? elementForProgVersion.Value.Trim() : null;
            if (package.ForProgVersion == null)
                throw new Exception("Incorrect XML file structure!");
            var forDbVersion = description.Element("forDBVersion");
            int forDbVersionInt = 0;
            if (forDbVersion == null || !int.TryParse(forDbVersion.Value.Trim(), out forDbVersionInt))
                throw new Exception("Incorrect XML file structure!");
            package.ForDbVersion = forDbVersionInt;
            var toDbVersion = description.Element("toDBVersion");
            int toDbVersionInt = 0;
            if (toDbVersion == null || !int.TryParse(toDbVersion.Value.Trim(), out toDbVersionInt))
                throw new Exception("Incorrect XML file structure!");
            package.ToDbVersion = toDbVersionInt;
            var elementUpdatesPackage = description.Element("updatesPackage");
            int updatesPackage = 0;
            if (elementUpdatesPackage != null) int.TryParse(elementUpdatesPackage.Value.Trim(), out updatesPackage);
            package.PackageNum = updatesPackage;
            var elementIsInfluenceOnProg = description.Element("isInfluenceOnProg");
            bool isInfluenceOnProg = false;
            if (elementIsInfluenceOnProg != null) bool.TryParse(elementIsInfluenceOnProg.Value.Trim(), out isInfluenceOnProg);
            package.IsInfluenceOnProg = isInfluenceOnProg;

            package.Scripts = new List<SQLScript>();
            // Script elements are read only as direct children of the root, in document order,
            // which becomes the execution order.
            var scripts = doc.Root.Elements("Script");
            if (scripts == null) throw new Exception("Incorrect XML file structure!");
            foreach (XElement xel in scripts)
            {
                package.Scripts.Add(SQLScript.LoadScriptFromXElement(xel, archiveName));
            }

            return package;
        }

        /// <summary>
        /// Подходит ли пакет под текущую программу
        /// </summary>
        /// <returns></returns>
        public bool IsForCurrentProgram(DBServices.IDBUpdatedState dbUpdatedState)
        {
            if (string.Compare(ForProgName, AppManager.CommonInfo.ProgramName) != 0) return false;
            if (ForProgModule != null && ForProgModule != AppManager.CommonInfo.Module) return false;
            if (string.Compare(ForProgVersion, AppManager.CommonInfo.Version.ToString()) != 0) return false;
            if (ForDbVersion != dbUpdatedState.DBVersion) return false;

            return true;
        }

        /// <summary>
        /// Проверка корректности нумерации пакета обновлений
        /// </summary>
        /// <returns></returns>
        public bool IsActualPackageNum(DBServices.IDBUpdatedState dbUpdatedState)
        {
            return PackageNum == dbUpdatedState.UpdatesPackageNum + 1;
        }
    }
}
