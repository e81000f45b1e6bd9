/*
 * Loads and completes custom field value records through the framework's business-process base
 * class. The base-class data-access settings are filled in here. For one subbrowser view, the
 * select adds blank values for every custom field defined for the namespace that has no stored row
 * yet. Two public helpers query stored values for a namespace: one returns the reference keys
 * whose values match every search pair, the other attaches a full, sequence-ordered value list to
 * each entity. Both helpers use GetCustomFieldsForNamespace to get the field definitions from the
 * custom-fields process and CreateCustomFieldValueFromCustomField to build the blank entries.
 */
using System.Linq;
using OBMERA.CF.NORSAVAN.CF_CustomFieldValuesDataAccessLayer;
using OBMERA.CF.NORSAVAN.CF_CustomFieldValuesDataEntity;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.CF.NORSAVAN.CF_CustomFieldsDataEntity;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.CF.NORSAVAN.CF_CustomFieldsBusinessProcess;

namespace OBMERA.CF.NORSAVAN.CF_CustomFieldValuesBusinessProcess
{
    /// <summary>
    /// This is the Bussiness object process class that contains the business logic for CF_CustomFieldValues process.
    /// </summary>
    [System.ServiceModel.Activation.AspNetCompatibilityRequirements(RequirementsMode = System.ServiceModel.Activation.AspNetCompatibilityRequirementsMode.Allowed)]
    public class CF_CustomFieldValuesBP : AB_FrameworkBusinessObjectProcessBase<CF_CustomFieldValuesEntity>, ICF_CustomFieldValuesBPServiceContract, AB_IBusinessObjectProcessBaseServiceContract<CF_CustomFieldValuesEntity>
    {
        /// <summary>
        /// Fills the base class's data-access settings: a proxy client type name, a direct-access
        /// DAL type and a service file name. These protected fields are read by the base, not by
        /// this class.
        /// </summary>
        private void RG_SetParentProperties()
        {
            ap_ServiceDalTypeFullName = "OBMERA.CF.NORSAVAN.CF_CustomFieldValuesBusinessProcess.ServiceProxy.CF_CustomFieldValuesDALServiceContractClient";
            ap_DirectAccessDalType = typeof(CF_CustomFieldValuesDALForSQL);
            ap_SvcName = "CF_CustomFieldValuesDAL.svc";
        }

        /// <summary>
        /// An overrideable method that can be used to set parent properties from this class
        /// </summary>
        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
        }

        /// <summary>
        /// An overrideable method that can be used to to do custom actions after business object process's dal instance is initialized.
        /// </summary>
        protected override void am_OnDalObjectInitialized()
        {
        }

        /// <summary>
        /// Processes request by the client.
        /// </summary>
        public override AB_ProcessRequestReturnArgs am_ProcessRequest(AB_ProcessRequestInputArgs inputArgs)
        {
            var cmdId = inputArgs.ap_CommandID;
            return base.am_ProcessRequest(inputArgs);
        }

        /// <summary>
        /// Runs the base select first. Only a successful select for the
        /// "CF_CustomFieldValues_Subbrowser" view, whose input entity is a values entity, is
        /// extended; any other result is returned unchanged.
        /// </summary>
        public override AB_SelectReturnArgs am_Select(AB_SelectInputArgs inputArgs)
        {
            var result = base.am_Select(inputArgs);

            if (!result.ap_IsSuccess || inputArgs.ap_View != "CF_CustomFieldValues_Subbrowser")
                return result;

            var cf_CustomFieldValuesEntity = inputArgs.ap_InputEntity as CF_CustomFieldValuesEntity;

            if (cf_CustomFieldValuesEntity == null)
                return result;

            // The input entity's ReferenceNamespace picks the field definitions. If that lookup
            // fails, the result is marked failed and its messages are replaced, but the records
            // from the base select stay in it.
            var customFieldsForReferenceNamespaceArgs = CF_CustomFieldValuesBP.GetCustomFieldsForNamespace(cf_CustomFieldValuesEntity.ReferenceNamespace, inputArgs);

            if (!customFieldsForReferenceNamespaceArgs.ap_IsSuccess)
            {
                result.ap_ReturnCode = AB_ReturnCodes.E_Failed.ToString();
                result.ap_Messages = customFieldsForReferenceNamespaceArgs.ap_Messages;
                return result;
            }

            var customFields = customFieldsForReferenceNamespaceArgs.ap_OutputRecords as System.Collections.Generic.IEnumerable<CF_CustomFieldsEntity>;
            var customFieldValues = result.ap_OutputRecords as System.Collections.ObjectModel.ObservableCollection<CF_CustomFieldValuesEntity>;

            if (customFields != null && customFields.Any())
            {
                foreach (var customField in customFields)
                {
                    // Namespace and field name are both compared ignoring case, so a stored
                    // "Color" row stops a definition named "COLOR" from adding a duplicate blank.
                    if (!customFieldValues.Any(x => x.ReferenceNamespace.Equals(customField.ReferenceNamespace, System.StringComparison.InvariantCultureIgnoreCase) && x.FieldName.Equals(customField.FieldName, System.StringComparison.InvariantCultureIgnoreCase)))
                    {
                        // The blank takes the browsed entity's ReferenceKey, so it belongs to the
                        // same record as the stored rows.
                        var customFieldValue = CreateCustomFieldValueFromCustomField(cf_CustomFieldValuesEntity.ReferenceKey, customField);
                        customFieldValues.Add(customFieldValue);
                    }
                }
            }

            if (customFieldValues != null)
            {
                // The count is reset so it includes the added blanks: 3 stored rows plus 2 blanks
                // gives 5.
                result.ap_RecordCount = customFieldValues.Count;
            }

            return result;
        }

