/*
 * Declares managed COM interop views of an automap server, a plugin manager, a string enumerator
 * and their event source interfaces. With these views, .NET code can call the native COM objects
 * directly. Outgoing calls go through the ComImport interfaces, whose GUIDs and DispIds must match
 * the registered native definitions. Incoming notifications arrive through the IDispatch event
 * interfaces and reach handlers of the matching delegate types. The enums name integer values in
 * declaration order starting at zero, while the interfaces take such values as plain int.
 */
using System;
using System.Runtime.InteropServices;

namespace AutomapServerATLLib
{
	/// <summary>
	/// No InterfaceType is given, so the runtime treats this as a dual interface. Early-bound calls
	/// use vtable slots in declaration order after the IDispatch methods, so reordering, inserting
	/// or removing a member makes every later call land on the wrong native method. Late-bound
	/// callers go by DispId instead.
	/// </summary>
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
	[Guid("9F871253-A170-404A-BAA0-76BF6B06E64C")]
	public interface IAutomapServerATL
	{
		/// <summary>
		/// PreserveSig is not set, so a failing HRESULT from the server is thrown as an exception,
		/// and the int returned here is the method's retval output rather than the HRESULT. The
		/// same holds for every other value-returning member in these interfaces.
		/// </summary>
		[DispId(1)]
		int CreateServer([In, MarshalAs(UnmanagedType.BStr)] string bstrAutomapFilePath);
		/// <summary>
		/// The handle is marshalled as a 64-bit integer, so an IntPtr needs an explicit conversion
		/// such as ToInt64 before it is passed.
		/// </summary>
		[DispId(2)]
		void SetMappingWindowHost([In] long lHwnd);
		/// <summary>
		/// The result is a runtime callable wrapper around a bare IUnknown. Casting it to a
		/// specific ComImport interface performs QueryInterface and throws InvalidCastException if
		/// the object lacks that interface. The other IUnknown-returning getters behave the same
		/// way.
		/// </summary>
		[DispId(3)]
		[return: MarshalAs(UnmanagedType.IUnknown)]
		Object GetDeviceEnumerator();
		[DispId(4)]
		[return: MarshalAs(UnmanagedType.IUnknown)]
		Object GetClientEnumerator();
		[DispId(5)]
		[return: MarshalAs(UnmanagedType.IUnknown)]
		Object GetMappingEnumerator();
		[DispId(6)]
		[return: MarshalAs(UnmanagedType.IUnknown)]
		Object GetPluginManager();
		[DispId(7)]
		[return: MarshalAs(UnmanagedType.IUnknown)]
		Object GetPluginEnumerator([In] int ePlugType);
		[DispId(8)]
		void EditMapping([In, MarshalAs(UnmanagedType.IUnknown)] Object pIUnknownMapping, [In] int DeviceID);
		[DispId(9)]
		void ShowMappingWindow([In] int bShow);
		[DispId(10)]
		void InvokeCommand([In] int nCommandID);
		/// <summary>
		/// The preference comes back two ways: as the int result and as the out string, which the
		/// marshaller converts from a BSTR.
		/// </summary>
		[DispId(11)]
		int GetPreference([In] int ePreference, [Out, MarshalAs(UnmanagedType.BStr)] out string ppStringValue);
		/// <summary>
		/// One preference is sent as both an int and a string; which of the two the server reads is
		/// decided natively.
		/// </summary>
		[DispId(12)]
		void SetPreference([In] int ePreference, [In] int PrefValue, [In, MarshalAs(UnmanagedType.BStr)] string sPrefValue);
		[DispId(13)]
		int GetMIDIChannelEnable([In] int Channel);
		[DispId(14)]
		void SetMIDIChannelEnable([In] int Channel, [In] int Enable);
		[DispId(15)]
		[return: MarshalAs(UnmanagedType.IUnknown)]
		Object GetMIDIPortEnumerator([In] int IsOut);
		[DispId(16)]
		void StopServer();
		[DispId(17)]
		[return: MarshalAs(UnmanagedType.IUnknown)]
		Object GetEditTypes();
		[DispId(18)]
		[return: MarshalAs(UnmanagedType.IUnknown)]
		Object GetEditParamEnumerator();
		[DispId(20)]
		void SetKeystroke([In] int Code, [In] int character, [In] int Modifiers, [In] int scancode);
		[DispId(21)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetCopyrightString();
		[DispId(22)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetVersionString();
		[DispId(23)]
		int DeviceSupportsClientType([In, MarshalAs(UnmanagedType.IUnknown)] object pUnkDevice, [In, MarshalAs(UnmanagedType.IUnknown)] object pUnkMapping);
		[DispId(24)]
		void InstallLiveMidiClientMappings();
		[DispId(25)]
		void SetFrontProcessInfo([In, MarshalAs(UnmanagedType.BStr)] string name);
	}

	/// <summary>
	/// This is a creatable coclass: new on this type, or on PluginManagerATL, makes the runtime
	/// activate the native object by this class GUID. Its extern methods have no managed body and
	/// are routed to the native interface. ComSourceInterfaces lists the outgoing event interface
	/// in the null-separated, double-null-terminated form the attribute expects, which lets managed
	/// event handlers be connected to the object.
	/// </summary>
	[ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None), ComSourceInterfaces("AutomapServerATLLib._IPluginManagerATLEvents\0\0"), Guid("D24E7411-C72E-4308-9588-A7DA1D303462")]
	public class PluginManagerATLClass : IPluginManagerATL, PluginManagerATL, _IPluginManagerATLEvents_Event
	{
		[DispId(1)]
		public virtual extern void StartWrapPlugins([In] int eTypeToWrap);
		[DispId(2)]
		public virtual extern void AddVSTPath([In, MarshalAs(UnmanagedType.BStr)] string VstPath);
		[DispId(3)]
		public virtual extern int GetNumVSTPaths();
		[DispId(4)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string GetVSTPath([In] int nIndex);
		[DispId(5)]
		public virtual extern void RemoveVSTPath([In, MarshalAs(UnmanagedType.BStr)] string VstPath);
		[DispId(6)]
		public virtual extern void CancelWrapPlugins();
		[DispId(7)]
		public virtual extern void RefreshPlugins([In] int ePluginType);
		[DispId(8)]
		public virtual extern int GetNumPlugins([In] int ePluginType);
		[DispId(9)]
		public virtual extern void UnwrapPlugins([In] int ePluginType);
		/// <summary>
		/// These add_/remove_ pairs are the accessors for the two plugin events. Adding a handler
		/// hooks a sink onto the object's connection point, and removing the same delegate detaches
		/// it.
		/// </summary>
		public virtual extern void add_PluginWrapProgress(_IPluginManagerATLEvents_PluginWrapProgressEventHandler value);
		public virtual extern void remove_PluginWrapProgress(_IPluginManagerATLEvents_PluginWrapProgressEventHandler value);
		public virtual extern void add_PluginWrapCompleted(_IPluginManagerATLEvents_PluginWrapCompletedEventHandler value);
		public virtual extern void remove_PluginWrapCompleted(_IPluginManagerATLEvents_PluginWrapCompletedEventHandler value);
	}

