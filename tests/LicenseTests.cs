/*
 * Checks that keys which are no licence are refused with a message, and that the status without a
 * key or trial is the demo caption.
 */
using Xunit;

public class LicenseTests
{
    [Fact]
    public void KeyThatIsNoLicenceIsRefused()
    {
        foreach (string key in new[] { null, "", "ABC", "NOTHEXKEY!", new string('0', 32), new string('0', 64) })
        {
            string message;
            Assert.False(LicenseGate.ValidateKey(key, out message));
            Assert.False(string.IsNullOrEmpty(message));
            // A refused key must leave neither a valid licence nor a valid key behind.
            Assert.False(LicenseGate.IsValid());
            Assert.False(LicenseGate.IsKeyValid());
        }
    }

    [Fact]
    public void StatusWithoutKeyOrTrialIsTheDemoCaption()
    {
        Assert.Equal(LicenseResource.GetDemoCaption(), LicenseGate.GetLicenseStatus());
    }
}
