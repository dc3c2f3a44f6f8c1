/*
 * Wraps a seeded System.Random, so a given seed replays the same sequence of random ints,
 * decimals, floats and shuffles.
 */
using System;
using System.Linq;

namespace BriveVia.Engine.Constant
{
    public class Randomizer
    {
        private Random Rand = new Random();

        public Randomizer(int seed)
        {
            Rand = new Random(seed);
        }

        //returns a random int from min to max
        public int RandBetweenInclusive(int min, int max)
        {
            // Random.Next excludes its upper bound, so adding 1 lets max itself be returned.
            return Rand.Next(min, max + 1);
        }

        //returns a random decimal from min to max
        public decimal RandBetweenInclusive(decimal min, decimal max)
        {
            // NextDouble returns a value in [0, 1), so the result runs from min up to but not
            // including max.
            decimal val = (decimal)Rand.NextDouble();
            return (max - min) * val + min;
        }

        //returns a random float from min to max
        public float RandBetweenInclusive(float min, float max)
        {
            float val = (float)Rand.NextDouble();
            return (max - min) * val + min;
        }

        public int[] Shuffle(int max)
        {
            int[] retValues = new int[max];
            for (int i = 0; i < max; i++)
            {
                retValues[i] = i;
            }

            // Performs max swaps of two independently chosen positions, which may be the same
            // position. The result is always some ordering of 0 to max-1, and max 0 gives an empty
            // array.
            int tries = max;
            for (int i = 0; i < tries; i++)
            {
                int pos1 = RandBetweenInclusive(0, max - 1);
                int pos2 = RandBetweenInclusive(0, max - 1);
                int save = retValues[pos1];
                retValues[pos1] = retValues[pos2];
                retValues[pos2] = save;
            }
            return retValues;
        }
    }
}
