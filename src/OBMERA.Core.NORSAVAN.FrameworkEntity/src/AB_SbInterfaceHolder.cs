/*
 * Groups standard base interface entities under one reference, which is identified by a name and
 * an extension that are joined to form Key.
 */
using System.Collections.ObjectModel;
using System.Runtime.Serialization;

namespace OBMERA.Core.NORSAVAN.FrameworkEntity
{
    [DataContractAttribute]
    public class AB_SbInterfaceHolder
    {
        public AB_SbInterfaceHolder()
        {
            SbInterfaces = new ObservableCollection<AB_StandardBaseInterfaceEntity>();
        }

        /// <summary>
        /// Stores the caller's collection reference as given, so changes made through either
        /// reference show in both, and a null argument leaves SbInterfaces null.
        /// </summary>
        public AB_SbInterfaceHolder(string RefName, string RefExt, ObservableCollection<AB_StandardBaseInterfaceEntity> SbInterfaces)
        {
            ReferenceName = RefName;
            ReferenceExtension = RefExt;
            this.SbInterfaces = SbInterfaces;
        }

        [DataMemberAttribute(Name="a")]
        public string ReferenceName { get; set; }

        [DataMemberAttribute(Name = "b")]
        public string ReferenceExtension { get; set; }

        /// <summary>
        /// Not serialized. Null parts join as empty text, so name "Core" with extension ".dll"
        /// gives "Core.dll".
        /// </summary>
        public string Key
        {
            get { return ReferenceName + ReferenceExtension; }
        }

        [DataMemberAttribute(Name = "c")]
        public ObservableCollection<AB_StandardBaseInterfaceEntity> SbInterfaces { get; set; }
    }
}
