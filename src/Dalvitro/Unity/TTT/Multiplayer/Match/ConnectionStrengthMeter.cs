/*
 * Shows three network diagnostic labels while debug diagnostics are on. The constructor creates
 * the labels and hooks the shared Update event. On every 60th update, the labels are either filled
 * from the flow, RTT and reliability loggers and the session's remote clock, or disabled when
 * diagnostics are off. The strength label is also tinted from the flow strength. Dispose unhooks
 * the Update event.
 */
using System;
using static Dalvitro.Unity.TTT.Assets;
using Dalvitro.Unity.TTT.Multiplayer.Domain;
using Dalvitro.Unity.TTT.UI.Widgets;
using Dalvitro.Unity.Extensions;
using UnityEngine;
using Lanrimex.Core.Networking;

namespace Dalvitro.Unity.TTT.Multiplayer.Match
{
    public class ConnectionStrengthMeter: IDisposable
    {
        private readonly Label labelReliability;
        private readonly Label labelRtt;
        private readonly Label labelStrength;
        /// <summary>
        /// Counts Update calls so that the labels are refreshed only when the count reaches a
        /// multiple of 60.
        /// </summary>
        private int count;

        public ConnectionStrengthMeter()
        {
            Context.Eventing.Update += OnUpdate;
            var color = ColorExtensions.FromRGBA(236, 236, 0, 255);

            labelReliability = Label.Create(
                "Reliability",
                string.Empty,
                font: Fonts.TrebuchetMs,
                fontSize: SX.f(22),
                position: new PPoint(20, 20),
                zindex: 60 + Label.AddZIndexDebugValue(0.1f),
                
                color: color,
                width: SX.f(259.2857f),
                leading: 0.9f);

            labelRtt = Label.Create(
                "RTT",
                string.Empty,
                font: Fonts.TrebuchetMs,
                fontSize: SX.f(22),
                position: new PPoint(200, 20),
                zindex: 60 + Label.AddZIndexDebugValue(0.1f),
                
                color: color,
                width: SX.f(259.2857f));

            labelStrength = Label.Create(
                "Strength",
                string.Empty,
                font: Fonts.TrebuchetMs,
                fontSize: SX.f(57),
                position: new PPoint(480, 20),
                zindex: 60 + Label.AddZIndexDebugValue(0.1f),
                
                color: color,
                width: SX.f(657.0834f),
                textAnchor: TextAnchor2.BottomRight,
                alignment: TextAlignment2.Center);
        }

        public void Dispose()
        {
            Context.Eventing.Update -= OnUpdate;
        }

        private void OnUpdate()
        {
            // Because of the pre-increment, the 60th, 120th and later multiples pass, and the
            // other 59 calls in each 60 return at once. Turning diagnostics on or off therefore
            // shows up only at the next multiple.
            if (++count % 60 != 0)
                return;

            var showDigs = Context.Debug.ShowDiagnostics;
            if (showDigs)
                UpdateLabels();
            else
            {
                labelStrength.Disable();
                labelRtt.Disable();
                labelReliability.Disable();
            }
        }

        private void UpdateLabels()
        {
            labelStrength.Enable();
            labelRtt.Enable();
            labelReliability.Enable();

            labelStrength.Text = "{0:N1}".Fill(TempFlowLogger.Strength);
            // Until the RTT logger has a time, the first line reads "RTT: " with nothing after it.
            labelRtt.Text = "RTT: {0}\nFlow: {1}\nAcc: {2:N2}".Fill(
                TempRttLogger.Time.HasValue ? TempRttLogger.Time.Value.ToString() : "",
                TempFlowLogger.Interval,
                TempFlowLogger.Accumulator);

            // The last three lines show the remote clock's delta with no decimals, then the remote
            // and the local UTC time, both as seconds and milliseconds, so the two clocks can be
            // read side by side.
            labelReliability.Text = "Acc: {0}\nAcks: {1}\nNacks: {2}\nUnks: {3}\nSend: {4}\nValue: {5:f3}\n\n{6:N0}\n{7:ss.fff}\n{8:ss.fff}"
                .Fill(TempNetworkReliabilityLogger.Accumulator,
                    TempNetworkReliabilityLogger.Acks,
                    TempNetworkReliabilityLogger.Nacks,
                    TempNetworkReliabilityLogger.Unknowns,
                    TempNetworkReliabilityLogger.SendCount,
                    TempNetworkReliabilityLogger.Value,
                    Session.Instance.RemoteTimeRetriever.RemoteClock.Delta,
                    Session.Instance.RemoteTimeRetriever.RemoteClock.UtcNow,
                    DateTime.UtcNow);

            // Red stays at 1.1 for the lower half of d and falls to 0.1 at d = 1. Green rises from
            // -0.3 at d = 0 to 0.7 at d = 0.5 and then stays there. For example, d = 0.75 gives r
            // = 1 - 0.5 + 0.1 = 0.6 and g = 0.7.
            var d = TempFlowLogger.Strength.Collar(0f, 1f);
            var r = (d > 0.5f
                ? 1f - 2*(d - 0.5f)
                : 1f) + 0.1f;
            var g = (d > 0.5f
                ? 1f
                : 2*d) - 0.3f;
            labelStrength.Color = new Color(r, g, 0);
        }
    }
}
