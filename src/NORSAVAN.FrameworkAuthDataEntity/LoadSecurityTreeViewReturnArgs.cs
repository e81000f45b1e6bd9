/*
 * Carries the result of loading a security tree view back to the caller. The return code and
 * message list go in base-class fields, and the tree entities and framework authorization entities
 * are exposed as data-contract members.
 */
using System.Collections.Generic;

using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.Base;
using System.Runtime.Serialization;

namespace NORSAVAN.FrameworkAuthDataEntity
{
    [DataContract]
    public class LoadSecurityTreeViewReturnArgs : AB_ReturnArgsBase
    {
        [DataMember]
        public IEnumerable<FrameworkAuthEntity> FrameworkAuthEntities { get; set; }

        [DataMember]
        public IEnumerable<SecurityTreeEntity> SecurityTreeEntities { get; set; }

        /// <summary>
        /// Each argument is stored as given, with no copy and no null check.
        /// </summary>
        public LoadSecurityTreeViewReturnArgs(string returnCode, List<AB_Message> messages, IEnumerable<SecurityTreeEntity> securityTreeEntities, IEnumerable<FrameworkAuthEntity> frameworkAuthEntities)
        {
            this.ap_Messages = messages;
            this.ap_ReturnCode = returnCode;
            this.SecurityTreeEntities = securityTreeEntities;
            this.FrameworkAuthEntities = frameworkAuthEntities;
        }
    }
}
