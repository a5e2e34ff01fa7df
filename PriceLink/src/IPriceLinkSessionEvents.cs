namespace PriceLink
{
    /// <summary>
    /// The sink interface the session calls back on, one method per event.
    /// </summary>
    public interface IPriceLinkSessionEvents
    {
        void Shutdown();

        void SpikeAutomaticallyDropped();

        void AuthenticationFailure();

        void ConnectionFailure();

        void Spike();

        void Disconnected();

        void Connected();
    }
}
