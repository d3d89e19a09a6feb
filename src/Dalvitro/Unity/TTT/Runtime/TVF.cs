    
    /*
     * Gathers shader lookups in one object. Some properties return members of TE.QE, others pass a
     * fixed path under Shaders/ to DI.DB<Shader>, and KB exposes a nested SVF whose properties
     * pass paths under Shaders/Custom/. No shader is stored, so each read repeats its lookup; only
     * the SVF instance is kept after first use.
     */
    using UnityEngine;
    
    namespace Dalvitro.Unity.TTT.Runtime
    {
        public sealed class TVF
        {
            /// <summary>
            /// Property letters differ from the TE.QE members they return: BB returns AB, HB
            /// returns FB and MB returns MB, so follow each getter's body rather than its name.
            /// </summary>
            public Shader BB
            {
                get { return TE.QE.AB; }
            }
    
            public Shader CB
            {
                get { return TE.QE.BB; }
            }
    
            public Shader DB
            {
                get { return TE.QE.CB; }
            }
    
            public Shader EB
            {
                get { return TE.QE.DB; }
            }
    
            public Shader FB
            {
                get { return TE.QE.EB; }
            }
    
            public Shader GB
            {
                // Unlike its neighbours this goes by path, and it repeats the DI.DB call on every
                // read.
                get { return DI.DB<Shader>("Shaders/AlphaSelfIllumColourMultiplier"); }
            }
    
            public Shader HB
            {
                get { return TE.QE.FB; }
            }
    
            public Shader IB
            {
                get { return TE.QE.HB; }
            }
    
            public Shader JB
            {
                get { return TE.QE.IB; }
            }
    
            /// <summary>
            /// Null until KB is first read.
            /// </summary>
            private TVF.SVF customShaders;
    
            public TVF.SVF KB
            {
                // The first read creates and stores the SVF, and later reads return that same
                // instance.
                get { return this.customShaders ?? (this.customShaders = new TVF.SVF()); }
            }
    
            public Shader LB
            {
                get { return TE.QE.KB; }
            }
    
            public Shader MB
            {
                get { return TE.QE.MB; }
            }
    
            public Shader NB
            {
                // Like GB, NB and OB look up by path on every read rather than through TE.QE.
                get { return DI.DB<Shader>("Shaders/SelfIllumColourMultiplier"); }
            }
    
            public Shader OB
            {
                get { return DI.DB<Shader>("Shaders/SelfIllumNoCull"); }
            }
    
            /// <summary>
            /// Holds no state: each getter passes its own path under Shaders/Custom/ to
            /// DI.DB&lt;Shader&gt; on every read, so keeping SVF through KB does not keep the
            /// shaders.
            /// </summary>
            public sealed class SVF
            {
                public Shader AB
                {
                    get { return DI.DB<Shader>("Shaders/Custom/AccuracyZones"); }
                }
    
                public Shader BB
                {
                    get { return DI.DB<Shader>("Shaders/Custom/AlphaRefAdd"); }
                }
    
                public Shader CB
                {
                    get { return DI.DB<Shader>("Shaders/Custom/FlashingBoost"); }
                }
    
                public Shader DB
                {
                    get { return DI.DB<Shader>("Shaders/Custom/HorizontalAlpha"); }
                }
    
                public Shader EB
                {
                    get { return DI.DB<Shader>("Shaders/Custom/HorizontalSplitPanelWithAlpha"); }
                }
    
                public Shader FB
                {
                    get { return DI.DB<Shader>("Shaders/Custom/HumanBat"); }
                }
    
                public Shader GB
                {
                    get { return DI.DB<Shader>("Shaders/Custom/LinearGradient"); }
                }
    
                public Shader HB
                {
                    get { return DI.DB<Shader>("Shaders/Custom/TitleTextDecoration"); }
                }
    
                public Shader IB
                {
                    get { return DI.DB<Shader>("Shaders/Custom/TitleTextFill"); }
                }
    
                public Shader JB
                {
                    get { return DI.DB<Shader>("Shaders/Custom/TwoTexVertSplit"); }
                }
    
                public Shader KB
                {
                    get { return DI.DB<Shader>("Shaders/Custom/Vignette"); }
                }
    
                public Shader LB
                {
                    get { return DI.DB<Shader>("Shaders/Custom/VerticalAlpha"); }
                }
            }
        }
    }
