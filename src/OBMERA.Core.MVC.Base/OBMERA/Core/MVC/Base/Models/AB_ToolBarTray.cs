using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using OBMERA.Core.NORSAVAN.FrameworkEntity;

namespace OBMERA.Core.MVC.Base.Models
{
    /// <summary>
    /// Holds the collection of Command bars to present as a tray on the page
    /// </summary>
    public class AB_ToolBarTray
    {

        /// <summary>
        /// gets the listing of command bars on the tool bar tray
        /// </summary>
        public List<AB_CommandBarEntity> ap_Commands { get; private set; }

        /// <summary>
        /// gets the location of the command bar: RecordList, RecordGrid, or RecordDetail
        /// </summary>
        public string ap_CommandBarLocation { get; private set; }

        /// <summary>
        /// gets the type of record bar: Menu or ToolBar
        /// </summary>
        public AB_CommandBarType ap_CommandBarType { get; private set; }

        /// <summary>
        /// Gets the list of commands the view should manage based on the commands the client needs
        /// </summary>
        public List<string> ap_SaveCommandsToManage
        {
            get
            {
                return _SaveCommandsToManage.Where(id => ap_Commands.SelectMany(
                                                            cbe => cbe.CommandBarElements
                                                                        ).Any(
                                                                           cmd => cmd.CommandID == id)
                                                                 ).ToList();
            }
        }

        /// <summary>
        /// Gets the list of commands for the mobile primary commands
        /// </summary>
        public List<string> ap_DetailEditPrimaryCommands
        {
            get
            {
                return _DetailEditPrimaryCommands.Where(id => ap_Commands.SelectMany(
                                                            cbe => cbe.CommandBarElements
                                                                        ).Any(
                                                                           cmd => cmd.CommandID == id)
                                                                 ).ToList();
            }
        }

        /// <summary>
        /// Gets whether any commands are visible
        /// </summary>
        public bool ap_AnyCommandsAreVisible
        {
            get
            {
                return ap_Commands.Any(cbe => cbe.CommandBarElements.Any(cbee => cbee.Command.IsVisible));
            }
        }

        /// <summary>
        /// Gets whether the model should show the menu commands bar
        /// Set by model filtering or by host app
        /// </summary>
        public bool ap_ShowMenuCommandBars { get; set; }

        /// <summary>
        /// Gets whether the model should show the toolbar commands bar
        /// Set by model filtering or by host app
        /// </summary>
        public bool ap_ShowToolBarCommandBars { get; set; }


        /// <summary>
        /// Gets the list of commands for the primary command bar for a mobile screen
        /// </summary>
        public List<AB_CommandBarElementEntity> ap_MobileDetailEditCommands
        {
            get
            {
                if (ap_Commands.Count == 0 || ap_Commands.FirstOrDefault() == null) return new List<AB_CommandBarElementEntity>();
                else
                {
                    return ap_Commands.First().CommandBarElements.Where(cmd => ap_DetailEditPrimaryCommands.Contains(cmd.CommandID)).ToList();
                }
            }
        }


        // We will SAVE AND CLOSE the records via detail view but SAVE is supported on the accelerator
        private List<String> _SaveCommandsToManage = new List<string>() {"SAVE", "SAVE AND CLOSE", "SAVE AND NEW", "SAVE AND COPY" };

        /// <summary>
        /// Commands offered as primary commands on the mobile detail edit view
        /// </summary>
        private List<String> _DetailEditPrimaryCommands = new List<string>()
        {
            "SAVE AND CLOSE",
            "CLOSE_EDIT",
            "REFRESH"
        };

        /// <summary>
        /// Caches the state of the commands so that once decided, we are not asked to reexamine the command for the users permissions
        /// </summary>
        private List<OBMERA.Core.NORSAVAN.Base.AB_CommandState> _CmdStates = new List<OBMERA.Core.NORSAVAN.Base.AB_CommandState>();


        /// <summary>
        /// Standard initializationn on the tray 
        /// </summary>
        /// <param name="commands"></param>
        /// <param name="type"></param>
        /// <param name="location"></param>
        /// <param name="filterCommands">Setting to true will setup the tray to filter the commands by the command bar type</param>
        public AB_ToolBarTray(IList<AB_CommandBarEntity> commands, AB_CommandBarType type, string location, bool filterCommands = true)
        {
            Init(commands, type, location, filterCommands);
        }

        /// <summary>
        /// initialization when only a command is supplied
        /// </summary>
        /// <param name="command"></param>
        /// <param name="type"></param>
        /// <param name="location"></param>
        public AB_ToolBarTray(AB_CommandBarEntity command , AB_CommandBarType type, string location)
        {
            Init(new ObservableCollection<AB_CommandBarEntity>() { command }, type, location, true);
        }

        /// <summary>
        /// Std. init routine
        /// </summary>
        /// <param name="commands"></param>
        /// <param name="type"></param>
        /// <param name="location"></param>
        /// <param name="filterCommands"></param>
        void Init(IList<AB_CommandBarEntity> commands, AB_CommandBarType type, string location, bool filterCommands = true)
        {
            ap_CommandBarType = type;
            ap_CommandBarLocation = location;
            if (commands == null)
            {
                ap_Commands = new List<AB_CommandBarEntity>();
            }
            else
            {
                if (!filterCommands)
                {
                    ap_Commands = commands.ToList();
                }
                else
                {
                    string stype = type.ToString();
                    ap_Commands = (from cb in commands
                                   where cb.CommandBarType.Equals(stype)
                                   select cb).ToList();
                }
            }
        }
    }
}
