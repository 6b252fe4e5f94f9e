/*
 * Keeps the chosen component size in application settings and rebuilds a resource dictionary
 * collection so that its size-style entry points at the file for that size. Setting ComponentSize
 * writes the value as an int, saves settings at once and raises PropertyChanged.
 * GetResourcesDictionaire reads the size from Module.StyleSettings, not from the instance it is
 * called on, and reloads every dictionary in the given collection.
 */
using Resources.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;

namespace Resources.StyleSettings
{
    public class StyleSettings : INotifyPropertyChanged
    {
        #region INotifyPropertyChanged members
        public event PropertyChangedEventHandler PropertyChanged;

        public void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, e);
            }
        }
        #endregion
        /// <summary>
        /// Only URIs whose path contains this directory name have their size file swapped; all
        /// others are reloaded unchanged.
        /// </summary>
        private static readonly string COMPONENT_SIZE_STYLES_DIRECTORY_NAME = "ComponentSizeStyles";
        private static readonly string COMPONENT_SIZE_STYLES_BIG = "BigComponentsStyles.xaml";
        private static readonly string COMPONENT_SIZE_STYLES_MEDIUM = "MediumComponentsStyles.xaml";
        private static readonly string COMPONENT_SIZE_STYLES_SMALL = "SmallComponentsStyles.xaml";
        public ComponentSizeStyle ComponentSize
        {
            get
            {
                // The stored int is cast straight to the enum, so a number outside its members
                // reaches GetResourcesDictionaire and falls to its Small default.
                return (ComponentSizeStyle)Settings.Default.ComponentSize;
            }
            set
            {
                Settings.Default.ComponentSize = (int)value;
                Settings.Default.Save();
                OnPropertyChanged(new PropertyChangedEventArgs("ComponentSize"));
            }
        }
        public static void GetResourcesDictionaire(System.Collections.ObjectModel.Collection<ResourceDictionary> dictionaries)
        {
            string componentStyle;

            switch (Module.StyleSettings.ComponentSize)
            {
                case ComponentSizeStyle.Small:
                    componentStyle = COMPONENT_SIZE_STYLES_SMALL;
                    break;
                case ComponentSizeStyle.Medium:
                    componentStyle = COMPONENT_SIZE_STYLES_MEDIUM;
                    break;
                case ComponentSizeStyle.Big:
                    componentStyle = COMPONENT_SIZE_STYLES_BIG;
                    break;
                default:
                    componentStyle = COMPONENT_SIZE_STYLES_SMALL;
                    break;
            }

            // Sources are copied before Clear, because clearing the collection removes the
            // dictionaries they are read from.
            List<Uri> uriDictionaires = dictionaries.Select(i => i.Source).ToList();

            dictionaries.Clear();

            foreach (Uri uri in uriDictionaires)
            {
                // Absolute URIs give only their path part and relative ones their text as written,
                // so ".../ComponentSizeStyles/SmallComponentsStyles.xaml" with Big selected
                // becomes ".../ComponentSizeStyles/BigComponentsStyles.xaml".
                string absolutePath = uri.IsAbsoluteUri ? uri.AbsolutePath : uri.OriginalString;

                if (absolutePath.Contains(COMPONENT_SIZE_STYLES_DIRECTORY_NAME))
                {
                    if (absolutePath.Contains(COMPONENT_SIZE_STYLES_SMALL))
                        absolutePath = absolutePath.Replace(COMPONENT_SIZE_STYLES_SMALL, componentStyle);
                    else if (absolutePath.Contains(COMPONENT_SIZE_STYLES_MEDIUM))
                        absolutePath = absolutePath.Replace(COMPONENT_SIZE_STYLES_MEDIUM, componentStyle);
                    else if (absolutePath.Contains(COMPONENT_SIZE_STYLES_BIG))
                        absolutePath = absolutePath.Replace(COMPONENT_SIZE_STYLES_BIG, componentStyle);

                }
                Uri resourceUri = new Uri(absolutePath, UriKind.Relative);

                ResourceDictionary resourceDictionary = Application.LoadComponent(resourceUri) as ResourceDictionary;

                // Source is set back on the new dictionary so a later call can read its URI again.
                resourceDictionary.Source = resourceUri;

                dictionaries.Add(resourceDictionary);
            }
        }
    }
}
