using System;
using System.Collections;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// A chain of stages run one after another; FB starts it.
    /// </summary>
    public interface XB
    {
        XB DB(Func<IEnumerator> routine);

        XB DB(Func<Action, IEnumerator> routine);

        XB EB(Action action, Action<Action> stage);

        XB EB(Action<Action> stage, Action action);

        XB EB(params Action<Action>[] parallel);

        YB FB(Action callback = null);

        XB GB(Action<Action> stage);

        XB GB(Action<Action, Action> stage);

        XB GB(Action action);

        XB HB(float delay);

        XB IB();

        XB JB(Action action);

        XB JB(Action<Action> stage);

        XB JB(Action<Action, Action> stage);
    }
}
