using System.Collections.Generic;
using System.Data.SqlClient;
using BaseLib;
using System.Transactions;

namespace DBServices
{
    public interface IChangingEntity
    {
        int Id { get; set; }
        int IdChangeInfo { get; set; }
        /// <summary>
        /// Nullable, so an entity need not carry an outer id.
        /// </summary>
        int? IDOuter { get; set; }
        EntityTypeVariant EntityType { get; }

        UsualEntity.ChangeInfoRecord ChangeInfo { get; set; }
        IChangeInfo ChangeInfoForViewing { get; }

        void LoadChangeInfo(bool loadUsersInfo, bool loadLastExImPackageInfo);
        void LoadFullChangeInfo(bool loadUsersInfo, bool loadLastExImPackageInfo);

        /// <summary>
        /// The list is passed by ref, so an implementation may replace it. Callers should reread
        /// their variable after the call.
        /// </summary>
        void AddByImportInTransact(ref List<UsedContext> listUsedContext);
        bool SaveByImportInTransact(ref List<UsedContext> listUsedContext);
        void RemoveCommandExecuteInTransact(ref List<UsedContext> listUsedContext);
    }

    /// <summary>
    /// Запись журнала с историей изменяемости над сущностью EDM типа IC_Entity.
    /// </summary>
    public interface IChangingLogRecord<IC_Entity> : IChangingEntity
    {
    }

    /// <summary>
    /// Сущность с историей изменяемости над сущностью EDM типа IC_Entity.
    /// </summary>
    public interface IChangingEntity<IC_Entity> : IChangingLogRecord<IC_Entity>
    {
    }
}
