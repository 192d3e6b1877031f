/*
 * Maps the nine bias direction codes to lowercase names and back. Each integer constant is also an
 * index into the name table, so toString and getBias undo each other for every valid code, and
 * both throw for anything outside that set.
 */
namespace ca
{
    public class Bias
    {
        // Bias Directions

        public const int EAST = 0;
        public const int NORTH = 1;
        public const int NORTHEAST = 2;
        public const int NORTHWEST = 3;
        public const int SOUTH = 4;
        public const int SOUTHEAST = 5;
        public const int SOUTHWEST = 6;
        public const int WEST = 7;
        public const int NONE = 8;

        /// <summary>
        /// Order must match the constant values: entry i is the name for code i, so index 2 gives
        /// "northeast" for NORTHEAST and index 8 gives "none".
        /// </summary>
        private static readonly string[] BIASES = new string[] { "east", "north", "northeast", "northwest", "south", "southeast", "southwest", "west", "none" };
        public static readonly int NUM_BIASES = BIASES.Length;

        private Bias()
        {
        }

        public static string toString(int bias)
        {
            // Only codes 0 through 8 pass; -1 or 9 raises ArgumentException instead of an index
            // error.
            if ((0 <= bias) && (bias < BIASES.Length))
                return BIASES[bias];
            else
                throw new System.ArgumentException(bias + " is an invalid bias code.");
        }

        /// <summary>
        /// Matching is exact and case-sensitive, so "East" or " east" is rejected with
        /// ArgumentException, while null raises NullReferenceException.
        /// </summary>
        public static int getBias(string bias)
        {
            if (bias == null)
                throw new System.NullReferenceException("bias is null.");

            if (bias.Equals("east"))
                return EAST;
            else if (bias.Equals("north"))
                return NORTH;
            else if (bias.Equals("northeast"))
                return NORTHEAST;
            else if (bias.Equals("northwest"))
                return NORTHWEST;
            else if (bias.Equals("south"))
                return SOUTH;
            else if (bias.Equals("southeast"))
                return SOUTHEAST;
            else if (bias.Equals("southwest"))
                return SOUTHWEST;
            else if (bias.Equals("west"))
                return WEST;
            else if (bias.Equals("none"))
                return NONE;
            else
                throw new System.ArgumentException(bias + " is not a valid bias.");
        }
    }
}
