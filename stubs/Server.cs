// Stand-in for the COM server, which is not on this machine: the server object and its plugin
// manager. It loads its devices, clients, mappings, plugins, ports and edit types from a text
// file, one item a line (kind|field|...), and raises the server's events through the library's
// providers. What acts on windows or hardware is only written down in Calls.
using System;
using System.Collections.Generic;
using System.IO;
using AutomapServerATLLib;

namespace ServerStandIn
{
    public class Server : ConnectionPointContainer, AutomapServerATL
    {
        public readonly List<string> Calls = new List<string>();

        readonly Dictionary<PluginType, Enumerator> plugins = new Dictionary<PluginType, Enumerator>();
        readonly Enumerator devices = new Enumerator(), clients = new Enumerator(), mappings = new Enumerator();
        readonly MIDIPortEnumerator inPorts = new MIDIPortEnumerator(), outPorts = new MIDIPortEnumerator();
        readonly List<string> editTypes = new List<string>();
        readonly Dictionary<int, KeyValuePair<int, string>> preferences = new Dictionary<int, KeyValuePair<int, string>>();
        readonly Dictionary<int, int> channelEnables = new Dictionary<int, int>();
        readonly PluginManager pluginManager;
        string version, copyright;
        Mapping editedMapping;

        public Server()
        {
            foreach (PluginType type in Enum.GetValues(typeof(PluginType)))
                plugins[type] = new Enumerator();
            pluginManager = new PluginManager(plugins);
        }

        public int CreateServer(string bstrAutomapFilePath)
        {
            if (!File.Exists(bstrAutomapFilePath))
                return 1;
            foreach (string line in File.ReadAllLines(bstrAutomapFilePath))
            {
                if (line.Trim() == "" || line.StartsWith("#"))
                    continue;
                string[] f = line.Split('|');
                switch (f[0])
                {
                    case "version": version = f[1]; break;
                    case "copyright": copyright = f[1]; break;
                    case "device": devices.Items.Add(new Device(f[1], f[2], f[3], int.Parse(f[4]), List(f[5]), Calls)); break;
                    case "client": clients.Items.Add(new Client(f[1], f[2], f[3], int.Parse(f[4]))); break;
                    case "mapping": mappings.Items.Add(new Mapping(f[1], f[2], f[3], int.Parse(f[4]), f[5], f[6], List(f[7]))); break;
                    case "plugin":
                        var type = (PluginType)Enum.Parse(typeof(PluginType), f[1]);
                        plugins[type].Items.Add(new Plugin(type, f[2], f[3], int.Parse(f[4]), int.Parse(f[5]), plugins[type].Items));
                        break;
                    case "port": (f[1] == "out" ? outPorts : inPorts).Ports.Add(new KeyValuePair<string, int>(f[2], int.Parse(f[3]))); break;
                    case "edittype": editTypes.Add(f[1]); break;
                }
            }
            return 0;
        }

        static List<string> List(string field)
        {
            return new List<string>(field.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries));
        }

        public void StopServer()
        {
            devices.Items.Clear();
            clients.Items.Clear();
            mappings.Items.Clear();
            foreach (Enumerator enumerator in plugins.Values)
                enumerator.Items.Clear();
            inPorts.Ports.Clear();
            outPorts.Ports.Clear();
            editTypes.Clear();
            version = copyright = null;
            editedMapping = null;
        }

        public string GetVersionString() { return version; }
        public string GetCopyrightString() { return copyright; }
        public object GetDeviceEnumerator() { return devices; }
        public object GetClientEnumerator() { return clients; }
        public object GetMappingEnumerator() { return mappings; }
        public object GetPluginEnumerator(int ePlugType) { return plugins[(PluginType)ePlugType]; }
        public object GetPluginManager() { return pluginManager; }
        public object GetMIDIPortEnumerator(int IsOut) { return IsOut != 0 ? outPorts : inPorts; }
        public object GetEditTypes() { return new StringEnumerator(editTypes); }

        public object GetEditParamEnumerator()
        {
            return new StringEnumerator(editedMapping == null ? new List<string>() : editedMapping.Parameters);
        }

