/*
 * Linear congruential generator: each draw sets seed to (seed*9301+49297) mod 233280 and returns
 * seed divided by 233280.
 */
namespace ca
{
	public class RandomNumberGenerator
	{
		private const int m = 233280;
		private const int a = 9301;
		private const int c = 49297;
		private long seed = 1;
		
		public RandomNumberGenerator(long seed)
		{
			this.seed = seed;
		}
		
		public double NextDouble()
		{
			seed = (seed * a + c) % m;
			return seed / (double) m;
		}
		
		public int Next(int max)
		{
			// Rounding gives 0..max-1, with the two end values half as likely as inner ones.
			return (int) System.Math.Round((max - 1) * NextDouble());
		}
		
		public int Next()
		{
			return (int) System.Math.Round((double)(NextDouble()));
		}
	}
}
