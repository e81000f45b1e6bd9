using System;
using System.Text;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Security.Cryptography;

namespace OBMERA.Core.WPF.Base.DataPresentation.GoogleMapsAPI
{
	/// <summary>
	/// An object that is injected into Google Maps webpage for javascript callback of events.
	/// </summary>
	[ComVisible(true)]
	public class AB_JavascriptCallback : INotifyPropertyChanged, IDisposable
	{
		private Dictionary<string, Action<AB_JavascriptEventArg>> _eventHandlers = new Dictionary<string, System.Action<AB_JavascriptEventArg>>();
		private Dictionary<string, object> _eventArgs = new Dictionary<string, object>();
		private Dictionary<string, object> _eventUnSubHandles = new Dictionary<string, object>();

		/// <summary>
		/// Indicates whether the document is ready to start using Google maps
		/// </summary>
		public bool ap_DocumentIsReady
		{
			get => _documentIsReady;
			private set
			{
				if (_documentIsReady != value)
				{
					_documentIsReady = value;
					NotifyPropertyChanged("ap_DocumentIsReady");
				}
			}
		}
		private bool _documentIsReady = false;

		/// <summary>
		/// Indicates whether the Google Maps API has been loaded by the HTML page.
		/// </summary>
		public bool ap_GoogleIsReady
		{
			get => _googleIsReady;
			private set
			{
				if (_googleIsReady != value)
				{
					_googleIsReady = value;
					NotifyPropertyChanged("ap_GoogleIsReady");
				}
			}
		}
		private bool _googleIsReady = false;

		/// <summary>
		/// Indicates whether the Google API is available (regardless of whether it has been loaded).
		/// Null means that it has not yet been attempted to be loaded.
		/// </summary>
		public bool? ap_IsGoogleAPIAvailable
		{
			get => _isGoogleAPIAvailable;
			private set
			{
				if (!_isGoogleAPIAvailable.HasValue || _isGoogleAPIAvailable != value)
				{
					_isGoogleAPIAvailable = value;
					NotifyPropertyChanged("ap_IsGoogleAPIAvailable");
				}
			}
		}
		private bool? _isGoogleAPIAvailable = null;


		/// <summary>
		/// Indicates to any interested event subscriber that the HTML page is done loading and Maps can be
		/// now accessed and utilized.
		/// </summary>
		public void NotifyDocumentIsReady()
		{
			ap_DocumentIsReady = true;
		}

		/// <summary>
		/// Indicates to any interested event subscriber that the HTML page has successfully loaded the 
		/// Google Maps API.
		/// </summary>
		public void NotifyGoogleIsReady()
		{
			ap_GoogleIsReady = true;
			ap_IsGoogleAPIAvailable = true;
		}

		/// <summary>
		/// Indicates to any interested event subscriber that the HTML page was unable to load the 
		/// Google Maps API.
		/// </summary>
		public void NotifyGoogleAPIUnavailable()
		{
			ap_IsGoogleAPIAvailable = false;
		}

		/// <summary>
		/// Handles all subscribed-to events that are fired from Google Maps. The event can already have been
		/// unsubscribed before this method runs, in which case it will do nothing.
		/// </summary>
		/// <param name="eventName">
		/// The name of the event that has been fired.
		/// </param>
		/// <param name="handlerID">
		/// The identity of the event subscription.
		/// </param>
		/// <param name="jsObject">
		/// The javascript object that is subscribing to the event.
		/// </param>
		public void handleEvent(object eventObject, string eventName, string handlerID, object jsObject)
		{
			Action<AB_JavascriptEventArg> handler;
			if (_eventHandlers.TryGetValue(handlerID, out handler))
			{
				handler(new AB_JavascriptEventArg
				{
					eventObject = eventObject,
					eventName = eventName,
					jsObj = jsObject,
					arg = _eventArgs[handlerID]
				});
			}
		}

		/// <summary>
		/// Adds an event of the specified name and handler, while also returning an ID for the event and handler
		/// combo, which can then be used to unsubscribe from the event. If the specified name, handler, and argument
		/// already exist among existing subscriptions, no new subscription is added, and the ID for this existing
		/// subscription is returned.
		/// </summary>
		/// <param name="eventName">
		/// The name of the Google Maps event to follow.
		/// </param>
		/// <param name="eventHandler">
		/// The event handler to be invoked when the event is fired.
		/// </param>
		/// <returns>
		/// An identifier that can be used to unsubscribe from the event.
		/// </returns>
		public string am_Subscribe(string eventName, System.Action<AB_JavascriptEventArg> eventHandler, object arg = null)
		{
			string hashString = eventName + "," + eventHandler.GetHashCode() + "," + (arg == null ? 0 : arg.GetHashCode());
			byte[] hash;
			using (MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider())
				hash = md5.ComputeHash(Encoding.ASCII.GetBytes(hashString));
			StringBuilder sb = new StringBuilder(hash.Length);
			foreach (byte b in hash) sb.Append(b.ToString("X2"));
			string handlerID = sb.ToString();

			Action<AB_JavascriptEventArg> handler;
			for (int salt = 1; _eventHandlers.TryGetValue(handlerID, out handler) && !(handler.Equals(eventHandler) && Equals(_eventArgs[handlerID], arg)); salt++)
				handlerID = sb.ToString() + "," + salt;
			if (!_eventHandlers.TryGetValue(handlerID, out handler))
			{
				_eventHandlers.Add(handlerID, eventHandler);
				_eventArgs.Add(handlerID, arg);
			}

			return handlerID;
		}

