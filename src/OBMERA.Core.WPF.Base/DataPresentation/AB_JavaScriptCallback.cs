/*
 * Keeps a registry of .NET handlers that script code can call back by string ID, and tracks
 * whether the page and the Google API have reported readiness. am_Subscribe builds a hashed ID for
 * a handler and argument, and the script side later passes that ID to HandleEvent.
 * am_SetUnSubHandle stores a handle that am_UnsubscribeFromEvent hands back when the ID is
 * removed. Info-window clicks use the URL itself as the ID in the same handler and argument
 * dictionaries.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;

namespace OBMERA.Core.WPF.Base.DataPresentation
{
    /// <summary>
    /// ComVisible exposes the public members to COM clients, so a script host can call them on this
    /// object.
    /// </summary>
    [ComVisible(true)]
    public class AB_JavascriptCallback : INotifyPropertyChanged, IDisposable
    {
        /// <summary>
        /// Handlers and their arguments are keyed by the same ID and are always added and removed
        /// together. HandleEvent relies on this when it reads the argument for a found handler.
        /// </summary>
        private Dictionary<String, Action<AB_JavascriptEventArgs>> _eventHandlers = new Dictionary<String, Action<AB_JavascriptEventArgs>>();
        private Dictionary<String, Object> _eventArgs = new Dictionary<String, Object>();
        /// <summary>
        /// Holds the script-side handle for each subscription ID. Only am_SetUnSubHandle fills it.
        /// </summary>
        private Dictionary<String, Object> _eventUnSubHandles = new Dictionary<string, object>();
        private bool _documentIsReady = false;
        private bool _googleIsReady = false;
        /// <summary>
        /// The value is null until the page reports whether the Google API is present. It then
        /// becomes true or false.
        /// </summary>
        private bool? _isGoogleAPIAvailable = null;
        private bool _Disposed = false;
        public event PropertyChangedEventHandler PropertyChanged = null;

        /// <summary>
        /// The setter raises PropertyChanged only when the value actually changes, so repeated
        /// notifications from script stay silent.
        /// </summary>
        public bool ap_DocumentIsReady
        {
            get { return _documentIsReady; }
            private set
            {
                if (_documentIsReady != value)
                {
                    _documentIsReady = value;
                    NotifyPropertyChanged("ap_DocumentIsReady");
                }
            }
        }

        public bool ap_GoogleIsReady
        {
            get { return _googleIsReady; }
            private set
            {
                if (_googleIsReady != value)
                {
                    _googleIsReady = value;
                    NotifyPropertyChanged("ap_GoogleIsReady");
                }
            }
        }

        public bool? ap_IsGoogleAPIAvailable
        {
            get { return _isGoogleAPIAvailable; }
            private set
            {
                if (_isGoogleAPIAvailable != value)
                {
                    _isGoogleAPIAvailable = value;
                    NotifyPropertyChanged("ap_IsGoogleAPIAvailable");
                }
            }
        }

        public void NotifyDocumentIsReady()
        {
            ap_DocumentIsReady = true;
        }

        public void NotifyGoogleIsReady()
        {
            // Readiness implies the API exists, so both flags are set. This also overrides an
            // earlier report that the API was unavailable.
            ap_GoogleIsReady = true;
            ap_IsGoogleAPIAvailable = true;
        }

        public void NotifyGoogleAPIUnavailable()
        {
            ap_IsGoogleAPIAvailable = false;
        }

        /// <summary>
        /// Handle special event with required handlerID
        /// </summary>
        /// <param name="eventObject">Event object</param>
        /// <param name="eventName">Event name</param>
        /// <param name="handlerID">Event handler id</param>
        public void HandleEvent(Object eventObject, String eventName, String handlerID, Object jsObject)
        {
            Action<AB_JavascriptEventArgs> actionFunc = null;
            // An unknown or already removed ID is ignored and does nothing.
            if (_eventHandlers.TryGetValue(handlerID, out actionFunc))
            {
                actionFunc(new AB_JavascriptEventArgs() { eventObject = eventObject, eventName = eventName, jsObj = jsObject, arg = _eventArgs[handlerID] });
            }
        }

        /// <summary>
        /// Subscribe javascript event
        /// </summary>
        /// <param name="eventName">javascript event name</param>
        /// <param name="eventHandler">event handler body</param>
        public String am_Subscribe(String eventName, Action<AB_JavascriptEventArgs> eventHandler, Object arg = null)
        {
            MD5CryptoServiceProvider _md5 = new MD5CryptoServiceProvider();
            // The descriptor combines the event name, the delegate's hash code and the argument's
            // hash code, with 0 for a null argument. An example is "click,12345,0".
            String eventDescriptor = String.Concat(eventName, ",", eventHandler.GetHashCode(), ",", arg == null ? 0 : arg.GetHashCode());
            byte[] hashData = _md5.ComputeHash(Encoding.ASCII.GetBytes(eventDescriptor));
            _md5.Dispose();
            StringBuilder sb = new StringBuilder(hashData.Length);
            // MD5 yields 16 bytes, so the ID is 32 uppercase hex characters.
            foreach (byte b in hashData) sb.Append(b.ToString("X2"));
            String eventHash = sb.ToString();
            Action<AB_JavascriptEventArgs> actionFunc = null;
            // If the hash is already taken by a different handler or argument, a salt is appended
            // ("H,1", then "H,2", and so on) until the key is free. The loop also stops at a key
            // that holds this same handler and argument.
            for (int salt = 1; _eventHandlers.TryGetValue(eventHash, out actionFunc) && !(actionFunc.Equals(eventHandler) && Equals(_eventArgs[eventHash], arg)); salt++)
                eventHash = sb.ToString() + "," + salt;
            // When the same handler and argument are subscribed again, nothing is added and the
            // existing ID is returned.
            if (!_eventHandlers.TryGetValue(eventHash, out actionFunc))
            {
                _eventHandlers.Add(eventHash, eventHandler);
                _eventArgs.Add(eventHash, arg);
            }
            return eventHash;
        }

        /// <summary>
        /// A later call for the same ID replaces the stored handle.
        /// </summary>
        public void am_SetUnSubHandle(String handlerID, Object unSubHandle)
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
        /// Removes the handler and argument, and returns the handle so the caller can detach the
        /// script-side listener. It expects a handle to have been recorded for this ID, and it
        /// returns null for an unknown ID.
        /// </summary>
        public Object am_UnsubscribeFromEvent(String handlerID)
        {
            Action<AB_JavascriptEventArgs> myAction = null;
            if (_eventHandlers.TryGetValue(handlerID, out myAction))
            {
                _eventHandlers.Remove(handlerID);
                _eventArgs.Remove(handlerID);
                Object tmpObj = _eventUnSubHandles[handlerID];
                _eventUnSubHandles.Remove(handlerID);
                return tmpObj;
            }
            return null;
        }

        public void HandleInfoWindowClick(String url)
        {
            url = url.Replace("about:", "");
            Uri uri;
            try
            {
                uri = new Uri(url);
            }
            catch
            {
                uri = null;
            }
            Action<AB_JavascriptEventArgs> action;
            if (uri != null && _eventHandlers.TryGetValue(uri.LocalPath, out action))
            {
                action(new AB_JavascriptEventArgs() { eventObject = null, eventName = uri.LocalPath, jsObj = null, arg = _eventArgs[uri.LocalPath] });
            }
            else if (_eventHandlers.TryGetValue(url, out action))
            {
                action(new AB_JavascriptEventArgs() { eventObject = null, eventName = url, jsObj = null, arg = _eventArgs[url] });
            }
        }

        /// <summary>
        /// Only the first subscription for a URL is kept. Later calls with the same URL are
        /// ignored, including their handler and argument.
        /// </summary>
        public void am_SubscribeInfoWindowClick(String url, Action<AB_JavascriptEventArgs> eventHandler, Object arg = null)
        {
            Action<AB_JavascriptEventArgs> action;
            if (!_eventHandlers.TryGetValue(url, out action))
            {
                _eventHandlers.Add(url, eventHandler);
                _eventArgs.Add(url, arg);
            }
        }

        /// <summary>
        /// Unlike am_UnsubscribeFromEvent, this returns nothing and does not touch the unsubscribe
        /// handles.
        /// </summary>
        public void am_UnsubscribeFromInfoWindowClickEvent(String url)
        {
            Action<AB_JavascriptEventArgs> action;
            if (_eventHandlers.TryGetValue(url, out action))
            {
                _eventHandlers.Remove(url);
                _eventArgs.Remove(url);
            }
        }

        protected void NotifyPropertyChanged(String propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// The finalizer is suppressed because the managed dictionaries are already cleared here.
        /// </summary>
        public void Dispose()
        {

            Dispose(true);

            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The _Disposed flag makes repeated calls a no-op. The dictionaries are cleared only on
        /// the explicit Dispose path, not from the finalizer.
        /// </summary>
        protected void Dispose(bool DisposeCalled)
        {
            if (!_Disposed)
            {
                _Disposed = true;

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

        ~AB_JavascriptCallback()
        {
            Dispose(false);
        }
    }

    /// <summary>
    /// Carries the data for one callback: the event object and name from script, the script object,
    /// and the argument given at subscription.
    /// </summary>
    public class AB_JavascriptEventArgs
    {
        public object eventObject
        {
            get;
            set;
        }
        public String eventName
        {
            get;
            set;
        }
        public Object jsObj
        {
            get;
            set;
        }
        public Object arg
        {
            get;
            set;
        }
    }
}
