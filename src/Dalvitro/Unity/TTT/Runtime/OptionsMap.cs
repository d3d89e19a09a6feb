/*
 * Takes a snapshot of the option bindings as an array of actions, with enabled ones first, and
 * string copies of the advance flag and aim sensitivity. Each action picks the input rectangle and
 * alpha for its control type and registers itself with an OptionsMapPanel screen.
 */
using System;
using System.Linq;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class OptionsMap
    {
        public OptionsMap()
        {
            // Sized by Options.Count: more bindings than this would overflow the array, and fewer
            // leave trailing null entries.
            Action = new OptionsMapAction[Options.Count];

            var i = 0;
            // Enabled bindings come first because "1" sorts above "0" in descending order; ties
            // are ordered by the enum's integer value as text, so 10 comes before 2.
            var list = Options.GetBindings()
                .OrderByDescending(x => x.Enabled ? "1" : "0")
                .ThenBy(x => ((Int32) x.Type).ToString());

            foreach (var item in list)
                Action[i++] = new OptionsMapAction(item.Type, item.Name, item.Label, item.Enabled);

            // Both strings are captured once, so later changes to Options do not show up here.
            TArray = Options.AdvanceEnabled.ToString();
            TSensitivity = Options.AimSensitivity.ToString();
        }

        public OptionsMapAction[] Action{ get; private set; }
        public string TSensitivity{ get; private set; }
        public string TArray { get; private set; }

        public sealed class OptionsMapAction
        {
            private readonly ControlType m_ID;

            public OptionsMapAction(ControlType name, string label, string text, Boolean advance)
            {
                m_ID = name;
                Label = label;
                Text = text;
                Advance = advance;
                // Always OptionsMapPanel, the only screen type that Initialize registers with.
                Type = typeof(OptionsMapPanel);
            }

            public Type Type{ get; private set; }

            public Rect InputPosition
            {
                get
                {
                    // When Advance is set, each of the three listed control types uses its Advance
                    // rectangle.
                    switch (m_ID)
                    {
                        case ControlType.RunTime:
                        {
                            if (!Advance)
                                return Controls.RunTimeInputPosition.Rect;
                            return Controls.RunTimeInputPositionAdvance.Rect;
                        }
                        case ControlType.SwingElbow:
                        {
                            if (!Advance)
                                return Controls.SwingElbowInputPosition.Rect;
                            return Controls.SwingElbowInputPositionAdvance.Rect;
                        }
                        case ControlType.SwingHeight:
                        {
                            if (!Advance)
                                return Controls.SwingHeightInputPosition.Rect;
                            return Controls.SwingHeightInputPositionAdvance.Rect;
                        }
                    }
                    // Any other control type falls back to the non-advance run-time rectangle.
                    return Controls.RunTimeInputPosition.Rect;
                }
            }

            public Single Alpha
            {
                get
                {
                    // Actions with Advance unset are drawn at 0.4 alpha; all others are drawn at
                    // 1.
                    if (!Advance)
                        return 0.4f;
                    return 1f;
                }
            }

            public Boolean Advance{ get; set; }

            public String Text{ get; set; }

            public String Label{ get; set; }

            public void Initialize(Int32 id, UiScreen screen)
            {
                var o = screen as OptionsMapPanel;
                // Screens of any other type are ignored without error.
                if (o == null) return;
                o.Register(id, this);
            }
        }
    }
}