		/// <summary>
		/// Saves an object for unsubscribing from the event given the specified string.
		/// </summary>
		/// <param name="handlerID">
		/// The ID of the event whose unsubhandle is to be set.
		/// </param>
		/// <param name="unSubHandle">
		/// The unsubhandle to be saved.
		/// </param>
		public void am_SetUnSubHandle(string handlerID, object unSubHandle)
		{
			if (_eventUnSubHandles.ContainsKey(handlerID))
			{
				_eventUnSubHandles[handlerID] = unSubHandle;
			}
			else
			{
				_eventUnSubHandles.Add(handlerID, unSubHandle);
			}
		}

		/// <summary>
		/// Attempts to unsubscribe from an event given the returned identifier from the am_Subscribe method. If
		/// the identifier is no longer subscribed, the unsubHandle will be null.
		/// </summary>
		/// <param name="handlerID">
		/// The identifier returned by the am_Subscribe method.
		/// </param>
		/// <returns>
		/// The unsubHandle returned by the event subscription, which must be used to unsubscribe from the event.
		/// Otherwise, memory leaks can occur.
		/// </returns>
		public object am_UnsubscribeFromEvent(string handlerID)
		{
			Action<AB_JavascriptEventArg> unUsed;
			if (_eventHandlers.TryGetValue(handlerID, out unUsed))
			{
				_eventHandlers.Remove(handlerID);
				_eventArgs.Remove(handlerID);
				object unSubHandle = _eventUnSubHandles[handlerID];
				_eventUnSubHandles.Remove(handlerID);
				return unSubHandle;
			}
			else
				return null;
		}


		/// <summary>
		/// Handles the information window click event, given the url of the url link clicked by the user.
		/// </summary>
		/// <param name="url">
		/// The url link clicked by the user.
		/// </param>
		public void handleInfoWindowClick(string url)
		{
			url = url.Replace("about:", "");                                // removes leading "about:" added to the link

			Uri u;
			try
			{
				u = new Uri(url);
			}
			catch
			{
				u = null;
			}

			Action<AB_JavascriptEventArg> handler;
			if (u != null && _eventHandlers.TryGetValue(u.LocalPath, out handler))
				handler(new AB_JavascriptEventArg { eventObject = null, eventName = u.LocalPath, jsObj = null, arg = _eventArgs[u.LocalPath] });
			else if (_eventHandlers.TryGetValue(url, out handler))
				handler(new AB_JavascriptEventArg { eventObject = null, eventName = url, jsObj = null, arg = _eventArgs[url] });
		}

		/// <summary>
		/// Subscribes to the InfoWindow closeclick event signified by the url.
		/// </summary>
		/// <param name="url">
		/// The url signifying the event.
		/// </param>
		/// <param name="eventHandler">
		/// The handler of the event.
		/// </param>
		/// <param name="arg">
		/// The event handler argument.
		/// </param>
		public void am_SubscribeInfoWindowClick(string url, System.Action<AB_JavascriptEventArg> eventHandler, object arg = null)
		{
			Action<AB_JavascriptEventArg> handler;
			if (!_eventHandlers.TryGetValue(url, out handler))
			{
				_eventHandlers.Add(url, eventHandler);
				_eventArgs.Add(url, arg);
			}
		}

		/// <summary>
		/// Unsubscribes to the InfoWindow closeclick event signified by the url.
		/// </summary>
		/// <param name="url">
		/// The url signifying the event.
		/// </param>
		public void am_UnsubscribeFromInfoWindowClickEvent(string url)
		{
			Action<AB_JavascriptEventArg> handler;
			if (_eventHandlers.TryGetValue(url, out handler))
			{
				_eventHandlers.Remove(url);
				_eventArgs.Remove(url);
			}
		}

		#region INotifyPropertyChanged Members
		public event PropertyChangedEventHandler PropertyChanged;
		protected void NotifyPropertyChanged(string propertyName)
		{
			PropertyChangedEventHandler handler = PropertyChanged;
			if (handler != null)
				handler(this, new PropertyChangedEventArgs(propertyName));
		}
		#endregion INotifyPropertyChanged Members

		#region IDisposable Members
		// Use C# destructor syntax for finalization code.
		// This destructor will run only if the Dispose method
		// does not get called.
		// It gives your base class the opportunity to finalize.
		// Do not provide destructors in types derived from this class.
		~AB_JavascriptCallback()
		{
			// Do not re-create Dispose clean-up code here.
			// Calling Dispose(false) is optimal in terms of
			// readability and maintainability.
			Dispose(false);
		}

		// Implement IDisposable.
		// Do not make this method virtual.
		// A derived class should not be able to override this method.
		public void Dispose()
		{
			Dispose(true);
			// This object will be cleaned up by the Dispose method.
			// Therefore, you should call GC.SupressFinalize to
			// take this object off the finalization queue
			// and prevent finalization code for this object
			// from executing a second time.
			GC.SuppressFinalize(this);
		}

		// Dispose(bool disposing) executes in two distinct scenarios.
		// If disposing equals true, the method has been called directly
		// or indirectly by a user's code. Managed and unmanaged resources
		// can be disposed.
		// If disposing equals false, the method has been called by the
		// runtime from inside the finalizer and you should not reference
		// other objects. Only unmanaged resources can be disposed.
		private bool _Disposed = false;

		protected void Dispose(bool DisposeCalled)
		{
			// Check to see if Dispose has already been called.
			if (!this._Disposed)
			{
				_Disposed = true;

				// If disposing equals true, dispose all managed
				// and unmanaged resources.
				if (DisposeCalled)
				{
					if (_eventHandlers != null)
						_eventHandlers.Clear();

					if (_eventArgs != null)
						_eventArgs.Clear();

					if (_eventUnSubHandles != null)
						_eventUnSubHandles.Clear();

					_eventArgs = null;
					_eventHandlers = null;
				}
			}
		}
		#endregion IDisposable Members
	}
}
