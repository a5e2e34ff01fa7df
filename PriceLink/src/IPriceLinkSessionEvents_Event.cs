namespace PriceLink
{
    /// <summary>
    /// The session's events as .NET events. IPriceLinkSessionEvents_EventProvider implements it,
    /// advising one sink on the session for every handler added.
    /// </summary>
    public interface IPriceLinkSessionEvents_Event
    {
        event IPriceLinkSessionEvents_ShutdownEventHandler Shutdown;

        event IPriceLinkSessionEvents_SpikeAutomaticallyDroppedEventHandler SpikeAutomaticallyDropped;

        event IPriceLinkSessionEvents_AuthenticationFailureEventHandler AuthenticationFailure;

        event IPriceLinkSessionEvents_ConnectionFailureEventHandler ConnectionFailure;

        event IPriceLinkSessionEvents_SpikeEventHandler Spike;

        event IPriceLinkSessionEvents_DisconnectedEventHandler Disconnected;

        event IPriceLinkSessionEvents_ConnectedEventHandler Connected;
    }
}
