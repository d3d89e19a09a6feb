/*
 * Exposes project settings as static properties. The static constructor fetches an EU and an HV
 * once through OD.DB, and each getter then reads the matching member on every access. CB is fixed
 * to "Release".
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    using System;

    public static class GNB
    {
        public static readonly string CB;
        private static readonly EU settings;
        private static readonly HV versionInfo;

        static GNB()
        {
            // <class constructors>
            CB = "Release";
            // Both lookups run once, the first time GNB is touched. If OD.DB throws here, every
            // later use of GNB fails with a TypeInitializationException.
            settings = OD.DB<EU>();
            versionInfo = OD.DB<HV>();
        }

        // <properties>
        public static int DB
        {
            get
            {
                return settings.AB;
            }
        }

        public static string EB
        {
            get
            {
                return settings.BB;
            }
        }

        public static string FB
        {
            get
            {
                return settings.CB;
            }
        }

        public static string GB
        {
            get
            {
                return settings.DB;
            }
        }

        public static int HB
        {
            get
            {
                return settings.EB;
            }
        }

        public static int IB
        {
            get
            {
                return settings.FB;
            }
        }

        /// <summary>
        /// From JB onward, property names no longer match the EU members they read: JB reads NB, KB
        /// reads GB, LB reads HB, MB reads IB, NB reads JB, OB reads KB, PB reads LB, and QB reads
        /// MB.
        /// </summary>
        public static string JB
        {
            get
            {
                return settings.NB;
            }
        }

        public static int KB
        {
            get
            {
                return settings.GB;
            }
        }

        public static int LB
        {
            get
            {
                return settings.HB;
            }
        }

        public static int MB
        {
            get
            {
                return settings.IB;
            }
        }

        public static string NB
        {
            get
            {
                return settings.JB;
            }
        }

        public static string OB
        {
            get
            {
                return settings.KB;
            }
        }

        public static string PB
        {
            get
            {
                return settings.LB;
            }
        }

        public static string QB
        {
            get
            {
                return settings.MB;
            }
        }

        public static Version RB
        {
            get
            {
                // Calls versionInfo.JB() on every access instead of keeping the result.
                return versionInfo.JB();
            }
        }
    }
}
