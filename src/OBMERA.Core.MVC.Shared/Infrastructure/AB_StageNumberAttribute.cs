using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using System.Reflection;

namespace OBMERA.Core.MVC.Shared.Infrastructure
{
    [AttributeUsage(AttributeTargets.Property, Inherited = true, AllowMultiple = false)]
    public sealed class AB_StageNumberAttribute : Attribute
    {        
        readonly int _StageNumber;
        
        public AB_StageNumberAttribute(int stageNumber)
        {
            _StageNumber = stageNumber;
        }
        
        public int ap_StageNumber 
        { 
            get { return _StageNumber; } 
        }                
    }

    public static class AB_StagedFormModelExtensions
    {
        public static void am_SaveModel<T>(this T model, Controllers.AB_BaseController controller) where T : IAB_StagedFormModel
        {
            string tempDataKey = "__" + model.GetType().Name;
            controller.TempData[tempDataKey] = model;
            controller.am_StoreModelStateErrors();
        }

        public static T am_RetrieveSavedModel<T>(Controllers.AB_BaseController controller) where T : IAB_StagedFormModel
        {
            string tempDataKey = "__" + typeof(T).Name;            
            object retValue = controller.TempData[tempDataKey];
            controller.am_RestoreModelStateErrors();
            return (T)retValue;
        }

        public static void am_ClearSavedModel<T>(this T model, Controllers.AB_BaseController controller) where T : IAB_StagedFormModel
        {
            string tempDataKey = "__" + model.GetType().Name;
            controller.TempData.Remove(tempDataKey);
            controller.ModelState.Clear();            
        }

        //returns the names of the properties tagged for a specified stage
        public static List<string> am_GetStagePropertyNames(this IAB_StagedFormModel model, int stage)
        {
            List<string> pList = new List<string>();
            // get a collection of all properties in this model class
            PropertyInfo[] propertyInfos = model.GetType().GetProperties(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
            // iterate each property
            foreach (PropertyInfo pi in propertyInfos)
            {
                // if this property is not tagged for a stage continue on
                object[] stageAttributes = pi.GetCustomAttributes(typeof(AB_StageNumberAttribute), true);
                if (!stageAttributes.Any())
                    continue;
                // if this property is for the current stage then add it to our list
                if ((stageAttributes[0] as AB_StageNumberAttribute).ap_StageNumber == stage) pList.Add(pi.Name);
            }            
            return pList;
        }

        //returns the pair of Property Name and its Value for a specified stage
        public static List<KeyValuePair<string, object>> am_GetStageProperties(this IAB_StagedFormModel model, int stage)
        {
            Type modelType = model.GetType();
            List<KeyValuePair<string, object>> kvList = new List<KeyValuePair<string, object>>();
            am_GetStagePropertyNames(model, stage).ForEach(m => {
                PropertyInfo pi = modelType.GetProperty(m, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
                object piValue = pi.GetValue(model, null);
                kvList.Add(new KeyValuePair<string, object>(m, piValue));
            });
            return kvList;
        }

        public static List<int> am_GetStageNumbers(this IAB_StagedFormModel model)
        {            
            List<int> stageNumbers = new List<int>();

            // get a collection of all properties in this model class
            PropertyInfo[] propertyInfos = model.GetType().GetProperties(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
            // iterate each property
            foreach (PropertyInfo pi in propertyInfos)
            {
                // if this property is not tagged for a stage continue on
                object[] stageAttributes = pi.GetCustomAttributes(typeof(AB_StageNumberAttribute), true);
                if (!stageAttributes.Any()){
                    continue;
                }
                AB_StageNumberAttribute stageAttribute = stageAttributes[0] as AB_StageNumberAttribute;

                // if this has a new stage number add it to the collection of stage numbers
                if (!stageNumbers.Contains(stageAttribute.ap_StageNumber)) stageNumbers.Add(stageAttribute.ap_StageNumber);
            } 

            return stageNumbers;
        }

        //stores the submitted model over the saved model for the current stage
        public static void am_UpdateSavedModel(this IAB_StagedFormModel savedModel, IAB_StagedFormModel submittedModel, ModelStateDictionary modelState)
        {            
            if (!savedModel.ap_StageNumber.HasValue)
                return;
            
            Type savedModelType = savedModel.GetType();

            //remove properties only valid for other stages       
            foreach (int stageNumber in savedModel.am_GetStageNumbers().Where(n => !(n == savedModel.ap_StageNumber.Value))) 
            {
                foreach (string propertyName in savedModel.am_GetStagePropertyNames(stageNumber)) 
                {
                    modelState.Remove(propertyName);
                } 
            }

            //update the properties in the saved model corresponding to the new properties from the posted model
            List<string> stageProperties = savedModel.am_GetStagePropertyNames(savedModel.ap_StageNumber.Value);
            
            savedModel.am_GetStagePropertyNames(savedModel.ap_StageNumber.Value).ForEach(m =>
            {
                PropertyInfo savedModelProperty = savedModelType.GetProperty(m, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
                object savedModelValue = savedModelProperty.GetValue(submittedModel, null);
                savedModelProperty.SetValue(savedModel, savedModelValue);
            });
        }

        //calls the method associated with the current stage
        public static void am_ExecuteCurrentStage(this IAB_StagedFormModel model) 
        {
            if (!model.ap_StageNumber.HasValue)
                return;

            Dictionary<int, string> stageMap = model.ap_MethodForStage;

            if (!stageMap.ContainsKey(model.ap_StageNumber.Value))
            {
                throw new InvalidOperationException("Invalid stage " + model.ap_StageNumber);
            }            

            MethodInfo stageMethod = model.GetType().GetMethod(stageMap[model.ap_StageNumber.Value], BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
            if (stageMethod == null)
            {
                throw new InvalidOperationException("Invalid method " + stageMap[model.ap_StageNumber.Value]);
            }

            stageMethod.Invoke(model, null);
        }       
    }
}
