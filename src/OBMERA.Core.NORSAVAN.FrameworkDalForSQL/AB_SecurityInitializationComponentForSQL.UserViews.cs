/*
 * Saves and restores a user's column layout for a named view, and decides whether an entry in the
 * security access tree lies beneath a given parent object. Saving and restoring both evict the
 * user's cached view entries first, then permanently delete that user's stored columns for the
 * view. Saving then batch-inserts the supplied columns unless a default restore was asked for.
 * Restoring reads back the shared view by selecting with a blank user name. Parent checks climb
 * ParentAuthorizationID links through the in-memory authorization collection.
 */
using System;
using System.Collections.Generic;
using NORSAVAN.FrameworkAuthDataEntity;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts;

using OBMERA.Core.NORSAVAN.Caching;
using OBMERA.Core.NORSAVAN.Base.Initialization;

using NORSAVAN.UsersDataEntity;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using System.Linq;

namespace OBMERA.Core.NORSAVAN.FrameworkDalForSQL
{
   public partial class AB_SecurityInitializationComponentForSQL : OBMERA.Core.NORSAVAN.Base.Initialization.AB_SecurityInitializationComponentBase
   {
      #region Methods
      /// <summary>
      /// A missing user name is checked before a missing view or view name, and either one returns
      /// "ER" with a single error message without touching the cache or storage.
      /// </summary>
      public override AB_SaveUserViewReturnArgs am_SaveUserView(AB_SaveUserViewInputArgs InputArgs)
      {

         AB_SaveUserViewReturnArgs ReturnArgs = new AB_SaveUserViewReturnArgs();

         if (String.IsNullOrEmpty(InputArgs.ap_UserName))
         {
            ReturnArgs.ap_ReturnCode = "ER";
            ReturnArgs.ap_Messages = new List<AB_Message> { new AB_Message("No username specified", AB_MessageType.ap_Error) };
         }
         else if (InputArgs.ap_View == null || String.IsNullOrEmpty(InputArgs.ap_View.ViewName))
         {
            ReturnArgs.ap_ReturnCode = "ER";
            ReturnArgs.ap_Messages = new List<AB_Message> { new AB_Message("No view specified", AB_MessageType.ap_Error) };
         }
         else
         {

            //Clear user's view cache for this view
            if (this.ap_ViewColumnCache != null)
            {
               // Only this user's entries under the three view keys are evicted, before the
               // delete, so later reads cannot serve columns that are about to be removed.
               this.ap_ViewColumnCache.Remove("AllModuleExplorerViews", InputArgs.ap_UserName);
               this.ap_ViewColumnCache.Remove("AllSharedViewColumns", InputArgs.ap_UserName);
               this.ap_ViewColumnCache.Remove("AllUserOverrideViewColumns", InputArgs.ap_UserName);
            }

            //Remove the current view

            AB_Query Query = new AB_Query(null, SqlOpperation.ap_Delete);
            // Both clauses limit the delete to rows whose user equals this user name and whose
            // view name matches, so rows stored under any other user value are not deleted.
            Query.am_AddWhereClause(AB_ViewColumnEntity.UserProperty.ap_PropertyName, "=", InputArgs.ap_UserName);
            Query.am_AddWhereClause(AB_ViewColumnEntity.ViewNameProperty.ap_PropertyName, "=", InputArgs.ap_View.ViewName);

            AB_PermDeleteReturnArgs DeleteArgs = this.ap_ViewColumnsDal.am_PermDeleteEntity(new AB_PermDeleteInputArgs() { ap_UserID = InputArgs.ap_UserName, ap_Query = Query });

            // A failed delete skips the insert and passes the delete's code and messages straight
            // back.
            if (DeleteArgs.ap_ReturnCode != "OK")
            {
               ReturnArgs.ap_ReturnCode = DeleteArgs.ap_ReturnCode;
               ReturnArgs.ap_Messages = DeleteArgs.ap_Messages;
            }
            else if (InputArgs.ap_View.ViewColumns != null)
            {
               //Only save if not a 'restore default'
               if (InputArgs.ap_RestoreDefault == null || InputArgs.ap_RestoreDefault == false)
               {
                  // The supplied columns are copied into a new list before they go to the batch
                  // insert.
                  List<AB_ViewColumnEntity> columns = new List<AB_ViewColumnEntity>(InputArgs.ap_View.ViewColumns);
                  AB_BatchInsertInputArgs<AB_ViewColumnEntity> Args = new AB_BatchInsertInputArgs<AB_ViewColumnEntity>();
                  Args.am_SetInputCollection(columns);
                  AB_BatchInsertReturnArgs SaveArgs = this.ap_ViewColumnsDal.am_BatchInsert(Args);

                  ReturnArgs.ap_ReturnCode = SaveArgs.ap_ReturnCode;
                  ReturnArgs.ap_Messages = SaveArgs.ap_Messages;
               }
            }
         }
         return ReturnArgs;
      }
      /// <summary>
      /// An empty user name skips the cache eviction and the delete, so only the shared-view select
      /// runs.
      /// </summary>
      public override AB_SelectViewColumnsReturnArgs am_RestoreDefaultView(AB_SelectViewColumnsInputArgs InputArgs)
      {
         AB_SelectViewColumnsReturnArgs ReturnArgs = new AB_SelectViewColumnsReturnArgs();

         if (!String.IsNullOrEmpty(InputArgs.ap_UserName))
         {
            if (this.ap_ViewColumnCache != null)
            {
               this.ap_ViewColumnCache.Remove("AllModuleExplorerViews", InputArgs.ap_UserName);
               this.ap_ViewColumnCache.Remove("AllSharedViewColumns", InputArgs.ap_UserName);
               this.ap_ViewColumnCache.Remove("AllUserOverrideViewColumns", InputArgs.ap_UserName);
            }

            //Remove the current view

            AB_Query Query = new AB_Query(null, SqlOpperation.ap_Delete);
            Query.am_AddWhereClause(AB_ViewColumnEntity.UserProperty.ap_PropertyName, "=", InputArgs.ap_UserName);
            Query.am_AddWhereClause(AB_ViewColumnEntity.ViewNameProperty.ap_PropertyName, "=", InputArgs.ap_ViewName);

            AB_PermDeleteReturnArgs DeleteArgs = this.ap_ViewColumnsDal.am_PermDeleteEntity(new AB_PermDeleteInputArgs() { ap_UserID = InputArgs.ap_UserName, ap_Query = Query });

            if (DeleteArgs.ap_ReturnCode != "OK")
            {
               ReturnArgs.ap_ReturnCode = DeleteArgs.ap_ReturnCode;
               ReturnArgs.ap_Messages = DeleteArgs.ap_Messages;
               // Returning here on a failed delete means the shared view is not selected.
               return ReturnArgs;
            }


         }

         //Select the recordset     

         //Need to set the user to blank as you can only get back the shared view now
         InputArgs.ap_UserName = "";
         // The user name was just overwritten on the caller's own input object, so the caller sees
         // it blank afterwards, and the select returns only the shared view.
         AB_SelectViewColumnsReturnArgs SelectArgs = this.am_SelectViewColumns(InputArgs);
         ReturnArgs.ap_ReturnCode = SelectArgs.ap_ReturnCode;
         ReturnArgs.ap_Messages = SelectArgs.ap_Messages;
         if (ReturnArgs.ap_ReturnCode == "OK")
         {
            // The record set is copied only on "OK" and is otherwise left unset.
            ReturnArgs.ap_RecordSet = SelectArgs.ap_RecordSet;
         }

         

         return ReturnArgs;
      }

