namespace A;

/// <summary>
/// Four notifications, JB to MB.
/// </summary>
public interface QPE
{
    void JB();

    void KB();

    void LB();

    void MB();
}
