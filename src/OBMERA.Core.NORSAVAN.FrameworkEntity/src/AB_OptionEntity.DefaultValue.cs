/*
 * Decides whether an option currently holds its default value, and resets it to that default, by
 * branching on the OptionVisualization string. DropDown and RadioButtons options work through
 * OptionValueID and the OptionValues entry flagged Default. Button, UserControl and ReusablePart
 * hold no value. Every other visualization string, known or not, compares or copies DefaultValue
 * and OptionUserValue as plain strings.
 */
using System;
using System.ComponentModel;
using OBMERA.Core.NORSAVAN.Base;
using NORSAVAN.AcceleratorShared.Properties;
using System.ComponentModel.DataAnnotations;
using OBMERA.Core.NORSAVAN.DataController;

namespace OBMERA.Core.NORSAVAN.FrameworkEntity
{
    public partial class AB_OptionEntity
    {
        #region Methods
        /// <summary>
        /// Returns only true or false, never null. For a list kind it looks for the entry whose
        /// OptionValueID matches the current one and returns that entry's Default flag. If there is
        /// no match, or OptionValues is null, it breaks out and returns false.
        /// </summary>
        public Boolean? ap_IsDefault
        {
            get
            {
                switch (OptionVisualization)
                {
                    case "DropDown":
                    case "RadioButtons":
                        if (OptionValues != null)
                        {
                            foreach (var item in OptionValues)
                            {
                                if (item.OptionValueID == OptionValueID)
                                    return item.Default == true;
                            }
                        }
                        break;
                    case "CheckBox":
                    case "Date":
                    case "SpinButton":
                    case "EditBox":
                    default:
                        // This is ordinal string equality, so two nulls count as the default,
                        // while "5" and "05" do not.
                        if (DefaultValue == OptionUserValue)
                        {
                            return true;
                        }
                        break;
                    case "Button":
                    case "UserControl":
                    case "ReusablePart":
                        // These kinds carry no value, so they always count as default.
                        return true;
                }
                return false;
            }
        }

        public void am_SetDefaultValue()
        {
            switch (OptionVisualization)
            {
                
                case "DropDown":
                case "RadioButtons":
                    if (OptionValues != null)
                    {
                        foreach (var item in OptionValues)
                        {
                            // Only the first entry flagged Default is used. If no entry is
                            // flagged, OptionValueID keeps whatever it held before.
                            if (item.Default == true)
                            {
                                OptionValueID = item.OptionValueID;
                                break;
                            }
                        }
                    }
                    break;
                case "CheckBox":
                case "Date":
                case "SpinButton":
                case "EditBox":
                default:
                    // The value is copied as a string, so OptionUserValueNumeric and
                    // OptionUserValueBool, which parse OptionUserValue, follow it at once.
                    OptionUserValue = DefaultValue;
                    break;
                case "Button":
                case "UserControl":
                case "ReusablePart":
                    break;
            }
        }
        #endregion
    }
}
