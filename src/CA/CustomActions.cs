/*
 * Runs as a Windows Installer custom action during uninstall and offers to deactivate the
 * installed license and to delete per-user settings folders. UninstallLicense loads the license
 * from the shared license file and shows a dialog. It then deauthenticates and removes the
 * license, calls DeleteAppDataFiles, or both, according to the user's choices. Errors and
 * questions are shown through the installer session's message boxes, which ShowMessageBox builds.
 * The action returns Success even after it has shown an error.
 */
using System;
using System.Windows.Forms;
using Microsoft.Deployment.WindowsInstaller;
using Infralution.Licensing.Forms;
using System.Net;
using System.IO;

namespace CA
{
	public class CustomActions
	{
		/// <summary>
		/// Licensing parameters that AuthenticatedLicenseProvider reads together with the license
		/// file path; they include the server address used for deauthentication.
		/// </summary>
		private const string LICENSE_PARAMETERS = @"<AuthenticatedLicenseParameters>
	  <EncryptedLicenseParameters>
	    <ProductName>ZenvoVik</ProductName>
	    <RSAKeyValue>
	      <Modulus>LICENSE_RSA_MODULUS_PLACEHOLDER</Modulus>
	      <Exponent>AQAB</Exponent>
	    </RSAKeyValue>
	    <DesignSignature>DESIGN_SIGNATURE_PLACEHOLDER</DesignSignature>
	    <RuntimeSignature>RUNTIME_SIGNATURE_PLACEHOLDER</RuntimeSignature>
	    <KeyStrength>7</KeyStrength>
	    <TextEncoding>Base32</TextEncoding>
	  </EncryptedLicenseParameters>
	  <BlockTerminalServices>True</BlockTerminalServices>
	  <DisableExpiredLicenses>True</DisableExpiredLicenses>
	  <AuthenticationServerURL>http://www.licensing.example/authenticate/AuthenticationService.asmx</AuthenticationServerURL>
	  <ServerRSAKeyValue>
	    <Modulus>SERVER_RSA_MODULUS_PLACEHOLDER</Modulus>
	    <Exponent>AQAB</Exponent>
	  </ServerRSAKeyValue>
	</AuthenticatedLicenseParameters>";

		/// <summary>
		/// Installer message type for a user message box; ShowMessageBox ORs the icon and button
		/// flags into it.
		/// </summary>
		private const int MSI_MESSAGEBOX_OPEN = 0x03000000;

		/// <summary>
		/// The license file sits under the all-users application data folder, and its path is also
		/// quoted in the uninstall error message.
		/// </summary>
		private static readonly string _licenseFile = System.Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData)+"/ZenvoVik/Licenses/ZenvoVik.lic";

		private static MessageResult ShowMessageBox(Session session, string text, MessageIcon icon, MessageButtons buttons)
		{
			// Field 0 holds the format template, and "[1]" makes the box show field 1's text.
			Record record = new Record(1);
			record.SetString(0, "[1]");
			record.SetString(1, text);

			int messageType = MSI_MESSAGEBOX_OPEN | (int)icon | (int)buttons;
			// Returns the button the user pressed, which ShowQuestion compares with Yes.
			return session.Message((InstallMessage)messageType, record);
		}

		private static bool ShowQuestion(Session session, string text)
		{
			MessageResult result = ShowMessageBox(session, text, MessageIcon.Question, MessageButtons.YesNo);
			return result == MessageResult.Yes;
		}

		private static void ShowError(Session session, string text)
		{
			ShowMessageBox(session, text, MessageIcon.Error, MessageButtons.OK);
		}

