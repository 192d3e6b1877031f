// Stand-in for the Windows Installer host: runs the custom action named on the command line, found in the
// given assembly (CA.exe), with a new Session, and prints its result.
// Usage: InstallerHost.exe path/to/CA.exe UninstallLicense
using System;
using System.Linq;
using System.Reflection;
using Microsoft.Deployment.WindowsInstaller;

static class Program
{
	[STAThread]
	static void Main(string[] args)
	{
		MethodInfo action = Assembly.LoadFrom(args[0]).GetTypes()
			.SelectMany(t => t.GetMethods(BindingFlags.Public | BindingFlags.Static))
			.Single(m => m.Name == args[1] && m.IsDefined(typeof(CustomActionAttribute), false));
		Console.WriteLine(action.Invoke(null, new object[] { new Session() }));
	}
}
