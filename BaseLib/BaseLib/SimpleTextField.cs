using System.ComponentModel;
using BaseLib.Services;

namespace BaseLib
{
    /// <summary>
    /// A text that a text box binds to (ValidatesOnDataErrors): an empty text is an error.
    /// </summary>
    public class SimpleTextField : NotifyPropertyChanged, IDataErrorInfo
    {
        private string _text;
        public string Text
        {
            get { return _text; }
            set { _text = value; RaisePropertyChanged(() => Text); }
        }

        public string Error
        {
            get { return this["Text"]; }
        }

        public string this[string columnName]
        {
            get { return columnName == "Text" ? MVVMHelper.Validators.ValidatorVM.String_CheckOnEmpty(Text) : null; }
        }
    }
}
