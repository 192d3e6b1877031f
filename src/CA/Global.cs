namespace ca
{
	/// <summary>
	/// Holds program-wide state: the shared random number generator
	/// and a running id counter.
	/// </summary>
	public class Global
	{
		private static int nSeed = 0;
		private static int lastID = 0;

		public Global()
		{
		}

		public static int RandomNumberGeneratorSeed
		{
			set
			{
				random = new RandomNumberGenerator(value);
			}
		}

		public static int ID
		{
			get
			{
				return ++lastID;
			}

		}
		public static RandomNumberGenerator random = new RandomNumberGenerator(nSeed);
		public static string g_PathwayBasePath = @"c:/temp/biochemical pathways";


	}
}
