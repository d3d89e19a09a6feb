/*
 * Eight-member enum with implicit values, from AB = 0 through HB = 7.
 */
namespace A;

public enum NBF
{
    AB,
    BB,
    CB,
    DB,
    EB,
    FB,
    GB,
    HB
}
