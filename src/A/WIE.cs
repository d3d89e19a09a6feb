/*
 * WIE bundles an XHE, a TJE profile and a System.Version. The byte-array constructor reads the
 * XHE, then the TJE, then a version string from one KJE. This matches the order SD writes them:
 * SF, TF, then UF.ToString().
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Dalvitro.Unity.TTT.Runtime;

namespace A {
    public sealed class WIE : ICE
    {
        public WIE(TJE profile, System.Version version)
        {
            TF = profile;
            UF = version;
            // A fresh XHE is created here rather than passed in, so the caller supplies only the
            // profile and the version.
            SF = new XHE();
        }
        public WIE(byte[] data)
        {
            KJE reader = new KJE(data);
            SF = new XHE(reader);
            TF = new TJE(reader);
            // If the version string cannot be parsed by System.Version, the exception is passed to
            // RGB.CB and UF falls back to Version(), which is 0.0, so construction still succeeds.
            try
            {
                UF = new System.Version(reader.LB());
            }
            catch (Exception ex)
            {
                RGB.CB(ex);
                UF = new System.Version();
            }
        }
        public override byte QD
        {
            get
            {
                return 1;
            }
        }
        private XHE identity;
        private TJE profileData;
        private Version appVersion;
        public XHE SF
        {
            get
            {
                return identity;
            }
            private set
            {
                identity = value;
            }
        }
        public TJE TF
        {
            get
            {
                return profileData;
            }
            private set
            {
                profileData = value;
            }
        }
        public Version UF
        {
            get
            {
                return appVersion;
            }
            private set
            {
                appVersion = value;
            }
        }
        protected override Byte[] SD()
        {
            return KKE.JKE.EB(KKE.AB(SF).CB(TF).CB(UF.ToString()));
        }
        protected override Int32? EE
        {
            get
            {
                return 0;
            }
        }
    }
}
