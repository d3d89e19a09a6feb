namespace Dalvitro.Unity.TTT.Runtime {
    public interface WX {
        GX CB(uint point);
    }
}
