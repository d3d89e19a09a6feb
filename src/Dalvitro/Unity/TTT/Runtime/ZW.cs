/*
 * Exposes read-only values, among them a PointRange, a nullable ushort and a bool, plus one
 * parameterless void method.
 */
namespace Dalvitro.Unity.TTT.Runtime {
    public interface ZW {
        byte NB { get; }
        byte OB { get; }
        float PB { get; }
        PointRange QB { get; }
        JAB RB { get; }
        uint SB { get; }
        byte TB { get; }
        ushort? UB { get; }
        bool VB { get; }
        byte WB { get; }

        void AC();
    }
}
