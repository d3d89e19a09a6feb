namespace Dalvitro.Unity.TTT.Runtime {
    public enum NAB {
        AB,
        BB,
        Hide,
        Lose
    }
}
