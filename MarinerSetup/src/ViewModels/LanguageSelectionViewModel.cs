/*
 * Drives the screen where the user picks the interface language. Languages wraps a fixed English
 * and Russian list in a collection view. When its current item changes, the chosen language is
 * applied through LanguageHelper and the three label properties are re-announced, so bindings
 * re-read the resource strings in the new language. The next command applies the language once
 * more and opens the main window.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Data;
using BaseLib.Project_features;
using MarinerSetup.Models;
using Microsoft.Practices.Prism.Commands;
using MarinerSetup.Properties;
using Microsoft.Practices.Prism.ViewModel;

namespace MarinerSetup.ViewModels
{
    class LanguageSelectionViewModel : NotificationObject
    {
        public DelegateCommand GoNextCommand { get; private set; }
        public ICollectionView Languages { get; private set; }
        public string TextHeader
        {
            get { return Resources.txtLanguageSelection; }
        }
        public string TextNext
        {
            get { return Resources.txtNext; }
        }
        public string TextSelectLanguage
        {
            get { return Resources.txtSelectLanguage; }
        }

        private LanguageTypes _CurrentLaguage 
        {
            get
            {
                // The view starts positioned on its first item, English, so this has a value from
                // the start.
                return ((DisplayedLanguage)Languages.CurrentItem).LaguageValue;
            }
        }

        public LanguageSelectionViewModel()
        {
            GoNextCommand = new DelegateCommand(OnGoNext);
            Languages = new ListCollectionView(new List<DisplayedLanguage>()
            {
                new DisplayedLanguage("English", LanguageTypes.English),
                new DisplayedLanguage("Русский", LanguageTypes.Russian)
            });

            Languages.CurrentChanged += Languages_CurrentChanged;
        }        

        private void Languages_CurrentChanged(object sender, EventArgs e)
        {
            // The language is set before raising notifications. The other order would re-read the
            // strings in the old language.
            LanguageHelper.SetLanguage(_CurrentLaguage);

            RaisePropertyChanged(() => TextHeader);
            RaisePropertyChanged(() => TextNext);
            RaisePropertyChanged(() => TextSelectLanguage);
        }

        private void OnGoNext()
        {
            // The first language is current without a change event, so it is set here too.
            LanguageHelper.SetLanguage(_CurrentLaguage);

            ViewCreator.MainWindowView_ShowAndSetMain();
        }

        public class DisplayedLanguage
        {
            public string Text { get; private set; }
            public LanguageTypes LaguageValue { get; private set; }

            public DisplayedLanguage(string text, LanguageTypes laguageValue)
            {
                Text = text;
                LaguageValue = laguageValue;
            }
        }
    }
}
