/*
 * Bundles the inputs of a selection request, all set by the constructor, with result fields
 * (record count, return code, record flags, completion status, returned collection) that the
 * constructor leaves at their defaults for later assignment; the class holds no logic of its own.
 */
using System.Collections;
using System.Collections.Generic;

namespace OBMERA.Core.NORSAVAN.Base
	{
	internal class AB_AsyncSelectionParams
		{
        /// <summary>
        /// CompanyWithSelectionParams is stored as ap_EntityWithSelectionParams; MaxCount is stored
        /// unchecked, so zero or negative values pass through.
        /// </summary>
        public AB_AsyncSelectionParams(string View, AB_BusinessObjectEntityBase CompanyWithSelectionParams, string Method, int MaxCount, bool Filter, object[] AdditionalParams)
		    {
		    ap_View = View;
		    ap_EntityWithSelectionParams = CompanyWithSelectionParams;
		    ap_Method = Method;
		    ap_MaxCount = MaxCount;
		    ap_Filter = Filter;

            // A null AdditionalParams skips the assignment, so ap_AdditionalParams stays null.
            if (AdditionalParams != null)
		        ap_AdditionalParams = AdditionalParams;
		    }

		public AB_BusinessObjectEntityBase ap_EntityWithSelectionParams
			{
			get;
			set;
			}

		public string ap_View
			{
			get;
			set;
			}

		public string ap_Method
			{
			get;
			set;
			}

		public int ap_MaxCount
			{
			get;
			set;
			}

		public bool ap_Filter
			{
			get;
			set;
			}

		public object[] ap_AdditionalParams
			{
			get;
			set;
			}

		public int ap_RecordCount
			{
			get;
			set;
			}

		public string ap_ReturnCode
			{
			get;
			set;
			}

		public bool ap_PreviousRecord
			{
			get;
			set;
			}

		public bool ap_MoreRecords
			{
			get;
			set;
			}

        public string ap_CompletionStatus
            {
            get;
            set;
            }

		/// <summary>
		/// Non-generic IList, so readers must cast each element themselves.
		/// </summary>
		public IList ap_EntityCollectionToReturn 
			{
			get;
			set;
			}
		}
	}
