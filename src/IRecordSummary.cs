/*
 * A serializable object that can also render itself as a summary string.
 */
using System.Runtime.Serialization;

internal interface IRecordSummary : ISerializable
{
    string GetSummary();
}
