internal sealed class SerializableText : IRecordSummary
{
    private string enc;

    public SerializableText()
    {

    }

	/// <summary>
	/// Returns null until SetStoredText is called.
	/// </summary>
	string IRecordSummary.GetSummary()
    {
        return enc;
    }

    public void SetStoredText(string enc)
    {
        this.enc = enc;
    }

}
