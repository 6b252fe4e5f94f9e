using System;
using DBServices.UsualEntity;

namespace DBServices
{
    /// <summary>
    /// Информация об изменяемости (история изменения, в т.ч. ключ для экспорта/импорта объекта).
    /// </summary>
    public interface IChangeInfo
    {
        /// <summary>
        /// Дата последней модификации записи.
        /// </summary>
        DateTime? ModifyDate { get; }

        /// <summary>
        /// Дата последней модификации записи внешним приложением.
        /// </summary>
        DateTime? ModifyDateOuter { get; }

        /// <summary>
        /// Идентификатор пользователя, модифицировавшего запись последним.
        /// null - запись создана или модифицировано внешя программой.
        /// </summary>
        int? IdUser { get; }

        /// <summary>
        /// ФИО пользователя внешнего приложения, модифицировавшего запись последним.
        /// </summary>
        string UserOuter { get; }

        /// <summary>
        /// Дата создания записи.
        /// </summary>
        DateTime? CreateDate { get; }

        /// <summary>
        /// Идентификатор пользователя, создавшего запись.
        /// null - запись создана внешним приложением.
        /// </summary>
        int? IdUserCreator { get; }

        /// <summary>
        /// ФИО пользователя внешнего приложения, создавшего запись.
        /// </summary>
        string UserOuterCreator { get; }

        /// <summary>
        /// Дата последнего импорта записи.
        /// </summary>
        DateTime? LastImportDate { get; }

        /// <summary>
        /// Дата последнего экспорта записи.
        /// </summary>
        DateTime? LastExportDate { get; }

        /// <summary>
        /// Пользователь модифицировавших запись последним.
        /// </summary>
        User UserEditor { get; }

        /// <summary>
        /// Пользователь создавшего запись.
        /// </summary>
        User UserCreator { get; } 

        /// <summary>
        /// Пакет с последним экспортом записи.
        /// </summary>
        ExportImportPackage PackageLastExport { get; }

        /// <summary>
        /// Пакет с последним импортом записи.
        /// </summary>
        ExportImportPackage PackageLastImport { get; }

        /// <summary>
        /// Возвращает true, если все свойства пользователей, создавшего и модифицировавших запись последним, созагружены.
        /// </summary>
        bool IsFullUserInfoLoaded { get; }

        /// <summary>
        /// Возвращает true, если все сведения об экспорте/импорте записи загружены.
        /// </summary>
        bool IsFullExImInfoLoaded { get; }

        /// <summary>
        /// Возвращает:
        /// null - информации, показывающей, создавалась ли запись внешним приложением, не существует.
        /// true - запись была создана внешним приложением.
        /// false - запись была создана текущим приложением.
        /// </summary>
        bool? WasCreatedByOuter { get; }

        /// <summary>
        /// Модифицировалась ли запись на текущем приложении (проверка по UserEditor и UserOuter).
        /// </summary>
        bool WasModifyBySelf { get; }

        /// <summary>
        /// Модифицировалась ли запись на внешнем приложении (проверка по UserEditor и UserOuter).
        /// </summary>
        bool WasModifyByOuter { get; }

        /// <summary>
        /// Имя пользователя создавшего запись (в т.ч. набор текущей программы, либо имя внешнего пользователя).
        /// </summary>
        string UserCreatorName { get; }

        /// <summary>
        /// Имя пользователя текущего приложения, модифицировавший запись последним.
        /// </summary>
        string UserEditorSelfName { get; }

        /// <summary>
        /// Имя пользователя из другого приложения, модифицировавший запись последним.
        /// </summary>
        string UserEditorOuterName { get; }

        /// <summary>
        /// Получить номер пакета последнего экспорта.
        /// </summary>
        int? PackageNumLastExport { get; }

        /// <summary>
        /// Получить номер пакета последнего импорта.
        /// </summary>
        int? PackageNumLastImport { get; }

        /// <summary>
        /// Проверка о наличии изменений для записи в пределах законного периода для их актуальности.
        /// </summary>
        /// <param name="actualPeriod_D">Период актуальности изменений.</param>
        /// <param name="couldHaveOldCopy">Возможно ли наличие старой копии изменений в базе.</param>
        /// <returns></returns>
        bool CheckActualyNotificationAboutChanges(int actualPeriod_D, bool couldHaveOldCopy);

        /// <summary>
        /// Загрузить необходимых для отображения пользователей.
        /// </summary>
        void LoadUsers();

        /// <summary>
        /// Загрузить необходимые для отображения пакеты с экспортом/импортом записи.
        /// </summary>
        void LoadExImPackages();
    }
}
