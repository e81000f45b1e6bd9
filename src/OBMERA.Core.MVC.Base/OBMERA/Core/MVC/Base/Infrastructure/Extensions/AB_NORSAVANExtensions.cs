/*
 * Adapts framework return arguments and builds module-specific data entities and view models by
 * reflection. The message helpers turn a return's messages into ordered lists of strings. The
 * create methods take a module's AssemblyName and work out an assembly and a type name, for data
 * entities from the "DataEntityTypes" configuration section or else from a naming convention. They
 * then instantiate that type with Activator, tracing any error and returning null.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.MVC.Base.Infrastructure.Configuration;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;

namespace OBMERA.Core.MVC.Base.Infrastructure.Extensions
{
    public static class AB_NORSAVANExtensions
    {
        /// <summary>
        /// Carries over only the messages and the return code.
        /// </summary>
        public static AB_ReturnArgsBase ToReturnArgsBase(this AB_ValidateUserReturnArgs retArgs)
        {
            AB_ReturnArgsBase retVal = new AB_ReturnArgsBase
            {
                ap_Messages = retArgs.ap_Messages,
                ap_ReturnCode = retArgs.ap_ReturnCode
            };
            return retVal;
        }

        public static List<string> am_MessageList(this AB_ReturnArgsBase retArgs)
        {
            // With the default selector, each kept message becomes its Text.
            return am_MessageList(retArgs, m => m.Text);
        }

        public static List<string> am_MessageList(this AB_ReturnArgsBase retArgs, Func<AB_Message, string> selector)
        {
            // A null argument, a null list or an empty list gives an empty list rather than null,
            // so callers can iterate over the result directly.
            if (retArgs == null || retArgs.ap_Messages == null || retArgs.ap_Messages.Count == 0)
                return new List<string>();

            // Messages are sorted by MessageNumber, and those with blank Text are dropped, so the
            // selector only sees messages with non-blank text.
            return retArgs.ap_Messages.OrderBy(m => m.MessageNumber).Where(m => !string.IsNullOrWhiteSpace(m.Text)).Select(selector).ToList();
        }

        public static AB_BusinessObjectEntityBase am_CreateDataEntity(this AB_ModuleEntity module)
        {
            return am_CreateDataEntity(module.AssemblyName);
        }

        private static AB_BusinessObjectEntityBase am_CreateDataEntity(string moduleName)
        {
            string assembly = null;
            string typeName = null;

            object configSection = ConfigurationManager.GetSection("DataEntityTypes");
            if (configSection != null)
            {
                // The configured element is keyed by module name, and a module with no entry
                // leaves assembly null so the convention below applies.
                AB_DataEntityTypeElement element =
                    (configSection as AB_DataEntityTypeSection).DataEntityTypes[moduleName];
                if (element != null)
                {
                    assembly = element.Assembly;
                    typeName = element.Namespace + "." + element.Class;
                }
            }

            if (assembly == null)
            {
                // assume standard NORSAVAN.[Module]DataEntity.[Module]Entity model
                assembly = "NORSAVAN." + moduleName + "DataEntity";
                // For example, module "Sales" gives assembly "NORSAVAN.SalesDataEntity" and type
                // "NORSAVAN.SalesDataEntity.SalesEntity".
                typeName = assembly + "." + moduleName + "Entity";
            }

            try
            {
                // The `as` cast yields null when the created object does not derive from
                // AB_BusinessObjectEntityBase, just as a failure does.
                AB_BusinessObjectEntityBase retVal = Activator.CreateInstance(assembly, typeName).Unwrap() as AB_BusinessObjectEntityBase;
                return retVal;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.TraceError("Could not create data entity {0} from {1}: {2}", typeName, assembly, ex);
                return null;
            }
        }

        public static AB_ViewModel am_CreateViewModel(this AB_ModuleEntity module)
        {
            return am_CreateViewModel(module.AssemblyName);
        }

        private static AB_ViewModel am_CreateViewModel(string moduleName)
        {
            string assembly = "NORSAVAN." + moduleName + "ViewModel";
            // View models use the convention only, with no configuration: "Sales" gives
            // "NORSAVAN.SalesViewModel.SalesVM".
            string typeName = assembly + "." + moduleName + "VM";

            try
            {
                AB_ViewModel retVal = Activator.CreateInstance(assembly, typeName).Unwrap() as AB_ViewModel;
                return retVal;
            }
            catch (Exception ex)
            {
                // The exception is traced and swallowed, so callers must check for null.
                System.Diagnostics.Trace.TraceError("Could not create view model {0} from {1}: {2}", typeName, assembly, ex);
                return null;
            }
        }
    }
}
