/*
 * Holds one text value set through SetStoredText and returns it unchanged from the explicit
 * IRecordSummary.GetSummary; it is null until set.
 */
using System.Runtime.Serialization;

internal sealed class SerializableText : IRecordSummary
{
    private string enc;

    public SerializableText()
    {

    }

	string IRecordSummary.GetSummary()
    {
        return enc;
    }

    public void SetStoredText(string enc)
    {
        this.enc = enc;
    }

    /// <summary>
    /// Stores the text under the name enc.
    /// </summary>
    public void GetObjectData(SerializationInfo info, StreamingContext context)
    {
        info.AddValue("enc", enc);
    }

}
