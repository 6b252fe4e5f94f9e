/*
 * Wraps one row of the norreza_InspectionName entity set in a MainEntity subclass, exposing its
 * name, inspection and questionnaire links, and lazily building NORREZA_Questionnaire and
 * NORREZA_Inspection wrappers on first access. Instances come from the parameterless constructor
 * (new entity), from an id (loaded through createContextAndEntity), or from an already queried
 * entity (used by the static list methods). GetAll and GetAllForInspection each open and dispose
 * their own context, eagerly including the questionnaire so wrapped rows can build it without
 * another query.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using DBServices.EDM;
using System.ComponentModel;

using System.Data.Objects.DataClasses;

namespace DBServices.NORREZA
{
    public class NORREZA_InspectionName : MainEntity
    {
        #region CONSTRUCTOR 

        public NORREZA_InspectionName() : base(EntitySetName)
        {
            _entity = new DBServices.EDM.norreza_InspectionName();
        }

        public NORREZA_InspectionName(int id) : base(EntitySetName, id)
        {
        }

        /// <summary>
        /// Used by the list methods to wrap entities that were already queried, so no second lookup
        /// per row is made.
        /// </summary>
        internal NORREZA_InspectionName(DBServices.EDM.norreza_InspectionName entity) : base(EntitySetName, entity)
        {
        }
        #endregion

        #region PROPERTY ENTITY        
        internal static string EntitySetName { get { return "norreza_InspectionNames"; } }
        internal static string EntityName { get { return "norreza_InspectionName"; } }

        private DBServices.EDM.norreza_InspectionName _entity
        {
            get { return (DBServices.EDM.norreza_InspectionName)_entityObj; }
            set { _entityObj = value; }
        }
        #endregion

        #region ENTITY PROPS     
        /// <summary>
        /// The key comes from IdInspName; assignments are ignored.
        /// </summary>
        public override int Id
        {
            get { return _entity.IdInspName; }
            set { return; }
        }
        public string Name
        {
            get { return _entity.Name; }
            set
            {
                _entity.Name = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Name"));
            }
        }

        public int InspectionId
        {
            get { return _entity.IdInsp; }
            set { _entity.IdInsp = value; }
        }

        public Nullable<int> IdQuestionnaire
        {
            get { return _entity.IdQuestionnaire; }
            set { _entity.IdQuestionnaire = value; }
        }

        NORREZA_Questionnaire _questionnaire = null;
        public NORREZA_Questionnaire Questionnaire
        {
            get
            {
                // The first branch handles a reference that was never loaded by constructing the
                // questionnaire from its id; the second reuses the eagerly included navigation
                // entity. When neither applies, for example a loaded reference with no
                // questionnaire, null is returned and the next call checks again.
                if (_questionnaire == null && !_entity.norreza_QuestionnaireReference.IsLoaded && IdQuestionnaire.HasValue)
                    _questionnaire = new NORREZA_Questionnaire(IdQuestionnaire.Value);
                else if (_questionnaire == null && _entity.norreza_QuestionnaireReference.IsLoaded && _entity.norreza_Questionnaire != null)
                    _questionnaire = new NORREZA_Questionnaire(_entity.norreza_Questionnaire);

                return _questionnaire;
            }
            set
            {
                _questionnaire = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Questionnaire"));
            }
        }

        NORREZA_Inspection _inspection = null;
        public NORREZA_Inspection Inspection
        {
            get
            {
                // Built from InspectionId on first read and cached; later changes to InspectionId
                // do not replace a cached instance.
                if (_inspection == null)
                    _inspection = new NORREZA_Inspection(InspectionId);

                return _inspection;
            }
            set
            {
                _inspection = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Inspection"));
            }
        }

        #endregion


        protected override void createContextAndEntity(int id)
        {
            _context = CreateCurrentContext();
            // First throws when no row has this id. The Include is what lets the Questionnaire
            // getter take its loaded-reference branch.
            _entity = _context.norreza_InspectionNames.Include(NORREZA_Questionnaire.EntityName).Where(item => item.IdInspName == id).First();

            // Clears any wrapper cached before this reload so the next read rebuilds it from the
            // new entity; going through the setter also raises PropertyChanged for Questionnaire.
            Questionnaire = null;
        }


        #region OVERRIDES
        internal override MainEntity GetNewMainEntityObject()
        {
            return new NORREZA_InspectionName();
        }

        #endregion

        #region STATIC METHODS         
        public static ObservableCollection<NORREZA_InspectionName> GetAll()
        {
            var col = new ObservableCollection<NORREZA_InspectionName>();
            using (var context = CreateCurrentContext())
            {
                foreach (var item in context.norreza_InspectionNames.Include(NORREZA_Questionnaire.EntityName).OrderBy(item => item.Name))
                    col.Add(new NORREZA_InspectionName(item));
            }

            return col;
        }

        public static ObservableCollection<NORREZA_InspectionName> GetAllForInspection(NORREZA_Inspection insp)
        {
            var col = new ObservableCollection<NORREZA_InspectionName>();
            using (var context = CreateCurrentContext())
            {
                foreach (var item in context.norreza_InspectionNames.Include(NORREZA_Questionnaire.EntityName).Where(item => item.IdInsp == insp.Id).OrderBy(item => item.Name))
                {
                    var obj = new NORREZA_InspectionName(item);
                    // Presetting the shared inspection keeps the Inspection getter from
                    // constructing a separate NORREZA_Inspection for each row.
                    obj.Inspection = insp;
                    col.Add(obj);
                }             
                    
            }

            return col;
        }
        #endregion

        public int GetCountOfPlannedInspectionsForInspName()
        {
            using (var cont = CreateCurrentContext())
            {
                // Adds the counts of both related collections for this row; for example 3
                // companies and 2 flot inners give 5. FirstOrDefault yields 0 when no row matches
                // Id.
                return cont.norreza_InspectionNames.
                    Where(item => item.IdInspName == Id).
                    Select(item => item.norreza_InspCompanies.Count + item.norreza_InspFlotInners.Count).FirstOrDefault();
            }
        }

        public override string ToString()
        {
            return Name;
        }


    }
}
