/*
 * Keeps a list of enrolled skins and swaps the application's active WPF resource dictionary to the
 * chosen one. Each am_SetSkin overload sets ap_SkinEntity and then calls _SetSkin, which loads the
 * dictionary by relative URI and swaps it into Application.Current.Resources. If loading fails,
 * the first enrolled skin is tried, then the built-in default skin. A failure while loading the
 * default is logged and rethrown.
 */
using System;
using System.Windows;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;

namespace OBMERA.Core.WPF.Base
{
    public class AB_AcceleratorSkin
    {
        public static readonly string DefaultSkinName = "Default";
        public static readonly string DefaultSkinUriPath = "OBMERA.Core.WPF.Base;component/Skins/AB_DefaultSkin.xaml";

        private readonly AB_ILogger logger = AB_LoggerFactory.am_GetLogger();

        /// <summary>
        /// Holds the dictionary this instance merged last, so the next switch removes only that one
        /// and leaves other merged dictionaries in place.
        /// </summary>
        private ResourceDictionary appliedResourceDictionary;

        public AB_AcceleratorSkinEntity ap_SkinEntity { get; private set; }

        internal System.Collections.ObjectModel.ObservableCollection<AB_AcceleratorSkinEntity> Skins;

        public AB_AcceleratorSkin()
        {
            this.Skins = new System.Collections.ObjectModel.ObservableCollection<AB_AcceleratorSkinEntity>();
        }

        /// <summary>
        /// Parses a combined string with AB_AcceleratorSkinEntity.FromString; a null result goes
        /// straight to the fallback skin instead of raising an error.
        /// </summary>
        internal void am_SetSkin(string concatenatedInfo)
        {
            AB_AcceleratorSkinEntity entity = AB_AcceleratorSkinEntity.FromString(concatenatedInfo);
            if (entity != null)
            {
                this.ap_SkinEntity = entity;
                this._SetSkin(false);
            }
            else
            {
                this._SetFallbackSkin();
            }
        }

        /// <summary>
        /// Uses the first enrolled skin, or a new default entity when none are enrolled. It passes
        /// defaultIfFail as true, so a failed load here ends at the default skin instead of coming
        /// back to this method.
        /// </summary>
        private void _SetFallbackSkin()
        {
            AB_AcceleratorSkinEntity entity;
            if (this.Skins.Count > 0)
            {
                entity = this.Skins[0];
            }
            else
            {
                entity = new AB_AcceleratorSkinEntity();
                entity.ap_SkinName = AB_AcceleratorSkin.DefaultSkinName;
                entity.ap_SkinUriPath = AB_AcceleratorSkin.DefaultSkinUriPath;
            }
            this.ap_SkinEntity = entity;
            this._SetSkin(true);
        }

        public virtual void am_SetSkin(AB_AcceleratorSkinEntity skinEntity)
        {
            this.ap_SkinEntity = skinEntity;
            this._SetSkin(false);
        }

        /// <summary>
        /// When an enrolled skin has the same name, that entity is reused and SkinUriPath is
        /// ignored. For example, enrolling "Dark" with path A and then calling this with ("Dark",
        /// B) still loads A.
        /// </summary>
        public virtual void am_SetSkin(string SkinName, string SkinUriPath)
        {
            AB_AcceleratorSkinEntity entity = System.Linq.Enumerable.FirstOrDefault<AB_AcceleratorSkinEntity>(this.Skins, o => o.ap_SkinName == SkinName);
            if (entity == null)
            {
                entity = new AB_AcceleratorSkinEntity();
                entity.ap_SkinName = SkinName;
                entity.ap_SkinUriPath = SkinUriPath;
            }
            this.ap_SkinEntity = entity;
            // Only this overload updates the global startup module flag, setting it from the
            // chosen entity's options.
            AB_DataPropertyController.ap_LoadModuleOnStartup = !this.ap_SkinEntity.ap_Options.ap_DoNotLoadModuleOnStartup;
            this._SetSkin(false);
        }

        public void am_EnrollSkin(string SkinName, string SkinDescription, string SkinUriPath, string ImageUriPath)
        {
            this.am_EnrollSkin(SkinName, SkinDescription, SkinUriPath, ImageUriPath, new AB_SkinOptions());
        }

        public void am_EnrollSkin(string SkinName, string SkinDescription, string SkinUriPath, string ImageUriPath, AB_SkinOptions SkinOptions)
        {
            // A duplicate name is ignored without error, so the first enrollment under a name
            // keeps its path, image and options.
            if (System.Linq.Enumerable.Any<AB_AcceleratorSkinEntity>(this.Skins, o => o.ap_SkinName == SkinName)) return;
            AB_AcceleratorSkinEntity skinEntity = new AB_AcceleratorSkinEntity { ap_SkinName = SkinName, ap_SkinDescription = SkinDescription, ap_SkinUriPath = SkinUriPath, ap_Image = ImageUriPath, ap_Options = SkinOptions };
            this.Skins.Add(skinEntity);
        }

        private void _SetSkin(bool defaultIfFail)
        {
            ResourceDictionary resourceDictionary = null;
            // A load exception is only logged here; resourceDictionary stays null, and the null
            // branch below chooses the recovery.
            try
            {
                resourceDictionary = AB_SystemController.ap_SystemPropertyMethods.am_LoadResourceDictionary(new Uri(ap_SkinEntity.ap_SkinUriPath, System.UriKind.Relative));
            }
            catch (Exception e)
            {
                this.logger.am_WriteLog("Unknown", AB_LogLevel.Info, "am_SetSkin", e.ToString());
            }
            try
            {
                if (resourceDictionary == null)
                {
                    if (defaultIfFail)
                    {
                        this.ap_SkinEntity = new AB_AcceleratorSkinEntity();
                        this.ap_SkinEntity.ap_SkinName = AB_AcceleratorSkin.DefaultSkinName;
                        this.ap_SkinEntity.ap_SkinUriPath = AB_AcceleratorSkin.DefaultSkinUriPath;
                        resourceDictionary = AB_SystemController.ap_SystemPropertyMethods.am_LoadResourceDictionary(new Uri(this.ap_SkinEntity.ap_SkinUriPath, System.UriKind.Relative));
                    }
                    else
                    {
                        // The fallback call applies a skin by itself, so this call must return
                        // instead of going on with a null dictionary.
                        this._SetFallbackSkin();
                        return;
                    }
                }
            }
            catch (Exception e)
            {
                this.logger.am_WriteLog("Unknown", AB_LogLevel.Info, "am_SetSkin", String.Concat("Could not set Default Skin. ", e));
                // No further fallback exists past the default skin, so the error goes up to the
                // caller.
                throw;
            }
            this.ap_SkinEntity.ResourceDictionary = resourceDictionary;
            if (this.appliedResourceDictionary != null)
            {
                // The previous skin is removed before the new one is added, so only one skin
                // dictionary is merged at a time.
                System.Windows.Application.Current.Resources.MergedDictionaries.Remove(this.appliedResourceDictionary);
            }
            System.Windows.Application.Current.Resources.MergedDictionaries.Add(resourceDictionary);
            this.appliedResourceDictionary = resourceDictionary;
        }

    }
}
