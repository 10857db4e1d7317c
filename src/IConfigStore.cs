/// <summary>
/// Keyed settings store; HasKey lets callers test before reading or removing.
/// </summary>
internal interface IConfigStore
{
    bool HasKey(string p0);
    bool RemoveKey(string p0);
    object ReadValue(string p0, string p1);
    object WriteValue(string p0, string p1);
}
