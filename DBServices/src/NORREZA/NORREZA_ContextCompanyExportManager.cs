/*
 * Collects one ship's inner and outer fleet inspections that are to be exported, then marks them
 * as exported. Both collections are loaded through one MainContext created in the constructor,
 * which stays open for the manager's lifetime. SaveExportResultData clears NeedExport, stamps the
 * export date on every loaded item, and saves both collections with one SaveChanges on that
 * context.
 */
using System;
using System.Collections.ObjectModel;
using DBServices.NORREZA.PlannedInspections;
using DBServices.UsualEntity;
using DBServices.EDM;

namespace DBServices.NORREZA
{
    public class NORREZA_ContextCompanyExportManager
    {
        private ObservableCollection<NORREZA_InspectionFlotInner> _inspectionsFlotInner;

        public ObservableCollection<NORREZA_InspectionFlotInner> InspectionsFlotInner
        {
            get { return _inspectionsFlotInner; }
        }

        private ObservableCollection<NORREZA_InspectionFlotOuter> _inspectionsFlotOuter;

        public ObservableCollection<NORREZA_InspectionFlotOuter> IspectionsFlotOuter
        {
            get { return _inspectionsFlotOuter; }
        }

        private MainContext _commonContext;

        private Ship _ship;


        public NORREZA_ContextCompanyExportManager(Ship ship)
        {
            _commonContext = MainEntity.CreateCurrentContext();
            _ship = ship;
            _inspectionsFlotInner = NORREZA_InspectionFlotInner.GetForExport(_ship, _commonContext);
            _inspectionsFlotOuter = NORREZA_InspectionFlotOuter.GetForExport(_ship, _commonContext);
        }

        /// <summary>
        /// Changes only the items loaded in the constructor and saves them together through the
        /// shared context.
        /// </summary>
        public void SaveExportResultData(DateTime exportDate) {
            foreach (var item in _inspectionsFlotInner) {
                item.NeedExport = false;
                item.ExportDate = exportDate;
            }

            foreach (var item in _inspectionsFlotOuter) {
                item.NeedExport = false;
                item.ExportDate = exportDate;
            }

            _commonContext.SaveChanges();
        }
    }




}
