/*
 * Turns ENE notifications, received through the listener given to the constructor, into calls on
 * the WJE bot state, one call for each of seven byte values of e.UG. A value equal to the last
 * handled one is only counted. That count is written with the next different value and then reset.
 * FB writes the remembered value and sets it back to 0. Dispose releases the subscription kept in
 * the disposable container.
 */
using System;

using Dalvitro.Unity.TTT.Logic;
using Dalvitro.Unity.TTT.ZC;
using UnityEngine;
using Lanrimex.Core;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// CPUの挙動を切り替えつつ、CPUコントローラのbotStateに通知するクラスです。
    /// </summary>
    [XWF(default(YWF), "/logs/cpuStateChangeHandler.log", false, "")]
    public sealed class CpuStateChangeHandler : HJQ, IDisposable
    {
        /// <summary>
        /// Holds the ENE subscription made in the constructor, so Dispose can release it.
        /// </summary>
        private readonly TC m_DisposableContainer;
        private readonly WJE m_BotState;

        /// <summary>
        /// Starts at 0, so a first notification carrying 0 counts as a repeat and never reaches the
        /// switch.
        /// </summary>
        private byte m_LastState;
        private readonly WWF m_Log;

        public CpuStateChangeHandler(OCB listener, WJE botState)
        {
            m_DisposableContainer = new TC();
            m_BotState = botState;
            listener.QC<ENE>(OnBotStateChanged, m_DisposableContainer);
            m_Log = new WWF(GetType());
        }

        public void Dispose()
        {
            m_DisposableContainer.Dispose();
        }

        public void FB()
        {
            var cpuStateString = RIE.PB(m_LastState);
            m_Log.AB("{0}  Reset    ({1})", new object[] { Time.frameCount, cpuStateString });
            m_LastState = 0;
        }

        /// <summary>
        /// Counts repeats since the last change. For example, with a last state of 0, the values 5,
        /// 5, 5, 7 write 5 with count 0, then write 7 with count 2.
        /// </summary>
        private int m_Count = 0;
        private void OnBotStateChanged(ENE e)
        {
            var cpuStateString = RIE.PB(e.UG);
            byte state = e.UG;

            if (state == m_LastState)
            {
                ++m_Count;
                return;
            }

            m_Log.AB("{0}  Handling:   {1}      {2}", new object[] { Time.frameCount, cpuStateString, m_Count });
            m_Count = 0;

            // Set before the switch, so an unmapped value also becomes the last state, and its
            // repeats are only counted.
            m_LastState = state;
            switch (state)
            {
                case 1:
                    m_BotState.ZG ();
                    break;
                case 5:
                    m_BotState.YG ();
                    break;
                case 7:
                    m_BotState.XG ();
                    break;
                case 8:
                    m_BotState.WG ();
                    break;
                case 9:
                    m_BotState.VG ();
                    break;
                case 11:
                    m_BotState.UG ();
                    break;
                case 12:
                    m_BotState.TG ();
                    break;
                // Any value other than 1, 5, 7, 8, 9, 11 or 12 reaches no bot state call and is
                // only passed to m_Log.AB and FL.IB.
                default:
                    m_Log.AB("{0}  Ignoring:   {1}", new object[] { Time.frameCount, cpuStateString });
                    FL.IB ("Ignoring state:  {0}  {1}", new object[] { state, RIE.PB(state) });
                    break;
            }

        }
    }
}
