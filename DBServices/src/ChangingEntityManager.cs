namespace DBServices
{
    using System;
    using System.Collections.Generic;
    using BaseLib;
    using DBServices.EDM;
    using DBServices.UsualEntity;

    /// <summary>
    /// "Менеджер записей ChangingEntity" - Класс используется для установки и обновления значений в ChangInfo 
    /// </summary>
    internal static class ChangingEntityManager
    {
        /// <summary>
        /// Определяет <see cref="UsualEntity.EntityState"/>(состояние записи) в соответствии с <see cref="ChangingEntitySpecificity"/>(специфибностью записи)
        /// </summary>
        /// <typeparam name="ChangEntity"></typeparam>
        /// <param name="entity"></param>
        /// <returns></returns>
        private static EntityState getStateForNewEntity<ChangEntity>(ChangEntity entity)
            where ChangEntity : ChangingEntity
        {
            // Only the ship module narrows the state; every other module gives a new record the
            // Normal state whatever its specificity.
            if (AppManager.CommonInfo.Module == CommonProgrammInfo.TypeModule.MTN_SHIP)
            {
                // On the ship, records the ship manages stay fully Normal; company-managed ones
                // become NormalOnlyUse for a ship superuser and NormalOnlyEdit for everyone else.
                if (entity.Specificity.ManagedBy == ChangingEntitySpecificity.Manager.Ship)
                    return EntityState.Normal;
                // сюда попадаем, если спецификация записи равна ChangingEntitySpecificity.Manager.Company
                else
                    // состояние записи зависит от того, является ли пользователь супер-пользователем на корабле
                    if (AppManager.CurrentUser.IsSuperUserOnShip)
                        return EntityState.NormalOnlyUse;
                    else
                        return EntityState.NormalOnlyEdit;
            }
            else
                return EntityState.Normal;
        }

        /// <summary>
        /// Устанавлевает информацию об изменениях (<see cref="ChangingEntity.ChangeInfo"/>) записи
        /// </summary>
        /// <typeparam name="ChangEntity"></typeparam>
        /// <param name="entity"></param>
        public static void SetChangeInfoForNewEntity<ChangEntity>(ChangEntity entity)
            where ChangEntity : ChangingEntity
        {
            // This replaces any ChangeInfo the entity already holds with a fresh record stamped
            // for the current user and time.
            entity.ChangeInfo = CreateChangeInfoForEntity(entity);
        }

        /// <summary>
        /// Создает объект <see cref="UsualEntity.ChangeInfoRecord"/>, который определяется данными записи
        /// </summary>
        /// <typeparam name="ChangEntity"></typeparam>
        /// <param name="entity"></param>
        internal static ChangeInfoRecord CreateChangeInfoForEntity<ChangEntity>(ChangEntity entity)
            where ChangEntity : ChangingEntity
        {
            ChangeInfoRecord Return;

            Return = CreateChangeInfoWithOutState();

            // The state depends on the running module and the current user, so it is worked out
            // when the record is created and is not copied from anywhere.
            Return.State = getStateForNewEntity(entity);

            return Return;
        }

        /// <summary>
        /// Создает объект <see cref="UsualEntity.ChangeInfoRecord"/>, без установки состояния записи (<see cref="UsualEntity.EntityState"/>)
        /// </summary>
        /// <returns></returns>
        internal static ChangeInfoRecord CreateChangeInfoWithOutState()
        {
            // The time is read once so that a new record gets the same CreateDate and ModifyDate.
            var date = DateTime.Now;

            // On a new record the current user is both the creator and the last editor.
            return
                new ChangeInfoRecord
                    {
                        IdUser = AppManager.CurrentUser.Id, 
                        IdUserCreator = AppManager.CurrentUser.Id, 
                        ModifyDate = date,
                        CreateDate = date
                    };
        }

        /// <summary>
        /// Обновляет данные в ChangingEntity.ChangInfo
        /// </summary>
        /// <typeparam name="ChangEntity"></typeparam>
        /// <param name="entity"></param>
        /// <param name="updateOnlyIfRequired">если <see langword="true"/>, то ChangingEntity.ChangInfo будет обновлен только в случае когда изменялись значения свойств записи</param>
        public static void UpdateChangeInfo<ChangEntity>(ChangEntity entity, bool updateOnlyIfRequired = true)
            where ChangEntity : ChangingEntity
        {
            // A null entity is skipped without an error.
            if (entity == null)
                return;
            // так как ef для многих полей не определяет прямые свойства в объекте, то использовать её валидацию невозможно
            // поэтому используется имитатор ChangeInfo для имитирования валидации ef
            if(entity.ChangeInfo == null)
                SetChangeInfoImitatorToEntity(entity);
            // An entity without a stored change record has nothing to update.
            if (entity.ChangeInfo == null)
                return;
            // With updateOnlyIfRequired, the stamp moves only when the entity or its ChangeInfo
            // reports a changed value, so a save with no edits keeps the last editor and date.
            if (updateOnlyIfRequired && !(entity.WasPropertiesValuesChanged || entity.ChangeInfo.WasPropertiesValuesChanged))
                return;

            // Only the editor and the modification date change here; the creator and creation date
            // stay as they were.
            UpdateChangeInfo(entity.ChangeInfo);
        }


        /// <summary>
        /// Обновляет данные в записи ChangeInfo
        /// </summary>
        /// <param name="changeInfoRecord"></param>
        public static void UpdateChangeInfo(ChangeInfoRecord changeInfoRecord)
        {
            // This overwrites the editor and the time but leaves State, IdUserCreator and
            // CreateDate untouched.
            changeInfoRecord.IdUser = AppManager.CurrentUser.Id;
            changeInfoRecord.ModifyDate = DateTime.Now;
        }

        /// <summary>
        /// Обновляет и сохраняет запись в transact-е
        /// </summary>
        /// <typeparam name="ChangEntity"></typeparam>
        /// <param name="entity"></param>
        /// <param name="listUsedContext">не пользующият контекст (перепривязывает сущности к этому контексту , в конце необходимо сделать все операции в транзакции  <paramref name="listUsedContext"/>.transact() </param>
        internal static void UpdateAndSaveChangeInfoInTransact<ChangEntity>(ChangEntity entity, ref List<UsedContext> listUsedContext)
            where ChangEntity : ChangingEntity
        {
            // The work goes through an imitator holding only the Id, not the entity's own
            // ChangeInfo, so just the editor and date fields are written.
            var changeInfoImit = CreateChangeInfoImitator(entity);
            // The imitator must be attached before the update so that the new IdUser and
            // ModifyDate are tracked as changes; the caller must later commit listUsedContext.
            changeInfoImit.AttachEntityToNewContext(null);
            UpdateChangeInfo(changeInfoImit);
            changeInfoImit.SaveInTransact(ref listUsedContext);
        }

        /// <summary>
        /// Создает объект <see cref="ChangeInfoRecord"/>
        /// </summary>
        /// <param name="entity"></param>
        /// <param name="context">будет ли привязна к новому контексту</param>
        internal static void SetChangeInfoImitatorToEntity(ChangingEntity entity, MainContext context = null)
        {
            // For an entity whose IdChangeInfo is 0 or less there is no stored record to imitate,
            // so ChangeInfo stays null and nothing is attached; callers check for null.
            entity.ChangeInfo = CreateChangeInfoImitator(entity);
            if (entity.ChangeInfo == null)
                return;
            // приятка могла быть созданна через запись с другим контекстом, чтобы тот не создавался, выполняется метод AttachEntityToNewContext
            if (context != null)
                entity.ChangeInfo.AttachEntityToNewContext(context);
            else
                entity.ChangeInfo.AttachEntityToNewContext(entity._currentContext);
        }


        /// <summary>
        /// Creates <see cref="ChangeInfoRecord"/> imitator by IdChangeInfo from <paramref name="entity"/>
        /// </summary>
        /// <param name="entity"></param>
        public static ChangeInfoRecord CreateChangeInfoImitator(IChangingEntity entity)
        {
            // Without a stored IdChangeInfo (0 or less) there is nothing to point at and null is
            // returned; otherwise an existing ChangeInfo keeps its State in the imitator.
            return entity.IdChangeInfo > 0 ? entity.ChangeInfo != null ? CreateChangeInfoImitator(entity.ChangeInfo) : CreateChangeInfoImitator(entity.IdChangeInfo) : null;
        }

        /// <summary>
        /// Creates an imitator for <paramref name="ChangeInfo"/> with same Id
        /// And updates <see cref="ChangeInfoRecord.State"/> in it
        /// </summary>
        /// <param name="ChangeInfo"></param>
        public static ChangeInfoRecord CreateChangeInfoImitator(ChangeInfoRecord ChangeInfo)
        {
            // The imitator carries the same Id, so saving it writes over the existing row; State
            // is copied so that saving does not reset it.
            var changeInfoImit = CreateChangeInfoImitator(ChangeInfo.Id);
            changeInfoImit.State = ChangeInfo.State;
            return changeInfoImit;
        }

        /// <summary>
        /// Creates an imitator for <see cref="ChangeInfoRecord"/> with <paramref name="IdChangeInfo"/>
        /// </summary>
        /// <param name="IdChangeInfo"></param>
        /// <returns></returns>
        public static ChangeInfoRecord CreateChangeInfoImitator(int IdChangeInfo)
        {
            // так как ef не обновляет сложные свойства(ссылки на другие записи), при изменении записи, то необходимо создать имитатор и через него сделать обновление
            return new ChangeInfoRecord
                       {
                           Id = IdChangeInfo,
                       };
        }
    }
}
