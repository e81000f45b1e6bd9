using OBMERA.Core.NORSAVAN.Base;
using System.Collections.Generic;

namespace NORSAVAN.JobMonitor.JobClasses {
	/// <summary>
	/// Return arguments from a call to a listener.
	/// </summary>
	/// <typeparam name="T"> return type </typeparam>
	public class AB_ListenerPollReturnArgs<T> {
		/// <summary>
		/// The Items returned from the call
		/// </summary>
		public IEnumerable<T> Items { get; set; }

		/// <summary>
		/// The result code from the action
		/// </summary>
		public AB_ReturnCodes ReturnCode { get; set; }

		/// <summary>
		/// List of messages to log about the call.
		/// </summary>
		public List<string> Messages { get; set; }

		/// <summary>
		/// Create a new instance of this object.
		/// </summary>
		/// <param name="items"> the items returned from the call </param>
		/// <param name="returnCode"> the return code for the call </param>
		/// <param name="messages"> messages about the call </param>
		public AB_ListenerPollReturnArgs(IEnumerable<T> items = null, AB_ReturnCodes returnCode = AB_ReturnCodes.NoErrorsOccured, IEnumerable<string> messages = null) {
			Items = items ?? new List<T>();
			ReturnCode = returnCode;
			Messages = new List<string>();
			if(messages != null) {
				Messages.AddRange(messages);
			}
		}
	}
}
