/*
 * Renders form field controls for MVC views by building an AB_FieldControlModel and handing it to
 * a partial view. am_FieldControl layers its settings in a fixed order: page-wide ViewBag
 * switches, then model metadata, then data annotation and custom display attributes, then
 * per-property visual settings, then data-type classes and icons. Last, it renders the default
 * editor with EditorFor and parses that HTML with AngleSharp to learn the tag, input type and CSS
 * class. The Google Maps helpers wrap a static map image in a link to the map. The expression
 * overload reads the address and property name from metadata and asks the string overload for the
 * wrapped section form. Several steps call same-named helpers on the AB_HtmlHelpers class in the
 * parent Helpers namespace.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Web.Mvc.Html;
using System.Linq.Expressions;
using System.ComponentModel.DataAnnotations;
using System.Web.WebPages;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.MVC.Shared.Models;
using OBMERA.Core.MVC.Shared.Controllers;
using AngleSharp.Dom;
using AngleSharp.Html.Dom;
using AngleSharp;
using AngleSharp.Html.Parser;
using OBMERA.Core.MVC.Shared.Infrastructure.Helpers;
using OBMERA.Core.NORSAVAN.ValidationAttributes;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using Newtonsoft.Json;
using OBMERA.Core.NORSAVAN.Base.Properties;
using OBMERA.Core.NORSAVAN.ViewModel;

namespace OBMERA.Core.MVC.Shared.Infrastructure.Helpers.SmartAdmin
{
    /// <summary>
    /// Static extension methods on HtmlHelper, used from Razor views; they hold no state between
    /// calls.
    /// </summary>
    public static class AB_HtmlHelpers
    {
        #region Method - (S1) See the 2 main base static methods or helpers, am_FieldControl, am_EmbedGoogleMapsLink

        /// <summary>
        /// Fills many model values only when they are still null, so values the caller sets win
        /// over defaults. Attribute-driven values such as data type, format and dropdown settings
        /// are always overwritten. The visual model step runs after the attribute step, so it can
        /// still force read-only, disabled or hidden.
        /// </summary>
        public static MvcHtmlString am_FieldControl<TModel, TProperty>(this HtmlHelper<TModel> htmlHelper, Expression<Func<TModel, TProperty>> expression, AB_FieldControlModel fieldControlModel = null)
        {
            // The as-cast yields null when the view set no init args, and the per-property visual
            // override step further down is then skipped.
            AB_VisualModelInitArgs visualModelInitArgs = htmlHelper.ViewBag.VisualModelInitArgs as AB_VisualModelInitArgs;

            // An absent or non-bool ViewBag entry becomes null, so no icon is added for known data
            // types unless the view set these switches to true.
            bool? autoAppendIconForKnownDataTypes = htmlHelper.ViewBag.AutoAppendIconForKnownDataTypes as bool?;
            bool? autoPrependIconForKnownDataTypes = htmlHelper.ViewBag.AutoPrependIconForKnownDataTypes as bool?;

            // These page-wide switches only fill values the caller left null, so a field can opt
            // out with an explicit false.
            bool? setAllReadOnly = htmlHelper.ViewBag.SetAllReadOnly as bool?;
            bool? setAllDisabled = htmlHelper.ViewBag.SetAllDisabled as bool?;

            bool? appendClearButtonToAll = htmlHelper.ViewBag.AppendClearButtonToAll as bool?;

            if (fieldControlModel == null)
            {
                fieldControlModel = new AB_FieldControlModel();
            }

            if (fieldControlModel.ap_IsReadOnly == null && setAllReadOnly != null)
            {
                // The result equals the switch value itself. ViewBag.SetAllReadOnly = false stores
                // an explicit false, which the date branch treats the same as null.
                fieldControlModel.ap_IsReadOnly = setAllReadOnly == true ? true : false;
            }
            if (fieldControlModel.ap_IsDisabled == null && setAllDisabled != null)
            {
                fieldControlModel.ap_IsDisabled = setAllDisabled == true ? true : false;
            }


            if (fieldControlModel.ap_AppendClearButton == null && appendClearButtonToAll != null)
            {
                fieldControlModel.ap_AppendClearButton = appendClearButtonToAll == true ? true : false;
            }

            // The metadata supplies the property name, display name and current value used to
            // default the fields below.
            ModelMetadata modelMetadata = ModelMetadata.FromLambdaExpression(expression, htmlHelper.ViewData);

            if (fieldControlModel.ap_PropertyName == null)
            {
                fieldControlModel.ap_PropertyName = modelMetadata.PropertyName;
            }

            if (fieldControlModel.ap_DisplayName == null)
            {
                fieldControlModel.ap_DisplayName = modelMetadata.DisplayName;
            }

            if (fieldControlModel.ap_UnobtrusiveValidationAttributesFor == null)
            {
                // The full namespace is needed because the short name AB_HtmlHelpers would resolve
                // to this class, not the helper class in the parent namespace.
                fieldControlModel.ap_UnobtrusiveValidationAttributesFor = OBMERA.Core.MVC.Shared.Infrastructure.Helpers.AB_HtmlHelpers.am_UnobtrusiveValidationAttributesFor<TModel, TProperty>(htmlHelper, expression);
            }

            if (fieldControlModel.ap_ValidationMessageFor == null)
            {
                fieldControlModel.ap_ValidationMessageFor = htmlHelper.ValidationMessageFor(expression);
            }

            if (fieldControlModel.ap_Value == null)
            {
                // A null model value leaves ap_Value null. Otherwise the value's ToString text is
                // used, which the date branch may parse again and reformat.
                fieldControlModel.ap_Value = modelMetadata.Model?.ToString();
            }

            // When no attributes come back, all attribute-driven settings below are skipped.
            object[] attributes = OBMERA.Core.MVC.Shared.Infrastructure.Helpers.AB_HtmlHelpers.am_GetAttributes(htmlHelper, expression);
            if (attributes != null)
            {
                // Only the first attribute of each kind is used, and its value replaces anything
                // the caller set.
                var dataTypeAttr = attributes.FirstOrDefault(att => att is DataTypeAttribute) as DataTypeAttribute;
                if (dataTypeAttr != null)
                {
                    fieldControlModel.ap_DataType = dataTypeAttr.DataType;
                }

                var displayAttr = attributes.FirstOrDefault(att => att is DisplayFormatAttribute) as DisplayFormatAttribute;
                if (displayAttr != null)
                {
                    fieldControlModel.ap_DataFormatString = displayAttr.DataFormatString;
                }

                // A dropdown attribute builds a fresh dropdown model, replacing any the caller
                // supplied.
                var dropdownAttr = attributes.FirstOrDefault(att => att is AB_DropdownDisplay) as AB_DropdownDisplay;
                if (dropdownAttr != null)
                {
                    fieldControlModel.ap_DropdownModel = new AB_FieldControlDropdownModel();
                    fieldControlModel.ap_DropdownModel.ap_PartialView = dropdownAttr.ap_PartialView;
                    fieldControlModel.ap_DropdownModel.ap_ShowNewButton = dropdownAttr.ap_ShowNewButton;
                    fieldControlModel.ap_DropdownModel.ap_ShowOpenButton = dropdownAttr.ap_ShowOpenButton;
                    fieldControlModel.ap_DropdownModel.ap_ShowSearchButton = dropdownAttr.ap_ShowSearchButton;
                    fieldControlModel.ap_DropdownModel.ap_ErrorMessage = dropdownAttr.ap_ErrorMessage;
                    // The default message formats the resource text with the display name, which
                    // was filled in from metadata above if the caller gave none.
                    if (String.IsNullOrWhiteSpace(dropdownAttr.ap_ErrorMessage)) { fieldControlModel.ap_DropdownModel.ap_ErrorMessage = string.Format(DescriptionResource.DROPDOWN_VALIDATION, fieldControlModel.ap_DisplayName); }

                    if (dropdownAttr.ap_KeyPropertyMappings != null)
                    {
                        List<AB_PropertyMapping> listOfMappings = new List<AB_PropertyMapping>();
                        List<string> listOfKeys = new List<string>();
                        foreach (string mapping in dropdownAttr.ap_KeyPropertyMappings)
                        {
                            AB_PropertyMapping pm = new AB_PropertyMapping();
                            // Each mapping is a comma-separated string whose parts are matched
                            // case-insensitively for SOURCE: or TARGET:, and the text after the
                            // marker is trimmed. For "Source: Id, Target: CustomerId", Source is
                            // "Id" and Target is "CustomerId", and "CustomerId" is added to the
                            // key list.
                            string[] mappingParts = mapping.Split(',');
                            foreach (string mappingPart in mappingParts)
                            {
                                if (mappingPart.ToUpper().Contains("SOURCE:"))
                                {
                                    // The +7 skips the seven characters of the marker. A part with
                                    // neither marker is ignored, but its mapping is still added
                                    // with that side left null.
                                    pm.Source = mappingPart.Substring(mappingPart.ToUpper().IndexOf("SOURCE:") + 7).Trim();
                                }
                                if (mappingPart.ToUpper().Contains("TARGET:"))
                                {
                                    pm.Target = mappingPart.Substring(mappingPart.ToUpper().IndexOf("TARGET:") + 7).Trim();
                                    listOfKeys.Add(pm.Target);
                                }
                            }
                            listOfMappings.Add(pm);
                        }
                        // Both lists go to the partial view as JSON strings, for example a keys
                        // value of ["CustomerId"].
                        fieldControlModel.ap_DropdownModel.ap_JsonKeyPropertyMappings = JsonConvert.SerializeObject(listOfMappings);
                        fieldControlModel.ap_DropdownModel.ap_JsonKeys = JsonConvert.SerializeObject(listOfKeys);

                    }

                    // Dropdowns never get the clear button, overriding both the caller and the
                    // page-wide switch.
                    fieldControlModel.ap_AppendClearButton = false;
                }

                var checkboxAttr = attributes.FirstOrDefault(att => att is AB_CheckboxDisplay) as AB_CheckboxDisplay;
                if (checkboxAttr != null)
                {
                    // ap_IsChecked comes from the model value as Boolean?, so it is null when the
                    // property is not a bool or has no value.
                    fieldControlModel.ap_CheckboxModel = new AB_FieldControlCheckboxModel()
                    {
                        ap_LabelAlignment = checkboxAttr.ap_LabelAlignment,
                        ap_CheckboxStyle = checkboxAttr.ap_CheckboxStyle,
                        ap_ToggleLabelOn = checkboxAttr.ap_ToggleLabelOn,
                        ap_ToggleLabelOff = checkboxAttr.ap_ToggleLabelOff,
                        ap_IsChecked = modelMetadata.Model as Boolean?,
                    };
                }

                var radioGroupTypeAttr = attributes.FirstOrDefault(att => att is AB_RadioGroupDisplay) as AB_RadioGroupDisplay;
                if (radioGroupTypeAttr != null)
                {
                    fieldControlModel.ap_RadioGroupModel = new AB_FieldControlRadioGroupModel()
                    {
                        ap_RadioStyle = radioGroupTypeAttr.ap_RadioStyle,
                        ap_GroupLayout = radioGroupTypeAttr.ap_GroupLayout,
                        ap_NumberOfColumns = radioGroupTypeAttr.ap_NumberOfColumns,
                        ap_ToggleLabelOn = radioGroupTypeAttr.ap_ToggleLabelOn,
                        ap_ToggleLabelOff = radioGroupTypeAttr.ap_ToggleLabelOff,
                        ap_Options = new List<SelectListItem>(),
                    };
                    // The option sources are tried in order: enum type, then code table name, then
                    // code table id. Only the first one present fills the list, and with none the
                    // list stays empty.
                    if (radioGroupTypeAttr.ap_OptionsFromEnum != null)
                    {
                        Array Arr_Enum = Enum.GetValues(radioGroupTypeAttr.ap_OptionsFromEnum);
                        foreach (object enum_Val in Arr_Enum)
                        {
                            // For an enum value, ToString gives the member name, so Text and Value
                            // match. An enum Color { Red = 1 } yields Text "Red" and Value "Red",
                            // not "1".
                            SelectListItem sli = new SelectListItem()
                            {
                                Text = Enum.GetName(radioGroupTypeAttr.ap_OptionsFromEnum, enum_Val),
                                Value = enum_Val.ToString(),
                            };
                            fieldControlModel.ap_RadioGroupModel.ap_Options.Add(sli);
                        }
                    }
                    else if (!String.IsNullOrWhiteSpace(radioGroupTypeAttr.ap_OptionsFromPropertyCodeTableName))
                    {
                        // Looks up the code table rows by name through the framework helper and
                        // turns each row into a radio option.
                        var dataList4Dropdown = htmlHelper.ap_FrameworkHelper().am_PropertyCodeValues(new global::NORSAVAN.PropCodeValueDataEntity.PropCodeValueEntity()
                        {
                            PropertyCodeTable = radioGroupTypeAttr.ap_OptionsFromPropertyCodeTableName,
                        });
                        foreach(var item in dataList4Dropdown)
                        {
                            SelectListItem sli = new SelectListItem()
                            {
                                Text = String.IsNullOrWhiteSpace(item.Value) ? item.Code : item.Value,
                                Value = String.IsNullOrWhiteSpace(item.Code) ? item.Value : item.Code,
                            };
                            fieldControlModel.ap_RadioGroupModel.ap_Options.Add(sli);
                        }
                    }
                    else if (radioGroupTypeAttr.ap_OptionsFromPropertyCodeTableId != null)
                    {
                        // Same lookup as the name branch, keyed by table id instead, with the same
                        // Code/Value fallback.
                        var dataList4Dropdown = htmlHelper.ap_FrameworkHelper().am_PropertyCodeValues(new global::NORSAVAN.PropCodeValueDataEntity.PropCodeValueEntity()
                        {
                            PropertyCodeTableID = radioGroupTypeAttr.ap_OptionsFromPropertyCodeTableId,
                        });
                        foreach (var item in dataList4Dropdown)
                        {
                            SelectListItem sli = new SelectListItem()
                            {
                                Text = String.IsNullOrWhiteSpace(item.Value) ? item.Code : item.Value,
                                Value = String.IsNullOrWhiteSpace(item.Code) ? item.Value : item.Code,
                            };
                            fieldControlModel.ap_RadioGroupModel.ap_Options.Add(sli);
                        }
                    }
                    if (radioGroupTypeAttr.ap_DefaultSelection != null)
                    {
                        // Selection is a string match against each option's Value, so for enum
                        // options the default must be the member name. Every other option is set
                        // unselected.
                        fieldControlModel.ap_RadioGroupModel.ap_Options.ForEach(sli => sli.Selected = sli.Value == radioGroupTypeAttr.ap_DefaultSelection);
                    }
                }
            }

            // Per-property visual settings can only restrict the field; they never clear
            // read-only, disabled or hidden.
            if (visualModelInitArgs != null)
            {
                AB_PropertyModel propertyModel = visualModelInitArgs.ap_PropertyModelDictionary[fieldControlModel.ap_PropertyName];
                if (propertyModel != null)
                {
                    if (propertyModel.ap_IsReadOnly == true)
                    {
                        fieldControlModel.ap_IsReadOnly = true;
                    }
                    // A null ap_IsEnabled counts as not enabled, so the field is disabled unless
                    // the flag is explicitly true; ap_IsVisible works the same way for hidden.
                    if (propertyModel.ap_IsEnabled != true)
                    {
                        fieldControlModel.ap_IsDisabled = true;
                    }
                    if (propertyModel.ap_IsVisible != true)
                    {
                        fieldControlModel.ap_IsHidden = true;
                    }
                }
            }

            if (fieldControlModel.ap_IsDisabled == true || fieldControlModel.ap_IsReadOnly == true)
            {
                // Setting the type here also keeps the later step that reads the editor's input
                // type from replacing it.
                fieldControlModel.ap_InputType = "text";
            }

            // Only Date, Time, PhoneNumber, MultilineText, EmailAddress, Password and ImageUrl
            // change the model; the other cases leave it as is.
            switch (fieldControlModel.ap_DataType)
            {
                case DataType.Date:
                    {
                        // The datepicker class is added only when the field is editable. An
                        // explicit read-only true or a disabled field keeps a plain text box.
                        if ((fieldControlModel.ap_IsReadOnly == false || fieldControlModel.ap_IsReadOnly == null)
                            && fieldControlModel.ap_IsDisabled != true)
                        {
                            string newClass = "form-control datepicker";
                            // The new class goes first, so a caller class "wide" becomes
                            // "form-control datepicker wide".
                            fieldControlModel.ap_FieldClass = String.IsNullOrWhiteSpace(fieldControlModel.ap_FieldClass) ? newClass : $"{newClass} {fieldControlModel.ap_FieldClass}";
                            // Workaround: The dates with browser support turn out to be in isoformat and the dates renderd from the
                            // server are on the server time zone and with browser time zone are wrong dates. So, drop supporting for
                            // html 5 datepicker and just use the jquery datepicker. So, apply following attibute to force that mode.
                            if (fieldControlModel.ap_DataFormatString == "{0:d}")
                            {
                                // Applied only when the display format is exactly "{0:d}", and
                                // placed ahead of any data attributes the caller gave.
                                string newData = "data-dateformat=mm/dd/yy";
                                fieldControlModel.ap_FieldDataAttributes = String.IsNullOrWhiteSpace(fieldControlModel.ap_FieldDataAttributes) ? newData : $"{newData} {fieldControlModel.ap_FieldDataAttributes}";

                                if (!String.IsNullOrWhiteSpace(fieldControlModel.ap_Value))
                                {
                                    // The earlier ToString value is parsed with DateTime.Parse and
                                    // reformatted with {0:d}, which drops the time part. Text that
                                    // does not parse throws FormatException.
                                    fieldControlModel.ap_Value = String.Format(fieldControlModel.ap_DataFormatString, DateTime.Parse(fieldControlModel.ap_Value));
                                }
                            }
                        }
                        if (autoAppendIconForKnownDataTypes == true) { fieldControlModel.ap_IconAppend = "fa fa-calendar"; }
                        if (autoPrependIconForKnownDataTypes == true) { fieldControlModel.ap_IconPrepend = "fa fa-calendar"; }
                        // Dates are always a text input, even when editable, so the browser's own
                        // date picker is not used.
                        fieldControlModel.ap_InputType = "text";
                    }
                    break;
                case DataType.Time:
                    {
                        string newClass = "form-control bootstrap-timepicker timepicker";
                        // Time fields always get the timepicker classes, ahead of caller classes
                        // and whether editable or not.
                        fieldControlModel.ap_FieldClass = String.IsNullOrWhiteSpace(fieldControlModel.ap_FieldClass) ? newClass : $"{newClass} {fieldControlModel.ap_FieldClass}";
                        if (autoAppendIconForKnownDataTypes == true) { fieldControlModel.ap_IconAppend = "fa fa-clock-o"; }
                        if (autoPrependIconForKnownDataTypes == true) { fieldControlModel.ap_IconPrepend = "fa fa-clock-o"; }
                        fieldControlModel.ap_InputType = "text";
                    }
                    break;
                case DataType.Duration:
                    break;
                case DataType.PhoneNumber:
                    {
                        if (autoAppendIconForKnownDataTypes == true) { fieldControlModel.ap_IconAppend = "fa fa-phone"; }
                        if (autoPrependIconForKnownDataTypes == true) { fieldControlModel.ap_IconPrepend = "fa fa-phone"; }
                    }
                    break;
                case DataType.Currency:
                    break;
                case DataType.Text:
                    break;
                case DataType.Html:
                    break;
                case DataType.MultilineText:
                    {
                        // This sets the label class, not the field class, and replaces any caller
                        // value. It is later prefixed with the tag name.
                        fieldControlModel.ap_LabelFieldClass = "textarea-resizable";
                        if (autoAppendIconForKnownDataTypes == true) { fieldControlModel.ap_IconAppend = "fa fa-comment"; }
                        if (autoPrependIconForKnownDataTypes == true) { fieldControlModel.ap_IconPrepend = "fa fa-comment"; }
                    }
                    break;
                case DataType.EmailAddress:
                    {
                        if (autoAppendIconForKnownDataTypes == true) { fieldControlModel.ap_IconAppend = "fa fa-envelope-o"; }
                        if (autoPrependIconForKnownDataTypes == true) { fieldControlModel.ap_IconPrepend = "fa fa-envelope-o"; }
                    }
                    break;
                case DataType.Password:
                    {
                        if (autoAppendIconForKnownDataTypes == true) { fieldControlModel.ap_IconAppend = "fa fa-lock"; }
                        if (autoPrependIconForKnownDataTypes == true) { fieldControlModel.ap_IconPrepend = "fa fa-lock"; }
                    }
                    break;
                case DataType.Url:
                    break;
                case DataType.ImageUrl:
                    {
                        // An image URL renders as an img tag unless the caller already picked a
                        // tag.
                        if (fieldControlModel.ap_FieldHTMLTag == AB_FieldControlModel.AB_FieldHTMLTags.undefined) { fieldControlModel.ap_FieldHTMLTag = AB_FieldControlModel.AB_FieldHTMLTags.img; }
                    }
                    break;
                case DataType.CreditCard:
                    break;
                case DataType.PostalCode:
                    break;
                case DataType.Upload:
                    break;
                default:
                    break;
            }

            // The default editor is rendered only so its tag, type and class can be read; that
            // HTML is not output directly.
            string outerHtmlTagString = ((HtmlString)htmlHelper.EditorFor(expression)).ToHtmlString();
            HtmlParser parser = new HtmlParser();
            IHtmlDocument document = parser.ParseDocument(outerHtmlTagString);
            // The selector uses the full field name including any template prefix, so with prefix
            // "Order" the expression m => m.City matches name "Order.City".
            IElement element = document.QuerySelector($"[name='{htmlHelper.ViewData.TemplateInfo.GetFullHtmlFieldName(ExpressionHelper.GetExpressionText(expression))}']");

            if (fieldControlModel.ap_FieldHTMLTag == AB_FieldControlModel.AB_FieldHTMLTags.undefined)
            {
                // The tag name is parsed with ignoreCase because AngleSharp reports HTML tag names
                // in upper case, such as "INPUT". A tag with no matching enum member makes
                // Enum.Parse throw.
                fieldControlModel.ap_FieldHTMLTag = (AB_FieldControlModel.AB_FieldHTMLTags)Enum.Parse(typeof(AB_FieldControlModel.AB_FieldHTMLTags), element.TagName, true);
            }
            if (fieldControlModel.ap_FieldHTMLTag == AB_FieldControlModel.AB_FieldHTMLTags.input)
            {
                if (fieldControlModel.ap_InputType == null)
                {
                    // The editor's type attribute is used only when no earlier step set a type;
                    // date, time, disabled and read-only fields already have "text".
                    fieldControlModel.ap_InputType = element.GetAttribute("type");
                }
            }
            if (fieldControlModel.ap_FieldHTMLTag == AB_FieldControlModel.AB_FieldHTMLTags.select)
            {
                // A select's options are copied as raw inner HTML so the partial view can render
                // the same option list.
                fieldControlModel.ap_FieldInnerHTML = MvcHtmlString.Create(element.InnerHtml);
            }
            // The label class always starts with the tag name. A textarea with
            // "textarea-resizable" gives "textarea textarea-resizable".
            fieldControlModel.ap_LabelFieldClass = String.IsNullOrWhiteSpace(fieldControlModel.ap_LabelFieldClass)
                ? fieldControlModel.ap_FieldHTMLTag.ToString() : $"{fieldControlModel.ap_FieldHTMLTag.ToString()} {fieldControlModel.ap_LabelFieldClass}";
            if (element.GetAttribute("class") != null)
            {
                // The editor's own classes come first, then classes added above. Editor class
                // "text-box" plus "form-control datepicker" gives "text-box form-control
                // datepicker".
                fieldControlModel.ap_FieldClass = String.IsNullOrWhiteSpace(fieldControlModel.ap_FieldClass)
                    ? element.GetAttribute("class") : $"{element.GetAttribute("class")} {fieldControlModel.ap_FieldClass}";
            }

            // The partial view named by the model does the final markup.
            return htmlHelper.Partial(fieldControlModel.ap_PartialView_FieldControl, fieldControlModel);
        }

        /// <summary>
        /// Reads the address text and property name from metadata, then passes anchorTagOnly as
        /// false to get the wrapped section form.
        /// </summary>
        public static MvcHtmlString am_EmbedGoogleMapsLink<TModel, TProperty>(this HtmlHelper<TModel> htmlHelper, Expression<Func<TModel, TProperty>> expression, string linkTarget = "_blank", string cssClass = "map", string size = "350x310", int scale = 2, string maptype = "roadmap", bool sensor = false)
        {
            ModelMetadata modelMetadata = ModelMetadata.FromLambdaExpression(expression, htmlHelper.ViewData);
            string fullAddressPropertyValue = modelMetadata.Model?.ToString();
            string fullAddressPropertyName = modelMetadata.PropertyName;
            return am_EmbedGoogleMapsLink(htmlHelper, fullAddressPropertyValue, fullAddressPropertyName, linkTarget, cssClass, size, scale, maptype, sensor, false);
        }

        /// <summary>
        /// Called directly, this overload returns only the link unless anchorTagOnly is false.
        /// </summary>
        public static MvcHtmlString am_EmbedGoogleMapsLink(this HtmlHelper htmlHelper, string fullAddressPropertyValue, string fullAddressPropertyName = null
        , string linkTarget = "_blank", string cssClass = "map", string size = "350x310", int scale = 2, string maptype = "roadmap", bool sensor = false, bool anchorTagOnly = true)
        {
            // A null address becomes empty, and each ", " becomes ",", so "A, B" turns into "A,B"
            // before the URLs are built.
            fullAddressPropertyValue = (fullAddressPropertyValue ?? string.Empty).Replace(", ", ",");
            string address = fullAddressPropertyValue;
            // The link target and the image come from the parent namespace helper class, which
            // gets the size, scale, map type and sensor values.
            string urlLink = OBMERA.Core.MVC.Shared.Infrastructure.Helpers.AB_HtmlHelpers.GoogleMapUrl(htmlHelper, address);
            MvcHtmlString tagImg = OBMERA.Core.MVC.Shared.Infrastructure.Helpers.AB_HtmlHelpers.EmbeddedGoogleMap(htmlHelper, address, cssClass, size, scale, maptype, sensor);
            TagBuilder tagAnchor = new TagBuilder("a");
            tagAnchor.Attributes["href"] = urlLink;
            tagAnchor.Attributes["target"] = linkTarget;
            // The image markup is placed inside the anchor as raw HTML.
            tagAnchor.InnerHtml = tagImg.ToHtmlString();

            if (anchorTagOnly)
            {
                return MvcHtmlString.Create(tagAnchor.ToString());
            }
            else
            {
                // The section carries fixed classes for styling, and the inner div's name
                // attribute holds the property name.
                TagBuilder tagSection = new TagBuilder("section");

                tagSection.Attributes["class"] = "obmera-field-control-group obmera-googlemaps";
                TagBuilder tagDiv = new TagBuilder("div");
                tagDiv.Attributes["name"] = fullAddressPropertyName;
                tagDiv.InnerHtml = tagAnchor.ToString();

                tagSection.InnerHtml = tagDiv.ToString();

                return MvcHtmlString.Create(tagSection.ToString());
            }
        }


    }
}
#endregion
