/*
 * Lists open job posts for public or internal viewing, loaded lazily on first access through
 * ap_JobPosts. The query keeps posts whose internal or external post time has passed, whose end
 * time has not, and whose deleted flag is null or "N", newest first. Messages from the select are
 * kept in ap_Messages.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.JA.NORSAVAN.JA_JobPostViewModel;
using OBMERA.JA.NORSAVAN.JA_JobPostDataEntity;
using OBMERA.Core.NORSAVAN.Base;

namespace OBMERA.Core.MVC.Base.Models.ModuleModels.EmploymentOpportunities
{
    public class JobOpeningsModel
    {
        private ObservableCollection<JA_JobPostEntity> _ap_JobPosts;

        /// <summary>
        /// Module number from the configuration file.
        /// </summary>
        public int? ap_ModuleNumber { get; set; }

        /// <summary>
        /// Style for layout: "list" or "table", defaults to "list"
        /// </summary>
        public string ap_Style { get; set; }

        /// <summary>
        /// If false will show external job postings, otherwise only internal (district staff) postings
        /// </summary>
        public bool IsInternal { get; set; }

        /// <summary>
        /// The job listings
        /// </summary>
        public ObservableCollection<JA_JobPostEntity> ap_JobPosts
        {
            get
            {
                // A null result, from a failed select or records not typed as this collection, is
                // not cached, so each access retries the select.
                _ap_JobPosts = _ap_JobPosts ?? _LoadJobPosts();
                return _ap_JobPosts;
            }
        }

        /// <summary>
        /// Return args messages
        /// </summary>
        public List<AB_Message> ap_Messages { get; protected set; }

        private ObservableCollection<JA_JobPostEntity> _LoadJobPosts()
        {
            var input = new AB_SelectInputArgs<JA_JobPostEntity>(new JA_JobPostEntity());

            // Build default query
            input.ap_Query = input.ap_InputEntity.am_BuildDefaultQuery();

            // One timestamp serves both date checks, so they agree on "now".
            var nowTime = DateTime.Now;
            if (IsInternal)
            {
                // IsInternal chooses which post time filters and sorts: a post whose time has
                // passed is shown, the latest first.
                input.ap_Query.am_AddWhereClause(new AB_QueryWhereClause(JA_JobPostEntity.InternalPostDateTimeProperty, "<=", nowTime), true);
                input.ap_Query.am_AddOrderBy(JA_JobPostEntity.InternalPostDateTimeProperty, Sequence.Descending);
            }
            else
            {
                input.ap_Query.am_AddWhereClause(new AB_QueryWhereClause(JA_JobPostEntity.ExternalPostDateTimeProperty, "<=", nowTime), true);
                input.ap_Query.am_AddOrderBy(JA_JobPostEntity.ExternalPostDateTimeProperty, Sequence.Descending);
            }


            // A post ending exactly now is still included; one that ended earlier is excluded.
            input.ap_Query.am_AddWhereClause(new AB_QueryWhereClause(JA_JobPostEntity.PostEndDateTimeProperty, ">=", nowTime), true);
            // A grouped OR keeps posts whose IsDeleted is null or "N".
            input.ap_Query.am_AddWhereClause("OR", new List<AB_QueryWhereClause>
            {
                new AB_QueryWhereClause(JA_JobPostEntity.IsDeletedProperty, "IS", null),
                new AB_QueryWhereClause(JA_JobPostEntity.IsDeletedProperty, "=", "N")
            });

            var retArgs = new JA_JobPostVM().am_Select(input);
            ap_Messages = retArgs.ap_Messages;
            // Messages are kept even on failure, when null is returned.
            if (retArgs.ap_ReturnCode == AB_ReturnCodes.Success.ToString())
            {
               return retArgs.ap_OutputRecords as ObservableCollection<JA_JobPostEntity>;   
            }
            return null;
        }        
    }
}
