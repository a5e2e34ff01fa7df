namespace PriceLink
{
    /// <summary>
    /// The session as callers hold it: its calls and its events in one type.
    /// </summary>
    public interface PriceLinkSession : IPriceLinkSession, IPriceLinkSessionEvents_Event
    {
    }
}