      /// <summary>
      /// Given a child in the security access tree (which represents an action the user may or may not have permission to perform)
      /// and a parentKey identifying an object of the given parent type,
      /// this function decides if the security tree includes the child as a descendent of that parent.
      /// </summary>
      protected bool am_IsFWFAObjectAChildOfParent(FrameworkAuthEntity child, int parentKey, string parentType) => am_IsFWFAObjectAChildOfParent(child, parentKey.ToString(), parentType);

      /// <summary>
      /// Given a child in the security access tree (which represents an action the user may or may not have permission to perform)
      /// and a parentKey identifying an object of the given parent type,
      /// this function decides if the security tree includes the child as a descendent of that parent.
      /// </summary>
      protected bool am_IsFWFAObjectAChildOfParent(FrameworkAuthEntity child, string parentKey, string parentType)
      {
         // A null child is reported as not being a descendant rather than throwing.
         if (child == null) return false;
          // Any exception from the walk, including the corrupt-tree ArgumentException, is turned
          // into false.
          try
          {
              FrameworkAuthEntity parent = _findParentAuthEntity(child, parentType);
              if (parent == null) return false;
              // Plain string equality. The int overload uses ToString, so 42 matches the key "42"
              // but not "042".
              return parent.FrameworkObjectKey == parentKey;
          }
          catch (Exception)
          {
              return false;
          }
      }

      /// <summary>
      /// Climbs one parent per call and returns the first ancestor of the requested type, or null
      /// at the root (parent id 0). Example: a child with parent id 5, where entity 5 is of type
      /// "Module" with parent id 0; asking for "Module" returns entity 5, while asking for "Screen"
      /// recurses to entity 5 and then stops with null.
      /// </summary>
      FrameworkAuthEntity _findParentAuthEntity(FrameworkAuthEntity childEntity, string parentType)
      {
         if (childEntity.ParentAuthorizationID == 0) return null;
         // A linear search runs at each level, and FirstOrDefault picks the first entry if the
         // same AuthorizationID occurs more than once.
         var parentEntity = this.ap_FrameworkAuthEntitiesCollection.FirstOrDefault(o => o.AuthorizationID == childEntity.ParentAuthorizationID);
         if (parentEntity == null)
            throw new ArgumentException("Parent in Security Tree not found or Security Tree Corrupt");
         if (parentEntity.ObjectType != parentType)
            return _findParentAuthEntity(parentEntity, parentType); //recursive call
         else
            return parentEntity;
      }
      #endregion

      #region Component properties
      /// <summary>
      /// A plain read/write wrapper around _AllAccess with no validation.
      /// </summary>
      public bool ap_AllAccess
      {
         get { return _AllAccess; }
         set { _AllAccess = value; }
      }
      #endregion

      #region Framework Authorization Override Section

      protected void am_SelectFrameworkAuthorizationData(string userID)
      {
         List<int> UserGroups;
         // Delegates to the overload below and discards the enrolled user groups.
         am_SelectFrameworkAuthorizationData(userID, out UserGroups);
      }
      protected void am_SelectFrameworkAuthorizationData(string userID, out List<int> EnrolledUserGroups)
      {
         // The cast on null selects the overload that takes a UsersEntity, so no user entity is
         // supplied.
         am_SelectFrameworkAuthorizationData(userID, (UsersEntity)null, out EnrolledUserGroups);
      }

      protected OBMERA.Core.NORSAVAN.Caching.AB_Cache ap_FrameworkAuthCache
      {
         get
         {
            // Looked up on every access from the class-level short-expiration caches under the key
            // "FrameworkAuthCache"; the instance keeps no reference of its own.
            return AB_SecurityInitializationComponentForSQL.ap_ShortExpirationCaches["FrameworkAuthCache"];
         }
      }

      #endregion

   }
}
