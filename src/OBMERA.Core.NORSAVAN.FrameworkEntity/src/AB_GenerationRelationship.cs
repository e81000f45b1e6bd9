using System.Collections.ObjectModel;
using System.Runtime.Serialization;
using OBMERA.Core.NORSAVAN.Base;

namespace OBMERA.Core.NORSAVAN.FrameworkEntity
{
    /// <summary>
    /// A relationship as the generation wizards edit it: the module names shown, whether the sub browser
    /// choice is open, and whether its expander is open.
    /// </summary>
    [DataContract]
    public class AB_GenerationRelationship : AB_Relationship
    {
        private string _ParentModuleName;
        private string _ChildModuleName;
        private bool _EnableSubbrowserRelationship;
        private bool _IsExpanded;

        /// <summary>
        /// The parent module's name, or the file's text when the parent is not a module.
        /// </summary>
        [DataMember]
        public string ParentModuleName
        {
            get { return this.ParentModule != null ? this.ParentModule.ModuleName : this._ParentModuleName; }
            set
            {
                this._ParentModuleName = value;
                am_FirePropertyChanged("ParentModuleName");
            }
        }

        /// <summary>
        /// The child module's name, or the file's text when the child is not a module.
        /// </summary>
        [DataMember]
        public string ChildModuleName
        {
            get { return this.ChildModule != null ? this.ChildModule.ModuleName : this._ChildModuleName; }
            set
            {
                this._ChildModuleName = value;
                am_FirePropertyChanged("ChildModuleName");
            }
        }

        [DataMember]
        public bool EnableSubbrowserRelationship
        {
            get { return this._EnableSubbrowserRelationship; }
            set
            {
                this._EnableSubbrowserRelationship = value;
                am_FirePropertyChanged("EnableSubbrowserRelationship");
            }
        }

        public bool IsExpanded
        {
            get { return this._IsExpanded; }
            set
            {
                this._IsExpanded = value;
                am_FirePropertyChanged("IsExpanded");
            }
        }

        public AB_GenerationRelationship()
        {
        }
    }
}
