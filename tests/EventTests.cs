/*
 * Checks that events raised through Server.Raise reach handlers subscribed through the
 * AutomapServerATL interface, and stop reaching them after the handler is removed or after
 * ReleaseProviders. Each handler appends one string to calls, and each assertion compares that
 * ordered list. xUnit constructs the class once per test, so every test starts with its own Server
 * and an empty calls list. The same add, remove and release rules are checked for the device
 * enumerator's ListChanged event and the plugin manager's wrap events, along with duplicate
 * subscriptions, removing a handler that was never added, and adding again after the last removal.
 */
using System.Collections.Generic;
using AutomapServerATLLib;
using ServerStandIn;
using Xunit;

public class EventTests
{
    /// <summary>
    /// Used both to raise events (Raise, ReleaseProviders) and, seen as AutomapServerATL, as the
    /// object the tests subscribe to.
    /// </summary>
    readonly Server standIn = new Server();
    /// <summary>
    /// Records handler invocations in arrival order, so assertions check both routing and ordering.
    /// </summary>
    readonly List<string> calls = new List<string>();

    /// <summary>
    /// Fires all twelve server events once, in a fixed order with fixed arguments. The tests'
    /// expected strings come from these arguments: PageChanged(2, 9) becomes "PageChanged 29"
    /// because the handler joins page and pages with no separator.
    /// </summary>
    void RaiseAll()
    {
        // Raise takes the event interface as its type argument and a callback that calls that
        // interface's methods; each call must arrive at the handler attached to the matching
        // AutomapServerATL event.
        standIn.Raise<_IAutomapServerATLEvents>(s =>
        {
            s.ShowEditMapping();
            s.HideEditMapping();
            s.GlobalNotification(1, "a", "b", "c");
            s.PreferenceChanged(2, 3);
            s.EditMappingParameterListChanged("list");
            s.EditMappingParameterSelectionChanged(4);
            s.ShowEditToolbar(1);
            s.PageChanged(2, 9);
            s.EditMappingParameterChanged(5, "Pan");
            s.ShowMainWindow(6);
            s.HUDSizeChanged(800, 600);
            s.ShowEditPanel(1, 2);
        });
    }

    [Fact]
    public void EveryServerEventArrivesUntilItsHandlerIsRemoved()
    {
        // Subscribing through the interface type exercises the event add and remove accessors
        // rather than any member of Server.
        AutomapServerATL server = standIn;
        // The handlers are held in locals so that the same delegate instances can be removed
        // later; a remove call only matches a delegate equal to the one that was added.
        _IAutomapServerATLEvents_ShowEditMappingEventHandler showEditMapping = () => calls.Add("ShowEditMapping");
        _IAutomapServerATLEvents_HideEditMappingEventHandler hideEditMapping = () => calls.Add("HideEditMapping");
        _IAutomapServerATLEvents_GlobalNotificationEventHandler globalNotification = (type, a, b, c) => calls.Add("GlobalNotification " + type + a + b + c);
        _IAutomapServerATLEvents_PreferenceChangedEventHandler preferenceChanged = (type, value) => calls.Add("PreferenceChanged " + type + value);
        _IAutomapServerATLEvents_EditMappingParameterListChangedEventHandler listChanged = list => calls.Add("EditMappingParameterListChanged " + list);
        _IAutomapServerATLEvents_EditMappingParameterSelectionChangedEventHandler selectionChanged = index => calls.Add("EditMappingParameterSelectionChanged " + index);
        _IAutomapServerATLEvents_ShowEditToolbarEventHandler showEditToolbar = show => calls.Add("ShowEditToolbar " + show);
        _IAutomapServerATLEvents_PageChangedEventHandler pageChanged = (page, pages) => calls.Add("PageChanged " + page + pages);
        _IAutomapServerATLEvents_EditMappingParameterChangedEventHandler parameterChanged = (index, name) => calls.Add("EditMappingParameterChanged " + index + name);
        _IAutomapServerATLEvents_ShowMainWindowEventHandler showMainWindow = tab => calls.Add("ShowMainWindow " + tab);
        _IAutomapServerATLEvents_HUDSizeChangedEventHandler hudSizeChanged = (width, height) => calls.Add("HUDSizeChanged " + width + "x" + height);
        _IAutomapServerATLEvents_ShowEditPanelEventHandler showEditPanel = (show, tab) => calls.Add("ShowEditPanel " + show + tab);
        server.ShowEditMapping += showEditMapping;
        server.HideEditMapping += hideEditMapping;
        server.GlobalNotification += globalNotification;
        server.PreferenceChanged += preferenceChanged;
        server.EditMappingParameterListChanged += listChanged;
        server.EditMappingParameterSelectionChanged += selectionChanged;
        server.ShowEditToolbar += showEditToolbar;
        server.PageChanged += pageChanged;
        server.EditMappingParameterChanged += parameterChanged;
        server.ShowMainWindow += showMainWindow;
        server.HUDSizeChanged += hudSizeChanged;
        server.ShowEditPanel += showEditPanel;
        RaiseAll();
        // Because the expected order mirrors RaiseAll, exactly one string per event shows that
        // each event reached its own handler and no other.
        Assert.Equal(new[] { "ShowEditMapping", "HideEditMapping", "GlobalNotification 1abc", "PreferenceChanged 23", "EditMappingParameterListChanged list",
            "EditMappingParameterSelectionChanged 4", "ShowEditToolbar 1", "PageChanged 29", "EditMappingParameterChanged 5Pan", "ShowMainWindow 6",
            "HUDSizeChanged 800x600", "ShowEditPanel 12" }, calls);

        // ShowEditPanel is left attached so the next round shows that removing the other eleven
        // handlers did not detach it.
        server.ShowEditMapping -= showEditMapping;
        server.HideEditMapping -= hideEditMapping;
        server.GlobalNotification -= globalNotification;
        server.PreferenceChanged -= preferenceChanged;
        server.EditMappingParameterListChanged -= listChanged;
        server.EditMappingParameterSelectionChanged -= selectionChanged;
        server.ShowEditToolbar -= showEditToolbar;
        server.PageChanged -= pageChanged;
        server.EditMappingParameterChanged -= parameterChanged;
        server.ShowMainWindow -= showMainWindow;
        server.HUDSizeChanged -= hudSizeChanged;
        calls.Clear();
        RaiseAll();
        Assert.Equal(new[] { "ShowEditPanel 12" }, calls);
        // calls still holds the single "ShowEditPanel 12" from the previous round, so
        // Assert.Single proves the third RaiseAll added nothing.
        server.ShowEditPanel -= showEditPanel;
        RaiseAll();
        Assert.Single(calls);

        // Two handlers are attached again before ReleaseProviders; the count staying at one shows
        // that after release, raised events no longer reach handlers added earlier.
        server.PageChanged += pageChanged;
        server.ShowEditPanel += showEditPanel;
        standIn.ReleaseProviders();
        RaiseAll();
        Assert.Single(calls);
    }

