using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;

using System.Windows.Controls;
using System.Xml.Linq;


namespace OBMERA.Core.WPF.Base.DataPresentation
{
    /// <summary>
    /// The AB_JavascriptObject class encapsulates javascript object references and exposes
    /// a uniform interface for all objects. This class supports calling member functions,
    /// getting and setting data properties, and subscribing to events on the underlying
    /// javascript objects.
    /// 
    /// Construction of AB_JavascriptObject objects using a constructor call with the javascript type name can be done
    /// only when the WebBrowser's document has already been loaded. Therefore, it is safe to construct objects from Partial.xaml
    /// On the other hand, construction of AB_JavascriptObject objects (the base AB_JavascriptObject(objref)) constructor
    /// is safe always, being just a wrapper for the passed in objects.
    /// 
    /// Javascript calls from AB_JavascriptObject are only allowed if the WebBrowser module's document has been loaded. Some syncrhonous
    /// calls from partial.xaml are OK. Similarly, event subscriptions are also bound by the same rules.
    /// </summary>
    public class AB_JavascriptObject: INotifyPropertyChanged, IDisposable
    { 
        /// <summary>
        /// A externally set WebBrowser instance is required before trying ot instantiate any objects
        /// </summary>
        protected System.Windows.Controls.WebBrowser _webBrowser;

        /// <summary>
        /// Opaque object reference to the javascript object
        /// </summary>
        protected dynamic _javascriptObject;

        /// <summary>
        /// The type value set at first-time js object creation that is cached for performance.
        /// </summary>
        protected Type _jsObjType;

        /// <summary>
        /// HashSet to store all subscribed event ids. This is so that they can be unsubscribed properly when the C# proxy object
        /// is destroyed, otherwise the callbacks will linger around until the page is completely unloaded
        /// </summary>
        protected HashSet<string> _SubscribedEventHandlerIds = new HashSet<string>();

        #region events
        /// <summary>
        /// Event that gets emitted when the enclosed js object is updated
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler ae_DocumentIsReady;
        #endregion

        #region interface with WebBrowser
        /// <summary>
        /// Notify handler subscribers of ae_DocumentIsReady
        /// </summary>
        /// <param name="e">Event args</param>
        protected void FireDocumentIsReadyEvent(System.ComponentModel.PropertyChangedEventArgs e)
        {
            if(ae_DocumentIsReady!= null)
                ae_DocumentIsReady(this, e);
        }

        /// <summary>
        /// Webcontrol to use for javascript execution. When this is set, the web control will be injected
        /// with the appropriate JavascriptCallback object and will issue ap_DocumentIsReady == true
        /// when it is reaady.
        /// </summary>
        public virtual System.Windows.Controls.WebBrowser WebBrowser
        {
            get
            {
                return _webBrowser;
            }
            set
            {
                _webBrowser = value;
                if ((value != null) && ((_webBrowser.ObjectForScripting == null) || ((_webBrowser.ObjectForScripting is AB_JavascriptCallback) == false)))
                {
                    AB_JavascriptCallback callbackObj = new AB_JavascriptCallback();
                    callbackObj.PropertyChanged += new PropertyChangedEventHandler(callbackObj_PropertyChanged);
                    _webBrowser.ObjectForScripting = callbackObj;
                }
                else if (value != null)
                {
                    var existingCallback = _webBrowser.ObjectForScripting as AB_JavascriptCallback;
                    existingCallback.PropertyChanged -= callbackObj_PropertyChanged;
                    existingCallback.PropertyChanged += callbackObj_PropertyChanged;
                }
            }
        }

        /// <summary>
        /// Read-only access to the enclosed javascript object created by sub-class usage. Use with caution.
        /// </summary>
        public Object ap_JavascriptObject
        {
            get
            {
                return _javascriptObject;
            }
        }

