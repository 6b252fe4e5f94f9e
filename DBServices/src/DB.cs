/*
 * Describes one logical database and the entity data models that share its connection. The
 * constructor picks the model list from the DBType. Initialize later asks the static handlers for
 * a connection string by LogicName and passes it to every model. A handler for the needed event
 * must therefore be subscribed before Initialize runs, or invoking the null event throws.
 */
using System;
using System.Collections.Generic;


namespace DBServices
{
    public class DB
    {
        public delegate string GetConnectionFromDbNameHandler(string dbName);

        public delegate string GetConnectionCompactFromDbNameHandler(string dbName);

        public DBType Type { get; private set; }

        /// <summary>
        /// Имя БД
        /// </summary>
        public string LogicName { get; private set; }

        public string ConnectionStr { get; private set; }

        internal List<EDModel> EDMList { get; private set; }

        /// <summary>
        /// True only for InspectEditor, which sends Initialize through the compact handler and the
        /// compact provider.
        /// </summary>
        private bool IsCompact { get; set; }

        public DB(DBType db, string logicName)
        {
            Type = db;
            LogicName = logicName;
            SetEDMList();
        }

        public static event GetConnectionFromDbNameHandler GetConnectionFromDbName;

        public static event GetConnectionCompactFromDbNameHandler GetConnectionCompactFromDbName;

        public void Initialize()
        {
            // The string comes from the subscribed external handler; with several subscribers, the
            // last one's return value is used.
            ConnectionStr = IsCompact ? GetConnectionCompactFromDbName(LogicName) : GetConnectionFromDbName(LogicName);
            foreach (var t in EDMList) t.Initialize(ConnectionStr, IsCompact);
        }

        private void SetEDMList()
        {
            // A DBType not listed here leaves EDMList null and IsCompact false, so the loop in
            // Initialize would fail.
            switch (Type)
            {
                case DBType.ShipManager:
                    EDMList = new List<EDModel>
                    {
                        new EDModel(EDMType.MainEDM),
                        new EDModel(EDMType.UsualEntity)
                    };
                    break;
                case DBType.CrewHours:
                    EDMList = new List<EDModel>
                    {
                        new EDModel(EDMType.MainEDM),
                        new EDModel(EDMType.CrewHoursEDM),
                        new EDModel(EDMType.UsualEntity)
                    };
                    break;
                case DBType.ExportImportInfo:
                    EDMList = new List<EDModel>
                    {
                        new EDModel(EDMType.ExportImportEDM)
                    };
                    break;
                case DBType.InspectEditor:
                    EDMList = new List<EDModel>
                    {
                        new EDModel(EDMType.InspectEditorEDM)
                    };
                    IsCompact = true;
                    break;
            }
        }
    }
}
