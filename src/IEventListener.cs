/// <summary>
/// Receives update objects pushed to it as a subscribed listener.
/// </summary>
internal interface IEventListener
{
    void Notify(object update);
}
