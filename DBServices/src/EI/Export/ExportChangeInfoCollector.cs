using System.Collections.Generic;
using DBServices.UsualEntity;

namespace DBServices.EI.Export
    {
    /// <summary>
    /// Неразделяемое хранилище для сбора записей с информацией о выгружаемых данных для последующего сохранения в
    /// в бд источнике
    /// </summary>
    internal class ExportChangeInfoCollector
        {
        /// <summary>
        /// Список записей с информацией о выгружаемых данных для последующего сохранения в бд источнике
        /// </summary>
        public List<ChangeInfoRecord> ChangeInfoList { get; private set; }

        /// <summary>
        /// Список записей с информацией о выгружаемых файлах столбца FileData выгружаемых данных для последующего сохранения в бд источнике
        /// </summary>
        public List<ChangeInfoRecord> ChangeInfoFileDataList { get; private set; }

        /// <summary>
        /// Конструктор
        /// </summary>
        public ExportChangeInfoCollector()
            {
            ChangeInfoList = new List<ChangeInfoRecord>();
            ChangeInfoFileDataList = new List<ChangeInfoRecord>();
            }

        /// <summary> 
        /// Доабвления объектов сбора информации о выгружаемых данных в общий список
        /// </summary>
        /// <param name="changeInfoRecords">Список записей с информацией о выгружаемых данных для последующего сохранения в 
        /// в бд источнике</param>
        public void Collect(List<ChangeInfoRecord> changeInfoRecords)
            {
            // Records are appended without a duplicate check, so collecting the same list twice
            // stamps those records twice.
            ChangeInfoList.AddRange(changeInfoRecords);
            }

        /// <summary> 
        /// Доабвления объектов сбора информации о выгружаемых файлах столбца FileData выгружаемых данных
        /// в общий список
        /// </summary>
        /// <param name="changeInfoRecords">Список записей с информацией об выгружаемые файлах столбца FileData 
        /// выгружаемых данных для последующего сохранения в бд источнике</param>
        public void CollectFileData(List<ChangeInfoRecord> changeInfoRecords)
        {
            // Kept apart from ChangeInfoList because file data records are stamped only when the
            // package contains files.
            ChangeInfoFileDataList.AddRange(changeInfoRecords);
        }

        }
    }
