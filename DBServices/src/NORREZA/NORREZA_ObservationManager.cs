/*
 * Creates and holds a single observation whose concrete type follows the inspection category, and
 * routes per-category counting and listing to the matching observation class. The category decides
 * which of three observation types is built, either new, rebuilt from an existing observation's
 * Id, or taken over unchanged. The static methods resolve an inspection's category and call the
 * same-named static method of that category's observation class, returning -1 or null when the
 * category matches none of them.
 */
#region Using Directives


using System.Data.Objects.DataClasses;
using System.Data.Objects;

using System.Collections.ObjectModel;

using DBServices.EDM;

using BaseLib;
using System.Transactions;
using DBServices.NORREZA.PlannedInspections;

#endregion

namespace DBServices.NORREZA
{
    public class NORREZA_ObservationManager
    {
        private NORREZA_IObservation _observation;

        /// <summary>
        /// Set once by either constructor and drives which observation type is created.
        /// </summary>
        private InspectionCategory _category;

        public NORREZA_IObservation Observation
        {
            get
            {
                return _observation;
            }
        }

        public InspectionCategory Category
        {
            get
            {
                return _category;
            }
        }


        /// <summary>
        /// Создание нового Наблюдения
        /// </summary>
        /// <param name="category"> Категория Инспекции</param>
        public NORREZA_ObservationManager(InspectionCategory category)
        {
            _category = category;
            // Any category other than the three handled, such as InspectionCategory.None, leaves
            // Observation null.
            switch (_category)
            {
                case InspectionCategory.Company:
                    _observation = new NORREZA_AnswerObservCompany();
                    break;

                case InspectionCategory.FlotInner:
                    _observation = new NORREZA_AnswerObservFlotInner();
                    break;

                case InspectionCategory.FlotOuter:
                    _observation = new NORREZA_AnswerObservFlotOuter();
                    break;

                default:
                    _observation = null;
                    break;
            }
        }

        /// <summary>
        /// Создание Наблюдения на основе существующего
        /// </summary>
        /// <param name="observationCopyFrom"></param>
        public NORREZA_ObservationManager(NORREZA_IObservation observationCopyFrom, bool DoCopy = true)
        {
            // The category comes from the source's exact runtime type, so a source of any other
            // type yields None and, when copying, a null Observation.
            _category = getCategory(observationCopyFrom);
            if (DoCopy)
            {
                // Only the source's Id is passed on, plus IdShip for the FlotOuter type; other
                // values of the source are not read here.
                switch (_category)
                {
                    case InspectionCategory.Company:
                        _observation = new NORREZA_AnswerObservCompany(observationCopyFrom.Id);
                        break;

                    case InspectionCategory.FlotInner:
                        _observation = new NORREZA_AnswerObservFlotInner(observationCopyFrom.Id);
                        break;

                    case InspectionCategory.FlotOuter:
                        // The cast goes through object because the source is typed as the
                        // interface; it succeeds because getCategory only returns FlotOuter for
                        // that exact type.
                        _observation = new NORREZA_AnswerObservFlotOuter(observationCopyFrom.Id, ((NORREZA_AnswerObservFlotOuter)(object)observationCopyFrom).IdShip);
                        break;

                    default:
                        _observation = null;
                        break;
                }
            }
            else
                _observation = observationCopyFrom;
        }


        #region Методы

        public static int GetActualCountForInsp(NORREZA_IPlannedInspection insp)
        {
            // Returns -1 when the inspection's category is not one of the three, so callers can
            // tell "unknown" from a real count of 0.
            switch (NORREZA_InspectionManager.GetInspCategory(insp))
            {
                case InspectionCategory.Company:
                    return NORREZA_AnswerObservCompany.GetActualCountForInsp(insp);

                case InspectionCategory.FlotInner:
                    return NORREZA_AnswerObservFlotInner.GetActualCountForInsp(insp);

                case InspectionCategory.FlotOuter:
                    return NORREZA_AnswerObservFlotOuter.GetActualCountForInsp(insp);

                default:
                    return -1;

            }
        }

        /// <summary>
        /// Same routing as GetActualCountForInsp, with -1 again signalling an unhandled category.
        /// </summary>
        public static int GetCountForInsp(NORREZA_IPlannedInspection insp)
        {
            switch (NORREZA_InspectionManager.GetInspCategory(insp))
            {
                case InspectionCategory.Company:
                    return NORREZA_AnswerObservCompany.GetCountForInsp(insp);

                case InspectionCategory.FlotInner:
                    return NORREZA_AnswerObservFlotInner.GetCountForInsp(insp);

                case InspectionCategory.FlotOuter:
                    return NORREZA_AnswerObservFlotOuter.GetCountForInsp(insp);

                default:
                    return -1;
            }
        }

        public static ObservableCollection<NORREZA_IObservation> GetForInspection(NORREZA_IPlannedInspection insp)
        {
            switch (NORREZA_InspectionManager.GetInspCategory(insp))
            {
                case InspectionCategory.Company:
                    return NORREZA_AnswerObservCompany.GetObservationsForInspection(insp);

                case InspectionCategory.FlotInner:
                    return NORREZA_AnswerObservFlotInner.GetObservationsForInspection(insp);

                case InspectionCategory.FlotOuter:
                    return NORREZA_AnswerObservFlotOuter.GetObservationsForInspection(insp);

                // A null collection here means the category was not recognised, not that the
                // inspection has no observations.
                default:
                    return null;
            }
        }
        #endregion

        #region Вспомогательные функции

        private static InspectionCategory getCategory(NORREZA_IObservation observation)
        {
            // Compares exact types, so a subclass of one of these observation types maps to None;
            // a null observation throws NullReferenceException.
            if (observation.GetType() == typeof(NORREZA_AnswerObservCompany))
                return InspectionCategory.Company;
            else if (observation.GetType() == typeof(NORREZA_AnswerObservFlotInner))
                return InspectionCategory.FlotInner;
            else if (observation.GetType() == typeof(NORREZA_AnswerObservFlotOuter))
                return InspectionCategory.FlotOuter;
            else
                return InspectionCategory.None;
        }

        #endregion

    }
}
