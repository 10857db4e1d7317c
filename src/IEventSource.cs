/// <summary>
/// Lets an IEventListener register to receive notifications from this source.
/// </summary>
internal interface IEventSource
{
    void Subscribe(IEventListener listener);
}
