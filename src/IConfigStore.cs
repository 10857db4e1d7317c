/// <summary>
/// Contract for keyed configuration storage: check for a key, remove it, read with a default, and
/// write.
/// </summary>
internal interface IConfigStore
{
    bool HasKey(string key);
    bool RemoveKey(string key);
    object ReadValue(string key, string defaultValue);
    object WriteValue(string key, string value);
}
