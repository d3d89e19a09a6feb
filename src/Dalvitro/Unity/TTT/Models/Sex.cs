/*
 * Character sex: Male is 0 and Female is 1.
 */
namespace Dalvitro.Unity.TTT.Models
{
    public enum Sex
    {
        Male, Female
    }
}
