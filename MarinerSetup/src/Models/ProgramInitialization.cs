using System;


namespace MarinerSetup.Models
{
    /// <summary>
    /// Класс, описывающий информацию в файле инициализации
    /// </summary>
    [Serializable]
    public class ProgramInitialization
    {
        /// <summary>
        /// Имя проекта
        /// </summary>
        public string Project { get; set; }

        /// <summary>
        /// Номер модуля
        /// </summary>
        public int Module { get; set; }

        /// <summary>
        /// Версия
        /// </summary>
        public string Version { get; set; }

        /// <summary>
        /// Режим выполнения: 'Только клиент' или 'Клиент & Сервер'
        /// </summary>
        public bool IsSetupMode_ClientOnly { get; set; }

        /// <summary>
        /// Serialized with the other properties into the info file.
        /// </summary>
        public string ProductCode { get; set; }
    }
}
