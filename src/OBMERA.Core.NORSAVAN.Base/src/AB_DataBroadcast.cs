/*
 * Two property attributes describe broadcast data. AB_BroadcastMember stores an optional tag name
 * and a rule for when the data is passed. AB_ReceivedBroadcastDataMember stores the tag names a
 * property receives. Both only keep their constructor arguments for code that reads the attributes
 * by reflection; neither acts on its own.
 */
#region Imports

using System;

#endregion

namespace OBMERA.Core.NORSAVAN.Base
{
	[AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
	public class AB_BroadcastMember : Attribute
	{
		private string _TagName;
		private AB_DataShouldBePassed _WhenDataShouldBePassed;

		public string ap_TagName
		{
			get { return _TagName; }
		}

		public AB_DataShouldBePassed ap_WhenDataShouldBePassed
		{
			get { return _WhenDataShouldBePassed; }
		}

		/// <summary>
		/// With no arguments the rule defaults to Always and the tag name stays null.
		/// </summary>
		public AB_BroadcastMember()
			: this(AB_DataShouldBePassed.Always)
		{
		}

		/// <summary>
		/// Chains to the rule-only constructor first, then sets the tag name.
		/// </summary>
		public AB_BroadcastMember(string TagName, AB_DataShouldBePassed WhenDataShouldBePassed) : this(WhenDataShouldBePassed)
		{
			_TagName = TagName;
		}

		public AB_BroadcastMember(AB_DataShouldBePassed WhenDataShouldBePassed)
		{
			_WhenDataShouldBePassed = WhenDataShouldBePassed;
		}
	}

	/// <summary>
	///     This attribute is on member(s) that will receive broadcast data
	/// </summary>
	[AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
	public class AB_ReceivedBroadcastDataMember : Attribute
	{
		private string[] _ReceivedTagNames;

		public string[] ap_ReceivedTagNames
		{
			get { return _ReceivedTagNames; }
		}

		public AB_ReceivedBroadcastDataMember(string[] ReceivedTagNames)
		{
			_ReceivedTagNames = ReceivedTagNames;
		}

		/// <summary>
		/// The one- to five-name overloads each wrap their names in an array and delegate to the
		/// array constructor, so ap_ReceivedTagNames keeps the argument order.
		/// </summary>
		public AB_ReceivedBroadcastDataMember(string ReceivedTagName)
			: this(new string[] {ReceivedTagName})
		{
		}

		public AB_ReceivedBroadcastDataMember(string ReceivedTagName, string ReceivedTagName2)
			: this(new string[] {ReceivedTagName, ReceivedTagName2})
		{
		}

		public AB_ReceivedBroadcastDataMember(string ReceivedTagName, string ReceivedTagName2, string ReceivedTagName3)
			: this(new string[] {ReceivedTagName, ReceivedTagName2, ReceivedTagName3})
		{
		}

		public AB_ReceivedBroadcastDataMember(string ReceivedTagName, string ReceivedTagName2, string ReceivedTagName3,
			string ReceivedTagName4)
			: this(new string[] {ReceivedTagName, ReceivedTagName2, ReceivedTagName3, ReceivedTagName4})
		{
		}

		public AB_ReceivedBroadcastDataMember(string ReceivedTagName, string ReceivedTagName2, string ReceivedTagName3,
			string ReceivedTagName4, string ReceivedTagName5)
			: this(new string[] {ReceivedTagName, ReceivedTagName2, ReceivedTagName3, ReceivedTagName4, ReceivedTagName5})
		{
		}
	}
}
