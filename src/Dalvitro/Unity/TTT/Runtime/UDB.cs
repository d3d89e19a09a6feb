/*
 * Carries no data; CEB.JB posts a new one through BD.AD.OC.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class UDB : CD
    {
    }
}
