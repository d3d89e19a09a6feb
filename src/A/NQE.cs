/*
 * Contract with two parameterless methods, NB and OB, that return nothing.
 */
namespace A;

public interface NQE
{
    void NB();

    void OB();
}
