/*
 * Trophies-won icon that ignores every call, so it never shows anything and never reacts to a
 * click.
 */
using System;
using Dalvitro.Unity.TTT.Interfaces.GameServices;
using Dalvitro.Unity.TTT.UI.Widgets;

namespace Dalvitro.Unity.TTT.Interfaces.GameServices
{
    public class NullGameServicesTrophiesWonIcon : IGameServicesTrophiesWonIcon 
    {
        #region Implementation of IDisposable
        public void Dispose()
        {
        }
        #endregion

        #region Implementation of IGameServicesTrophiesWonIcon
        public void AnimateIn()
        {
        }

        public void AnimateOut()
        {
        }

        /// <summary>
        /// Neither the parent panel nor onClick is stored, so onClick is never invoked, and null
        /// arguments are accepted.
        /// </summary>
        public void Prepare(Panel parent, Action onClick)
        {
        }
        #endregion
    }
}
