namespace CA
{
	using System.Resources;

	/// <summary>
	/// A strongly-typed resource class for the license messages of the uninstall custom action
	/// (LicenseResources.resx).
	/// </summary>
	internal class LicenseResources
	{
		private static ResourceManager resourceMan;

		internal static ResourceManager ResourceManager
		{
			get
			{
				if (resourceMan == null)
				{
					resourceMan = new ResourceManager("CA.LicenseResources", typeof(LicenseResources).Assembly);
				}
				return resourceMan;
			}
		}

		/// <summary>
		/// The license could not be released because the authentication server could not be reached... try again?
		/// </summary>
		internal static string DeauthenticationConnectionErrorMsg
		{
			get { return ResourceManager.GetString("DeauthenticationConnectionErrorMsg"); }
		}

		/// <summary>
		/// The license could not be released: {0} ... try again?
		/// </summary>
		internal static string DeauthenticationErrorMsg
		{
			get { return ResourceManager.GetString("DeauthenticationErrorMsg"); }
		}

		/// <summary>
		/// The license could not be released because it has already been released the maximum number of times allowed.
		/// </summary>
		internal static string DeauthenticationsExceededMsg
		{
			get { return ResourceManager.GetString("DeauthenticationsExceededMsg"); }
		}

		/// <summary>
		/// An error occurred while removing the license: {0} ... The license file is {1}
		/// </summary>
		internal static string UninstallErrorMsg
		{
			get { return ResourceManager.GetString("UninstallErrorMsg"); }
		}
	}
}
