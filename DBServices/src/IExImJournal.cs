using System;
using BaseLib;

namespace DBServices
{
    /// <summary>
    /// Интерфейс записи журнала экспорта импорта.
    /// </summary>
    public interface IExImJournal
    {
        /// <summary>
        /// Идентификатор записи.
        /// </summary>
        int Id { get; }

        /// <summary>
        /// Дата пакета.
        /// </summary>
        DateTime Date { get; set; }

        /// <summary>
        /// Имя пакета.
        /// </summary>
        string PackageName { get; set; }

        /// <summary>
        /// Данные пакета.
        /// </summary>
        byte[] PackageData { get; set; }

        /// <summary>
        /// Размер пакета.
        /// </summary>
        int? PackageSize { get; set; }

        /// <summary>
        /// Добавить запись журнала.
        /// </summary>
        /// <param name="project">Проект.</param>
        void Add(CommonProgrammInfo.ProjectName project);
    }
}
