/*
 * Connects .NET delegates to the outgoing event interface of a COM object that exposes connection
 * points, and defines a set of bit flags. The provider wraps the object's
 * IConnectionPointContainer and, on the first subscription, looks up one connection point by a
 * fixed interface ID. Each add_ call creates a fresh sink helper, advises it on that point, and
 * stores the cookie and the delegate in the helper's one matching slot; the source calls advised
 * sinks, and a sink runs only the delegate it holds. Each remove_ call unadvises the first helper
 * holding an equal delegate, and removing the last helper releases the point so the next add
 * starts over, all under a lock on the provider.
 */
namespace NLLib
{
    /// <summary>
    ///Event support class for event IDrabevikEvents
    /// </summary>
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class IDrabevikEvents_SinkHelper : NLLib.IDrabevikEvents
    {
        /// <summary>
        /// Each slot holds the handler for the COM callback of the same name, and the fields are
        /// public so the provider can write them directly. The provider assigns only one slot per
        /// helper, so the other callbacks on that helper find null and return without doing
        /// anything.
        /// </summary>
        public NLLib.IDrabevikEvents_ConnectStateChangedEventHandler m_ConnectStateChangedDelegate;
        /// <summary>
        /// For example, with one TitleChanged and one Opened subscriber there are two advised
        /// helpers; if the source calls TitleChanged on both, only the helper whose
        /// m_TitleChangedDelegate is set runs a handler, and the other call is a no-op.
        /// </summary>
        public NLLib.IDrabevikEvents_TitleChangedEventHandler m_TitleChangedDelegate;
        public NLLib.IDrabevikEvents_ViewChangedEventHandler m_ViewChangedDelegate;
        public NLLib.IDrabevikEvents_StatusChangedEventHandler m_StatusChangedDelegate;
        public NLLib.IDrabevikEvents_FunctionKeyChangedEventHandler m_FunctionKeyChangedDelegate;
        public NLLib.IDrabevikEvents_ControlChangedEventHandler m_ControlChangedDelegate;
        public NLLib.IDrabevikEvents_OnClickEventHandler m_OnClickDelegate;
        public NLLib.IDrabevikEvents_SentEventHandler m_SentDelegate;
        public NLLib.IDrabevikEvents_ReceivedEventHandler m_ReceivedDelegate;
        public NLLib.IDrabevikEvents_RefreshedEventHandler m_RefreshedDelegate;
        public NLLib.IDrabevikEvents_OpenedEventHandler m_OpenedDelegate;
        public NLLib.IDrabevikEvents_ClosedEventHandler m_ClosedDelegate;

        /// <summary>
        /// Cookie returned by IConnectionPoint.Advise for this sink; the remove_ methods pass it to
        /// Unadvise to disconnect exactly this helper. It stays 0 until the provider copies in the
        /// value after a successful Advise.
        /// </summary>
        public int m_dwCookie;

        // 
        // Functions
        // 
        public void ConnectStateChanged()
        {
            // Reading the field once into a local makes the null check and the call use the same
            // value, so if another thread sets the public field to null between them, the call
            // still goes through the copy rather than through null.
            var tmp0 = m_ConnectStateChangedDelegate;
            if (tmp0 != null)
            {
                // Runs synchronously on the thread that delivered the COM call, with no arguments
                // because the callback has none; an exception thrown by the handler is not caught
                // here and leaves this method.
                tmp0();
            }
        }

        public void TitleChanged()
        {
            // Same copy-then-check as ConnectStateChanged; on a helper created by any add_ method
            // other than add_TitleChanged this slot is null and the call returns at once.
            var tmp0 = m_TitleChangedDelegate;
            if (tmp0 != null)
            {
                tmp0();
            }
        }

        public void ViewChanged()
        {
            // If the stored delegate is a combined multicast delegate, every method in its
            // invocation list runs in order from this one call.
            var tmp0 = m_ViewChangedDelegate;
            if (tmp0 != null)
            {
                tmp0();
            }
        }

        public void StatusChanged()
        {
            // A null slot is not an error: the source can call this method on every advised sink,
            // whether or not anything subscribed to StatusChanged through that helper.
            var tmp0 = m_StatusChangedDelegate;
            if (tmp0 != null)
            {
                tmp0();
            }
        }

        public void FunctionKeyChanged()
        {
            // Only a helper created by add_FunctionKeyChanged has this slot set, so each
            // registered FunctionKeyChanged handler runs once per callback delivered to its own
            // helper.
            var tmp0 = m_FunctionKeyChangedDelegate;
            if (tmp0 != null)
            {
                tmp0();
            }
        }

        public void ControlChanged()
        {
            // ControlChanged uses the same local copy, so the check and the invoke cannot see two
            // different values of the field.
            var tmp0 = m_ControlChangedDelegate;
            if (tmp0 != null)
            {
                tmp0();
            }
        }

        public void OnClick()
        {
            // The handler for OnClick runs inside the COM call, so the source waits until it
            // returns before its own call completes.
            var tmp0 = m_OnClickDelegate;
            if (tmp0 != null)
            {
                tmp0();
            }
        }

        public void Sent()
        {
            // Sent carries no payload; a handler that needs details has to obtain them elsewhere,
            // since nothing is passed through this sink.
            var tmp0 = m_SentDelegate;
            if (tmp0 != null)
            {
                tmp0();
            }
        }

        public void Received()
        {
            // Received follows the same pattern; with no Received subscriber every helper's slot
            // is null and the callback does nothing.
            var tmp0 = m_ReceivedDelegate;
            if (tmp0 != null)
            {
                tmp0();
            }
        }

        public void Refreshed()
        {
            // A handler added twice for Refreshed sits in two helpers, and each of them invokes
            // it, so it runs twice per delivered event.
            var tmp0 = m_RefreshedDelegate;
            if (tmp0 != null)
            {
                tmp0();
            }
        }

        public void Opened()
        {
            // Opened is dispatched the same way; only the helper created for an Opened
            // subscription invokes anything here.
            var tmp0 = m_OpenedDelegate;
            if (tmp0 != null)
            {
                tmp0();
            }
        }

        public void Closed()
        {
            // Closed follows the same pattern, with the delegate copied before the null check.
            var tmp0 = m_ClosedDelegate;
            if (tmp0 != null)
            {
                tmp0();
            }
        }

        // 
        // Constructor.
        // 
        internal IDrabevikEvents_SinkHelper()
        {
            // The constructor is internal, so only code in this assembly, such as the provider,
            // creates helpers. A cookie of 0 and all-null slots are also the field defaults, and a
            // fresh helper ignores every callback until a slot is assigned.
            m_dwCookie = 0;
            m_ConnectStateChangedDelegate = null;
            m_TitleChangedDelegate = null;
            m_ViewChangedDelegate = null;
            m_StatusChangedDelegate = null;
            m_FunctionKeyChangedDelegate = null;
            m_ControlChangedDelegate = null;
            m_OnClickDelegate = null;
            m_SentDelegate = null;
            m_ReceivedDelegate = null;
            m_RefreshedDelegate = null;
            m_OpenedDelegate = null;
            m_ClosedDelegate = null;
        }
    }
    /// <summary>
    ///Event support class for event IDrabevikEvents
    /// </summary>
    internal sealed class IDrabevikEvents_EventProvider : NLLib.IDrabevikEvents_Event, System.IDisposable
    {
        // 
        // Instance fields
        // 
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;  // Connection point container object for the connectable object better be demand created
        /// <summary>
        /// Holds one helper per successful add_ call, in subscription order. It is null before the
        /// first Init and again after the last helper is removed, which is what the remove_ methods
        /// test before scanning.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;  // A collection of event sinks.
        /// <summary>
        /// Null means no connection is held; every add_ method calls Init when it sees null, and
        /// the remove_ methods set it back to null after releasing it.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;  // A connection point for connectable objects better be demand created

