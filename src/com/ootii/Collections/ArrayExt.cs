using System;

namespace com.ootii.Collections
{
    public static class ArrayExt
    {
        /// <summary>
        /// Removes an item from the array at the specified index. The array passed in will
        /// get re-allocated and replaced through the reference.
        /// </summary>
        /// <param name="rSource">Array to remove the item from</param>
        /// <param name="rIndex">Index of the item to remove</param>
        public static void RemoveAt<T>(ref T[] rSource, int rIndex)
        {
            // Empty arrays and out-of-range indexes leave the reference untouched, so the caller
            // cannot tell whether anything was removed.
            if (rSource.Length == 0) return;
            if (rIndex < 0 || rIndex >= rSource.Length) return;

            // The new array is one shorter; for example, removing index 2 from a length-5 array
            // gives length 4, keeping items 0-1 and 3-4.
            var lDestination = new T[rSource.Length - 1];

            if (rIndex > 0)
            {
                Array.Copy(rSource, 0, lDestination, 0, rIndex);
            }

            if (rIndex < (rSource.Length - 1))
            {
                // Shifts everything after rIndex down one slot, so item rIndex+1 lands at rIndex.
                Array.Copy(rSource, rIndex + 1, lDestination, rIndex, rSource.Length - rIndex - 1);
            }

            rSource = lDestination;
        }

        /// <summary>
        /// Removes an item from the array at the specified index. A new array is
        /// returned, so you need to make sure to use the return value.
        /// </summary>
        /// <param name="rSource">Array to remove the item from</param>
        /// <param name="rIndex">Index of the item to remove</param>
        public static T[] RemoveAt<T>(T[] rSource, int rIndex)
        {
            // Unlike the ref overload, an empty array or a bad index returns null here rather than
            // the original array, so callers must check the result.
            int lSourceLength = rSource.Length;
            if (lSourceLength == 0) return null;
            if (rIndex < 0 || rIndex >= lSourceLength) return null;

            int lSourceIndex = 0;
            int lTargetIndex = 0;
            var lTarget = new T[lSourceLength - 1];

            for (; lSourceIndex < lSourceLength; lSourceIndex++)
            {
                if (lSourceIndex != rIndex)
                {
                    lTarget[lTargetIndex] = rSource[lSourceIndex];
                    lTargetIndex++;
                }
            }

            return lTarget;
        }

        /// <summary>
        /// Sorts the elements in an entire one-dimensional Array using the
        /// specified System.Comparison.
        /// </summary>
        /// <param name="rSource">The array to be sorted.</param>
        /// <param name="rComparison">
        /// A Comparison representing the method to compare elements.</param>
        public static void Sort<T>(this T[] rSource, Comparison<T> rComparison)
        {
            // Arrays of length zero or one are already in order, so sorting is skipped.
            if (rSource.Length <= 1) return;
            Array.Sort(rSource, rComparison);
        }

        /// <summary>
        /// Contains function for arrays. This function wil enumerate the array searching
        /// for the specified value. Calls Equals on the object.
        /// </summary>
        /// <typeparam name="T">Type of the array being searched</typeparam>
        /// <param name="rArray">Array to look within</param>
        /// <param name="rValue">Value or object (mostly for reference types)</param>
        /// <returns>True if the item is found</returns>
        public static bool Contains<T>(this T[] rArray, T rValue)
        {
            // Calls Equals on each element, so a null element in the array throws instead of
            // matching.
            return Array.Exists(rArray, item => { return item.Equals(rValue); });
        }
    }
}
