namespace evrelin
{
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Handles adding and removing IEvreLinStatusEvents event handlers, and fires the events when the
    /// corresponding method is invoked on the COM object
    /// </summary>
    internal sealed partial class IEvreLinStatusEvents_EventProvider : evrelin.IEvreLinStatusEvents_Event, IDisposable
    {
        /// <summary>
        /// Keeps track of event handlers
        /// </summary>
        private ArrayList m_aEventSinkHelpers;

        /// <summary>
        /// Stores the connection point container object
        /// </summary>
        private UCOMIConnectionPointContainer m_ConnectionPointContainer;

        /// <summary>
        /// Stores the connection point object
        /// </summary>
        private UCOMIConnectionPoint m_ConnectionPoint;

        #region Initialization and termination

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="ConnectionPointContainer">The connection point container object</param>
        public IEvreLinStatusEvents_EventProvider(Object ConnectionPointContainer)
        {
            // The cast fails here if the object is not a connection point container. No connection
            // is made until the first handler is added.
            m_ConnectionPointContainer = (UCOMIConnectionPointContainer)ConnectionPointContainer;
        }

        /// <summary>
        /// Initializes the connection to the connectionpoint
        /// </summary>
        private void Init()
        {
            UCOMIConnectionPoint pCP = null;
            // Id of the outgoing interface whose connection point is looked up below.
            Guid iid = typeof(evrelin.IEvreLinStatusEvents).GUID;

            // FindConnectionPoint fails if the container has no connection point for this id, and
            // then nothing is assigned.
            m_ConnectionPointContainer.FindConnectionPoint(ref iid, out pCP);

            m_ConnectionPoint = pCP;
            // The list is created anew each time because removing the last handler sets it to
            // null.
            m_aEventSinkHelpers = new ArrayList();
        }

        #endregion

        #region Event wireup

        /// <summary>
        /// Adds a new event sink helper to handle the methodname method
        /// </summary>
        /// <param name="handler">The delegate that handles the method</param>
        public void add_Close(evrelin.IEvreLinStatusEvents_CloseEventHandler handler)
        {
            // Locking on this makes add and remove run one at a time, so the connection point
            // cannot be released while another handler is being advised.
            lock (this)
            {
                // The connection is made lazily on the first handler, and again after the last
                // handler was removed.
                if( m_ConnectionPoint == null )
                    Init();

                int cookie = 0;
                evrelin.IEvreLinStatusEvents_SinkHelper helper = new evrelin.IEvreLinStatusEvents_SinkHelper();

                // Advise runs before the delegate is set. An event arriving in between reaches a
                // helper with no delegate and is dropped.
                m_ConnectionPoint.Advise(helper, out cookie);
                // The cookie is kept so remove can Unadvise exactly this sink.
                helper.m_dwCookie = cookie;
                helper.m_CloseDelegate = handler;
                // Each add advises its own helper, so adding one handler twice makes it run twice
                // per event.
                m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// Removes the event sink helper that is handling the method of the delegate
        /// </summary>
        /// <param name="handler">The delegate associated with the event sink helper</param>
        public void remove_Close(evrelin.IEvreLinStatusEvents_CloseEventHandler handler)
        {
            lock (this)
            {
                // The count is read once. This holds only because the loop breaks right after
                // RemoveAt.
                int iConnections = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
                for (int i = 0; i < iConnections; i++)
                {
                    evrelin.IEvreLinStatusEvents_SinkHelper helper = (evrelin.IEvreLinStatusEvents_SinkHelper)m_aEventSinkHelpers[i];
                    // Helpers made for MediaStatusChange have no Close delegate and are skipped.
                    // Equals matches any delegate for the same method and target, not only the
                    // same instance.
                    if (helper.m_CloseDelegate != null && helper.m_CloseDelegate.Equals(handler))
                    {
                        // The helper leaves the list before Unadvise, so the list never holds a
                        // sink that is no longer advised.
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        // With no sinks left, the connection point is released and nulled, so the
                        // next add runs Init again.
                        if (m_aEventSinkHelpers.Count < 1)
                        {
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        // Only the first matching helper is removed per call, which undoes one
                        // add.
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Adds a new event sink helper to handle the methodname method
        /// </summary>
        /// <param name="handler">The delegate that handles the method</param>
        public void add_MediaStatusChange(evrelin.IEvreLinStatusEvents_MediaStatusChangeEventHandler handler)
        {
            // Same steps as add_Close, but the helper carries the MediaStatusChange delegate.
            lock (this)
            {
                if( m_ConnectionPoint == null )
                    Init();

                int cookie = 0;
                evrelin.IEvreLinStatusEvents_SinkHelper helper = new evrelin.IEvreLinStatusEvents_SinkHelper();

                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_MediaStatusChangeDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// Removes the event sink helper that is handling the method of the delegate
        /// </summary>
        /// <param name="handler">The delegate associated with the event sink helper</param>
        public void remove_MediaStatusChange(evrelin.IEvreLinStatusEvents_MediaStatusChangeEventHandler handler)
        {
            // Mirrors remove_Close. Only helpers holding a MediaStatusChange delegate can match.
            lock (this)
            {
                int iConnections = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
                for (int i = 0; i < iConnections; i++)
                {
                    evrelin.IEvreLinStatusEvents_SinkHelper helper = (evrelin.IEvreLinStatusEvents_SinkHelper)m_aEventSinkHelpers[i];
                    if (helper.m_MediaStatusChangeDelegate != null && helper.m_MediaStatusChangeDelegate.Equals(handler))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        if (m_aEventSinkHelpers.Count < 1)
                        {
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }

        #endregion
        public void Dispose()
        {
            Disconnect();
            GC.SuppressFinalize(this);
        }

    }
}
