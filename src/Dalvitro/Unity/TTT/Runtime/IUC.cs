/*
 * Extends YWB; PB maps an NYC request to a QUC.
 */
namespace Dalvitro.Unity.TTT.Runtime {
    public interface IUC : YWB {
        QUC PB(NYC request);
    }
}
