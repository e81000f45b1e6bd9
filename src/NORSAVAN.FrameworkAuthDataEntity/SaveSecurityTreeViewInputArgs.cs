/*
 * Bundles the input for saving a security tree view: the tree entities to save, related framework
 * authorization entities, an optional user group id, and the caller's username and password, which
 * are kept in base-class fields.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.Base;

namespace NORSAVAN.FrameworkAuthDataEntity
{
    [DataContract]
    public class SaveSecurityTreeViewInputArgs : AB_InputArgsBase
    {
        [DataMember]
        public IEnumerable<SecurityTreeEntity> EntitiesToSave { get; set; }

        [DataMember]
        public IEnumerable<FrameworkAuthEntity> FrameworkAuthEntities { get; set; }

        /// <summary>
        /// Nullable, so a save may be sent with no user group.
        /// </summary>
        [DataMember]
        public int? UserGroupId { get; set; }

        public SaveSecurityTreeViewInputArgs(IEnumerable<SecurityTreeEntity> entitiesToSave, IEnumerable<FrameworkAuthEntity> frameworkAuthEntities, int? userGroupId, string username, string password)
        {
            this.EntitiesToSave = entitiesToSave;
            this.FrameworkAuthEntities = frameworkAuthEntities;
            this.UserGroupId = userGroupId;
            // The credentials go into inherited fields, not into members declared here.
            this.ap_UserID = username;
            this.ap_Password = password;
        }

    }
}
