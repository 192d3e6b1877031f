/*
 * Runs the built console games as child processes under Mono, sends arrow-key escape sequences to
 * their standard input, and checks the text frames they print. Game owns the process and a
 * background thread that collects its output. Press writes keys, and WaitFor polls that output
 * until a condition on it holds. CAv1 is checked for exactly one 15×15 frame per key press;
 * TurnGame is checked for a 5×5 view followed by its step counter.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;

namespace Games.Tests
{
	/// <summary>Starts each built game under Mono with arrow keys on its standard input and reads the frames it draws.</summary>
	public class GameRunTests
	{
		/// <summary>
		/// ANSI cursor-key sequences (ESC [ A–D), as a terminal sends them for the arrow keys.
		/// </summary>
		const string Up = "\u001b[A", Down = "\u001b[B", Right = "\u001b[C", Left = "\u001b[D";

		sealed class Game : IDisposable
		{
			readonly Process process;
			readonly StringBuilder output = new StringBuilder();

			public Game(string exe, string args = "")
			{
				var start = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, exe) + "\" " + args) {
					UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true,
					StandardOutputEncoding = Encoding.UTF8,
				};
				// The child runs under a UTF-8 locale, matching the UTF-8 decoding of its output,
				// so the block characters arrive intact.
				start.EnvironmentVariables["LANG"] = "C.UTF-8";
				process = Process.Start(start);
				// Reads one character at a time so that frames show up before a newline or buffer
				// fills. The lock is shared with Output, so readers never see a half-appended
				// string.
				new Thread(() => {
					int c;
					while ((c = process.StandardOutput.Read()) >= 0)
						lock (output) output.Append((char)c);
				}) { IsBackground = true }.Start();
			}

			public string Output { get { lock (output) return output.ToString(); } }

			public void Press(string key)
			{
				process.StandardInput.Write(key);
				process.StandardInput.Flush();
			}

			/// <summary>Waits up to the given seconds for the output to satisfy done.</summary>
			public bool WaitFor(Func<string, bool> done, int seconds = 10)
			{
				// Checks every 50 ms, so seconds * 20 checks; the default 10 gives 200. One last
				// check follows the loop.
				for (var i = 0; i < seconds * 20; i++, Thread.Sleep(50))
					if (done(Output)) return true;
				return done(Output);
			}

			public void Dispose()
			{
				if (!process.HasExited) process.Kill();
				process.Dispose();
			}
		}

		/// <summary>
		/// The output ends with a newline, so the split leaves an empty last piece: one 15-line
		/// frame gives 16 pieces.
		/// </summary>
		static string[] Rows(string output) => output.Split('\n');

		[Fact]
		public void CAv1DrawsOneNewFrameForEachArrowKeyPress()
		{
			using (var game = new Game("CAv1.exe"))
			{
				Assert.True(game.WaitFor(o => Rows(o).Length > 15));
				// The pause lets any extra output arrive, so the exact counts prove that nothing
				// more was drawn.
				Thread.Sleep(500);
				Assert.Equal(16, Rows(game.Output).Length);

				game.Press(Up);
				Assert.True(game.WaitFor(o => Rows(o).Length > 30));
				Thread.Sleep(500);
				var rows = Rows(game.Output);
				Assert.Equal(31, rows.Length);
				Assert.All(rows.Take(30), row => Assert.Equal(15, row.Length));
				// Row 15 is the first row of the second frame, so rows[22][7] is that frame's
				// centre cell, where the player glyph is drawn.
				Assert.Equal('\u0002', rows[15 + 7][7]);
				Assert.Equal(new string('▒', 15), rows[15]);
			}
		}

		[Fact]
		public void TurnGameCountsAStepWhenAnArrowKeyMovesThePlayer()
		{
			// Five lines of five characters are the view, captured as group 1, and the digits
			// after them are the step count, captured as group 2.
			var frame = new Regex("((?:[^\n]{5}\n){5})(\\d+)");
			using (var game = new Game("TurnGame.exe", "[RUNMODE]"))
			{
				Assert.True(game.WaitFor(o => frame.IsMatch(o)));
				Assert.Equal("0", frame.Match(game.Output).Groups[2].Value);

				// The first turn is open on at least one side; a key towards a closed side draws nothing.
				foreach (var key in new[] { Left, Up, Right, Down })
				{
					game.Press(key);
					// Each key gets two seconds; the first key that brings a second frame ends the
					// loop.
					if (game.WaitFor(o => frame.Matches(o).Count > 1, 2)) break;
				}
				var frames = frame.Matches(game.Output).Cast<Match>().ToList();
				Assert.Equal(2, frames.Count);
				Assert.Equal("1", frames[1].Groups[2].Value);
				// The player sits at the centre of the 5×5 view, row 2 and column 2.
				Assert.Equal('\u0002', frames[1].Groups[1].Value.Split('\n')[2][2]);
			}
		}
	}
}
