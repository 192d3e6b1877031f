/*
 * Stores the command-line arguments, starts the run mode, then runs the game.
 */
namespace TurnGame
{
	static class Program
	{
		static void Main(string[] args)
		{
			PABCSystem.PABCSystem.CommandLineArgs = args;
			__RunMode_implementation______.__RunMode_implementation______.Start();
			CAv3_implementation______.CAv3_implementation______.RunGame();
		}
	}
}
