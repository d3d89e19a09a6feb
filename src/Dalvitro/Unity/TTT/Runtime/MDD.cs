/*
 * Builds fixed venue descriptions. FC maps an index to one hard-coded set of values: scene index,
 * ball kind, camera position, rotation and target, environment factory, audience values, hitter
 * factory, large-venue flag and optional skybox colour. GC draws a random index and hands it to
 * FC. Each static get_* accessor without a setter calls FC with one fixed index, so every call
 * builds a new instance. All setters are private and are only called from the private constructor,
 * so instances cannot be changed from outside. The static lastIndex is shared by every GC call to
 * make back-to-back repeats of the same venue less likely.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    #region Groups

    /// <summary>
    /// Data model for placements with their respective Audience properties, Ball Hitter Resource, Camera Properties and Environment skybox color.
    /// </summary>
    
    public sealed class MDD
    {
        /// <summary>
        /// Index returned by the previous GC call. It starts at -1, which is outside every index GC
        /// can draw, so the first draw never counts as a repeat.
        /// </summary>
        private static int lastIndex = -1;

        /// <summary>
        /// Invoked by BD on each request. The lambdas passed in FC construct a new environment
        /// object every time, so callers do not share one.
        /// </summary>
        private readonly Func<NZB> environmentFactory;
        private IJD.GJD ballKind;
        private UnityEngine.Vector3 cameraPosition;
        private UnityEngine.Vector3 cameraRotation;
        /// <summary>
        /// get_OC returns this delegate itself; callers invoke it to obtain the hitter resource.
        /// </summary>
        private Func<HN> hitterFactory;
        private int id;
        /// <summary>
        /// True only for ids 5 and 6.
        /// </summary>
        private bool isLargeVenue;
        private string name;
        private URB audience;
        /// <summary>
        /// Null for every venue except id 7, the only case in FC that passes a colour.
        /// </summary>
        private System.Nullable<UnityEngine.Color> skyboxColor;
        /// <summary>
        /// Independent of id: for example, id 1 loads scene 6 and id 4 loads scene 1.
        /// </summary>
        private int sceneIndex;
        private UnityEngine.Vector3 cameraTarget;

        /// <summary>
        /// Private, so FC is the only way to create instances. skyboxColor is null when the
        /// argument is omitted.
        /// </summary>
        private MDD(int id,
            string name,
            int sceneIndex,
            IJD.GJD ballKind,
            UnityEngine.Vector3 cameraPosition,
            UnityEngine.Vector3 cameraRotation,
            UnityEngine.Vector3 cameraTarget,
            Func<NZB> environmentFactory,
            URB audience,
            Func<HN> hitterFactory,
            bool isLargeVenue,
            System.Nullable<UnityEngine.Color> skyboxColor = null)
        {
            this.environmentFactory = environmentFactory;
            set_WC(name);
            set_LC(cameraPosition);
            set_MC(cameraRotation);
            set_AD(cameraTarget);
            set_XC(audience);
            set_OC(hitterFactory);
            set_UC(id);
            set_ZC(sceneIndex);
            set_IC(ballKind);
            set_YC(skyboxColor);
            set_VC(isLargeVenue);
        }

        /// <summary>
        /// Returns a new instance for ids 1 to 8. Any other value, including 0 and negatives, falls
        /// to the default branch and yields the id 0 venue with scene 0.
        /// </summary>
        public static MDD FC(int index)
        {
            int venue;
            venue = index;
            switch (venue)
            {
                case 1:
                    return new MDD(1,
                        "Arts Centre",
                        6,
                        IJD.GJD.BH,
                        new UnityEngine.Vector3(-6.2f, 9.8f, 13.9f),
                        new UnityEngine.Vector3(25.0f, 148f, 0.0f),
                        new UnityEngine.Vector3(5.4f, -2.05f, -12.0f),
                        () => new OZB(),
                        new URB(35, 43, 10f), () => XQ.YO.UO.AB, false);
                case 2:
                    return new MDD(2,
                        "Village Hall",
                        3,
                        IJD.GJD.CH,
                        new UnityEngine.Vector3(-6.2f, 9.8f, 13.9f),
                        new UnityEngine.Vector3(25.0f, 148f, 0.0f),
                        new UnityEngine.Vector3(5.4f, -2.05f, -12.0f),
                        () => new MCD(),
                        new URB(35, 43, 10f), () => XQ.YO.UO.BB, false);
                case 3:
                    return new MDD(3,
                        "Church Hall",
                        4,
                        IJD.GJD.AH,
                        new UnityEngine.Vector3(-6.2f, 9.8f, 13.9f),
                        new UnityEngine.Vector3(25.0f, 148f, 0.0f),
                        new UnityEngine.Vector3(5.4f, -2.05f, -12.0f),
                        () => new NCD(),
                        new URB(19, 31, 10f), () => XQ.YO.UO.CB, false);
                case 4:
                    return new MDD(4,
                        "Dance Studio",
                        1,
                        IJD.GJD.AH,
                        new UnityEngine.Vector3(-6.2f, 9.8f, 13.9f),
                        new UnityEngine.Vector3(25.0f, 148f, 0.0f),
                        new UnityEngine.Vector3(5.4f, -2.05f, -12.0f),
                        () => new YLD(),
                        new URB(30, 35, 10f), () => XQ.YO.UO.DB, false);
                // Cases 5 and 6 are the only venues flagged large, and each has its own camera
                // position and rotation.
                case 5:
                    return new MDD(5,
                        "Sports Complex",
                        5,
                        IJD.GJD.AH,
                        new UnityEngine.Vector3(-34.0f, 26.5f, 60.0f),
                        new UnityEngine.Vector3(20.0f, 155f, 0.0f),
                        new UnityEngine.Vector3(5.4f, -2.05f, -12.0f),
                        () => new ZLD(),
                        new URB(23, 30, 10f), () => XQ.YO.UO.EB, true);
                case 6:
                    return new MDD(6,
                        "Table Tennis Club",
                        2,
                        IJD.GJD.CH,
                        new UnityEngine.Vector3(-15.0f, 16.4f, 36.4f),
                        new UnityEngine.Vector3(10.0f, 155f, 0.0f),
                        new UnityEngine.Vector3(5.4f, -2.05f, -12.0f),
                        () => new AMD(),
                        new URB(23, 30, 10f), () => XQ.YO.UO.FB, true);
                // The only venue that supplies a skybox colour. It shares its camera values and
                // hitter factory with case 8.
                case 7:
                    return new MDD(7,
                        "Bounce",
                        7,
                        IJD.GJD.CH,
                        new UnityEngine.Vector3(10.02000f, 11.10000f, 15.67000f),
                        new UnityEngine.Vector3(15f, 205.6000f, 0f),
                        new UnityEngine.Vector3(-0.9000000f, 2.584000f, -4.297000f),
                        () => new LCD(),
                        new URB(23, 28, 10f), () => XQ.YO.UO.HB, false,
                        new UnityEngine.Color(0.847f, 0.847f, 1f)
                    );
                case 8:
                    return new MDD(8,
                        "NightClub",
                        8,
                        IJD.GJD.EH,
                        new UnityEngine.Vector3(10.02000f, 11.10000f, 15.67000f),
                        new UnityEngine.Vector3(15f, 205.6000f, 0f),
                        new UnityEngine.Vector3(-0.9000000f, 2.584000f, -4.297000f),
                        () => new HND(),
                        new URB(23, 28, 10f), () => XQ.YO.UO.HB, false);
                default:
                    return new MDD(0,
                        "Garage",
                        0,
                        IJD.GJD.AH,
                        new UnityEngine.Vector3(-6.2f, 9.8f, 13.9f),
                        new UnityEngine.Vector3(25.0f, 148f, 0.0f),
                        new UnityEngine.Vector3(5.4f, -2.05f, -12.0f),
                        () => new HMD(),
                        new URB(20, 30, 10f), () => XQ.YO.UO.GB, false);
            }
        }

        /// <summary>
        /// min is 0 when the id 0 venue is allowed and 1 otherwise. UnityEngine.Random.Range with
        /// ints excludes max, so max 5 draws indices up to 4, while max 7 adds 5 and 6, the two
        /// large venues. Indices 7 and 8 are never drawn here.
        /// </summary>
        public static MDD GC(bool includeGarage, bool includeLargeVenues)
        {
            int min;
            int max;
            int index;
            int attempts;
            bool reroll;
            min = (includeGarage ? 0 : 1);
            max = includeLargeVenues ? 7 : 5;
            attempts = 0;
            // Redraws while the result equals the previous pick. Because of the && short-circuit,
            // attempts only increments on a repeat, so at most 101 draws are made before a repeat
            // is accepted.
            do
            {
                index = UnityEngine.Random.Range(min, max);
            } while (index == lastIndex && attempts++ < 100);
            lastIndex = index;
            // When index 3 is drawn, a 0.5 chance triggers one more draw from the same range. That
            // draw has no repeat check, so it can return 3 again or the previous pick.
            if (((index) == (3)))
            {
                reroll = UnityEngine.Random.Range(0.0f, 1.0f) < 0.5f;
                if (reroll)
                {
                    index = UnityEngine.Random.Range(min, max);
                }
            }
            // Written again so that lastIndex matches the index actually returned after any
            // redraw.
            lastIndex = index;
            return FC(index);
        }

        /// <summary>
        /// Like the other fixed-index accessors, this builds a fresh instance on every call; this
        /// one returns id 1.
        /// </summary>
        public static MDD get_HC()
        {
            return FC(1);
        }

        public IJD.GJD get_IC()
        {
            return ballKind;
        }

        private void set_IC(IJD.GJD value)
        {
            ballKind = value;
        }

        public static MDD get_JC()
        {
            return FC(7);
        }

        public static MDD get_KC()
        {
            return FC(2);
        }

        public UnityEngine.Vector3 get_LC()
        {
            return this.cameraPosition;
        }

        private void set_LC(UnityEngine.Vector3 value)
        {
            this.cameraPosition = value;
        }

        public UnityEngine.Vector3 get_MC()
        {
            return this.cameraRotation;
        }

        private void set_MC(UnityEngine.Vector3 value)
        {
            this.cameraRotation = value;
        }

        public static MDD get_NC()
        {
            return FC(3);
        }

        public Func<HN> get_OC()
        {
            return this.hitterFactory;
        }

        private void set_OC(Func<HN> value)
        {
            this.hitterFactory = value;
        }

        public static MDD get_PC()
        {
            return FC(4);
        }

        public static MDD get_QC()
        {
            return FC(5);
        }

        public static MDD get_RC()
        {
            return FC(6);
        }

        public static MDD get_SC()
        {
            return FC(0);
        }

        public static MDD get_TC()
        {
            return FC(8);
        }

        public int get_UC()
        {
            return this.id;
        }

        private void set_UC(int value)
        {
            this.id = value;
        }

        public bool get_VC()
        {
            return isLargeVenue;
        }

        private void set_VC(bool value)
        {
            isLargeVenue = value;
        }

        public string get_WC()
        {
            return this.name;
        }

        private void set_WC(string value)
        {
            this.name = value;
        }

        public URB get_XC()
        {
            return audience;
        }

        private void set_XC(URB value)
        {
            audience = value;
        }

        public System.Nullable<UnityEngine.Color> get_YC()
        {
            return this.skyboxColor;
        }

        private void set_YC(System.Nullable<UnityEngine.Color> value)
        {
            this.skyboxColor = value;
        }

        public int get_ZC()
        {
            return this.sceneIndex;
        }

        private void set_ZC(int value)
        {
            this.sceneIndex = value;
        }

        public UnityEngine.Vector3 get_AD()
        {
            return this.cameraTarget;
        }

        private void set_AD(UnityEngine.Vector3 value)
        {
            this.cameraTarget = value;
        }

        /// <summary>
        /// Runs the stored factory on every call, so repeated calls return separate environment
        /// objects.
        /// </summary>
        public NZB BD()
        {
            NZB environment;
            environment = environmentFactory();
            return environment;
        }
    }
    #endregion

}