    [Fact]
    public void EnumeratorListChangedArrivesUntilRemoved()
    {
        AutomapServerATL server = standIn;
        // The cast to the AutomapEnumerator class exposes add_ListChanged, remove_ListChanged and
        // SetListChanged, which the test uses to trigger the event.
        var devices = (AutomapEnumerator)server.GetDeviceEnumerator();
        _IAutomapEnumeratorEvents_ListChangedEventHandler changed = () => calls.Add("ListChanged");
        devices.add_ListChanged(changed);
        // The first trigger must record one entry; the second, after removal, must record none.
        devices.SetListChanged();
        devices.remove_ListChanged(changed);
        devices.SetListChanged();
        Assert.Equal(new[] { "ListChanged" }, calls);

        devices.add_ListChanged(changed);
        ((Enumerator)devices).ReleaseProviders();
        devices.SetListChanged();
        Assert.Single(calls);
    }

    [Fact]
    public void HandlerAddedTwiceIsCalledTwiceAndOneRemoveLeavesOne()
    {
        AutomapServerATL server = standIn;
        // The handler records only the page, so two "page 1" entries mean one delegate was invoked
        // once per subscription.
        _IAutomapServerATLEvents_PageChangedEventHandler handler = (page, pages) => calls.Add("page " + page);
        server.PageChanged += handler;
        server.PageChanged += handler;
        standIn.Raise<_IAutomapServerATLEvents>(s => s.PageChanged(1, 2));
        // One removal drops only one of the two identical subscriptions, so PageChanged(2, 2)
        // still arrives once.
        server.PageChanged -= handler;
        standIn.Raise<_IAutomapServerATLEvents>(s => s.PageChanged(2, 2));
        Assert.Equal(new[] { "page 1", "page 1", "page 2" }, calls);
    }

    [Fact]
    public void RemovingAHandlerThatWasNeverAddedChangesNothing()
    {
        AutomapServerATL server = standIn;
        // Each lambda here is a new delegate instance that was never added, so these removals
        // match nothing; the test expects no exception and no effect on the handler added in
        // between, including for HUDSizeChanged, which has no subscribers at all.
        server.PageChanged -= (page, pages) => calls.Add("never");
        server.PageChanged += (page, pages) => calls.Add("page " + page);
        server.HUDSizeChanged -= (width, height) => calls.Add("never");
        standIn.Raise<_IAutomapServerATLEvents>(s => s.PageChanged(1, 2));
        Assert.Equal(new[] { "page 1" }, calls);
    }

    [Fact]
    public void AddWorksAgainAfterTheLastRemoveReleasedTheConnectionPoint()
    {
        AutomapServerATL server = standIn;
        _IAutomapServerATLEvents_ShowMainWindowEventHandler first = tab => calls.Add("first " + tab);
        // Removing the only handler leaves the event with no subscribers; the next add must still
        // connect, so "second 3" arrives and "first" does not.
        server.ShowMainWindow += first;
        server.ShowMainWindow -= first;
        server.ShowMainWindow += tab => calls.Add("second " + tab);
        standIn.Raise<_IAutomapServerATLEvents>(s => s.ShowMainWindow(3));
        Assert.Equal(new[] { "second 3" }, calls);
    }

    [Fact]
    public void RemovingProgressLeavesCompletionOfTheSameManagerWorking()
    {
        // standIn is cast to AutomapServerATL to call GetPluginManager, and the result is cast to
        // PluginManagerATL to reach its add_ and remove_ accessors.
        var manager = (PluginManagerATL)((AutomapServerATL)standIn).GetPluginManager();
        _IPluginManagerATLEvents_PluginWrapProgressEventHandler progress = (position, name) => calls.Add("progress");
        manager.add_PluginWrapProgress(progress);
        manager.add_PluginWrapCompleted(status => calls.Add("completed " + status));
        manager.remove_PluginWrapProgress(progress);
        // This lambda is not the instance added above, so the completion handler stays attached.
        manager.remove_PluginWrapCompleted(status => calls.Add("never"));
        // With no wrap started, CancelWrapPlugins is expected to raise only PluginWrapCompleted
        // with status 1, and no progress event because that handler was removed.
        manager.CancelWrapPlugins();
        Assert.Equal(new[] { "completed 1" }, calls);
    }
}
