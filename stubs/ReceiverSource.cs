// Stand-in for the EvreLinReceiver COM server, which registers StatusSinkClass and StatusSourceClass
// where COM runs: its status source and the connection point of IEvreLinStatusEvents.
namespace evrelin
{
    using System;
    using System.Reflection;
    using System.Runtime.InteropServices;

    internal sealed class ReceiverSource : StatusSource, UCOMIConnectionPointContainer, IDisposable
    {
        private readonly Receiver receiver;
        private readonly IEvreLinStatusEvents_Event provider;

        internal ReceiverSource(Receiver receiver)
        {
            this.receiver = receiver;
            // The runtime makes the provider named by the event interface over the COM object.
            Type providerType = typeof(IEvreLinStatusEvents_Event).GetCustomAttribute<ComEventInterfaceAttribute>().EventProvider;
            provider = (IEvreLinStatusEvents_Event)Activator.CreateInstance(providerType,
                BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { this }, null);
        }

        public event IEvreLinStatusEvents_MediaStatusChangeEventHandler MediaStatusChange
        {
            add { provider.MediaStatusChange += value; }
            remove { provider.MediaStatusChange -= value; }
        }

        public event IEvreLinStatusEvents_CloseEventHandler Close
        {
            add { provider.Close += value; }
            remove { provider.Close -= value; }
        }

        public void Dispose()
        {
            ((IDisposable)provider).Dispose();
        }

        public void UpdateReference(uint zone)
        {
            receiver.Zone = zone;
        }

        public unsafe void SendInputToApp(string bstrAppClassName, string bstrAppName, uint nInputs, ref tagINPUT2 pInputs)
        {
            receiver.AppClassName = bstrAppClassName;
            receiver.AppName = bstrAppName;
            tagINPUT2[] inputs = new tagINPUT2[nInputs];
            fixed (tagINPUT2* first = &pInputs)
            {
                for (int i = 0; i < inputs.Length; i++)
                    inputs[i] = first[i];
            }
            receiver.Inputs = inputs;
        }

        public void GetStatusVars(object[] StatusVarNames, object[] StatusVarValues)
        {
            int i = 0;
            foreach (var status in receiver.Status)
            {
                if (i >= StatusVarNames.Length || i >= StatusVarValues.Length)
                    break;
                StatusVarNames[i] = status.Key.ToString();
                StatusVarValues[i] = status.Value;
                i++;
            }
        }

        public void FindConnectionPoint(ref Guid riid, out UCOMIConnectionPoint ppCP)
        {
            if (riid != typeof(IEvreLinStatusEvents).GUID)
                throw new COMException("No connection point for this interface.", ReceiverConnectionPoint.CONNECT_E_NOCONNECTION);
            // The point goes out as a COM object, as a COM server's does.
            IntPtr unknown = Marshal.GetComInterfaceForObject(receiver.Point, typeof(UCOMIConnectionPoint));
            try
            {
                ppCP = (UCOMIConnectionPoint)Marshal.GetTypedObjectForIUnknown(unknown, typeof(ReceiverConnectionPointObject));
            }
            finally
            {
                Marshal.Release(unknown);
            }
        }

        public void EnumConnectionPoints(out UCOMIEnumConnectionPoints ppEnum)
        {
            throw new NotImplementedException();
        }
    }

    internal sealed class ReceiverConnectionPoint : UCOMIConnectionPoint
    {
        internal const int CONNECT_E_NOCONNECTION = unchecked((int)0x80040200);

        private readonly Receiver receiver;
        private int lastCookie;

        internal ReceiverConnectionPoint(Receiver receiver)
        {
            this.receiver = receiver;
        }

        /// <summary>
        /// A COM connection point rejects a sink that lacks the outgoing interface with
        /// CONNECT_E_CANNOTCONNECT. This stub's cast throws InvalidCastException instead.
        /// </summary>
        public void Advise(object pUnkSink, out int pdwCookie)
        {
            pdwCookie = ++lastCookie;
            receiver.Sinks.Add(pdwCookie, (IEvreLinStatusEvents)pUnkSink);
        }

        public void Unadvise(int dwCookie)
        {
            if (!receiver.Sinks.Remove(dwCookie))
                throw new COMException("No connection under this cookie.", CONNECT_E_NOCONNECTION);
        }

        /// <summary>
        /// A COM connection point reports the IID of its outgoing interface here, but this stub
        /// throws NotImplementedException.
        /// </summary>
        public void GetConnectionInterface(out Guid pIID)
        {
            throw new NotImplementedException();
        }

        public void GetConnectionPointContainer(out UCOMIConnectionPointContainer ppCPC)
        {
            throw new NotImplementedException();
        }

        public void EnumConnections(out UCOMIEnumConnections ppEnum)
        {
            throw new NotImplementedException();
        }
    }

    /// <summary>
    /// The COM class that the connection point is wrapped in when it goes out.
    /// </summary>
    [ComImport()]
    [Guid("5E0C1C52-7B8A-4F0D-9E61-2D4A3C8B7F10")]
    internal class ReceiverConnectionPointObject
    {
    }
}
