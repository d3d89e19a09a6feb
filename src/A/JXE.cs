/*
 * Five methods that return KXE. Three of them take an EZE, and two take a pair of ints.
 */
namespace A;

public interface JXE
{
    KXE CB(EZE strings);

    KXE DB(EZE strings);

    KXE EB(int first, int second);

    KXE FB(int first, int second);

    KXE GB(EZE strings);
}
