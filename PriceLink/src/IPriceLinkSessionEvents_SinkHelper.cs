/*
 * Implements the sink interface by turning each session callback into a call on the delegate field
 * of the same event. A field left null makes that callback do nothing, so a helper carrying one
 * handler ignores the other six events. The provider reads m_dwCookie back when it unadvises this
 * sink.
 */
namespace PriceLink
{
    /// <summary>
    /// One sink advised on the session. It holds a single handler, in the slot of its event, and
    /// the cookie the connection point gave it.
    /// </summary>
    internal sealed class IPriceLinkSessionEvents_SinkHelper : IPriceLinkSessionEvents
    {
        /// <summary>
        /// The provider's Finalize passes this value to Unadvise to drop exactly this sink, so it
        /// must keep the value the connection point returned.
        /// </summary>
        public int m_dwCookie;
        public IPriceLinkSessionEvents_ShutdownEventHandler m_ShutdownDelegate;
        public IPriceLinkSessionEvents_SpikeAutomaticallyDroppedEventHandler m_SpikeAutomaticallyDroppedDelegate;
        public IPriceLinkSessionEvents_AuthenticationFailureEventHandler m_AuthenticationFailureDelegate;
        public IPriceLinkSessionEvents_ConnectionFailureEventHandler m_ConnectionFailureDelegate;
        public IPriceLinkSessionEvents_SpikeEventHandler m_SpikeDelegate;
        public IPriceLinkSessionEvents_DisconnectedEventHandler m_DisconnectedDelegate;
        public IPriceLinkSessionEvents_ConnectedEventHandler m_ConnectedDelegate;

        public void Shutdown()
        {
            // This null check is what lets a helper registered for another event ignore this
            // callback. Every method below repeats it for its own event.
            if (m_ShutdownDelegate != null)
            {
                m_ShutdownDelegate();
            }
        }

        public void SpikeAutomaticallyDropped()
        {
            if (m_SpikeAutomaticallyDroppedDelegate != null)
            {
                m_SpikeAutomaticallyDroppedDelegate();
            }
        }

        public void AuthenticationFailure()
        {
            if (m_AuthenticationFailureDelegate != null)
            {
                m_AuthenticationFailureDelegate();
            }
        }

        public void ConnectionFailure()
        {
            if (m_ConnectionFailureDelegate != null)
            {
                m_ConnectionFailureDelegate();
            }
        }

        public void Spike()
        {
            if (m_SpikeDelegate != null)
            {
                m_SpikeDelegate();
            }
        }

        public void Disconnected()
        {
            if (m_DisconnectedDelegate != null)
            {
                m_DisconnectedDelegate();
            }
        }

        public void Connected()
        {
            if (m_ConnectedDelegate != null)
            {
                m_ConnectedDelegate();
            }
        }
    }
}
