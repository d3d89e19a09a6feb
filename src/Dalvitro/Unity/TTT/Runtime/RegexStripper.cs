/*
 * Deletes every match of a pattern, compiled once in the constructor, from each string passed to
 * Strip.
 */
using System.Text.RegularExpressions;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class RegexStripper
    {
        private Regex pattern;

        public RegexStripper( string pattern )
        {
            this.pattern = new Regex( pattern );
        }

        public string Strip( string input )
        {
            return this.pattern.Replace( input, "" );
        }
    }
}
