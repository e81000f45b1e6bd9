/*
 * Describes one selectable theme: its resource dictionary, ID, name, description and the brushes
 * used to draw it in a theme drop-down. The name and description are either stored as plain text
 * or, when the stored text is null or empty, read by resource ID through a ResourceManager built
 * from ap_MultilingualResourceType. The seven-argument constructor passes null text on purpose, so
 * those two getters always take the resource path. The other constructors store the text directly,
 * and the resource path is used only if that text is null or empty.
 */
using System;
using System.ComponentModel;
using System.Resources;
using System.Windows;
using System.Windows.Media;

namespace OBMERA.Core.WPF.Base
{
    public class AB_ThemeEntity
    {

        //** ResourceManager for Multilingual Name + Description of the Theme
        private ResourceManager _rm = null;
        /// <summary>
        /// Built on the first read that needs it and then cached, so ap_MultilingualResourceType
        /// must be set before that first read; changing the type afterwards does not replace the
        /// cached manager.
        /// </summary>
        private ResourceManager _MultiResourceManager
        {
            get
            {
                if (this._rm == null)
                {
                    this._rm = new ResourceManager(ap_MultilingualResourceType);
                }
                return this._rm;
            }
        }

        /// <summary>
        /// Type implementing the Properties.Resource class
        /// </summary>
        public Type ap_MultilingualResourceType{ get; set; }

        /// <summary>
        /// Resource ID for Theme Description
        /// </summary>
        public string ap_MultilingualThemeDescriptionID { get; set; }

        /// <summary>
        /// Resource ID for Theme Name
        /// </summary>
        public string ap_MultilingualThemeNameID { get; set; }

        public ResourceDictionary ap_ThemeResources { get; set; }

        /// <summary>
        /// ID of the Theme in the resouce dictionary to be merged
        /// </summary>
        
        public string ap_ThemeID { get; private set; }

        private string _ThemeName;
        public string ap_ThemeName
        {
            get
            {
                // An empty string counts as unset, so assigning "" makes the getter fall back to
                // the resource lookup.
                if (string.IsNullOrEmpty(this._ThemeName))
                {
                    // GetString resolves the ID for the current UI culture, so the returned name
                    // follows the UI language in effect at the time of each read.
                    return this._MultiResourceManager.GetString(this.ap_MultilingualThemeNameID);
                }
                else
                { 
                    return this._ThemeName;
                }
            }
            set
            {
                this._ThemeName = value;
            }
        }

        private string _ThemeDescription;
        public string ap_ThemeDescription
        {
            get
            {
                // Same fallback rule as the name: null or empty stored text sends the read to the
                // resource ID.
                if (string.IsNullOrEmpty(this._ThemeDescription))
                {
                    return this._MultiResourceManager.GetString(this.ap_MultilingualThemeDescriptionID);
                }
                else
                {
                    return this._ThemeDescription;
                }
            }
            set
            {
                this._ThemeDescription = value;
            }
        }
        
        public Brush ap_BackgroundBrushForThemeDropDown { get; set; }
        public Brush ap_ForegroundBrushForThemeDropDown { get; set; }

        public bool ap_IsSelected { get; set; }

        /// <summary>
        /// Leaves every member at its default, including a null ap_ThemeID.
        /// </summary>
        public AB_ThemeEntity(){}

        public AB_ThemeEntity(ResourceDictionary ThemeResources, string ThemeID, string ThemeName, string ThemeDescription)
	    {
		    this.ap_ThemeResources = ThemeResources;
            this.ap_ThemeID = ThemeID;
            this.ap_ThemeName = ThemeName;
            this.ap_ThemeDescription = ThemeDescription;
	    }

        /// <summary>
        /// Chains to the four-argument constructor first, then adds the two drop-down brushes.
        /// </summary>
        public AB_ThemeEntity(ResourceDictionary ThemeResources, string ThemeID, string ThemeName, string ThemeDescription,Brush BackgroundBrush, Brush ForegroundBrush)
            :this(ThemeResources, ThemeID, ThemeName, ThemeDescription)
        {
            this.ap_BackgroundBrushForThemeDropDown = BackgroundBrush;
            this.ap_ForegroundBrushForThemeDropDown = ForegroundBrush;
        }

        /// <summary>
        /// Name and description are passed as null so both getters resolve through the resource
        /// IDs. In the parameter list the name ID comes before the description ID.
        /// </summary>
        public AB_ThemeEntity(ResourceDictionary ThemeResources, string ThemeID, string ThemeNameResourceID, string ThemeDescriptionResourceID, Type DescResourceType, Brush BackgroundBrush, Brush ForegroundBrush)
            : this(ThemeResources, ThemeID, null, null)
        {
            this.ap_MultilingualResourceType = DescResourceType;
            this.ap_MultilingualThemeDescriptionID = ThemeDescriptionResourceID;
            this.ap_MultilingualThemeNameID = ThemeNameResourceID;
            this.ap_BackgroundBrushForThemeDropDown = BackgroundBrush;
            this.ap_ForegroundBrushForThemeDropDown = ForegroundBrush;
        }

    }
}
