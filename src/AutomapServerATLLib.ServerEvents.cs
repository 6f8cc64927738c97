/*
 * Bridges COM connection-point events to .NET events and declares runtime-callable wrappers for
 * COM classes of the server library. The first handler added to any event of
 * _IAutomapServerATLEvents_EventProvider makes it look up the connection point. Each handler then
 * gets its own sink helper, which is advised and kept in a list. Removing a handler unadvises the
 * first helper of that event holding an equal delegate; if it was the only helper, the connection
 * point is released and the next add starts over. The container, connection point and list are
 * shared by all events and guarded by locking the provider.
 */
namespace AutomapServerATLLib
{
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Runtime.CompilerServices;
    using System;
    using System.Collections;

    internal sealed partial class _IAutomapServerATLEvents_EventProvider : _IAutomapServerATLEvents_Event, IDisposable
    {
        /// <summary>
        /// The COM object whose connection point is looked up; set once by the constructor and read
        /// only by Init.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// One sink helper per attached handler, across all events. It is null until the first add
        /// and set back to null by the last remove or by Dispose, always together with
        /// m_ConnectionPoint.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null means not connected. An add calls Init when it sees null, and the last remove or
        /// Dispose releases it and resets it to null.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Runs only inside an add accessor, under its lock. Gets the connection point for the IID
        /// built below and then creates an empty helper list, so both fields turn non-null
        /// together.
        /// </summary>
        private void Init()
        {
            IConnectionPoint ppCP = null;
            // Guid(byte[]) needs exactly 16 bytes and reads the first three fields in
            // little-endian order, so the bytes are not laid out the way the Guid is written as
            // text.
            Guid gIID = new Guid(new byte[] { 
                230, 180, 0x54, 5, 60, 0x39, 0x5d, 0x4a, 0xad, 0x37, 0xe9, 230, 8, 0xcb, 0x86, 14
             });
            // The interop declaration turns a failing HRESULT into an exception. In that case the
            // assignments below are skipped, both fields stay null and the calling add creates no
            // helper.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref gIID, out ppCP);
            this.m_ConnectionPoint = ppCP;
            // A fresh list is made each time the connection is set up again, so no helper from an
            // earlier connection is carried over.
            this.m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Each add makes its own helper and COM subscription. Adding the same handler twice
        /// therefore yields two cookies, and each remove takes away only one of them.
        /// </summary>
        public event _IAutomapServerATLEvents_ShowEditMappingEventHandler ShowEditMapping
        {
            add
            {
                // Locking the provider instance serializes adds, removes and Dispose across every
                // event, since they all share the connection point and the list.
                lock (this)
                {
                    int cookie;
                    _IAutomapServerATLEvents_SinkHelper helper;
                    // The COM lookup happens only for the first handler, or for the first one
                    // after the previous connection was released.
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    // Created after Init, so a failed lookup leaves no helper behind.
                    helper = new _IAutomapServerATLEvents_SinkHelper();
                    // Advise registers the helper as a sink and returns a cookie for this one
                    // subscription. If Advise throws, the helper is never listed.
                    this.m_ConnectionPoint.Advise(helper, out cookie);
                    // The cookie is stored on the helper because Unadvise, in remove and in
                    // Dispose, needs it to end exactly this subscription.
                    helper.m_dwCookie = cookie;
                    // The helper holds exactly this one handler.
                    helper.m_ShowEditMappingDelegate = value;
                    // Listed only after Advise succeeded, so every listed helper holds a live
                    // cookie.
                    this.m_aEventSinkHelpers.Add(helper);
                }
            }
            remove
            {
                lock (this)
                {
                    // A null list means no handler is attached, so the call does nothing. A
                    // handler that was never added also falls through the loop without effect.
                    if (this.m_aEventSinkHelpers != null)
                    {
                        // Read once before the loop. The loop returns right after the single
                        // RemoveAt, so it never indexes past the shortened list.
                        int count = this.m_aEventSinkHelpers.Count;
                        int index = 0;
                        // Guards the do-while so that an empty list runs no iteration.
                        if (index < count)
                        {
                            do
                            {
                                _IAutomapServerATLEvents_SinkHelper helper = (_IAutomapServerATLEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                                // Only this event's delegate field is compared, so a helper added
                                // for another event is passed over even if it holds the same
                                // delegate. Delegate.Equals matches on target and method.
                                if ((helper.m_ShowEditMappingDelegate != null) && helper.m_ShowEditMappingDelegate.Equals(value))
                                {
                                    // The helper leaves the list first; Unadvise with its stored
                                    // cookie then ends the COM subscription.
                                    this.m_aEventSinkHelpers.RemoveAt(index);
                                    this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                    // count was taken before RemoveAt, so count <= 1 means the
                                    // removed helper was the only one. Example: with two helpers
                                    // count is 2, one is removed and the connection stays open;
                                    // the next remove sees count 1 and releases it.
                                    if (count <= 1)
                                    {
                                        // Drops this wrapper's reference to the connection point.
                                        // Both fields are then reset so the next add goes through
                                        // Init again.
                                        Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                        this.m_ConnectionPoint = null;
                                        this.m_aEventSinkHelpers = null;
                                    }
                                    // Only the first match is removed per call, so an equal
                                    // handler added twice needs two removes.
                                    return;
                                }
                                index++;
                            }
                            while (index < count);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same add and remove scheme as ShowEditMapping, keyed on m_ShowEditPanelDelegate.
        /// </summary>
        public event _IAutomapServerATLEvents_ShowEditPanelEventHandler ShowEditPanel
        {
            add
            {
                lock (this)
                {
                    int cookie;
                    _IAutomapServerATLEvents_SinkHelper helper;
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    helper = new _IAutomapServerATLEvents_SinkHelper();
                    // Every helper gets its own cookie, even though all events share one
                    // connection point.
                    this.m_ConnectionPoint.Advise(helper, out cookie);
                    helper.m_dwCookie = cookie;
                    // This accessor sets only this field, which is what lets remove tell these
                    // helpers apart from those made for other events.
                    helper.m_ShowEditPanelDelegate = value;
                    this.m_aEventSinkHelpers.Add(helper);
                }
            }
            remove
            {
                lock (this)
                {
                    if (this.m_aEventSinkHelpers != null)
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        int index = 0;
                        if (index < count)
                        {
                            do
                            {
                                _IAutomapServerATLEvents_SinkHelper helper = (_IAutomapServerATLEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                                // Example: handlers A and B added here make the list [hA, hB].
                                // Removing B skips index 0, matches index 1, removes it and keeps
                                // the connection because count was 2.
                                if ((helper.m_ShowEditPanelDelegate != null) && helper.m_ShowEditPanelDelegate.Equals(value))
                                {
                                    this.m_aEventSinkHelpers.RemoveAt(index);
                                    this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                    if (count <= 1)
                                    {
                                        Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                        this.m_ConnectionPoint = null;
                                        this.m_aEventSinkHelpers = null;
                                    }
                                    return;
                                }
                                index++;
                            }
                            while (index < count);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same scheme, keyed on m_ShowEditToolbarDelegate.
        /// </summary>
        public event _IAutomapServerATLEvents_ShowEditToolbarEventHandler ShowEditToolbar
        {
            add
            {
                lock (this)
                {
                    int cookie;
                    _IAutomapServerATLEvents_SinkHelper helper;
                    if (this.m_ConnectionPoint == null)
                    {
                        // When a connection already exists, Init is skipped and the new helper
                        // joins the existing list.
                        this.Init();
                    }
                    helper = new _IAutomapServerATLEvents_SinkHelper();
                    this.m_ConnectionPoint.Advise(helper, out cookie);
                    helper.m_dwCookie = cookie;
                    helper.m_ShowEditToolbarDelegate = value;
                    this.m_aEventSinkHelpers.Add(helper);
                }
            }
            remove
            {
                lock (this)
                {
                    if (this.m_aEventSinkHelpers != null)
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        int index = 0;
                        if (index < count)
                        {
                            do
                            {
                                _IAutomapServerATLEvents_SinkHelper helper = (_IAutomapServerATLEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                                // A null field marks a helper made for another event; the null
                                // check keeps Equals from being called on it.
                                if ((helper.m_ShowEditToolbarDelegate != null) && helper.m_ShowEditToolbarDelegate.Equals(value))
                                {
                                    this.m_aEventSinkHelpers.RemoveAt(index);
                                    this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                    if (count <= 1)
                                    {
                                        Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                        this.m_ConnectionPoint = null;
                                        this.m_aEventSinkHelpers = null;
                                    }
                                    return;
                                }
                                index++;
                            }
                            while (index < count);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same scheme, keyed on m_ShowMainWindowDelegate.
        /// </summary>
        public event _IAutomapServerATLEvents_ShowMainWindowEventHandler ShowMainWindow
        {
            add
            {
                lock (this)
                {
                    int cookie;
                    _IAutomapServerATLEvents_SinkHelper helper;
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    helper = new _IAutomapServerATLEvents_SinkHelper();
                    this.m_ConnectionPoint.Advise(helper, out cookie);
                    helper.m_dwCookie = cookie;
                    helper.m_ShowMainWindowDelegate = value;
                    this.m_aEventSinkHelpers.Add(helper);
                }
            }
            remove
            {
                lock (this)
                {
                    if (this.m_aEventSinkHelpers != null)
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        int index = 0;
                        if (index < count)
                        {
                            do
                            {
                                _IAutomapServerATLEvents_SinkHelper helper = (_IAutomapServerATLEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                                // Example: A and B on ShowMainWindow and C on PageChanged give
                                // [hA, hB, hC]. Removing B checks hA (not equal), matches hB at
                                // index 1, unadvises it and keeps the connection since count was
                                // 3.
                                if ((helper.m_ShowMainWindowDelegate != null) && helper.m_ShowMainWindowDelegate.Equals(value))
                                {
                                    this.m_aEventSinkHelpers.RemoveAt(index);
                                    this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                    if (count <= 1)
                                    {
                                        Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                        this.m_ConnectionPoint = null;
                                        this.m_aEventSinkHelpers = null;
                                    }
                                    return;
                                }
                                index++;
                            }
                            while (index < count);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same scheme, keyed on m_HideEditMappingDelegate.
        /// </summary>
        public event _IAutomapServerATLEvents_HideEditMappingEventHandler HideEditMapping
        {
            add
            {
                lock (this)
                {
                    int cookie;
                    _IAutomapServerATLEvents_SinkHelper helper;
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    helper = new _IAutomapServerATLEvents_SinkHelper();
                    this.m_ConnectionPoint.Advise(helper, out cookie);
                    helper.m_dwCookie = cookie;
                    // The handler is stored after Advise, so the helper already holds a live
                    // cookie before it has a delegate.
                    helper.m_HideEditMappingDelegate = value;
                    this.m_aEventSinkHelpers.Add(helper);
                }
            }
            remove
            {
                lock (this)
                {
                    if (this.m_aEventSinkHelpers != null)
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        int index = 0;
                        if (index < count)
                        {
                            do
                            {
                                _IAutomapServerATLEvents_SinkHelper helper = (_IAutomapServerATLEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                                if ((helper.m_HideEditMappingDelegate != null) && helper.m_HideEditMappingDelegate.Equals(value))
                                {
                                    this.m_aEventSinkHelpers.RemoveAt(index);
                                    this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                    if (count <= 1)
                                    {
                                        Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                        this.m_ConnectionPoint = null;
                                        // Resetting the list along with the connection point keeps
                                        // the two fields null or non-null together, which both
                                        // accessors rely on.
                                        this.m_aEventSinkHelpers = null;
                                    }
                                    return;
                                }
                                index++;
                            }
                            while (index < count);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same scheme, keyed on m_EditMappingParameterChangedDelegate.
        /// </summary>
        public event _IAutomapServerATLEvents_EditMappingParameterChangedEventHandler EditMappingParameterChanged
        {
            add
            {
                lock (this)
                {
                    int cookie;
                    _IAutomapServerATLEvents_SinkHelper helper;
                    if (this.m_ConnectionPoint == null)
                    {
                        // Init may throw; because the lock statement releases the lock on exit, a
                        // later add can try the lookup again.
                        this.Init();
                    }
                    helper = new _IAutomapServerATLEvents_SinkHelper();
                    this.m_ConnectionPoint.Advise(helper, out cookie);
                    helper.m_dwCookie = cookie;
                    helper.m_EditMappingParameterChangedDelegate = value;
                    this.m_aEventSinkHelpers.Add(helper);
                }
            }
            remove
            {
                lock (this)
                {
                    if (this.m_aEventSinkHelpers != null)
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        int index = 0;
                        if (index < count)
                        {
                            do
                            {
                                _IAutomapServerATLEvents_SinkHelper helper = (_IAutomapServerATLEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                                // The helper is chosen by delegate equality, not by its position
                                // or cookie.
                                if ((helper.m_EditMappingParameterChangedDelegate != null) && helper.m_EditMappingParameterChangedDelegate.Equals(value))
                                {
                                    this.m_aEventSinkHelpers.RemoveAt(index);
                                    this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                    if (count <= 1)
                                    {
                                        Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                        this.m_ConnectionPoint = null;
                                        this.m_aEventSinkHelpers = null;
                                    }
                                    return;
                                }
                                index++;
                            }
                            while (index < count);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same scheme, keyed on m_EditMappingParameterListChangedDelegate.
        /// </summary>
        public event _IAutomapServerATLEvents_EditMappingParameterListChangedEventHandler EditMappingParameterListChanged
        {
            add
            {
                lock (this)
                {
                    int cookie;
                    _IAutomapServerATLEvents_SinkHelper helper;
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    helper = new _IAutomapServerATLEvents_SinkHelper();
                    this.m_ConnectionPoint.Advise(helper, out cookie);
                    helper.m_dwCookie = cookie;
                    helper.m_EditMappingParameterListChangedDelegate = value;
                    this.m_aEventSinkHelpers.Add(helper);
                }
            }
            remove
            {
                lock (this)
                {
                    if (this.m_aEventSinkHelpers != null)
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        int index = 0;
                        if (index < count)
                        {
                            do
                            {
                                _IAutomapServerATLEvents_SinkHelper helper = (_IAutomapServerATLEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                                if ((helper.m_EditMappingParameterListChangedDelegate != null) && helper.m_EditMappingParameterListChangedDelegate.Equals(value))
                                {
                                    this.m_aEventSinkHelpers.RemoveAt(index);
                                    this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                    // Example: if this event's handler is the last helper listed,
                                    // count is 1 and removing it also closes the connection for
                                    // every other event.
                                    if (count <= 1)
                                    {
                                        Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                        this.m_ConnectionPoint = null;
                                        this.m_aEventSinkHelpers = null;
                                    }
                                    return;
                                }
                                index++;
                            }
                            while (index < count);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same scheme, keyed on m_EditMappingParameterSelectionChangedDelegate.
        /// </summary>
        public event _IAutomapServerATLEvents_EditMappingParameterSelectionChangedEventHandler EditMappingParameterSelectionChanged
        {
            add
            {
                lock (this)
                {
                    int cookie;
                    _IAutomapServerATLEvents_SinkHelper helper;
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    helper = new _IAutomapServerATLEvents_SinkHelper();
                    // A second handler on this event is advised as a separate sink instead of
                    // being combined into an existing delegate.
                    this.m_ConnectionPoint.Advise(helper, out cookie);
                    helper.m_dwCookie = cookie;
                    helper.m_EditMappingParameterSelectionChangedDelegate = value;
                    this.m_aEventSinkHelpers.Add(helper);
                }
            }
            remove
            {
                lock (this)
                {
                    if (this.m_aEventSinkHelpers != null)
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        int index = 0;
                        if (index < count)
                        {
                            do
                            {
                                _IAutomapServerATLEvents_SinkHelper helper = (_IAutomapServerATLEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                                if ((helper.m_EditMappingParameterSelectionChangedDelegate != null) && helper.m_EditMappingParameterSelectionChangedDelegate.Equals(value))
                                {
                                    this.m_aEventSinkHelpers.RemoveAt(index);
                                    this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                    if (count <= 1)
                                    {
                                        Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                        this.m_ConnectionPoint = null;
                                        this.m_aEventSinkHelpers = null;
                                    }
                                    return;
                                }
                                index++;
                            }
                            while (index < count);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same scheme, keyed on m_GlobalNotificationDelegate.
        /// </summary>
        public event _IAutomapServerATLEvents_GlobalNotificationEventHandler GlobalNotification
        {
            add
            {
                lock (this)
                {
                    int cookie;
                    _IAutomapServerATLEvents_SinkHelper helper;
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    helper = new _IAutomapServerATLEvents_SinkHelper();
                    this.m_ConnectionPoint.Advise(helper, out cookie);
                    helper.m_dwCookie = cookie;
                    helper.m_GlobalNotificationDelegate = value;
                    this.m_aEventSinkHelpers.Add(helper);
                }
            }
            remove
            {
                lock (this)
                {
                    if (this.m_aEventSinkHelpers != null)
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        int index = 0;
                        if (index < count)
                        {
                            do
                            {
                                _IAutomapServerATLEvents_SinkHelper helper = (_IAutomapServerATLEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                                if ((helper.m_GlobalNotificationDelegate != null) && helper.m_GlobalNotificationDelegate.Equals(value))
                                {
                                    // The cookie is read from the helper still held in a local
                                    // after RemoveAt, so dropping it from the list does not lose
                                    // the cookie.
                                    this.m_aEventSinkHelpers.RemoveAt(index);
                                    this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                    if (count <= 1)
                                    {
                                        Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                        this.m_ConnectionPoint = null;
                                        this.m_aEventSinkHelpers = null;
                                    }
                                    return;
                                }
                                index++;
                            }
                            while (index < count);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same scheme, keyed on m_PreferenceChangedDelegate.
        /// </summary>
        public event _IAutomapServerATLEvents_PreferenceChangedEventHandler PreferenceChanged
        {
            add
            {
                lock (this)
                {
                    int cookie;
                    _IAutomapServerATLEvents_SinkHelper helper;
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    helper = new _IAutomapServerATLEvents_SinkHelper();
                    this.m_ConnectionPoint.Advise(helper, out cookie);
                    helper.m_dwCookie = cookie;
                    // Assigning overwrites nothing shared, because each add uses a new helper.
                    helper.m_PreferenceChangedDelegate = value;
                    this.m_aEventSinkHelpers.Add(helper);
                }
            }
            remove
            {
                lock (this)
                {
                    if (this.m_aEventSinkHelpers != null)
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        int index = 0;
                        if (index < count)
                        {
                            do
                            {
                                _IAutomapServerATLEvents_SinkHelper helper = (_IAutomapServerATLEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                                if ((helper.m_PreferenceChangedDelegate != null) && helper.m_PreferenceChangedDelegate.Equals(value))
                                {
                                    this.m_aEventSinkHelpers.RemoveAt(index);
                                    this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                    if (count <= 1)
                                    {
                                        Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                        this.m_ConnectionPoint = null;
                                        this.m_aEventSinkHelpers = null;
                                    }
                                    return;
                                }
                                index++;
                            }
                            while (index < count);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same scheme, keyed on m_HUDSizeChangedDelegate.
        /// </summary>
        public event _IAutomapServerATLEvents_HUDSizeChangedEventHandler HUDSizeChanged
        {
            add
            {
                lock (this)
                {
                    int cookie;
                    _IAutomapServerATLEvents_SinkHelper helper;
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    helper = new _IAutomapServerATLEvents_SinkHelper();
                    this.m_ConnectionPoint.Advise(helper, out cookie);
                    helper.m_dwCookie = cookie;
                    helper.m_HUDSizeChangedDelegate = value;
                    this.m_aEventSinkHelpers.Add(helper);
                }
            }
            remove
            {
                lock (this)
                {
                    if (this.m_aEventSinkHelpers != null)
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        int index = 0;
                        if (index < count)
                        {
                            do
                            {
                                _IAutomapServerATLEvents_SinkHelper helper = (_IAutomapServerATLEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                                // The match must be Equals-equal to the delegate passed to add. A
                                // newly made delegate for the same static method, or for the same
                                // target and method, also matches.
                                if ((helper.m_HUDSizeChangedDelegate != null) && helper.m_HUDSizeChangedDelegate.Equals(value))
                                {
                                    this.m_aEventSinkHelpers.RemoveAt(index);
                                    this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                    if (count <= 1)
                                    {
                                        Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                        this.m_ConnectionPoint = null;
                                        this.m_aEventSinkHelpers = null;
                                    }
                                    return;
                                }
                                index++;
                            }
                            while (index < count);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same scheme, keyed on m_PageChangedDelegate.
        /// </summary>
        public event _IAutomapServerATLEvents_PageChangedEventHandler PageChanged
        {
            add
            {
                lock (this)
                {
                    int cookie;
                    _IAutomapServerATLEvents_SinkHelper helper;
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    helper = new _IAutomapServerATLEvents_SinkHelper();
                    this.m_ConnectionPoint.Advise(helper, out cookie);
                    helper.m_dwCookie = cookie;
                    helper.m_PageChangedDelegate = value;
                    // After this add the list length equals the number of handlers attached across
                    // all events.
                    this.m_aEventSinkHelpers.Add(helper);
                }
            }
            remove
            {
                lock (this)
                {
                    if (this.m_aEventSinkHelpers != null)
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        int index = 0;
                        if (index < count)
                        {
                            do
                            {
                                _IAutomapServerATLEvents_SinkHelper helper = (_IAutomapServerATLEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                                if ((helper.m_PageChangedDelegate != null) && helper.m_PageChangedDelegate.Equals(value))
                                {
                                    this.m_aEventSinkHelpers.RemoveAt(index);
                                    this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                    if (count <= 1)
                                    {
                                        // The release happens inside the lock, so no concurrent
                                        // add can use the connection point while it is being
                                        // dropped.
                                        Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                        this.m_ConnectionPoint = null;
                                        this.m_aEventSinkHelpers = null;
                                    }
                                    return;
                                }
                                index++;
                            }
                            while (index < count);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The cast throws InvalidCastException if TheObject does not support
        /// IConnectionPointContainer. No other COM call is made here; the lookup waits for the
        /// first add.
        /// </summary>
        public _IAutomapServerATLEvents_EventProvider(object TheObject)
        {
            this.m_ConnectionPointContainer = (IConnectionPointContainer) TheObject;
        }

        /// <summary>
        /// Unadvises every helper still listed and releases the connection point, as the last
        /// remove would, then tells the GC not to finalize this instance.
        /// </summary>
        public void Dispose()
        {
            lock (this)
            {
                // Null when no handler is attached, in which case only finalization is suppressed.
                if (this.m_ConnectionPoint != null)
                {
                    // Every remaining helper is unadvised by its own cookie, whichever event it
                    // was added for.
                    foreach (_IAutomapServerATLEvents_SinkHelper helper in this.m_aEventSinkHelpers)
                    {
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                    }
                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    this.m_ConnectionPoint = null;
                    // With both fields null, a later add would go through Init and connect again.
                    this.m_aEventSinkHelpers = null;
                }
            }
            // Called outside the lock and on every path, connected or not.
            GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// The outgoing interface has no methods, so a sink receives no calls.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden), Guid("F2A5316E-5353-4C7A-BB2B-5918310AB318")]
    public interface _IAutomapClientEnumeratorEvents
    {
    }

    /// <summary>
    /// ComEventInterface links this event interface to the source interface and to the provider
    /// class that implements its events. This interface declares no events.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden), ComVisible(false), ComEventInterface(typeof(_IAutomapClientEnumeratorEvents), typeof(_IAutomapClientEnumeratorEvents_EventProvider))]
    public interface _IAutomapClientEnumeratorEvents_Event
    {
    }

    /// <summary>
    /// Sink for the enumerator source interface. Since that interface has no members, the helper
    /// only carries a cookie.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden), ClassInterface(ClassInterfaceType.None)]
    public sealed class _IAutomapClientEnumeratorEvents_SinkHelper : _IAutomapClientEnumeratorEvents
    {
        /// <summary>
        /// Cookie returned by Advise; 0 until it is set.
        /// </summary>
        public int m_dwCookie = 0;

        /// <summary>
        /// Internal, so only this assembly can create these sinks.
        /// </summary>
        internal _IAutomapClientEnumeratorEvents_SinkHelper()
        {
        }
    }

    internal sealed partial class _IAutomapClientEnumeratorEvents_EventProvider : _IAutomapClientEnumeratorEvents_Event, IDisposable
    {
        /// <summary>
        /// The COM object the constructor was given; Init asks it for the connection point.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Created by Init; null before then.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Set by Init from FindConnectionPoint; null before then.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Same lookup as the server events provider's Init, using this interface's IID.
        /// </summary>
        private void Init()
        {
            IConnectionPoint ppCP = null;
            // Guid(byte[]) needs exactly 16 bytes, with the first three fields in little-endian
            // order.
            Guid gIID = new Guid(new byte[] { 
                110, 49, 0xa5, 0xf2, 0x53, 0x53, 0x7a, 0x4c, 0xbb, 0x2b, 0x59, 0x18, 0x31, 10, 0xb3, 0x18
             });
            this.m_ConnectionPointContainer.FindConnectionPoint(ref gIID, out ppCP);
            this.m_ConnectionPoint = ppCP;
            this.m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// The cast throws InvalidCastException if TheObject does not support
        /// IConnectionPointContainer.
        /// </summary>
        public _IAutomapClientEnumeratorEvents_EventProvider(object TheObject)
        {
            this.m_ConnectionPointContainer = (IConnectionPointContainer) TheObject;
        }

        /// <summary>
        /// Only tells the GC to skip finalizing this instance.
        /// </summary>
        public void Dispose()
        {
            GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// The outgoing interface has no methods, so a sink receives no calls.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden), Guid("F6B093D4-FB26-4EB6-9399-2A1320216F96")]
    public interface _IAutomapMappingEnumeratorEvents
    {
    }

    /// <summary>
    /// Links the mapping enumerator source interface to its provider class. Like the client
    /// enumerator interface, it declares no events.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden), ComVisible(false), ComEventInterface(typeof(_IAutomapMappingEnumeratorEvents), typeof(_IAutomapMappingEnumeratorEvents_EventProvider))]
    public interface _IAutomapMappingEnumeratorEvents_Event
    {
    }

    /// <summary>
    /// Sink for the mapping enumerator source interface; with no members to implement, it holds
    /// only the cookie.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden), ClassInterface(ClassInterfaceType.None)]
    public sealed class _IAutomapMappingEnumeratorEvents_SinkHelper : _IAutomapMappingEnumeratorEvents
    {
        /// <summary>
        /// Cookie returned by Advise; 0 until it is set.
        /// </summary>
        public int m_dwCookie = 0;

        /// <summary>
        /// Internal, so only this assembly can create these sinks.
        /// </summary>
        internal _IAutomapMappingEnumeratorEvents_SinkHelper()
        {
        }
    }

    internal sealed partial class _IAutomapMappingEnumeratorEvents_EventProvider : _IAutomapMappingEnumeratorEvents_Event, IDisposable
    {
        /// <summary>
        /// The COM object the constructor was given; Init asks it for the connection point.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        private ArrayList m_aEventSinkHelpers;
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Same lookup as the other providers' Init, using this interface's IID, and it leaves both
        /// fields non-null.
        /// </summary>
        private void Init()
        {
            IConnectionPoint ppCP = null;
            // The array must stay exactly 16 bytes, or the Guid constructor throws
            // ArgumentException.
            Guid gIID = new Guid(new byte[] { 
                0xd4, 0x93, 0xb0, 0xf6, 0x26, 0xfb, 0xb6, 0x4e, 0x93, 0x99, 0x2a, 0x13, 0x20, 0x21, 0x6f, 150
             });
            this.m_ConnectionPointContainer.FindConnectionPoint(ref gIID, out ppCP);
            this.m_ConnectionPoint = ppCP;
            this.m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Stores the container cast to IConnectionPointContainer; the cast fails if the object
        /// does not support it.
        /// </summary>
        public _IAutomapMappingEnumeratorEvents_EventProvider(object TheObject)
        {
            this.m_ConnectionPointContainer = (IConnectionPointContainer) TheObject;
        }

        /// <summary>
        /// Only suppresses finalization for this instance.
        /// </summary>
        public void Dispose()
        {
            GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// A ComImport class, so instances are created through COM by its Guid. ComSourceInterfaces
    /// names the source interface in a list ended by null characters. The class also implements
    /// _IAutomapClientATLEvents_Event to expose those events.
    /// </summary>
    [ComImport, ComSourceInterfaces("AutomapServerATLLib._IAutomapClientATLEvents\0\0"), Guid("935B7F4D-C635-4815-BE15-24A763D2DAF2"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None)]
    public class AutomapClientATLClass : IAutomapClientATL, AutomapClientATL, _IAutomapClientATLEvents_Event
    {
        /// <summary>
        /// InternalCall extern methods have no managed body; the runtime forwards the call to the
        /// COM object. With no parameters, this GetType hides Object.GetType, so only calls made
        /// through this class type reach the COM method.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetType();
        /// <summary>
        /// The BSTR result is marshaled into a managed string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetPath();
        /// <summary>
        /// Returns the COM string as-is; nothing here parses it into a Guid.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetGUID();
        /// <summary>
        /// Returns the COM int unchanged; the meaning of its values is defined by the COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        public virtual extern int IsConnected();
    }

    /// <summary>
    /// The CoClass attribute makes new AutomapClientATL() construct an AutomapClientATLClass.
    /// </summary>
    [ComImport, Guid("E21B8425-AD38-47CD-8309-DDA547BAD874"), CoClass(typeof(AutomapClientATLClass))]
    public interface AutomapClientATL : IAutomapClientATL, _IAutomapClientATLEvents_Event
    {
    }

    /// <summary>
    /// A ComImport class like AutomapClientATLClass, but it lists no source interface and therefore
    /// exposes no events.
    /// </summary>
    [ComImport, Guid("552CC436-205A-4962-874D-D578BDB4EEFD"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class AutomapDeviceATLClass : IAutomapDeviceATL, AutomapDeviceATL
    {
        /// <summary>
        /// Dispatch id 1 on this class; dispatch ids are numbered per interface, so it does not
        /// clash with GetType on the client class.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetName();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetImageName();
        /// <summary>
        /// The BSTR result is marshaled into a managed string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetTypeName();
        /// <summary>
        /// Returns the COM int unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        public virtual extern int HasDeviceSetup();
        /// <summary>
        /// A void COM call, so any failure comes back as a thrown exception rather than a return
        /// value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        public virtual extern void ShowSetup();
    }

    /// <summary>
    /// The CoClass attribute makes new AutomapDeviceATL() construct an AutomapDeviceATLClass.
    /// </summary>
    [ComImport, Guid("4CEC16F3-4ED6-4E81-B879-118166CFCC07"), CoClass(typeof(AutomapDeviceATLClass))]
    public interface AutomapDeviceATL : IAutomapDeviceATL
    {
    }
}
