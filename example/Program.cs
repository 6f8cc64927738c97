// A short client of the library. It runs the jobs against the stand-in server, which it hands
// in where a Windows client would write new AutomapServerATL(), and prints each result and
// every event that arrives.
using System;
using System.Collections.Generic;
using AutomapServerATLLib;

class Program
{
    /// <summary>
    /// Needs the data file path as args[0]; handlers are added before the calls that raise events,
    /// since a raise with no sink advised prints nothing.
    /// </summary>
    static void Main(string[] args)
    {
        var standIn = new ServerStandIn.Server();
        // standIn keeps the concrete type for its Calls list and Raise method; the rest goes
        // through the interface type, as it would against the real server.
        AutomapServerATL server = standIn;
        Console.WriteLine("CreateServer(no-such-file.txt) = " + server.CreateServer("no-such-file.txt"));
        Console.WriteLine("CreateServer(" + args[0] + ") = " + server.CreateServer(args[0]));

        // Each handler sits in a local so the same delegate can be passed to the matching removal
        // further down; removal matches by delegate equality.
        _IAutomapServerATLEvents_ShowEditMappingEventHandler showEditMapping = () => Console.WriteLine("event ShowEditMapping");
        _IAutomapServerATLEvents_HideEditMappingEventHandler hideEditMapping = () => Console.WriteLine("event HideEditMapping");
        _IAutomapServerATLEvents_GlobalNotificationEventHandler globalNotification = (type, label1, label2, label3) => Console.WriteLine("event GlobalNotification " + type + " " + label1 + " / " + label2 + " / " + label3);
        _IAutomapServerATLEvents_PreferenceChangedEventHandler preferenceChanged = (type, value) => Console.WriteLine("event PreferenceChanged " + (PreferenceType)type + " = " + value);
        _IAutomapServerATLEvents_EditMappingParameterListChangedEventHandler parameterListChanged = list => Console.WriteLine("event EditMappingParameterListChanged " + Strings(list));
        _IAutomapServerATLEvents_EditMappingParameterSelectionChangedEventHandler parameterSelectionChanged = index => Console.WriteLine("event EditMappingParameterSelectionChanged " + index);
        _IAutomapServerATLEvents_ShowEditToolbarEventHandler showEditToolbar = show => Console.WriteLine("event ShowEditToolbar " + show);
        _IAutomapServerATLEvents_PageChangedEventHandler pageChanged = (page, pages) => Console.WriteLine("event PageChanged " + page + " of " + pages);
        _IAutomapServerATLEvents_EditMappingParameterChangedEventHandler parameterChanged = (index, name) => Console.WriteLine("event EditMappingParameterChanged " + index + " " + name);
        _IAutomapServerATLEvents_ShowMainWindowEventHandler showMainWindow = tab => Console.WriteLine("event ShowMainWindow tab " + tab);
        _IAutomapServerATLEvents_HUDSizeChangedEventHandler hudSizeChanged = (width, height) => Console.WriteLine("event HUDSizeChanged " + width + "x" + height);
        _IAutomapServerATLEvents_ShowEditPanelEventHandler showEditPanel = (show, tab) => Console.WriteLine("event ShowEditPanel " + show + " tab " + tab);
        server.ShowEditMapping += showEditMapping;
        server.HideEditMapping += hideEditMapping;
        server.GlobalNotification += globalNotification;
        server.PreferenceChanged += preferenceChanged;
        server.EditMappingParameterListChanged += parameterListChanged;
        server.EditMappingParameterSelectionChanged += parameterSelectionChanged;
        server.ShowEditToolbar += showEditToolbar;
        server.PageChanged += pageChanged;
        server.EditMappingParameterChanged += parameterChanged;
        server.ShowMainWindow += showMainWindow;
        server.HUDSizeChanged += hudSizeChanged;
        server.ShowEditPanel += showEditPanel;

        // The plugin manager's events are reached through add_ and remove_ methods of
        // PluginManagerATL, hence this cast.
        var manager = (PluginManagerATL)server.GetPluginManager();
        _IPluginManagerATLEvents_PluginWrapProgressEventHandler wrapProgress = (position, name) => Console.WriteLine("event PluginWrapProgress " + position + " " + name);
        _IPluginManagerATLEvents_PluginWrapCompletedEventHandler wrapCompleted = status => Console.WriteLine("event PluginWrapCompleted " + (PluginWrapStatus)status);
        manager.add_PluginWrapProgress(wrapProgress);
        manager.add_PluginWrapCompleted(wrapCompleted);

        // AutomapEnumerator carries add_ListChanged and remove_ListChanged; clients and mappings
        // below only count and fetch, so IAutomapEnumerator is enough for them.
        var devices = (AutomapEnumerator)server.GetDeviceEnumerator();
        _IAutomapEnumeratorEvents_ListChangedEventHandler devicesChanged = () => Console.WriteLine("event ListChanged (devices)");
        devices.add_ListChanged(devicesChanged);

        Console.WriteLine("version: " + server.GetVersionString());
        Console.WriteLine("copyright: " + server.GetCopyrightString());

        for (int i = 0; i < devices.GetCount(); i++)
        {
            var device = (IAutomapDeviceATL)devices.GetItem(i);
            Console.WriteLine("device: " + device.GetName() + ", " + device.GetImageName() + ", " + device.GetTypeName() + ", setup " + device.HasDeviceSetup());
            if (device.HasDeviceSetup() != 0)
                device.ShowSetup();
        }
        devices.SetListChanged();

        var clients = (IAutomapEnumerator)server.GetClientEnumerator();
        for (int i = 0; i < clients.GetCount(); i++)
        {
            var client = (IAutomapClientATL)clients.GetItem(i);
            // Because client is typed as the interface, GetType here is the interface's
            // string-returning method, not object.GetType.
            Console.WriteLine("client: " + client.GetType() + ", " + client.GetPath() + ", " + client.GetGUID() + ", connected " + client.IsConnected());
        }

        var mappings = (IAutomapEnumerator)server.GetMappingEnumerator();
        for (int i = 0; i < mappings.GetCount(); i++)
        {
            var mapping = (IAutomapMapping)mappings.GetItem(i);
            Console.WriteLine("mapping: " + mapping.GetClientName() + ", " + mapping.GetMfrName() + ", " + mapping.GetTypeName() + ", instance " + mapping.GetServerInstanceID()
                + ", preset " + mapping.GetCurrentPresetName() + ", " + mapping.GetInstanceName() + ", " + mapping.GetNumParameters() + " parameters, supported by "
                + ((IAutomapDeviceATL)devices.GetItem(0)).GetName() + ": " + server.DeviceSupportsClientType(devices.GetItem(0), mapping));
        }
        server.EditMapping(mappings.GetItem(0), 0);
        Console.WriteLine("edit parameters: " + Strings(server.GetEditParamEnumerator()));
        Console.WriteLine("edit types: " + Strings(server.GetEditTypes()));

        foreach (PluginType type in Enum.GetValues(typeof(PluginType)))
        {
            var plugins = (IAutomapEnumerator)server.GetPluginEnumerator((int)type);
            for (int i = 0; i < plugins.GetCount(); i++)
            {
                var plugin = (IAutomapPluginATL)plugins.GetItem(i);
                // Flips the flag: 0 becomes 1 and any other value becomes 0, so "enabled now"
                // prints the flipped value.
                plugin.SetEnabled(plugin.Enabled() == 0 ? 1 : 0);
                Console.WriteLine("plugin " + type + " " + plugin.GetIndex() + ": " + plugin.GetName() + ", " + plugin.GetPath() + ", SDK " + plugin.IsSDKSupported()
                    + ", type " + (PluginType)plugin.GetType() + ", enabled now " + plugin.Enabled());
            }
        }

        // The manager starts with no paths; after adding two and removing one, the loop prints
        // only "/plugins".
        manager.AddVSTPath("/plugins");
        manager.AddVSTPath("/old-plugins");
        manager.RemoveVSTPath("/old-plugins");
        for (int i = 0; i < manager.GetNumVSTPaths(); i++)
            Console.WriteLine("VST path: " + manager.GetVSTPath(i));
        manager.StartWrapPlugins((int)PluginType.PluginTypeVST);
        manager.CancelWrapPlugins();
        // This raises ListChanged on the VST plugin list, which no handler here listens to, so
        // nothing prints.
        manager.RefreshPlugins((int)PluginType.PluginTypeVST);
        manager.UnwrapPlugins((int)PluginType.PluginTypeVST3);
        Console.WriteLine("plugins: VST " + manager.GetNumPlugins((int)PluginType.PluginTypeVST) + ", VST3 " + manager.GetNumPlugins((int)PluginType.PluginTypeVST3));

        // Raises PreferenceChanged with the int value 5; the read below returns 5 and "5 s", while
        // a preference never set reads as 0 with null text.
        server.SetPreference((int)PreferenceType.PreferenceTypeNotificationTimeout, 5, "5 s");
        string text;
        int timeout = server.GetPreference((int)PreferenceType.PreferenceTypeNotificationTimeout, out text);
        Console.WriteLine("preference NotificationTimeout: " + timeout + ", " + text);
        server.SetMIDIChannelEnable(10, 1);
        Console.WriteLine("MIDI channel 10 enabled: " + server.GetMIDIChannelEnable(10) + ", channel 11: " + server.GetMIDIChannelEnable(11));

        for (int isOut = 0; isOut <= 1; isOut++)
        {
            var ports = (IAutomapMIDIPortEnumerator)server.GetMIDIPortEnumerator(isOut);
            for (int i = 0; i < ports.GetCount(); i++)
                Console.WriteLine((isOut == 0 ? "in" : "out") + " port: " + ports.GetPortName(i) + ", id " + ports.GetPortId(i));
            Console.WriteLine((isOut == 0 ? "in" : "out") + " selection: " + ports.GetSelection());
            ports.SetSelection(ports.GetPortId(ports.GetCount() - 1));
            Console.WriteLine((isOut == 0 ? "in" : "out") + " selection now: " + ports.GetSelection());
        }

        server.SetMappingWindowHost(0x1234);
        server.ShowMappingWindow(1);
        server.SetKeystroke(65, 'a', 0, 30);
        server.InvokeCommand(7);
        server.SetFrontProcessInfo("Mixer");
        server.InstallLiveMidiClientMappings();
        foreach (string call in standIn.Calls)
            Console.WriteLine("server got: " + call);

        // Raise calls the method on every sink advised for the server's event interface, that is
        // the library's sink helpers, which call the handlers added above; this one prints "event
        // HUDSizeChanged 640x200".
        standIn.Raise<_IAutomapServerATLEvents>(s => s.HUDSizeChanged(640, 200));
        standIn.Raise<_IAutomapServerATLEvents>(s => s.PageChanged(2, 4));
        standIn.Raise<_IAutomapServerATLEvents>(s => s.ShowEditPanel(1, 2));
        standIn.Raise<_IAutomapServerATLEvents>(s => s.ShowEditToolbar(1));
        standIn.Raise<_IAutomapServerATLEvents>(s => s.EditMappingParameterSelectionChanged(1));
        standIn.Raise<_IAutomapServerATLEvents>(s => s.EditMappingParameterChanged(1, "Pan"));
        standIn.Raise<_IAutomapServerATLEvents>(s => s.ShowMainWindow(3));
        standIn.Raise<_IAutomapServerATLEvents>(s => s.GlobalNotification(1, "Mixer", "Volume", "-6 dB"));
        standIn.Raise<_IAutomapServerATLEvents>(s => s.HideEditMapping());

        // This new lambda equals none of the added delegates, so it removes nothing and
        // pageChanged stays subscribed until its own removal below.
        server.PageChanged -= (page, pages) => Console.WriteLine("never added");
        // Passing the same instances that were added lets the provider find each sink and unadvise
        // it from the connection point.
        server.ShowEditMapping -= showEditMapping;
        server.HideEditMapping -= hideEditMapping;
        server.GlobalNotification -= globalNotification;
        server.PreferenceChanged -= preferenceChanged;
        server.EditMappingParameterListChanged -= parameterListChanged;
        server.EditMappingParameterSelectionChanged -= parameterSelectionChanged;
        server.ShowEditToolbar -= showEditToolbar;
        server.PageChanged -= pageChanged;
        server.EditMappingParameterChanged -= parameterChanged;
        server.ShowMainWindow -= showMainWindow;
        server.HUDSizeChanged -= hudSizeChanged;
        server.ShowEditPanel -= showEditPanel;
        manager.remove_PluginWrapProgress(wrapProgress);
        manager.remove_PluginWrapCompleted(wrapCompleted);
        devices.remove_ListChanged(devicesChanged);
        // With every handler removed, no sink is left on the connection point, so this raise
        // prints nothing.
        standIn.Raise<_IAutomapServerATLEvents>(s => s.PageChanged(3, 4));
        server.StopServer();
        Console.WriteLine("stopped: " + devices.GetCount() + " devices left");
    }

    /// <summary>
    /// Takes the enumerator as object, casts it to IAutomapStringEnumerator and joins its strings
    /// with ", "; an empty list gives an empty string.
    /// </summary>
    static string Strings(object enumerator)
    {
        var strings = (IAutomapStringEnumerator)enumerator;
        var result = new List<string>();
        for (int i = 0; i < strings.GetCount(); i++)
            result.Add(strings.GetString(i));
        return string.Join(", ", result);
    }
}
