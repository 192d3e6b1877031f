// Stand-in for the Windows Installer custom-action types: the attribute marking a custom action, its result,
// and the message type and answer values (those of a Windows message box).
using System;

namespace Microsoft.Deployment.WindowsInstaller
{
	[AttributeUsage(AttributeTargets.Method)]
	public sealed class CustomActionAttribute : Attribute
	{
	}

	public enum ActionResult
	{
		Success = 0,
	}

	public enum InstallMessage
	{
		User = 0x03000000,
	}

	public enum MessageButtons
	{
		OK = 0x00,
		YesNo = 0x04,
	}

	public enum MessageIcon
	{
		Error = 0x10,
		Question = 0x20,
	}

	public enum MessageResult
	{
		None = 0,
		OK = 1,
		Yes = 6,
		No = 7,
	}
}
