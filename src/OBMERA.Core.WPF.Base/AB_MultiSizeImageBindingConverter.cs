/*
 * Binding converter that resolves an image by name, trying a page-specific suffix first when a
 * page name is given as the parameter. The suffix comes from the configuration key
 * "System.<page>Suffix". The order is: the suffixed name, then the plain name, then "default"
 * (with the suffix if one was found). Names that failed are passed to am_AddImageUriToCache
 * together with the name that finally worked.
 */
using System;
using System.Collections.Generic;
using System.Windows.Media.Imaging;
using System.Windows.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Media;
using System.Windows.Controls;
using OBMERA.Core.WPF.Base.Properties;
using System.Drawing.Imaging;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.WPF.Controls;
using BitmapImage = System.Windows.Media.Imaging.BitmapImage;
using DataPropertyController = OBMERA.Core.NORSAVAN.DataController.AB_DataPropertyController;

namespace OBMERA.Core.WPF.Base
{
    public class AB_MultiSizeImageBindingConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // A null or non-string value is treated as the name "default".
            string expectedImageUrl = value as string ?? "default";
            ImageSource defaultImage = null;
            List<string> urlsBeingChecked = new List<string>();
            string suffix = null;
            string pageName = parameter as string;

            if (pageName != null)
            {
                // With a page name, the configured image extension is removed first, so the suffix
                // is appended to the bare name.
                if (expectedImageUrl.Contains(DataPropertyController.ap_ImageExtension))
                {
                    expectedImageUrl = expectedImageUrl.Replace(DataPropertyController.ap_ImageExtension, "");
                }

                // For a page name "Home" the key is "System.HomeSuffix"; an empty or missing value
                // skips the suffixed attempt.
                suffix = DataPropertyController.am_GetConfigurationValue("System." + pageName + "Suffix");
                if (!string.IsNullOrEmpty(suffix))
                {
                    string urlToCheck = expectedImageUrl + suffix;

                    if (!string.IsNullOrEmpty(urlToCheck))
                        defaultImage = AB_SystemController.ap_SystemPropertyMethods.am_CreateImageSource(urlToCheck, true, false);
                    if (defaultImage != null)
                        return defaultImage;

                    // The suffixed name did not resolve, so it is recorded as a failed candidate.
                    urlsBeingChecked.Add(urlToCheck);
                }
            }

            // Plain name, without the extension if a page name was given.
            defaultImage = AB_SystemController.ap_SystemPropertyMethods.am_CreateImageSource(expectedImageUrl, true, false);
            if (defaultImage != null)
            {
                if (urlsBeingChecked.Count > 0)
                {
                    // Records that the failed suffixed name should resolve to this plain name.
                    AB_SystemController.ap_SystemPropertyMethods.am_AddImageUriToCache(expectedImageUrl, urlsBeingChecked);
                }
                return defaultImage;
            }
            else
            {
                // With no suffix, the plain name is the one that failed; with a suffix, only the
                // suffixed name was recorded.
                if (string.IsNullOrEmpty(suffix))
                {
                    urlsBeingChecked.Add(expectedImageUrl);
                }
                // Last fallback: "default", or "default" plus the suffix when a suffix was found,
                // e.g. "default" + suffix.
                string urlToCheck = "default";

                if (pageName != null && !string.IsNullOrEmpty(suffix))
                {
                    urlToCheck += suffix;
                }

                defaultImage = AB_SystemController.ap_SystemPropertyMethods.am_CreateImageSource(urlToCheck, false, false);

                // One of the two branches above always added a name, so every failed candidate is
                // mapped to the fallback name.
                if (urlsBeingChecked.Count > 0)
                {
                    AB_SystemController.ap_SystemPropertyMethods.am_AddImageUriToCache(urlToCheck, urlsBeingChecked);
                }

                return defaultImage;
            }
        }

        /// <summary>
        /// Returns the image's URI text, or empty text when the value is not a BitmapImage or has
        /// no URI source.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            try
            {
                BitmapImage bs = value as BitmapImage;
                return bs != null ? bs.UriSource.OriginalString : "";
            }
            catch
            {
                return "";
            }
        }
    }
}