	/// <summary>
	/// The CoClass attribute lets C# code write new PluginManagerATL() even though this is an
	/// interface; the compiler creates PluginManagerATLClass instead. It shares its GUID with
	/// IPluginManagerATL, so casting to it asks the object for that same COM interface.
	/// </summary>
	[ComImport, Guid("A0F87C66-A70C-4294-99AE-9AD9493F3629"), CoClass(typeof(PluginManagerATLClass))]
	public interface PluginManagerATL : IPluginManagerATL, _IPluginManagerATLEvents_Event
	{
	}

	/// <summary>
	/// Members take 0 to 3 in declaration order, so a cast such as (int)PluginType.PluginTypeVST3
	/// yields 1.
	/// </summary>
	public enum PluginType
	{
		PluginTypeVST,
		PluginTypeVST3,
		PluginTypeRTAS,
		PluginTypeCubase
	}

	/// <summary>
	/// Values run 0 to 2 in declaration order: Completed 0, Cancelled 1, Error 2. Casting an int
	/// CompletionStatus to this enum depends on that order.
	/// </summary>
	public enum PluginWrapStatus
	{
		PluginWrapStatusCompleted,
		PluginWrapStatusCancelled,
		PluginWrapStatusError
	}

	/// <summary>
	/// There are thirty-four members, numbered 0 for PreferenceTypeFocusDevice to 33 for
	/// PreferenceTypeDisableLearn. Inserting or reordering a member shifts every later value and
	/// changes the number a cast produces for it.
	/// </summary>
	public enum PreferenceType
	{
		PreferenceTypeFocusDevice,
		PreferenceTypePickup,
		PreferenceTypeAutoFocus,
		PreferenceTypeAccel,
		PreferenceTypeLaunchAtStartup,
		PreferenceTypeShowNotifications,
		PreferenceTypeUseHUI,
		PreferenceTypeMIDIChannelEnable,
		PreferenceTypeCurrentEditMin,
		PreferenceTypeCurrentEditLow,
		PreferenceTypeCurrentEditDivisions,
		PreferenceTypeCurrentEditStep,
		PreferenceTypeCurrentEditHi,
		PreferenceTypeCurrentEditMax,
		PreferenceTypeCurrentShowEditMin,
		PreferenceTypeCurrentShowEditLow,
		PreferenceTypeCurrentShowEditDivisions,
		PreferenceTypeCurrentShowEditStep,
		PreferenceTypeCurrentShowEditHi,
		PreferenceTypeCurrentShowEditMax,
		PreferenceTypeCurrentEditMinLabel,
		PreferenceTypeCurrentEditLowLabel,
		PreferenceTypeCurrentEditDivisionsLabel,
		PreferenceTypeCurrentEditStepLabel,
		PreferenceTypeCurrentEditHiLabel,
		PreferenceTypeCurrentEditMaxLabel,
		PreferenceTypeCurrentEditType,
		PreferenceTypeCurrentEditControlIndex,
		PreferenceTypeCurrentEditQwertyShortcut,
		PreferenceTypeListenForKeystrokes,
		PreferenceTypeIsControlSelected,
		PreferenceTypeNotificationTimeout,
		PreferenceTypeIgnoreHUIHeartbeat,
		PreferenceTypeDisableLearn
	}

