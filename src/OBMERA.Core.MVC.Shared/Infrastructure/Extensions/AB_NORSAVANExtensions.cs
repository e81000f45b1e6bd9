/*
 * Converts service return arguments, reads their messages, and builds module-specific data entity
 * and view model objects by late binding. Message reading orders messages by number, drops blank
 * ones and projects the rest through a selector that defaults to the message text. Object creation
 * turns a module's AssemblyName into assembly and class names and instantiates them through
 * Activator, tracing any failure and returning null instead of throwing.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.MVC.Shared.Infrastructure.Configuration;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;

namespace OBMERA.Core.MVC.Shared.Infrastructure.Extensions
{
    public static class AB_NORSAVANExtensions
    {
        public static AB_ReturnArgsBase ToReturnArgsBase(this AB_ValidateUserReturnArgs retArgs)
        {
            var returnArgsBase = new AB_ReturnArgsBase
            {
                ap_Messages = retArgs.ap_Messages,
                ap_ReturnCode = retArgs.ap_ReturnCode
            };
            return returnArgsBase;
        }     

        public static List<string> am_MessageList(this AB_ReturnArgsBase retArgs)
        {
            return am_MessageList(retArgs, m => m.Text);
        }

        public static List<string> am_MessageList(this AB_ReturnArgsBase retArgs, Func<AB_Message, string> selector)
        {
            // A null argument or a missing or empty message collection gives a new empty list, so
            // callers can iterate the result without a null check.
            if (retArgs == null || retArgs.ap_Messages == null || retArgs.ap_Messages.Count == 0)
                return new List<string>();

            // Blank or whitespace texts are filtered out before the selector runs, so a custom
            // selector only sees messages that carry text.
            return retArgs.ap_Messages
                .OrderBy(m => m.MessageNumber)
                .Where(m => !string.IsNullOrWhiteSpace(m.Text))
                .Select(selector)
                .ToList();
        }

        public static AB_BusinessObjectEntityBase am_CreateDataEntity(this AB_ModuleEntity module)
        {
            return am_CreateDataEntity(module.AssemblyName);
        }

        static AB_BusinessObjectEntityBase am_CreateDataEntity(string moduleName)
        {
            string asm = null, cls = null;

            // If the section or an entry keyed by the module name is absent, asm stays null and
            // the naming convention below is used instead.
            var dataEntityTypeSection = ConfigurationManager.GetSection("DataEntityTypes");
            if (dataEntityTypeSection != null)
            {
                var dataEntityType = (dataEntityTypeSection as AB_DataEntityTypeSection).DataEntityTypes[moduleName];
                if (dataEntityType != null)
                {
                    asm = dataEntityType.Assembly;
                    cls = dataEntityType.Namespace + "." + dataEntityType.Class;
                }
            }

            if (asm == null)
            {
                // For a module named Sales this gives assembly NORSAVAN.SalesDataEntity and class
                // NORSAVAN.SalesDataEntity.SalesEntity.
                asm = "NORSAVAN." + moduleName + "DataEntity";
                cls = asm + "." + moduleName + "Entity";
            }

            try
            {               
                // The as cast also yields null when the created type does not derive from
                // AB_BusinessObjectEntityBase, so callers must treat null as either failure.
                return Activator.CreateInstance(asm, cls).Unwrap() as AB_BusinessObjectEntityBase;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.TraceError("Could not create data entity {0} from {1}: {2}", cls, asm, ex);
                return null;
            }
        }

        public static AB_ViewModel am_CreateViewModel(this AB_ModuleEntity module)
        {
            return am_CreateViewModel(module.AssemblyName);
        }

        static AB_ViewModel am_CreateViewModel(string moduleName)
        {
            // Only the convention applies here: Sales gives NORSAVAN.SalesViewModel and
            // NORSAVAN.SalesViewModel.SalesVM.
            string asm = "NORSAVAN." + moduleName + "ViewModel";
            string cls = asm + "." + moduleName + "VM";

            try
            {                
                return Activator.CreateInstance(asm, cls).Unwrap() as AB_ViewModel;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.TraceError("Could not create view model {0} from {1}: {2}", cls, asm, ex);
                return null;
            }
        }
    }
}
