#region Using Directives

using System;
using System.Collections.Generic;
using System.Linq;
using OBMERA.Core.NORSAVAN.ViewModel;

#endregion Using Directives

namespace OBMERA.Core.WPF.Base
{
    /// <summary>
    /// The partial static classes enrolled for the screens' commands.
    /// A screen's am_BeforeProcessCommand / am_AfterProcessCommand switch on the command ID plus what the enrolled
    /// pre / post handlers return for the command; with none enrolled the command ID is used as it is.
    /// </summary>
    public static class RG_ActivePartialStaticClasses
    {
        /// <summary>
        /// Handlers called before a screen processes a command; each returns the text it adds to the command ID.
        /// </summary>
        public static readonly List<Func<AB_Command, string>> RG_PreProcessCommandHandlers = new List<Func<AB_Command, string>>();

        /// <summary>
        /// Handlers called after a screen processed a command; each returns the text it adds to the command ID.
        /// </summary>
        public static readonly List<Func<AB_Command, string>> RG_PostProcessCommandHandlers = new List<Func<AB_Command, string>>();

        /// <summary>
        /// True when any partial static handler is enrolled.
        /// </summary>
        public static bool RG_IsActive
        {
            get { return RG_PreProcessCommandHandlers.Count > 0 || RG_PostProcessCommandHandlers.Count > 0; }
        }

        public static string RG_CallPartialStaticCommand_PreProcessCommand(AB_Command Command)
        {
            return string.Concat(RG_PreProcessCommandHandlers.Select(handler => handler(Command)));
        }

        public static string RG_CallPartialStaticCommand_PostProcessCommand(AB_Command Command)
        {
            return string.Concat(RG_PostProcessCommandHandlers.Select(handler => handler(Command)));
        }
    }
}
