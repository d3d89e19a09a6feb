using System.Collections;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    ///     Extensions of <see cref="System.Collections.IList" />
    /// </summary>
    public static class XIF
    {
        /// <summary>
        ///     Return if the given ILST is null or empty
        /// </summary>
        /// <param name="list">The list.</param>
        /// <returns></returns>
        public static bool AB(this IList list)
        {
            // Null and zero-count lists both report true.
            if (list == null || list.Count == 0)
                return true;
            return false;
        }
    }
}
