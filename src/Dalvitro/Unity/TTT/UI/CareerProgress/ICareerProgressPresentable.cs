/*
 * Combines IPresentable, IView and IDisposable for career progress without adding members.
 */
#region

using System;
using Dalvitro.Unity.TTT.Interfaces.Ui;

#endregion

namespace Dalvitro.Unity.TTT.UI.CareerProgress
{
    public interface ICareerProgressPresentable : IPresentable, IView, IDisposable
    {
    }
}