        /// <summary>
        /// Catch callbackobj events and forward them to ap_DocumentIsReady
        /// </summary>
        /// <param name="sender">Iggnored</param>
        /// <param name="e">Event args</param>
        protected void callbackObj_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            System.ComponentModel.PropertyChangedEventHandler eview = null;
            string evt = e.PropertyName;

            switch (evt)
            {
                case "ap_DocumentIsReady":
                    eview = ae_DocumentIsReady;
                    break;
                default:
                    return;
            }
            if(eview!= null)
                eview(this, new System.ComponentModel.PropertyChangedEventArgs(evt));
        }

        /// <summary>
        /// Bool to indicate if the document has been loaded or not. This is sourced from the callback object
        /// that reflects the document ready status of the enclosing web browser element.
        /// </summary>
        public bool ap_DocumentIsReady
        {
            get { return (_webBrowser.ObjectForScripting as AB_JavascriptCallback).ap_DocumentIsReady; }
        }
        #endregion interface with WebBrowser

        #region constructors

        /// <summary>
        /// Default constructor. Should always be followed by a call to am_ConstructObject()
        /// </summary>
        public AB_JavascriptObject()
        {
            _javascriptObject = null;
            _jsObjType = null;
        }

        /// <summary>
        /// Constructor that takes in a reference for an already existing javascript object
        /// </summary>
        /// <param name="objref">Reference to the new object</param>
        public AB_JavascriptObject(dynamic objref)
        {
            _javascriptObject = objref;
            _jsObjType = am_GetType(objref);
        }

        /// <summary>
        /// This is only present to preserve backwards compatibility with old generated code.
        /// DO NOT USE IN NEW CODE
        /// </summary>
        /// <param name="type">Deprecated bogus argument</param>
        /// <param name="args">Deprecated bogus arguments (!!)</param>
        [Obsolete("Use the constructor that accepts a webBrowser instead.")]
        public AB_JavascriptObject(string type, params Object[] args)
        {
            if (WebBrowser == null)
                throw new InvalidOperationException("WebBrowser document not set on AB_JavascriptObject.");
            am_ConstructObject(type, args);
        }

        /// <summary>
        /// Constructor that takes in a webbrowser element reference for document loaded navigation
        /// </summary>
        /// <param name="webBrowser">Webbrowser param</param>
        public AB_JavascriptObject(WebBrowser webBrowser)
        {
            WebBrowser = webBrowser;
        }
        #endregion constructors
        
        #region callable methods

        /// <summary>
        /// Constructs a generic javascript object through the factory call. Object has to be linked to the underlying
        /// protoype properly for this to be useful.
        /// </summary>
        /// <param name="type">Type string to be passed to the constructor</param>
        /// <param name="args">Variable list of arguments to pass into the constructor</param>
        public void am_ConstructObject(string type, params Object[] args)
        {
            if (type.Equals("Object"))
            {
                if (ap_DocumentIsReady == false)
                    throw new InvalidOperationException("WebBrowser document is not ready for javascript execution yet");
                _javascriptObject = am_InvokeScript("am_ConstructGenericObject", (new List<object>() { type }.Concat(args)).ToArray());
            }
            else if (type.Equals("Array"))
            {
                if (ap_DocumentIsReady == false)
                    throw new InvalidOperationException("WebBrowser document is not ready for javascript execution yet");
                _javascriptObject = am_InvokeScript("am_ConstructArray");
            }

            if (_javascriptObject == null)throw new ApplicationException("Javascript object creation of type "+type+" failed");

            // Store the type for later usage in correct function invocation for public members and event subscription
            _jsObjType = am_GetType(_javascriptObject);
        }

        /// <summary>
        /// Get the javascript object's type. Useful in constructing hybrid objects that serialize into javascript objects with the correct
        /// hidden c# class
        /// </summary>
        /// <param name="objref"></param>
        /// <returns></returns>
        public static Type am_GetType(dynamic objref)
        {
            try
            {
                return objref.GetType();
            }
            catch (System.Runtime.InteropServices.COMException){ return (objref as System.MarshalByRefObject).GetType(); }            
        }

