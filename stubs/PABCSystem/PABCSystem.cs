// Stand-in for the PABCSystem runtime library the games (CAv1, TurnGame, __RunMode) were compiled against:
// only the members they call, doing what their callers need.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;

namespace PABCSystem
{
	public static class PABCSystem
	{
		static readonly Random random = new Random();

		/// <summary>Command line arguments without the program's name; the program's Main hands them in.</summary>
		public static string[] CommandLineArgs = new string[0];

		/// <summary>Called with the exception before an unhandled one ends the process, when set.</summary>
		public static Action<Exception> ExecuteBeforeProcessTerminateIn__Mode;

		/// <summary>True when the started program is built as a console application (PE subsystem 3).</summary>
		public static bool IsConsoleApplication
		{
			get
			{
				var image = File.ReadAllBytes(GetEXEFileName());
				return BitConverter.ToUInt16(image, BitConverter.ToInt32(image, 0x3C) + 0x5C) == 3;
			}
		}

		public static double Sqr(double x) => x * x;

		public static double Sqrt(double x) => Math.Sqrt(x);

		public static int Abs(int x) => Math.Abs(x);

		/// <summary>Rounds half away from zero.</summary>
		public static int Round(double x) => (int)Math.Round(x, MidpointRounding.AwayFromZero);

		/// <summary>A random integer from 0 to n - 1.</summary>
		public static int Random(int n)
		{
			lock (random) return random.Next(n);
		}

		public static void Sleep(int ms) => Thread.Sleep(ms);

		public static void Write(string s) => Console.Write(s);

		/// <summary>Appends t to s (s += t).</summary>
		public static void ab(ref string s, string t) => s += t;

		/// <summary>Appends the text of o to s (s += o).</summary>
		public static void aq(ref string s, object o) => s += o;

		public static string GetEXEFileName() => Assembly.GetEntryAssembly().Location;

		public static bool ExecuteAssemlyIsDll() => Path.GetExtension(GetEXEFileName()).Equals(".dll", StringComparison.OrdinalIgnoreCase);

		public static string ExtractFileName(string path) => Path.GetFileName(path);

		/// <summary>Ends the program.</summary>
		public static void Halt() => Environment.Exit(0);
	}
}

namespace PABCSystem_implementation______
{
	public static class PABCSystem_implementation______
	{
		/// <summary>Joins two arrays into a new one: a's elements, then b's.</summary>
		public static T[] at<T>(T[] a, T[] b) => a.Concat(b).ToArray();
	}
}
