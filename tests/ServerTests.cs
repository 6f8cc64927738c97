/*
 * Drives Server through AutomapServerATL and the enumerator, device, client, mapping, plugin and
 * MIDI port interfaces it hands out, checking returned values, raised events and, for some calls,
 * the names and arguments logged in standIn.Calls. The constructor starts the server from
 * server.txt in the test output directory before each test, and each test then reads the values
 * that the started server reports. Most getters return int flags (0 or 1) and plain object, so
 * results are cast to the expected interface before use.
 */
using System;
using System.Collections.Generic;
using System.IO;
using AutomapServerATLLib;
using ServerStandIn;
using Xunit;

public class ServerTests
{
    /// <summary>
    /// Kept as the concrete type so tests can read its Calls log.
    /// </summary>
    readonly Server standIn = new Server();
    /// <summary>
    /// The same object as standIn, seen through the interface under test.
    /// </summary>
    readonly AutomapServerATL server;

    public ServerTests()
    {
        server = standIn;
        // StartReadAndStop shows that a missing file gives a nonzero result and a null version, so
        // every other test relies on this call succeeding.
        server.CreateServer(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "server.txt"));
    }

    [Fact]
    public void StartReadAndStop()
    {
        // A separate Server, so the failed start does not touch the shared one.
        AutomapServerATL other = new Server();
        Assert.NotEqual(0, other.CreateServer(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "missing.txt")));
        Assert.Null(other.GetVersionString());
        Assert.Equal("2.1.0", server.GetVersionString());
        Assert.Equal("(c) Test Makers", server.GetCopyrightString());
        // After StopServer the device list is empty and the version is null again.
        server.StopServer();
        Assert.Equal(0, ((IAutomapEnumerator)server.GetDeviceEnumerator()).GetCount());
        Assert.Null(server.GetVersionString());
    }

    [Fact]
    public void ListDevicesAndOpenSetup()
    {
        var devices = (IAutomapEnumerator)server.GetDeviceEnumerator();
        Assert.Equal(2, devices.GetCount());
        // GetItem returns object, so each item is cast to the interface for its kind.
        var device = (IAutomapDeviceATL)devices.GetItem(0);
        Assert.Equal(new[] { "Desk Controller", "desk.png", "Desk" }, new[] { device.GetName(), device.GetImageName(), device.GetTypeName() });
        Assert.Equal(1, device.HasDeviceSetup());
        device.ShowSetup();
        // Calls holds only "ShowSetup", so the getters called before it are not logged.
        Assert.Equal(new[] { "ShowSetup" }, standIn.Calls);
    }

    [Fact]
    public void ListClients()
    {
        var clients = (IAutomapEnumerator)server.GetClientEnumerator();
        Assert.Equal(2, clients.GetCount());
        var client = (IAutomapClientATL)clients.GetItem(1);
        Assert.Equal("Synth", client.GetType());
        Assert.Equal("/apps/synth", client.GetPath());
        Assert.Equal("{66666666-7777-8888-9999-000000000000}", client.GetGUID());
        Assert.Equal(0, client.IsConnected());
    }

    [Fact]
    public void ListAndEditMappings()
    {
        var mappings = (IAutomapEnumerator)server.GetMappingEnumerator();
        var mixer = (IAutomapMapping)mappings.GetItem(0);
        var drums = (IAutomapMapping)mappings.GetItem(1);
        // Object arrays compare element by element with boxed values, so 7 and 3 match only if the
        // getters return int.
        Assert.Equal(new object[] { "Mixer", "Test Makers", "Mixer", 7, "Default", "Mixer 1", 3 },
            new object[] { mixer.GetClientName(), mixer.GetMfrName(), mixer.GetTypeName(), mixer.GetServerInstanceID(), mixer.GetCurrentPresetName(), mixer.GetInstanceName(), mixer.GetNumParameters() });
        Assert.Equal(0, drums.GetNumParameters());
        object desk = ((IAutomapEnumerator)server.GetDeviceEnumerator()).GetItem(0);
        Assert.Equal(1, server.DeviceSupportsClientType(desk, mixer));
        Assert.Equal(0, server.DeviceSupportsClientType(desk, drums));
        // The edit parameter list stays empty until EditMapping is called.
        Assert.Equal(0, ((IAutomapStringEnumerator)server.GetEditParamEnumerator()).GetCount());

        var events = new List<string>();
        server.ShowEditMapping += () => events.Add("show");
        server.EditMappingParameterListChanged += list => events.Add("list " + Strings(list));
        // EditMapping must raise ShowEditMapping before EditMappingParameterListChanged, and the
        // list argument is a string enumerator that Strings can read.
        server.EditMapping(mixer, 0);
        Assert.Equal(new[] { "show", "list Volume,Pan,Send" }, events);
        Assert.Equal("Volume,Pan,Send", Strings(server.GetEditParamEnumerator()));
        Assert.Equal("Knob,Button", Strings(server.GetEditTypes()));
    }

    /// <summary>
    /// Reads every string by index through GetCount and GetString and joins them with commas; an
    /// empty enumerator gives "".
    /// </summary>
    static string Strings(object enumerator)
    {
        var strings = (IAutomapStringEnumerator)enumerator;
        var result = new List<string>();
        for (int i = 0; i < strings.GetCount(); i++)
            result.Add(strings.GetString(i));
        return string.Join(",", result);
    }

    [Fact]
    public void ListPluginsAndEnableOne()
    {
        // The API takes the plugin type as int, so each PluginType value is cast.
        var vst = (IAutomapEnumerator)server.GetPluginEnumerator((int)PluginType.PluginTypeVST);
        Assert.Equal(2, vst.GetCount());
        Assert.Equal(1, ((IAutomapEnumerator)server.GetPluginEnumerator((int)PluginType.PluginTypeVST3)).GetCount());
        Assert.Equal(0, ((IAutomapEnumerator)server.GetPluginEnumerator((int)PluginType.PluginTypeRTAS)).GetCount());
        var reverb = (IAutomapPluginATL)vst.GetItem(1);
        Assert.Equal(new object[] { "Reverb", "/plugins/reverb.dll", 0, 1, (int)PluginType.PluginTypeVST, 1 },
            new object[] { reverb.GetName(), reverb.GetPath(), reverb.Enabled(), reverb.IsSDKSupported(), reverb.GetType(), reverb.GetIndex() });
        reverb.SetEnabled(1);
        // Fetching the item again shows that SetEnabled changed the state held by the enumerator,
        // not just the returned object.
        Assert.Equal(1, ((IAutomapPluginATL)vst.GetItem(1)).Enabled());
    }

    [Fact]
    public void PluginManagerWrapsCancelsRefreshesAndUnwraps()
    {
        var manager = (PluginManagerATL)server.GetPluginManager();
        manager.AddVSTPath("/plugins");
        manager.AddVSTPath("/more");
        // Removing "/plugins" leaves "/more" shifted to index 0.
        manager.RemoveVSTPath("/plugins");
        Assert.Equal(1, manager.GetNumVSTPaths());
        Assert.Equal("/more", manager.GetVSTPath(0));

        var events = new List<string>();
        manager.add_PluginWrapProgress((position, name) => events.Add(position + " " + name));
        manager.add_PluginWrapCompleted(status => events.Add(((PluginWrapStatus)status).ToString()));
        // Wrapping reports each VST plugin as position and name, then Completed; CancelWrapPlugins
        // is still expected to add Cancelled afterwards.
        manager.StartWrapPlugins((int)PluginType.PluginTypeVST);
        manager.CancelWrapPlugins();
        Assert.Equal(new[] { "0 Echo", "1 Reverb", "PluginWrapStatusCompleted", "PluginWrapStatusCancelled" }, events);
        ((PluginManager)manager).ReleaseProviders();
        manager.StartWrapPlugins((int)PluginType.PluginTypeVST);
        Assert.Equal(4, events.Count);

        var vst = (AutomapEnumerator)server.GetPluginEnumerator((int)PluginType.PluginTypeVST);
        int changes = 0;
        // Counts ListChanged on a VST enumerator obtained before the refresh.
        vst.add_ListChanged(() => changes++);
        manager.RefreshPlugins((int)PluginType.PluginTypeVST);
        Assert.Equal(2, manager.GetNumPlugins((int)PluginType.PluginTypeVST));
        manager.UnwrapPlugins((int)PluginType.PluginTypeVST);
        // RefreshPlugins and UnwrapPlugins each raise ListChanged once, giving 2; unwrapping
        // empties the VST list while leaving the single VST3 plugin.
        Assert.Equal(2, changes);
        Assert.Equal(0, manager.GetNumPlugins((int)PluginType.PluginTypeVST));
        Assert.Equal(1, manager.GetNumPlugins((int)PluginType.PluginTypeVST3));
    }

    [Fact]
    public void PreferencesAndChannelEnables()
    {
        var changes = new List<string>();
        // The int type is cast back to PreferenceType, so the enum member name appears in the
        // recorded string.
        server.PreferenceChanged += (type, value) => changes.Add((PreferenceType)type + "=" + value);
        string text;
        // An unset preference returns 0, with null text through the out parameter.
        Assert.Equal(0, server.GetPreference((int)PreferenceType.PreferenceTypePickup, out text));
        Assert.Null(text);
        server.SetPreference((int)PreferenceType.PreferenceTypePickup, 4, "four");
        Assert.Equal(4, server.GetPreference((int)PreferenceType.PreferenceTypePickup, out text));
        Assert.Equal("four", text);
        // Only SetPreference raised PreferenceChanged; the GetPreference calls did not.
        Assert.Equal(new[] { "PreferenceTypePickup=4" }, changes);

        Assert.Equal(0, server.GetMIDIChannelEnable(3));
        // Enables are per channel: setting channel 3 leaves channel 4 at 0.
        server.SetMIDIChannelEnable(3, 1);
        Assert.Equal(1, server.GetMIDIChannelEnable(3));
        Assert.Equal(0, server.GetMIDIChannelEnable(4));
    }

    [Fact]
    public void MidiPortsAndSelection()
    {
        var inPorts = (IAutomapMIDIPortEnumerator)server.GetMIDIPortEnumerator(0);
        var outPorts = (IAutomapMIDIPortEnumerator)server.GetMIDIPortEnumerator(1);
        Assert.Equal(2, inPorts.GetCount());
        Assert.Equal("Pads In", inPorts.GetPortName(1));
        Assert.Equal(5, inPorts.GetPortId(1));
        Assert.Equal("Lights Out", outPorts.GetPortName(0));
        // -1 means no port is selected.
        Assert.Equal(-1, inPorts.GetSelection());
        // SetSelection takes a port id (5), not a list index (1). A freshly fetched enumerator
        // reports 5, so the selection is kept by the server, and the other port list is
        // unaffected.
        inPorts.SetSelection(inPorts.GetPortId(1));
        Assert.Equal(5, ((IAutomapMIDIPortEnumerator)server.GetMIDIPortEnumerator(0)).GetSelection());
        Assert.Equal(-1, outPorts.GetSelection());
    }

    [Fact]
    public void WindowsKeystrokesAndCommands()
    {
        // These calls are checked only through the Calls log, which records each call as its name
        // followed by its arguments separated by spaces, in call order.
        server.SetMappingWindowHost(1234L);
        server.ShowMappingWindow(1);
        server.SetKeystroke(65, 97, 2, 30);
        server.InvokeCommand(12);
        server.SetFrontProcessInfo("Mixer");
        server.InstallLiveMidiClientMappings();
        Assert.Equal(new[] { "SetMappingWindowHost 1234", "ShowMappingWindow 1", "SetKeystroke 65 97 2 30", "InvokeCommand 12", "SetFrontProcessInfo Mixer", "InstallLiveMidiClientMappings" }, standIn.Calls);
    }
}
