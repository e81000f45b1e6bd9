/*
 * Pairs a task pane with the command ID that opens it and its default dock side and floating
 * state.
 */
using System.Windows.Controls;
using System.Windows;
using Dragablz;

namespace OBMERA.Core.WPF.Base
{
    public class AB_TaskPaneHolder
    {

        public AB_TaskPaneHolder(string CommandID, AB_TaskPanePresenter TaskPane, Dock DefaultLocation, bool DefaultIsFloat)
        {
            this.ap_CommandID = CommandID;
            this.ap_TaskPane = TaskPane;
            this.ap_DefaultIsFloated = DefaultIsFloat;
            this.ap_DefaultLocation = DefaultLocation;
        }

        public string ap_CommandID { get; set; }
        public AB_TaskPanePresenter ap_TaskPane { get; set; } 
        public Dock ap_DefaultLocation { get; set; }
        public bool ap_DefaultIsFloated { get; set; }
        /// <summary>
        /// This is left out of the constructor, so it starts at the enum's default value.
        /// </summary>
        public AB_TaskPaneHolderState ap_State { get; set; }
    }
}
