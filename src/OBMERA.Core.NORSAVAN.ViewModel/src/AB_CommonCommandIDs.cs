namespace OBMERA.Core.NORSAVAN.ViewModel
{
    /// <summary>
    /// Class AB_CommonCommandIDs provides the list of common command strings for commands raised by Actions, which are preinitialized into the AB_CommandBarEntity.
    /// </summary>
    public static class AB_CommonCommandIDs
	{
		#region Basic Commands

		/// <summary>
		/// Define command for initializing a new Detail record in <see cref="AB_DetailComponent"/>
		/// </summary>
		public const string New = "NEW";

        /// <summary>
        /// Define command for copying a new Detail record in <see cref="AB_DetailComponent"/> from another record
        /// </summary>
        public const string Copy = "COPY";

		public const string Delete = "DELETE";

		public const string PermDelete = "PERMDELETE";

        public const string SoftDelete = "SOFTDELETE";

        public const string NewModal = "NEW_MODAL";

		public const string Save = "SAVE";

        public const string SaveAndClose = "SAVE AND CLOSE";

	    public const string SaveAndNew = "SAVE AND NEW";

        public const string SaveAndCopy = "SAVE AND COPY";

		public const string Display = "DISPLAY";

		public const string Open = "OPEN";

        public const string OpenModal = "OPEN_MODAL";

		public const string Refresh = "REFRESH";

		#endregion

		#region Misc Commands

        public const string NewFor = "NEWFOR";
        public const string CopyFor = "COPYFOR";

        public const string NewForModal = "NEWFOR_MODAL";

		public const string Remove = "REMOVE";

		public const string Add = "ADD";

        public const string Preview = "PREVIEW";

		public const string OpenWithoutFetch = "OPENWITHOUTFETCH";

		public const string OpenWithoutFetchModal = "OPENWITHOUTFETCH_MODAL";

		public const string DisplayWithoutFetch = "DISPLAYWITHOUTFETCH";

        public const string DisplayModal = "DISPLAY_MODAL";

		#endregion

		#region Navigation Commands

		public const string FirstRecord = "FIRST_RECORD";

		public const string PreviousRecord = "PREVIOUS_RECORD";

		public const string NextRecord = "NEXT_RECORD";

		public const string LastRecord = "LAST_RECORD";

		#endregion

        #region Restore

        public const string Restore = "RESTORE";

        #endregion

        public const string Close = "CLOSE";
	}
}
