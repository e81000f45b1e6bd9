using System;
using System.Collections.Generic;

namespace NORSAVAN.JobMonitor.JobClasses {
	/// <summary>
	/// Return arguments from a JobEntity run
	/// </summary>
	[Serializable]
	public class AB_TaskReturnArgs {
		/// <summary>
		/// Perform job return code
		/// </summary>
		public OBMERA.Core.NORSAVAN.Base.AB_ReturnCodes ReturnCode { get; set; }

		/// <summary>
		/// Messages that are logged during the method
		/// </summary>
		public List<string> Messages { get; set; }

		/// <summary>
		/// Create a new instance of a TaskReturnArgs including the returnCode for the task
		/// </summary>
		/// <param name="returnCode"> </param>
		public AB_TaskReturnArgs(OBMERA.Core.NORSAVAN.Base.AB_ReturnCodes returnCode = OBMERA.Core.NORSAVAN.Base.AB_ReturnCodes.NoErrorsOccured, IEnumerable<string> messages = null) {
			this.ReturnCode = returnCode;
			Messages = new List<string>();
			if(messages != null) {
				Messages.AddRange(messages);
			}
		}
	}

	/// <summary>
	/// Return arguments from a JobEntity run
	/// </summary>
	[Serializable]
	public class AB_TaskReturnArgs<T> : AB_TaskReturnArgs {
		/// <summary>
		/// Perform job return value from the delegate
		/// </summary>
		public T ReturnValue { get; set; }

		/// <summary>
		/// Create a new instance of a TaskReturnArgs including the returnCode for the task
		/// </summary>
		/// <param name="returnCode"> </param>
		public AB_TaskReturnArgs(OBMERA.Core.NORSAVAN.Base.AB_ReturnCodes returnCode = OBMERA.Core.NORSAVAN.Base.AB_ReturnCodes.NoErrorsOccured, IEnumerable<string> messages = null)
			: base(returnCode, messages) {
		}

		/// <summary>
		/// Create a new instace
		/// </summary>
		/// <param name="returnValue"> the return value for the delegate </param>
		/// <param name="returnCode"> the return code for the task </param>
		public AB_TaskReturnArgs(T returnValue, OBMERA.Core.NORSAVAN.Base.AB_ReturnCodes returnCode = OBMERA.Core.NORSAVAN.Base.AB_ReturnCodes.NoErrorsOccured, IEnumerable<string> messages = null)
			: base(returnCode, messages) {
			this.ReturnValue = returnValue;
		}
	}
}
