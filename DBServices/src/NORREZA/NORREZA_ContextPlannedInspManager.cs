/*
 * Keeps one planned inspection and the main-database context it was fully loaded through, so edits
 * to its answers are tracked in that one context. The constructor opens the context and loads the
 * inspection into it; deletions are only marked until FullSave writes all pending changes at once.
 */
#region Using Directives


using System.Data.Objects.DataClasses;
using System.Data.Objects;
using System.Transactions;

using DBServices.EDM;
using DBServices.NORREZA.PlannedInspections;

using EDM = DBServices.EDM;

#endregion

namespace DBServices.NORREZA
{
    public class NORREZA_ContextPlannedInspManager
    {
        private NORREZA_IPlannedInspection _inspection;

        private MainContext _commonContext;

        /// <summary>
        /// Read again on every access, so each new manager uses the current main-database
        /// connection setting.
        /// </summary>
        private static string connect
        {
            get { return Module.Settings.GetConnectionEDM(EDMType.MainEDM); }
        }

        public NORREZA_IPlannedInspection CurrentInspection
        {
            get
            {
                return _inspection;
            }
        }

        public NORREZA_ContextPlannedInspManager(NORREZA_IPlannedInspection inspection)
        {
            // The context must exist first because the full inspection is loaded through it, and
            // later saves rely on that same context tracking the entities.
            _commonContext = new MainContext(connect);
            _inspection = NORREZA_InspectionManager.GetFullInspection(inspection, _commonContext);
        }

        public void FullSave()
        {
            _commonContext.SaveChanges();
        }

        public void DeleteObjFormContext(NORREZA_IAnswer answer)
        {
           // The answer's entity is only marked for deletion here; the row is removed when
           // FullSave calls SaveChanges.
           _commonContext.DeleteObject(answer.Entity);
        }

    }
}
