/*
 * Loads one questionnaire by code and version and, on request, the other active questionnaires
 * with the same code, all through one shared MainContext. The constructor opens that context and
 * does every load through it. FullSave then calls SaveChanges on the same context, so edits made
 * to the current questionnaire or to list items are saved together.
 */
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;
using DBServices.UsualEntity;
using DBServices.EDM;
using System.Windows.Markup;
using System.ComponentModel.DataAnnotations;
using System.Data.Objects.DataClasses;

namespace DBServices.NORREZA
{
    /// <version>21.11.2013</version>
    public class NORREZA_ContextQuestionnaireManager
    {
        #region Variables
        NORREZA_Questionnaire _NORREZA_Questionnaire;
        ObservableCollection<NORREZA_Questionnaire> _NORREZA_QuestionnaireList;
        MainContext _commonContext;
        #endregion

        #region Properties
        private static string connect
        {
            get { return Module.Settings.GetConnectionEDM(EDMType.MainEDM); }
        }
        //----------------------------------------------------------
        public NORREZA_Questionnaire CurrentQuestionnaire { get { return _NORREZA_Questionnaire; } }
        //----------------------------------------------------------
        public ObservableCollection<NORREZA_Questionnaire> QuestionnaireList { get { return _NORREZA_QuestionnaireList; } }
        #endregion

        #region Methods
        /// <summary>
        /// IdQ serves both as the questionnaire id and as the code for the active-list query.
        /// </summary>
        public NORREZA_ContextQuestionnaireManager(bool additionallyGetActiveNORREZA_QuestionnaireListByCode, string IdQ, string version)
        {
            _commonContext = new MainContext(connect);
            _NORREZA_Questionnaire = NORREZA_Questionnaire.GetFullQuestionnaire(IdQ, version, _commonContext);

            if (additionallyGetActiveNORREZA_QuestionnaireListByCode)
            {
                // When the flag is false this list stays null, so QuestionnaireList returns null.
                _NORREZA_QuestionnaireList = NORREZA_Questionnaire.GetActiveQuestionnairesByCode(IdQ, _commonContext);
                
                // The current questionnaire is taken out of the active list, leaving only the
                // other versions. If no item matches, Remove receives null and the list is left
                // unchanged.
                if (_NORREZA_QuestionnaireList.Count > 0 && _NORREZA_Questionnaire != null)
                    _NORREZA_QuestionnaireList.Remove(_NORREZA_QuestionnaireList.Where(item => item.Id == _NORREZA_Questionnaire.Id).FirstOrDefault());
            }
        }

        public void FullSave()
        {
            // Persists every change tracked by the shared context, including changes to
            // questionnaires in the list.
            _commonContext.SaveChanges();
        }
        #endregion
    }
}
