/*
 * Keeps the process-wide registry of the databases the application uses. Callers register each SQL
 * Server database by resource name, optionally with a file store folder, and get back the logical
 * name that DBSelector derives; one of them may be registered as the main database.
 * GetDatabaseList turns the registry into manageable database objects, choosing the file-aware
 * type for entries with a file store. Compact databases are kept in a separate list of names.
 */
using DBSettings.DevelopmentServices;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace DBSettings.Services
{
    public class DbRegistrator
    {
        /// <summary>
        /// Registry entry whose values are fixed at construction; the constructor used decides
        /// HasFileStore.
        /// </summary>
        class DataBase
        {
            private string _fileStoreFolderName;

            public string Name { get; private set; }

            public string LogicName { get; private set; }

            public string FileStoreFolderName
            {
                get
                {
                    // Null for entries registered without a file store.
                    return HasFileStore ? _fileStoreFolderName : null;
                }
            }

            public bool HasFileStore { get; private set; }

            public DataBase(string name, string logicName, string fileStoreFolderName)
            {
                Name = name;
                LogicName = logicName;
                _fileStoreFolderName = fileStoreFolderName;
                HasFileStore = true;
            }

            public DataBase(string name, string logicName)
            {
                Name = name;
                LogicName = logicName;
                HasFileStore = false;
            }
        }

        /// <summary>
        /// Static and never cleared, so every registration lasts for the process; registering the
        /// same name twice adds two entries.
        /// </summary>
        static List<DataBase> Databases = new List<DataBase>();

        static List<string> DatabasesCompact = new List<string>();

        /// <summary>
        /// DB name that is name of resource name. Logical name is a internal dbname in sql server database
        /// </summary>
        /// <param name="name"></param>
        /// <returns>logical dbname in SQLServer</returns>
        public static string RegisterDB(string name)
        {
            var db = new DataBase(name, DBSelector.GetDBName(name));
            Databases.Add(db);
            return db.LogicName;
        }
        internal static string MainDB { get; private set; }

        public static string RegisterMainDB(string name)
        {
            // A second main registration throws in either overload, because both check MainDB
            // before anything is added.
            if (!string.IsNullOrEmpty(MainDB))
                throw new Exception("Inncorrect DB initialization! You must register only 1 main DB!");

            // The main database also goes into the general list, so it appears in GetDatabaseList.
            MainDB = RegisterDB(name);
            return MainDB;
        }

        public static string RegisterDB(string name, string fileStoreFolderName)
        {
            var db = new DataBase(name, DBSelector.GetDBName(name), fileStoreFolderName);
            Databases.Add(db);
            return db.LogicName;
        }

        public static string RegisterMainDB(string name, string fileStoreFolderName)
        {
            if (!string.IsNullOrEmpty(MainDB))
                throw new Exception("Inncorrect DB initialization! You must register only 1 main DB!");

            MainDB = RegisterDB(name, fileStoreFolderName);
            return MainDB;
        }


        /// <summary>
        /// DB name that is name of resource name. Logical name is a name of SqlCompact database file
        /// </summary>
        /// <param name="name"></param>
        public static void RegisterDBCompact(string name)
        {
            DatabasesCompact.Add(name);
        }

        public static List<string> GetDatabaseListCompact()
        {
            // Returns the registry's own list, so changes made by the caller affect the registry.
            return DatabasesCompact;
        }

        public static ObservableCollection<IManageableDB> GetDatabaseList()
        {
            // A new collection on each call, filled in registration order.
            var dbs = new ObservableCollection<IManageableDB>();
            foreach (var item in Databases)
            {
                if (item.HasFileStore)
                    dbs.Add(new DbWithFiles(item.Name, item.LogicName, item.FileStoreFolderName));
                else
                    dbs.Add(new DbWithoutFiles(item.Name, item.LogicName));
            }
            return dbs;
        }
    }
}
