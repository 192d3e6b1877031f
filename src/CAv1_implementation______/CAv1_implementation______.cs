/*
 * Runs the whole game in one method. It fills a 15 by 15 grid with open cells, draws it once, then
 * loops forever reading key states. Each step it accepts copies the grid into a new array offset
 * against the move, regrows the uncovered edge at random, and redraws. The grid is indexed [x, y],
 * true means open, and it is the only state kept between iterations.
 */
using System;

namespace CAv1_implementation______
{
	public class CAv1_implementation______
	{
		
		public static object[] usedUnits;
		
		public static object[] initializedUnits;
		
		public static void Run()
		{
			// Gates the second growth pass on every edge; nothing here changes it, so that pass
			// always runs.
			bool spreadEnabled = true;
			
			bool[,] field = new bool[15, 15];
			
			for (byte col = 0; col <= 14; col++)
			{
				for (byte row = 0; row <= 14; row++)
				{
					field[col, row] = true;
				}
			}
			
			string screen = "";
			
			// A cell's shade comes from its squared distance to the centre (7,7). Beyond l2
			// squared (30.25) it is always drawn as the fill2 shade. Between that and l1 squared
			// (about 14.3) its state is drawn dimmed, and inside that it is drawn in full. For
			// example (7,12) gives 25 and falls in the dim ring, while (0,0) gives 98 and is
			// hidden.
			for (byte y = 0; y <= 14; y++)
			{
				byte cellY = (byte)(y / CAv1.CAv1.scale);
				
				for (byte x = 0; x <= 14; x++)
				{
					byte cellX = (byte)(x / CAv1.CAv1.scale);
					
					if (PABCSystem.PABCSystem.Sqr(cellX - 7) + PABCSystem.PABCSystem.Sqr(cellY - 7) > PABCSystem.PABCSystem.Sqr(CAv1.CAv1.l2))
					{
						PABCSystem.PABCSystem.ab(ref screen, "▒");
					}
					else if (PABCSystem.PABCSystem.Sqr(cellX - 7) + PABCSystem.PABCSystem.Sqr(cellY - 7) > PABCSystem.PABCSystem.Sqr(CAv1.CAv1.l1))
					{
						PABCSystem.PABCSystem.ab(ref screen, char.ToString(!field[cellX, cellY] ? '▓' : '░'));
					}
					else if (cellX == 7 && cellY == 7)
					{
						PABCSystem.PABCSystem.ab(ref screen, "\u0002");
					}
					else
					{
						PABCSystem.PABCSystem.ab(ref screen, char.ToString(!field[cellX, cellY] ? '█' : ' '));
					}
				}
				// cellY never exceeds 14, so every row ends with a newline, including the last.
				if (cellY != CAv1.CAv1.Width)
				{
					PABCSystem.PABCSystem.ab(ref screen, "\n");
				}
			}
			PABCSystem.PABCSystem.Write(screen);
			
			while (true)
			{
				sbyte dx = 0;
				
				sbyte dy = 0;
				
				// Opposite keys cancel to zero, and one horizontal key plus one vertical key give
				// a diagonal step.
				if (CAv1.CAv1.GetKeyState(37) / 128 == 1)
				{
					dx--;
				}
				
				if (CAv1.CAv1.GetKeyState(38) / 128 == 1)
				{
					dy--;
				}
				
				if (CAv1.CAv1.GetKeyState(39) / 128 == 1)
				{
					dx++;
				}
				
				if (CAv1.CAv1.GetKeyState(40) / 128 == 1)
				{
					dy++;
				}
				
				// A step is taken only into an open cell. With no key held, this checks the
				// centre, and the inner test then skips all work.
				if (field[7 + dx, 7 + dy])
				{
					if (dx != 0 || dy != 0)
					{
						string frame = "";
						
						bool[,] shifted = new bool[15, 15];
						
						for (int col = 0; col <= 14; col++)
						{
							for (int row = 0; row <= 14; row++)
							{
								try
								{
									// For dx = 1, column 0 maps to index -1. The exception is
									// swallowed, so that column is dropped, and new column 14
									// stays false (blocked) until the growth below fills it.
									shifted[col - dx, row - dy] = field[col, row];
								}
								catch (Exception) { }
							}
						}
						field = shifted;
						
						// Horizontal and vertical edges are regrown independently, so a diagonal
						// step renews both a column and a row.
						if (dx == -1)
						{
							for (byte pos = 0; pos <= 14; pos++)
							{
								// An edge cell gets a random chance to open only if the cell just
								// inside it is open, so new openings extend existing ones.
								if (field[1, pos])
								{
									field[0, pos] = PABCSystem.PABCSystem.Random(CAv1.CAv1.rnd) == 0;
								}
							}
							
							// Openings are collected separately so that cells opened in this pass
							// don't feed their neighbours within the same step; this pass only
							// ever opens cells.
							bool[] grown = new bool[CAv1.CAv1.Width];
							
							for (byte pos = 0; pos <= 14; pos++)
							{
								if ((pos > 0 && spreadEnabled && field[0, pos - 1]) || (pos < CAv1.CAv1.Width - 1 && spreadEnabled && field[0, pos + 1]))
								{
									grown[pos] = PABCSystem.PABCSystem.Random(CAv1.CAv1.rnd) == 0;
								}
							}
							
							for (byte pos = 0; pos <= 14; pos++)
							{
								if (grown[pos])
								{
									field[0, pos] = true;
								}
							}
						}
						else if (dx == 1)
						{
							// Mirrors the left case, on column Width - 1, fed by column Width - 2.
							for (byte pos = 0; pos <= 14; pos++)
							{
								if (field[CAv1.CAv1.Width - 2, pos])
								{
									field[CAv1.CAv1.Width - 1, pos] = PABCSystem.PABCSystem.Random(CAv1.CAv1.rnd) == 0;
								}
							}
							
							bool[] grown = new bool[CAv1.CAv1.Width];
							
							for (byte pos = 0; pos <= 14; pos++)
							{
								if ((pos > 0 && spreadEnabled && field[CAv1.CAv1.Width - 1, pos - 1]) || (pos < CAv1.CAv1.Width - 1 && spreadEnabled && field[CAv1.CAv1.Width - 1, pos + 1]))
								{
									grown[pos] = PABCSystem.PABCSystem.Random(CAv1.CAv1.rnd) == 0;
								}
							}
							
							for (byte pos = 0; pos <= 14; pos++)
							{
								if (grown[pos])
								{
									field[CAv1.CAv1.Width - 1, pos] = true;
								}
							}
						}
						
						if (dy == -1)
						{
							for (byte pos = 0; pos <= 14; pos++)
							{
								if (field[pos, 1])
								{
									field[pos, 0] = PABCSystem.PABCSystem.Random(CAv1.CAv1.rnd) == 0;
								}
							}
							
							bool[] grown = new bool[CAv1.CAv1.Width];
							
							for (byte pos = 0; pos <= 14; pos++)
							{
								if ((pos > 0 && spreadEnabled && field[pos - 1, 0]) || (pos < CAv1.CAv1.Width - 1 && spreadEnabled && field[pos + 1, 0]))
								{
									grown[pos] = PABCSystem.PABCSystem.Random(CAv1.CAv1.rnd) == 0;
								}
							}
							
							for (byte pos = 0; pos <= 14; pos++)
							{
								if (grown[pos])
								{
									field[pos, 0] = true;
								}
							}
						}
						else if (dy == 1)
						{
							for (byte pos = 0; pos <= 14; pos++)
							{
								if (field[pos, CAv1.CAv1.Width - 2])
								{
									field[pos, CAv1.CAv1.Width - 1] = PABCSystem.PABCSystem.Random(CAv1.CAv1.rnd) == 0;
								}
							}
							
							bool[] grown = new bool[CAv1.CAv1.Width];
							
							for (byte pos = 0; pos <= 14; pos++)
							{
								if ((pos > 0 && spreadEnabled && field[pos - 1, CAv1.CAv1.Width - 1]) || (pos < CAv1.CAv1.Width - 1 && spreadEnabled && field[pos + 1, CAv1.CAv1.Width - 1]))
								{
									grown[pos] = PABCSystem.PABCSystem.Random(CAv1.CAv1.rnd) == 0;
								}
							}
							
							for (byte pos = 0; pos <= 14; pos++)
							{
								if (grown[pos])
								{
									field[pos, CAv1.CAv1.Width - 1] = true;
								}
							}
						}
						
						for (sbyte y = 0; y <= 14; y++)
						{
							byte cellY = (byte)(y / CAv1.CAv1.scale);
							
							for (sbyte x = 0; x <= 14; x++)
							{
								byte cellX = (byte)(x / CAv1.CAv1.scale);
								
								if (PABCSystem.PABCSystem.Sqr(cellX - 7) + PABCSystem.PABCSystem.Sqr(cellY - 7) > PABCSystem.PABCSystem.Sqr(CAv1.CAv1.l2))
								{
									PABCSystem.PABCSystem.ab(ref frame, "▒");
								}
								else if (PABCSystem.PABCSystem.Sqr(cellX - 7) + PABCSystem.PABCSystem.Sqr(cellY - 7) > PABCSystem.PABCSystem.Sqr(CAv1.CAv1.l1))
								{
									PABCSystem.PABCSystem.ab(ref frame, char.ToString(!field[cellX, cellY] ? '▓' : '░'));
								}
								else if (cellX == 7 && cellY == 7)
								{
									PABCSystem.PABCSystem.ab(ref frame, "\u0002");
								}
								else
								{
									PABCSystem.PABCSystem.ab(ref frame, char.ToString(!field[cellX, cellY] ? '█' : ' '));
								}
							}
							if (cellY != CAv1.CAv1.Width)
							{
								PABCSystem.PABCSystem.ab(ref frame, "\n");
							}
						}
						// Clearing first makes the new frame replace the old one. The 200 ms pause
						// limits a held key to about five steps per second.
						System.Console.Clear();
						PABCSystem.PABCSystem.Write(frame);
						PABCSystem.PABCSystem.Sleep(200);
					}
				}
			}
		}
	}
}