        /// <summary>
        /// A wrapper for InvokeScript that buffers compile time method differences between compiler CLR versions
        /// </summary>
        /// <param name="functionName">Javascript function name to call. This function name should be a global
        /// function defined somewhere in the JS enclosing file.</param>
        /// <param name="args">The arguments to this function</param>
        /// <returns>The results of the InvokeScript call</returns>
        public Object am_InvokeScript(String functionName, params Object[] args)
        {
            CheckIfJavascriptCallIsSafe(functionName);
            Object retval = WebBrowser.InvokeScript(functionName, args);
            return retval;

        }

        /// <summary>
        /// Callable checker. Determines javascript callability.
        /// </summary>
        /// <returns>TRUE if calling InvokeScript on the webbrowser document is safe; throws an InvalidOperationException if not</returns>
        protected bool CheckIfJavascriptCallIsSafe(string functionName)
        {
            if (WebBrowser == null) throw new InvalidOperationException("AB_JavascriptObject.WebBrowser has not been defined yet");

            switch(functionName)
            {
                case "am_Call":
                case "am_SetProperty":
                case "am_GetProperty":
                case "am_Subscribe":
                case "am_Unsubscribe":
                    if (ap_DocumentIsReady == false)
                        throw new InvalidOperationException("WebBrowser document is not ready for javascript execution yet");
            break;
            }
            return true;
        }

        /// <summary>
        /// Generic method call invoker given a method name and the associated arguments.
        /// </summary>
        /// <param name="methodName">Method to invoke on the javascript object</param>
        /// <param name="args">Variable list of arguments to pass to the method</param>
        /// <returns>The returned value from the method, if any</returns>
        public Object am_Call(String methodName, params Object[] args)
        {
            // CHeck if the js proto object has been linked to the javascript object
            if (_javascriptObject == null) throw new InvalidOperationException("AB_JavascriptObject object has not been linked to a javascript object");

            dynamic type = _jsObjType ?? am_GetType(_javascriptObject);
            return type.InvokeMember(methodName, BindingFlags.InvokeMethod, null, _javascriptObject, args);
        }

        /// <summary>
        /// Generic method call invoker given a method name and the associated arguments.
        /// </summary>
        /// <param name="methodName">Method to invoke on the javascript object</param>
        /// <param name="args">Variable list of arguments to pass to the method</param>
        /// <returns>The returned value from the method, if any</returns>
        public T am_Call<T>(String methodName, params Object[] args)
        {
            dynamic retval = am_Call(methodName, args);
            try
            {
                return (T)(retval);
            }
            catch(Exception e)
            {
                throw new ApplicationException("Invalid return type from "+methodName, e);
            }
        }


        /// <summary>
        /// Indexer into a property on the object
        /// </summary>
        /// <param name="propertyName">String name of the property to access</param>
        /// <returns>An object that can be casted to appropriate property type once the property is fetched</returns>
        public Object this[string propertyName]
        {
            get
            {
                CheckIfJavascriptCallIsSafe("am_GetProperty");
                return am_InvokeScript("am_GetProperty", new object[] { _javascriptObject, propertyName });
            }
            set
            {
                CheckIfJavascriptCallIsSafe("am_SetProperty");
                am_InvokeScript("am_SetProperty", new object[] { _javascriptObject, propertyName, value }); 
            }
        }
        #endregion

        #region subscription