        // Find the connection point.
        private void Init()
        {
            // Init is reached only from the add_ methods, under the provider lock, and only while
            // m_ConnectionPoint is null.
            System.Runtime.InteropServices.ComTypes.IConnectionPoint tmpConnectionPoint;
            // The fixed interface ID of the event interface whose connection point is requested;
            // the 16 bytes are read in the byte order that Guid's byte-array constructor defines.
            System.Guid tempGuid = new System.Guid(new byte[] { 0x95, 0x9B, 0x23, 0x50, 0x0E, 0x4F, 0x25, 0x46, 0xB9, 0x26, 0xBF, 0x3C, 0x37, 0x7B, 0x10, 0xD5 });
            // If the object has no connection point for this ID, the failing HRESULT surfaces as
            // an exception. m_ConnectionPoint then stays null and the next add_ call tries Init
            // again.
            m_ConnectionPointContainer.FindConnectionPoint(ref tempGuid, out tmpConnectionPoint);
            m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint)tmpConnectionPoint;
            // Creating the list here, not in the constructor, pairs it with the connection point:
            // both are set together and cleared together when the last helper is removed.
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        // 
        // Add a new event handler to the connectable object.
        // 
        public void add_ConnectStateChanged(NLLib.IDrabevikEvents_ConnectStateChangedEventHandler eventHandler)
        {
            try
            {
                // Locking on this instance serializes all add_ and remove_ calls on one provider,
                // so the list, the connection point and Init are not changed by two of them at
                // once.
                System.Threading.Monitor.Enter(this);
                // Lazy connection: the first subscription, or the first after every handler was
                // removed, looks up the connection point.
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                // A new helper is created on each call, even for a handler already added. Adding
                // the same delegate twice makes two advised helpers, so it runs twice per event
                // and needs two removes.
                NLLib.IDrabevikEvents_SinkHelper eventSinkHelper = new NLLib.IDrabevikEvents_SinkHelper();
                int dwCookie = 0;
                // The helper becomes an event sink of the source here. If Advise throws, the
                // helper is never listed and the list is unchanged, though a connection point
                // found by Init stays held.
                m_ConnectionPoint.Advise(eventSinkHelper, out dwCookie);
                // The cookie is kept on the helper so that remove_ can later unadvise this exact
                // sink.
                eventSinkHelper.m_dwCookie = dwCookie;

                // Add the event to the sink helper list.
                eventSinkHelper.m_ConnectStateChangedDelegate = eventHandler;
                // Listing the helper keeps it reachable from the provider and lets the remove_
                // methods find it by its delegate.
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally
            {
                // The lock is released on every path, including when Init or Advise throws.
                System.Threading.Monitor.Exit(this);
            }
        }

        // 
        // Remove an existing event handler from a connectable object.
        // 
        public void remove_ConnectStateChanged(NLLib.IDrabevikEvents_ConnectStateChangedEventHandler eventHandler)
        {
            try
            {
                System.Threading.Monitor.Enter(this);
                // A null list means nothing is subscribed, because Init never ran or the last
                // helper was removed, so the call does nothing.
                if (m_aEventSinkHelpers != null)
                {
                    // The count is taken before any removal. Reading it once is enough because the
                    // loop stops right after its only RemoveAt.
                    int cbSinkHelpers = m_aEventSinkHelpers.Count;
                    for (int ihelper = 0; ihelper < cbSinkHelpers; ihelper = ihelper + 1)
                    {
                        NLLib.IDrabevikEvents_SinkHelper curSinkHelper = m_aEventSinkHelpers[ihelper] as NLLib.IDrabevikEvents_SinkHelper;
                        // Delegate Equals compares target and method, so a new delegate made from
                        // the same method and object matches the one that was added. Only this
                        // event's slot is compared, so helpers for other events are skipped. If
                        // nothing matches, the list and connection stay as they were.
                        if (curSinkHelper.m_ConnectStateChangedDelegate != null && curSinkHelper.m_ConnectStateChangedDelegate.Equals(eventHandler))
                        {
                            // The helper is taken out of the list first and then unadvised by its
                            // cookie, after which the source stops calling this sink.
                            m_aEventSinkHelpers.RemoveAt(ihelper);
                            m_ConnectionPoint.Unadvise(curSinkHelper.m_dwCookie);
                            // cbSinkHelpers is the count before removal and includes helpers for
                            // every event, not only this one. With 3 helpers, 3 > 1, so the loop
                            // ends and 2 stay connected; with 1, the list is now empty and the
                            // code below tears the connection down.
                            if (cbSinkHelpers > 1)
                            {
                                break;
                            }

                            // Last helper gone: the connection point's runtime callable wrapper is
                            // released and both fields reset to null, so the next add_ runs Init
                            // again and gets a fresh point and list.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            // The loop ends after the first match, so when a handler was added
                            // twice only one of its helpers is removed per call.
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        // 
        // Add a new event handler to the connectable object.
        // 
        public void add_TitleChanged(NLLib.IDrabevikEvents_TitleChangedEventHandler eventHandler)
        {
            try
            {
                System.Threading.Monitor.Enter(this);
                if (m_ConnectionPoint == null)
                {
                    // Init is called at most once per connected period; while any helper of any
                    // event is listed, m_ConnectionPoint stays non-null and this is skipped.
                    Init();
                }

                NLLib.IDrabevikEvents_SinkHelper eventSinkHelper = new NLLib.IDrabevikEvents_SinkHelper();
                int dwCookie = 0;
                // Every add_ advises a separate sink on the one shared connection point, so the
                // source holds as many sinks as there are listed helpers.
                m_ConnectionPoint.Advise(eventSinkHelper, out dwCookie);
                eventSinkHelper.m_dwCookie = dwCookie;

                // Add the event to the sink helper list.
                eventSinkHelper.m_TitleChangedDelegate = eventHandler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        // 
        // Remove an existing event handler from a connectable object.
        // 
        public void remove_TitleChanged(NLLib.IDrabevikEvents_TitleChangedEventHandler eventHandler)
        {
            try
            {
                System.Threading.Monitor.Enter(this);
                // The null test matters after a teardown: without it, indexing into the cleared
                // list would fail.
                if (m_aEventSinkHelpers != null)
                {
                    int cbSinkHelpers = m_aEventSinkHelpers.Count;
                    for (int ihelper = 0; ihelper < cbSinkHelpers; ihelper = ihelper + 1)
                    {
                        NLLib.IDrabevikEvents_SinkHelper curSinkHelper = m_aEventSinkHelpers[ihelper] as NLLib.IDrabevikEvents_SinkHelper;
                        // Example with list [T1, V1] and a TitleChanged handler equal to T1: index
                        // 0 matches, T1 is removed and unadvised, the count was 2 so the loop
                        // breaks, and only V1 stays advised.
                        if (curSinkHelper.m_TitleChangedDelegate != null && curSinkHelper.m_TitleChangedDelegate.Equals(eventHandler))
                        {
                            m_aEventSinkHelpers.RemoveAt(ihelper);
                            m_ConnectionPoint.Unadvise(curSinkHelper.m_dwCookie);
                            if (cbSinkHelpers > 1)
                            {
                                break;
                            }

                            // Reached only when the removed helper was the sole entry, whatever
                            // event the other subscriptions were for.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        // 
        // Add a new event handler to the connectable object.
        // 
        public void add_ViewChanged(NLLib.IDrabevikEvents_ViewChangedEventHandler eventHandler)
        {
            try
            {
                System.Threading.Monitor.Enter(this);
                if (m_ConnectionPoint == null)
                {
                    // A provider whose handlers were all removed reconnects here the same way a
                    // fresh provider does.
                    Init();
                }

                // Helpers are never reused between calls; each holds its own cookie and one
                // delegate.
                NLLib.IDrabevikEvents_SinkHelper eventSinkHelper = new NLLib.IDrabevikEvents_SinkHelper();
                int dwCookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out dwCookie);
                eventSinkHelper.m_dwCookie = dwCookie;

                // Add the event to the sink helper list.
                eventSinkHelper.m_ViewChangedDelegate = eventHandler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        // 
        // Remove an existing event handler from a connectable object.
        // 
        public void remove_ViewChanged(NLLib.IDrabevikEvents_ViewChangedEventHandler eventHandler)
        {
            try
            {
                System.Threading.Monitor.Enter(this);
                // Removing a ViewChanged handler that was never added, or removing from a provider
                // with no subscriptions, is a no-op.
                if (m_aEventSinkHelpers != null)
                {
                    int cbSinkHelpers = m_aEventSinkHelpers.Count;
                    for (int ihelper = 0; ihelper < cbSinkHelpers; ihelper = ihelper + 1)
                    {
                        NLLib.IDrabevikEvents_SinkHelper curSinkHelper = m_aEventSinkHelpers[ihelper] as NLLib.IDrabevikEvents_SinkHelper;
                        // Example with list [T, V(h), V(h)] and handler h: index 0 is skipped
                        // because its ViewChanged slot is null, index 1 matches and is removed,
                        // the count was 3 so the loop breaks, and the list becomes [T, V(h)].
                        if (curSinkHelper.m_ViewChangedDelegate != null && curSinkHelper.m_ViewChangedDelegate.Equals(eventHandler))
                        {
                            m_aEventSinkHelpers.RemoveAt(ihelper);
                            // Unadvise uses the cookie stored when this helper was advised.
                            m_ConnectionPoint.Unadvise(curSinkHelper.m_dwCookie);
                            if (cbSinkHelpers > 1)
                            {
                                break;
                            }

                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        // 
        // Add a new event handler to the connectable object.
        // 
        public void add_StatusChanged(NLLib.IDrabevikEvents_StatusChangedEventHandler eventHandler)
        {
            try
            {
                System.Threading.Monitor.Enter(this);
                if (m_ConnectionPoint == null)
                {
                    // Same lazy lookup as the other add_ methods; they all share one connection
                    // point and one list.
                    Init();
                }

                NLLib.IDrabevikEvents_SinkHelper eventSinkHelper = new NLLib.IDrabevikEvents_SinkHelper();
                int dwCookie = 0;
                // The cookie is written into a local first and copied to the helper only after
                // Advise returns.
                m_ConnectionPoint.Advise(eventSinkHelper, out dwCookie);
                eventSinkHelper.m_dwCookie = dwCookie;

                // Add the event to the sink helper list.
                eventSinkHelper.m_StatusChangedDelegate = eventHandler;
                // A null handler is stored as it is; the helper is still advised and listed, but
                // its callbacks do nothing.
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        // 
        // Remove an existing event handler from a connectable object.
        // 
        public void remove_StatusChanged(NLLib.IDrabevikEvents_StatusChangedEventHandler eventHandler)
        {
            try
            {
                System.Threading.Monitor.Enter(this);
                // Same scan as the other remove_ methods, restricted to the StatusChanged slot.
                if (m_aEventSinkHelpers != null)
                {
                    int cbSinkHelpers = m_aEventSinkHelpers.Count;
                    for (int ihelper = 0; ihelper < cbSinkHelpers; ihelper = ihelper + 1)
                    {
                        NLLib.IDrabevikEvents_SinkHelper curSinkHelper = m_aEventSinkHelpers[ihelper] as NLLib.IDrabevikEvents_SinkHelper;
                        if (curSinkHelper.m_StatusChangedDelegate != null && curSinkHelper.m_StatusChangedDelegate.Equals(eventHandler))
                        {
                            m_aEventSinkHelpers.RemoveAt(ihelper);
                            m_ConnectionPoint.Unadvise(curSinkHelper.m_dwCookie);
                            // Other helpers still listed, for any event, keep the connection point
                            // alive.
                            if (cbSinkHelpers > 1)
                            {
                                break;
                            }

                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        // 
        // Add a new event handler to the connectable object.
        // 
        public void add_FunctionKeyChanged(NLLib.IDrabevikEvents_FunctionKeyChangedEventHandler eventHandler)
        {
            try
            {
                System.Threading.Monitor.Enter(this);
                if (m_ConnectionPoint == null)
                {
                    // The lock is already held here, so Init cannot run twice for two concurrent
                    // first subscriptions.
                    Init();
                }

                NLLib.IDrabevikEvents_SinkHelper eventSinkHelper = new NLLib.IDrabevikEvents_SinkHelper();
                int dwCookie = 0;
                // After this call the source can invoke FunctionKeyChanged on the new helper at
                // any time, possibly on another thread.
                m_ConnectionPoint.Advise(eventSinkHelper, out dwCookie);
                eventSinkHelper.m_dwCookie = dwCookie;

                // Add the event to the sink helper list.
                eventSinkHelper.m_FunctionKeyChangedDelegate = eventHandler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        // 
        // Remove an existing event handler from a connectable object.
        // 
        public void remove_FunctionKeyChanged(NLLib.IDrabevikEvents_FunctionKeyChangedEventHandler eventHandler)
        {
            try
            {
                System.Threading.Monitor.Enter(this);
                if (m_aEventSinkHelpers != null)
                {
                    int cbSinkHelpers = m_aEventSinkHelpers.Count;
                    for (int ihelper = 0; ihelper < cbSinkHelpers; ihelper = ihelper + 1)
                    {
                        NLLib.IDrabevikEvents_SinkHelper curSinkHelper = m_aEventSinkHelpers[ihelper] as NLLib.IDrabevikEvents_SinkHelper;
                        // A null handler never matches here because of the null check on the slot,
                        // so a helper added with null cannot be removed through this method.
                        if (curSinkHelper.m_FunctionKeyChangedDelegate != null && curSinkHelper.m_FunctionKeyChangedDelegate.Equals(eventHandler))
                        {
                            m_aEventSinkHelpers.RemoveAt(ihelper);
                            m_ConnectionPoint.Unadvise(curSinkHelper.m_dwCookie);
                            if (cbSinkHelpers > 1)
                            {
                                break;
                            }

                            // The release happens while the lock is held, so no add_ can use the
                            // point between its release and the field being set to null.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        // 
        // Add a new event handler to the connectable object.
        // 
        public void add_ControlChanged(NLLib.IDrabevikEvents_ControlChangedEventHandler eventHandler)
        {
            try
            {
                System.Threading.Monitor.Enter(this);
                if (m_ConnectionPoint == null)
                {
                    // Connection setup is shared: a ControlChanged subscription can be the one
                    // that triggers Init for all events.
                    Init();
                }

                NLLib.IDrabevikEvents_SinkHelper eventSinkHelper = new NLLib.IDrabevikEvents_SinkHelper();
                int dwCookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out dwCookie);
                eventSinkHelper.m_dwCookie = dwCookie;

                // Add the event to the sink helper list.
                eventSinkHelper.m_ControlChangedDelegate = eventHandler;
                // The helper is listed only after Advise succeeded, so each listed helper has a
                // valid cookie.
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        // 
        // Remove an existing event handler from a connectable object.
        // 
        public void remove_ControlChanged(NLLib.IDrabevikEvents_ControlChangedEventHandler eventHandler)
        {
            try
            {
                System.Threading.Monitor.Enter(this);
                if (m_aEventSinkHelpers != null)
                {
                    int cbSinkHelpers = m_aEventSinkHelpers.Count;
                    for (int ihelper = 0; ihelper < cbSinkHelpers; ihelper = ihelper + 1)
                    {
                        NLLib.IDrabevikEvents_SinkHelper curSinkHelper = m_aEventSinkHelpers[ihelper] as NLLib.IDrabevikEvents_SinkHelper;
                        // Matching stops at the first helper whose ControlChanged slot equals the
                        // handler; later duplicates stay connected.
                        if (curSinkHelper.m_ControlChangedDelegate != null && curSinkHelper.m_ControlChangedDelegate.Equals(eventHandler))
                        {
                            m_aEventSinkHelpers.RemoveAt(ihelper);
                            m_ConnectionPoint.Unadvise(curSinkHelper.m_dwCookie);
                            if (cbSinkHelpers > 1)
                            {
                                break;
                            }

                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        // 
        // Add a new event handler to the connectable object.
        // 
        public void add_OnClick(NLLib.IDrabevikEvents_OnClickEventHandler eventHandler)
        {
            try
            {
                System.Threading.Monitor.Enter(this);
                if (m_ConnectionPoint == null)
                {
                    // Same lazy connection as the other events.
                    Init();
                }

                NLLib.IDrabevikEvents_SinkHelper eventSinkHelper = new NLLib.IDrabevikEvents_SinkHelper();
                int dwCookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out dwCookie);
                eventSinkHelper.m_dwCookie = dwCookie;

                // Add the event to the sink helper list.
                eventSinkHelper.m_OnClickDelegate = eventHandler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        // 
        // Remove an existing event handler from a connectable object.
        // 
        public void remove_OnClick(NLLib.IDrabevikEvents_OnClickEventHandler eventHandler)
        {
            try
            {
                System.Threading.Monitor.Enter(this);
                if (m_aEventSinkHelpers != null)
                {
                    int cbSinkHelpers = m_aEventSinkHelpers.Count;
                    for (int ihelper = 0; ihelper < cbSinkHelpers; ihelper = ihelper + 1)
                    {
                        NLLib.IDrabevikEvents_SinkHelper curSinkHelper = m_aEventSinkHelpers[ihelper] as NLLib.IDrabevikEvents_SinkHelper;
                        // Helpers created for other events have a null OnClick slot and are passed
                        // over.
                        if (curSinkHelper.m_OnClickDelegate != null && curSinkHelper.m_OnClickDelegate.Equals(eventHandler))
                        {
                            m_aEventSinkHelpers.RemoveAt(ihelper);
                            m_ConnectionPoint.Unadvise(curSinkHelper.m_dwCookie);
                            if (cbSinkHelpers > 1)
                            {
                                break;
                            }

                            // Teardown leaves both fields null, the same state the provider starts
                            // in.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        // 
        // Add a new event handler to the connectable object.
        // 
        public void add_Sent(NLLib.IDrabevikEvents_SentEventHandler eventHandler)
        {
            try
            {
                System.Threading.Monitor.Enter(this);
                if (m_ConnectionPoint == null)
                {
                    // Init creates an empty list together with the connection point, so the Add
                    // below always has a list to use.
                    Init();
                }

                NLLib.IDrabevikEvents_SinkHelper eventSinkHelper = new NLLib.IDrabevikEvents_SinkHelper();
                int dwCookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out dwCookie);
                eventSinkHelper.m_dwCookie = dwCookie;

                // Add the event to the sink helper list.
                eventSinkHelper.m_SentDelegate = eventHandler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        // 
        // Remove an existing event handler from a connectable object.
        // 
        public void remove_Sent(NLLib.IDrabevikEvents_SentEventHandler eventHandler)
        {
            try
            {
                System.Threading.Monitor.Enter(this);
                if (m_aEventSinkHelpers != null)
                {
                    int cbSinkHelpers = m_aEventSinkHelpers.Count;
                    for (int ihelper = 0; ihelper < cbSinkHelpers; ihelper = ihelper + 1)
                    {
                        NLLib.IDrabevikEvents_SinkHelper curSinkHelper = m_aEventSinkHelpers[ihelper] as NLLib.IDrabevikEvents_SinkHelper;
                        if (curSinkHelper.m_SentDelegate != null && curSinkHelper.m_SentDelegate.Equals(eventHandler))
                        {
                            m_aEventSinkHelpers.RemoveAt(ihelper);
                            m_ConnectionPoint.Unadvise(curSinkHelper.m_dwCookie);
                            // The earlier RemoveAt does not affect this test, because it compares
                            // the count saved before the removal.
                            if (cbSinkHelpers > 1)
                            {
                                break;
                            }

                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        // 
        // Add a new event handler to the connectable object.
        // 
        public void add_Received(NLLib.IDrabevikEvents_ReceivedEventHandler eventHandler)
        {
            try
            {
                System.Threading.Monitor.Enter(this);
                if (m_ConnectionPoint == null)
                {
                    // Subscribing to Received advises a sink just as the other events do; the
                    // source decides which callbacks it actually sends.
                    Init();
                }

                NLLib.IDrabevikEvents_SinkHelper eventSinkHelper = new NLLib.IDrabevikEvents_SinkHelper();
                int dwCookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out dwCookie);
                eventSinkHelper.m_dwCookie = dwCookie;

                // Add the event to the sink helper list.
                eventSinkHelper.m_ReceivedDelegate = eventHandler;
                // Each listed helper keeps one advise on the source until a matching remove_ call
                // unadvises it.
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        // 
        // Remove an existing event handler from a connectable object.
        // 
        public void remove_Received(NLLib.IDrabevikEvents_ReceivedEventHandler eventHandler)
        {
            try
            {
                System.Threading.Monitor.Enter(this);
                if (m_aEventSinkHelpers != null)
                {
                    int cbSinkHelpers = m_aEventSinkHelpers.Count;
                    for (int ihelper = 0; ihelper < cbSinkHelpers; ihelper = ihelper + 1)
                    {
                        NLLib.IDrabevikEvents_SinkHelper curSinkHelper = m_aEventSinkHelpers[ihelper] as NLLib.IDrabevikEvents_SinkHelper;
                        // Delegate equality rather than reference identity is used, so a freshly
                        // built delegate for the same method and target removes the subscription.
                        if (curSinkHelper.m_ReceivedDelegate != null && curSinkHelper.m_ReceivedDelegate.Equals(eventHandler))
                        {
                            m_aEventSinkHelpers.RemoveAt(ihelper);
                            m_ConnectionPoint.Unadvise(curSinkHelper.m_dwCookie);
                            if (cbSinkHelpers > 1)
                            {
                                break;
                            }

                            // When the last remaining helper belonged to Received, this releases
                            // the connection for every event, since none is left.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        // 
        // Add a new event handler to the connectable object.
        // 
        public void add_Refreshed(NLLib.IDrabevikEvents_RefreshedEventHandler eventHandler)
        {
            try
            {
                System.Threading.Monitor.Enter(this);
                if (m_ConnectionPoint == null)
                {
                    // After a full teardown this rebuilds both the connection point and the list.
                    Init();
                }

                NLLib.IDrabevikEvents_SinkHelper eventSinkHelper = new NLLib.IDrabevikEvents_SinkHelper();
                int dwCookie = 0;
                // Each Refreshed subscription consumes its own cookie from the source.
                m_ConnectionPoint.Advise(eventSinkHelper, out dwCookie);
                eventSinkHelper.m_dwCookie = dwCookie;

                // Add the event to the sink helper list.
                eventSinkHelper.m_RefreshedDelegate = eventHandler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        // 
        // Remove an existing event handler from a connectable object.
        // 
        public void remove_Refreshed(NLLib.IDrabevikEvents_RefreshedEventHandler eventHandler)
        {
            try
            {
                System.Threading.Monitor.Enter(this);
                if (m_aEventSinkHelpers != null)
                {
                    int cbSinkHelpers = m_aEventSinkHelpers.Count;
                    for (int ihelper = 0; ihelper < cbSinkHelpers; ihelper = ihelper + 1)
                    {
                        NLLib.IDrabevikEvents_SinkHelper curSinkHelper = m_aEventSinkHelpers[ihelper] as NLLib.IDrabevikEvents_SinkHelper;
                        // A handler added twice for Refreshed needs two calls here, each removing
                        // one helper.
                        if (curSinkHelper.m_RefreshedDelegate != null && curSinkHelper.m_RefreshedDelegate.Equals(eventHandler))
                        {
                            m_aEventSinkHelpers.RemoveAt(ihelper);
                            m_ConnectionPoint.Unadvise(curSinkHelper.m_dwCookie);
                            if (cbSinkHelpers > 1)
                            {
                                break;
                            }

                            // Only the final removal reaches this point; earlier ones break out
                            // above.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        // 
        // Add a new event handler to the connectable object.
        // 
        public void add_Opened(NLLib.IDrabevikEvents_OpenedEventHandler eventHandler)
        {
            try
            {
                System.Threading.Monitor.Enter(this);
                if (m_ConnectionPoint == null)
                {
                    // Opened subscriptions reuse the point found by the first add_ of any event.
                    Init();
                }

                NLLib.IDrabevikEvents_SinkHelper eventSinkHelper = new NLLib.IDrabevikEvents_SinkHelper();
                int dwCookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out dwCookie);
                eventSinkHelper.m_dwCookie = dwCookie;

                // Add the event to the sink helper list.
                eventSinkHelper.m_OpenedDelegate = eventHandler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        // 
        // Remove an existing event handler from a connectable object.
        // 
        public void remove_Opened(NLLib.IDrabevikEvents_OpenedEventHandler eventHandler)
        {
            try
            {
                System.Threading.Monitor.Enter(this);
                if (m_aEventSinkHelpers != null)
                {
                    int cbSinkHelpers = m_aEventSinkHelpers.Count;
                    for (int ihelper = 0; ihelper < cbSinkHelpers; ihelper = ihelper + 1)
                    {
                        NLLib.IDrabevikEvents_SinkHelper curSinkHelper = m_aEventSinkHelpers[ihelper] as NLLib.IDrabevikEvents_SinkHelper;
                        // No match leaves the loop to run to the saved count and end without any
                        // change.
                        if (curSinkHelper.m_OpenedDelegate != null && curSinkHelper.m_OpenedDelegate.Equals(eventHandler))
                        {
                            m_aEventSinkHelpers.RemoveAt(ihelper);
                            m_ConnectionPoint.Unadvise(curSinkHelper.m_dwCookie);
                            if (cbSinkHelpers > 1)
                            {
                                break;
                            }

                            // After this release, m_ConnectionPoint must not be used again; the
                            // null set below makes the next add_ call Init.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        // 
        // Add a new event handler to the connectable object.
        // 
        public void add_Closed(NLLib.IDrabevikEvents_ClosedEventHandler eventHandler)
        {
            try
            {
                System.Threading.Monitor.Enter(this);
                if (m_ConnectionPoint == null)
                {
                    // Same lazy connection as the other add_ methods.
                    Init();
                }

                NLLib.IDrabevikEvents_SinkHelper eventSinkHelper = new NLLib.IDrabevikEvents_SinkHelper();
                int dwCookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out dwCookie);
                eventSinkHelper.m_dwCookie = dwCookie;

                // Add the event to the sink helper list.
                eventSinkHelper.m_ClosedDelegate = eventHandler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        // 
        // Remove an existing event handler from a connectable object.
        // 
        public void remove_Closed(NLLib.IDrabevikEvents_ClosedEventHandler eventHandler)
        {
            try
            {
                System.Threading.Monitor.Enter(this);
                if (m_aEventSinkHelpers != null)
                {
                    int cbSinkHelpers = m_aEventSinkHelpers.Count;
                    for (int ihelper = 0; ihelper < cbSinkHelpers; ihelper = ihelper + 1)
                    {
                        NLLib.IDrabevikEvents_SinkHelper curSinkHelper = m_aEventSinkHelpers[ihelper] as NLLib.IDrabevikEvents_SinkHelper;
                        // Closed handlers are matched by delegate equality on the Closed slot
                        // only.
                        if (curSinkHelper.m_ClosedDelegate != null && curSinkHelper.m_ClosedDelegate.Equals(eventHandler))
                        {
                            m_aEventSinkHelpers.RemoveAt(ihelper);
                            m_ConnectionPoint.Unadvise(curSinkHelper.m_dwCookie);
                            if (cbSinkHelpers > 1)
                            {
                                break;
                            }

                            // Reached only when the Closed helper being removed was the last
                            // listed helper.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        // 
        // Constructor passing the connectable object.
        // 
        public IDrabevikEvents_EventProvider(object connectionPointContainer)
        {
            // The cast throws InvalidCastException if the object does not implement
            // IConnectionPointContainer. No connection point is looked up here; that waits for the
            // first add_ call.
            this.m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)connectionPointContainer;
        }

        // 
        // Destructor.
        // 
        public void Dispose()
        {
            // This only suppresses finalization. It does not unadvise sinks or release
            // m_ConnectionPoint; those happen only in the remove_ methods when the last helper
            // goes.
            System.GC.SuppressFinalize(this);  // We want things killed without running destructor, so we suppress it.
        }
    }

    /// <summary>
    ///Nlxhelpr Constants
    /// </summary>
    public enum HideToolbarsFlags : int
    {
        /// <summary>
        ///Nlxhelpr.hideTitle = 1 (0x1)
        /// </summary>
        hideTitle = 1,
        /// <summary>
        ///Nlxhelpr.hideMenu = 2 (0x2)
        /// </summary>
        hideMenu = 2,
        /// <summary>
        ///Nlxhelpr.hideTool = 4 (0x4)
        /// </summary>
        hideTool = 4,
        /// <summary>
        ///Nlxhelpr.hideAni = 8 (0x8)
        /// </summary>
        hideAni = 8,
        /// <summary>
        ///Nlxhelpr.hideMacro = 16 (0x10)
        /// </summary>
        hideMacro = 16,
        /// <summary>
        ///Nlxhelpr.hideFunctionKeys = 32 (0x20)
        /// </summary>
        hideFunctionKeys = 32,
        /// <summary>
        ///Nlxhelpr.hideStatus = 64 (0x40)
        /// </summary>
        hideStatus = 64,
        /// <summary>
        ///Nlxhelpr.hideTitleFullScreen = 128 (0x80)
        /// </summary>
        hideTitleFullScreen = 128,
        /// <summary>
        ///Nlxhelpr.hideMenuFullScreen = 256 (0x100)
        /// </summary>
        hideMenuFullScreen = 256,
        /// <summary>
        ///Nlxhelpr.hideFunctionKeysFullScreen = 512 (0x200)
        /// </summary>
        hideFunctionKeysFullScreen = 512,
        /// <summary>
        ///Nlxhelpr.hideStatusFullScreen = 1024 (0x400)
        /// </summary>
        hideStatusFullScreen = 1024,
    }
}
