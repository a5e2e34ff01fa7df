/*
 * Delegate types for the session events, one per event, all with no parameters and no return
 * value; a sink helper stores one of them and calls it when the session raises that event.
 */
namespace PriceLink
{
    public delegate void IPriceLinkSessionEvents_ShutdownEventHandler();

    public delegate void IPriceLinkSessionEvents_SpikeAutomaticallyDroppedEventHandler();

    public delegate void IPriceLinkSessionEvents_AuthenticationFailureEventHandler();

    public delegate void IPriceLinkSessionEvents_ConnectionFailureEventHandler();

    public delegate void IPriceLinkSessionEvents_SpikeEventHandler();

    public delegate void IPriceLinkSessionEvents_DisconnectedEventHandler();

    public delegate void IPriceLinkSessionEvents_ConnectedEventHandler();
}
