/*
 * Combines several change-history records of one object into a single read-only view. For each
 * group of fields, it copies the values from whichever record has the latest relevant date, then
 * raises one notification for all properties. Users and export/import packages are referenced by
 * id and may be absent; LoadUsers and LoadExImPackages fetch the missing ones, and the IsFull…
 * flags tell whether that is still needed. Derived properties turn the merged fields into display
 * strings and flags. The notification checks ask every original record rather than the merged
 * values.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.ComponentModel;

using DBServices.UsualEntity;

namespace DBServices
{
    /// <summary>
    /// Содержит информацию об изменениях записи
    /// </summary>
    public class TransformerChangeInfo : BaseLib.Services.NotifyPropertyChanged, IChangeInfo
    {
        #region Свойства

        /// <summary>
        /// Все записи информации об изменениях 
        /// </summary>
        public List<ChangeInfoRecord> ChangeInfoBlocks { get; private set; }
        /// <summary>
        /// То запись информации об изменениях, которая была получена на основе указателя в записи файловой информации
        /// (которую по идее может как-то изменять пользователь, следовательно она может смениться)
        /// По умолчанию равна null, если только не добавлена в конструкторе
        /// </summary>
        public ChangeInfoRecord MainChangeInfo { get; private set; }
        
        /// <summary>
        /// Соответствующие поля записей объединённой информации об изменениях
        /// </summary>
        public DateTime? ModifyDate { get; private set; }
        public DateTime? ModifyDateOuter { get; private set; }
        public int? IdUser { get; private set; }
        public string UserOuter { get; private set; }
        public DateTime? CreateDate { get; private set; }
        public int? IdUserCreator { get; private set; }
        public string UserOuterCreator { get; private set; }
        public DateTime? LastImportDate { get; private set; }
        public DateTime? LastExportDate { get; private set; }
        public int? IdPackageLastExport { get; private set; }
        public int? IdPackageLastImport { get; private set; }

        /// <summary>
        /// Флаги того, что связанные пользователи загружены,
        /// (используется, чтобы загрузить этих пользователей беззатратным способом,
        /// например, условно, при открытии страницы),
        /// путём LoadUsers
        /// </summary>
        public bool IsFullUserInfoLoaded
        {
            get
            {
                // True when every id that is set has its object. For example, IdUser 5 with
                // UserEditor still null gives false until LoadUsers runs.
                return (IdUserCreator == null || UserCreator != null)
                    && (IdUser == null || UserEditor != null);
            }
        }

        public bool IsFullExImInfoLoaded
        {
            get
            {
                // Applies the same rule to the packages, which LoadExImPackages fills.
                return (IdPackageLastExport == null || PackageLastExport != null)
                    && (IdPackageLastImport == null || PackageLastImport != null);
            }
        }

        /// <summary>
        /// Пользователи, которые сохавли или модифицировали данную запись.
        /// Пользователь может не быть загружен по идентификатору. 
        /// В этом случае, чтобы его загрузить нужно вызвать LoadUsers
        /// </summary>
        public User UserEditor { get; private set; }
        public User UserCreator { get; private set; }
        /// <summary>
        /// Аналогично пользователям
        /// </summary>
        public ExportImportPackage PackageLastExport { get; private set; }
        public ExportImportPackage PackageLastImport { get; private set; }

        /// <summary>
        /// Был ли пользователем созданнен файл (сам пользователь) или он был импортирован
        /// </summary>
        public bool? WasCreatedByOuter
        {
            get
            {
                // A creator id means a local creator (false), even if an outer name is also set.
                // An outer name alone gives true, and neither gives null.
                if ((IdUserCreator != null) || (UserOuterCreator != null))
                    return IdUserCreator == null;
                return null;
            }
        }

        public string UserCreatorName
        {
            get
            {
                string editor = null;
                // Both false and null take this branch, so with no creator data the result is
                // null. Otherwise "Name (Login)" appears only once UserCreator is loaded.
                if (WasCreatedByOuter != true)
                {
                    if (UserCreator != null)
                        editor = string.Format("{0} ({1})", UserCreator.Name, UserCreator.Login);
                }
                else editor = UserOuterCreator;

                return editor;
            }
        }

        public bool WasModifyBySelf
        {
            get
            {
                return ModifyDate != null;
            }
        }
        public bool WasModifyByOuter
        {
            get
            {
                return ModifyDateOuter != null;
            }
        }

        public string UserEditorSelfName
        {
            get
            {
                // Null when there is no ModifyDate, and also while the editor has not been loaded.
                if (!WasModifyBySelf)
                    return null;
                string editor = null;
                if (UserEditor != null)
                    editor = string.Format("{0} ({1})", UserEditor.Name, UserEditor.Login);
                return editor;
            }
        }
        public string UserEditorOuterName
        {
            get
            {
                return WasModifyByOuter ? UserOuter : null;
            }
        }

        public int? PackageNumLastExport
        {
            get
            {
                // Needs the package object, not just its id, so the number stays null until the
                // package is loaded.
                return IdPackageLastExport != null && PackageLastExport != null
                    ? (int?)PackageLastExport.Number 
                    : null;
            }
        }

        public int? PackageNumLastImport
        {
            get
            {
                return IdPackageLastImport != null && PackageLastImport != null
                    ? (int?)PackageLastImport.Number
                    : null;
            }
        }

        #endregion

        #region Конструкторы

        /// <summary>
        /// Объединяет в единую папку различные записи
        /// </summary>
        /// <param name="changeInfoList"></param>
        internal TransformerChangeInfo(List<ChangeInfoRecord> changeInfoList)
        {
            // The list is kept by reference, not copied. An empty list makes mergeChangeInfos
            // throw InvalidOperationException from First.
            ChangeInfoBlocks = changeInfoList;
            mergeChangeInfos();
        }

        /// <summary>
        /// Объединяет информацию, которая была некорректно загружена после последнего изменения
        /// и основную информацию об изменениях, которую могло изменить после последней загрузки
        /// </summary>
        /// <param name="mainChangeInfo"></param>
        /// <param name="additionalChangeInfoList"></param>
        internal TransformerChangeInfo(ChangeInfoRecord mainChangeInfo, List<ChangeInfoRecord> additionalChangeInfoList)
        {
            MainChangeInfo = mainChangeInfo;
            ChangeInfoBlocks = additionalChangeInfoList;
            // The caller's own list gains MainChangeInfo at index 0. Its position matters: the
            // sorts below are stable, so on equal dates the main record wins.
            ChangeInfoBlocks.Insert(0, MainChangeInfo);

            mergeChangeInfos();
        }

        private void mergeChangeInfos()
        {
            // For nullable dates, LINQ orders null below any value, so a descending sort puts
            // dated records first. A null date wins only when every record lacks one. For example,
            // ModifyDate values null, T1 and a later T2 select the T2 record, and IdUser is taken
            // from that same record.
            var contextInfo_almost = ChangeInfoBlocks.OrderByDescending(item => item.ModifyDate).First();
            IdUser = contextInfo_almost.IdUser;
            ModifyDate = contextInfo_almost.ModifyDate;

            var info_almost = ChangeInfoBlocks.OrderByDescending(item => item.ModifyDateOuter).First();
            UserOuter = info_almost.UserOuter;
            ModifyDateOuter = info_almost.ModifyDateOuter;

            // Creation data comes from MainChangeInfo whenever one was passed, regardless of
            // dates. Only the list-only constructor picks the latest CreateDate.
            var contextCreaterInfo = MainChangeInfo ?? ChangeInfoBlocks.OrderByDescending(item => item.CreateDate).First();
            IdUserCreator = contextCreaterInfo.IdUserCreator;
            UserOuterCreator = contextCreaterInfo.UserOuterCreator;
            CreateDate = contextCreaterInfo.CreateDate;

            // Package objects are copied as the chosen record holds them, so they may already be
            // loaded or still null.
            var exPackage = ChangeInfoBlocks.OrderByDescending(item => item.LastExportDate).First();
            IdPackageLastExport = exPackage.IdPackageLastExport;
            PackageLastExport = exPackage.PackageLastExport;
            LastExportDate = exPackage.LastExportDate;

            var imPackage = ChangeInfoBlocks.OrderByDescending(item => item.LastImportDate).First();
            IdPackageLastImport = imPackage.IdPackageLastImport;
            PackageLastImport = imPackage.PackageLastImport;
            LastImportDate = imPackage.LastImportDate;

            // An empty property name signals that all properties changed, which also covers
            // derived ones such as UserCreatorName.
            OnPropertyChanged(new PropertyChangedEventArgs(""));
        }
        #endregion

        /// <summary>
        /// True as soon as any single record reports an actual notification. The merged fields are
        /// not used.
        /// </summary>
        public bool CheckActualyNotificationAboutChanges(int actualPeriod_D, bool couldHaveOldCopy)
        {
            foreach (var item in ChangeInfoBlocks)
                if (item.CheckActualyNotificationAboutChanges(actualPeriod_D, couldHaveOldCopy))
                    return true;
            return false;
        }

        /// <summary>
        /// Applies the same any-record rule to the old-copy check.
        /// </summary>
        internal bool CheckActualyNotificationOldCopy(int actualPeriod_D)
        {
            foreach (var item in ChangeInfoBlocks)
                if (item.CheckActualyNotificationOldCopy(actualPeriod_D))
                    return true;
            return false;
        }

        /// <summary>
        /// Loads only what the name properties need and keeps users that are already loaded. It
        /// assumes IdUser is set whenever ModifyDate is, since a null there makes the int cast
        /// throw. The creator cast cannot fail, because WasCreatedByOuter is false only when
        /// IdUserCreator is set.
        /// </summary>
        public void LoadUsers()
        {
            if (WasModifyBySelf && UserEditor == null)
                UserEditor = new User((int)IdUser);
            if ((WasCreatedByOuter == false) && UserCreator == null)
                UserCreator = new User((int)IdUserCreator);
            OnPropertyChanged(new PropertyChangedEventArgs(""));
        }

        /// <summary>
        /// Each package is loaded only when its id is set and the object is still missing, so the
        /// casts never see null.
        /// </summary>
        public void LoadExImPackages()
        {
            if (IdPackageLastExport != null && PackageLastExport == null)
                PackageLastExport = new ExportImportPackage((int)IdPackageLastExport);
            if (IdPackageLastImport != null && PackageLastImport == null)
                PackageLastImport = new ExportImportPackage((int)IdPackageLastImport);
            OnPropertyChanged(new PropertyChangedEventArgs(""));
        }
    }
}
