/*
 * Hosts an IEventPanel inside an options sheet. The constructor makes the sheet root the panel's
 * container, then loads and shows the panel, in that order, through an action chain. Showing and
 * hiding the sheet resume and pause the panel, and hints come from the panel. SelectEvent is
 * forwarded only when the panel is a ZoneEventPanel and is otherwise ignored.
 */
using System;
using Lanrimex.Core;
using Lanrimex.Unity.Core;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class EventSheet : OptionsSheet
    {
        private readonly IEventPanel m_EventPanel;

        public EventSheet(Element parent, Coordinate localPosition, IEventPanel eventPanel)
        {
            m_EventPanel = eventPanel;
            Root = CreateSheet(parent, "EventSheet", localPosition);
            eventPanel.Container = Root;
            ActionChain.Begin(eventPanel.Load).Then(eventPanel.Show).Run(null);
        }

        public override void Dispose()
        {
            UnityEngineExtension.Destroy(m_EventPanel);
            UnityEngineExtension.Destroy(Root);
        }

        public override void GetHint(Action<string> callback)
        {
            string hint = m_EventPanel.GetHint();
            callback.Invoke(hint);
        }

        protected override void OnShow()
        {
            base.OnShow();
            m_EventPanel.Resume();
        }

        protected override void OnHide()
        {
            base.OnHide();
            m_EventPanel.Pause();
        }

        public void SelectEvent(ushort eventId)
        {
            ZoneEventPanel zoneEventPanel = m_EventPanel as ZoneEventPanel;

            if (zoneEventPanel != null)
            {
                zoneEventPanel.SelectEvent(eventId);
            }
        }
    }
}
