/*
 * Base for exporters that hand out entities in parts. LoadNext asks the subclass for the next
 * part, records its size in the pagenator and passes each entity's change records to the shared
 * collector. The subclasses supply the actual queries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using DBServices.EDM;
using DBServices.UsualEntity;


namespace DBServices.EI.Export.Exporters
{
    public abstract class IExporter<ChEntity>
        where ChEntity : IChangingEntity
    {
        #region Properties
        /// <summary>
        /// The collector is given from outside, so several exporters can gather change info into
        /// the same one.
        /// </summary>
        internal ExportChangeInfoCollector _ChangeInfoCollector;
        protected EIArgs _Args { get; private set; }
        internal ExportPagenator _Pagenator { get; private set; }
        #endregion

        #region Abstract methods
        public abstract bool IsDataForExportExisted();
        internal abstract List<ChEntity> GetDataForExport();
        internal abstract List<ChangeInfoRecord> CollectChangeInfoOfExportedEntity(ChEntity exportedEntity); 
        #endregion

        internal IExporter(EIArgs args, int partCount, ExportChangeInfoCollector changeInfoCollector)
        {
            _Args = args;
            _Pagenator = new ExportPagenator(partCount);
            _ChangeInfoCollector = changeInfoCollector;
        }

        /// <summary>
        /// Returns null once the pagenator has reached the end. A null result leaves the pagenator
        /// unchanged, and an empty list is counted, which ends the paging; both return null.
        /// Callers can therefore loop until they get null.
        /// </summary>
        public List<ChEntity> LoadNext()
        {
            if (_Pagenator.IsEnd)
                return null;

            var result = GetDataForExport();
            if (result != null)
            {
                _Pagenator.RegisterExportedRecords(result.Count);
                CollectChangeInfo(result);
            }
            return result != null && result.Count > 0 ? result : null;
        }

        /// <summary>
        /// Entities for which the subclass returns null change info are skipped.
        /// </summary>
        protected virtual void CollectChangeInfo(List<ChEntity> exportResultEntityList)
        {
            List<ChangeInfoRecord> changeInfoList;
            foreach (var item in exportResultEntityList)
            {
                changeInfoList = CollectChangeInfoOfExportedEntity(item);
                if (changeInfoList != null)
                    _ChangeInfoCollector.Collect(changeInfoList);
            }
        }
    }
}
