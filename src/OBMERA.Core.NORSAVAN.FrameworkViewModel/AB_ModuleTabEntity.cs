using System.Runtime.Serialization;

namespace OBMERA.Core.NORSAVAN.FrameworkEntity
{
    /// <summary>
    /// A module tab of the shell (pinned tabs are kept on disk by AB_FrameworkViewModel): the module it shows, the name the
    /// user gave it and the options to restore it with.
    /// </summary>
    [DataContract]
    public class AB_ModuleTabEntity
    {
        public AB_ModuleTabEntity()
        {
            Options = new AB_ModuleTabOptions();
        }

        public AB_ModuleTabEntity(AB_ModuleEntity ModuleEntity) : this()
        {
            ApplicationNumber = ModuleEntity.ApplicationNumber;
            ModuleNumber = ModuleEntity.ModuleNumber;
            ModuleName = ModuleEntity.ModuleName;
            Image = ModuleEntity.Image;
        }

        [DataMember]
        public int ApplicationNumber { get; set; }
        [DataMember]
        public int ModuleNumber { get; set; }
        [DataMember]
        public string ModuleName { get; set; }
        [DataMember]
        public string Image { get; set; }
        /// <summary>
        /// The name the user gave the tab; null for the module's name.
        /// </summary>
        [DataMember]
        public string Tag { get; set; }
        [DataMember]
        public AB_ModuleTabOptions Options { get; set; }

        public void am_Dispose()
        {
            Options = null;
        }
    }

    [DataContract]
    public class AB_ModuleTabOptions
    {
        [DataMember]
        public AB_ModuleExplorerOrientation ap_Orientation { get; set; }
        [DataMember]
        public string ap_AutoRefreshInterval { get; set; }
        [DataMember]
        public int ap_SelectedSubModule { get; set; }
        [DataMember]
        public AB_ModuleSearchCriteria ap_SearchCriteria { get; set; }
    }

    /// <summary>
    /// The search of a pinned tab: the view and the search entity serialized to a string.
    /// </summary>
    [DataContract]
    public class AB_ModuleSearchCriteria
    {
        [DataMember]
        public string ap_View { get; set; }
        [DataMember]
        public string ap_Criteria { get; set; }
    }
}
