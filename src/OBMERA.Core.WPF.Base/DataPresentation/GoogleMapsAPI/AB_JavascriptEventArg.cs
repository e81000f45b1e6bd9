namespace OBMERA.Core.WPF.Base.DataPresentation.GoogleMapsAPI
{
	/// <summary>
	/// An object that encapsulates the arguments passed on to any EventHandler subscribers.
	/// </summary>
	public class AB_JavascriptEventArg
	{
		/// <summary>
		/// The event object from the WebBrowser control.
		/// </summary>
		public object eventObject { get; set; }

		/// <summary>
		/// The name of the event.
		/// </summary>
		public string eventName { get; set; }

		/// <summary>
		/// The javascript object that subscribes to the event.
		/// </summary>
		public object jsObj { get; set; }

		/// <summary>
		/// Optional argument object that may have been added to a subscription.
		/// </summary>
		public object arg { get; set; }
	}
}
