/*
 * Tags model properties with a stage number and copies them between the model and the ASP.NET
 * session, so a multi-step form keeps earlier answers across requests. am_SetNextStage sets the
 * stage and then saves every property of the stages below it under the model's session key prefix
 * plus the property name. am_Initialize reads those saved values back onto the model, trims the
 * model state to the current stage and adds errors from IValidatableObject. am_ExecuteCurrentStage
 * invokes the method mapped to the current stage and calls am_HandleStageReturnedSuccess when the
 * error level is SUCCESS. Every session access goes through HttpContext.Current, so a current
 * request with a session is required.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Reflection;
using System.Web;
using System.Web.Mvc;

namespace OBMERA.Core.MVC.Base.Infrastructure.Extensions
{
    /// <summary>
    /// One stage per property, and the tag also applies where the property is overridden or
    /// inherited.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, Inherited = true, AllowMultiple = false)]
    public sealed class AB_StagedWizardAttribute : Attribute
    {
        private readonly int _Stage;

        public AB_StagedWizardAttribute(int stage)
        {
            _Stage = stage;
        }

        public int ap_Stage
        {
            get { return _Stage; }
        }
    }

    public static class AB_StagedWizardModelExtensions
    {
        public static List<string> am_GetStagePropertyNames(this IAB_StagedWizardModel model, int stage)
        {
            List<string> props = new List<string>();
            PropertyInfo[] modelProperties =
                model.GetType().GetProperties(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
            foreach (PropertyInfo pInfo in modelProperties)
            {
                object[] pAttribs = pInfo.GetCustomAttributes(typeof(AB_StagedWizardAttribute), true);
                if (!pAttribs.Any()) { continue; }

                // Untagged properties are skipped; for example, with stage 1 requested, only names
                // tagged 1 are returned, and public and non-public ones are treated alike.
                if ((pAttribs[0] as AB_StagedWizardAttribute).ap_Stage == stage)
                    props.Add(pInfo.Name);
            }
            return props;
        }

        public static void am_Initialize(this IAB_StagedWizardModel model, ModelStateDictionary modelState)
        {
            // Only stages strictly below the current one are restored: at stage 2, stages 0 and 1
            // are read, and at stage 0 nothing is.
            for (int stageIterator = 0; stageIterator < model.ap_Stage; stageIterator++)
            {
                List<string> propertyNames = am_GetStagePropertyNames(model, stageIterator);
                foreach (string pName in propertyNames) 
                {
                    PropertyInfo pInfo = model.GetType().GetProperty(pName,
                        BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
                    if (pInfo != null)
                    {
                        // A key that was never stored reads as null, and that null is written to
                        // the property.
                        object pValue = System.Web.HttpContext.Current.Session[model.ap_SessionKeyPrefix + pName];
                        pInfo.SetValue(model, pValue, null);
                    }
                }
            }

            am_AdjustModelStateForStage(model, modelState);
        }

        /// <summary>
        /// Setting the stage before saving makes the save cover the stage just finished: moving
        /// from 1 to 2 stores stages 0 and 1.
        /// </summary>
        public static void am_SetNextStage(this IAB_StagedWizardModel model, int nextStage)
        {
            model.ap_Stage = nextStage;
            am_StoreStageInfoInSession(model);
        }

        public static void am_StoreStageInfoInSession(this IAB_StagedWizardModel model)
        {
            for (int stageIterator = 0; stageIterator < model.ap_Stage; stageIterator++)
            {
                List<string> propertyNames = am_GetStagePropertyNames(model, stageIterator);
                foreach (string pName in propertyNames)
                {
                    PropertyInfo pInfo = model.GetType().GetProperty(pName,
                        BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
                    if (pInfo != null)
                    {
                        HttpContext.Current.Session[model.ap_SessionKeyPrefix + pName] = pInfo.GetValue(model, null);
                    }
                }
            }
        }

        public static void am_AdjustModelStateForStage(this IAB_StagedWizardModel model, ModelStateDictionary modelState)
        {
            // remove model state entries that do not belong to the current stage
            List<string> stagePropertyNames = am_GetStagePropertyNames(model, model.ap_Stage);
            List<string> stagePropertysToRemove = new List<string>();
            // Keys are copied into a list first so that removing entries does not change the
            // collection being enumerated; matching is by exact property name.
            stagePropertysToRemove.AddRange(
                modelState.Keys.Where(k => !stagePropertyNames.Contains(k)));
            foreach (string pName in stagePropertysToRemove)
            {
                modelState.Remove(pName);
            }

            // validate the model and populate errors
            if (model is IValidatableObject)
            {
                // Validate runs over the whole model, and each error is added once per member name
                // it lists, so results without member names add nothing.
                IEnumerable<ValidationResult> retVals = (model as IValidatableObject).Validate(new ValidationContext(model, null, null));
                foreach (ValidationResult val in retVals)
                {
                    foreach (string entry in val.MemberNames)
                    {
                        modelState.AddModelError(entry, val.ErrorMessage);
                    }
                }
            }
        }

        public static void am_ExecuteCurrentStage(this IAB_StagedWizardModel model)
        {
            Dictionary<int, string> stagesAndMethods = model.ap_MethodForStage;
            // A stage with no method name throws rather than doing nothing.
            if (!stagesAndMethods.ContainsKey(model.ap_Stage))
            {
                throw new InvalidOperationException("Invalid stage " + model.ap_Stage);
            }

            MethodInfo methodInfo = model.GetType().GetMethod(stagesAndMethods[model.ap_Stage],
                BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
            if (methodInfo == null) { throw new InvalidOperationException("Invalid method " + stagesAndMethods[model.ap_Stage]); }
            // The method is called with no arguments and its return value is ignored, so each
            // mapped method must be parameterless.
            methodInfo.Invoke(model, null);

            // The error level is read after the stage method runs, so that method decides whether
            // the success handler is called.
            if (model.ap_ErrorLevel == ERRORLEVEL.SUCCESS) { model.am_HandleStageReturnedSuccess(); }
        }
    }
}
