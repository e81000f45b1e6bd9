/*
 * Supplies client-side validation rules for four custom validation attributes. Start registers one
 * adapter per attribute with the data-annotations provider, so MVC creates the matching adapter
 * whenever it finds that attribute on a model property. Start must run before views render for the
 * rules to reach the page. Each adapter's GetClientValidationRules turns the attribute's settings
 * into the standard required, string-length, regex or range rules. The error message comes from
 * the attribute, formatted with the property's display name.
 */
using OBMERA.Core.NORSAVAN.Base;
using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web.Mvc;

namespace OBMERA.Core.MVC.Shared.App_Start {

    public static class AB_ValidationAttributesStart {
        public static void Start() {
            DataAnnotationsModelValidatorProvider.RegisterAdapter(typeof(AB_RequiredField), typeof(AB_RequiredFieldModelValdiator));
            DataAnnotationsModelValidatorProvider.RegisterAdapter(typeof(AB_Length), typeof(AB_LengthModelValidator));
            DataAnnotationsModelValidatorProvider.RegisterAdapter(typeof(AB_ValidateList), typeof(AB_ValidateListModelValidator));
            DataAnnotationsModelValidatorProvider.RegisterAdapter(typeof(AB_ValidateRange), typeof(AB_ValidateRangeModelValidator));
        }
    }

    public class AB_RequiredFieldModelValdiator : DataAnnotationsModelValidator<AB_RequiredField> {
        public AB_RequiredFieldModelValdiator(ModelMetadata metadata, ControllerContext context, AB_RequiredField attribute)
            : base(metadata, context, attribute) {
        }

        public override System.Collections.Generic.IEnumerable<ModelClientValidationRule> GetClientValidationRules() {
            var mcvr = new ModelClientValidationRequiredRule(Attribute.FormatErrorMessage(Metadata.GetDisplayName()));
            return new ModelClientValidationRequiredRule[] { mcvr };
        }
    }

    public class AB_LengthModelValidator : DataAnnotationsModelValidator<AB_Length> {
        public AB_LengthModelValidator(ModelMetadata metadata, ControllerContext context, AB_Length attribute)
            : base(metadata, context, attribute) {
        }

        public override System.Collections.Generic.IEnumerable<ModelClientValidationRule> GetClientValidationRules() {
            // The attribute's minimum and maximum go straight into the standard length rule.
            var mcvr = new ModelClientValidationStringLengthRule(Attribute.FormatErrorMessage(Metadata.GetDisplayName()), Attribute.ap_MinLength, Attribute.ap_MaxLength);
            // The three decimal parameters are added only when ap_IsForDecimal is set; otherwise
            // the rule carries just the two lengths.
            if (Attribute.ap_IsForDecimal) {
                mcvr.ValidationParameters["ap_isfordecimal"] = Attribute.ap_IsForDecimal;
                mcvr.ValidationParameters["ap_decimallength"] = Attribute.ap_DecimalLength;
                mcvr.ValidationParameters["ap_decimalplaces"] = Attribute.ap_DecimalPlaces;
            }

            return new ModelClientValidationStringLengthRule[] { mcvr };
        }
    }

    public class AB_ValidateListModelValidator : DataAnnotationsModelValidator<AB_ValidateList> {

        public AB_ValidateListModelValidator(ModelMetadata metadata, ControllerContext context, AB_ValidateList attribute)
            : base(metadata, context, attribute) {
        }

        public override System.Collections.Generic.IEnumerable<ModelClientValidationRule> GetClientValidationRules() {
            var rules = new System.Collections.Generic.List<ModelClientValidationRule>();


            // Added only when ap_AllowNullBlankOrZeroValue is false, so a list rule can be
            // optional or required.
            if (!Attribute.ap_AllowNullBlankOrZeroValue) rules.Add(new ModelClientValidationRequiredRule(Attribute.FormatErrorMessage(Metadata.GetDisplayName()))); // Implements NULL check...


            // ap_Values must be an object array, or this cast throws when the field renders. For
            // values "Yes" and "No", compared without case, this gives
            // ^(?:[yY][eE][sS]|[nN][oO])$, which matches only a whole listed value.
            var affirmValues = "^(?:" + string.Join("|", ((object[])Attribute.ap_Values).Select(v =>  ToPattern(v.ToString()))) + ")$";
            // The negative lookahead turns the same alternatives into a pattern that matches any
            // input except exactly one listed value, e.g. "Maybe" matches but "yes" does not.
            var negateValues = "^(?!(?:" + string.Join("|", ((object[])Attribute.ap_Values).Select(v => ToPattern(v.ToString()))) + ")$).*";

            var errMsg = Attribute.FormatErrorMessage(Metadata.GetDisplayName());
            switch (Attribute.ap_InErrorWhen) {
                case AB_InErrorWhen.ValueListed:
                    rules.Add(new ModelClientValidationRegexRule(errMsg, affirmValues));
                    break;
                case AB_InErrorWhen.ValueNotListed:
                    rules.Add(new ModelClientValidationRegexRule(errMsg, negateValues));
                    break;
                // Any other ap_InErrorWhen value throws while the field's rules are being built,
                // that is, when the view renders it.
                default: throw new Exception("ListValidationAttribute: unrecognized value for ap_InErrorWhen: " + Attribute.ap_InErrorWhen);
            }

            return rules;
        }

        /// <summary>
        /// Builds a regex fragment that matches the value literally. The client regex rule carries
        /// only a pattern and no flags, so case-insensitivity is built in. Each character whose
        /// lower and upper forms differ becomes a class, e.g. "a1" gives [aA]1. Every other
        /// character is escaped.
        /// </summary>
        private string ToPattern(string value) {
            if (Attribute.ap_IsCaseSensitive) return Regex.Escape(value);
            var sb = new System.Text.StringBuilder();
            foreach (var c in value) {
                var lower = char.ToLowerInvariant(c);
                var upper = char.ToUpperInvariant(c);
                sb.Append(lower != upper ? "[" + lower + upper + "]" : Regex.Escape(c.ToString()));
            }
            return sb.ToString();
        }

    }

    public class AB_ValidateRangeModelValidator : DataAnnotationsModelValidator<AB_ValidateRange> {

        public AB_ValidateRangeModelValidator(ModelMetadata metadata, ControllerContext context, AB_ValidateRange attribute)
            : base(metadata, context, attribute) {
        }

        public override System.Collections.Generic.IEnumerable<ModelClientValidationRule> GetClientValidationRules() {
            var rules = new System.Collections.Generic.List<ModelClientValidationRule>();
            // Same optional or required choice as in the list validator.
            if (!Attribute.ap_AllowNullBlankOrZeroValue) rules.Add(new ModelClientValidationRequiredRule(Attribute.FormatErrorMessage(Metadata.GetDisplayName()))); // Implements NULL check...

            // ap_LowValue and ap_HighValue become the minimum and maximum of the standard range
            // rule.
            var mcvr = new ModelClientValidationRangeRule(Attribute.FormatErrorMessage(Metadata.GetDisplayName()), Attribute.ap_LowValue, Attribute.ap_HighValue);

            rules.Add(mcvr);
            return rules;
        }

    }

}
