/*
 * Describes how message-recipient rows are read from the MSG_MessageRecipient table together with
 * joined columns from MSG_Message and from FWUS, which is joined twice: once for the recipient and
 * once, under a separate alias, for the sender. am_LoadFieldMaps sets ap_PrimaryTable and maps
 * each column to an entity property, and am_LoadRelationshipMaps declares the joins those mapped
 * columns depend on. In the code shown, ap_PrimaryTable is assigned only in am_LoadFieldMaps, yet
 * am_LoadRelationshipMaps reads it, so the field maps need to be loaded before the relationship
 * maps.
 */
using OBMERA.Core.NORSAVAN.Base;
using NORSAVAN.MSG_MessageRecipientDataEntity;
using System.Collections.Generic;
using System.Linq;
using System;

namespace NORSAVAN.MSG_MessageRecipientDataMaps
{
    /// <summary>
    ///	NORSAVAN.MSG_MessageRecipientDataMaps: The default DataMaps class which maps table fields to properties of the Data Entity
    /// </summary>
    public class MSG_MessageRecipientMaps : AB_DataMaps
    {
        #region Private fields and Constants

        private const string MSG_MessageRecipientTableName = 	"MSG_MessageRecipient";
        private const string FWUSTableName = 	"FWUS";
        /// <summary>
        /// The name given to the second FWUS join so sender columns can be addressed separately
        /// from the recipient's FWUS columns, which share the same column names.
        /// </summary>
        private const string FWUS_SenderTableName = 	"FWUS_Sender";
        private const string MSG_MessageTableName = 	"MSG_Message";

        #endregion

        /// <summary>
        ///	Constructor for MSG_MessageRecipientMaps.<br />
        /// </summary>
        public MSG_MessageRecipientMaps()
            : base()
        {
        }

        /// <summary>
        ///	Constructor for MSG_MessageRecipientMaps.  Only use this constructor when working on a SUB QUERY QUALIFIER <br />
        /// </summary>
        /// <param name="qualifier">The Query Qualifier that is required when using a SUB QUERY (e.g. 'SUB1')</param>
        public MSG_MessageRecipientMaps(string qualifier)
            : base(qualifier)
        {
        }


        #region AB_DataMaps Interface Methods

        /// <summary>
        /// Loads the dictionary of RelationshipMaps which are the inner and outer equi joins between the tables.
        /// </summary>
        /// <method>
        ///	public Dictionary&lt;string, AB_RelationshipMap&gt; am_LoadRelationshipMaps()<br />
        /// </method>
        public override Dictionary<string, AB_RelationshipMap> am_LoadRelationshipMaps()
        {
            // The dictionary is keyed on ap_PrimaryTable, so it assumes am_LoadFieldMaps has
            // already set that value to MSG_MessageRecipient.
            AB_RelationshipMapsDictionary rms = new AB_RelationshipMapsDictionary(ap_PrimaryTable);

            // Links each recipient row to its message by matching MessageId on both sides.
            rms.am_AddRelationshipMap(MSG_MessageTableName)
                .am_JoinWhere("MessageId","MessageId","=");
            // Links the recipient row to the recipient's own user row, matching RecipientId
            // against FWUSID.
            rms.am_AddRelationshipMap(FWUSTableName)
                .am_JoinWhere("RecipientId","FWUSID","=");
            // The sender join takes SenderUserId from MSG_Message rather than from the primary
            // table, so the MSG_Message relationship is added first. Because it is a left outer
            // join, a recipient row is still returned when no FWUS row matches the sender, and the
            // sender columns are then empty.
            rms.am_AddRelationshipMap(FWUSTableName, JoinType.LeftOuter, true, MSG_MessageTableName, null, FWUS_SenderTableName)
                .am_JoinWhere("SenderUserId","FWUSID","=");

            return rms;
        }

