namespace evrelin
{
    using System;
    using Microsoft.Win32;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    /// <summary>
    /// This class is the .NET wrapper's event sink implementation.
    /// When an object of this class is registered with the COM
    /// object, the appropriate method will be invoked
    /// when the COM object receives a notification for the
    /// associated connection point interface.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class IEvreLinStatusEvents_SinkHelper : evrelin.IEvreLinStatusEvents
    {
        /// <summary>
        /// Initializes a new instance of the IEvreLinStatusEvents_SinkHelper class.
        /// </summary>
        internal IEvreLinStatusEvents_SinkHelper()
        {
            // The cookie stays zero until Advise returns the real one. The provider sets the
            // cookie and one delegate right after construction.
            m_dwCookie = 0;
            m_CloseDelegate = null;
            m_MediaStatusChangeDelegate = null;
        }

        /// <summary>
        /// The cookie that represents this event handler object when it was added
        /// to the list of event handlers.
        /// </summary>
        public int m_dwCookie;
        /// <summary>
        /// Delegate to invoke when COM object calls the Close method
        /// </summary>
        public evrelin.IEvreLinStatusEvents_CloseEventHandler m_CloseDelegate;
        /// <summary>
        /// Delegate to invoke when COM object calls the MediaStatusChange method
        /// </summary>
        public evrelin.IEvreLinStatusEvents_MediaStatusChangeEventHandler m_MediaStatusChangeDelegate;

        /// <summary>
        /// Invokes the Close delegate
        /// </summary>
        public void Close(int Session)
        {
            // Each helper carries only one of the two delegates, so the other event is ignored
            // here.
            if (m_CloseDelegate != null)
                m_CloseDelegate(Session);
        }

        /// <summary>
        /// Invokes the MediaStatusChange delegate
        /// </summary>
        public void MediaStatusChange(int Session, evrelin.MEDIASTATUSPROPERTYTAG[] Tags, object[] Properties)
        {
            // The null check is needed because Advise happens before the provider assigns the
            // delegate, and a helper made for Close has none here.
            if (m_MediaStatusChangeDelegate != null)
                m_MediaStatusChangeDelegate(Session, Tags, Properties);
        }

    }

    /// <summary>
    /// Used to wrap the COM methods in the class's corresponding
    /// connection point interface as .NET events.
    /// </summary>
    [ComVisible(false)]
    public delegate void IEvreLinStatusEvents_CloseEventHandler([In] int Session);

    /// <summary>
    /// Used to wrap the COM methods in the class's corresponding
    /// connection point interface as .NET events.
    /// </summary>
    [ComVisible(false)]
    public delegate void IEvreLinStatusEvents_MediaStatusChangeEventHandler([In] int Session, [In] MEDIASTATUSPROPERTYTAG[] Tags, [In] object[] Properties);

}
