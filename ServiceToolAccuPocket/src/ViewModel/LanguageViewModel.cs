/*
 * Offers display languages and applies the chosen one. The list is built from subfolders beside
 * the running assembly whose names are culture names, plus English. Choosing a language saves the
 * setting, starts a new instance of the application and shuts this one down.
 */
using AccuPocketCom;
using GalaSoft.MvvmLight;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows;

namespace ServiceToolAccuPocket.ViewModel
{
    public class LanguageViewModel : ViewModelBase
    {
        public string SelectedLanguage
        {
            get
            {
                return Properties.Settings.Default.SelectedLanguage;
            }
            set
            {
                Properties.Settings.Default.SelectedLanguage = value;
                Properties.Settings.Default.Save();

                // The setting is saved before the restart so the new process finds the new value.
                Process.Start(Application.ResourceAssembly.Location);
                Application.Current.Shutdown();
            }
        }

        public IOrderedEnumerable<KeyValuePair<string, string>> Languages
        {
            get
            {
                string sourcePath = Uri.UnescapeDataString(Path.GetDirectoryName(new Uri(Assembly.GetExecutingAssembly().CodeBase).AbsolutePath));
                Dictionary<string, string> languages = new Dictionary<string, string>();//lists the available language folders
                string[] dirs = Directory.GetDirectories(sourcePath);
                foreach (string dir in dirs)
                {
                    // Only the folder name, such as "de", is kept and tried as a culture name.
                    // Folders that are not culture names throw and are skipped by the empty catch.
                    string resourcename = dir.Replace(sourcePath + "\\", "");
                    try
                    {
                        CultureInfo languagefolder = CultureInfo.GetCultureInfo(resourcename);
                        languages.Add(languagefolder.DisplayName, resourcename);
                    }
                    catch { }
                }
                CultureInfo defaultlang = CultureInfo.GetCultureInfo("en");
                // "en" is added by hand, also when an "en" folder already gave it.
                languages[defaultlang.DisplayName] = "en";
                // Sorted by display name; each value is the folder name to store.
                return languages.OrderBy(k => k.Key);
            }
        }
    }
}
