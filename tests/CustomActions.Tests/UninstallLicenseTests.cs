using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using CA;
using Microsoft.Deployment.WindowsInstaller;
using Xunit;
using Record = Microsoft.Deployment.WindowsInstaller.Record;

namespace CustomActions.Tests
{
	// The installer's session as the action sees it, answering each message box from a list (None once the
	// list is used up, as with no UI) and keeping the texts shown.
	class ScriptedSession : Session
	{
		private readonly Queue<MessageResult> _answers;
		public readonly List<string> Texts = new List<string>();

		public ScriptedSession(params MessageResult[] answers)
		{
			_answers = new Queue<MessageResult>(answers);
		}

		public override MessageResult Message(InstallMessage messageType, Record record)
		{
			Texts.Add(record.GetString(1));
			return _answers.Count > 0 ? _answers.Dequeue() : MessageResult.None;
		}
	}

	// CustomActions.UninstallLicense run as the installer runs it, with the dialog's boxes ticked by the test.
	// The profiles are two users' folders under a new root one level below "/", as /home is; the action finds
	// that root from LocalApplicationData, which Mono takes from XDG_DATA_HOME (HOME is read once per process).
	// The licence file is the action's own: /usr/share/ZenvoVik/Licenses/ZenvoVik.lic under Mono.
	public class UninstallLicenseTests : IDisposable
	{
		private static readonly string LicenseFile = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "/ZenvoVik/Licenses/ZenvoVik.lic";
		private static readonly ResourceManager Messages = new ResourceManager("CA.LicenseResources", typeof(CA.CustomActions).Assembly);

		private readonly string _root = "/ca-profiles-" + Guid.NewGuid().ToString("N");
		private readonly string _dataHome = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
		private bool? _licenseBoxShown;

		public UninstallLicenseTests()
		{
			foreach (string user in new[] { "ann", "bob" })
			{
				foreach (string folder in new[] { "DrumThrash/options", "drumthrash.com", "Other" })
				{
					Directory.CreateDirectory(Path.Combine(_root, user, ".local/share", folder));
				}
				File.WriteAllText(Path.Combine(_root, user, ".local/share/DrumThrash/options/settings.xml"), "<settings />");
			}
			Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(_root, "ann/.local/share"));
			RemoveLicenseFolder();
		}

		public void Dispose()
		{
			Environment.SetEnvironmentVariable("XDG_DATA_HOME", _dataHome);
			Directory.Delete(_root, true);
			RemoveLicenseFolder();
		}

		// The product's folder that holds the licence file: left by no test.
		private static void RemoveLicenseFolder()
		{
			string productFolder = Path.GetDirectoryName(Path.GetDirectoryName(LicenseFile));
			if (Directory.Exists(productFolder))
				Directory.Delete(productFolder, true);
		}

		private static void InstallLicenseFile()
		{
			Directory.CreateDirectory(Path.GetDirectoryName(LicenseFile));
			File.WriteAllText(LicenseFile, "licence file written by the test (no key)");
		}

		// Runs the action; when its dialog is up, ticks the boxes as told and presses OK.
		private ActionResult Uninstall(Session session, bool removeLicense, bool removeSettings)
		{
			using (var timer = new Timer { Interval = 50 })
			{
				timer.Tick += (sender, e) =>
				{
					FormMyMessageBox box = Application.OpenForms.OfType<FormMyMessageBox>().FirstOrDefault(f => f.Visible && f.WindowState == FormWindowState.Normal);
					if (box == null)
						return;
					timer.Stop();
					_licenseBoxShown = box.checkBox1.Visible;
					box.checkBox1.Checked = removeLicense;
					box.checkBox2.Checked = removeSettings;
					((Button)box.AcceptButton).PerformClick();
				};
				timer.Start();
				return CA.CustomActions.UninstallLicense(session);
			}
		}

		private string[] SettingsLeft()
		{
			return Directory.GetDirectories(_root, "*", SearchOption.AllDirectories)
				.Where(d => d.EndsWith("/DrumThrash") || d.EndsWith("/drumthrash.com") || d.EndsWith("/Other")).Select(d => d.Substring(_root.Length)).OrderBy(d => d).ToArray();
		}

		[Fact]
		public void WithoutLicense_OnlySettingsOffered_AndEveryProfilesSettingsDeleted()
		{
			var session = new ScriptedSession();

			Assert.Equal(ActionResult.Success, Uninstall(session, removeLicense: true, removeSettings: true));

			Assert.False(_licenseBoxShown);
			Assert.Empty(session.Texts);
			Assert.Equal(new[] { "/ann/.local/share/Other", "/bob/.local/share/Other" }, SettingsLeft());
		}

		[Fact]
		public void WithLicense_ServerRefuses_RetriedUntilNo_ThenLicenseAndSettingsDeleted()
		{
			InstallLicenseFile();
			var session = new ScriptedSession(MessageResult.Yes, MessageResult.No);

			Assert.Equal(ActionResult.Success, Uninstall(session, removeLicense: true, removeSettings: true));

			Assert.True(_licenseBoxShown);
			string retry = Messages.GetString("DeauthenticationConnectionErrorMsg");
			Assert.Equal(new[] { retry, retry }, session.Texts);
			Assert.False(File.Exists(LicenseFile));
			Assert.Equal(new[] { "/ann/.local/share/Other", "/bob/.local/share/Other" }, SettingsLeft());
		}

		[Fact]
		public void WithLicense_NothingTicked_KeepsLicenseAndSettings()
		{
			InstallLicenseFile();
			var session = new ScriptedSession();

			Assert.Equal(ActionResult.Success, Uninstall(session, removeLicense: false, removeSettings: false));

			Assert.Empty(session.Texts);
			Assert.True(File.Exists(LicenseFile));
			Assert.Equal(6, SettingsLeft().Length);
		}

		[Fact]
		public void UnreadableLicenseFile_ShowsUninstallError_AndStillSucceeds()
		{
			InstallLicenseFile();
			var session = new ScriptedSession();

			// Held open with no sharing, the licence file can't be read by the provider.
			using (new FileStream(LicenseFile, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
			{
				Assert.Equal(ActionResult.Success, CA.CustomActions.UninstallLicense(session));
			}

			string error = Assert.Single(session.Texts);
			Assert.EndsWith(LicenseFile, error);
			Assert.StartsWith(Messages.GetString("UninstallErrorMsg").Split('{')[0], error);
		}
	}
}
