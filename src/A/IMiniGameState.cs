namespace A;

/// <summary>
/// Four notifications: Enter, Leave, LB and MB.
/// </summary>
public interface IMiniGameState
{
    void Enter();

    void Leave();

    void LB();

    void MB();
}