        public void EditMapping(object pIUnknownMapping, int DeviceID)
        {
            editedMapping = (Mapping)pIUnknownMapping;
            Raise<_IAutomapServerATLEvents>(s => s.ShowEditMapping());
            object parameters = GetEditParamEnumerator();
            Raise<_IAutomapServerATLEvents>(s => s.EditMappingParameterListChanged(parameters));
        }

        public int DeviceSupportsClientType(object pUnkDevice, object pUnkMapping)
        {
            return ((Device)pUnkDevice).ClientTypes.Contains(((IAutomapMapping)pUnkMapping).GetTypeName()) ? 1 : 0;
        }

        public int GetPreference(int ePreference, out string ppStringValue)
        {
            KeyValuePair<int, string> value;
            preferences.TryGetValue(ePreference, out value);
            ppStringValue = value.Value;
            return value.Key;
        }

        public void SetPreference(int ePreference, int PrefValue, string sPrefValue)
        {
            preferences[ePreference] = new KeyValuePair<int, string>(PrefValue, sPrefValue);
            Raise<_IAutomapServerATLEvents>(s => s.PreferenceChanged(ePreference, PrefValue));
        }

        public int GetMIDIChannelEnable(int Channel)
        {
            int enable;
            channelEnables.TryGetValue(Channel, out enable);
            return enable;
        }

        public void SetMIDIChannelEnable(int Channel, int Enable) { channelEnables[Channel] = Enable; }

        public void SetMappingWindowHost(long lHwnd) { Calls.Add("SetMappingWindowHost " + lHwnd); }
        public void ShowMappingWindow(int bShow) { Calls.Add("ShowMappingWindow " + bShow); }
        public void InvokeCommand(int nCommandID) { Calls.Add("InvokeCommand " + nCommandID); }
        public void SetKeystroke(int Code, int character, int Modifiers, int scancode) { Calls.Add(string.Join(" ", "SetKeystroke", Code, character, Modifiers, scancode)); }
        public void SetFrontProcessInfo(string name) { Calls.Add("SetFrontProcessInfo " + name); }
        public void InstallLiveMidiClientMappings() { Calls.Add("InstallLiveMidiClientMappings"); }

        public event _IAutomapServerATLEvents_ShowEditMappingEventHandler ShowEditMapping
        {
            add { Provider<_IAutomapServerATLEvents_Event>().ShowEditMapping += value; }
            remove { Provider<_IAutomapServerATLEvents_Event>().ShowEditMapping -= value; }
        }

        public event _IAutomapServerATLEvents_HideEditMappingEventHandler HideEditMapping
        {
            add { Provider<_IAutomapServerATLEvents_Event>().HideEditMapping += value; }
            remove { Provider<_IAutomapServerATLEvents_Event>().HideEditMapping -= value; }
        }

        public event _IAutomapServerATLEvents_GlobalNotificationEventHandler GlobalNotification
        {
            add { Provider<_IAutomapServerATLEvents_Event>().GlobalNotification += value; }
            remove { Provider<_IAutomapServerATLEvents_Event>().GlobalNotification -= value; }
        }

        public event _IAutomapServerATLEvents_PreferenceChangedEventHandler PreferenceChanged
        {
            add { Provider<_IAutomapServerATLEvents_Event>().PreferenceChanged += value; }
            remove { Provider<_IAutomapServerATLEvents_Event>().PreferenceChanged -= value; }
        }

        public event _IAutomapServerATLEvents_EditMappingParameterListChangedEventHandler EditMappingParameterListChanged
        {
            add { Provider<_IAutomapServerATLEvents_Event>().EditMappingParameterListChanged += value; }
            remove { Provider<_IAutomapServerATLEvents_Event>().EditMappingParameterListChanged -= value; }
        }

        public event _IAutomapServerATLEvents_EditMappingParameterSelectionChangedEventHandler EditMappingParameterSelectionChanged
        {
            add { Provider<_IAutomapServerATLEvents_Event>().EditMappingParameterSelectionChanged += value; }
            remove { Provider<_IAutomapServerATLEvents_Event>().EditMappingParameterSelectionChanged -= value; }
        }

        public event _IAutomapServerATLEvents_ShowEditToolbarEventHandler ShowEditToolbar
        {
            add { Provider<_IAutomapServerATLEvents_Event>().ShowEditToolbar += value; }
            remove { Provider<_IAutomapServerATLEvents_Event>().ShowEditToolbar -= value; }
        }

