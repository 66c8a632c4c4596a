/*
 * Exposes the two IEvreLinStatusEvents_Event events on the provider by forwarding each add and
 * remove to the provider's add_ and remove_ methods. It also tears the connection down on demand.
 */
namespace evrelin
{
    using System.Runtime.InteropServices;

    internal sealed partial class IEvreLinStatusEvents_EventProvider
    {
        /// <summary>
        /// The implementation is explicit, so the event is reachable only through the interface,
        /// which is how ReceiverSource's provider field reaches it.
        /// </summary>
        event evrelin.IEvreLinStatusEvents_MediaStatusChangeEventHandler evrelin.IEvreLinStatusEvents_Event.MediaStatusChange
        {
            add { add_MediaStatusChange(value); }
            remove { remove_MediaStatusChange(value); }
        }

        event evrelin.IEvreLinStatusEvents_CloseEventHandler evrelin.IEvreLinStatusEvents_Event.Close
        {
            add { add_Close(value); }
            remove { remove_Close(value); }
        }

        /// <summary>
        /// Unadvises every helper still advised and releases the connection point.
        /// </summary>
        private void Disconnect()
        {
            lock (this)
            {
                // Nulling the fields below makes a later call, or a call with no connection made
                // yet, return here.
                if (m_ConnectionPoint == null)
                    return;
                foreach (evrelin.IEvreLinStatusEvents_SinkHelper helper in m_aEventSinkHelpers)
                    m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                // ReleaseComObject accepts only a runtime callable wrapper and throws
                // ArgumentException on a plain managed object.
                Marshal.ReleaseComObject(m_ConnectionPoint);
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
            }
        }
    }
}
