/// <summary>
/// Try-style keyed write whose result reports whether the value was stored.
/// </summary>
internal interface IValueWriter
{
    bool TrySetValue(string key, object value);
}
