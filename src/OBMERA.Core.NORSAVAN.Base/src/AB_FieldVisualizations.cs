/*
 * Field display kinds: eleven members take 0 to 10, each with a short Description text, and five
 * shorter names alias the first ones. Conversions go through AB_EnumToDescriptionTypeConverter.
 */
using System;
using System.ComponentModel;

namespace OBMERA.Core.NORSAVAN.Base
{
    [TypeConverter(typeof(AB_EnumToDescriptionTypeConverter))]
    public enum AB_FieldVisualizations
    {
        [Description("CheckBox")]
        AB_CheckBoxWithLabel,
        [Description("Date")]
        AB_DatePicker,
        [Description("DateTime")]
        AB_DateTimePickerWithLabel,
        [Description("Time")]
        AB_TimePicker,
        [Description("TextBox")]
        AB_FieldWithLabel,
        [Description("MultilineTextBox")]
        AB_MultilineFieldWithLabel,
        [Description("ImageUrl")]
        AB_ImageUrl,
        [Description("EmailAddress")]
        AB_EmailAddress,
        [Description("PhoneNumber")]
        AB_PhoneNumber,
        [Description("Currency")]
        AB_Currency,
        [Description("RadioButtons")]
        AB_RadioGroupDisplay,

        /// <summary>
        /// Aliases add no values: Checkbox and AB_CheckBoxWithLabel are both 0, and Time and
        /// AB_TimePicker are both 3.
        /// </summary>
        Checkbox = AB_CheckBoxWithLabel,
        Date = AB_DatePicker,
        DateTime = AB_DateTimePickerWithLabel,
        Textbox = AB_FieldWithLabel,
        Time = AB_TimePicker,
    }
}
