/*
 * Module keeps one static ConnectionSettings, built from a map of database kinds to the string
 * each Initialize variant receives. Every Initialize call replaces that instance with a new set of
 * entries. ConnectionSettings wraps each entry in a DB and initializes it at once. Later lookups
 * search the EDM entries of all those DBs by EDMType.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Objects;
using System.Data.EntityClient;

namespace DBServices
{
    public class Module
    {
        /// <summary>
        /// Null until one of the Initialize methods runs. Each later call replaces it whole, so
        /// only the most recently registered databases are visible to lookups.
        /// </summary>
        public static ConnectionSettings Settings;

        /// <summary>
        /// The two keys differ, so Dictionary.Add cannot throw on a duplicate here.
        /// </summary>
        public static void Initialize(string MainDB, string ExportImportDB)
        {
            Dictionary<DBType, string> dictionary = new Dictionary<DBType, string>();
            dictionary.Add(DBType.ShipManager, MainDB);
            dictionary.Add(DBType.ExportImportInfo, ExportImportDB);
            Settings = new ConnectionSettings(dictionary);
        }
        public static void InitializeNORREZA(string MainDB)
        {
            Dictionary<DBType, string> dictionary = new Dictionary<DBType, string>();
            dictionary.Add(DBType.ShipManager, MainDB);
            Settings = new ConnectionSettings(dictionary);
        }
        public static void InitializePMS(string MainDB)
        {
            Dictionary<DBType, string> dictionary = new Dictionary<DBType, string>();
            dictionary.Add(DBType.ShipManager, MainDB);
            Settings = new ConnectionSettings(dictionary);
        }
        /// <summary>
        /// Only a CrewHours entry is registered, so EDM types defined only by other database kinds
        /// report as not defined afterwards.
        /// </summary>
        public static void InitializeCrewHours(string MainDB)
        {
            Dictionary<DBType, string> dictionary = new Dictionary<DBType, string>();
            dictionary.Add(DBType.CrewHours, MainDB);
            Settings = new ConnectionSettings(dictionary);
        }

        public static void InitializeInspectionsEditor(string dbName)
        {
            Dictionary<DBType, string> dictionary = new Dictionary<DBType, string>();
            dictionary.Add(DBType.InspectEditor, dbName);
            Settings = new ConnectionSettings(dictionary);
        }
    }

    public class ConnectionSettings
    {
        private List<DB> _CurrentDBList;
        internal List<DB> CurrentDBList
        {
            get { return this._CurrentDBList; }
            set { this._CurrentDBList = value; }
        }

        /// <summary>
        /// Builds one DB per dictionary entry, then initializes them all. An empty dictionary gives
        /// an empty list, so every later lookup returns null or false.
        /// </summary>
        public ConnectionSettings(Dictionary<DBType, string> databases)
        {
            CurrentDBList = new List<DB>();
            foreach (var item in databases)
            {
                CurrentDBList.Add(new DB(item.Key, item.Value));
            }
            InitializeConnectionSettings();
        }

        public void InitializeConnectionSettings()
        {
            foreach (DB item in CurrentDBList)
            {
                item.Initialize();
            }
        }


        /// <summary>
        /// Flattens the EDM entries of every DB in list order and returns the ConnectionEDM of the
        /// first entry of the requested type. Returns null when no entry matches; IsEDMDefined
        /// tells that case apart.
        /// </summary>
        internal string GetConnectionEDM(EDMType type)
        {
            return
                CurrentDBList
                .SelectMany(i => i.EDMList)
                .Where(i => i.Type == type)
                .Select(i => i.ConnectionEDM)
                .FirstOrDefault();
        }

        /// <summary>
        /// Uses the same flattening as GetConnectionEDM but only reports whether any entry of the
        /// type exists.
        /// </summary>
        internal bool IsEDMDefined(EDMType type)
        {
            return
                CurrentDBList
                .SelectMany(i => i.EDMList)
                .Any(i => i.Type == type);
        }

    }
}
