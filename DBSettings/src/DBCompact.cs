using System.IO;

namespace DBSettings
{
    /// <summary>
    /// A SQL Server Compact database registered by DbRegistrator.RegisterDBCompact: the name is
    /// the name of its file in the module's database folder.
    /// </summary>
    public class DBCompact
    {
        public string Name { get; private set; }

        public DBCompact(string dbName)
        {
            Name = dbName;
        }

        public string GetStandartDbPath()
        {
            return Path.Combine(Module.DataBaseDirectory, Name + ".sdf");
        }
    }
}
