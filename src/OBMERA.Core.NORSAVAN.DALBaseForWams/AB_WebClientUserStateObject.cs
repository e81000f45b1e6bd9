/*
 * Carries a WebClient with its call arguments, caller state, attempt count and failure flags;
 * disposing it disposes the client when one is set.
 */
namespace OBMERA.Core.NORSAVAN.DALBaseForWams
{
	using System;
	using System.Net;

	public class AB_WebClientUserStateObject : IDisposable
	{
		public static int ap_MaxNumberOfAttempts = 3;

		public int ap_NumAttempts { get; set; }
		public WebClient ap_Client { get; set; }
		public object ap_InputArgs { get; set; }
		public object ap_UserState { get; set; }
		public bool ap_WebClientCallFailed { get; set; }
		public bool ap_IsAsync { get; set; }

		public void Dispose()
		{
			if(ap_Client != null)
				ap_Client.Dispose();
		}
	}
}
