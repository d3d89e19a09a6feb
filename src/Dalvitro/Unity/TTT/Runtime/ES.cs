/*
 * Builds the game's audio items from AudioClips stored under the Resources folder "Sounds",
 * grouped into five category objects that the static constructor creates once and the static
 * properties JB, KB, LB, MB and NB expose. Each category method calls one of two private
 * factories: CreateSound hands the clip to a new RMC, while CreateSound3D hands it to a new SMC
 * together with distance, rolloff and pitch settings. Both factories prefix the given path with
 * "Sounds/", load the clip through Resources.Load and pass a volume function instead of a fixed
 * number. Those functions are cached in static fields on first use and reused after that. Every
 * factory call still creates and returns a new XR, so no result is cached here.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    
    using Lanrimex.Unity.Core;

    using UnityEngine;

    public static class ES
    {
        /// <summary>
        /// The five category instances behind JB to NB. They are assigned only in the static
        /// constructor, through the private setters. The runtime finishes that constructor before
        /// any static member is used, so the getters never return an unassigned field.
        /// </summary>
        private static ZR _Ambience;
        private static AS _Ball;
        private static BS _Crowd;
        private static CS _Effects;
        private static DS _Music;

        /// <summary>
        /// Cached delegates for the default 2D and 3D volume functions. Both start null. Each is
        /// assigned by the first CreateSound or CreateSound3D call that receives no generator, and
        /// every later call without a generator reuses the stored delegate.
        /// </summary>
        private static Func<float> _DefaultVolumeMultiplier;
        private static Func<float> _Default3DVolumeMultiplier;

        /// <summary>
        /// Creates one instance of each category. None of the category classes has instance fields,
        /// and AS and DS keep their caches in static fields, so a single shared instance per
        /// category holds all the state there is.
        /// </summary>
        static ES()
        {
            JB = new ZR();
            KB = new AS();
            LB = new BS();
            MB = new CS();
            NB = new DS();
        }

        /// <summary>
        /// Factory for sounds with no position. Example: path "Crowd/Clap01" loads the clip at
        /// Resources path "Sounds/Crowd/Clap01", and the unprefixed "Crowd/Clap01" becomes RMC's
        /// second argument. With only a path, UB ends up false, interruptible is true and the
        /// default volume function is used. The third RMC argument is always LLD.HLD.EB.
        /// </summary>
        private static XR CreateSound(string path, bool isLooping = false, Func<float> generator = null, bool interruptible = true)
        {
            // Fallback chain: a caller's generator wins. Otherwise the cached default is used, and
            // when that is still null the parenthesised assignment stores a delegate to
            // GetDefaultVolumeMultiplier and yields it. Trace: the first call without a generator
            // finds both null and fills the cache; the second finds the cache set and returns it
            // directly.
            Func<float> volumeMultiplierFunc = generator ?? _DefaultVolumeMultiplier ?? (_DefaultVolumeMultiplier = GetDefaultVolumeMultiplier);
            
            // Whatever Resources.Load returns, including null when no clip exists at that path,
            // goes to RMC as is. UB is assigned in the object initializer, so it is set after the
            // RMC constructor has finished, and the constructor never receives isLooping.
            return new RMC(Resources.Load<AudioClip>(path: "Sounds/" + path), path, LLD.HLD.EB, volumeMultiplierFunc, interruptible) { UB = isLooping };
        }

        /// <summary>
        /// Factory for 3D sounds. The QD that callers name position is passed to SMC as its third
        /// argument, the slot where CreateSound passes LLD.HLD.EB. A null pitch becomes 1.0f. The
        /// other defaults are minimum distance 1, maximum distance 30, Logarithmic rolloff,
        /// interruptible true and isLooping false.
        /// </summary>
        private static XR CreateSound3D(string path, QD volume, bool isLooping = false, Func<float> generator = null, float? pitch = null, bool interruptible = true, float minDistance = 1.0f, float maxDistance = 30.0f, AudioRolloffMode rolloffMode = AudioRolloffMode.Logarithmic)
        {
            // Same lazy fallback as in CreateSound, but with its own cache and
            // GetDefault3DVolumeMultiplier. The 2D and 3D defaults are therefore distinct
            // delegates, even though both return JPB.UB.YB.
            Func<float> volumeMultiplierFunc = generator ?? _Default3DVolumeMultiplier ?? (_Default3DVolumeMultiplier = GetDefault3DVolumeMultiplier);
            
            // Distance and rolloff go straight to SMC. The ball methods show the range in use:
            // BatContact and NetContact pass 1 to 30 with Logarithmic, SurfaceContact 1 to 30 with
            // Linear, and FloorContact 1 to 80 with Linear.
            XR sound3D = new SMC(Resources.Load<AudioClip>(path: "Sounds/" + path), path, volume, volumeMultiplierFunc, pitch ?? 1.0f, interruptible, minDistance, maxDistance, rolloffMode) { UB = isLooping };
            
            return sound3D;
        }

        #region AMBIENCE

        /// <summary>
        /// Ambience category. The getter only reads the field, and the private setter is called
        /// only from the static constructor, so every caller receives the same ZR instance.
        /// </summary>
        public static ZR JB
        {
            get
            {
                return _Ambience;
            }

            [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
            private set
            {
                _Ambience = value;
            }
        }
        
        #endregion

        #region BALL

        /// <summary>
        /// Ball category. Every AS method goes through CreateSound3D with interruptible false and
        /// pitch 1.
        /// </summary>
        public static AS KB
        {
            get
            {
                return _Ball;
            }

            [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
            private set
            {
                _Ball = value;
            }
        }
        
        #endregion

        #region CROWD

        /// <summary>
        /// Crowd category. Every BS method ends in CreateSound with only a path, so all its results
        /// use the default volume function, interruptible true and isLooping false.
        /// </summary>
        public static BS LB
        {
            get
            {
                return _Crowd;
            }

            [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
            private set
            {
                _Crowd = value;
            }
        }
        
        #endregion

        #region EFFECTS

        /// <summary>
        /// Effects category. Most CS methods call CreateSound with only a path. Some forward a
        /// looping or interruptible flag, and three use CreateSound3D with a pitch the caller
        /// supplies.
        /// </summary>
        public static CS MB
        { 
            get
            {
                return _Effects;
            }

            [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
            private set
            {
                _Effects = value;
            }
        }
        #endregion

        #region MUSIC

        /// <summary>
        /// Music category. Its two methods pass their own volume functions rather than relying on
        /// the default one.
        /// </summary>
        public static DS NB
        {
            get
            {
                return _Music;
            }

            [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
            private set
            {
                _Music = value;
            }
        }

        /// <summary>
        /// Default 2D volume function. It reads JPB.UB.YB each time it is invoked, so whatever
        /// calls the delegate later gets the value current at that moment, not the value at
        /// creation.
        /// </summary>
        private static float GetDefaultVolumeMultiplier()
        {
            return JPB.UB.YB;
        }
        #endregion

        /// <summary>
        /// Default 3D volume function. It returns the same JPB.UB.YB as the 2D default, so one
        /// change to that value affects both kinds.
        /// </summary>
        private static float GetDefault3DVolumeMultiplier()
        {
            return JPB.UB.YB;
        }
        
        /// <summary>
        /// Ambience methods. ZR, like the other nested categories, can call ES's private static
        /// factories directly because nested types may use their enclosing type's private members.
        /// Each method here returns a new XR with isLooping true and the default 2D volume
        /// function.
        /// </summary>
        public sealed class ZR
        {
            //  AMBIENCE
            [SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1118:ParameterMustNotSpanMultipleLines", Justification = "Reviewed. Suppression is OK here.")]
            public XR AB()
            {
                // Loads "Sounds/Ambience/Garage". BB and CB differ from this method only in the
                // clip path.
                return CreateSound(path: "Ambience/Garage", isLooping: true);
            }
            [SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1118:ParameterMustNotSpanMultipleLines", Justification = "Reviewed. Suppression is OK here.")]
            public XR BB()
            {
                return CreateSound(path: "Ambience/LargeEnvironments", isLooping: true);
            }
            [SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1118:ParameterMustNotSpanMultipleLines", Justification = "Reviewed. Suppression is OK here.")]
            public XR CB()
            {
                return CreateSound(path: "Ambience/SmallEnvironments", isLooping: true);
            }
        }

        /// <summary>
        /// Ball methods. Each takes a QD and passes it as CreateSound3D's volume argument. Each
        /// also passes pitch 1, interruptible false and its own volume function; the four differ
        /// only in clip, maximum distance and rolloff.
        /// </summary>
        public sealed class AS
        {
            /// <summary>
            /// Per-sound volume delegates. Because they are static, every AS instance shares them.
            /// Each is created by the first call of its method and reused afterwards.
            /// </summary>
            private static Func<float> _BatContactVolume;
            private static Func<float> _FloorContactVolume;
            private static Func<float> _NetContactVolume;
            private static Func<float> _SurfaceContactVolume;

            /// <summary>
            /// Bat contact passes the same distances and rolloff as CreateSound3D's defaults (1,
            /// 30, Logarithmic), written out in the call instead of left to those defaults.
            /// </summary>
            public XR EB(QD position)
            {
                return CreateSound3D(path: "Ball/BatContact", 
                    volume: position, 
                    generator: _BatContactVolume ?? (_BatContactVolume = GetBatContactVolume), 
                    pitch: 1.0f, 
                    interruptible: false,
                    minDistance: 1.0f,
                    maxDistance: 30.0f,
                    rolloffMode: AudioRolloffMode.Logarithmic);
            }

            /// <summary>
            /// Floor contact is the only ball sound with maximum distance 80 instead of 30, and it
            /// pairs that with Linear rolloff.
            /// </summary>
            public XR FB(QD position)
            {
                return CreateSound3D(path: "Ball/FloorContact", 
                    volume: position, 
                    generator: _FloorContactVolume ?? (_FloorContactVolume = GetFloorContactVolume), 
                    pitch: 1.0f, 
                    interruptible: false,
                    minDistance: 1.0f,
                    maxDistance: 80.0f,
                    rolloffMode: AudioRolloffMode.Linear);
            }

            /// <summary>
            /// Net contact uses the same settings as bat contact; only the clip and the cached
            /// delegate differ.
            /// </summary>
            public XR GB(QD position)
            {
                return CreateSound3D(path: "Ball/NetContact", 
                    volume: position, 
                    generator: _NetContactVolume ?? (_NetContactVolume = GetNetContactVolume), 
                    pitch: 1.0f, 
                    interruptible: false,
                    minDistance: 1.0f,
                    maxDistance: 30.0f,
                    rolloffMode: AudioRolloffMode.Logarithmic);
            }

            /// <summary>
            /// Surface contact combines the 30-unit maximum of bat and net contact with the Linear
            /// rolloff of floor contact.
            /// </summary>
            public XR HB(QD position)
            {
                return CreateSound3D(path: "Ball/SurfaceContact", 
                    volume: position, 
                    generator: _SurfaceContactVolume ?? (_SurfaceContactVolume = GetSurfaceContactVolume), 
                    pitch: 1.0f, 
                    interruptible: false,
                    minDistance: 1.0f,
                    maxDistance: 30.0f,
                    rolloffMode: AudioRolloffMode.Linear);
            }

            /// <summary>
            /// All four ball volume functions return JPB.UB.ZB, so that one value scales every ball
            /// contact, even though each sound has its own delegate.
            /// </summary>
            private static float GetBatContactVolume()
            {
                return JPB.UB.ZB;
            }
            private static float GetFloorContactVolume()
            {
                return JPB.UB.ZB;
            }
            private static float GetNetContactVolume()
            {
                return JPB.UB.ZB;
            }
            private static float GetSurfaceContactVolume()
            {
                return JPB.UB.ZB;
            }
        }

        /// <summary>
        /// Crowd methods. Every call loads its clip again through CreateSound and returns a new XR.
        /// The only logic beyond that is the random choice in AB and HC.
        /// </summary>
        public sealed class BS
        {
            //  CROWD
            [SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1118:ParameterMustNotSpanMultipleLines", Justification = "Reviewed. Suppression is OK here.")]
            public XR AB()
            {
                // UnityEngine.Random.Range with int arguments excludes the upper bound, so it
                // yields 0 or 1 with equal chance. A 0 calls BB for ApplauseLarge01 and a 1 calls
                // CB for ApplauseLarge02; either way the result is a fresh XR from CreateSound.
                return (UnityEngine.Random.Range(0, 2) == 0) ? BB() : CB();
            }
            [SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1118:ParameterMustNotSpanMultipleLines", Justification = "Reviewed. Suppression is OK here.")]
            public XR BB()
            {
                // Resolves to Resources path "Sounds/Crowd/ApplauseLarge01". The @ verbatim prefix
                // used through BS and most of CS changes nothing here, because these paths contain
                // no backslashes or escapes.
                return CreateSound(path: @"Crowd/ApplauseLarge01");
            }
            [SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1118:ParameterMustNotSpanMultipleLines", Justification = "Reviewed. Suppression is OK here.")]
            public XR CB()
            {
                return CreateSound(path: @"Crowd/ApplauseLarge02");
            }
            [SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1118:ParameterMustNotSpanMultipleLines", Justification = "Reviewed. Suppression is OK here.")]
            public XR DB()
            {
                return CreateSound(path: @"Crowd/ApplauseLose");
            }
            [SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1118:ParameterMustNotSpanMultipleLines", Justification = "Reviewed. Suppression is OK here.")]
            public XR EB()
            {
                return CreateSound(path: @"Crowd/ApplauseMedium");
            }
            [SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1118:ParameterMustNotSpanMultipleLines", Justification = "Reviewed. Suppression is OK here.")]
            public XR FB()
            {
                return CreateSound(path: @"Crowd/ApplauseSmall");
            }
            [SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1118:ParameterMustNotSpanMultipleLines", Justification = "Reviewed. Suppression is OK here.")]
            public XR GB()
            {
                // The clap methods run in name order from GB (Clap01) through EC (Clap25). Each
                // returns a non-looping XR from CreateSound with the default volume function.
                return CreateSound(path: @"Crowd/Clap01");
            }
            [SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1118:ParameterMustNotSpanMultipleLines", Justification = "Reviewed. Suppression is OK here.")]
            public XR HB()
            {
                return CreateSound(path: @"Crowd/Clap02");
            }
            [SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1118:ParameterMustNotSpanMultipleLines", Justification = "Reviewed. Suppression is OK here.")]
            public XR IB()
            {
                return CreateSound(path: @"Crowd/Clap03");
            }
            [SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1118:ParameterMustNotSpanMultipleLines", Justification = "Reviewed. Suppression is OK here.")]
            public XR JB()
            {
                return CreateSound(path: @"Crowd/Clap04");
            }
            [SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1118:ParameterMustNotSpanMultipleLines", Justification = "Reviewed. Suppression is OK here.")]
            public XR KB()
            {
                return CreateSound(path: @"Crowd/Clap05");
            }
            [SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1118:ParameterMustNotSpanMultipleLines", Justification = "Reviewed. Suppression is OK here.")]
            public XR LB()
            {
                return CreateSound(path: @"Crowd/Clap06");
            }
            [SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1118:ParameterMustNotSpanMultipleLines", Justification = "Reviewed. Suppression is OK here.")]
            public XR MB()
            {
                return CreateSound(path: @"Crowd/Clap07");
            }
            [SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1118:ParameterMustNotSpanMultipleLines", Justification = "Reviewed. Suppression is OK here.")]
            public XR NB()
            {
                return CreateSound(path: @"Crowd/Clap08");
            }
            [SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1118:ParameterMustNotSpanMultipleLines", Justification = "Reviewed. Suppression is OK here.")]
            public XR OB()
            {
                return CreateSound(path: @"Crowd/Clap09");
            }
            [SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1118:ParameterMustNotSpanMultipleLines", Justification = "Reviewed. Suppression is OK here.")]
            public XR PB()
            {
                return CreateSound(path: @"Crowd/Clap10");
            }
            [SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1118:ParameterMustNotSpanMultipleLines", Justification = "Reviewed. Suppression is OK here.")]
            public XR QB()
            {
                return CreateSound(path: @"Crowd/Clap11");
            }
            [SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1118:ParameterMustNotSpanMultipleLines", Justification = "Reviewed. Suppression is OK here.")]
            public XR RB()
            {
                return CreateSound(path: @"Crowd/Clap12");
            }
            [SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1118:ParameterMustNotSpanMultipleLines", Justification = "Reviewed. Suppression is OK here.")]
            public XR SB()
            {
                return CreateSound(path: @"Crowd/Clap13");
            }
            [SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1118:ParameterMustNotSpanMultipleLines", Justification = "Reviewed. Suppression is OK here.")]
            public XR TB()
            {
                return CreateSound(path: @"Crowd/Clap14");
            }
            [SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1118:ParameterMustNotSpanMultipleLines", Justification = "Reviewed. Suppression is OK here.")]
            public XR UB()
            {
                return CreateSound(path: @"Crowd/Clap15");
            }
            [SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1118:ParameterMustNotSpanMultipleLines", Justification = "Reviewed. Suppression is OK here.")]
            public XR VB()
            {
                return CreateSound(path: @"Crowd/Clap16");
            }
            [SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1118:ParameterMustNotSpanMultipleLines", Justification = "Reviewed. Suppression is OK here.")]
            public XR WB()
            {
                return CreateSound(path: @"Crowd/Clap17");
            }
            [SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1118:ParameterMustNotSpanMultipleLines", Justification = "Reviewed. Suppression is OK here.")]
            public XR XB()
            {
                return CreateSound(path: @"Crowd/Clap18");
            }
            [SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1118:ParameterMustNotSpanMultipleLines", Justification = "Reviewed. Suppression is OK here.")]
            public XR YB()
            {
                return CreateSound(path: @"Crowd/Clap19");
            }
            [SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1118:ParameterMustNotSpanMultipleLines", Justification = "Reviewed. Suppression is OK here.")]
            public XR ZB()
            {
                return CreateSound(path: @"Crowd/Clap20");
            }
            [SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1118:ParameterMustNotSpanMultipleLines", Justification = "Reviewed. Suppression is OK here.")]
            public XR AC()
            {
                return CreateSound(path: @"Crowd/Clap21");
            }
            [SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1118:ParameterMustNotSpanMultipleLines", Justification = "Reviewed. Suppression is OK here.")]
            public XR BC()
            {
                return CreateSound(path: @"Crowd/Clap22");
            }
            [SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1118:ParameterMustNotSpanMultipleLines", Justification = "Reviewed. Suppression is OK here.")]
            public XR CC()
            {
                return CreateSound(path: @"Crowd/Clap23");
            }
            [SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1118:ParameterMustNotSpanMultipleLines", Justification = "Reviewed. Suppression is OK here.")]
            public XR DC()
            {
                return CreateSound(path: @"Crowd/Clap24");
            }
            [SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1118:ParameterMustNotSpanMultipleLines", Justification = "Reviewed. Suppression is OK here.")]
            public XR EC()
            {
                return CreateSound(path: @"Crowd/Clap25");
            }
            [SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1118:ParameterMustNotSpanMultipleLines", Justification = "Reviewed. Suppression is OK here.")]
            public XR FC()
            {
                // The clip numbering jumps here: FC loads Clap29 and GC loads Clap30, although the
                // method names continue straight on from EC. A method's place in the name order
                // therefore does not give its clip number.
                return CreateSound(path: @"Crowd/Clap29");
            }
            [SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1118:ParameterMustNotSpanMultipleLines", Justification = "Reviewed. Suppression is OK here.")]
            public XR GC()
            {
                return CreateSound(path: @"Crowd/Clap30");
            }
            [SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1118:ParameterMustNotSpanMultipleLines", Justification = "Reviewed. Suppression is OK here.")]
            public XR HC()
            {
                // Same equal-odds choice as AB, here between IC (IntroLargeHall01) and JC
                // (IntroLargeHall02).
                return (UnityEngine.Random.Range(0, 2) == 0) ? IC() : JC();
            }
            [SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1118:ParameterMustNotSpanMultipleLines", Justification = "Reviewed. Suppression is OK here.")]
            public XR IC()
            {
                return CreateSound(path: @"Crowd/IntroLargeHall01");
            }
            [SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1118:ParameterMustNotSpanMultipleLines", Justification = "Reviewed. Suppression is OK here.")]
            public XR JC()
            {
                return CreateSound(path: @"Crowd/IntroLargeHall02");
            }
            [SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1118:ParameterMustNotSpanMultipleLines", Justification = "Reviewed. Suppression is OK here.")]
            public XR KC()
            {
                return CreateSound(path: @"Crowd/IntroSmallHall");
            }
            [SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1118:ParameterMustNotSpanMultipleLines", Justification = "Reviewed. Suppression is OK here.")]
            public XR LC()
            {
                return CreateSound(path: @"Crowd/IntroSmallMultiplayer");
            }
            [SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1118:ParameterMustNotSpanMultipleLines", Justification = "Reviewed. Suppression is OK here.")]
            public XR MC()
            {
                return CreateSound(path: @"Crowd/Rematch");
            }
        }

        /// <summary>
        /// Effects methods. Any arguments they take go straight to the factories: isLooping ends up
        /// in UB, waitToInterrupt becomes interruptible, and position and pitch go to
        /// CreateSound3D.
        /// </summary>
        public sealed class CS
        {
            //  EFFECTS
            [SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1118:ParameterMustNotSpanMultipleLines", Justification = "Reviewed. Suppression is OK here.")]
            public XR AB()
            {
                // Resolves to "Sounds/Effects/BackButtonClick". This method and BB use regular
                // string literals, which give the same paths as the verbatim ones used below.
                return CreateSound(path: "Effects/BackButtonClick");
            }
            [SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1118:ParameterMustNotSpanMultipleLines", Justification = "Reviewed. Suppression is OK here.")]
            public XR BB()
            {
                return CreateSound(path: "Effects/BallTimeOut");
            }
            [SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1118:ParameterMustNotSpanMultipleLines", Justification = "Reviewed. Suppression is OK here.")]
            public XR CB()
            {
                return CreateSound(path: @"Effects/BestOfClick");
            }
            [SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1118:ParameterMustNotSpanMultipleLines", Justification = "Reviewed. Suppression is OK here.")]
            public XR DB()
            {
                return CreateSound(path: @"Effects/BinderOpen");
            }
            [SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1118:ParameterMustNotSpanMultipleLines", Justification = "Reviewed. Suppression is OK here.")]
            public XR EB()
            {
                return CreateSound(path: @"Effects/BindersSlideIn");
            }
            [SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1118:ParameterMustNotSpanMultipleLines", Justification = "Reviewed. Suppression is OK here.")]
            public XR FB()
            {
                return CreateSound(path: @"Effects/BinderSpecialEventUnlocked");
            }
            [SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1118:ParameterMustNotSpanMultipleLines", Justification = "Reviewed. Suppression is OK here.")]
            public XR GB()
            {
                return CreateSound(path: @"Effects/BooksDrop");
            }
            [SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1118:ParameterMustNotSpanMultipleLines", Justification = "Reviewed. Suppression is OK here.")]
            public XR HB(bool isLooping)
            {
                // Looping is the caller's choice here: HB(true) returns an XR with UB set to true,
                // and HB(false) returns a one-shot like the other effects.
                return CreateSound(path: @"Effects/BoostRefill", isLooping: isLooping); 
            }
            [SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1118:ParameterMustNotSpanMultipleLines", Justification = "Reviewed. Suppression is OK here.")]
            public XR IB()
            {
                return CreateSound(path: @"Effects/BoostSpray");
            }
            [SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1118:ParameterMustNotSpanMultipleLines", Justification = "Reviewed. Suppression is OK here.")]
            public XR JB()
            {
                return CreateSound(path: @"Effects/CamClick");
            }
            [SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1118:ParameterMustNotSpanMultipleLines", Justification = "Reviewed. Suppression is OK here.")]
            public XR KB()
            {
                return CreateSound(path: @"Effects/CardsMatchmaking");
            }
            [SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1118:ParameterMustNotSpanMultipleLines", Justification = "Reviewed. Suppression is OK here.")]
            public XR LB()
            {
                return CreateSound(path: @"Effects/CPUmistake");
            }
            [SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1118:ParameterMustNotSpanMultipleLines", Justification = "Reviewed. Suppression is OK here.")]
            public XR MB()
            {
                return CreateSound(path: @"Effects/ChangeBat");
            }
            [SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1118:ParameterMustNotSpanMultipleLines", Justification = "Reviewed. Suppression is OK here.")]
            public XR NB()
            {
                return CreateSound(path: @"Effects/CloseEventTicket");
            }
            [SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1118:ParameterMustNotSpanMultipleLines", Justification = "Reviewed. Suppression is OK here.")]
            public XR OB()
            {
                return CreateSound(path: @"Effects/ConnectionFail");
            }
            [SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1118:ParameterMustNotSpanMultipleLines", Justification = "Reviewed. Suppression is OK here.")]
            public XR PB(bool waitToInterrupt)
            {
                // The flag is forwarded unchanged as interruptible. PB(true) therefore matches the
                // CreateSound default, and PB(false) passes interruptible false.
                return CreateSound(path: @"Effects/Countdown", interruptible: waitToInterrupt);
            }
            [SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1118:ParameterMustNotSpanMultipleLines", Justification = "Reviewed. Suppression is OK here.")]
            public XR QB()
            {
                return CreateSound(path: @"Effects/CreditsFlip");
            }
            [SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1118:ParameterMustNotSpanMultipleLines", Justification = "Reviewed. Suppression is OK here.")]
            public XR RB()
            {
                return CreateSound(path: @"Effects/Depleted");
            }
            [SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1118:ParameterMustNotSpanMultipleLines", Justification = "Reviewed. Suppression is OK here.")]
            public XR SB()
            {
                return CreateSound(path: @"Effects/DisplayBatDetails");
            }
            [SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1118:ParameterMustNotSpanMultipleLines", Justification = "Reviewed. Suppression is OK here.")]
            public XR TB()
            {
                return CreateSound(path: @"Effects/DramaticCamMove");
            }
            [SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1118:ParameterMustNotSpanMultipleLines", Justification = "Reviewed. Suppression is OK here.")]
            public XR UB()
            {
                return CreateSound(path: @"Effects/DramaticMoment");
            }
            [SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1118:ParameterMustNotSpanMultipleLines", Justification = "Reviewed. Suppression is OK here.")]
            public XR VB()
            {
                return CreateSound(path: @"Effects/EnterEvent");
            }
            [SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1118:ParameterMustNotSpanMultipleLines", Justification = "Reviewed. Suppression is OK here.")]
            public XR WB()
            {
                return CreateSound(path: @"Effects/EventUnlocked");
            }
            [SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1118:ParameterMustNotSpanMultipleLines", Justification = "Reviewed. Suppression is OK here.")]
            public XR XB()
            {
                return CreateSound(path: @"Effects/FriendOffline");
            }
            [SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1118:ParameterMustNotSpanMultipleLines", Justification = "Reviewed. Suppression is OK here.")]
            public XR YB()
            {
                return CreateSound(path: @"Effects/FriendOnline");
            }
            [SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1118:ParameterMustNotSpanMultipleLines", Justification = "Reviewed. Suppression is OK here.")]
            public XR ZB()
            {
                return CreateSound(path: @"Effects/GTExtraTime");
            }
            [SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1118:ParameterMustNotSpanMultipleLines", Justification = "Reviewed. Suppression is OK here.")]
            public XR AC()
            {
                return CreateSound(path: @"Effects/GTFreezeOff");
            }
            [SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1118:ParameterMustNotSpanMultipleLines", Justification = "Reviewed. Suppression is OK here.")]
            public XR BC()
            {
                return CreateSound(path: @"Effects/GTFreezeGlisten");
            }
            [SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1118:ParameterMustNotSpanMultipleLines", Justification = "Reviewed. Suppression is OK here.")]
            public XR CC()
            {
                return CreateSound(path: @"Effects/GTFreezeOn");
            }
            [SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1118:ParameterMustNotSpanMultipleLines", Justification = "Reviewed. Suppression is OK here.")]
            public XR DC(bool waitToInterrupt)
            {
                // Forwards waitToInterrupt as interruptible, exactly as PB does.
                return CreateSound(path: @"Effects/GTTargetHit", interruptible: waitToInterrupt);
            }
            [SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1118:ParameterMustNotSpanMultipleLines", Justification = "Reviewed. Suppression is OK here.")]
            public XR EC()
            {
                return CreateSound(path: @"Effects/GTTargetMiss");
            }
            [SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1118:ParameterMustNotSpanMultipleLines", Justification = "Reviewed. Suppression is OK here.")]
            public XR FC()
            {
                return CreateSound(path: @"Effects/HitLittleDude");
            }
            [SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1118:ParameterMustNotSpanMultipleLines", Justification = "Reviewed. Suppression is OK here.")]
            public XR GC()
            {
                return CreateSound(path: @"Effects/InfoIn");
            }
            [SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1118:ParameterMustNotSpanMultipleLines", Justification = "Reviewed. Suppression is OK here.")]
            public XR HC()
            {
                return CreateSound(path: @"Effects/InfoOut");
            }
            [SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1118:ParameterMustNotSpanMultipleLines", Justification = "Reviewed. Suppression is OK here.")]
            public XR IC()
            {
                return CreateSound(path: @"Effects/ItemsDropIn");
            }
            [SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1118:ParameterMustNotSpanMultipleLines", Justification = "Reviewed. Suppression is OK here.")]
            public XR JC()
            {
                return CreateSound(path: @"Effects/ItemsDropLand");
            }
            [SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1118:ParameterMustNotSpanMultipleLines", Justification = "Reviewed. Suppression is OK here.")]
            public XR KC()
            {
                return CreateSound(path: @"Effects/ItemsRaiseUp");
            }
            [SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1118:ParameterMustNotSpanMultipleLines", Justification = "Reviewed. Suppression is OK here.")]
            public XR LC()
            {
                return CreateSound(path: @"Effects/KeyPress");
            }
            [SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1118:ParameterMustNotSpanMultipleLines", Justification = "Reviewed. Suppression is OK here.")]
            public XR MC()
            {
                return CreateSound(path: @"Effects/KutoBounce");
            }
            [SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1118:ParameterMustNotSpanMultipleLines", Justification = "Reviewed. Suppression is OK here.")]
            public XR NC()
            {
                return CreateSound(path: @"Effects/KutoHasArrived");
            }
            [SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1118:ParameterMustNotSpanMultipleLines", Justification = "Reviewed. Suppression is OK here.")]
            public XR OC()
            {
                return CreateSound(path: @"Effects/LetServe");
            }
            [SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1118:ParameterMustNotSpanMultipleLines", Justification = "Reviewed. Suppression is OK here.")]
            public XR PC()
            {
                return CreateSound(path: @"Effects/LockedLow");
            }
            [SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1118:ParameterMustNotSpanMultipleLines", Justification = "Reviewed. Suppression is OK here.")]
            public XR QC()
            {
                return CreateSound(path: @"Effects/LockedTock");
            }
            [SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1118:ParameterMustNotSpanMultipleLines", Justification = "Reviewed. Suppression is OK here.")]
            public XR RC()
            {
                return CreateSound(path: @"Effects/LogoSlideUp");
            }
            [SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1118:ParameterMustNotSpanMultipleLines", Justification = "Reviewed. Suppression is OK here.")]
            public XR SC()
            {
                return CreateSound(path: @"Effects/LuckyDipAlert");
            }
            [SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1118:ParameterMustNotSpanMultipleLines", Justification = "Reviewed. Suppression is OK here.")]
            public XR TC()
            {
                return CreateSound(path: @"Effects/LuckyDipLose");
            }
            [SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1118:ParameterMustNotSpanMultipleLines", Justification = "Reviewed. Suppression is OK here.")]
            public XR UC()
            {
                return CreateSound(path: @"Effects/LuckyDipWin");
            }
            [SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1118:ParameterMustNotSpanMultipleLines", Justification = "Reviewed. Suppression is OK here.")]
            public XR VC()
            {
                return CreateSound(path: @"Effects/ManSlideIn");
            }
            [SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1118:ParameterMustNotSpanMultipleLines", Justification = "Reviewed. Suppression is OK here.")]
            public XR WC()
            {
                return CreateSound(path: @"Effects/MatchForfeit");
            }
            [SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1118:ParameterMustNotSpanMultipleLines", Justification = "Reviewed. Suppression is OK here.")]
            public XR XC()
            {
                return CreateSound(path: @"Effects/MatchLose");
            }
            [SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1118:ParameterMustNotSpanMultipleLines", Justification = "Reviewed. Suppression is OK here.")]
            public XR YC()
            {
                return CreateSound(path: @"Effects/MatchupConfirmed");
            }
            [SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1118:ParameterMustNotSpanMultipleLines", Justification = "Reviewed. Suppression is OK here.")]
            public XR ZC()
            {
                return CreateSound(path: @"Effects/MatchWin");
            }
            [SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1118:ParameterMustNotSpanMultipleLines", Justification = "Reviewed. Suppression is OK here.")]
            public XR AD()
            {
                return CreateSound(path: @"Effects/MedalLost");
            }
            [SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1118:ParameterMustNotSpanMultipleLines", Justification = "Reviewed. Suppression is OK here.")]
            public XR BD()
            {
                return CreateSound(path: @"Effects/MenuAdvance");
            }
            [SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1118:ParameterMustNotSpanMultipleLines", Justification = "Reviewed. Suppression is OK here.")]
            public XR CD()
            {
                // One of two 2D effects with interruptible fixed to false; WD (SkittleContact) is
                // the other.
                return CreateSound(path: @"Effects/MinisInProgress", interruptible: false);
            }
            [SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1118:ParameterMustNotSpanMultipleLines", Justification = "Reviewed. Suppression is OK here.")]
            public XR DD()
            {
                return CreateSound(path: @"Effects/MultiplayerInvite");
            }
            [SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1118:ParameterMustNotSpanMultipleLines", Justification = "Reviewed. Suppression is OK here.")]
            public XR ED()
            {
                return CreateSound(path: @"Effects/OpenEventTicket");
            }
            [SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1118:ParameterMustNotSpanMultipleLines", Justification = "Reviewed. Suppression is OK here.")]
            public XR FD()
            {
                return CreateSound(path: @"Effects/OptionsOverlayClose");
            }
            [SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1118:ParameterMustNotSpanMultipleLines", Justification = "Reviewed. Suppression is OK here.")]
            public XR GD()
            {
                return CreateSound(path: @"Effects/OptionsOverlayOpen");
            }
            [SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1118:ParameterMustNotSpanMultipleLines", Justification = "Reviewed. Suppression is OK here.")]
            public XR HD()
            {
                return CreateSound(path: @"Effects/Penalty");
            }
            [SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1118:ParameterMustNotSpanMultipleLines", Justification = "Reviewed. Suppression is OK here.")]
            public XR ID()
            {
                return CreateSound(path: @"Effects/PlayEvent");
            }
            [SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1118:ParameterMustNotSpanMultipleLines", Justification = "Reviewed. Suppression is OK here.")]
            public XR JD()
            {
                return CreateSound(path: @"Effects/PointLose");
            }
            [SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1118:ParameterMustNotSpanMultipleLines", Justification = "Reviewed. Suppression is OK here.")]
            public XR KD()
            {
                return CreateSound(path: @"Effects/PointWin");
            }
            [SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1118:ParameterMustNotSpanMultipleLines", Justification = "Reviewed. Suppression is OK here.")]
            public XR LD()
            {
                return CreateSound(path: @"Effects/PositiveFeedback");
            }
            [SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1118:ParameterMustNotSpanMultipleLines", Justification = "Reviewed. Suppression is OK here.")]
            public XR MD()
            {
                return CreateSound(path: @"Effects/PurchaseSuccessful");
            }
            [SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1118:ParameterMustNotSpanMultipleLines", Justification = "Reviewed. Suppression is OK here.")]
            public XR ND(bool isLooping)
            {
                // Looping is left to the caller, as in HB.
                return CreateSound(path: @"Effects/RatchetLong", isLooping: isLooping);
            }
            [SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1118:ParameterMustNotSpanMultipleLines", Justification = "Reviewed. Suppression is OK here.")]
            public XR OD()
            {
                return CreateSound(path: @"Effects/RatchetShort");
            }
            [SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1118:ParameterMustNotSpanMultipleLines", Justification = "Reviewed. Suppression is OK here.")]
            public XR PD(QD position, float? pitch)
            {
                // The only effect that is both 3D and fixed to loop. It also passes interruptible
                // false and leaves distance and rolloff at CreateSound3D's defaults of 1, 30 and
                // Logarithmic.
                return CreateSound3D(path: @"Effects/RobotBackground", volume: position, isLooping: true, pitch: pitch, interruptible: false);
            }
            [SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1118:ParameterMustNotSpanMultipleLines", Justification = "Reviewed. Suppression is OK here.")]
            public XR QD(QD position, float? pitch)
            {
                // Pitch passes through as given: null becomes 1.0f inside CreateSound3D, while a
                // value such as 1.2f reaches SMC unchanged. Interruptible stays true.
                return CreateSound3D(path: @"Effects/RobotBallFire", volume: position, pitch: pitch);
            }
            [SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1118:ParameterMustNotSpanMultipleLines", Justification = "Reviewed. Suppression is OK here.")]
            public XR RD(QD position, float? pitch)
            {
                // Same arguments as QD, with a different clip.
                return CreateSound3D(path: @"Effects/RobotStartup", volume: position, pitch: pitch);
            }
            [SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1118:ParameterMustNotSpanMultipleLines", Justification = "Reviewed. Suppression is OK here.")]
            public XR SD()
            {
                return CreateSound(path: @"Effects/SelectNewBat");
            }
            [SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1118:ParameterMustNotSpanMultipleLines", Justification = "Reviewed. Suppression is OK here.")]
            public XR TD()
            {
                return CreateSound(path: @"Effects/ServiceWarning");
            }
            [SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1118:ParameterMustNotSpanMultipleLines", Justification = "Reviewed. Suppression is OK here.")]
            public XR UD()
            {
                return CreateSound(path: @"Effects/SkinPurchase");
            }
            [SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1118:ParameterMustNotSpanMultipleLines", Justification = "Reviewed. Suppression is OK here.")]
            public XR VD()
            {
                return CreateSound(path: @"Effects/SkinSelect");
            }
            [SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1118:ParameterMustNotSpanMultipleLines", Justification = "Reviewed. Suppression is OK here.")]
            public XR WD()
            {
                // 2D effect with interruptible fixed to false.
                return CreateSound(path: @"Effects/SkittleContact", interruptible: false);
            }
            [SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1118:ParameterMustNotSpanMultipleLines", Justification = "Reviewed. Suppression is OK here.")]
            public XR XD()
            {
                return CreateSound(path: @"Effects/SliderTick");
            }
            [SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1118:ParameterMustNotSpanMultipleLines", Justification = "Reviewed. Suppression is OK here.")]
            public XR YD()
            {
                // A 2D effect that always loops. BE is the only other CS method whose 2D result
                // always has isLooping true.
                return CreateSound(path: @"Effects/SpeakerBassBeat", isLooping: true);
            }
            [SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1118:ParameterMustNotSpanMultipleLines", Justification = "Reviewed. Suppression is OK here.")]
            public XR ZD()
            {
                return CreateSound(path: @"Effects/TableUnfold");
            }
            [SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1118:ParameterMustNotSpanMultipleLines", Justification = "Reviewed. Suppression is OK here.")]
            public XR AE(bool waitToInterrupt)
            {
                // Forwards waitToInterrupt as interruptible, like PB and DC.
                return CreateSound(path: @"Effects/TargetHit", interruptible: waitToInterrupt);
            }
            [SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1118:ParameterMustNotSpanMultipleLines", Justification = "Reviewed. Suppression is OK here.")]
            public XR BE(bool waitToInterrupt = true)
            {
                // Always loops. The parameter defaults to true, so BE() with no argument passes
                // interruptible true, and BE(false) passes false.
                return CreateSound(path: @"Effects/TickTock", isLooping: true, interruptible: waitToInterrupt);
            }
            [SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1118:ParameterMustNotSpanMultipleLines", Justification = "Reviewed. Suppression is OK here.")]
            public XR CE()
            {
                return CreateSound(path: @"Effects/TickerSlide");
            }
            [SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1118:ParameterMustNotSpanMultipleLines", Justification = "Reviewed. Suppression is OK here.")]
            public XR DE()
            {
                return CreateSound(path: @"Effects/TimeOut");
            }
            [SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1118:ParameterMustNotSpanMultipleLines", Justification = "Reviewed. Suppression is OK here.")]
            public XR EE()
            {
                return CreateSound(path: @"Effects/TimesUpClaxon");
            }
            [SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1118:ParameterMustNotSpanMultipleLines", Justification = "Reviewed. Suppression is OK here.")]
            public XR FE()
            {
                return CreateSound(path: @"Effects/ToggleSwitch");
            }
            [SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1118:ParameterMustNotSpanMultipleLines", Justification = "Reviewed. Suppression is OK here.")]
            public XR GE()
            {
                return CreateSound(path: @"Effects/TrophyUnlocked");
            }
            [SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1118:ParameterMustNotSpanMultipleLines", Justification = "Reviewed. Suppression is OK here.")]
            public XR HE()
            {
                return CreateSound(path: @"Effects/VsClang");
            }
            [SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1118:ParameterMustNotSpanMultipleLines", Justification = "Reviewed. Suppression is OK here.")]
            public XR IE()
            {
                return CreateSound(path: @"Effects/Winner");
            }
            [SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1118:ParameterMustNotSpanMultipleLines", Justification = "Reviewed. Suppression is OK here.")]
            public XR JE()
            {
                return CreateSound(path: @"Effects/Yes");
            }
        }

        /// <summary>
        /// Music methods. They pass their own cached volume functions, which read JPB.UB.BC, so
        /// music volume does not follow the JPB.UB.YB default used by the other 2D methods.
        /// </summary>
        public sealed class DS
        {
            /// <summary>
            /// Static per-track delegate caches. Each is filled on the first call of its method and
            /// shared by every DS instance.
            /// </summary>
            private static Func<float> _CoolCatVolume;
            private static Func<float> _ResultsVolume;

            /// <summary>
            /// Passes isLooping false explicitly, which is also CreateSound's default, so this
            /// track's UB ends up false.
            /// </summary>
            public XR CB()
            {
                return CreateSound(path: @"Music/CoolCat", isLooping: false, generator: _CoolCatVolume ?? (_CoolCatVolume = GetCoolCatVolume));
            }
            public XR DB()
            {
                // This track passes isLooping true, so its UB is set to true.
                return CreateSound(path: @"Music/Results", isLooping: true, generator: _ResultsVolume ?? (_ResultsVolume = GetResultsVolume));
            }
            /// <summary>
            /// Both music volume functions return JPB.UB.BC, so the two tracks always scale
            /// together.
            /// </summary>
            private static float GetCoolCatVolume()
            {
                return JPB.UB.BC;
            }
            private static float GetResultsVolume()
            {
                return JPB.UB.BC;
            }
        }
    }
}
