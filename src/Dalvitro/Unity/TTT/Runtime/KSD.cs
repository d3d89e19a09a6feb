using System;
using UnityEngine;
using Unity.Runtime;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class KSD : Unity.Runtime.RBB
    {
        private readonly AndroidJavaObject _metaAdapter;

        private Version _version;

        public KSD()
        {
            AndroidJNI.AttachCurrentThread();
            this._metaAdapter =
                new AndroidJavaObject("uk.co.lanrimex.TableTennisTouch.plugin.Adapters.MetaAdapter");
        }

        public Version JB()
        {
            if (this._version != null) return this._version;
            try
            {
                var versionName =
                    this._metaAdapter.CallStatic<string>($"GetVersionName");
                this._version = new Version(versionName);
            }
            catch (Exception exception)
            {
                GQB.CB(exception);
                // Version's constructor throws on null or malformed text, and also on a single
                // component such as "3". Caching 0.2 here stops later calls from retrying the
                // native lookup.
                this._version = new Version(0, 2);
            }

            return this._version;
        }

        public string KB()
        {
            return "market://details?id=uk.co.lanrimex.DartsOfFury";
        }

        public void LB(string message)
        {
            this._metaAdapter.CallStatic("LogInfo", message);
        }

        public void MB(string message)
        {
            this._metaAdapter.CallStatic("LogError", message);
        }

        public void NB(string message)
        {
            this._metaAdapter.CallStatic("LogWarning", message);
        }
    }
}
