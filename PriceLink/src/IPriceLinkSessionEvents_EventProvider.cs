/*
 * Connects COM connection-point events to .NET delegates for seven session events. Each handler
 * added gets its own sink helper, registered with the event source through Advise, and removing
 * that handler unregisters the helper with Unadvise. All seven events share the connection point
 * and the helper list. Both are created on the first add and set back to null when the last helper
 * is removed, so the next add starts over through Init. The constructor must receive the source's
 * connection-point container before any add runs, and every add and remove locks the provider
 * instance so these state changes never interleave.
 */
namespace PriceLink
{
    using System;
    using System.Runtime.InteropServices;
    using System.Collections;
    internal sealed partial class IPriceLinkSessionEvents_EventProvider : IPriceLinkSessionEvents_Event, IDisposable
    {
        /// <summary>
        /// Set once by the constructor; Init reads it every time the connection point has to be
        /// looked up again.
        /// </summary>
        private UCOMIConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Holds one sink helper per added handler, for any of the events. It is null until the
        /// first add and again after the last remove, and its count decides when the connection
        /// point is released.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null means no live subscription, so every add checks it to decide whether Init must run
        /// first.
        /// </summary>
        private UCOMIConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Asks the container for the connection point of the event interface whose identifier is
        /// the GUID below, then starts a fresh empty helper list. A failing lookup surfaces as an
        /// exception before either field is assigned.
        /// </summary>
        private void Init()
        {
            UCOMIConnectionPoint tmp;
            Guid _sinkId = new Guid("{37DF09B4-D2AC-4A8E-9359-B3F27CDC84DD}");
            m_ConnectionPointContainer.FindConnectionPoint(ref _sinkId, out tmp);
            m_ConnectionPoint = tmp;
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// Registers a new sink on every call, even for a delegate added before, so adding one
        /// handler twice gives two Advise connections and two list entries.
        /// </summary>
        public void add_Shutdown(IPriceLinkSessionEvents_ShutdownEventHandler value)
        {
            lock(this)
            {
                if (null == m_ConnectionPoint)
                {
                    Init();
                }
                IPriceLinkSessionEvents_SinkHelper _SinkHelper = new IPriceLinkSessionEvents_SinkHelper();
                // Advise runs before the delegate is stored and writes its cookie straight into
                // the helper. If Advise throws, the helper never reaches the list, but a
                // connection point just obtained by Init stays held.
                m_ConnectionPoint.Advise(_SinkHelper, out _SinkHelper.m_dwCookie);
                _SinkHelper.m_ShutdownDelegate = value;
                m_aEventSinkHelpers.Add(_SinkHelper);
            }
        }
        
        /// <summary>
        /// Removes at most one registration: the first helper whose Shutdown delegate equals value.
        /// With one handler added twice, the first remove unadvises entry 0 and leaves one
        /// subscription, and a second remove clears the other. A handler that was never added
        /// leaves everything unchanged.
        /// </summary>
        public void remove_Shutdown(IPriceLinkSessionEvents_ShutdownEventHandler value)
        {
            lock(this)
            {
                // With no live subscription the list is null, and there is nothing to remove.
                for (int _Index = 0; null != m_aEventSinkHelpers && _Index < m_aEventSinkHelpers.Count; _Index++)
                {
                    IPriceLinkSessionEvents_SinkHelper _SinkHelper = ((IPriceLinkSessionEvents_SinkHelper)(m_aEventSinkHelpers[_Index]));
                    // Delegate equality compares target and method, so a new delegate built from
                    // the same method on the same object still matches.
                    if ((null != _SinkHelper.m_ShutdownDelegate) && _SinkHelper.m_ShutdownDelegate.Equals(value))
                    {
                        // The entry leaves the list before Unadvise, so if Unadvise throws, the
                        // helper is already gone from the list.
                        m_aEventSinkHelpers.RemoveAt(_Index);
                        m_ConnectionPoint.Unadvise(_SinkHelper.m_dwCookie);
                        // Once the last helper of any event is gone, the connection point's COM
                        // reference is released and both fields are nulled, which makes the next
                        // add call Init again.
                        if (0 == m_aEventSinkHelpers.Count)
                        {
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        // Required: the list may now be null, and every entry after the removed
                        // one has shifted down by one index.
                        break;
                    }
                }
            }
        }
        
        /// <summary>
        /// Same steps as the other adds; of the helper's delegate fields, only the
        /// SpikeAutomaticallyDropped one is assigned here.
        /// </summary>
        public void add_SpikeAutomaticallyDropped(IPriceLinkSessionEvents_SpikeAutomaticallyDroppedEventHandler value)
        {
            lock(this)
            {
                if (null == m_ConnectionPoint)
                {
                    Init();
                }
                IPriceLinkSessionEvents_SinkHelper _SinkHelper = new IPriceLinkSessionEvents_SinkHelper();
                // The cookie is what Unadvise needs later to end this one registration without
                // touching the others.
                m_ConnectionPoint.Advise(_SinkHelper, out _SinkHelper.m_dwCookie);
                _SinkHelper.m_SpikeAutomaticallyDroppedDelegate = value;
                m_aEventSinkHelpers.Add(_SinkHelper);
            }
        }
        
        /// <summary>
        /// Only a helper whose SpikeAutomaticallyDropped delegate matches is taken; helpers added
        /// through other events are passed over unless that field matches.
        /// </summary>
        public void remove_SpikeAutomaticallyDropped(IPriceLinkSessionEvents_SpikeAutomaticallyDroppedEventHandler value)
        {
            lock(this)
            {
                for (int _Index = 0; null != m_aEventSinkHelpers && _Index < m_aEventSinkHelpers.Count; _Index++)
                {
                    IPriceLinkSessionEvents_SinkHelper _SinkHelper = ((IPriceLinkSessionEvents_SinkHelper)(m_aEventSinkHelpers[_Index]));
                    if ((null != _SinkHelper.m_SpikeAutomaticallyDroppedDelegate) && _SinkHelper.m_SpikeAutomaticallyDroppedDelegate.Equals(value))
                    {
                        m_aEventSinkHelpers.RemoveAt(_Index);
                        m_ConnectionPoint.Unadvise(_SinkHelper.m_dwCookie);
                        // Example: with one Spike and two Connected subscriptions, removing them
                        // one by one keeps the connection point until the third removal brings
                        // Count to 0.
                        if (0 == m_aEventSinkHelpers.Count)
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
        
        /// <summary>
        /// The lock also covers Init, so two first adds on different threads cannot both look up
        /// the connection point.
        /// </summary>
        public void add_AuthenticationFailure(IPriceLinkSessionEvents_AuthenticationFailureEventHandler value)
        {
            lock(this)
            {
                if (null == m_ConnectionPoint)
                {
                    Init();
                }
                IPriceLinkSessionEvents_SinkHelper _SinkHelper = new IPriceLinkSessionEvents_SinkHelper();
                m_ConnectionPoint.Advise(_SinkHelper, out _SinkHelper.m_dwCookie);
                _SinkHelper.m_AuthenticationFailureDelegate = value;
                // The helper enters the list only after Advise has succeeded and its delegate is
                // set.
                m_aEventSinkHelpers.Add(_SinkHelper);
            }
        }
        
        /// <summary>
        /// Same search as the other removes, matching on the AuthenticationFailure delegate.
        /// </summary>
        public void remove_AuthenticationFailure(IPriceLinkSessionEvents_AuthenticationFailureEventHandler value)
        {
            lock(this)
            {
                for (int _Index = 0; null != m_aEventSinkHelpers && _Index < m_aEventSinkHelpers.Count; _Index++)
                {
                    IPriceLinkSessionEvents_SinkHelper _SinkHelper = ((IPriceLinkSessionEvents_SinkHelper)(m_aEventSinkHelpers[_Index]));
                    if ((null != _SinkHelper.m_AuthenticationFailureDelegate) && _SinkHelper.m_AuthenticationFailureDelegate.Equals(value))
                    {
                        m_aEventSinkHelpers.RemoveAt(_Index);
                        // Uses the cookie saved when this helper was advised, so only its own
                        // registration ends.
                        m_ConnectionPoint.Unadvise(_SinkHelper.m_dwCookie);
                        if (0 == m_aEventSinkHelpers.Count)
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
        
        /// <summary>
        /// Registers a ConnectionFailure handler on a new helper; earlier handlers of any event
        /// stay advised.
        /// </summary>
        public void add_ConnectionFailure(IPriceLinkSessionEvents_ConnectionFailureEventHandler value)
        {
            lock(this)
            {
                if (null == m_ConnectionPoint)
                {
                    Init();
                }
                IPriceLinkSessionEvents_SinkHelper _SinkHelper = new IPriceLinkSessionEvents_SinkHelper();
                m_ConnectionPoint.Advise(_SinkHelper, out _SinkHelper.m_dwCookie);
                _SinkHelper.m_ConnectionFailureDelegate = value;
                m_aEventSinkHelpers.Add(_SinkHelper);
            }
        }
        
        /// <summary>
        /// Removes the first matching ConnectionFailure registration, if there is one.
        /// </summary>
        public void remove_ConnectionFailure(IPriceLinkSessionEvents_ConnectionFailureEventHandler value)
        {
            lock(this)
            {
                for (int _Index = 0; null != m_aEventSinkHelpers && _Index < m_aEventSinkHelpers.Count; _Index++)
                {
                    IPriceLinkSessionEvents_SinkHelper _SinkHelper = ((IPriceLinkSessionEvents_SinkHelper)(m_aEventSinkHelpers[_Index]));
                    if ((null != _SinkHelper.m_ConnectionFailureDelegate) && _SinkHelper.m_ConnectionFailureDelegate.Equals(value))
                    {
                        m_aEventSinkHelpers.RemoveAt(_Index);
                        m_ConnectionPoint.Unadvise(_SinkHelper.m_dwCookie);
                        // A nonzero count here means other subscriptions still rely on the shared
                        // connection point, so it is kept.
                        if (0 == m_aEventSinkHelpers.Count)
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
        
        /// <summary>
        /// Registers a Spike handler on a new helper, running Init first when no subscription is
        /// live.
        /// </summary>
        public void add_Spike(IPriceLinkSessionEvents_SpikeEventHandler value)
        {
            lock(this)
            {
                if (null == m_ConnectionPoint)
                {
                    Init();
                }
                IPriceLinkSessionEvents_SinkHelper _SinkHelper = new IPriceLinkSessionEvents_SinkHelper();
                m_ConnectionPoint.Advise(_SinkHelper, out _SinkHelper.m_dwCookie);
                _SinkHelper.m_SpikeDelegate = value;
                m_aEventSinkHelpers.Add(_SinkHelper);
            }
        }
        
        /// <summary>
        /// Removes the first matching Spike registration, if there is one.
        /// </summary>
        public void remove_Spike(IPriceLinkSessionEvents_SpikeEventHandler value)
        {
            lock(this)
            {
                for (int _Index = 0; null != m_aEventSinkHelpers && _Index < m_aEventSinkHelpers.Count; _Index++)
                {
                    IPriceLinkSessionEvents_SinkHelper _SinkHelper = ((IPriceLinkSessionEvents_SinkHelper)(m_aEventSinkHelpers[_Index]));
                    if ((null != _SinkHelper.m_SpikeDelegate) && _SinkHelper.m_SpikeDelegate.Equals(value))
                    {
                        m_aEventSinkHelpers.RemoveAt(_Index);
                        m_ConnectionPoint.Unadvise(_SinkHelper.m_dwCookie);
                        if (0 == m_aEventSinkHelpers.Count)
                        {
                            // Releasing here rather than in Dispose means an idle provider holds
                            // no connection point.
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }
        
        /// <summary>
        /// Registers a Disconnected handler on a new helper; each call adds its own Advise
        /// connection.
        /// </summary>
        public void add_Disconnected(IPriceLinkSessionEvents_DisconnectedEventHandler value)
        {
            lock(this)
            {
                if (null == m_ConnectionPoint)
                {
                    Init();
                }
                IPriceLinkSessionEvents_SinkHelper _SinkHelper = new IPriceLinkSessionEvents_SinkHelper();
                m_ConnectionPoint.Advise(_SinkHelper, out _SinkHelper.m_dwCookie);
                _SinkHelper.m_DisconnectedDelegate = value;
                m_aEventSinkHelpers.Add(_SinkHelper);
            }
        }
        
        /// <summary>
        /// Removes the first matching Disconnected registration, if there is one.
        /// </summary>
        public void remove_Disconnected(IPriceLinkSessionEvents_DisconnectedEventHandler value)
        {
            lock(this)
            {
                for (int _Index = 0; null != m_aEventSinkHelpers && _Index < m_aEventSinkHelpers.Count; _Index++)
                {
                    IPriceLinkSessionEvents_SinkHelper _SinkHelper = ((IPriceLinkSessionEvents_SinkHelper)(m_aEventSinkHelpers[_Index]));
                    if ((null != _SinkHelper.m_DisconnectedDelegate) && _SinkHelper.m_DisconnectedDelegate.Equals(value))
                    {
                        // Removing by index is valid because the lock keeps the list from changing
                        // between the read above and this call.
                        m_aEventSinkHelpers.RemoveAt(_Index);
                        m_ConnectionPoint.Unadvise(_SinkHelper.m_dwCookie);
                        if (0 == m_aEventSinkHelpers.Count)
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
        
        /// <summary>
        /// Registers a Connected handler on a new helper, running Init first when no subscription
        /// is live.
        /// </summary>
        public void add_Connected(IPriceLinkSessionEvents_ConnectedEventHandler value)
        {
            lock(this)
            {
                if (null == m_ConnectionPoint)
                {
                    Init();
                }
                IPriceLinkSessionEvents_SinkHelper _SinkHelper = new IPriceLinkSessionEvents_SinkHelper();
                m_ConnectionPoint.Advise(_SinkHelper, out _SinkHelper.m_dwCookie);
                _SinkHelper.m_ConnectedDelegate = value;
                m_aEventSinkHelpers.Add(_SinkHelper);
            }
        }
        
        /// <summary>
        /// Removes the first matching Connected registration, if there is one.
        /// </summary>
        public void remove_Connected(IPriceLinkSessionEvents_ConnectedEventHandler value)
        {
            lock(this)
            {
                for (int _Index = 0; null != m_aEventSinkHelpers && _Index < m_aEventSinkHelpers.Count; _Index++)
                {
                    IPriceLinkSessionEvents_SinkHelper _SinkHelper = ((IPriceLinkSessionEvents_SinkHelper)(m_aEventSinkHelpers[_Index]));
                    if ((null != _SinkHelper.m_ConnectedDelegate) && _SinkHelper.m_ConnectedDelegate.Equals(value))
                    {
                        m_aEventSinkHelpers.RemoveAt(_Index);
                        m_ConnectionPoint.Unadvise(_SinkHelper.m_dwCookie);
                        if (0 == m_aEventSinkHelpers.Count)
                        {
                            // After this the provider is back in its starting state and can be
                            // subscribed to again.
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }
        
        /// <summary>
        /// The cast throws InvalidCastException when container does not implement the interface. No
        /// COM call is made until the first add.
        /// </summary>
        public IPriceLinkSessionEvents_EventProvider(object container)
        {
            m_ConnectionPointContainer = ((UCOMIConnectionPointContainer)(container));
        }
        
        /// <summary>
        /// Calls the class's Finalize method directly, then SuppressFinalize stops the garbage
        /// collector from running the finalizer again for this object.
        /// </summary>
        public void Dispose()
        {
            Finalize();
            System.GC.SuppressFinalize(this);
        }
    }
}
