/*
 * Holds a score id and value, formats them as pipe-separated text, and joins many scores into one
 * string.
 */
using System.Collections.Generic;
using System.Linq;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Interfaces.GameServices;
using Lanrimex.Core.Diagnostics;

namespace Dalvitro.Unity.TTT
{
    public struct HighScore
    {
        public string Id { get; private set; }

        public int Value { get; private set; }

        #region Api

        /// <summary>
        /// Joins the ToString of each IHighScore with the separator. An empty sequence gives an
        /// empty string.
        /// </summary>
        public static string Join(IEnumerable<IHighScore> scores, string separator)
        {
            var items = scores.Select(s => s.ToString()).ToArray();

            return string.Join(separator, items);
        }

        public override string ToString()
        {
            return "{0}|{1}".Fill(Id, Value);
        }

        #endregion
    }
}