		[CustomAction]
		public static ActionResult UninstallLicense(Session session)
		{
			try
			{
				//
				// Create authenticated license provider
				//
				AuthenticatedLicenseProvider provider = new AuthenticatedLicenseProvider(LICENSE_PARAMETERS, _licenseFile);

				//
				// Check to see if first license exists
				//
				AuthenticatedLicense license = provider.GetLicense();

				// When no license was loaded, only the settings choice is acted on, in the else
				// branch.
				if (license != null)
				{
					//
					// Warn that deauthentication will allow a new license on Windows installation
					//
					using (FormMyMessageBox messageBox = new FormMyMessageBox()) 
					{
						messageBox.WindowState = FormWindowState.Minimized;
						// The dialog opens minimized, and the Shown handler switches it to Normal
						// once it is displayed.
						messageBox.Shown += (sender, e) => ((Form)sender).WindowState = FormWindowState.Normal;
						messageBox.ShowDialog();
						
						//
						// Deactivate the license and delete the license file
						//

						if (messageBox.RemoveLicense)
						{
							bool done = false;
							// Retries deauthentication until it succeeds, until the server reports
							// too many deauthentications, or until the user answers No to retrying
							// after a connection error or any other error.
							while (!done)
							{
								try
								{
									provider.DeauthenticateLicense(license);
									done = true;
								}
								catch (DeauthenticationsExceededException)
								{
									ShowError(session, LicenseResources.DeauthenticationsExceededMsg);
									done = true;
								}
								catch (WebException)
								{
									done = !ShowQuestion(session, LicenseResources.DeauthenticationConnectionErrorMsg);
								}
								catch (Exception ex)
								{
									string msg = String.Format(LicenseResources.DeauthenticationErrorMsg, ex.Message);
									done = !ShowQuestion(session, msg);
								}
							}
							// Runs after the loop whatever its outcome, so the local license is
							// removed even when server deauthentication did not succeed.
							provider.UninstallLicense();
						}
						
						//
						// Delete user options
						//
						if (messageBox.RemoveSettings)
						{
							// Failures while deleting settings are ignored, so the dialog is still
							// disposed and the action goes on.
							try
							{
								DeleteAppDataFiles();
							}
							catch
							{
							}
						}
					}
				}
				else
				{
					using (FormMyMessageBox messageBox = new FormMyMessageBox())
					{
						// Here checkBox1 is hidden, and only RemoveSettings is read after the
						// dialog closes.
						messageBox.checkBox1.Visible = false;
						messageBox.WindowState = FormWindowState.Minimized;
						messageBox.Shown += (sender, e) => ((Form)sender).WindowState = FormWindowState.Normal;
						messageBox.ShowDialog();

						//
						// Delete user options
						//
						if (messageBox.RemoveSettings)
						{
							try
							{
								DeleteAppDataFiles();
							}
							catch
							{
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				// Any failure outside the retry loop is reported with the license file path, and
				// the action still returns Success below.
				ShowError(session, String.Format(LicenseResources.UninstallErrorMsg, ex.Message, _licenseFile));
			}
			return ActionResult.Success;
		}

		public static void DeleteAppDataFiles()
		{
			GetAppDataMyFolderPath(out string baseUserFolder, out string templateForAppDataPath);

			// Every subfolder of the profile root is treated as a user profile; if this listing
			// throws, the exception reaches the caller, which ignores it.
			var userProfileFolders = Directory.GetDirectories(baseUserFolder);

			foreach (string userFolder in userProfileFolders)
			{
				// Each deletion has its own try, so a folder that cannot be deleted does not stop
				// the other folder or the other profiles.
				try
				{
					// With base "C:\Users" and template "\AppData\Local", profile folder
					// "C:\Users\ann" gives "C:\Users\ann\AppData\Local\DrumThrash", which is
					// deleted recursively.
					string fullAppDataPath = userFolder + templateForAppDataPath + Path.DirectorySeparatorChar + "DrumThrash";
					if (Directory.Exists(fullAppDataPath))
						Directory.Delete(fullAppDataPath, true);
				}
				catch (Exception ex)
				{

				}

				try
				{
					string fullAppDataPath = userFolder + templateForAppDataPath + Path.DirectorySeparatorChar + "drumthrash.com";
					if (Directory.Exists(fullAppDataPath))
						Directory.Delete(fullAppDataPath, true);
				}
				catch (Exception ex)
				{

				}
			}
		}

		private static void GetAppDataMyFolderPath(out string baseUserFolder, out string templateForAppDataPath)
		{
			string myAppData = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
			// The profile root is the path up to the first separator found from index 5, and the
			// template is the rest after the user folder. For "C:\Users\ann\AppData\Local", the
			// search from index 5 finds index 8, so the base is "C:\Users" and the template is
			// "\AppData\Local"; for "/home/ann/.local/share" they are "/home" and "/.local/share".
			// This assumes each profile sits one level below that root.
			int index = myAppData.IndexOf(Path.DirectorySeparatorChar.ToString(), 5, StringComparison.Ordinal);
			baseUserFolder = myAppData.Substring(0, index);
			templateForAppDataPath = myAppData.Substring(myAppData.IndexOf(Path.DirectorySeparatorChar.ToString(), index+1, StringComparison.Ordinal));
		}
	}
}
