/*
 * Records the docking state of one task pane, identified by CommandID, as a serializable contract.
 */
using System;
using System.Runtime.Serialization;
using System.Windows.Controls;

namespace OBMERA.Core.NORSAVAN.FrameworkEntity
{
    [DataContractAttribute]
    public class AB_TaskPaneStatePersistor
    {

        /// <summary>
        /// Only the command and the dock side are set here, so the four flags start false. Data
        /// contracts need no parameterless constructor for the serializer.
        /// </summary>
        public AB_TaskPaneStatePersistor(string CommandID, Dock? Location)
        {
            this.CommandID = CommandID;
            this.Location = Location;
        }

        [DataMemberAttribute]
        public string CommandID { get; set; }

        /// <summary>
        /// Nullable, so a pane can be stored without a dock side.
        /// </summary>
        [DataMemberAttribute]
        public Dock? Location { get; set; }

        [DataMemberAttribute]
        public Boolean IsAutoHide { get; set; }

        [DataMemberAttribute]
        public Boolean IsFloat { get; set; }

        [DataMemberAttribute]
        public Boolean IsDockSelected { get; set; }

        [DataMemberAttribute]
        public Boolean IsClosed { get; set; }
    }
}
