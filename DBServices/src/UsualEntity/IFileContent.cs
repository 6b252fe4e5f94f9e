/*
 * Abstract base for entities holding file content as a byte array; constructors pass the entity
 * set name to C_Entity for new, id-loaded or wrapped records.
 */
using System.Data.Objects.DataClasses;

namespace DBServices.UsualEntity
{
    /// <summary>
    /// Содержимое файла
    /// </summary>
    public abstract class IFileContent : C_Entity
    {
        public IFileContent(string EntitySetName) : base(EntitySetName) { }
        public IFileContent(string EntitySetName, int id) : base(EntitySetName, id) { }
        internal IFileContent(string EntitySetName, EntityObject entity) : base(EntitySetName, entity) { }

        /// <summary>
        /// Данные файла
        /// </summary>
        public abstract byte[] Data { get; set; }
    }
}
