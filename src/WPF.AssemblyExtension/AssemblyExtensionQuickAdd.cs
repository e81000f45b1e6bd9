/*
 * Provides the quick-add form for creating an AB_AssemblyExtensionEntity. am_SetParentProperties
 * loads the XAML and supplies a new AssemblyExtensionVM and the entity type. When parent keys
 * arrive, am_LoadParentKeys marks the entity's ReferenceType as "MODULE" if a ModuleNumber key is
 * present. am_AfterParentKeysLoaded then fills version, culture and token defaults.
 */
using System.Reflection;
using System.Windows;
using System.Windows.Markup;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.WPF.Base;
using NORSAVAN.AssemblyExtensionViewModel;
using OBMERA.Core.NORSAVAN.ViewModel;
using System.Collections.Generic;
using System;

namespace WPF.AssemblyExtension
{
    public partial class AssemblyExtensionQuickAdd : AB_QuickAddBase
    {
        public AssemblyExtensionQuickAdd() : base()
        {
        }

        public AssemblyExtensionQuickAdd(AB_ModuleEntity ModuleEntity, System.Type DetailType) : base(ModuleEntity, DetailType)
        {
        }

        protected override void am_SetParentProperties()
        {
            this.InitializeComponent();
            ap_BaseViewModelController = new AssemblyExtensionVM();
            ap_EntityType = typeof(AB_AssemblyExtensionEntity);
        }

        protected override void am_AfterParentKeysLoaded(AB_BusinessObjectEntityBase CurrentEntity)
        {
            try
            {
                // If the entity is not an AB_AssemblyExtensionEntity, this cast yields null.
                // _SetDefaults then throws, and the exception is logged below rather than
                // propagated.
                AB_AssemblyExtensionEntity CurrentHearingEntity = CurrentEntity as AB_AssemblyExtensionEntity;
                //DEFAULT settings after the parent key has been set
                _SetDefaults(CurrentHearingEntity);
            }
            catch (Exception e)
            {
                // The log entry records the concrete class name, the name of this method, and the
                // full exception text at Error level.
                AB_LoggerFactory.am_GetLogger().am_WriteLog(this.GetType().Name, AB_LogLevel.Error, MethodBase.GetCurrentMethod().Name, e.ToString());
            }
        }

        protected override void am_LoadParentKeys(List<AB_KeyValueHolder> ParentKeys)
        {
            // The base handling runs first, and the current entity is read only after it.
            base.am_LoadParentKeys(ParentKeys);
            AB_AssemblyExtensionEntity _CurrentEntity = ap_CurrentEntity as AB_AssemblyExtensionEntity;

            if (_CurrentEntity != null)
            {
                foreach (AB_KeyValueHolder PK in ParentKeys)
                {
                    // The key name is compared case-sensitively. Repeated ModuleNumber keys just
                    // assign "MODULE" again, and other keys leave ReferenceType untouched.
                    if (PK.ap_KeyName == "ModuleNumber")
                    {
                        _CurrentEntity.ReferenceType = "MODULE";
                    }
                }

            }

        }

        private void _SetDefaults(AB_AssemblyExtensionEntity inputEntity)
        {
            inputEntity.AssemblyVersion = "1.0.0.0";
            inputEntity.Culture = "neutral";
            // This assigns the four-character text "null", not a null reference.
            inputEntity.PublicKeyToken = "null";
        }

    }
}
