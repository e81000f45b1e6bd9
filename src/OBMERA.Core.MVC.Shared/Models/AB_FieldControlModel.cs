/*
 * Describes one form field for the shared field control partial view: CSS classes, state flags,
 * label, value, validation markup, input type and HTML tag. A field becomes a dropdown, checkbox
 * or radio group when the matching sub-model is set. The flags are read from which sub-models are
 * non-null, and nothing stops more than one from being set.
 */
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;

namespace OBMERA.Core.MVC.Shared.Models
{
    public class  AB_FieldControlModel
    {
        /// <summary>
        /// undefined is what the constructor sets until a caller picks a tag.
        /// </summary>
        public enum AB_FieldHTMLTags
        {
            input,
            textarea,
            img,
            select,
            undefined,
        }

        public AB_FieldControlModel()
        {
            // Default partial view name; callers may replace it.
            this.ap_PartialView_FieldControl = "_OBMERA_FieldControl";
            this.ap_FieldHTMLTag = AB_FieldHTMLTags.undefined;
        }

        public string ap_OuterClass { get; set; }

        public string ap_LabelClass { get; set; }

        public string ap_LabelFieldClass { get; set; }

        public string ap_FieldClass { get; set; }

        public string ap_FieldDataAttributes { get; set; }

        /// <summary>
        /// These flags are nullable, so unset (null) is a third state besides true and false.
        /// </summary>
        public bool? ap_IsReadOnly { get; set; }

        public bool? ap_IsDisabled { get; set; }

        public bool? ap_IsHidden { get; set; }

        public bool? ap_IsLabelHidden { get; set; }

        public bool? ap_AppendClearButton { get; set; }

        public string ap_PlaceHolderText { get; set; }

        public string ap_IconAppend { get; set; }

        public string ap_IconPrepend { get; set; }

        public string ap_PropertyName { get; set; }

        public string ap_DisplayName { get; set; }

        public string ap_Value { get; set; }

        /// <summary>
        /// MvcHtmlString values hold ready-made markup that Razor writes out without encoding it
        /// again.
        /// </summary>
        public MvcHtmlString ap_UnobtrusiveValidationAttributesFor { get; set; }

        public MvcHtmlString ap_ValidationMessageFor { get; set; }

        public string ap_InputType { get; set; }

        public DataType ap_DataType { get; set; }

        public AB_FieldHTMLTags ap_FieldHTMLTag { get; set; }

        public string ap_DataFormatString { get; set; }

        public MvcHtmlString ap_FieldAppendHTML { get; set; }

        public MvcHtmlString ap_FieldPrependHTML { get; set; }

        public MvcHtmlString ap_FieldInnerHTML { get; set; }        

        /// <summary>
        /// True whenever ap_DropdownModel is non-null; ap_IsCheckbox and ap_IsRadioGroup follow the
        /// same rule for their own sub-models.
        /// </summary>
        public bool ap_IsDropdown
        {
            get { return ap_DropdownModel != null; }
        }

        public AB_FieldControlDropdownModel ap_DropdownModel { get; set; }

        public bool ap_IsCheckbox
        {
            get { return ap_CheckboxModel != null; }
        }

        public AB_FieldControlCheckboxModel ap_CheckboxModel { get; set; }

        public bool ap_IsRadioGroup
        {
            get { return ap_RadioGroupModel != null; }
        }

        public AB_FieldControlRadioGroupModel ap_RadioGroupModel { get; set; }

        public string ap_PartialView_FieldControl { get; set; }
    }        
}
