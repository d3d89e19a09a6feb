/*
 * Enumeration with four members; JBG.JD assigns AB as the default.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public enum EAG
    {
        AB, BB, CB, DB
    }
}
