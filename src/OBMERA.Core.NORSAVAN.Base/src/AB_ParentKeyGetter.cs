using System;
using System.Collections.Generic;
using System.Linq;

namespace OBMERA.Core.NORSAVAN.Base
{
    /// <summary>
    /// Generic Class can be used in controller to get the Parent BOE related Keys
    /// </summary>
    public class AB_ParentKeyGetter
    {

        /// <summary>
        /// This method get the parent entity keys based on the attribute set in the DataProperties. Each property should have, when to pass set.
        /// </summary>
        /// <param name="ParentEntity">Parent Entity from which keys will be retrieved</param>
        /// <param name="WhatDataToBePassed">Generic value to supply to the datapropoerty attribute Pass When</param>
        /// <returns>a list of Key/Value pairs by at least each key name to be passed.</returns>
        public List<AB_KeyValueHolder> am_GetParentKeys(AB_BusinessObjectEntityBase ParentEntity, AB_DataShouldBePassed WhatDataToBePassed)
        {
            return am_GetParentKeys(ParentEntity, WhatDataToBePassed, null, null);
        }

        /// <summary>
        /// This method get the parent entity keys based on the attribute set in the DataProperties. Each property should have, when to pass set.
        /// </summary>
        /// <param name="ParentEntity">Parent Entity from which keys will be retrieved</param>
        /// <param name="WhatDataToBePassed">Generic value to supply to the datapropoerty attribute Pass When</param>
        /// <param name="TitleMode">Title mode to be used to populate Title"</param>
        /// <param name="ModuleName">Mandatory for CommonMode</param>
        /// <returns>a list of Key/Value pairs</returns>
        public List<AB_KeyValueHolder> am_GetParentKeys(AB_BusinessObjectEntityBase ParentEntity, AB_DataShouldBePassed WhatDataToBePassed, AB_TitleMode? TitleMode, string ModuleName)
        {
            List<AB_KeyValueHolder> ParentKeyCollection = new List<AB_KeyValueHolder>();
            try
            {
                if (ParentEntity == null)
                {
                    return ParentKeyCollection;
                }
                AB_PropertyInfoHolder[] broadcastData = ParentEntity.am_GetBroadcastData();
                AB_PropertyInfoHolder[] parentKeys = ParentEntity.am_GetPrimaryKeys();
                bool hasUniueName = false;
                bool hasUniqueKey = false;
                bool hasComplereUniqueKey = false;
                bool hasTitle = false;
                bool hasEntityName = false;
                foreach (AB_PropertyInfoHolder PHolder in parentKeys.Union(broadcastData))
                {
                    switch (PHolder.ap_TagName)
                    {
                        case "ap_UniqueKey": hasUniqueKey = true; break;
                        case "ap_UniqueName": hasUniueName = true; break;
                        case "ap_EntityName": hasEntityName = true; break;
                        case "ap_Title": hasTitle = true; break;
                        case "ap_CompleteUniqueKey": hasComplereUniqueKey = true; break;
                    }
                    if (PHolder.ap_WhenDataShouldBePassed == AB_DataShouldBePassed.Never || PHolder.ap_WhenDataShouldBePassed == WhatDataToBePassed)
                        ParentKeyCollection.Add(new AB_KeyValueHolder(PHolder.ap_TagName, PHolder.ap_PropertyInfo.GetValue(ParentEntity, null), PHolder.ap_PropertyInfo.Name));
                }
                if (!hasUniueName) ParentKeyCollection.Add(new AB_KeyValueHolder("ap_UniqueName", ParentEntity.ap_UniqueName));
                if (!hasUniqueKey) ParentKeyCollection.Add(new AB_KeyValueHolder("ap_UniqueKey", ParentEntity.ap_UniqueKey));
                if (!hasEntityName) ParentKeyCollection.Add(new AB_KeyValueHolder("ap_EntityName", ParentEntity.ap_EntityName));
                if (!hasComplereUniqueKey) ParentKeyCollection.Add(new AB_KeyValueHolder("ap_CompleteUniqueKey", ParentEntity.ap_CompleteUniqueKey));
                if (!hasTitle && TitleMode != null)
                    ParentKeyCollection.Add(new AB_KeyValueHolder("ap_Title", ParentEntity.am_GetTitle(TitleMode.Value, ModuleName)));
            }
            catch (Exception ex)
            {
                AB_LoggerFactory.am_GetLogger().am_WriteLog("AB_ParentKeyGetter", AB_LogLevel.Error, "am_GetParentKeys", ex.ToString());
            }
            return ParentKeyCollection;
        }
    }
}
