/*
 * Maps the message table's columns to message entity properties and declares an inner join to the
 * FWUS user table by sender, for the base data-map class to use. Each field is tagged with
 * category lists that set which reads include it. Sender name and email columns come through the
 * FWUS join. HasRead and RecipientId come through a separate alias and are tagged only for inbox
 * reads. This class sets ap_PrimaryTable only inside am_LoadFieldMaps, yet am_LoadRelationshipMaps
 * reads it, so the order of those two calls matters.
 */
using System.Collections.Generic;

using OBMERA.Core.NORSAVAN.Base;

using NORSAVAN.MSG_MessageDataEntity;

namespace NORSAVAN.MSG_MessageDataMaps
{
    /// <summary>
    /// Work with the MSG_Message table
    /// </summary>
    public class MSG_MessageMaps
        : AB_DataMaps
    {
        public MSG_MessageMaps()
        { }
        /// <summary>
        /// The qualifier goes to the base constructor unchanged; am_LoadFieldMaps receives its own
        /// qualifier and passes it into the field dictionary.
        /// </summary>
        public MSG_MessageMaps(string qualifier)
            : base(qualifier)
        { }

        #region Category constants
        /// <summary>
        /// Only this category also pulls in HasRead and RecipientId, so inbox queries must use it
        /// to get per-recipient read state.
        /// </summary>
        public static readonly string GetInboxMessagesCategory = "GETINBOXMESSAGES";
        #endregion

        public const string MSG_MessageTableName = "MSG_Message";
        public const string MSG_MessageRecipientsTableName = "MSG_MessageRecipient";
        /// <summary>
        /// Serves both as the join target in am_LoadRelationshipMaps and as the prefix of the
        /// joined field keys, such as FWUS.FWUSUS.
        /// </summary>
        public const string FWUSTableName = "FWUS";

        /// <summary>
        /// HasRead and RecipientId are mapped under this alias instead of a table name, and
        /// am_LoadRelationshipMaps does not declare it.
        /// </summary>
        public static readonly string HasReadJoinAlias = "HasReadCheck";

        public override Dictionary<string, AB_RelationshipMap> am_LoadRelationshipMaps()
        {
            var wRelationshipMaps = new AB_RelationshipMapsDictionary(ap_PrimaryTable);

            // With an inner join, a message whose SenderUserId matches no FWUSID row is dropped
            // from any read that uses this join.
            wRelationshipMaps.am_AddRelationshipMap(FWUSTableName, JoinType.InnerJoin, false, null, null, null)
                .am_JoinWhere("SenderUserId", "FWUSID", "=");

            return wRelationshipMaps;
        }

        public override Dictionary<string, AB_DataSourcePropertyReference> am_LoadFieldMaps(string qualifier)
        {
            // Set before building the dictionary, because both this dictionary and the
            // relationship maps are keyed to the primary table.
            ap_PrimaryTable = MSG_MessageTableName;

            var wEntityMaps = new AB_DataMapsDictionary(ap_PrimaryTable, qualifier);

            // Kept as its own list so it can be merged into wCategoryAllList and also used alone
            // for RecipientId.
            var wCategoryGetInboxMessagesList = new List<string>() {
                GetInboxMessagesCategory
            };

            var wCategoryReadList = new List<string>() {
                "GETMESSAGEPARENTS",
                "GETMESSAGECHILDREN"
            };


            // Merging yields four tags: *ALL, GETINBOXMESSAGES, GETMESSAGEPARENTS and
            // GETMESSAGECHILDREN, so a field tagged with this list appears in each of those reads.
            var wCategoryAllList = new List<string>() {
                "*ALL"
            };
            wCategoryAllList.AddRange(wCategoryGetInboxMessagesList);
            wCategoryAllList.AddRange(wCategoryReadList);

            // Built as a copy so that adding REFERENCEONLY leaves wCategoryAllList at four
            // entries; only MessageId and the six reference fields use this five-tag list.
            var wCategoryAllListPlusReferenceOnly = new List<string>(wCategoryAllList) {
                "REFERENCEONLY"
            };

            wEntityMaps.am_AddDataMap(
                "MessageId",
                MSG_MessageEntity.MessageIdProperty,
                false, wCategoryAllListPlusReferenceOnly
            );

            wEntityMaps.am_AddDataMap(
                "InReferenceToName",
                MSG_MessageEntity.InReferenceToNameProperty,
                false, wCategoryAllListPlusReferenceOnly
            );

            wEntityMaps.am_AddDataMap(
                "InReferenceToKey",
                MSG_MessageEntity.InReferenceToKeyProperty,
                false, wCategoryAllListPlusReferenceOnly
            );

            wEntityMaps.am_AddDataMap(
                "InReferenceToTitle",
                MSG_MessageEntity.InReferenceToTitleProperty,
                false, wCategoryAllListPlusReferenceOnly
            );

            wEntityMaps.am_AddDataMap(
                "ReferenceName",
                MSG_MessageEntity.ReferenceNameProperty,
                false, wCategoryAllListPlusReferenceOnly
            );

            wEntityMaps.am_AddDataMap(
                "ReferenceKey",
                MSG_MessageEntity.ReferenceKeyProperty,
                false, wCategoryAllListPlusReferenceOnly
            );

            wEntityMaps.am_AddDataMap(
                "ReferenceTitle",
                MSG_MessageEntity.ReferenceTitleProperty,
                false, wCategoryAllListPlusReferenceOnly
            );

            // From here on, fields use wCategoryAllList, so a REFERENCEONLY read leaves out
            // sender, content, audit and delete columns.
            wEntityMaps.am_AddDataMap(
                "SenderUserId",
                MSG_MessageEntity.SenderUserIdProperty,
                false, wCategoryAllList
            );

            wEntityMaps.am_AddDataMap(
                "MessageType",
                MSG_MessageEntity.MessageTypeProperty,
                false, wCategoryAllList
            );

            wEntityMaps.am_AddDataMap(
                "Subject",
                MSG_MessageEntity.SubjectProperty,
                false, wCategoryAllList
            );

            wEntityMaps.am_AddDataMap(
                "Body",
                MSG_MessageEntity.BodyProperty,
                false, wCategoryAllList
            );

            wEntityMaps.am_AddDataMap(
                "HasAttachments",
                MSG_MessageEntity.HasAttachmentsProperty,
                false, wCategoryAllList,
                "Y", "N"
            );

            wEntityMaps.am_AddDataMap(
                "InReplyToMessageId",
                MSG_MessageEntity.InReplyToMessageIdProperty, 
                false, wCategoryAllList,
                "Y", "N"
            );

            wEntityMaps.am_AddDataMap(
                "CreateUser",
                MSG_MessageEntity.CreateUserProperty,
                false, wCategoryAllList
            );

            wEntityMaps.am_AddDataMap(
                "CreateDateTime",
                MSG_MessageEntity.CreateDateTimeProperty,
                false, wCategoryAllList
            );

            wEntityMaps.am_AddDataMap(
                "LastChangeUser",
                MSG_MessageEntity.LastChangeUserProperty,
                false, wCategoryAllList
            );

            wEntityMaps.am_AddDataMap(
                "LastChangeDateTime",
                MSG_MessageEntity.LastChangeDateTimeProperty,
                false, wCategoryAllList
            );

            wEntityMaps.am_AddDataMap(
                "IsDeleted",
                MSG_MessageEntity.IsDeletedProperty,
                false, wCategoryAllList,
                "Y", "N"
            );

            wEntityMaps.am_AddDataMap(
                "DeletedUser",
                MSG_MessageEntity.DeletedUserProperty,
                false, wCategoryAllList
            );

            wEntityMaps.am_AddDataMap(
                "DeletedDateTime",
                MSG_MessageEntity.DeletedDateTimeProperty,
                false, wCategoryAllList
            );


            // Now some groupings we're going to need to do read/writes
            wEntityMaps.am_AddDataMap(
                $"{FWUSTableName}.{"FWUSUS"}",
                MSG_MessageEntity.SenderUserNameProperty,
                FWUSTableName, wCategoryAllList
            );

            // Like the username map above, these keys take the form table.column, for example
            // FWUS.FWUSFNM, and their third argument names the FWUS join where plain columns pass
            // false.
            wEntityMaps.am_AddDataMap(
                $"{FWUSTableName}.{"FWUSFNM"}",
                MSG_MessageEntity.SenderFirstNameProperty,
                FWUSTableName, wCategoryAllList
            );

            wEntityMaps.am_AddDataMap(
                $"{FWUSTableName}.{"FWUSLNM"}",
                MSG_MessageEntity.SenderLastNameProperty,
                FWUSTableName, wCategoryAllList
            );

            wEntityMaps.am_AddDataMap(
                $"{FWUSTableName}.{"FWUSEML"}",
                MSG_MessageEntity.SenderEmailProperty,
                FWUSTableName, wCategoryAllList
            );


            // This bit gets tricky
            wEntityMaps.am_AddDataMap(
                "HasRead",
                MSG_MessageEntity.HasReadProperty,
                HasReadJoinAlias, new List<string>() { GetInboxMessagesCategory, "REFERENCEONLY" },
                "Y", "N"
            );

            // Unlike HasRead, this field is left out of REFERENCEONLY reads, so it is filled only
            // by inbox queries.
            wEntityMaps.am_AddDataMap(
                "RecipientId",
                MSG_MessageEntity.RecipientIdProperty,
                HasReadJoinAlias, wCategoryGetInboxMessagesList
            );



            // Calc fields

            wEntityMaps.am_AddDataMap(
                "BodySummary",
                MSG_MessageEntity.BodySummaryProperty,
                true
            );

            // Both summary fields pass true and no category list, like BodySummary above, and they
            // name no column of the message table.
            wEntityMaps.am_AddDataMap(
                "SubjectSummary",
                MSG_MessageEntity.SubjectSummaryProperty,
                true
            );




            // The returned dictionary holds every map added above, keyed as built by
            // AB_DataMapsDictionary for the primary table and qualifier.
            return wEntityMaps.am_ToDictionary();
        }

    }
}
