// Stand-in for Infralution.Licensing.Forms.AuthenticatedLicenseProvider: finds the installed licence in
// the licence file and removes it. Its authentication server is a licence server that can't be had here:
// it always refuses, as a connection error, without any network use. No key is made or checked.
using System.IO;
using System.Net;
using System.Text.RegularExpressions;

namespace Infralution.Licensing.Forms
{
	public class AuthenticatedLicenseProvider
	{
		private readonly string _parameters;
		private readonly string _licenseFile;

		public AuthenticatedLicenseProvider(string parameters, string licenseFile)
		{
			_parameters = parameters;
			_licenseFile = licenseFile;
		}

		// The licence installed in the licence file, or null when there is none.
		public AuthenticatedLicense GetLicense()
		{
			return File.Exists(_licenseFile) ? new AuthenticatedLicense(File.ReadAllText(_licenseFile)) : null;
		}

		// Releasing the licence needs its authentication server, which never answers.
		public void DeauthenticateLicense(AuthenticatedLicense license)
		{
			string server = Regex.Match(_parameters, "<AuthenticationServerURL>(.*?)</AuthenticationServerURL>").Groups[1].Value;
			throw new WebException("Unable to connect to the authentication server " + server, WebExceptionStatus.ConnectFailure);
		}

		// Removes the licence from this computer.
		public void UninstallLicense()
		{
			File.Delete(_licenseFile);
		}
	}
}
