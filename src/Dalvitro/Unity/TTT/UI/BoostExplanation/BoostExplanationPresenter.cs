/*
 * Presenter for the boost explanation view; its base is constructed with false.
 */
using Dalvitro.Unity.TTT.Interfaces.Ui;

namespace Dalvitro.Unity.TTT.UI.BoostExplanation
{
    public class BoostExplanationPresenter : Presenter<IBoostExplanationPresentable>
    {
        public BoostExplanationPresenter() : base(false) { }
    }
}
