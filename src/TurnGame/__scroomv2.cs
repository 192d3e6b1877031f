/*
 * Runs a maze walk in which the player stays at the centre cell (3,3) of a 5×5 view while the
 * corridor junctions around it shift. Each Turn is a junction with a position relative to the
 * view, flags for the arms it opens and links to its neighbours. Game holds the shared static
 * state: the Turn list, the open/closed Map built from it by IsOpen, and the step count. RunGame
 * seeds one junction and fills Map, then polls the arrow keys. Each accepted step prunes far
 * junctions, may spawn new ones ahead, shifts all junctions by the opposite of the step, rebuilds
 * Map through a BoardSnapshot and redraws.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using PABCSystem;
using TurnGame;

namespace TurnGame {
	/// <summary>
	/// Class Turn
	/// </summary>
	public class Turn {
		/// <summary>
		/// Variable X
		/// </summary>
		internal int X;
		/// <summary>
		/// Variable Y
		/// </summary>
		internal int Y;
		/// <summary>
		/// Variable Down
		/// </summary>
		internal bool Down;
		/// <summary>
		/// Variable Left
		/// </summary>
		internal bool Left;
		/// <summary>
		/// Variable Rigth
		/// </summary>
		internal bool Rigth;
		/// <summary>
		/// Variable Up
		/// </summary>
		internal bool Up;
		/// <summary>
		/// Variable PlayerIn
		/// </summary>
		internal bool PlayerIn;
		/// <summary>
		/// Variable NeighborDown
		/// </summary>
		internal Turn NeighborDown;
		/// <summary>
		/// Variable NeighborUp
		/// </summary>
		internal Turn NeighborUp;
		/// <summary>
		/// Variable NeighborRight
		/// </summary>
		internal Turn NeighborRight;
		/// <summary>
		/// Variable NeighborLeft
		/// </summary>
		internal Turn NeighborLeft;
		
		/// <summary>
		/// Sub Initialize
		/// </summary>
		public void Initialize() {
			;
		}
		
		/// <summary>
		/// Initialize does nothing, so a new Turn starts at X=Y=0 with every arm flag false and no
		/// neighbours.
		/// </summary>
		public Turn() => Initialize();
	}
	
	/// <summary>
	/// Class Game
	/// </summary>
	[TurnGameAttribute]
	public class Game {
		/// <summary>
		/// Variable UseConsole
		/// </summary>
		public static bool UseConsole;
		/// <summary>
		/// Variable Map
		/// </summary>
		public static Board Map;
		/// <summary>
		/// Variable Turns
		/// </summary>
		public static Turn[] Turns;
		/// <summary>
		/// Variable PTurn
		/// </summary>
		public static Turn PTurn;
		/// <summary>
		/// Variable Steps
		/// </summary>
		public static long Steps;
		
		/// <summary>
		/// DllImport GetKeyState
		/// </summary>
		[System.Runtime.InteropServices.DllImport("User32.dll", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		public static extern byte GetKeyState(byte nVirtKey);
		
		/// <summary>
		/// Function IsOpen
		/// </summary>
		/// <param name="X"></param>
		/// <param name="Y"></param>
		public static bool IsOpen(int X, int Y) {
			// A cell is open when it lies on any junction's arm. A Left arm covers the junction's
			// own cell and the two cells to its left on the same row; Rigth covers the two to its
			// right, Up the two above and Down the two below. For example, a junction at (3,3)
			// with only Rigth set opens (3,3), (4,3) and (5,3). The scan stops at the first match,
			// and an empty Turns gives false.
			var res = false;
			for (var i=0; i<=(Turns.Length-1); i++)
			{
				if ((Turns[i].Left && (X-Turns[i].X<=0) && (X-Turns[i].X>=-2) && (Y==Turns[i].Y)) || (Turns[i].Rigth && (X-Turns[i].X>=0) && (X-Turns[i].X<=2) && (Y==Turns[i].Y)) || (Turns[i].Up && (Y-Turns[i].Y<=0) && (Y-Turns[i].Y>=-2) && (X==Turns[i].X)) || (Turns[i].Down && (Y-Turns[i].Y>=0) && (Y-Turns[i].Y<=2) && (X==Turns[i].X)))
				{
					res = true;
					break;
				}
			}
			return (res);
		}
		
		/// <summary>
		/// Sub Draw
		/// </summary>
		public static void Draw() {
			
			// Builds the whole frame in one string and writes it at once: five rows of five cells,
			// then the step count. Map is indexed by column (j) and then by row (i), matching how
			// RunGame fills it.
			string Prompt = "";
			byte i1_5;
			byte _stop_5 = 5;
			for (i1_5 = 1; i1_5 <= _stop_5; i1_5 = (byte)(i1_5+1))
			{
				byte j1_5;
				byte _stop_51 = 5;
				for (j1_5 = 1; j1_5 <= _stop_51; j1_5 = (byte)(j1_5+1))
				{
					if ((PABCSystem.PABCSystem.Sqr(j1_5-3)+PABCSystem.PABCSystem.Sqr(i1_5-3))>PABCSystem.PABCSystem.Sqr(5.0))
						PABCSystem.PABCSystem.aq(ref Prompt, "▒");
					else
					{
						// The four corners have squared distance 4+4 = 8 from the centre, which is
						// above 2.25² = 5.0625, so they use the lighter shading pair. A cell such
						// as (1,2) has 4+1 = 5 and falls into the inner branch.
						if ((PABCSystem.PABCSystem.Sqr(j1_5-3)+PABCSystem.PABCSystem.Sqr(i1_5-3))>PABCSystem.PABCSystem.Sqr(2.25))
							PABCSystem.PABCSystem.aq(ref Prompt, char.ToString((Map[j1_5].NullBasedArray[i1_5-1]!=1) ? '▓' : '░'));
						else
						{
							// The centre always shows the player glyph, whatever Map holds there.
							if ((j1_5==3) && (i1_5==3))
								PABCSystem.PABCSystem.aq(ref Prompt, "\x02");
							else
								PABCSystem.PABCSystem.aq(ref Prompt, char.ToString((Map[j1_5].NullBasedArray[i1_5-1]!=1) ? '█' : ' '));
						}
					}
				}
				PABCSystem.PABCSystem.aq(ref Prompt, "\n");
			}
			// The step counter is printed under the grid after a cast to int.
			PABCSystem.PABCSystem.aq(ref Prompt, (int)Steps);
			// In console mode the screen is cleared first so each frame replaces the last;
			// otherwise the frame goes through PABCSystem.Write without clearing.
			if (UseConsole)
			{
				System.Console.Clear();
				System.Console.Write(Prompt);
			}
			else
			{
				PABCSystem.PABCSystem.Write(Prompt);
			}
			;
		}
		
		static Game() {
			// UseConsole is false only when the running assembly contains the type
			// __RedirectIOMode.__RedirectIOMode, which switches Draw to PABCSystem.Write.
			UseConsole = System.Reflection.Assembly.GetExecutingAssembly().GetType("__RedirectIOMode.__RedirectIOMode")==null;
			if (Map==null) Map = new Board();
			// Turns starts with one default junction so RunGame can set the fields of Turns[0]
			// directly.
			Turns = new Turn[] {new Turn()};
			Steps = 0;
		}
	}
	
	/// <summary>
	/// Class Column
	/// </summary>
	public sealed partial class Column : System.Collections.Generic.IEnumerable<byte>, System.Collections.IEnumerable {
		
		/// <summary>
		/// .ctor
		/// </summary>
		public Column() {
			// One column of the grid, stored as five bytes.
			NullBasedArray = new byte[5];
		}
		
		/// <summary>
		/// Clone
		/// </summary>
		public Column Clone() {
			// Copies all five bytes into a new Column, so the copy has its own array.
			var A = new Column();
			System.Array.Copy(NullBasedArray, A.NullBasedArray, 5);
			return A;
		}
		
		/// <summary>
		/// item
		/// </summary>
		[System.Runtime.CompilerServices.IndexerName("index")]
		internal byte this[int param] {
			// The indexer is 1-based: callers pass 1..5, and 0 or 6 lands outside the five-byte
			// array.
			get => NullBasedArray[param-1];
			set { NullBasedArray[param-1] = value; }
		}
		
		/// <summary>
		/// GetEnumerator
		/// </summary>
		public System.Collections.IEnumerator GetEnumerator() {
			// Both enumerators walk the array in index order, which is indexer positions 1 to 5.
			return NullBasedArray.GetEnumerator();
		}
		System.Collections.Generic.IEnumerator<byte> System.Collections.Generic.IEnumerable<byte>.GetEnumerator() {
			return ((System.Collections.Generic.IEnumerable<byte>)NullBasedArray).GetEnumerator();
		}
	}
}

namespace CAv3_implementation______ {
	
	/// <summary>
	/// Class CAv3_implementation______
	/// </summary>
	[GameRunnerAttribute]
	public class CAv3_implementation______ {
		
		/// <summary>
		/// Sub RunGame
		/// </summary>
		public static void RunGame() {
			// The first junction sits on the player's cell.
			Game.Turns[0].X = 3;
			Game.Turns[0].Y = 3;
			// Random(3) yields 0, 1 or 2, so Down has a 1-in-3 chance. Each later flag becomes
			// likelier the more earlier flags are false. If Down and Left are both false, Rigth's
			// test is Random(3)-2 ≤ 0, which always holds, so the starting junction always opens
			// at least one arm.
			Game.Turns[0].Down = PABCSystem.PABCSystem.Random(3)==0;
			Game.Turns[0].Left = PABCSystem.PABCSystem.Random(3)-(Game.Turns[0].Down?0:1)<=0;
			Game.Turns[0].Rigth = PABCSystem.PABCSystem.Random(3)-(Game.Turns[0].Down?0:1)-(Game.Turns[0].Left?0:1)<=0;
			Game.Turns[0].Up = PABCSystem.PABCSystem.Random(3)-(Game.Turns[0].Down?0:1)-(Game.Turns[0].Left?0:1)-(Game.Turns[0].Rigth?0:1)<=0;
			Game.Turns[0].PlayerIn = true;
			Game.PTurn = Game.Turns[0];
			byte i2_1;
			byte _stop_1 = 5;
			// Fills Map from the junctions. The outer index is column X, the inner index is row Y,
			// and 1 means open.
			for (i2_1 = 1; i2_1 <= _stop_1; i2_1 = (byte)(i2_1+1))
			{
				byte j2_1;
				byte _stop_11 = 5;
				for (j2_1 = 1; j2_1 <= _stop_11; j2_1 = (byte)(j2_1+1))
					Game.Map.NullBasedArray[i2_1-1].NullBasedArray[j2_1-1] = (byte)(Game.IsOpen(i2_1, j2_1) ? 1 : 0);
			}
			Game.Draw();
			sbyte dx;
			sbyte dy;
			BoardSnapshot M = null;
			// Polls forever. A pass that finds no usable key does nothing and polls again.
			while (true)
			{
				dx = 0;
				dy = 0;
				// A set high bit in GetKeyState's result marks a held key, and dividing by 128
				// tests it. Keys 37–40 are the Left, Up, Right and Down arrows. Two held arrows
				// give a diagonal step, and opposite arrows cancel out.
				if (Game.GetKeyState(37)/128==1)
					dx=(sbyte)(dx-1);
				if (Game.GetKeyState(38)/128==1)
					dy=(sbyte)(dy-1);
				if (Game.GetKeyState(39)/128==1)
					dx=(sbyte)(dx+1);
				if (Game.GetKeyState(40)/128==1)
					dy=(sbyte)(dy+1);
				// A step starts only when the target neighbour cell is open. For example, Right
				// alone checks Map column 4, row 3.
				if (((dx!=0) || (dy!=0)) && (Game.Map.NullBasedArray[3+dx-1].NullBasedArray[3+dy-1]>0))
				{
					int _endindex_0;
					_endindex_0 = 0;
					// Drops junctions more than 3 cells from the centre on either axis and clears
					// their neighbours' links back to them. Removal moves the last entry into slot
					// i and shrinks the array. Walking downwards means the moved entry was already
					// checked, so none is skipped.
					if (_endindex_0 <= (Game.Turns.Length-1))
					for (int i=(Game.Turns.Length-1); i>=_endindex_0; i--)
					{
						if ((PABCSystem.PABCSystem.Abs(Game.Turns[i].X-3)>3) || (PABCSystem.PABCSystem.Abs(Game.Turns[i].Y-3)>3))
						{
							if (Game.Turns[i].NeighborDown!=null)
								Game.Turns[i].NeighborDown.NeighborUp = null;
							if (Game.Turns[i].NeighborUp!=null)
								Game.Turns[i].NeighborUp.NeighborDown = null;
							if (Game.Turns[i].NeighborRight!=null)
								Game.Turns[i].NeighborRight.NeighborLeft = null;
							if (Game.Turns[i].NeighborLeft!=null)
								Game.Turns[i].NeighborLeft.NeighborRight = null;
							Game.Turns[i] = Game.Turns[Game.Turns.Length-1];
							System.Array.Resize(ref Game.Turns, Game.Turns.Length-1);
						}
					}
					// Each junction in the player's column (X=3 before the shift) with a right arm
					// spawns, with a 2-in-3 chance, a junction at X=7 on its row, linked both
					// ways. After the shift it sits at X=6, which survives the >3 prune, and its
					// Left arm opens columns 4..6 to join the old junction's arm. The loop bound
					// is fixed beforehand, so junctions added here are not scanned again.
					if (dx>0)
					{
						int _endindex_1;
						_endindex_1 = (Game.Turns.Length-1);
						int _beginindex_0;
						_beginindex_0 = 0;
						if (_beginindex_0 <= _endindex_1)
						for (int i=_beginindex_0; i<=_endindex_1; i++)
						{
							if (Game.Turns[i].Rigth)
							if (Game.Turns[i].X==3)
							if (PABCSystem.PABCSystem.Random(3)>0)
							{
								var newTurn = new Turn();
								newTurn.X = 7;
								newTurn.Y = Game.Turns[i].Y;
								newTurn.Left = true;
								// Left is always set here. If Rigth comes out false, Down's test
								// is Random(2)-1 ≤ 0, which always holds, so each new junction
								// opens at least one arm besides the one facing back.
								newTurn.Rigth = PABCSystem.PABCSystem.Random(2)-(newTurn.Left?0:1)<=0;
								newTurn.Down = PABCSystem.PABCSystem.Random(2)-(newTurn.Left?0:1)-(newTurn.Rigth?0:1)<=0;
								newTurn.Up = PABCSystem.PABCSystem.Random(2)-(newTurn.Left?0:1)-(newTurn.Rigth?0:1)-(newTurn.Down?0:1)<=0;
								newTurn.PlayerIn = false;
								newTurn.NeighborLeft = Game.Turns[i];
								Game.Turns[i].NeighborRight = newTurn;
								Game.Turns = PABCSystem_implementation______.PABCSystem_implementation______.at(Game.Turns, new Turn[] {newTurn});
							}
							else
							{
							}
							else
							{
							}
						}
					}
					else if (dx<0)
					{
						// Mirrors the right-step case: the new junction starts at X=-1, which
						// becomes X=0 after the shift, and its right arm covers columns 0..2.
						int _beginindex_1;
						_beginindex_1 = (Game.Turns.Length-1);
						int _endindex_01;
						_endindex_01 = 0;
						if (_endindex_01 <= _beginindex_1)
						for (int i=_endindex_01; i<=_beginindex_1; i++)
						{
							if (Game.Turns[i].Left)
							if (Game.Turns[i].X==3)
							if (PABCSystem.PABCSystem.Random(3)>0)
							{
								var newTurn = new Turn();
								newTurn.X = -1;
								newTurn.Y = Game.Turns[i].Y;
								newTurn.Rigth = true;
								newTurn.Down = PABCSystem.PABCSystem.Random(2)-(newTurn.Rigth?0:1)<=0;
								newTurn.Left = PABCSystem.PABCSystem.Random(2)-(newTurn.Rigth?0:1)-(newTurn.Down?0:1)<=0;
								newTurn.Up = PABCSystem.PABCSystem.Random(2)-(newTurn.Rigth?0:1)-(newTurn.Down?0:1)-(newTurn.Left?0:1)<=0;
								newTurn.PlayerIn = false;
								newTurn.NeighborRight = Game.Turns[i];
								Game.Turns[i].NeighborLeft = newTurn;
								Game.Turns = PABCSystem_implementation______.PABCSystem_implementation______.at(Game.Turns, new Turn[] {newTurn});
							}
							else
							{
							}
							else
							{
							}
						}
					}
					// Vertical steps spawn the same way: at Y=7 with Up set for downward moves,
					// and at Y=-1 with Down set for upward ones. A diagonal step can spawn on both
					// axes.
					if (dy>0)
					{
						int _beginindex_2;
						_beginindex_2 = (Game.Turns.Length-1);
						int _endindex_02;
						_endindex_02 = 0;
						if (_endindex_02 <= _beginindex_2)
						for (int i=_endindex_02; i<=_beginindex_2; i++)
						{
							if (Game.Turns[i].Down)
							if (Game.Turns[i].Y==3)
							if (PABCSystem.PABCSystem.Random(3)>0)
							{
								var newTurn = new Turn();
								newTurn.X = Game.Turns[i].X;
								newTurn.Y = 7;
								newTurn.Up = true;
								newTurn.Left = PABCSystem.PABCSystem.Random(2)-(newTurn.Up?0:1)<=0;
								newTurn.Rigth = PABCSystem.PABCSystem.Random(2)-(newTurn.Up?0:1)-(newTurn.Left?0:1)<=0;
								newTurn.Down = PABCSystem.PABCSystem.Random(2)-(newTurn.Up?0:1)-(newTurn.Left?0:1)-(newTurn.Rigth?0:1)<=0;
								newTurn.PlayerIn = false;
								newTurn.NeighborUp = Game.Turns[i];
								Game.Turns[i].NeighborDown = newTurn;
								Game.Turns = PABCSystem_implementation______.PABCSystem_implementation______.at(Game.Turns, new Turn[] {newTurn});
							}
							else
							{
							}
							else
							{
							}
						}
					}
					else if (dy<0)
					{
						int _beginindex_3;
						_beginindex_3 = (Game.Turns.Length-1);
						int _endindex_03;
						_endindex_03 = 0;
						if (_endindex_03 <= _beginindex_3)
						for (int i=_endindex_03; i<=_beginindex_3; i++)
						{
							if (Game.Turns[i].Up)
							if (Game.Turns[i].Y==3)
							if (PABCSystem.PABCSystem.Random(3)>0)
							{
								var newTurn = new Turn();
								newTurn.X = Game.Turns[i].X;
								newTurn.Y = -1;
								newTurn.Down = true;
								newTurn.Left = PABCSystem.PABCSystem.Random(2)-(newTurn.Down?0:1)<=0;
								newTurn.Rigth = PABCSystem.PABCSystem.Random(2)-(newTurn.Down?0:1)-(newTurn.Left?0:1)<=0;
								newTurn.Up = PABCSystem.PABCSystem.Random(2)-(newTurn.Down?0:1)-(newTurn.Left?0:1)-(newTurn.Rigth?0:1)<=0;
								newTurn.PlayerIn = false;
								newTurn.NeighborDown = Game.Turns[i];
								Game.Turns[i].NeighborUp = newTurn;
								Game.Turns = PABCSystem_implementation______.PABCSystem_implementation______.at(Game.Turns, new Turn[] {newTurn});
							}
							else
							{
							}
							else
							{
							}
						}
					}
					// Shifts every junction by the opposite of the step so the player stays at
					// (3,3).
					int _beginindex_4;
					_beginindex_4 = (Game.Turns.Length-1);
					int _endindex_04;
					_endindex_04 = 0;
					if (_endindex_04 <= _beginindex_4)
					for (int i=_endindex_04; i<=_beginindex_4; i++)
					{
						Game.Turns[i].X = Game.Turns[i].X-dx;
						Game.Turns[i].Y = Game.Turns[i].Y-dy;
					}
					// M is allocated on the first step and reused after that.
					if (M == null) M = new BoardSnapshot();
					byte i3_2;
					byte _stop_2 = 5;
					for (i3_2 = 1; i3_2 <= _stop_2; i3_2 = (byte)(i3_2+1))
					{
						byte j3_2;
						byte _stop_21 = 5;
						for (j3_2 = 1; j3_2 <= _stop_21; j3_2 = (byte)(j3_2+1))
						{
							try
							{
								// Scrolls the view: new cell (i,j) takes old cell (i+dx, j+dy), so
								// after a right step new column 1 is old column 2. Any read that
								// fails is skipped by the empty catch, and cells whose source lies
								// past the grid edge are filled by the edge refresh below.
								M[i3_2].NullBasedArray[j3_2-1] = Game.Map[i3_2+dx].NullBasedArray[j3_2+dy-1];
							}
							catch (System.Exception) {};
						}
					}
					// Recomputes the newly exposed column and row from the shifted junctions; a
					// diagonal step refreshes both.
					if (dx<0)
					{
						byte i4_2;
						byte _stop_4 = 5;
						for (i4_2 = 1; i4_2 <= _stop_4; i4_2 = (byte)(i4_2+1))
							M[1].NullBasedArray[i4_2-1] = (byte)(Game.IsOpen(1, i4_2) ? 1 : 0);
					}
					else if (dx>0)
					{
						byte i4_3;
						byte _stop_41 = 5;
						for (i4_3 = 1; i4_3 <= _stop_41; i4_3 = (byte)(i4_3+1))
							M[5].NullBasedArray[i4_3-1] = (byte)(Game.IsOpen(5, i4_3) ? 1 : 0);
					}
					if (dy<0)
					{
						byte i4_4;
						byte _stop_5 = 5;
						for (i4_4 = 1; i4_4 <= _stop_5; i4_4 = (byte)(i4_4+1))
							M[i4_4].NullBasedArray[0] = (byte)(Game.IsOpen(i4_4, 1) ? 1 : 0);
					}
					else if (dy>0)
					{
						byte i4_5;
						byte _stop_51 = 5;
						for (i4_5 = 1; i4_5 <= _stop_51; i4_5 = (byte)(i4_5+1))
							M[i4_5].NullBasedArray[4] = (byte)(Game.IsOpen(i4_5, 5) ? 1 : 0);
					}
					// Copies the snapshot back so the next key test and Draw see the scrolled
					// view.
					byte i5_1;
					byte _stop_52 = 5;
					for (i5_1 = 1; i5_1 <= _stop_52; i5_1 = (byte)(i5_1+1))
					{
						byte j5_1;
						byte _stop_6 = 5;
						for (j5_1 = 1; j5_1 <= _stop_6; j5_1 = (byte)(j5_1+1))
							Game.Map[i5_1].NullBasedArray[j5_1-1] = M[i5_1].NullBasedArray[j5_1-1];
					}
					// Steps counts accepted moves only.
					Game.Steps++;
					Game.Draw();
					// Pauses 100 ms for a straight step and round(100·√2) = 141 ms for a diagonal
					// one, so a held key moves at the same pace in either direction.
					PABCSystem.PABCSystem.Sleep(PABCSystem.PABCSystem.Round(100.00*PABCSystem.PABCSystem.Sqrt(PABCSystem.PABCSystem.Sqr(dx)+PABCSystem.PABCSystem.Sqr(dy))));
				}
			}
		}
	}
	
	/// <summary>
	/// Class ColumnSnapshot
	/// </summary>
	public sealed partial class ColumnSnapshot : System.Collections.Generic.IEnumerable<byte>, System.Collections.IEnumerable {
		
		/// <summary>
		/// .ctor
		/// </summary>
		public ColumnSnapshot() {
			// Holds five bytes with the same 1-based indexer and copying Clone as Column.
			NullBasedArray = new byte[5];
		}
		
		/// <summary>
		/// Clone
		/// </summary>
		public ColumnSnapshot Clone() {
			var A = new ColumnSnapshot();
			System.Array.Copy(NullBasedArray, A.NullBasedArray, 5);
			return A;
		}
		
		/// <summary>
		/// item
		/// </summary>
		[System.Runtime.CompilerServices.IndexerName("index")]
		internal byte this[int param] {
			get => NullBasedArray[param-1];
			set { NullBasedArray[param-1] = value; }
		}
		
		/// <summary>
		/// GetEnumerator
		/// </summary>
		public System.Collections.IEnumerator GetEnumerator() {
			return NullBasedArray.GetEnumerator();
		}
		System.Collections.Generic.IEnumerator<byte> System.Collections.Generic.IEnumerable<byte>.GetEnumerator() {
			return ((System.Collections.Generic.IEnumerable<byte>)NullBasedArray).GetEnumerator();
		}
	}
}
