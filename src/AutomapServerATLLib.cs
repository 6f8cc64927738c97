/*
 * Connects COM connection-point events to .NET delegates. A sink helper implements an outgoing
 * event interface, and each of its forwarding methods passes the call's arguments to a stored
 * delegate, or drops the call when that delegate is null. An event provider is built over the
 * source object, cast to IConnectionPointContainer. On the first add it looks up the connection
 * point, then advises one new sink per handler and keeps the returned cookie. Removing a handler
 * unadvises the first sink whose delegate equals it; when that sink was the last one, the provider
 * releases the connection point, so a later add looks it up again. Add, remove and Dispose on one
 * provider take a lock on the provider itself, and the Event interfaces name their providers
 * through ComEventInterface.
 */
using System;
using System.Runtime.InteropServices;
using ComTypes = System.Runtime.InteropServices.ComTypes;
namespace AutomapServerATLLib
{
    /// <summary>Delegate declaration</summary>
    [ComVisible(false)]
    public delegate void _IAutomapPluginATLEvents_EventProgressEventHandler(int QueryIndex, int TotalSize, int Position);
    /// <summary>Delegate declaration</summary>
    [ComVisible(false)]
    public delegate void _IAutomapPluginATLEvents_EventCompletedEventHandler([In] int pResult);
    /// <summary>Interface declaration</summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [Guid("A518C9B3-BD33-45C5-BDE8-C984A6748004")]
    public interface _IAutomapPluginATLEvents
    {
    }

