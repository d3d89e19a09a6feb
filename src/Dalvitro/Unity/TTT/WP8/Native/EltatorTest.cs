/*
 * Exposes a single method that returns a fixed string literal.
 */
namespace Dalvitro.Unity.TTT.WP8.Native
{
    public class EltatorTest
    {
        /// <summary>
        /// Returns the same constant on every call and reads no state.
        /// </summary>
        public string GetValue()
        {
            return "EltatorTest!!";
        }
    }
}
