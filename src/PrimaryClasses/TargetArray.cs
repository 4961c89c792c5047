/*
 * Tracks which grid cells hold targets, in an int array indexed [column, row]. A free cell holds 0
 * and a filled cell holds the Size value of its target. The CanPut methods test whether a 1x1, 2x2
 * or 3x3 block anchored at its top-left cell is free, and the Set methods write the block without
 * checking, so callers test first. Every method changes the array passed in and returns that same
 * instance.
 */
using HappyPong.PrimaryClasses;
using HappyPong.Sprites;

namespace HappyPong.PrimaryClasses
{
    public static class TargetArray
    {
        /// <summary>
        /// Rows come first in the parameters but columns first in the array, so dimension 0 is X: 4
        /// rows by 10 columns gives int[10, 4].
        /// </summary>
        public static int[,] CreateEmptyTargetArray(int numberOfRows, int numberOfCollums)
        {
            int[,] targetArray = new int[numberOfCollums, numberOfRows];
            return SetValueToWholeArray(targetArray, 0);
            
        }

        static int[,] SetValueToWholeArray(int[,] array, int value)
        {
            for (int height = 0; height < array.GetLength(1); height++)
            {
                for (int width = 0; width < array.GetLength(0); width++)
                {
                    array[width, height] = value;
                }
            }
            return array;
        }
        /// <summary>
        /// X and Y must lie inside the array, or the access throws IndexOutOfRangeException.
        /// </summary>
        public static bool CanPutSmallTarget(int[,] array, int X, int Y)
        {
            if (GetArrayValue(array, X, Y) != 0)
                return false;
            else
                return true;
        }

        /// <summary>
        /// The whole 2x2 block must lie inside the array: with 10 columns, X can be at most 8.
        /// Negative anchors are not rejected.
        /// </summary>
        public static bool CanPutBigTarget(int[,] array, int X, int Y)
        {
            if ((X + 1 < array.GetLength(0)) && (Y + 1 < array.GetLength(1)))
            {
                if (GetArrayValue(array, X, Y) == 0
                    && GetArrayValue(array, X + 1, Y) == 0
                    && GetArrayValue(array, X, Y + 1) == 0
                    && GetArrayValue(array, X + 1, Y + 1) == 0)
                {
                    return true;
                }
                else
                    return false;
            }
            else
                return false;
        }

        /// <summary>
        /// Checks all nine cells of the 3x3 block: corners, then edge midpoints, then the centre.
        /// With 10 columns, X can be at most 7.
        /// </summary>
        public static bool CanPutHugeTarget(int[,] array, int X, int Y)
        {
            if ((X + 2 < array.GetLength(0)) && (Y + 2 < array.GetLength(1)))
            {
                if (GetArrayValue(array, X, Y) == 0
                    && GetArrayValue(array, X + 2, Y) == 0
                    && GetArrayValue(array, X, Y + 2) == 0
                    && GetArrayValue(array, X + 2, Y + 2) == 0)
                {
                    if (GetArrayValue(array, X + 1, Y) == 0
                        && GetArrayValue(array, X, Y + 1) == 0
                        && GetArrayValue(array, X + 1, Y + 2) == 0
                        && GetArrayValue(array, X + 2, Y + 1) == 0)
                    {
                        if (GetArrayValue(array, X + 1, Y + 1) == 0)
                        {
                            return true;
                        }
                    }
                    return false;
                }
                else
                    return false;
            }
            else
                return false;
        }

        /// <summary>
        /// Tests only the upper bounds, so negative coordinates count as inside.
        /// </summary>
        static bool IsWithinArray(int[,] array, int Xf, int Yf)
        {
            if (Xf < array.GetLength(0) && Yf < array.GetLength(1))
            {
                return true;
            }
            else
                return false;
        }


        public static int[,] SetSmallToArray(int[,] array, int X, int Y)
        {
            return SetArrayValue(array, X, Y, (int)Size.Small);
        }

        public static int[,] SetBigToArray(int[,] array, int X, int Y)
        {
            return SetArrayValue(array, X, X + 1, Y, Y + 1, (int)Size.Big);
        }

        /// <summary>
        /// Fills the 3x3 block with 3 (Size.Huge): an anchor of (2, 3) covers columns 2 to 4 and
        /// rows 3 to 5.
        /// </summary>
        public static int[,] SetHugeToArray(int[,] array, int X, int Y)
        {
            return SetArrayValue(array, X, X + 2, Y, Y + 2, (int)Size.Huge);
        }

        static int GetArrayValue(int[,] array, int X, int Y)
        {
            return array[X, Y];
        }

        static int[,] SetArrayValue(int[,] array, int X, int Y, int value)
        {
            array[X, Y] = value;
            return array;
        }
        /// <summary>
        /// Both ranges include their end values, so Xi..Xf spans Xf - Xi + 1 columns.
        /// </summary>
        static int[,] SetArrayValue(int[,] array, int Xi, int Xf, int Yi, int Yf, int value)
        {
            for (int height = Yi; height <= Yf; height++)
            {
                for (int width = Xi; width <= Xf; width++)
                {
                    array = SetArrayValue(array, width, height, value);
                }
            }
            return array;
        }
    }
}
