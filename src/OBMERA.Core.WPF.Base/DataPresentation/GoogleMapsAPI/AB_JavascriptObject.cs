/*
 * Wraps script objects living in a WPF WebBrowser page so that .NET code can create them, call
 * their methods, read and write their properties and subscribe to their events. One static
 * WebBrowser, whose ObjectForScripting must be an AB_JavascriptCallback, is shared by all
 * instances. Its ready flags gate every script call and are re-raised as static events. Calls go
 * either through WebBrowser.InvokeScript, to page-side helper functions, or through reflection on
 * the wrapped object's runtime type. Event subscriptions register a handler ID with the callback,
 * bind it in script, and are tracked per instance so that Dispose can undo them.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace OBMERA.Core.WPF.Base.DataPresentation.GoogleMapsAPI
{
    public class AB_JavascriptObject :  System.ComponentModel.INotifyPropertyChanged, IDisposable
    {
        #region static ae_properties

        /// <summary>
        /// Shared by all instances; nothing else in this class can run until it is set.
        /// </summary>
        private static System.Windows.Controls.WebBrowser _webBrowser;
        public static System.Windows.Controls.WebBrowser WebBrowser
        {
            get
            {
                return _webBrowser;
            }
            set // only set it once at the start
            {
                _webBrowser = value;
                // Installs a new callback only when the browser has none of that type. Its
                // PropertyChanged is hooked so the three ready flags below can be re-raised as
                // static events.
                if (value != null && (_webBrowser.ObjectForScripting == null || !(_webBrowser.ObjectForScripting is AB_JavascriptCallback)))
                {
                    var callbackObj = new AB_JavascriptCallback();
                    callbackObj.PropertyChanged += callbackObj_PropertyChanged;
                    _webBrowser.ObjectForScripting = callbackObj;
                }
            }
        }

        /// <summary>
        /// Other property names raised by the callback are dropped here.
        /// </summary>
        static void callbackObj_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName.Equals("ap_DocumentIsReady")
                || e.PropertyName.Equals("ap_GoogleIsReady")
                || e.PropertyName.Equals("ap_IsGoogleAPIAvailable")
                )
                NotifyStaticPropertyChanged(e.PropertyName);
        }
        /// <summary>
        /// Reads the flag straight from the installed callback, so WebBrowser must already be set
        /// before this is read.
        /// </summary>
        public static bool ap_DocumentIsReady
        {
            get
            {
                return (_webBrowser.ObjectForScripting as AB_JavascriptCallback).ap_DocumentIsReady;
            }
        }

        public static bool ap_GoogleIsReady
        {
            get
            {
                return (_webBrowser.ObjectForScripting as AB_JavascriptCallback).ap_GoogleIsReady;
            }
        }

        public static bool? ap_IsGoogleAPIAvailable
        {
            get
            {
                return (_webBrowser.ObjectForScripting as AB_JavascriptCallback).ap_IsGoogleAPIAvailable;
            }
        }

        public static event System.ComponentModel.PropertyChangedEventHandler ae_DocumentIsReady;

        public static event System.ComponentModel.PropertyChangedEventHandler ae_GoogleIsReady;

        public static event System.ComponentModel.PropertyChangedEventHandler ae_IsGoogleAPIAvailable;

        /// <summary>
        /// Each ready flag has its own static event, raised with a null sender. Unknown names
        /// return without raising anything.
        /// </summary>
        protected static void NotifyStaticPropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler p;
            if (propertyName.Equals("ap_DocumentIsReady"))
                p = ae_DocumentIsReady;
            else if (propertyName.Equals("ap_GoogleIsReady"))
                p = ae_GoogleIsReady;
            else if (propertyName.Equals("ap_IsGoogleAPIAvailable"))
                p = ae_IsGoogleAPIAvailable;
            else return;
            if (p != null)
                p(null, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        #endregion

        public object ap_javascriptObject
        {
            get
            {
                return _javascriptObject;
            }
        }
        /// <summary>
        /// Declared dynamic so that indexer and script calls can pass the underlying object back to
        /// the page unchanged.
        /// </summary>
        protected dynamic _javascriptObject;
        /// <summary>
        /// Cached runtime type used by am_Call for reflection. It stays null for the parameterless
        /// constructor and is then computed per call.
        /// </summary>
        protected System.Type _jsObjType;
        /// <summary>
        /// IDs of handlers this instance has subscribed, kept so am_Dispose can unsubscribe them.
        /// </summary>
        HashSet<string> _SubscribedEventHandlerIds = new HashSet<string>();
        bool _Disposed = false;

        public AB_JavascriptObject()
        {
            _javascriptObject = null;
            _jsObjType = null;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AB_JavascriptObject" /> class from an
        /// instantiated javascript object
        /// </summary>
        /// <param name="objref">The javascript object.</param>
        public AB_JavascriptObject(dynamic objref)
        {
            _javascriptObject = objref;
            _jsObjType = am_GetType(objref);
        }

        /// <summary>
        /// Calls GetType dynamically on the object. If that raises a COMException, it retries
        /// through a MarshalByRefObject cast instead.
        /// </summary>
        public static Type am_GetType(dynamic objref)
        {
            try
            {
                return objref.GetType();
            }
            catch (System.Runtime.InteropServices.COMException)
            {
                return (objref as MarshalByRefObject).GetType();
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AB_JavascriptObject" /> class by instantiating a
        /// javascript object of the given type
        /// </summary>
        /// <param name="type">The type of javascript object to instantiate.</param>
        /// <param name="args">The javascript constructor's arguments.</param>
        public AB_JavascriptObject(string type, params object[] args)
        {
            if (WebBrowser == null)
                throw new InvalidOperationException("AB_JavascriptObject.WebBrowser has not been defined yet");

            am_ConstructObject(type, args);

        }
        /// <summary>
        /// The type name is checked in a fixed order: "Object", then "Array", then anything else.
        /// For a type "T" with args (a, b), the last branch calls the page helper
        /// am_ConstructObject with the array {"T", a, b}.
        /// </summary>
        protected void am_ConstructObject(string type, params object[] args)
        {
            // To create an empty javascript obect just pass the 'Object' objecxt type
            if (type.Equals("Object"))
            {
                if (!ap_DocumentIsReady)
                    throw new InvalidOperationException("WebBrowser document is not ready for javascript execution yet");
                _javascriptObject = am_InvokeScript("am_ConstructGenericObject", new List<object>() { type }.Concat(args).ToArray());
            }
            else if (type.Equals("Array"))
            {
                if (!ap_DocumentIsReady)
                    throw new InvalidOperationException("WebBrowser document is not ready for javascript execution yet");
                // The args are not passed on for arrays; only an empty call is made.
                _javascriptObject = am_InvokeScript("am_ConstructArray");
            }
            else
            {
                // Types other than Object and Array need the Google API loaded, not just the
                // document.
                if (!ap_GoogleIsReady)
                    throw new InvalidOperationException("Google API is not ready yet");
                _javascriptObject = am_InvokeScript("am_ConstructObject", new List<object>() { type }.Concat(args).ToArray());
            }
            // A null return from the page is treated as failure, so a successfully built instance
            // never wraps null.
            if (_javascriptObject == null)
                throw new ApplicationException("Javascript object creation of type " + type + " failed");

            _jsObjType = am_GetType(_javascriptObject);
        }

        public static object am_InvokeScript(string functionName, params object[] args)
        {

            checkIfJavascriptCallIsSafe(functionName);
            object res = WebBrowser.InvokeScript(functionName, args);
            return res;
        }

        /// <summary>
        /// Throws if the browser is missing, or if the named helper needs a readiness flag that is
        /// false. Names not listed, such as the constructor helpers, are only checked for the
        /// browser, and the method returns true whenever it does not throw.
        /// </summary>
        protected static bool checkIfJavascriptCallIsSafe(string functionName)
        {
            if (WebBrowser == null)
                throw new InvalidOperationException("AB_JavascriptObject.WebBrowser has not been defined yet");

            switch (functionName)
            {
                // These three need only the document to be loaded.
                case "am_Call": // a javascript API call
                case "am_SetProperty": // javascript set property(ies)
                case "am_GetProperty": // javascript get property(ies)
                    if (!ap_DocumentIsReady)
                        throw new InvalidOperationException("WebBrowser document is not ready for javascript execution yet");
                    break;
                // These four need the Google API to be ready as well.
                case "am_Subscribe": // an API event
                case "am_Unsubscribe":
                case "am_ConstructMap":
                case "infoWindowClick":
                    if (!ap_GoogleIsReady)
                        throw new InvalidOperationException("Google API is not ready yet");
                    break;
            }
            return true;
        }

        public object am_Call(string methodName, params object[] args)
        {
            if (_javascriptObject == null)
                throw new InvalidOperationException("AB_JavascriptObject object has not been linked to a javascript object");

            // Calls the method on the object itself by reflection, not through a page helper, so
            // no readiness check is made here.
            return (_jsObjType ?? am_GetType(_javascriptObject)).InvokeMember(methodName, System.Reflection.BindingFlags.InvokeMethod, null, _javascriptObject, args);
        }

        public T am_Call<T>(string methodName, params object[] args)
        {
            // The result is dynamic so the cast to T is resolved at run time. A failed cast is
            // wrapped in an ApplicationException that names the method and keeps the original as
            // its inner exception.
            dynamic obj = am_Call(methodName, args);
            try
            {
                return (T)obj;
            }
            catch (Exception e)
            {
                throw new ApplicationException("Invalid return type from " + methodName, e);
            }
        }

        /// <summary>
        /// Property access goes through the page helpers, which receive the wrapped object, the
        /// property name and, for set, the value.
        /// </summary>
        public object this[string propertyName]
        {
            get
            {
                checkIfJavascriptCallIsSafe("am_GetProperty");
                return am_InvokeScript("am_GetProperty", new object[] { _javascriptObject, propertyName });
            }
            set
            {
                checkIfJavascriptCallIsSafe("am_SetProperty");
                am_InvokeScript("am_SetProperty", new object[] { _javascriptObject, propertyName, value });
            }
        }

        /// <summary>
        /// Three steps in order: the callback assigns a handler ID, the page binds the event to
        /// that ID, and the page's return value is stored against the ID. That stored value is the
        /// handle later needed to unsubscribe. The ID is returned so the caller can unsubscribe
        /// later.
        /// </summary>
        public string am_SubscribeToEvent(string eventName, Action<AB_JavascriptEventArg> eventHandler,
                                                   object arg = null)
        {
            checkIfJavascriptCallIsSafe("am_Subscribe");
            var callbackObj = WebBrowser.ObjectForScripting as AB_JavascriptCallback;
            var handlerID = callbackObj.am_Subscribe(eventName, eventHandler, arg);
            // Because of params, the object, event name and ID are passed as three separate script
            // arguments.
            var u = am_InvokeScript("am_Subscribe", _javascriptObject, eventName, handlerID);
            callbackObj.am_SetUnSubHandle(handlerID, u);
            if (!_SubscribedEventHandlerIds.Contains(handlerID))
            {
                    _SubscribedEventHandlerIds.Add(handlerID);
            }
            return handlerID;
        }

        /// <summary>
        /// Returns quietly when no browser is set, so it can be reached from am_Dispose without a
        /// browser.
        /// </summary>
        public void am_UnsubscribeFromEvent(string handlerID)
        {
            if (WebBrowser == null)
                return;

            checkIfJavascriptCallIsSafe("am_Unsubscribe");
            var callbackObj = WebBrowser.ObjectForScripting as AB_JavascriptCallback;
            // The callback hands back the handle stored by am_SetUnSubHandle. If that is null, no
            // script call is made and the ID stays in this instance's set.
            dynamic unSub = callbackObj.am_UnsubscribeFromEvent(handlerID);
            if (unSub != null)
            {
                am_InvokeScript("am_Unsubscribe", unSub);
                if (_SubscribedEventHandlerIds.Contains(handlerID))
                {
                    _SubscribedEventHandlerIds.Remove(handlerID);
                }
                    unSub = null;
            }
        }
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;


        protected void NotifyPropertyChanged(String propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        // generate an event if one or more property names were returned from the event handler
        protected void handlePropertyChangedEvent(AB_JavascriptEventArg eventArg)
        {
            if (eventArg.arg is string[])
            {
                foreach (string s in eventArg.arg as string[])
                {
                    NotifyPropertyChanged(s);
                }
            }
            else if (eventArg.arg is string)
            {
                NotifyPropertyChanged(eventArg.arg as string);
            }
        }

        public void Dispose()
        {
            am_Dispose(true);
            // Cleanup has already run, so the finalizer is skipped.
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Passes false, so a finalized instance is only marked disposed and its script
        /// subscriptions are left in place.
        /// </summary>
        ~AB_JavascriptObject()
        {
            am_Dispose(false);
        }
        protected virtual void am_Dispose(bool DisposeCalled)
        {
            // The flag makes repeated Dispose calls do nothing.
            if (!_Disposed)
            {
                _Disposed = true;
                if (DisposeCalled)
                {
                    // Iterates over a copy because am_UnsubscribeFromEvent removes IDs from the
                    // set. Changing a HashSet while enumerating it would throw.
                    List<string> SubscribedEventHandlerIds = new List<string>(_SubscribedEventHandlerIds);
                    foreach (string id in SubscribedEventHandlerIds)
                    {
                        am_UnsubscribeFromEvent(id);
                    }
                    // Clears the set so that any IDs whose unsubscribe handle was null are also
                    // forgotten.
                    _SubscribedEventHandlerIds.Clear();

                    if (WebBrowser != null && WebBrowser.ObjectForScripting is AB_JavascriptCallback)
                    {
                        var callbackObj = new AB_JavascriptCallback();
                        callbackObj.PropertyChanged -= callbackObj_PropertyChanged;
                        callbackObj.Dispose();
                    }
                    _javascriptObject = null;
                }
            }
        }
    }
}
