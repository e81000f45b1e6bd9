/*
 * Holds one skin's display strings, resource dictionary and option flags, and converts the skin
 * name and URI path to and from a single text value joined by "|-|". Only the name and path
 * survive that round trip; ap_Image, ap_SkinDescription, ResourceDictionary and ap_Options are not
 * encoded, so FromString leaves them unset or at their defaults.
 */
using System;
using System.Linq;
using System.Windows;
using OBMERA.Core.NORSAVAN.Base;

namespace OBMERA.Core.WPF.Base
{
    public class AB_AcceleratorSkinEntity
    {
        public string ap_SkinUriPath { get; set; }
        public string ap_Image { get; set; }
        public string ap_SkinName { get; set; }
        public string ap_SkinDescription { get; set; }
        public ResourceDictionary ResourceDictionary { get; set; }

        public AB_SkinOptions ap_Options { get; set; }

        public AB_AcceleratorSkinEntity()
        {
            this.ap_Options = new AB_SkinOptions();
        }

        /// <summary>
        /// For example, name "Dark" and path "/skins/dark.xaml" give "Dark|-|/skins/dark.xaml",
        /// which FromString splits back into the same two values.
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0}|-|{1}", this.ap_SkinName, this.ap_SkinUriPath);
        }

        public static AB_AcceleratorSkinEntity FromString(string info)
        {
            if (info == null) return null;
            // StringSplitOptions.None keeps empty pieces, so "|-|x" still yields two parts: an
            // empty name and "x".
            string[] infos = info.Split(new[] { ("|-|") }, StringSplitOptions.None);
            // Input containing no separator, or more than one separator, gives a part count other
            // than two and returns null.
            if (infos.Count() != 2) return null;
            // The object initializer runs after the constructor, so ap_Options is a fresh default
            // AB_SkinOptions.
            return new AB_AcceleratorSkinEntity { ap_SkinName = infos[0], ap_SkinUriPath = infos[1] };
        }
    }

    public class AB_SkinOptions
    {
        public bool ap_HideNavigator { get; set; }
        public bool ap_DisableTaskPanes { get; set; }
        public string ap_WallpaperImage { get; set; }
        public string ap_WallpaperImageURL { get; set; }
        public string ap_BrandingImage { get; set; }
        public Type ap_CustomCommandHostType { get; set; }
        public bool ap_MoveBrowserToolBarsToCustomCommandHost { get; set; }

        private bool? _ap_DoNotLoadModuleOnStartup;
        public bool ap_DoNotLoadModuleOnStartup
        {
            get
            {
                // An unset backing field reads as false.
                return _ap_DoNotLoadModuleOnStartup == null ? false : _ap_DoNotLoadModuleOnStartup.Value;
            }
            set
            {
                _ap_DoNotLoadModuleOnStartup = value;
            }
        }

        public Action<AB_SystemInfoDisplay> ap_OverrideStatusBarAction { get; set; }

        public bool ap_IsTouchEnabled { get; set; }
    }
}