        /// <summary>
        /// Returns a collection of entity keys for which all the search entities are linked
        /// </summary>
        public System.Collections.Generic.IEnumerable<string> GetEntityKeysForSearchEntities(string referenceNamespace, System.Collections.Generic.IEnumerable<CustomFieldSearchEntity> searchEntities, AB_InputArgsBase inputArgs, out System.Collections.Generic.List<AB_Message> messages)
        {
            // Stays null on success, so callers check the return value rather than the messages.
            messages = null;

            var query = new AB_Query();
            // Builds the condition namespace = referenceNamespace AND (one (FieldName = name AND
            // Value = value) group per search entity, joined by OR).
            query.am_AddWhereClause(CF_CustomFieldValuesEntity.ReferenceNamespaceProperty, "=", referenceNamespace, true);
            query.am_AddWhereClause("OR", searchEntities.Select(x => new AB_QueryWhereClause(new System.Collections.Generic.List<AB_QueryWhereClause>() {
                new AB_QueryWhereClause(CF_CustomFieldValuesEntity.FieldNameProperty, "=", x.FieldName, true),
                new AB_QueryWhereClause(CF_CustomFieldValuesEntity.ValueProperty, "=", x.FieldValue, true) }, "AND")).ToList());

            var inArgs = new AB_SelectInputArgs<CF_CustomFieldValuesEntity>(query);
            inArgs = inArgs.am_InitializeWith(inputArgs) as AB_SelectInputArgs<CF_CustomFieldValuesEntity>;

            var selectResult = this.am_Select(inArgs);

            if (!selectResult.ap_IsSuccess)
            {
                messages = selectResult.ap_Messages;
                return null;
            }

            var customFieldValues = selectResult.ap_OutputRecords.Cast<CF_CustomFieldValuesEntity>();

            // Keeps the keys whose matching row count equals the number of search pairs. With 2
            // pairs, key A matching both rows (count 2) is kept, while key B matching one row
            // (count 1) is dropped.
            return customFieldValues.GroupBy(x => x.ReferenceKey).Where(x => x.Count() == searchEntities.Count()).Select(x => x.Key).Distinct();
        }

