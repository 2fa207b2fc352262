namespace Melrotra.Common.ListExtensions
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    ///   Extension methods for <see cref="IList{T}" />.
    /// </summary>
    public static class ListExtensionMethods
    {
        /// <summary>
        /// Moves the item in the list upwards.
        /// </summary>
        ///<remarks>Does nothing when at the first place.</remarks>
        /// <param name="list">The list.</param>
        /// <param name="item">The item.</param>
        /// <typeparam name="T">The objects type stored in the list.</typeparam>
        public static void MoveUp<T>(this IList<T> list, T item)
        {
            // The item must be in the list. IndexOf finds its first occurrence, so with duplicates
            // only the first one moves.
            if (list.IndexOf(item) == 0)
            {
                return;
            }

            var index = list.IndexOf(item);
            var newIndex = index - 1;
            // Removing and reinserting at index - 1 swaps the item with its predecessor: moving c
            // in [a, b, c] gives [a, c, b].
            list.RemoveAt(index);
            list.Insert(newIndex, item);
        }

        /// <summary>
        /// Moves the item down.
        /// </summary>
        ///<remarks>Does nothing if on the last place.</remarks>
        /// <param name="list">The list.</param>
        /// <param name="item">The item.</param>
        /// <typeparam name="T">The objects type stored in the list.</typeparam>
        public static void MoveDown<T>(this IList<T> list, T item)
        {
            if (list.IndexOf(item) == list.Count - 1)
            {
                return;
            }

            var index = list.IndexOf(item);
            var newIndex = index + 1;
            // Reinserting at index + 1 after removal places the item behind its former successor:
            // moving a in [a, b, c] gives [b, a, c].
            list.RemoveAt(index);
            list.Insert(newIndex, item);
        }
    }
}
