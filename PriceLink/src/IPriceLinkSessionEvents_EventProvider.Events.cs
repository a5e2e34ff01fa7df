/*
 * Maps the session's events onto add_ and remove_ methods, one pair per event, so each handler
 * added or removed goes through those methods and not through a field-backed event. Finalize walks
 * m_aEventSinkHelpers and unadvises each helper on m_ConnectionPoint by its cookie. It then
 * releases the connection point. The whole walk runs while holding the lock on this instance.
 */
namespace PriceLink
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The provider's event side: each event's add and remove go to the add_ and remove_ methods
    /// of the other part, and Finalize undoes every advisement still live.
    /// </summary>
    internal sealed partial class IPriceLinkSessionEvents_EventProvider
    {
        /// <summary>
        /// Explicit interface implementation: the event can only be reached through an
        /// IPriceLinkSessionEvents_Event reference, such as the PriceLinkSession interface that
        /// callers hold. Every event below follows the same pattern.
        /// </summary>
        event IPriceLinkSessionEvents_ShutdownEventHandler IPriceLinkSessionEvents_Event.Shutdown
        {
            add { add_Shutdown(value); }
            remove { remove_Shutdown(value); }
        }

        event IPriceLinkSessionEvents_SpikeAutomaticallyDroppedEventHandler IPriceLinkSessionEvents_Event.SpikeAutomaticallyDropped
        {
            add { add_SpikeAutomaticallyDropped(value); }
            remove { remove_SpikeAutomaticallyDropped(value); }
        }

        event IPriceLinkSessionEvents_AuthenticationFailureEventHandler IPriceLinkSessionEvents_Event.AuthenticationFailure
        {
            add { add_AuthenticationFailure(value); }
            remove { remove_AuthenticationFailure(value); }
        }

        event IPriceLinkSessionEvents_ConnectionFailureEventHandler IPriceLinkSessionEvents_Event.ConnectionFailure
        {
            add { add_ConnectionFailure(value); }
            remove { remove_ConnectionFailure(value); }
        }

        event IPriceLinkSessionEvents_SpikeEventHandler IPriceLinkSessionEvents_Event.Spike
        {
            add { add_Spike(value); }
            remove { remove_Spike(value); }
        }

        event IPriceLinkSessionEvents_DisconnectedEventHandler IPriceLinkSessionEvents_Event.Disconnected
        {
            add { add_Disconnected(value); }
            remove { remove_Disconnected(value); }
        }

        event IPriceLinkSessionEvents_ConnectedEventHandler IPriceLinkSessionEvents_Event.Connected
        {
            add { add_Connected(value); }
            remove { remove_Connected(value); }
        }

        /// <summary>
        /// Unadvises every listed sink and releases the connection point. Failures are swallowed,
        /// so cleanup never throws out of Dispose.
        /// </summary>
        public void Finalize()
        {
            // Locks on the provider instance itself, so any other code that locks the same
            // provider waits until unadvising is done.
            lock(this)
            {
                try
                {
                    // When no connection point is held, both the unadvise loop and the release are
                    // skipped.
                    if (null != m_ConnectionPoint)
                    {
                        foreach (IPriceLinkSessionEvents_SinkHelper _SinkHelper in m_aEventSinkHelpers)
                        {
                            // If an Unadvise throws, the loop stops at that helper and the release
                            // below is skipped. The empty catch absorbs the exception.
                            m_ConnectionPoint.Unadvise(_SinkHelper.m_dwCookie);
                        }
                        // Drops the runtime callable wrapper's reference to the connection point,
                        // but only after the loop has unadvised every helper.
                        Marshal.ReleaseComObject(m_ConnectionPoint);
                    }
                }
                catch (Exception)
                {
                }
            }
        }
    }
}