        public System.Collections.Generic.List<AB_Message> PopulateCustomFieldValuesForEntities(string referenceNamespace, System.Collections.Generic.IEnumerable<AB_IEntityWithCustomFields> entities, AB_InputArgsBase inputArgs)
        {
            // An empty or null entity list returns null without querying anything.
            if (entities == null || !entities.Any())
                return null;

            // get custom fields for the reference namespace
            var customFieldsForReferenceNamespaceArgs = GetCustomFieldsForNamespace(referenceNamespace, inputArgs);

            if (!customFieldsForReferenceNamespaceArgs.ap_IsSuccess)
                return customFieldsForReferenceNamespaceArgs.ap_Messages;

            var customFields = customFieldsForReferenceNamespaceArgs.ap_OutputRecords.Cast<CF_CustomFieldsEntity>();

            var query = new AB_Query();
            query.am_AddWhereClause(CF_CustomFieldValuesEntity.ReferenceNamespaceProperty, "=", referenceNamespace, true);
            // Fetches the stored values of all entities in one query, using an IN list of their
            // reference keys.
            query.am_AddInClause(CF_CustomFieldValuesEntity.ReferenceKeyProperty, "IN", entities.Select(x => x.CustomFieldReferenceKey), true);


            var inArgs = new AB_SelectInputArgs<CF_CustomFieldValuesEntity>(query);
            inArgs = inArgs.am_InitializeWith(inputArgs) as AB_SelectInputArgs<CF_CustomFieldValuesEntity>;

            var selectResult = this.am_Select(inArgs);

            if (!selectResult.ap_IsSuccess)
                return selectResult.ap_Messages;

            // Grouping by ReferenceKey gives one group per entity that has stored values. Entities
            // with no stored values have no group.
            var customFieldValues = System.Linq.Enumerable.ToList(selectResult.ap_OutputRecords.Cast<CF_CustomFieldValuesEntity>()).GroupBy(x => x.ReferenceKey);

            foreach (var entity in entities)
            {
                // Keys are matched with ordinal, case-insensitive comparison, so the group is
                // found even if the key's case differs.
                var customFieldValueGroup = customFieldValues.FirstOrDefault(y => y.Key.Equals(entity.CustomFieldReferenceKey, System.StringComparison.OrdinalIgnoreCase));
                var customFieldValueEntities = customFieldValueGroup?.ToList() ?? new System.Collections.Generic.List<CF_CustomFieldValuesEntity>();

                // we need to fill in the custom fields that are defined for this entity, but do not exist yet
                foreach (var customField in customFields)
                {
                    // Adds a blank for each defined field the entity lacks, comparing field names
                    // ignoring case. When the entity has no group, every defined field gets a
                    // blank.
                    if (customFieldValueGroup == null || !customFieldValueGroup.Any(customFieldValue => customFieldValue.FieldName.Equals(customField.FieldName, System.StringComparison.OrdinalIgnoreCase)))
                    {
                        var customFieldValue = CreateCustomFieldValueFromCustomField(entity.CustomFieldReferenceKey, customField);
                        customFieldValueEntities.Add(customFieldValue);
                    }
                }

                // Ordering by Sequence puts the blanks among the stored values, because each blank
                // copies its definition's Sequence.
                entity.CustomFieldValueEntities = customFieldValueEntities.OrderBy(field => field.Sequence);
            }

            // On success the select's messages are passed on, so the caller still sees any
            // non-error messages.
            return selectResult.ap_Messages;
        }

        /// <summary>
        /// Builds an unsaved value row from a field definition, copying its namespace, name, label
        /// and sequence. Value is null because nothing is stored yet.
        /// </summary>
        protected static CF_CustomFieldValuesEntity CreateCustomFieldValueFromCustomField(string referenceKey, CF_CustomFieldsEntity customField)
        {
            return new CF_CustomFieldValuesEntity()
            {
                ReferenceKey = referenceKey,
                ReferenceNamespace = customField.ReferenceNamespace,
                FieldName = customField.FieldName,
                FieldLabel = customField.FieldLabel,
                Sequence = customField.Sequence,
                Value = null
            };
        }

        /// <summary>
        /// Selects field definitions through a separate CF_CustomFieldsBP instance. The filter
        /// entity carries only the namespace, and the default query is built from it under the
        /// "CUSTOMFIELDS_FOR_REFERENCENAME" view. A MaxCount of Int32.MaxValue - 1 means in
        /// practice all definitions are returned. Context from the caller's args is applied with
        /// am_InitializeWith before the select runs.
        /// </summary>
        protected static AB_SelectReturnArgs GetCustomFieldsForNamespace(string referenceNamespace, AB_InputArgsBase inputArgs)
        {
            var args = new AB_SelectInputArgs<CF_CustomFieldsEntity>(new CF_CustomFieldsEntity()
            {
                ReferenceNamespace = referenceNamespace
            });

            args.ap_MaxCount = System.Int32.MaxValue - 1;
            args.ap_View = "CUSTOMFIELDS_FOR_REFERENCENAME";
            args.ap_Query = args.ap_InputEntity.am_BuildDefaultQuery();

            args.am_InitializeWith(inputArgs);

            var bp = new CF_CustomFieldsBP();

            return bp.am_Select(args);
        }
    }
}