        public event _IAutomapServerATLEvents_PageChangedEventHandler PageChanged
        {
            add { Provider<_IAutomapServerATLEvents_Event>().PageChanged += value; }
            remove { Provider<_IAutomapServerATLEvents_Event>().PageChanged -= value; }
        }

        public event _IAutomapServerATLEvents_EditMappingParameterChangedEventHandler EditMappingParameterChanged
        {
            add { Provider<_IAutomapServerATLEvents_Event>().EditMappingParameterChanged += value; }
            remove { Provider<_IAutomapServerATLEvents_Event>().EditMappingParameterChanged -= value; }
        }

        public event _IAutomapServerATLEvents_ShowMainWindowEventHandler ShowMainWindow
        {
            add { Provider<_IAutomapServerATLEvents_Event>().ShowMainWindow += value; }
            remove { Provider<_IAutomapServerATLEvents_Event>().ShowMainWindow -= value; }
        }

        public event _IAutomapServerATLEvents_HUDSizeChangedEventHandler HUDSizeChanged
        {
            add { Provider<_IAutomapServerATLEvents_Event>().HUDSizeChanged += value; }
            remove { Provider<_IAutomapServerATLEvents_Event>().HUDSizeChanged -= value; }
        }

        public event _IAutomapServerATLEvents_ShowEditPanelEventHandler ShowEditPanel
        {
            add { Provider<_IAutomapServerATLEvents_Event>().ShowEditPanel += value; }
            remove { Provider<_IAutomapServerATLEvents_Event>().ShowEditPanel -= value; }
        }
    }

    public class PluginManager : ConnectionPointContainer, PluginManagerATL
    {
        readonly List<string> vstPaths = new List<string>();
        readonly Dictionary<PluginType, Enumerator> plugins;

        public PluginManager(Dictionary<PluginType, Enumerator> plugins)
        {
            this.plugins = plugins;
        }

        public void AddVSTPath(string VstPath) { vstPaths.Add(VstPath); }
        public void RemoveVSTPath(string VstPath) { vstPaths.Remove(VstPath); }
        public int GetNumVSTPaths() { return vstPaths.Count; }
        public string GetVSTPath(int nIndex) { return vstPaths[nIndex]; }
        public int GetNumPlugins(int ePluginType) { return plugins[(PluginType)ePluginType].Items.Count; }
        public void RefreshPlugins(int ePluginType) { plugins[(PluginType)ePluginType].SetListChanged(); }

        public void StartWrapPlugins(int eTypeToWrap)
        {
            List<object> list = plugins[(PluginType)eTypeToWrap].Items;
            for (int i = 0; i < list.Count; i++)
            {
                int position = i;
                string name = ((Plugin)list[i]).GetName();
                Raise<_IPluginManagerATLEvents>(s => s.PluginWrapProgress(position, name));
            }
            Raise<_IPluginManagerATLEvents>(s => s.PluginWrapCompleted((int)PluginWrapStatus.PluginWrapStatusCompleted));
        }

        public void CancelWrapPlugins()
        {
            Raise<_IPluginManagerATLEvents>(s => s.PluginWrapCompleted((int)PluginWrapStatus.PluginWrapStatusCancelled));
        }

        public void UnwrapPlugins(int ePluginType)
        {
            plugins[(PluginType)ePluginType].Items.Clear();
            plugins[(PluginType)ePluginType].SetListChanged();
        }

        public void add_PluginWrapProgress(_IPluginManagerATLEvents_PluginWrapProgressEventHandler value) { Provider<_IPluginManagerATLEvents_Event>().add_PluginWrapProgress(value); }
        public void remove_PluginWrapProgress(_IPluginManagerATLEvents_PluginWrapProgressEventHandler value) { Provider<_IPluginManagerATLEvents_Event>().remove_PluginWrapProgress(value); }
        public void add_PluginWrapCompleted(_IPluginManagerATLEvents_PluginWrapCompletedEventHandler value) { Provider<_IPluginManagerATLEvents_Event>().add_PluginWrapCompleted(value); }
        public void remove_PluginWrapCompleted(_IPluginManagerATLEvents_PluginWrapCompletedEventHandler value) { Provider<_IPluginManagerATLEvents_Event>().remove_PluginWrapCompleted(value); }
    }
}