    /// <summary>Define the structure _IAutomapPluginATLEvents_SinkHelper that will help handle events.</summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _IAutomapPluginATLEvents_SinkHelper : _IAutomapPluginATLEvents
    {
        /// <summary>
        /// Cookie that identifies this sink's subscription on a connection point; it stays 0 until
        /// a provider stores the value that Advise returns.
        /// </summary>
        public int m_dwCookie;

        /// <summary>Constructor</summary>
        internal _IAutomapPluginATLEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
        }

    }

    /// <summary>Defines the Event interface used to connect via the events interface</summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    [ComEventInterface(typeof(_IAutomapPluginATLEvents), typeof(_IAutomapPluginATLEvents_EventProvider))]
    public interface _IAutomapPluginATLEvents_Event
    {
    }

    /// <summary>Define the EventProvider class used to handle the management of the connection points.</summary>
    internal sealed class _IAutomapPluginATLEvents_EventProvider : _IAutomapPluginATLEvents_Event, IDisposable
    {
        // Must keep a list of sinks that we advised, one for each connection point
        // we advised.
        private ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Sinks advised through m_ConnectionPoint; null until Init runs.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null until Init finds the connection point for the event interface.
        /// </summary>
        private ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Looks up the connection point for the event interface's IID, built here from raw bytes,
        /// and starts an empty sink list. FindConnectionPoint reports failure by throwing, which
        /// leaves both fields as they were.
        /// </summary>
        private void Init()
        {
            ComTypes.IConnectionPoint tmp = null;
            Guid g = new Guid(new byte[] {179,201,24,165,51,189,197,69,189,232,201,132,166,116,128,4});
            // The connection point comes back through the out parameter into tmp before it is
            // stored on the provider.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref g, out tmp);
            this.m_ConnectionPoint = tmp;
            // A new list on every Init call, so no sink from before a release is carried over.
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>Constructor for the EventProvider</summary>
        /// <param name="container">Connections Point Container object of the object that will fire events</param>
        public _IAutomapPluginATLEvents_EventProvider(object container)
        {
            // The cast queries the object for IConnectionPointContainer and throws
            // InvalidCastException if it has none; no connection point is looked up until Init.
            this.m_ConnectionPointContainer = (ComTypes.IConnectionPointContainer) container;
        }

        /// <summary>Dispose</summary>
        public void Dispose()
        {
            GC.SuppressFinalize(this);
        }
    }

    /// <summary>Define the structure _IPluginManagerATLEvents_SinkHelper that will help handle events.</summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _IPluginManagerATLEvents_SinkHelper : _IPluginManagerATLEvents
    {
        /// <summary>
        /// Set only by add_PluginWrapProgress. A sink created by add_PluginWrapCompleted leaves
        /// this null, so progress calls that reach that sink are dropped by the check below.
        /// </summary>
        public _IPluginManagerATLEvents_PluginWrapProgressEventHandler m_PluginWrapProgressDelegate;

        /// <summary>
        /// Called by the event source through the connection point; nProgress and PluginName are
        /// passed on unchanged.
        /// </summary>
        public void PluginWrapProgress(int nProgress, string PluginName)
        {
            if (this.m_PluginWrapProgressDelegate != null)
            {
                this.m_PluginWrapProgressDelegate(nProgress, PluginName);
            }
        }

        /// <summary>
        /// Set only by add_PluginWrapCompleted; the remove methods match sinks on this field or the
        /// progress field, depending on the event.
        /// </summary>
        public _IPluginManagerATLEvents_PluginWrapCompletedEventHandler m_PluginWrapCompletedDelegate;

        /// <summary>
        /// Runs the completed handler only on the sink that was advised for it; every other sink
        /// returns without doing anything.
        /// </summary>
        public void PluginWrapCompleted(int CompletionStatus)
        {
            if (this.m_PluginWrapCompletedDelegate != null)
            {
                this.m_PluginWrapCompletedDelegate(CompletionStatus);
            }
        }

        /// <summary>
        /// Given to Unadvise by the remove methods and by Dispose, so it must hold the exact value
        /// Advise returned for this sink.
        /// </summary>
        public int m_dwCookie;

        /// <summary>Constructor</summary>
        internal _IPluginManagerATLEvents_SinkHelper()
        {
            // A new sink starts with no cookie and no handler; each add method stores exactly one
            // delegate after Advise.
            this.m_dwCookie = 0;
            this.m_PluginWrapProgressDelegate = null;
            this.m_PluginWrapCompletedDelegate = null;
        }

    }

    /// <summary>Defines the Event interface used to connect via the events interface</summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    [ComEventInterface(typeof(_IPluginManagerATLEvents), typeof(_IPluginManagerATLEvents_EventProvider))]
    public interface _IPluginManagerATLEvents_Event
    {
        /// <summary>Add an event delegate to the IPluginManagerATLEvents_PluginWrapProgressDelegate</summary>
        /// <param name="value">Delegate to be added</param>
        [ComVisible(false)]
        void add_PluginWrapProgress(_IPluginManagerATLEvents_PluginWrapProgressEventHandler value);
        /// <summary>Remove an event delegate from the IPluginManagerATLEvents_PluginWrapProgressDelegate</summary>
        /// <param name="value">Delegate to be removed</param>
        [ComVisible(false)]
        void remove_PluginWrapProgress(_IPluginManagerATLEvents_PluginWrapProgressEventHandler value);
        /// <summary>Add an event delegate to the IPluginManagerATLEvents_PluginWrapCompletedDelegate</summary>
        /// <param name="value">Delegate to be added</param>
        [ComVisible(false)]
        void add_PluginWrapCompleted(_IPluginManagerATLEvents_PluginWrapCompletedEventHandler value);
        /// <summary>Remove an event delegate from the IPluginManagerATLEvents_PluginWrapCompletedDelegate</summary>
        /// <param name="value">Delegate to be removed</param>
        [ComVisible(false)]
        void remove_PluginWrapCompleted(_IPluginManagerATLEvents_PluginWrapCompletedEventHandler value);
    }

    /// <summary>Define the EventProvider class used to handle the management of the connection points.</summary>
    internal sealed class _IPluginManagerATLEvents_EventProvider : _IPluginManagerATLEvents_Event, IDisposable
    {
        // Must keep a list of sinks that we advised, one for each connection point
        // we advised.
        private ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Init sets this list and m_ConnectionPoint together, and the last remove or Dispose
        /// clears them together, so a null connection point means no sink is advised.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Released with Marshal.ReleaseComObject once no sinks remain, then set to null.
        /// </summary>
        private ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Finds the connection point for the plugin-manager event IID and starts an empty sink
        /// list; if the lookup throws, nothing is changed.
        /// </summary>
        private void Init()
        {
            ComTypes.IConnectionPoint tmp = null;
            Guid g = new Guid(new byte[] {217,33,244,97,212,183,81,66,167,107,28,112,153,233,232,78});
            this.m_ConnectionPointContainer.FindConnectionPoint(ref g, out tmp);
            this.m_ConnectionPoint = tmp;
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>Add an event delegate to the IPluginManagerATLEvents_PluginWrapProgressDelegate</summary>
        /// <param name="value">Delegate to be added</param>
        public void add_PluginWrapProgress(_IPluginManagerATLEvents_PluginWrapProgressEventHandler value)
        {
            // Locks on the provider so that add, remove and Dispose never interleave on it. The
            // finally block releases the lock even when Init or Advise throws.
            System.Threading.Monitor.Enter(this);
            try
            {
                // Null before the first add and again after the last remove or Dispose, so the
                // connection point is looked up only when it is needed.
                if (this.m_ConnectionPoint == null)
                {
                    Init();
                }

                // Each handler gets its own sink and subscription. Adding the same delegate twice
                // advises two sinks, and each event then calls it twice.
                _IPluginManagerATLEvents_SinkHelper sink = new _IPluginManagerATLEvents_SinkHelper();
                int cookie = 0;
                // Advise runs before the delegate is stored, so a call that arrives in between
                // reaches a null field and is ignored. If Advise throws, the sink is never listed.
                this.m_ConnectionPoint.Advise(sink, out cookie);
                sink.m_dwCookie = cookie;
                sink.m_PluginWrapProgressDelegate = value;
                // Listing the sink is what allows remove and Dispose to find it and its cookie
                // later.
                this.m_aEventSinkHelpers.Add(sink);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>Remove an event delegate from the IPluginManagerATLEvents_PluginWrapProgressDelegate</summary>
        /// <param name="value">Delegate to be removed</param>
        public void remove_PluginWrapProgress(_IPluginManagerATLEvents_PluginWrapProgressEventHandler value)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Null when nothing has been added, or after the last sink was removed or Dispose
                // ran; removing in that state does nothing.
                if (this.m_aEventSinkHelpers != null)
                {
                    // Count is taken before the loop. The loop stops right after RemoveAt, so the
                    // shrinking list never shifts an index it still has to read.
                    int nCount = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < nCount; i++)
                    {
                        _IPluginManagerATLEvents_SinkHelper sink = (_IPluginManagerATLEvents_SinkHelper)this.m_aEventSinkHelpers[i];
                        // Delegate.Equals matches on the same target and method, so a new delegate
                        // built from the same object and method also matches. Sinks advised for
                        // the completed event have null here and are skipped. Only the first match
                        // is removed: after adding handler A twice, one remove leaves one sink
                        // still advised.
                        if (sink.m_PluginWrapProgressDelegate != null && sink.m_PluginWrapProgressDelegate.Equals(value) == true)
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            // Ends this sink's subscription using the cookie Advise returned; a
                            // failing Unadvise throws after the sink has already left the list.
                            this.m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                            // nCount was read before RemoveAt, so 1 means the list is now empty.
                            // For example, with one sink, nCount is 1: the sink is removed and
                            // unadvised, and the connection point is released.
                            if (nCount == 1)
                            {
                                // Lowers the reference count of the connection point's
                                // runtime-callable wrapper. Both fields are then nulled so the
                                // next add runs Init again.
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            // Stops after one match, which also keeps index i and nCount valid
                            // after the removal.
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

        /// <summary>Add an event delegate to the IPluginManagerATLEvents_PluginWrapCompletedDelegate</summary>
        /// <param name="value">Delegate to be added</param>
        public void add_PluginWrapCompleted(_IPluginManagerATLEvents_PluginWrapCompletedEventHandler value)
        {
            // Same steps as add_PluginWrapProgress; the lock, the lazy Init and the
            // one-sink-per-handler rule all apply.
            System.Threading.Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    Init();
                }

                _IPluginManagerATLEvents_SinkHelper sink = new _IPluginManagerATLEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sink, out cookie);
                sink.m_dwCookie = cookie;
                // Only the completed field is set, so this sink ignores progress calls.
                sink.m_PluginWrapCompletedDelegate = value;
                this.m_aEventSinkHelpers.Add(sink);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>Remove an event delegate from the IPluginManagerATLEvents_PluginWrapCompletedDelegate</summary>
        /// <param name="value">Delegate to be removed</param>
        public void remove_PluginWrapCompleted(_IPluginManagerATLEvents_PluginWrapCompletedEventHandler value)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Does nothing when no sink list exists; an unmatched handler also leaves
                // everything as it is.
                if (this.m_aEventSinkHelpers != null)
                {
                    int nCount = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < nCount; i++)
                    {
                        _IPluginManagerATLEvents_SinkHelper sink = (_IPluginManagerATLEvents_SinkHelper)this.m_aEventSinkHelpers[i];
                        // Only sinks holding a completed handler can match; progress sinks have
                        // null here.
                        if (sink.m_PluginWrapCompletedDelegate != null && sink.m_PluginWrapCompletedDelegate.Equals(value) == true)
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                            // The list held one sink before RemoveAt, so none is left and the
                            // connection point is released.
                            if (nCount == 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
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

        /// <summary>Constructor for the EventProvider</summary>
        /// <param name="container">Connections Point Container object of the object that will fire events</param>
        public _IPluginManagerATLEvents_EventProvider(object container)
        {
            // Only stores the container; the connection point is found by the first add.
            this.m_ConnectionPointContainer = (ComTypes.IConnectionPointContainer) container;
        }

        /// <summary>Dispose</summary>
        public void Dispose()
        {
            // Unadvises the sinks still listed and releases the connection point, as the last
            // remove would; a later add looks the connection point up again.
            System.Threading.Monitor.Enter(this);
            try
            {
                // Skipped when nothing is advised, so a second Dispose only suppresses
                // finalization.
                if (this.m_ConnectionPoint != null)
                {
                    // Unadvises every listed sink by its stored cookie, progress and completed
                    // sinks alike, before the connection point is released.
                    foreach (_IPluginManagerATLEvents_SinkHelper sink in this.m_aEventSinkHelpers)
                    {
                        this.m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                    }
                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    this.m_ConnectionPoint = null;
                    // With both fields null, a later add calls Init and advises on a newly found
                    // connection point.
                    this.m_aEventSinkHelpers = null;
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
            // Called outside the lock, after the sinks have been released.
            GC.SuppressFinalize(this);
        }
    }
    /// <summary>Delegate declaration</summary>
    [ComVisible(false)]
    public delegate void _IAutomapClientATLEvents_EventEditMappingRetrievedEventHandler([In] int QueryIndex, [In] string FolderPath, [In] string MappingName);
    /// <summary>Delegate declaration</summary>
    [ComVisible(false)]
    public delegate void _IAutomapClientATLEvents_EventThreadCompletedEventHandler([In] int EventObjectType);
    /// <summary>Delegate declaration</summary>
    [ComVisible(false)]
    public delegate void _IAutomapClientATLEvents_EventDataRetrievedEventHandler([In] int QueryIndex, [In] int QueryResult);
    /// <summary>Delegate declaration</summary>
    [ComVisible(false)]
    public delegate void _IAutomapClientATLEvents_EventShowMessageEventHandler([In] string bstrGUID, [In] int pQueryResult);
    /// <summary>Delegate declaration</summary>
    [ComVisible(false)]
    public delegate void _IAutomapClientATLEvents_EventMappingListRetrievedEventHandler([In] int QueryIndex);
    /// <summary>Delegate declaration</summary>
    [ComVisible(false)]
    public delegate void _IAutomapClientATLEvents_EventFileAccessCompletedEventHandler([In] int QueryIndex, [In] int ObjectType, [In] string CompletePath, [In] int QueryResult);
    /// <summary>Delegate declaration</summary>
    [ComVisible(false)]
    public delegate void _IAutomapClientATLEvents_EventPluginListRetrievedEventHandler([In] int QueryIndex);
    /// <summary>Interface declaration</summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [Guid("5BA1B049-E1C0-4FDA-97AF-555B72B29CA3")]
    public interface _IAutomapClientATLEvents
    {
    }

    /// <summary>Define the structure _IAutomapClientATLEvents_SinkHelper that will help handle events.</summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _IAutomapClientATLEvents_SinkHelper : _IAutomapClientATLEvents
    {
        /// <summary>
        /// Cookie for this sink's subscription, 0 until a provider sets it.
        /// </summary>
        public int m_dwCookie;

        /// <summary>Constructor</summary>
        internal _IAutomapClientATLEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
        }

    }

    /// <summary>Defines the Event interface used to connect via the events interface</summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    [ComEventInterface(typeof(_IAutomapClientATLEvents), typeof(_IAutomapClientATLEvents_EventProvider))]
    public interface _IAutomapClientATLEvents_Event
    {
    }

    /// <summary>Define the EventProvider class used to handle the management of the connection points.</summary>
    internal sealed class _IAutomapClientATLEvents_EventProvider : _IAutomapClientATLEvents_Event, IDisposable
    {
        // Must keep a list of sinks that we advised, one for each connection point
        // we advised.
        private ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Sinks advised on this connection point; Init creates the list.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        private ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Looks up the client event connection point from an IID given as bytes and starts a new
        /// sink list.
        /// </summary>
        private void Init()
        {
            ComTypes.IConnectionPoint tmp = null;
            Guid g = new Guid(new byte[] {73,176,161,91,192,225,218,79,151,175,85,91,114,178,156,163});
            this.m_ConnectionPointContainer.FindConnectionPoint(ref g, out tmp);
            this.m_ConnectionPoint = tmp;
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>Constructor for the EventProvider</summary>
        /// <param name="container">Connections Point Container object of the object that will fire events</param>
        public _IAutomapClientATLEvents_EventProvider(object container)
        {
            // The cast throws if the object lacks IConnectionPointContainer.
            this.m_ConnectionPointContainer = (ComTypes.IConnectionPointContainer) container;
        }

        /// <summary>Dispose</summary>
        public void Dispose()
        {
            GC.SuppressFinalize(this);
        }
    }

    /// <summary>Define the structure _IAutomapEnumeratorEvents_SinkHelper that will help handle events.</summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _IAutomapEnumeratorEvents_SinkHelper : _IAutomapEnumeratorEvents
    {
        /// <summary>
        /// Stored by add_ListChanged; remove_ListChanged matches sinks on this field.
        /// </summary>
        public _IAutomapEnumeratorEvents_ListChangedEventHandler m_ListChangedDelegate;

        /// <summary>
        /// The event carries no arguments; the sink calls the stored delegate if there is one and
        /// otherwise returns.
        /// </summary>
        public void ListChanged()
        {
            if (this.m_ListChangedDelegate != null)
            {
                this.m_ListChangedDelegate();
            }
        }

        /// <summary>
        /// Value from Advise, used by remove_ListChanged and Dispose to unadvise this sink.
        /// </summary>
        public int m_dwCookie;

        /// <summary>Constructor</summary>
        internal _IAutomapEnumeratorEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_ListChangedDelegate = null;
        }

    }

    /// <summary>Defines the Event interface used to connect via the events interface</summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    [ComEventInterface(typeof(_IAutomapEnumeratorEvents), typeof(_IAutomapEnumeratorEvents_EventProvider))]
    public interface _IAutomapEnumeratorEvents_Event
    {
        /// <summary>Add an event delegate to the IAutomapEnumeratorEvents_ListChangedDelegate</summary>
        /// <param name="value">Delegate to be added</param>
        [ComVisible(false)]
        void add_ListChanged(_IAutomapEnumeratorEvents_ListChangedEventHandler value);
        /// <summary>Remove an event delegate from the IAutomapEnumeratorEvents_ListChangedDelegate</summary>
        /// <param name="value">Delegate to be removed</param>
        [ComVisible(false)]
        void remove_ListChanged(_IAutomapEnumeratorEvents_ListChangedEventHandler value);
    }

    /// <summary>Define the EventProvider class used to handle the management of the connection points.</summary>
    internal sealed class _IAutomapEnumeratorEvents_EventProvider : _IAutomapEnumeratorEvents_Event, IDisposable
    {
        // Must keep a list of sinks that we advised, one for each connection point
        // we advised.
        private ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Sinks advised for ListChanged, one per added handler.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        private ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Finds the enumerator event connection point and starts an empty sink list; a failed
        /// lookup throws and changes nothing.
        /// </summary>
        private void Init()
        {
            ComTypes.IConnectionPoint tmp = null;
            Guid g = new Guid(new byte[] {215,154,20,10,6,215,201,73,129,66,92,188,1,179,96,109});
            this.m_ConnectionPointContainer.FindConnectionPoint(ref g, out tmp);
            this.m_ConnectionPoint = tmp;
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>Add an event delegate to the IAutomapEnumeratorEvents_ListChangedDelegate</summary>
        /// <param name="value">Delegate to be added</param>
        public void add_ListChanged(_IAutomapEnumeratorEvents_ListChangedEventHandler value)
        {
            // The lock on the provider keeps list and connection point updates from interleaving.
            System.Threading.Monitor.Enter(this);
            try
            {
                // Null before the first add and after the last removal or Dispose, so Init runs
                // again.
                if (this.m_ConnectionPoint == null)
                {
                    Init();
                }

                // One sink per handler; adding the same handler twice makes ListChanged call it
                // twice.
                _IAutomapEnumeratorEvents_SinkHelper sink = new _IAutomapEnumeratorEvents_SinkHelper();
                int cookie = 0;
                // Advise comes first and the delegate is stored afterwards, so an event fired in
                // between is ignored by the sink's null check.
                this.m_ConnectionPoint.Advise(sink, out cookie);
                sink.m_dwCookie = cookie;
                sink.m_ListChangedDelegate = value;
                this.m_aEventSinkHelpers.Add(sink);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>Remove an event delegate from the IAutomapEnumeratorEvents_ListChangedDelegate</summary>
        /// <param name="value">Delegate to be removed</param>
        public void remove_ListChanged(_IAutomapEnumeratorEvents_ListChangedEventHandler value)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Null when no handler is registered; the method then does nothing.
                if (this.m_aEventSinkHelpers != null)
                {
                    int nCount = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < nCount; i++)
                    {
                        _IAutomapEnumeratorEvents_SinkHelper sink = (_IAutomapEnumeratorEvents_SinkHelper)this.m_aEventSinkHelpers[i];
                        // Matches by Delegate.Equals and removes only the first equal sink.
                        if (sink.m_ListChangedDelegate != null && sink.m_ListChangedDelegate.Equals(value) == true)
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                            // nCount counts the sinks before RemoveAt, so 1 means the one
                            // remaining sink was just removed and the connection point can be
                            // released.
                            if (nCount == 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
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

        /// <summary>Constructor for the EventProvider</summary>
        /// <param name="container">Connections Point Container object of the object that will fire events</param>
        public _IAutomapEnumeratorEvents_EventProvider(object container)
        {
            this.m_ConnectionPointContainer = (ComTypes.IConnectionPointContainer) container;
        }

        /// <summary>Dispose</summary>
        public void Dispose()
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint != null)
                {
                    // Each listed sink is unadvised by its cookie before the wrapper is released.
                    foreach (_IAutomapEnumeratorEvents_SinkHelper sink in this.m_aEventSinkHelpers)
                    {
                        this.m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                    }
                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    this.m_ConnectionPoint = null;
                    // Leaves the provider in its starting state, so it can be used again by a
                    // later add.
                    this.m_aEventSinkHelpers = null;
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
            GC.SuppressFinalize(this);
        }
    }

    /// <summary>Define the structure _IAutomapServerATLEvents_SinkHelper that will help handle events.</summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _IAutomapServerATLEvents_SinkHelper : _IAutomapServerATLEvents
    {
        /// <summary>
        /// Delegate for ShowEditMapping; null means the call is dropped.
        /// </summary>
        public _IAutomapServerATLEvents_ShowEditMappingEventHandler m_ShowEditMappingDelegate;

        /// <summary>
        /// The call carries no arguments; it is forwarded only when a handler is stored.
        /// </summary>
        public void ShowEditMapping()
        {
            if (this.m_ShowEditMappingDelegate != null)
            {
                this.m_ShowEditMappingDelegate();
            }
        }

        public _IAutomapServerATLEvents_HideEditMappingEventHandler m_HideEditMappingDelegate;

        public void HideEditMapping()
        {
            if (this.m_HideEditMappingDelegate != null)
            {
                this.m_HideEditMappingDelegate();
            }
        }

        public _IAutomapServerATLEvents_GlobalNotificationEventHandler m_GlobalNotificationDelegate;

        /// <summary>
        /// nType and the three labels are passed through unchanged; the sink doesn't interpret
        /// them.
        /// </summary>
        public void GlobalNotification(int nType, string Label1, string Label2, string Label3)
        {
            if (this.m_GlobalNotificationDelegate != null)
            {
                this.m_GlobalNotificationDelegate(nType, Label1, Label2, Label3);
            }
        }

        public _IAutomapServerATLEvents_PreferenceChangedEventHandler m_PreferenceChangedDelegate;

        /// <summary>
        /// Both preference values are forwarded as they arrive.
        /// </summary>
        public void PreferenceChanged(int PreferenceType, int PreferenceValue)
        {
            if (this.m_PreferenceChangedDelegate != null)
            {
                this.m_PreferenceChangedDelegate(PreferenceType, PreferenceValue);
            }
        }

        public _IAutomapServerATLEvents_EditMappingParameterListChangedEventHandler m_EditMappingParameterListChangedDelegate;

        /// <summary>
        /// The argument arrives as object and is passed on without any cast.
        /// </summary>
        public void EditMappingParameterListChanged(object pIUnknown)
        {
            if (this.m_EditMappingParameterListChangedDelegate != null)
            {
                this.m_EditMappingParameterListChangedDelegate(pIUnknown);
            }
        }

        public _IAutomapServerATLEvents_EditMappingParameterSelectionChangedEventHandler m_EditMappingParameterSelectionChangedDelegate;

        public void EditMappingParameterSelectionChanged(int nIndex)
        {
            if (this.m_EditMappingParameterSelectionChangedDelegate != null)
            {
                this.m_EditMappingParameterSelectionChangedDelegate(nIndex);
            }
        }

        public _IAutomapServerATLEvents_ShowEditToolbarEventHandler m_ShowEditToolbarDelegate;

        /// <summary>
        /// bShow is an int that the sink passes on as is; the handler decides what its values mean.
        /// </summary>
        public void ShowEditToolbar(int bShow)
        {
            if (this.m_ShowEditToolbarDelegate != null)
            {
                this.m_ShowEditToolbarDelegate(bShow);
            }
        }

        public _IAutomapServerATLEvents_PageChangedEventHandler m_PageChangedDelegate;

        /// <summary>
        /// CurrentPage and MaxPages are forwarded unchanged; the sink does no range check.
        /// </summary>
        public void PageChanged(int CurrentPage, int MaxPages)
        {
            if (this.m_PageChangedDelegate != null)
            {
                this.m_PageChangedDelegate(CurrentPage, MaxPages);
            }
        }

        public _IAutomapServerATLEvents_EditMappingParameterChangedEventHandler m_EditMappingParameterChangedDelegate;

        public void EditMappingParameterChanged(int nIndex, string sParamName)
        {
            if (this.m_EditMappingParameterChangedDelegate != null)
            {
                this.m_EditMappingParameterChangedDelegate(nIndex, sParamName);
            }
        }

        public _IAutomapServerATLEvents_ShowMainWindowEventHandler m_ShowMainWindowDelegate;

        public void ShowMainWindow(int TabIndex)
        {
            if (this.m_ShowMainWindowDelegate != null)
            {
                this.m_ShowMainWindowDelegate(TabIndex);
            }
        }

        public _IAutomapServerATLEvents_HUDSizeChangedEventHandler m_HUDSizeChangedDelegate;

        /// <summary>
        /// Width and height are forwarded as received.
        /// </summary>
        public void HUDSizeChanged(int nWidth, int nHeight)
        {
            if (this.m_HUDSizeChangedDelegate != null)
            {
                this.m_HUDSizeChangedDelegate(nWidth, nHeight);
            }
        }

        public _IAutomapServerATLEvents_ShowEditPanelEventHandler m_ShowEditPanelDelegate;

        public void ShowEditPanel(int bShow, int nTab)
        {
            if (this.m_ShowEditPanelDelegate != null)
            {
                this.m_ShowEditPanelDelegate(bShow, nTab);
            }
        }

        /// <summary>
        /// Cookie for this sink's subscription on a connection point.
        /// </summary>
        public int m_dwCookie;

        /// <summary>Constructor</summary>
        internal _IAutomapServerATLEvents_SinkHelper()
        {
            // The cookie and all twelve delegate fields start empty, so every call the sink
            // receives is dropped until a handler is stored.
            this.m_dwCookie = 0;
            this.m_ShowEditMappingDelegate = null;
            this.m_HideEditMappingDelegate = null;
            this.m_GlobalNotificationDelegate = null;
            this.m_PreferenceChangedDelegate = null;
            this.m_EditMappingParameterListChangedDelegate = null;
            this.m_EditMappingParameterSelectionChangedDelegate = null;
            this.m_ShowEditToolbarDelegate = null;
            this.m_PageChangedDelegate = null;
            this.m_EditMappingParameterChangedDelegate = null;
            this.m_ShowMainWindowDelegate = null;
            this.m_HUDSizeChangedDelegate = null;
            this.m_ShowEditPanelDelegate = null;
        }

    }

    /// <summary>Defines the Event interface used to connect via the events interface</summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    [ComEventInterface(typeof(_IAutomapServerATLEvents), typeof(_IAutomapServerATLEvents_EventProvider))]
    public interface _IAutomapServerATLEvents_Event
    {
        /// <summary>
        /// Each event here matches one forwarding method and one delegate field on the server sink
        /// helper, and ComEventInterface names the provider that handles subscribing and
        /// unsubscribing.
        /// </summary>
        event _IAutomapServerATLEvents_ShowEditMappingEventHandler ShowEditMapping;
        event _IAutomapServerATLEvents_HideEditMappingEventHandler HideEditMapping;
        event _IAutomapServerATLEvents_GlobalNotificationEventHandler GlobalNotification;
        event _IAutomapServerATLEvents_PreferenceChangedEventHandler PreferenceChanged;
        event _IAutomapServerATLEvents_EditMappingParameterListChangedEventHandler EditMappingParameterListChanged;
        event _IAutomapServerATLEvents_EditMappingParameterSelectionChangedEventHandler EditMappingParameterSelectionChanged;
        event _IAutomapServerATLEvents_ShowEditToolbarEventHandler ShowEditToolbar;
        event _IAutomapServerATLEvents_PageChangedEventHandler PageChanged;
        event _IAutomapServerATLEvents_EditMappingParameterChangedEventHandler EditMappingParameterChanged;
        event _IAutomapServerATLEvents_ShowMainWindowEventHandler ShowMainWindow;
        event _IAutomapServerATLEvents_HUDSizeChangedEventHandler HUDSizeChanged;
        /// <summary>
        /// Last of twelve events; its arguments bShow and nTab reach the handler through
        /// ShowEditPanel on the sink.
        /// </summary>
        event _IAutomapServerATLEvents_ShowEditPanelEventHandler ShowEditPanel;
    }
}