	/// <summary>
	/// Exposes a count and strings by index; the valid index range and the result of a bad index
	/// are set by the native implementation.
	/// </summary>
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
	[Guid("C9CFB5D7-ED03-42BA-BC20-1E9826DC160B")]
	public interface IAutomapStringEnumerator
	{
		[DispId(1)]
		int GetCount();
		[DispId(2)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetString([In] int nIndex);
	}

	/// <summary>
	/// Member order here fixes the vtable slots. PluginManagerATLClass declares the same members
	/// with the same DispIds, so a change here needs the matching change there.
	/// </summary>
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
	[Guid("A0F87C66-A70C-4294-99AE-9AD9493F3629")]
	public interface IPluginManagerATL
	{
		[DispId(1)]
		void StartWrapPlugins([In] int eTypeToWrap);
		[DispId(2)]
		void AddVSTPath([In, MarshalAs(UnmanagedType.BStr)] string VstPath);
		[DispId(3)]
		int GetNumVSTPaths();
		[DispId(4)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetVSTPath([In] int nIndex);
		[DispId(5)]
		void RemoveVSTPath([In, MarshalAs(UnmanagedType.BStr)] string VstPath);
		[DispId(6)]
		void CancelWrapPlugins();
		[DispId(7)]
		void RefreshPlugins([In] int ePluginType);
		[DispId(8)]
		int GetNumPlugins([In] int ePluginType);
		[DispId(9)]
		void UnwrapPlugins([In] int ePluginType);
	}

