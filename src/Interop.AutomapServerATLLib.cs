#pragma warning disable CS1591

namespace AutomapServerATLLib
{
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("975C304C-6925-4EFA-A6F4-C49B5790D78A")]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    [global::System.Runtime.InteropServices.ComSourceInterfacesAttribute("AutomapServerATLLib._IAutomapEnumeratorEvents\0\0")]
    public partial class AutomapEnumeratorClass : global::AutomapServerATLLib.IAutomapEnumerator, global::AutomapServerATLLib.AutomapEnumerator, global::AutomapServerATLLib._IAutomapEnumeratorEvents_Event
    {
        /// <summary>
        /// Returns the count straight as an int. A failing HRESULT from the native call comes back
        /// as a .NET exception rather than as a return code, because these members are not marked
        /// PreserveSig.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1)]
        public virtual extern int GetCount();

        /// <summary>
        /// The result is marshalled as a bare IUnknown and wrapped in a runtime callable wrapper.
        /// To use it, cast it to the interface you need; the cast issues a QueryInterface and
        /// throws InvalidCastException if the object lacks that interface. A null native pointer
        /// comes back as null.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(2)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)]
        public virtual extern object GetItem([global::System.Runtime.InteropServices.In] int nIndex);

        /// <summary>
        /// Carries DispId 3, the same DispId as IAutomapEnumerator.SetListChanged, so late-bound
        /// and early-bound callers reach the same native member.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(3)]
        public virtual extern void SetListChanged();

        /// <summary>
        /// Registers value as a handler for the ListChanged notification of the source interface
        /// named in ComSourceInterfaces. The runtime supplies the body.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void add_ListChanged(global::AutomapServerATLLib._IAutomapEnumeratorEvents_ListChangedEventHandler value);

        /// <summary>
        /// Detaches a handler. Pass the same delegate instance that was given to add_ListChanged,
        /// because delegate removal matches by equality, and a different instance leaves the
        /// original attached.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void remove_ListChanged(global::AutomapServerATLLib._IAutomapEnumeratorEvents_ListChangedEventHandler value);
    }

    /// <summary>
    /// Coclass interface: new AutomapEnumerator() compiles to creating an AutomapEnumeratorClass
    /// through the CoClass attribute. Its GUID equals the GUID of IAutomapEnumerator, so both types
    /// stand for one COM interface, and it adds no members of its own.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("CBB7B4D4-C7EB-44A1-BEDF-A1BA381B2D42")]
    [global::System.Runtime.InteropServices.CoClassAttribute(typeof(global::AutomapServerATLLib.AutomapEnumeratorClass))]
    public interface AutomapEnumerator : global::AutomapServerATLLib.IAutomapEnumerator, global::AutomapServerATLLib._IAutomapEnumeratorEvents_Event
    {
    }

    /// <summary>
    /// FCanCreate marks the coclass as creatable. Because ClassInterfaceType is None, no class
    /// interface is generated, and callers reach the members only through the interfaces listed
    /// below.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("2E3A2142-46C8-401E-8844-2231B92AC023")]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class AutomapMIDIPortEnumeratorClass : global::AutomapServerATLLib.IAutomapMIDIPortEnumerator, global::AutomapServerATLLib.AutomapMIDIPortEnumerator
    {
        /// <summary>
        /// Returns the number of entries the native enumerator holds, as an int.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1)]
        public virtual extern int GetCount();

        /// <summary>
        /// The returned BSTR is copied into a managed string, and the marshaller frees the native
        /// BSTR, so the caller has nothing to release.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(2)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string GetPortName([global::System.Runtime.InteropServices.In] int nIndex);

        /// <summary>
        /// Takes the same kind of nIndex argument as GetPortName but returns an int, so no string
        /// marshalling is involved.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(3)]
        public virtual extern int GetPortId([global::System.Runtime.InteropServices.In] int nIndex);

        /// <summary>
        /// Returns an int. Note that SetSelection's parameter is named portId, whereas the lookups
        /// take nIndex; keep the two kinds of int apart when wiring them together.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(4)]
        public virtual extern int GetSelection();

        /// <summary>
        /// Passes an int by value and returns nothing. Any rejection by the native side arrives as
        /// an exception, not as a result.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(5)]
        public virtual extern void SetSelection([global::System.Runtime.InteropServices.In] int portId);
    }

    /// <summary>
    /// Lets code write new AutomapMIDIPortEnumerator(). Unlike AutomapEnumerator, it does not
    /// extend an events interface, which matches its class having no ComSourceInterfaces attribute.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("E19E9DD0-BDCF-4717-B772-68EE7F1DEE8F")]
    [global::System.Runtime.InteropServices.CoClassAttribute(typeof(global::AutomapServerATLLib.AutomapMIDIPortEnumeratorClass))]
    public interface AutomapMIDIPortEnumerator : global::AutomapServerATLLib.IAutomapMIDIPortEnumerator
    {
    }

    /// <summary>
    /// Creatable class whose seven members are all parameterless getters. It lists no source
    /// interface, so it raises no events through this binding.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("AF3EF2F2-9E95-4582-BD88-899F5B64CEDB")]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class AutomapMappingClass : global::AutomapServerATLLib.IAutomapMapping, global::AutomapServerATLLib.AutomapMapping
    {
        /// <summary>
        /// The BSTR result arrives as a managed string, and the marshaller releases the native
        /// copy.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string GetClientName();

        /// <summary>
        /// Same string marshalling as GetClientName. Changing the MarshalAs type here would corrupt
        /// the call, since the native side returns a BSTR.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(2)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string GetMfrName();

        /// <summary>
        /// DispId 3 must stay equal to IAutomapMapping.GetTypeName so that dispatch calls and
        /// vtable calls agree.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(3)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string GetTypeName();

        /// <summary>
        /// Returns a plain int with no conversion applied by the marshaller.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(4)]
        public virtual extern int GetServerInstanceID();

        /// <summary>
        /// Another BSTR getter. A null BSTR from the native side arrives as a null string, not an
        /// empty one, so check for null before use.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(5)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string GetCurrentPresetName();

        /// <summary>
        /// Returns a BSTR marshalled to a managed string, like the other name getters of this
        /// class.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(6)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string GetInstanceName();

        /// <summary>
        /// Returns the count as an int. The interface does not include a method that fetches
        /// individual parameters.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(7)]
        public virtual extern int GetNumParameters();
    }

    /// <summary>
    /// Coclass interface whose GUID matches IAutomapMapping. Writing new AutomapMapping() creates
    /// an AutomapMappingClass.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("847B7F49-E873-4337-9664-041D3305E67B")]
    [global::System.Runtime.InteropServices.CoClassAttribute(typeof(global::AutomapServerATLLib.AutomapMappingClass))]
    public interface AutomapMapping : global::AutomapServerATLLib.IAutomapMapping
    {
    }

    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("763AAC9C-0561-4B86-AD2A-AFFA26D724D8")]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    [global::System.Runtime.InteropServices.ComSourceInterfacesAttribute("AutomapServerATLLib._IAutomapPluginATLEvents\0\0")]
    public partial class AutomapPluginATLClass : global::AutomapServerATLLib.IAutomapPluginATL, global::AutomapServerATLLib.AutomapPluginATL, global::AutomapServerATLLib._IAutomapPluginATLEvents_Event
    {
        /// <summary>
        /// Reports state as an int, the same type that SetEnabled takes. The marshaller does no
        /// bool conversion, so the caller decides how to read the value.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1)]
        public virtual extern int Enabled();

        /// <summary>
        /// Returns the name as a managed string converted from a BSTR.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(2)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string GetName();

        /// <summary>
        /// Returns a BSTR converted to a managed string. The marshaller does not check that the
        /// text is a real filesystem path.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(3)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string GetPath();

        /// <summary>
        /// Takes an int, not a bool. Pass the int values the native side understands; C# will not
        /// convert true or false for you here.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(4)]
        public virtual extern void SetEnabled([global::System.Runtime.InteropServices.In] int nEnabled);

        /// <summary>
        /// Int result; DispId 5 matches IAutomapPluginATL.IsSDKSupported.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(5)]
        public virtual extern int IsSDKSupported();

        /// <summary>
        /// The new modifier hides Object.GetType on this class. On a variable typed as
        /// AutomapPluginATLClass, GetType() calls the COM method and returns an int; to get the CLR
        /// Type, cast to object first, as in ((object)x).GetType().
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(6)]
        public new virtual extern int GetType();

        /// <summary>
        /// Int result with DispId 7, the last member of IAutomapPluginATL. Keep it last so the
        /// vtable order still matches.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(7)]
        public virtual extern int GetIndex();
    }

    /// <summary>
    /// Coclass interface for AutomapPluginATLClass. It also extends the events interface, so code
    /// can attach handlers on a variable of this type without casting to the class.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("AAD91A96-7AFB-40B9-B042-05CFD174493F")]
    [global::System.Runtime.InteropServices.CoClassAttribute(typeof(global::AutomapServerATLLib.AutomapPluginATLClass))]
    public interface AutomapPluginATL : global::AutomapServerATLLib.IAutomapPluginATL, global::AutomapServerATLLib._IAutomapPluginATLEvents_Event
    {
    }

    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("72BC6FF4-0468-451D-A019-D21AE47B8554")]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    [global::System.Runtime.InteropServices.ComSourceInterfacesAttribute("AutomapServerATLLib._IAutomapServerATLEvents\0\0")]
    public partial class AutomapServerATLClass : global::AutomapServerATLLib.IAutomapServerATL, global::AutomapServerATLLib.AutomapServerATL, global::AutomapServerATLLib._IAutomapServerATLEvents_Event
    {
        /// <summary>
        /// The path goes across as a BSTR, and a null string is passed as a null BSTR. The int
        /// result comes back unchanged, and a failing HRESULT raises an exception instead.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1)]
        public virtual extern int CreateServer([global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrAutomapFilePath);

        /// <summary>
        /// The parameter is a 64-bit C# long. A window handle held as IntPtr, as in WinForms or
        /// WPF, must be converted with ToInt64() before the call.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(2)]
        public virtual extern void SetMappingWindowHost([global::System.Runtime.InteropServices.In] long lHwnd);

        /// <summary>
        /// Returns the enumerator as a bare IUnknown wrapper. Cast it to the enumerator interface
        /// you expect; the cast performs a QueryInterface and throws if that interface is missing.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(3)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)]
        public virtual extern object GetDeviceEnumerator();

        /// <summary>
        /// Same IUnknown return shape as GetDeviceEnumerator, so the caller must cast the result
        /// before calling members on it.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(4)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)]
        public virtual extern object GetClientEnumerator();

        /// <summary>
        /// Returns object through IUnknown marshalling, and the result is null when the native
        /// pointer is null.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(5)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)]
        public virtual extern object GetMappingEnumerator();

        /// <summary>
        /// Returns object rather than a typed interface, so the type system does not check which
        /// interface it supports; check with as or is before use.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(6)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)]
        public virtual extern object GetPluginManager();

        /// <summary>
        /// ePlugType is a plain int, and the type library declares no enum for it. Callers pass raw
        /// values, and the compiler cannot reject an invalid one.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(7)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)]
        public virtual extern object GetPluginEnumerator([global::System.Runtime.InteropServices.In] int ePlugType);

        /// <summary>
        /// pIUnknownMapping is marshalled as IUnknown. Pass a COM object obtained from this
        /// library; a plain managed object would instead be exposed to the native side through a
        /// COM callable wrapper.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(8)]
        public virtual extern void EditMapping([global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)] object pIUnknownMapping, [global::System.Runtime.InteropServices.In] int DeviceID);

        /// <summary>
        /// bShow is an int, not a bool, so pass integer values directly.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(9)]
        public virtual extern void ShowMappingWindow([global::System.Runtime.InteropServices.In] int bShow);

        /// <summary>
        /// nCommandID is a raw int with no enum attached, so the compiler cannot check the value.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(10)]
        public virtual extern void InvokeCommand([global::System.Runtime.InteropServices.In] int nCommandID);

        /// <summary>
        /// Returns two results: the int return value and a BSTR through the out parameter. C#
        /// requires a target for the out argument even when only the int is wanted; use out _ to
        /// discard it.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(11)]
        public virtual extern int GetPreference([global::System.Runtime.InteropServices.In] int ePreference, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] out string ppStringValue);

        /// <summary>
        /// Takes an int value and a string value together. The string must be supplied even when
        /// only the int matters; null is marshalled as a null BSTR.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(12)]
        public virtual extern void SetPreference([global::System.Runtime.InteropServices.In] int ePreference, [global::System.Runtime.InteropServices.In] int PrefValue, [global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string sPrefValue);

        /// <summary>
        /// Channel is passed as an int, and the enable state comes back as an int rather than a
        /// bool.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(13)]
        public virtual extern int GetMIDIChannelEnable([global::System.Runtime.InteropServices.In] int Channel);

        /// <summary>
        /// Pairs with GetMIDIChannelEnable. Both Channel and Enable are ints, so pass integer
        /// values for the enable flag.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(14)]
        public virtual extern void SetMIDIChannelEnable([global::System.Runtime.InteropServices.In] int Channel, [global::System.Runtime.InteropServices.In] int Enable);

        /// <summary>
        /// IsOut is an int flag that selects between enumerators, and the result comes back as a
        /// bare IUnknown that must be cast before use.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(15)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)]
        public virtual extern object GetMIDIPortEnumerator([global::System.Runtime.InteropServices.In] int IsOut);

        /// <summary>
        /// Takes no arguments and returns nothing. A failure surfaces as an exception, not a return
        /// value.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(16)]
        public virtual extern void StopServer();

        /// <summary>
        /// Returns object through IUnknown marshalling, which the caller casts to the interface it
        /// needs.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(17)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)]
        public virtual extern object GetEditTypes();

        /// <summary>
        /// Same return shape as GetEditTypes: an untyped COM wrapper that must be cast before
        /// calling members on it.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(18)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)]
        public virtual extern object GetEditParamEnumerator();

        /// <summary>
        /// DispIds jump from 18 to 20, so no member declared here answers to DispId 19. Code,
        /// character, Modifiers and scancode are four separate ints with no packing.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(20)]
        public virtual extern void SetKeystroke([global::System.Runtime.InteropServices.In] int Code, [global::System.Runtime.InteropServices.In] int character, [global::System.Runtime.InteropServices.In] int Modifiers, [global::System.Runtime.InteropServices.In] int scancode);

        /// <summary>
        /// Returns a BSTR that the marshaller copies into a managed string.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(21)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string GetCopyrightString();

        /// <summary>
        /// The version comes back as text, not as a System.Version. Parse it yourself if you need
        /// to compare versions.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(22)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string GetVersionString();

        /// <summary>
        /// Both arguments are marshalled as IUnknown, so pass the COM wrappers themselves (for
        /// example, objects returned by the enumerators) rather than managed objects.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(23)]
        public virtual extern int DeviceSupportsClientType([global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)] object pUnkDevice, [global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)] object pUnkMapping);

        /// <summary>
        /// Takes no arguments and returns nothing; its DispId is 24.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(24)]
        public virtual extern void InstallLiveMidiClientMappings();

        /// <summary>
        /// Marshals name as a BSTR, and a null string becomes a null BSTR.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(25)]
        public virtual extern void SetFrontProcessInfo([global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string name);

        /// <summary>
        /// Each event is extern, so the runtime supplies add and remove accessors that subscribe to
        /// the source interface named in ComSourceInterfaces. Use += and -= with the same delegate
        /// instance to attach and detach.
        /// </summary>
        public virtual extern event global::AutomapServerATLLib._IAutomapServerATLEvents_ShowEditMappingEventHandler ShowEditMapping;
        /// <summary>
        /// Detaching with -= needs the same delegate instance that was attached. A new lambda with
        /// the same body is a different instance and leaves the first handler in place.
        /// </summary>
        public virtual extern event global::AutomapServerATLLib._IAutomapServerATLEvents_HideEditMappingEventHandler HideEditMapping;
        /// <summary>
        /// Like the other events, it uses a delegate type from the _IAutomapServerATLEvents family,
        /// so a handler must match that delegate's signature exactly.
        /// </summary>
        public virtual extern event global::AutomapServerATLLib._IAutomapServerATLEvents_GlobalNotificationEventHandler GlobalNotification;
        public virtual extern event global::AutomapServerATLLib._IAutomapServerATLEvents_PreferenceChangedEventHandler PreferenceChanged;
        /// <summary>
        /// This event and the two other EditMappingParameter events are separate subscriptions, so
        /// attaching to one does not deliver the others.
        /// </summary>
        public virtual extern event global::AutomapServerATLLib._IAutomapServerATLEvents_EditMappingParameterListChangedEventHandler EditMappingParameterListChanged;
        public virtual extern event global::AutomapServerATLLib._IAutomapServerATLEvents_EditMappingParameterSelectionChangedEventHandler EditMappingParameterSelectionChanged;
        public virtual extern event global::AutomapServerATLLib._IAutomapServerATLEvents_ShowEditToolbarEventHandler ShowEditToolbar;
        /// <summary>
        /// Subscribed through the same event source as the other events; each += adds one more
        /// handler to that source.
        /// </summary>
        public virtual extern event global::AutomapServerATLLib._IAutomapServerATLEvents_PageChangedEventHandler PageChanged;
        public virtual extern event global::AutomapServerATLLib._IAutomapServerATLEvents_EditMappingParameterChangedEventHandler EditMappingParameterChanged;
        public virtual extern event global::AutomapServerATLLib._IAutomapServerATLEvents_ShowMainWindowEventHandler ShowMainWindow;
        public virtual extern event global::AutomapServerATLLib._IAutomapServerATLEvents_HUDSizeChangedEventHandler HUDSizeChanged;
        /// <summary>
        /// The last of the twelve events declared on this class.
        /// </summary>
        public virtual extern event global::AutomapServerATLLib._IAutomapServerATLEvents_ShowEditPanelEventHandler ShowEditPanel;
    }

    /// <summary>
    /// Writing new AutomapServerATL() creates an AutomapServerATLClass. Because it extends the
    /// events interface, handlers can be attached on this interface type without casting to the
    /// class.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("9F871253-A170-404A-BAA0-76BF6B06E64C")]
    [global::System.Runtime.InteropServices.CoClassAttribute(typeof(global::AutomapServerATLLib.AutomapServerATLClass))]
    public interface AutomapServerATL : global::AutomapServerATLLib.IAutomapServerATL, global::AutomapServerATLLib._IAutomapServerATLEvents_Event
    {
    }

    /// <summary>
    /// Creatable class with a count and an indexed string getter. It lists no source interface, so
    /// it raises no events.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("40E436C2-90B7-4D9A-B287-46F49A17CBF4")]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class AutomapStringEnumeratorClass : global::AutomapServerATLLib.IAutomapStringEnumerator, global::AutomapServerATLLib.AutomapStringEnumerator
    {
        /// <summary>
        /// Returns the number of strings as an int.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1)]
        public virtual extern int GetCount();

        /// <summary>
        /// The BSTR at nIndex is copied into a managed string and the native copy is freed, so the
        /// caller has nothing to release.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(2)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string GetString([global::System.Runtime.InteropServices.In] int nIndex);
    }

    /// <summary>
    /// Coclass interface: new AutomapStringEnumerator() creates an AutomapStringEnumeratorClass.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("C9CFB5D7-ED03-42BA-BC20-1E9826DC160B")]
    [global::System.Runtime.InteropServices.CoClassAttribute(typeof(global::AutomapServerATLLib.AutomapStringEnumeratorClass))]
    public interface AutomapStringEnumerator : global::AutomapServerATLLib.IAutomapStringEnumerator
    {
    }

    /// <summary>
    /// The interface is dual, non-extensible and dispatchable. As a dual interface, its member
    /// order must match the native vtable exactly, so do not reorder, insert or remove members.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("E21B8425-AD38-47CD-8309-DDA547BAD874")]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FDual | global::System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | global::System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IAutomapClientATL
    {
        /// <summary>
        /// On a variable typed as this interface, GetType() binds to this COM method and returns a
        /// string, hiding Object.GetType. Cast to object to get the CLR Type.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetType();

        /// <summary>
        /// Returns a BSTR marshalled to a managed string.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(2)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetPath();

        /// <summary>
        /// Returns the GUID as text, not as a System.Guid; use Guid.Parse or Guid.TryParse if a
        /// Guid value is needed.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(3)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetGUID();

        /// <summary>
        /// The connection state comes back as an int, not a bool.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(4)]
        int IsConnected();
    }

    /// <summary>
    /// Dual interface with no CoClass attribute, so new cannot be used on it. Obtain it by casting
    /// a COM object returned from another call, which performs a QueryInterface for this GUID.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("4CEC16F3-4ED6-4E81-B879-118166CFCC07")]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FDual | global::System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | global::System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IAutomapDeviceATL
    {
        /// <summary>
        /// Returns a BSTR marshalled to a managed string. DispId 1 and first vtable slot.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetName();

        /// <summary>
        /// String getter marshalled as a BSTR, like GetName.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(2)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetImageName();

        /// <summary>
        /// Another BSTR getter. Its DispId 3 must stay in step with its vtable position.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(3)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetTypeName();

        /// <summary>
        /// Returns an int, not a bool. It is worth checking before calling ShowSetup, since the two
        /// sit side by side on the interface.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(4)]
        int HasDeviceSetup();

        /// <summary>
        /// Takes no arguments and returns nothing; a native failure surfaces as an exception.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(5)]
        void ShowSetup();
    }

    /// <summary>
    /// Shares its GUID with the AutomapEnumerator coclass interface, so a QueryInterface for either
    /// type asks the native object for the same interface.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("CBB7B4D4-C7EB-44A1-BEDF-A1BA381B2D42")]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FDual | global::System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | global::System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IAutomapEnumerator
    {
        /// <summary>
        /// Returns the count as an int.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1)]
        int GetCount();

        /// <summary>
        /// Marshalled as IUnknown, so the item comes back as an untyped wrapper that must be cast
        /// to a specific interface before use.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(2)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)]
        object GetItem([global::System.Runtime.InteropServices.In] int nIndex);

        /// <summary>
        /// Takes no arguments and returns nothing; DispId 3.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(3)]
        void SetListChanged();
    }

    /// <summary>
    /// Dual interface sharing its GUID with AutomapMIDIPortEnumerator; the five members below fix
    /// its vtable order.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("E19E9DD0-BDCF-4717-B772-68EE7F1DEE8F")]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FDual | global::System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | global::System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IAutomapMIDIPortEnumerator
    {
        /// <summary>
        /// Int count of the enumerator's entries.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1)]
        int GetCount();

        /// <summary>
        /// BSTR result copied into a managed string for the entry at nIndex.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(2)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetPortName([global::System.Runtime.InteropServices.In] int nIndex);

        /// <summary>
        /// Returns an int for the entry at nIndex.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(3)]
        int GetPortId([global::System.Runtime.InteropServices.In] int nIndex);

        /// <summary>
        /// Returns the current selection as an int.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(4)]
        int GetSelection();

        /// <summary>
        /// Takes an int named portId and returns nothing.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(5)]
        void SetSelection([global::System.Runtime.InteropServices.In] int portId);
    }

    /// <summary>
    /// Shares its GUID with the AutomapMapping coclass interface; all seven members are
    /// parameterless.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("847B7F49-E873-4337-9664-041D3305E67B")]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FDual | global::System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | global::System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IAutomapMapping
    {
        /// <summary>
        /// BSTR result marshalled to a managed string.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetClientName();

        /// <summary>
        /// BSTR result marshalled to a managed string.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(2)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetMfrName();

        /// <summary>
        /// BSTR result with DispId 3.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(3)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetTypeName();

        /// <summary>
        /// Plain int result with no marshalling.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(4)]
        int GetServerInstanceID();

        /// <summary>
        /// BSTR result; a null native string arrives as null.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(5)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetCurrentPresetName();

        /// <summary>
        /// BSTR result marshalled to a managed string.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(6)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetInstanceName();

        /// <summary>
        /// Int result. This is the last member, so new members could only go after it if the native
        /// vtable also grew.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(7)]
        int GetNumParameters();
    }

    /// <summary>
    /// Shares its GUID with the AutomapPluginATL coclass interface.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("AAD91A96-7AFB-40B9-B042-05CFD174493F")]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FDual | global::System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | global::System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IAutomapPluginATL
    {
        /// <summary>
        /// The state comes back as an int.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1)]
        int Enabled();

        /// <summary>
        /// BSTR result marshalled to a managed string.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(2)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetName();

        /// <summary>
        /// BSTR result marshalled to a managed string.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(3)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetPath();

        /// <summary>
        /// Takes an int, matching the int that Enabled returns.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(4)]
        void SetEnabled([global::System.Runtime.InteropServices.In] int nEnabled);

        /// <summary>
        /// Int result with DispId 5.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(5)]
        int IsSDKSupported();

        /// <summary>
        /// On a variable typed as this interface, GetType() calls this COM method and returns an
        /// int rather than a System.Type; cast to object for the CLR type.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(6)]
        int GetType();

        /// <summary>
        /// Int result with DispId 7, the final vtable slot of this interface.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(7)]
        int GetIndex();
    }
}
#pragma warning restore CS1591
