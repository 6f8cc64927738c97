// Stand-in for the COM server, which is not on this machine: the connection point part that
// every stand-in object that raises events shares. It does what the runtime and the server do
// for the library's event providers, so that their add, remove and sink helpers run for real.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace ServerStandIn
{
    public class ConnectionPointContainer : IConnectionPointContainer
    {
        readonly Dictionary<Guid, ConnectionPoint> points = new Dictionary<Guid, ConnectionPoint>();
        readonly Dictionary<Type, object> providers = new Dictionary<Type, object>();

        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
        {
            ppCP = Point(riid).Wrap();
        }

        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum)
        {
            throw new NotImplementedException();
        }

        // The runtime's part of an add or remove on the _Event interface T: the provider that T's
        // ComEventInterface attribute names, made once for this object with it as the container.
        protected T Provider<T>()
        {
            object provider;
            if (!providers.TryGetValue(typeof(T), out provider))
            {
                var attribute = (ComEventInterfaceAttribute)Attribute.GetCustomAttribute(typeof(T), typeof(ComEventInterfaceAttribute));
                provider = Activator.CreateInstance(attribute.EventProvider, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { this }, null);
                providers[typeof(T)] = provider;
            }
            return (T)provider;
        }

        // The runtime's part of a client's final release of this object: it disposes the providers
        // that it made for it, and a later add makes new ones.
        public void ReleaseProviders()
        {
            foreach (IDisposable provider in providers.Values)
                provider.Dispose();
            providers.Clear();
        }

        // Calls a method of the source interface T on every sink advised on T's connection point.
        public void Raise<T>(Action<T> call)
        {
            foreach (object sink in Point(typeof(T).GUID).Sinks())
                call((T)sink);
        }

        ConnectionPoint Point(Guid iid)
        {
            ConnectionPoint point;
            if (!points.TryGetValue(iid, out point))
            {
                point = new ConnectionPoint(iid);
                points[iid] = point;
            }
            return point;
        }
    }

    // A connection point that is a real COM object: a block whose first word points to a vtable
    // of IUnknown and IConnectionPoint, built from the delegates below. The providers release it
    // with Marshal.ReleaseComObject, which needs a runtime callable wrapper. The block is never
    // freed, since a wrapper may outlive this object.
    class ConnectionPoint
    {
        const int S_OK = 0, E_NOTIMPL = unchecked((int)0x80004001), E_NOINTERFACE = unchecked((int)0x80004002), CONNECT_E_NOCONNECTION = unchecked((int)0x80040200);
        static readonly Guid IID_IUnknown = new Guid("00000000-0000-0000-C000-000000000046");
        static readonly CountMethod count = Count;

        delegate int QueryInterfaceMethod(IntPtr self, ref Guid iid, out IntPtr ppv);
        delegate int CountMethod(IntPtr self);
        delegate int GetInterfaceMethod(IntPtr self, out Guid iid);
        delegate int GetPointerMethod(IntPtr self, out IntPtr result);
        delegate int AdviseMethod(IntPtr self, IntPtr pUnkSink, out int cookie);
        delegate int UnadviseMethod(IntPtr self, int cookie);

        readonly Guid iid;
        readonly Delegate[] vtable;
        readonly IntPtr block;
        readonly SortedDictionary<int, object> sinks = new SortedDictionary<int, object>();
        int lastCookie;

        public ConnectionPoint(Guid iid)
        {
            this.iid = iid;
            vtable = new Delegate[]
            {
                new QueryInterfaceMethod(QueryInterface), count, count,
                new GetInterfaceMethod(GetConnectionInterface), new GetPointerMethod(NotImplemented),
                new AdviseMethod(Advise), new UnadviseMethod(Unadvise), new GetPointerMethod(NotImplemented)
            };
            block = Marshal.AllocHGlobal(IntPtr.Size * (vtable.Length + 1));
            Marshal.WriteIntPtr(block, block + IntPtr.Size);
            for (int i = 0; i < vtable.Length; i++)
                Marshal.WriteIntPtr(block, IntPtr.Size * (i + 1), Marshal.GetFunctionPointerForDelegate(vtable[i]));
            GC.SuppressFinalize(count);
        }

        public IConnectionPoint Wrap()
        {
            return (IConnectionPoint)Marshal.GetObjectForIUnknown(block);
        }

        public List<object> Sinks()
        {
            return new List<object>(sinks.Values);
        }

        int QueryInterface(IntPtr self, ref Guid riid, out IntPtr ppv)
        {
            if (riid != IID_IUnknown && riid != typeof(IConnectionPoint).GUID)
            {
                ppv = IntPtr.Zero;
                return E_NOINTERFACE;
            }
            ppv = self;
            return S_OK;
        }

        // AddRef and Release keep no count: the container keeps this object. A wrapper's finalizer
        // may call Release at any time, also while the domain unloads and after this object is
        // gone, so they are one static method whose thunk is never freed.
        static int Count(IntPtr self)
        {
            return 1;
        }

        int GetConnectionInterface(IntPtr self, out Guid result)
        {
            result = iid;
            return S_OK;
        }

        // GetConnectionPointContainer and EnumConnections: no provider calls them.
        int NotImplemented(IntPtr self, out IntPtr result)
        {
            result = IntPtr.Zero;
            return E_NOTIMPL;
        }

        int Advise(IntPtr self, IntPtr pUnkSink, out int cookie)
        {
            cookie = ++lastCookie;
            sinks[cookie] = Marshal.GetObjectForIUnknown(pUnkSink);
            return S_OK;
        }

        int Unadvise(IntPtr self, int cookie)
        {
            return sinks.Remove(cookie) ? S_OK : CONNECT_E_NOCONNECTION;
        }
    }
}