	/// <summary>
	/// This is a pure dispatch interface: the server raises these events through IDispatch::Invoke
	/// by DispId, so DispIds rather than member order must match the native definition.
	/// </summary>
	[ComImport, GuidAttribute("61F421D9-B7D4-4251-A76B-1C7099E9E84E"), TypeLibType(TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface _IPluginManagerATLEvents
	{
		[DispId(1)]
		void PluginWrapProgress([In] int nProgress, [In, MarshalAs(UnmanagedType.BStr)] string PluginName);
		[DispId(2)]
		void PluginWrapCompleted([In] int CompletionStatus);
	}

	/// <summary>
	/// These are handler types for the plugin manager events. Their parameter lists mirror the
	/// matching _IPluginManagerATLEvents methods, so the sink passes arguments straight through.
	/// ComVisible(false) keeps them out of any exported type library.
	/// </summary>
	[ComVisible(false)]
	public delegate void _IPluginManagerATLEvents_PluginWrapCompletedEventHandler([In] int CompletionStatus);

	[ComVisible(false)]
	public delegate void _IPluginManagerATLEvents_PluginWrapProgressEventHandler([In] int nProgress, [In, MarshalAs(UnmanagedType.BStr)] string PluginName);

	/// <summary>
	/// A single argument-free notification, raised through dispatch id 1.
	/// </summary>
	[ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("0A149AD7-D706-49C9-8142-5CBC01B3606D")]
	public interface _IAutomapEnumeratorEvents
	{
		[DispId(1)]
		void ListChanged();
	}

	[ComVisible(false)]
	public delegate void _IAutomapEnumeratorEvents_ListChangedEventHandler();

	/// <summary>
	/// DispIds 1 to 12 identify each server event, and show flags such as bShow arrive as int
	/// rather than bool.
	/// </summary>
	[ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("0554B4E6-393C-4A5D-AD37-E9E608CB860E"), TypeLibType(TypeLibTypeFlags.FDispatchable)]
	public interface _IAutomapServerATLEvents
	{
		[DispId(1)]
		void ShowEditMapping();
		[DispId(2)]
		void HideEditMapping();
		[DispId(3)]
		void GlobalNotification([In] int nType, [In, MarshalAs(UnmanagedType.BStr)] string Label1, [In, MarshalAs(UnmanagedType.BStr)] string Label2, [In, MarshalAs(UnmanagedType.BStr)] string Label3);
		[DispId(4)]
		void PreferenceChanged([In] int PreferenceType, [In] int PreferenceValue);
		[DispId(5)]
		void EditMappingParameterListChanged([In, MarshalAs(UnmanagedType.IUnknown)] object pIUnknown);
		[DispId(6)]
		void EditMappingParameterSelectionChanged([In] int nIndex);
		[DispId(7)]
		void ShowEditToolbar([In] int bShow);
		[DispId(8)]
		void PageChanged([In] int CurrentPage, [In] int MaxPages);
		[DispId(9)]
		void EditMappingParameterChanged([In] int nIndex, [In, MarshalAs(UnmanagedType.BStr)] string sParamName);
		[DispId(10)]
		void ShowMainWindow([In] int TabIndex);
		[DispId(11)]
		void HUDSizeChanged([In] int nWidth, [In] int nHeight);
		[DispId(12)]
		void ShowEditPanel([In] int bShow, [In] int nTab);
	}

	/// <summary>
	/// Each delegate below matches one _IAutomapServerATLEvents method parameter for parameter,
	/// including the BStr and IUnknown marshalling, so a handler receives the values the server
	/// sent.
	/// </summary>
	[ComVisible(false)]
	public delegate void _IAutomapServerATLEvents_EditMappingParameterChangedEventHandler([In] int nIndex, [In, MarshalAs(UnmanagedType.BStr)] string sParamName);

	[ComVisible(false)]
	public delegate void _IAutomapServerATLEvents_EditMappingParameterListChangedEventHandler([In, MarshalAs(UnmanagedType.IUnknown)] object pIUnknown);

	[ComVisible(false)]
	public delegate void _IAutomapServerATLEvents_EditMappingParameterSelectionChangedEventHandler([In] int nIndex);

	[ComVisible(false)]
	public delegate void _IAutomapServerATLEvents_GlobalNotificationEventHandler([In] int nType, [In, MarshalAs(UnmanagedType.BStr)] string Label1, [In, MarshalAs(UnmanagedType.BStr)] string Label2, [In, MarshalAs(UnmanagedType.BStr)] string Label3);

	[ComVisible(false)]
	public delegate void _IAutomapServerATLEvents_HideEditMappingEventHandler();

	[ComVisible(false)]
	public delegate void _IAutomapServerATLEvents_PageChangedEventHandler([In] int CurrentPage, [In] int MaxPages);

	[ComVisible(false)]
	public delegate void _IAutomapServerATLEvents_PreferenceChangedEventHandler([In] int PreferenceType, [In] int PreferenceValue);

	[ComVisible(false)]
	public delegate void _IAutomapServerATLEvents_ShowEditMappingEventHandler();

	[ComVisible(false)]
	public delegate void _IAutomapServerATLEvents_ShowEditPanelEventHandler([In] int bShow, [In] int nTab);

	[ComVisible(false)]
	public delegate void _IAutomapServerATLEvents_ShowEditToolbarEventHandler([In] int bShow);

	[ComVisible(false)]
	public delegate void _IAutomapServerATLEvents_ShowMainWindowEventHandler([In] int TabIndex);

	[ComVisible(false)]
	public delegate void _IAutomapServerATLEvents_HUDSizeChangedEventHandler([In] int nWidth, [In] int nHeight);
}
