/*
 * Checks TurnGame's static state directly: which cells a set of turns opens, and what Draw prints
 * for a given map and step count.
 */
using System;
using System.IO;
using TurnGame;
using Xunit;

namespace Games.Tests
{
	public class TurnGameTests
	{
		[Fact]
		public void IsOpenOpensTwoCellsOnEachOpenSideOfAnyTurn()
		{
			// From the turn at (3,3), left reaches (1,3) and down reaches (3,5); up from (6,1)
			// gives y = -1. A third cell out, a closed side or a diagonal stays shut.
			Game.Turns = new[] {
				new Turn { X = 3, Y = 3, Left = true, Down = true },
				new Turn { X = 6, Y = 1, Up = true },
			};

			Assert.True(Game.IsOpen(3, 3));
			Assert.True(Game.IsOpen(1, 3));
			Assert.True(Game.IsOpen(3, 5));
			Assert.True(Game.IsOpen(6, -1));
			Assert.False(Game.IsOpen(0, 3));
			Assert.False(Game.IsOpen(4, 3));
			Assert.False(Game.IsOpen(3, 2));
			Assert.False(Game.IsOpen(2, 4));
			Assert.False(Game.IsOpen(6, 2));
		}

		[Fact]
		public void DrawShadesTheViewAroundThePlayerAndShowsTheSteps()
		{
			Game.Map = new Board();
			// Index order is [x][y], so this opens column 2; open cells print as spaces and closed
			// cells as █.
			for (var y = 0; y < 5; y++) Game.Map.NullBasedArray[2].NullBasedArray[y] = 1;
			Game.Map.NullBasedArray[0].NullBasedArray[0] = 1;
			Game.Steps = 7;
			var output = new StringWriter();
			var console = Console.Out;
			Console.SetOut(output);
			// Console output is redirected only for the call and restored in finally, even if Draw
			// throws.
			try { Game.Draw(); }
			finally { Console.SetOut(console); }

			// Corners are shaded: the opened [0][0] shows ░ and the closed corners show ▓. The
			// player glyph is at the centre, and the step count follows the last row with no
			// newline.
			Assert.Equal("░█ █▓\n██ ██\n██\u0002██\n██ ██\n▓█ █▓\n7", output.ToString());
		}
	}
}
