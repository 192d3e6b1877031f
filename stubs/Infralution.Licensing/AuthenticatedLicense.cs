// Stand-in for Infralution.Licensing.Forms.AuthenticatedLicense: a licence as read from the licence file.
// Nothing here checks it or lets it pass a check.
namespace Infralution.Licensing.Forms
{
	public class AuthenticatedLicense
	{
		internal AuthenticatedLicense(string licenseKey)
		{
			LicenseKey = licenseKey;
		}

		internal string LicenseKey { get; }
	}
}
