/*
 * Defines the glyphs, ring radii and grid constants for drawing and edge growth, plus a User32
 * GetKeyState binding used to poll keys.
 */
using System.Runtime.InteropServices;
using PABCSystem;

namespace CAv1
{
	public class CAv1
	{
		public const char fill0 = '█';
		
		public const char fill1 = '▓';
		
		public const char fill2 = '▒';
		
		public const char fill3 = '░';
		
		public const char fill4 = ' ';
		
		public const char you = '\u0002';
		
		public const float l1 = 3.78f;
		
		public const float l2 = 5.5f;
		
		public const byte scale = 1;
		
		public const byte rnd = 2;
		
		public const byte Width = 15;
		
		/// <summary>
		/// Callers treat a result of 128 or more as a key being held.
		/// </summary>
		[DllImport("User32.dll", EntryPoint = "GetKeyState", CharSet = CharSet.Ansi)]
		public extern static byte GetKeyState(byte nVirtKey);
	}
}
