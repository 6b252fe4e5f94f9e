using System;
using System.Data.Entity;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DBServices.EDM
{    
    /// <summary>
    /// Информация по выгрузке записей данных для файла документов оборудования (ответный пакет)
    /// </summary>    
    public partial class dms_FileDataExportInfo
    {

        /// <summary>
        /// Primary key of the export record for one equipment documents file on one ship.
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// ссылка на судно +++
        /// </summary>
        public int IdShip { get; set; }

        /// <summary>
        /// Ссылка на файл документов оборудования
        /// </summary>
        public int IdFileInfo { get; set; }

        /// <summary>
        /// дата записи последнего обновления.
        /// </summary>
        public System.DateTime LastExportDate { get; set; }
    
        /// <summary>
        /// Альбом файлов (файлы)
        /// </summary>
        public virtual dms_FileInfo dms_FileInfo { get; set; }
    }
}
