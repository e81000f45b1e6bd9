/*
 * Keeps a table of themes keyed by ID, fills it with four built-in themes at construction, and
 * switches the active theme by swapping its resource dictionary in the application's merged
 * dictionaries. am_EnrollTheme adds entries to the table. am_SetTheme looks an ID up, saves it
 * encrypted in user settings, merges the theme through _MergeTheme and notifies the application
 * when it is an AB_Application. ap_CurrentTheme records which merged dictionary to remove on the
 * next switch, so each switch replaces the one theme dictionary this model added.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.Encryption;
using OBMERA.Core.SharedResources;
using Dragablz;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;

namespace OBMERA.Core.WPF.Base
{
    /// <summary>
    /// Theme MVVM Model. Holds business logic + storage for themes info.
    /// </summary>
    public class AB_ThemeModel
    {
        
        /// <summary>
        /// Written only by _MergeTheme; stays null until the first successful am_SetTheme.
        /// </summary>
        public AB_ThemeEntity ap_CurrentTheme { get; private set; }
        /// <summary>
        /// Loaded once in the constructor; its keyed brushes become the drop-down backgrounds of
        /// the built-in themes.
        /// </summary>
        private ResourceDictionary _ThemeBackgroundRd;
        /// <summary>
        /// Keyed by ap_ThemeID. The first entry enrolled for an ID is the one kept.
        /// </summary>
        internal Dictionary<string, AB_ThemeEntity> _ThemeResourceDictionaries = new Dictionary<string, AB_ThemeEntity>();

        public const string ap_SoftBlueThemeID = "OBMERA_SOFTBLUE";
        public const string ap_SoftGreenThemeID = "OBMERA_SOFTGREEN";
        public const string ap_GraphiteThemeID = "OBMERA_GRAPHITE";
        public const string ap_BlackThemeID = "OBMERA_BLACK";

        /// <summary>
        /// Instance copies of the ID constants; the constructor enrolls the built-in themes under
        /// these values.
        /// </summary>
        public readonly string ap_Theme_SoftBlue = ap_SoftBlueThemeID;
        public readonly string ap_Theme_SoftGreen = ap_SoftGreenThemeID;
        public readonly string ap_Theme_Graphite = ap_GraphiteThemeID;
        public readonly string ap_Theme_Black = ap_BlackThemeID;

        public AB_ThemeModel()
        {
            //This is a hack to ensure reference to OBMERA.Core.SharedResources is not lost.
            Type SharedResourcesAssemblyForceLoader = typeof(ReferencePlaceHolder);

            //Background color cannot change dynamically via DynamicResource binding 
            //(it's just too troublesome), so we just create another
            //Resource for background and merge later!
            this._ThemeBackgroundRd = AB_SystemController.ap_SystemPropertyMethods.am_LoadResourceDictionary(new Uri("OBMERA.Core.WPF.Base;component/AB_ThemeComboResources.xaml", UriKind.Relative));
            // Each built-in entry combines a theme dictionary, its ID, name and description
            // resource IDs in DescriptionResource, a background brush looked up in
            // _ThemeBackgroundRd and a foreground brush. The "as Brush" cast yields null if the
            // looked-up value is not a Brush.
            this.am_EnrollTheme(new AB_ThemeEntity(AB_SystemController.ap_SystemPropertyMethods.am_LoadResourceDictionary(new Uri("OBMERA.Core.SharedResources;component/AB_ThemeBlueRevised.xaml", UriKind.Relative)), this.ap_Theme_SoftBlue, "SoftBlueName", "SoftBlueDesc", typeof(Properties.DescriptionResource), _ThemeBackgroundRd["AB_ThemeDefaultBackground"] as Brush, Brushes.Black));
            this.am_EnrollTheme(new AB_ThemeEntity(AB_SystemController.ap_SystemPropertyMethods.am_LoadResourceDictionary(new Uri("OBMERA.Core.SharedResources;component/AB_ThemeGraphiteRevised.xaml", UriKind.Relative)), this.ap_Theme_Graphite, "GraphiteName", "GraphiteDesc", typeof(Properties.DescriptionResource), _ThemeBackgroundRd["AB_ThemeGraphiteBackground"] as Brush,Brushes.Black));
            this.am_EnrollTheme(new AB_ThemeEntity(AB_SystemController.ap_SystemPropertyMethods.am_LoadResourceDictionary(new Uri("OBMERA.Core.SharedResources;component/AB_ThemeGreenRevised.xaml", UriKind.Relative)), this.ap_Theme_SoftGreen, "SoftGreenName", "SoftGreenDesc", typeof(Properties.DescriptionResource), _ThemeBackgroundRd["AB_ThemeGreenBackground"] as Brush, Brushes.Black));
            // The black theme uses a white foreground so its drop-down text stays readable, where
            // the three others use black.
            this.am_EnrollTheme(new AB_ThemeEntity(AB_SystemController.ap_SystemPropertyMethods.am_LoadResourceDictionary(new Uri("OBMERA.Core.SharedResources;component/AB_ThemeBlackRevised.xaml", UriKind.Relative)), this.ap_Theme_Black, "BlackName", "BlackDesc", typeof(Properties.DescriptionResource), _ThemeBackgroundRd["AB_ThemeBlackBackground"] as Brush, Brushes.White));
        }

        public void am_EnrollTheme(AB_ThemeEntity ThemeToEnroll)
        {
            // A duplicate ID keeps the existing entry and only shows a message box instead of
            // throwing.
            if (!this._ThemeResourceDictionaries.ContainsKey(ThemeToEnroll.ap_ThemeID))
            {
                this._ThemeResourceDictionaries.Add(ThemeToEnroll.ap_ThemeID, ThemeToEnroll);
            }
            else
            {
                MessageBox.Show("A Theme with the ID: " + ThemeToEnroll.ap_ThemeID + " has already been enrolled.");
            }
        }

        private void _MergeTheme(AB_ThemeEntity ThemeEntity)
        {
            // Removing the previous dictionary before adding the new one keeps only one theme
            // dictionary from this model merged, so keys from the old theme cannot linger.
            if (this.ap_CurrentTheme != null)
            {
                Application.Current.Resources.MergedDictionaries.Remove(this.ap_CurrentTheme.ap_ThemeResources);
            }
            this.ap_CurrentTheme = ThemeEntity;
            // WPF searches merged dictionaries from the last added backwards, so the newly added
            // theme's keys win over same-named keys in earlier merged dictionaries.
            Application.Current.Resources.MergedDictionaries.Add(ThemeEntity.ap_ThemeResources);
        }

        public virtual void am_SetTheme(string ThemeID)
        {
            AB_ThemeEntity requestedTheme;
            // An unknown ID only shows a message; the current theme, settings and flags stay
            // unchanged.
            if (this._ThemeResourceDictionaries.TryGetValue(ThemeID, out requestedTheme))
            {
                if (this.ap_CurrentTheme != null)
                {
                    // This compares references, so selecting the theme that is already active
                    // returns before anything is saved, merged or notified.
                    if (this.ap_CurrentTheme == requestedTheme)
                    {
                        return;
                    }
                }
                // The ID is stored through the am_Encrypt extension, and Save writes the user
                // settings so the choice persists across runs.
                Properties.Settings.Default.OBMERA_LastTheme = ThemeID.am_Encrypt();
                Properties.Settings.Default.Save();
                requestedTheme.ap_IsSelected = true;
                this._MergeTheme(requestedTheme);
                // The theme-changed notification goes out only when the running application is an
                // AB_Application.
                if (Application.Current != null)
                {
                    if (Application.Current is AB_Application)
                    {
                        ((AB_Application)Application.Current).am_CallThemeChanged(ThemeID);
                    }
                }
            }
            else
            {
                MessageBox.Show("Could find Theme with ID: " + ThemeID + " Are you sure it is enrolled?");
            }
        }
    }
}
