/*
 * Forwards tracking calls to static methods of one Java tracker adapter created in the
 * constructor. Dimensions and metrics are sent as their enum's int value, and IB and JB send a
 * null value. OB and PB send exception.ToString() with false and true respectively, and RB has an
 * empty body.
 */
using System;
using UnityEngine;
using Unity.Runtime;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class XSD : FHB
    {
        private readonly AndroidJavaObject _trackerAdapter;

        public XSD()
        {
            AndroidJNI.AttachCurrentThread();
            this._trackerAdapter =
                new AndroidJavaObject("uk.co.lanrimex.TableTennisTouch.tracking.Adapters.TrackerAdapter");
        }

        public void IB(ARB dimension)
        {
            this.LB(dimension, null);
        }

        public void JB(CRB metric)
        {
            this.MB(metric, null);
        }

        public void KB()
        {
            this._trackerAdapter.CallStatic("ClearScreen");
        }

        public void LB(ARB dimension, string value)
        {
            // The cast sends the ARB member's underlying number, so renumbering ARB changes what
            // the adapter receives.
            this._trackerAdapter.CallStatic("SetCustomDimension", (int)dimension, value);
        }

        public void MB(CRB metric, string value)
        {
            this._trackerAdapter.CallStatic("SetCustomMetric", (int)metric, value);
        }

        public void NB(string category, string action, string label, uint? value = null)
        {
            // No value selects TrackEvent. A value selects TrackEventWithValue with the uint
            // widened to long, so 4294967295 arrives intact instead of as a negative Java int.
            if (!value.HasValue)
            {
                this._trackerAdapter.CallStatic("TrackEvent", category, action, label);
                return;
            }

            this._trackerAdapter.CallStatic("TrackEventWithValue", category, action, label, (long)value.Value);
        }

        public void OB(Exception exception)
        {
            this._trackerAdapter.CallStatic("TrackException", false, exception.ToString());
        }

        public void PB(Exception exception)
        {
            this._trackerAdapter.CallStatic("TrackException", true, exception.ToString());
        }

        public void QB(string screenName)
        {
            this._trackerAdapter.CallStatic("TrackScreen", screenName);
        }

        public void RB(string transactionId, string productId, decimal price, string currency, string name,
            string category)
        {
        }
    }
}