        /// <summary>
        /// This method subscribes to the javascript object being wrapped for a particular event. This is a synchronous event handling wrapper
        /// around the native JScript event model.
        /// </summary>
        /// <param name="eventName">Name of the event for subscription. 
        /// If the object fires events with multiple args, use an array of event arg names to match the js code. Otherwise, pass a string.
        /// </param>
        /// <param name="eventHandler">Callback method for the event argument. This method will execute synchronously in the UI 
        /// thread when the event occurs. Hence blocking method invocations in the call back handler are not permitted.</param>
        /// <returns>An ID for the event handler to enable unsubscription later. Each event <i>subscription</i> gets its own unique ID.</returns>
        public string am_SubscribeToEvent(String eventName, Action<AB_JavascriptEventArgs> eventHandler, Object arg = null)
        {
            CheckIfJavascriptCallIsSafe("am_Subscribe");
            var obj = WebBrowser.ObjectForScripting as AB_JavascriptCallback;
            String id = obj.am_Subscribe(eventName, eventHandler, arg);
            dynamic handle = am_InvokeScript("am_Subscribe", _javascriptObject, eventName, id);
            obj.am_SetUnSubHandle(id, handle);
            if(!_SubscribedEventHandlerIds.Contains(id))
            {
                _SubscribedEventHandlerIds.Add(id);
            }
            return id;
        }

        /// <summary>
        /// As with am_SubscribeToEvent, but with unscubscription from the javascript object. If the object had subscribed to events
        /// using am_SubscribeToEvent, then it can pass in the id. FOr completeness, the object can have multiple event handlers
        /// with the same id, in which case <i>all</i> callbacks with that event id will be removed.
        /// </summary>
        /// <param name="handlerID">Handler id to use to unsubscribe from the javascript object and bookkeeping in the JavascriptCallback object.</param>
        public void am_UnsubscribeFromEvent(String handlerID)
        {
            CheckIfJavascriptCallIsSafe("am_Unsubscribe");
            var obj = (WebBrowser.ObjectForScripting as AB_JavascriptCallback);
            dynamic handle = obj.am_UnsubscribeFromEvent(handlerID);
            if (handle != null)
            {
                am_InvokeScript("am_Unsubscribe", _javascriptObject, handle);
                if (_SubscribedEventHandlerIds.Contains(handlerID))
                {
                    _SubscribedEventHandlerIds.Remove(handlerID);
                }
                handle = null;
            }
        }
        #endregion

        #region properties
        /// <summary>
        /// Notifies external subscribers of this object that the named property has changed.
        /// This works even if PropertyChanged handlers are subscribed outside of Javascript.
        /// </summary>
        /// <param name="propertyName">Name of the property that changed</param>
        protected void NotifyPropertyChanged(String propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Processor for the PropertyChanged event from the underlying js object when an arbitrary property on the object has been
        /// detected to have been changed.
        /// </summary>
        /// <param name="eventArg"></param>
        protected void HandlePropertyChangedEvent(AB_JavascriptEventArgs eventArg)
        {
            if(eventArg.arg is String[])
            {
                foreach(var s in (eventArg.arg as String[]))
                {
                    NotifyPropertyChanged(s);
                }
            }
            else if(eventArg.arg is String)
            {
                NotifyPropertyChanged((eventArg.arg as String));
            }
        }

        #endregion

        #region INotifyPropertyChanged Members

        /// <summary>
        /// This is the standard INotifyPropertyChanged event that can be subscrubed to by UI elements bound to this object.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        #region IDisposable members
        private bool _Disposed = false;
        protected virtual void am_Dispose(bool DisposeCalled)
        {
            if (!_Disposed)
            {
                _Disposed = true;
                if (DisposeCalled)
                {
                    List<string> HandlerKeys = new List<string>(_SubscribedEventHandlerIds);
                    foreach (string HandlerKey in HandlerKeys)
                    {
                        am_UnsubscribeFromEvent(HandlerKey);
                    }
                    _SubscribedEventHandlerIds.Clear();

                    if (WebBrowser != null && WebBrowser.ObjectForScripting is AB_JavascriptCallback)
                    {
                        var callbackObj = WebBrowser.ObjectForScripting as AB_JavascriptCallback;
                        callbackObj.PropertyChanged -= callbackObj_PropertyChanged;
                    }

                    _javascriptObject = null;
                }
            }
        }

        public void Dispose()
        {
            am_Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        ~AB_JavascriptObject()
        {
            am_Dispose(false);
        }
        #endregion
    }
}
