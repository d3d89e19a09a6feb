using System.Collections;

namespace Lanrimex.Core.Extensions
{
    public static class ListExtensions
    {
        /// <summary>
        /// Helper to determine if a list is empty, nice and short to write code with.
        /// </summary>
        /// <param name="subject">The list to test.</param>
        /// <returns>True if the list is null or empty, otherwise false.</returns>
        public static bool IsNullOrEmpty(this IList subject)
        {
            // Null is checked first so Count is never read on a null reference; a null list counts
            // as empty.
            if (subject == null)
            {
                return true;
            }

            if (subject.Count == 0)
            {
                return true;
            }

            return false;
        }
    }
}
