using System.Collections.Generic;
using System.Linq;
using BaseLib;
using DBServices.UsualEntity;
using System.Data.Objects;

namespace DBServices
{
    /// <summary>
    /// Builds RemoveCommand records that carry deletions to other installations, and adds them to a
    /// caller's transaction through the list of used contexts.
    /// </summary>
    internal static class RemoveCommandManager
    {
        /// <summary>
        /// Проверяет, требуется ли команда удаления для заданного объекта, и если требуется, 
        /// создает команду удаления и добавляет в транзакцию.
        /// </summary>
        /// <param name="entity">Объект, для которого проверяется необходимость команды удаления.</param>
        /// <param name="isReject">Параметр для команды удаления.</param>
        /// <param name="idShip">ИД корабля, для которого формируется команда; если null, то - общесистемная команда. 
        /// По умолч.- общесистемная команда.</param>
        /// <param name="listUsedContext">Список контекстов, использованных в транзакции.</param>
        public static void AddRemovingCommandIfRequiredInTransact<CEntity>(CEntity entity, bool isReject, int? idShip,
            ref List<UsedContext> listUsedContext)
            where CEntity : ChangingEntity
        {
            // Nothing is created unless the entity is ship-owned and has been exchanged at some
            // point.
            if (!IsRequiredRemovingCommandForEntity(entity))
                return;

            RemoveCommand comm = CreateRemovingCommandForEntity(entity, idShip, isReject);

            AddRemoveCommandInTransact(comm, ref listUsedContext);
        }

        /// <summary>
        /// Проверяет, требуется ли команда удаления для заданного объекта. Если требуется, то 
        /// создает команду удаления и добавляет в транзакцию, для каждого корабля, которому требуется эта команда.
        /// </summary>
        /// <param name="entity">Объект, для которого проверяется необходимость команды удаления.</param>
        /// <param name="listUsedContext">Список контекстов, использованных в транзакции.</param>
        public static void AddRemovingCommandForEachShipThatRequiredInTransact<CEntity>(CEntity entity,
            ref List<UsedContext> listUsedContext)
            where CEntity : ChangingEntity
        {
            // Only the company module sends per-ship commands, and only for entities not owned by
            // one ship; ship-owned ones go through AddRemovingCommandIfRequiredInTransact.
            if (AppManager.CommonInfo.Module != CommonProgrammInfo.TypeModule.Company ||
                entity.Specificity.IsOwnedByParticularShip)
                return;

            // Each ship is checked on its own, so a command goes only to ships this entity was
            // exported to. With five ships and exports to two, two commands are queued.
            List<Ship> allShips = Ship.GetAll(false).ToList();
            List<Ship> requiringShips = new List<Ship>();
            foreach (Ship ship in allShips)
            {
                if (entity.WasEverExportedToShip(ship))
                    requiringShips.Add(ship);
            }

            if (requiringShips.Count == 0)
                return;

            // Per-ship commands are always created with isReject false.
            List<RemoveCommand> commands = CreateRemovingCommandForEntityForEachShip(entity, requiringShips, false);
            AddRemoveCommandListInTransact(commands, ref listUsedContext);
        }

        /// <summary>
        /// Проверяет, требуется ли команда удаления для заданного объекта.
        /// </summary>
        /// <param name="entity">Объект, для которого проверяется необходимость команды удаления.</param>
        /// <returns>True - требуется команда удаления, Ложь - не требуется.</returns>
        public static bool IsRequiredRemovingCommandForEntity<CEntity>(CEntity entity)
            where CEntity : ChangingEntity
        {
            // Any module other than Company or Ship never produces a command.
            if (AppManager.CommonInfo.Module != CommonProgrammInfo.TypeModule.Company &&
                AppManager.CommonInfo.Module != CommonProgrammInfo.TypeModule.Ship)
                return false;

            if (entity.Specificity.IsOwnedByParticularShip)
            {
                // A ship-owned entity needs a command if it ever travelled in either direction;
                // otherwise the other side never had it.
                return
                    (entity.WasEverExported() || entity.WasEverImported());
            }
            else
                return false;
        }

        /// <summary>
        /// Создает команду удаления для каждого корабля из заданного списка.
        /// </summary>
        /// <param name="entity">Объект, для которого формируется команда удаления.</param>
        /// <param name="isReject">Параметр, содержащийся в команде удаления</param>
        /// <param name="shipList">Список кораблей, для которых создаются команды удаления.</param>
        public static List<RemoveCommand> CreateRemovingCommandForEntityForEachShip<CEntity>(CEntity entity,
            List<Ship> shipList,
            bool isReject)
            where CEntity : ChangingEntity
        {
            List<RemoveCommand> comms = new List<RemoveCommand>();

            foreach (Ship ship in shipList)
            {
                comms.Add(CreateRemovingCommandForEntity(entity, ship.Id, isReject));
            }
            return comms;
        }

        /// <summary>
        /// Создает команду удаления для заданного объекта.
        /// </summary>
        /// <param name="entity">Объект, для которого создается команда.</param>
        /// <param name="idShip">ИД корабля, для которого формируется команда; если null, то - общесистемная команда. По умолч.- общесистемная команда.</param>
        /// <param name="isReject">Параметр команду удаления</param>
        /// <param name="cmdDate">Дата команды. Если параметр не задан, устанавливается текущая дата.</param>
        /// <returns>Команда удаления.</returns>
        public static RemoveCommand CreateRemovingCommandForEntity<CEntity>(CEntity entity, int? idShip, bool isReject, System.DateTime? cmdDate = null)
            where CEntity : IChangingEntity
        {
            // The default date is the local time at creation, not the transaction commit time.
            if (!cmdDate.HasValue)
                cmdDate = System.DateTime.Now;

            return
                new RemoveCommand()
                {
                    EntityType = entity.EntityType,
                    IdEntity = entity.Id,
                    IDEntityOuter = entity.IDOuter,
                    CommandDate = cmdDate.Value,
                    IdShip = idShip,
                    IsReject = isReject,
                    ProgramVersion = AppManager.CommonInfo.Version
                };
        }

        /// <summary>
        /// Добавляет команду удаления в транзакцию.
        /// </summary>
        /// <param name="command">Команда, для добавления.</param>
        /// <param name="listUsedContext">Список контекстов, использованных в транзакции.</param>
        internal static void AddRemoveCommandInTransact(RemoveCommand command,
            ref List<UsedContext> listUsedContext)
        {
            // A null command is ignored, so callers may pass the result of a factory that returned
            // none.
            if (command == null)
                return;
            // The command is only staged in its own context; the context is registered as used so
            // the transaction saves it together with the deletion.
            command.Add(SaveOptions.DetectChangesBeforeSave);
            listUsedContext.Add(new UsedContext(command._context, true));
        }

        /// <summary>
        /// Добавляет команды удаления в транзакцию.
        /// </summary>
        /// <param name="commandList">Список команд, для добавления.</param>
        /// <param name="listUsedContext">Список контекстов, использованных в транзакции.</param>
        internal static void AddRemoveCommandListInTransact(List<RemoveCommand> commandList,
            ref List<UsedContext> listUsedContext)
        {
            // A null or empty list adds nothing to the transaction.
            if (commandList == null ||
                commandList.Count == 0)
                return;

            foreach (RemoveCommand command in commandList)
            {
                command.Add(SaveOptions.DetectChangesBeforeSave);
                listUsedContext.Add(new UsedContext(command._context, true));
            }
        }
    } //End of class RemoveCommandManager
} //End of namespace DBServices
