/*
 * Declares enum UMG; its four members AB to DB take values 0 to 3.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public enum UMG
    {
        AB,
        BB,
        CB,
        DB
    }
}