        /// <summary>
        /// Loads the Dictionary of data maps where the PropertyName key is mapped to the Table/Field information. NOTE: The key should be the fully assembled data map path with the User View Name, e.g. MyUserView.MyPropertyPath
        /// </summary>
        /// <method>
        ///	public Dictionary&lt;string, AB_DataSourcePropertyReference&gt; am_LoadFieldMaps(string qualifier)<br />
        /// </method>
        /// <param name="qualifier">The SQL statement qualifier(optional) used in a SUB query.</param>
        public override Dictionary<string, AB_DataSourcePropertyReference> am_LoadFieldMaps(string qualifier)
        {
            //Set the default table name here.
            ap_PrimaryTable = MSG_MessageRecipientTableName;

            // The qualifier is passed straight through; it is empty for a normal query and set to
            // a value such as 'SUB1' when these maps are used inside a sub query.
            AB_DataMapsDictionary datamaps = new AB_DataMapsDictionary(ap_PrimaryTable, qualifier);

            List<string> UsedByReadUserViews = new List<string> {
                ALL_MESSAGE_INFO_CATEGORY
                                 };

            // Unprefixed keys refer to columns of the primary table, and each key here is the same
            // as its column name.
            datamaps.am_AddDataMap("MessageId", MSG_MessageRecipientDataEntity.MSG_MessageRecipientEntity.MessageIdProperty);
            datamaps.am_AddDataMap("RecipientId", MSG_MessageRecipientDataEntity.MSG_MessageRecipientEntity.RecipientIdProperty);
            // HasRead is stored as a single character, so true is written as "Y" and false as "N",
            // and reading converts them back the same way.
            datamaps.am_AddDataMap("HasRead", MSG_MessageRecipientDataEntity.MSG_MessageRecipientEntity.HasReadProperty
                                   , dbTrueEquivalent: "Y"
                                   , dbFalseEquivalent : "N");
            datamaps.am_AddDataMap("CreateUser", MSG_MessageRecipientDataEntity.MSG_MessageRecipientEntity.CreateUserProperty);
            datamaps.am_AddDataMap("CreateDateTime", MSG_MessageRecipientDataEntity.MSG_MessageRecipientEntity.CreateDateTimeProperty);
            datamaps.am_AddDataMap("LastChangeUser", MSG_MessageRecipientDataEntity.MSG_MessageRecipientEntity.LastChangeUserProperty);
            datamaps.am_AddDataMap("LastChangeDateTime", MSG_MessageRecipientDataEntity.MSG_MessageRecipientEntity.LastChangeDateTimeProperty);
            // IsDeleted uses the same "Y"/"N" encoding as HasRead.
            datamaps.am_AddDataMap("IsDeleted", MSG_MessageRecipientDataEntity.MSG_MessageRecipientEntity.IsDeletedProperty
                                   , dbTrueEquivalent: "Y"
                                   , dbFalseEquivalent : "N");
            datamaps.am_AddDataMap("DeletedUser", MSG_MessageRecipientDataEntity.MSG_MessageRecipientEntity.DeletedUserProperty);
            datamaps.am_AddDataMap("DeletedDateTime", MSG_MessageRecipientDataEntity.MSG_MessageRecipientEntity.DeletedDateTimeProperty);

            //Category MAPS
            List<string> UsedByMessageUserViews = new List<string> {
                ALL_MESSAGE_INFO_CATEGORY
            };

            // Joined columns use keys of the form Table.Column, so this one becomes "FWUS.FWUSUS".
            // The third argument names the relationship that supplies the column. The four
            // recipient FWUS maps are not given a category list.
            datamaps.am_AddDataMap(String.Format("{0}.{1}", FWUSTableName, "FWUSUS"), MSG_MessageRecipientDataEntity.MSG_MessageRecipientEntity.RecipientUsernameProperty, FWUSTableName);
            datamaps.am_AddDataMap(String.Format("{0}.{1}", FWUSTableName, "FWUSFNM"), MSG_MessageRecipientDataEntity.MSG_MessageRecipientEntity.RecipientFirstNameProperty, FWUSTableName);
            datamaps.am_AddDataMap(String.Format("{0}.{1}", FWUSTableName, "FWUSLNM"), MSG_MessageRecipientDataEntity.MSG_MessageRecipientEntity.RecipientLastNameProperty, FWUSTableName);
            datamaps.am_AddDataMap(String.Format("{0}.{1}", FWUSTableName, "FWUSEML"), MSG_MessageRecipientDataEntity.MSG_MessageRecipientEntity.RecipientEmailProperty, FWUSTableName);
            // The message columns carry UsedByMessageUserViews, which holds only
            // ALL_MESSAGE_INFO_CATEGORY, so each of them is tagged with the "FULLMESSAGE"
            // category.
            datamaps.am_AddDataMap(String.Format("{0}.{1}", MSG_MessageTableName, "MessageType"), MSG_MessageRecipientDataEntity.MSG_MessageRecipientEntity.MessageTypeProperty, MSG_MessageTableName, UsedByMessageUserViews);
            datamaps.am_AddDataMap(String.Format("{0}.{1}", MSG_MessageTableName, "SenderUserId"), MSG_MessageRecipientDataEntity.MSG_MessageRecipientEntity.SenderUserIdProperty, MSG_MessageTableName, UsedByMessageUserViews);
            // This reads the same FWUSUS column as the recipient username map, but through the
            // FWUS_Sender alias. The key becomes "FWUS_Sender.FWUSUS", which keeps it distinct
            // from "FWUS.FWUSUS".
            datamaps.am_AddDataMap(String.Format("{0}.{1}", FWUS_SenderTableName, "FWUSUS"), MSG_MessageRecipientDataEntity.MSG_MessageRecipientEntity.SenderUsernameProperty, FWUS_SenderTableName, UsedByMessageUserViews);
            datamaps.am_AddDataMap(String.Format("{0}.{1}", MSG_MessageTableName, "Subject"), MSG_MessageRecipientDataEntity.MSG_MessageRecipientEntity.SubjectProperty, MSG_MessageTableName, UsedByMessageUserViews);
            datamaps.am_AddDataMap(String.Format("{0}.{1}", MSG_MessageTableName, "Body"), MSG_MessageRecipientDataEntity.MSG_MessageRecipientEntity.BodyProperty, MSG_MessageTableName, UsedByMessageUserViews);
            datamaps.am_AddDataMap(String.Format("{0}.{1}", MSG_MessageTableName, "InReferenceToName"), MSG_MessageRecipientDataEntity.MSG_MessageRecipientEntity.InReferenceToNameProperty, MSG_MessageTableName, UsedByMessageUserViews);
            datamaps.am_AddDataMap(String.Format("{0}.{1}", MSG_MessageTableName, "InReferenceToKey"), MSG_MessageRecipientDataEntity.MSG_MessageRecipientEntity.InReferenceToKeyProperty, MSG_MessageTableName, UsedByMessageUserViews);
            datamaps.am_AddDataMap(String.Format("{0}.{1}", MSG_MessageTableName, "InReferenceToTitle"), MSG_MessageRecipientDataEntity.MSG_MessageRecipientEntity.InReferenceToTitleProperty, MSG_MessageTableName, UsedByMessageUserViews);
            datamaps.am_AddDataMap(String.Format("{0}.{1}", MSG_MessageTableName, "ReferenceName"), MSG_MessageRecipientDataEntity.MSG_MessageRecipientEntity.ReferenceNameProperty, MSG_MessageTableName, UsedByMessageUserViews);
            datamaps.am_AddDataMap(String.Format("{0}.{1}", MSG_MessageTableName, "ReferenceKey"), MSG_MessageRecipientDataEntity.MSG_MessageRecipientEntity.ReferenceKeyProperty, MSG_MessageTableName, UsedByMessageUserViews);
            datamaps.am_AddDataMap(String.Format("{0}.{1}", MSG_MessageTableName, "ReferenceTitle"), MSG_MessageRecipientDataEntity.MSG_MessageRecipientEntity.ReferenceTitleProperty, MSG_MessageTableName, UsedByMessageUserViews);
            // The builder is converted into the plain dictionary that the AB_DataMaps override
            // signature requires.
            return datamaps.am_ToDictionary();
        }

        #endregion

        #region Constant Definitions

        /// <summary>
        /// This category allows a dataview to retrieve all fields from the appropriate table.
        /// </summary>
        public static readonly string ALL_MESSAGE_INFO_CATEGORY = 	"FULLMESSAGE";

        #endregion
    }
}
