/// <summary>
/// Try-style keyed lookup that reports success and hands a value back through a ref argument.
/// </summary>
internal interface IValueReader
{
    bool TryGetValue(string key, ref object value);
}
