using System.Collections.Generic;
using System.Runtime.Serialization;

namespace OBMERA.Core.NORSAVAN.FrameworkEntity
{
    [DataContract]
    public class AB_DropDownRelationship
    {
        public AB_DropDownRelationship()
        {
            KeyMaps = new Dictionary<string, string>();
        }

        #region Properties

        public const string PKModuleNumberProperty = "PKModuleNumber";
        [DataMember]
        public int PKModuleNumber { get; set; }

        public const string FKModuleNumberPropetty = "FKModuleNumber";
        [DataMember]
        public int FKModuleNumber { get; set; }

        [DataMember]
        public string PKModuleName { get; set; }

        [DataMember]
        public string FKModuleName { get; set; }

        public const string KeyMapsProperty = "KeyMaps";
        [DataMember]
        public Dictionary<string, string> KeyMaps { get; set; }

        public object FKGenerationColumnObject { get; set; }

        /// <summary>
        /// Because of the nature of this dual selection control, closing the dialog inadvertently can change 
        /// this container for both PK and FK once chosen.
        /// If user changes their mind in midstream... we don't want to throw away the original selection.
        /// The most common use case would be wanting to change the FK column(s) but NOT the PK column.
        /// </summary>
        public bool PKModuleNumberAlreadyChanged { get; set; }
        public bool FKModuleNumberAlreadyChanged { get; set; }

        #endregion
    }
}
