// Stand-in for the COM server, which is not on this machine: the objects that its enumerators
// hand out. Each returns the fields of its line in the server's data file.
using System.Collections.Generic;
using AutomapServerATLLib;

namespace ServerStandIn
{
    public class Enumerator : ConnectionPointContainer, AutomapEnumerator
    {
        public readonly List<object> Items = new List<object>();

        public int GetCount() { return Items.Count; }
        public object GetItem(int nIndex) { return Items[nIndex]; }
        public void SetListChanged() { Raise<_IAutomapEnumeratorEvents>(s => s.ListChanged()); }
        public void add_ListChanged(_IAutomapEnumeratorEvents_ListChangedEventHandler value) { Provider<_IAutomapEnumeratorEvents_Event>().add_ListChanged(value); }
        public void remove_ListChanged(_IAutomapEnumeratorEvents_ListChangedEventHandler value) { Provider<_IAutomapEnumeratorEvents_Event>().remove_ListChanged(value); }
    }

    public class StringEnumerator : AutomapStringEnumerator
    {
        readonly List<string> strings;

        public StringEnumerator(List<string> strings)
        {
            this.strings = strings;
        }

        public int GetCount() { return strings.Count; }
        public string GetString(int nIndex) { return strings[nIndex]; }
    }

    public class MIDIPortEnumerator : AutomapMIDIPortEnumerator
    {
        public readonly List<KeyValuePair<string, int>> Ports = new List<KeyValuePair<string, int>>();
        int selection = -1;

        public int GetCount() { return Ports.Count; }
        public string GetPortName(int nIndex) { return Ports[nIndex].Key; }
        public int GetPortId(int nIndex) { return Ports[nIndex].Value; }
        public int GetSelection() { return selection; }
        public void SetSelection(int portId) { selection = portId; }
    }

    public class Device : AutomapDeviceATL
    {
        readonly string name, imageName, typeName;
        readonly int hasSetup;
        readonly List<string> calls;
        public readonly List<string> ClientTypes;

        public Device(string name, string imageName, string typeName, int hasSetup, List<string> clientTypes, List<string> calls)
        {
            this.name = name;
            this.imageName = imageName;
            this.typeName = typeName;
            this.hasSetup = hasSetup;
            ClientTypes = clientTypes;
            this.calls = calls;
        }

        public string GetName() { return name; }
        public string GetImageName() { return imageName; }
        public string GetTypeName() { return typeName; }
        public int HasDeviceSetup() { return hasSetup; }
        public void ShowSetup() { calls.Add("ShowSetup"); }
    }

    public class Client : AutomapClientATL
    {
        readonly string type, path, guid;
        readonly int connected;

        public Client(string type, string path, string guid, int connected)
        {
            this.type = type;
            this.path = path;
            this.guid = guid;
            this.connected = connected;
        }

        string IAutomapClientATL.GetType() { return type; }
        public string GetPath() { return path; }
        public string GetGUID() { return guid; }
        public int IsConnected() { return connected; }
    }

    public class Mapping : AutomapMapping
    {
        readonly string clientName, mfrName, typeName, presetName, instanceName;
        readonly int serverInstanceId;
        public readonly List<string> Parameters;

        public Mapping(string clientName, string mfrName, string typeName, int serverInstanceId, string presetName, string instanceName, List<string> parameters)
        {
            this.clientName = clientName;
            this.mfrName = mfrName;
            this.typeName = typeName;
            this.serverInstanceId = serverInstanceId;
            this.presetName = presetName;
            this.instanceName = instanceName;
            Parameters = parameters;
        }

        public string GetClientName() { return clientName; }
        public string GetMfrName() { return mfrName; }
        public string GetTypeName() { return typeName; }
        public int GetServerInstanceID() { return serverInstanceId; }
        public string GetCurrentPresetName() { return presetName; }
        public string GetInstanceName() { return instanceName; }
        public int GetNumParameters() { return Parameters.Count; }
    }

    public class Plugin : AutomapPluginATL
    {
        readonly PluginType type;
        readonly string name, path;
        readonly int sdkSupported;
        readonly List<object> list;
        int enabled;

        public Plugin(PluginType type, string name, string path, int enabled, int sdkSupported, List<object> list)
        {
            this.type = type;
            this.name = name;
            this.path = path;
            this.enabled = enabled;
            this.sdkSupported = sdkSupported;
            this.list = list;
        }

        public int Enabled() { return enabled; }
        public string GetName() { return name; }
        public string GetPath() { return path; }
        public void SetEnabled(int nEnabled) { enabled = nEnabled; }
        public int IsSDKSupported() { return sdkSupported; }
        int IAutomapPluginATL.GetType() { return (int)type; }
        public int GetIndex() { return list.IndexOf(this); }
    }
}
