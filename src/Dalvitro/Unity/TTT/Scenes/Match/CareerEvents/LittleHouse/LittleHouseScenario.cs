/*
 * Builds fixed scene layouts for a match event through static factories. Each factory returns a
 * new LittleHouseScenario holding a house, a camera X and a ball X, plus optional dudes, walls,
 * bonus, watch point and witness camera. The private constructor gives every instance empty Dudes
 * and Walls lists and a BallTtl of 1. Each factory's object initializer then overrides only the
 * properties it names, so anything it leaves out keeps that default or the type default (null, 0,
 * false). Dudes and walls are appended to the lists after construction. The nested data classes
 * substitute a NullLittleHouseAnimation when no animation is passed, and BonusData also fills in a
 * default position.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.LittleHouse
{
    /// <summary>
    /// Holds one layout. Every property has a private setter, so only the factories below assign
    /// them. Dudes and Walls are still list references, though, so their contents can be changed
    /// through IList after a factory returns.
    /// </summary>
    public class LittleHouseScenario
    {
        /// <summary>
        /// Private, so instances come only from the static factories. Each call builds its own
        /// lists, so adding to one scenario's Dudes never touches another scenario.
        /// </summary>
        private LittleHouseScenario()
        {
            // Both lists start empty rather than null. Factories can Add straight away, and a
            // factory with no dudes or walls (Create_CA, for one) returns empty lists that callers
            // can iterate without a null check.
            Dudes = new List<DudeData>();
            Walls = new List<WallData>();
            // Default ball life. An initializer such as BallTtl = 0.5f in Create_IA runs after
            // this constructor body and replaces the value, while factories that omit BallTtl keep
            // 1.
            BallTtl = 1;
        }


        public float BallTtl { get; private set; }
        /// <summary>
        /// Horizontal ball position, set independently of Camera.X. Most factories give both the
        /// same number, but Create_CB puts the camera at -1.33 and the ball at -1.5, and Create_CL
        /// uses -3.3 and -2.25.
        /// </summary>
        public float BallX { get; private set; }
        /// <summary>
        /// Stays null in every Create_C* factory and is set in every Create_I* factory, so readers
        /// must handle null.
        /// </summary>
        public BonusData Bonus { get; private set; }
        public CameraData Camera { get; private set; }
        /// <summary>
        /// Filled in insertion order by the factories' Add calls, and List keeps that order for
        /// anyone iterating.
        /// </summary>
        public IList<DudeData> Dudes { get; private set; }
        public HouseData House { get; private set; }
        /// <summary>
        /// True only in Create_CE; every other factory leaves it false.
        /// </summary>
        public bool RequiresExplanation { get; private set; }
        public IList<WallData> Walls { get; private set; }
        /// <summary>
        /// Nullable. Every factory that sets it uses the same vector (0, 0.848, 3.5), and the rest
        /// leave it null.
        /// </summary>
        public Vector3? WatchMe { get; private set; }
        /// <summary>
        /// Null unless a factory assigns WitnessCamData.Left or WitnessCamData.Right.
        /// </summary>
        public WitnessCamData WitnessCam { get; private set; }


        /// <summary>
        /// The plainest layout: a house at X 0 with rotation 0, camera and ball at 0, and no dudes,
        /// walls or bonus.
        /// </summary>
        public static LittleHouseScenario Create_CA()
        {
            return new LittleHouseScenario
            {
                House = new HouseData(new Vector2(0, 3.13f), 0),
                Camera = new CameraData(0),
                BallX = 0,
            };
        }

        /// <summary>
        /// Mirror of Create_CC. The house X is -1.6 against 1.6, the rotations 340 and 20 sum to
        /// 360, and the camera and ball X values are negated.
        /// </summary>
        public static LittleHouseScenario Create_CB()
        {
            return new LittleHouseScenario
            {
                House = new HouseData(new Vector2(-1.6f, 3), 340),
                Camera = new CameraData(-1.33f),
                BallX = -1.5f,
            };
        }

        public static LittleHouseScenario Create_CC()
        {
            return new LittleHouseScenario
            {
                House = new HouseData(new Vector2(1.6f, 3), 20),
                Camera = new CameraData(1.33f),
                BallX = 1.5f,
            };
        }

        /// <summary>
        /// Same centred setup as Create_CA apart from house Y 3.15, plus two dudes placed
        /// symmetrically about X 0.
        /// </summary>
        public static LittleHouseScenario Create_CD()
        {
            var level = new LittleHouseScenario
            {
                House = new HouseData(new Vector2(0, 3.15f), 0),
                Camera = new CameraData(0),
                BallX = 0,
            };

            // The two dudes differ only in the sign of X (±0.4) and of the second Animation
            // argument (-1 and 1). Create_CU reuses this pair at Y 2.
            level.Dudes.Add(new DudeData(
                new Vector2(-0.4f, 1.8f), 0,
                new Animation(0.6f, -1)
            ));
            level.Dudes.Add(new DudeData(
                new Vector2(0.4f, 1.8f), 0f,
                new Animation(0.6f, 1)
            ));

            return level;
        }

        /// <summary>
        /// 360 - 23 evaluates to 337, the rotation Create_CN writes literally, and Create_CN also
        /// shares this house position, camera and ball. Apart from RequiresExplanation, this layout
        /// mirrors Create_CF.
        /// </summary>
        public static LittleHouseScenario Create_CE()
        {
            return new LittleHouseScenario
            {
                House = new HouseData(new Vector2(-1.6f, 3.21f), 360 - 23),
                Camera = new CameraData(1.27f),
                BallX = 1.27f,
                RequiresExplanation = true,
            };
        }

        public static LittleHouseScenario Create_CF()
        {
            return new LittleHouseScenario
            {
                House = new HouseData(new Vector2(1.6f, 3.21f), 23),
                Camera = new CameraData(-1.27f),
                BallX = -1.27f,
            };
        }

        /// <summary>
        /// 30 - 7 gives a house rotation of 23. The ball X (-1.67) is set apart from the camera X
        /// (-1.27).
        /// </summary>
        public static LittleHouseScenario Create_CG()
        {
            var level = new LittleHouseScenario
            {
                House = new HouseData(new Vector2(-1.62f, 3.21f), 30 - 7),
                Camera = new CameraData(-1.27f),
                BallX = -1.67f,
            };
            // No animation is passed, so DudeData stores a NullLittleHouseAnimation for this dude.
            level.Dudes.Add(new DudeData(new Vector2(-2, 2.65f), 0));
            return level;
        }

        public static LittleHouseScenario Create_CH()
        {
            var level = new LittleHouseScenario
            {
                House = new HouseData(new Vector2(0, 3), 0),
                Camera = new CameraData(0),
                BallX = 0,
            };
            level.Dudes.Add(new DudeData(
                new Vector2(-0.5f, 1.5f), 0,
                new Animation(0.8f, 1)
            ));
            return level;
        }

        /// <summary>
        /// House X is 2 - 0.39 = 1.61 and rotation is 60 + 4.4 = 64.4. Both are constant
        /// expressions folded to those values, with camera and ball at -1.17.
        /// </summary>
        public static LittleHouseScenario Create_CI()
        {
            var level = new LittleHouseScenario
            {
                House = new HouseData(new Vector2(2 - 0.39f, 3.12f), 60 + 4.4f),
                Camera = new CameraData(-1.17f),
                BallX = -1.17f,
            };

            // Two unanimated dudes; the second X is 2 - 0.94 = 1.06.
            level.Dudes.Add(new DudeData(new Vector2(0.53f, 3.98f), 0));
            level.Dudes.Add(new DudeData(new Vector2(2 - 0.94f, 2.09f), 0));
            return level;
        }

        /// <summary>
        /// The house and both dudes share rotation 340.
        /// </summary>
        public static LittleHouseScenario Create_CJ()
        {
            var level = new LittleHouseScenario
            {
                House = new HouseData(new Vector2(-1.04f, 3.03f), 340),
                Camera = new CameraData(-1.1f),
                BallX = -1.1f,
            };
            // Both dudes pass five Animation arguments ending in Space.World, Unity's
            // world-coordinate option. Their second and third arguments differ (0.6, -1 here and
            // -0.6, -2 below).
            level.Dudes.Add(new DudeData(
                new Vector2(-0.64f, 2.35f), 340,
                new Animation(0.8f, 0.6f, -1, null, Space.World)
            ));
            level.Dudes.Add(new DudeData(
                new Vector2(-0.77f, 2.8f), 340,
                new Animation(0.8f, -0.6f, -2, null, Space.World)
            ));
            return level;
        }

        /// <summary>
        /// Three dudes in a row at Y 2 and X -0.5, 0.5 and 1.5, each with the same Animation
        /// arguments (0.9, -1.3).
        /// </summary>
        public static LittleHouseScenario Create_CK()
        {
            var level = new LittleHouseScenario
            {
                House = new HouseData(new Vector2(0, 3.12f), 0),
                Camera = new CameraData(0),
                BallX = 0,
            };

            level.Dudes.Add(new DudeData(
                new Vector2(-0.5f, 2), 0,
                new Animation(0.9f, -1.3f)
            ));
            level.Dudes.Add(new DudeData(
                new Vector2(0.5f, 2), 0,
                new Animation(0.9f, -1.3f)
            ));
            level.Dudes.Add(new DudeData(
                new Vector2(1.5f, 2), 0,
                new Animation(0.9f, -1.3f)
            ));

            return level;
        }

        /// <summary>
        /// Camera X -3.3 is the farthest from zero of any factory here, and the ball is placed at
        /// -2.25 rather than with the camera.
        /// </summary>
        public static LittleHouseScenario Create_CL()
        {
            var level = new LittleHouseScenario
            {
                House = new HouseData(new Vector2(0.42f, 2.75f), 64.4f),
                Camera = new CameraData(-3.3f),
                BallX = -2.25f,
            };
            // Null in the second and fourth positions leaves those Animation parameters unset
            // while still passing -1 and Space.World.
            level.Dudes.Add(new DudeData(new Vector2(-0.14f, 2.3f), 0, new Animation(0.7f, null, -1, null, Space.World)));
            return level;
        }

        /// <summary>
        /// House X 1.25 with the dudes 0.65 either side of it (0.6 and 1.9). Create_ID uses the
        /// same spacing around house X -1.25 (-0.6 and -1.9).
        /// </summary>
        public static LittleHouseScenario Create_CM()
        {
            var level = new LittleHouseScenario
            {
                House = new HouseData(new Vector2(1.25f, 3.14f), 0),
                Camera = new CameraData(1.25f),
                BallX = 1.25f,
            };
            // World-space animations whose second arguments are opposite (1.3 and -1.3); only the
            // right-hand dude adds a third argument (-1).
            level.Dudes.Add(new DudeData(
                new Vector2(0.6f, 2.66f), 0,
                new Animation(1.3f, 1.3f, null, null, Space.World)
            ));
            level.Dudes.Add(new DudeData(
                new Vector2(1.9f, 2.66f), 0,
                new Animation(1.3f, -1.3f, -1, null, Space.World)
            ));
            return level;
        }

        /// <summary>
        /// Same house, camera and ball as Create_CE, with one animated dude that shares the house
        /// rotation of 337.
        /// </summary>
        public static LittleHouseScenario Create_CN()
        {
            var level = new LittleHouseScenario
            {
                House = new HouseData(new Vector2(-1.6f, 3.21f), 337),
                Camera = new CameraData(1.27f),
                BallX = 1.27f,
            };
            level.Dudes.Add(new DudeData(
                new Vector2(-1.35f, 1.48f), 337,
                new Animation(0.8f, 1)
            ));
            return level;
        }

        /// <summary>
        /// Camera and ball are centred with the house at Y 3.3.
        /// </summary>
        public static LittleHouseScenario Create_CO()
        {
            var level = new LittleHouseScenario
            {
                House = new HouseData(new Vector2(0, 3.3f), 0),
                Camera = new CameraData(0),
                BallX = 0,
            };
            // The dudes sit at opposite X (±0.9) but different heights (1.48 and 2.48), with
            // Animation second arguments 1.8 and -1.8.
            level.Dudes.Add(new DudeData(new Vector2(-0.9f, 1.48f), 0, new Animation(0.9f, 1.8f)));
            level.Dudes.Add(new DudeData(new Vector2(0.9f, 2.48f), 0, new Animation(0.9f, -1.8f)));
            return level;
        }

        /// <summary>
        /// House X is 2 - 3.71 = -1.71 and rotation is 360 - 76 = 284, with camera and ball at 1.5.
        /// </summary>
        public static LittleHouseScenario Create_CP()
        {
            var level = new LittleHouseScenario
            {
                House = new HouseData(new Vector2(2 - 3.71f, 2.79f), 360 - 76),
                Camera = new CameraData(1.5f),
                BallX = 1.5f,
            };
            // Three unanimated dudes on a diagonal: X falls by 0.62 then 0.67 while Y rises by
            // 0.55 then 0.45.
            level.Dudes.Add(new DudeData(new Vector2(0.74f, 2.06f), 0));
            level.Dudes.Add(new DudeData(new Vector2(0.12f, 2.61f), 0));
            level.Dudes.Add(new DudeData(new Vector2(-0.55f, 3.06f), 0));
            return level;
        }

        /// <summary>
        /// House X is 2 - 0.37 = 1.63 and rotation is 60 + 0.7 = 60.7.
        /// </summary>
        public static LittleHouseScenario Create_CQ()
        {
            var level = new LittleHouseScenario
            {
                House = new HouseData(new Vector2(2 - 0.37f, 3.14f), 60 + 0.7f),
                Camera = new CameraData(-1.5f),
                BallX = -1.5f,
            };
            // Both dudes share Animation(1.2, null, -2); only the second is rotated (50).
            level.Dudes.Add(new DudeData(new Vector2(0, 3), 0, new Animation(1.2f, null, -2f)));
            level.Dudes.Add(new DudeData(new Vector2(1, 2), 50, new Animation(1.2f, null, -2f)));
            return level;
        }

        /// <summary>
        /// The first factory to animate the house itself and to set WatchMe; HouseData keeps the
        /// given Animation instead of substituting the null one.
        /// </summary>
        public static LittleHouseScenario Create_CR()
        {
            return new LittleHouseScenario
            {
                House = new HouseData(new Vector2(-1, 3), 0, new Animation(1, 2, null, null, Space.World)),
                Camera = new CameraData(0),
                BallX = 0,
                WatchMe = new Vector3(0f, 0.848f, 3.5f),
            };
        }

        /// <summary>
        /// House rotation -90 is stored as given. Nothing here wraps negative values into 0–360, so
        /// both forms (-90 here, 340 in Create_CB) reach the consumer.
        /// </summary>
        public static LittleHouseScenario Create_CS()
        {
            return new LittleHouseScenario
            {
                House = new HouseData(new Vector2(0, 3), -90, new Animation(1.5f, null, null, 180)),
                Camera = new CameraData(0),
                BallX = 0,
            };
        }

        /// <summary>
        /// House and WatchMe are identical to Create_IE, which adds a bonus and one dude.
        /// </summary>
        public static LittleHouseScenario Create_CT()
        {
            return new LittleHouseScenario
            {
                House = new HouseData(new Vector2(-1, 2), -90, new Animation(1.5f, 2, null, 180, Space.World)),
                Camera = new CameraData(0),
                BallX = 0,
                WatchMe = new Vector3(0f, 0.848f, 3.5f),
            };
        }

        /// <summary>
        /// Same as Create_CT except the house starts at X -2 and its Animation second argument is
        /// 4.
        /// </summary>
        public static LittleHouseScenario Create_CU()
        {
            var level = new LittleHouseScenario
            {
                House = new HouseData(new Vector2(-2, 3), -90, new Animation(1.5f, 4, null, 180, Space.World)),
                Camera = new CameraData(0),
                BallX = 0,
                WatchMe = new Vector3(0f, 0.848f, 3.5f),
            };
            // Create_CD's animated pair raised to Y 2, plus this unanimated dude at (0, 1.5).
            level.Dudes.Add(new DudeData(
                new Vector2(0, 1.5f), 0
            ));
            level.Dudes.Add(new DudeData(
                new Vector2(-0.4f, 2), 0,
                new Animation(0.6f, -1)
            ));
            level.Dudes.Add(new DudeData(
                new Vector2(0.4f, 2), 0f,
                new Animation(0.6f, 1)
            ));
            return level;
        }

        /// <summary>
        /// House rotation 220 with an animation whose only non-null argument after the first is the
        /// fourth, 60. Camera and ball are at 0.5.
        /// </summary>
        public static LittleHouseScenario Create_CV()
        {
            var level = new LittleHouseScenario
            {
                House = new HouseData(new Vector2(-1.53f, 3.13f), 220, new Animation(0.8f, null, null, 60)),
                Camera = new CameraData(0.5f),
                BallX = 0.5f,
            };
            level.Dudes.Add(new DudeData(new Vector2(-0.5f, 4.29f), 0));
            // 2 - 2 is simply 0. The first three dudes step down in Y (4.29, 3.86, 3.47) as X goes
            // -0.5, 0, 0.5, and only the fourth is animated.
            level.Dudes.Add(new DudeData(new Vector2(2 - 2, 3.86f), 0));
            level.Dudes.Add(new DudeData(new Vector2(0.5f, 3.47f), 0));
            level.Dudes.Add(new DudeData(new Vector2(0.1f, 2.53f), 0, new Animation(0.8f, -1)));
            return level;
        }

        /// <summary>
        /// BonusData(9) takes the default bonus position (0, 0.36, 0) with no rotation, and BallTtl
        /// 0.5 halves the default ball life.
        /// </summary>
        public static LittleHouseScenario Create_IA()
        {
            var level = new LittleHouseScenario
            {
                Bonus = new BonusData(9),
                House = new HouseData(new Vector2(0, 3.47f), 0),
                Camera = new CameraData(0),
                BallX = 0,
                BallTtl = 0.5f,
            };

            // Two unanimated dudes at X ±0.5, Y 1.
            level.Dudes.Add(new DudeData(new Vector2(-0.5f, 1), 0));
            level.Dudes.Add(new DudeData(new Vector2(0.5f, 1), 0));

            return level;
        }

        /// <summary>
        /// Bonus amount 6, the smallest in the file. BallTtl keeps the constructor default of 1.
        /// The dudes at X ±0.25 have Animation second arguments ±0.3.
        /// </summary>
        public static LittleHouseScenario Create_IB()
        {
            var level = new LittleHouseScenario
            {
                Bonus = new BonusData(6),
                House = new HouseData(new Vector2(0, 3.47f), 0),
                Camera = new CameraData(0),
                BallX = 0,
            };

            level.Dudes.Add(new DudeData(
                new Vector2(-0.25f, 1), 0,
                new Animation(0.5f, -0.3f)
            ));
            level.Dudes.Add(new DudeData(
                new Vector2(0.25f, 1), 0,
                new Animation(0.5f, 0.3f)
            ));

            return level;
        }

        /// <summary>
        /// The bonus gets an explicit position and rotation 270 instead of the defaults. One dude
        /// sits beside the house, which is at X 1.68 with rotation 70.
        /// </summary>
        public static LittleHouseScenario Create_IC()
        {
            var level = new LittleHouseScenario
            {
                Bonus = new BonusData(
                    9,
                    new Vector3(0.241f, 0.36f, 0.145f), 270
                ),
                House = new HouseData(new Vector2(1.68f, 2.9f), 70),
                Camera = new CameraData(-1.00f),
                BallX = -1.00f,
            };

            level.Dudes.Add(new DudeData(
                new Vector2(0.97f, 2.8f), 0,
                new Animation(0.8f, null, -1.3f)
            ));

            return level;
        }

        /// <summary>
        /// Passing null as the bonus rotation has the same effect as omitting it. 0 - 1.25f and 0 +
        /// 0.25f fold to -1.25 and 0.25.
        /// </summary>
        public static LittleHouseScenario Create_ID()
        {
            var level = new LittleHouseScenario
            {
                Bonus = new BonusData(
                    9,
                    new Vector3(0, 0.48f, -0.5f), null
                ),
                House = new HouseData(new Vector2(0 - 1.25f, 3.14f), 0),
                Camera = new CameraData(0 + 0.25f),
                BallX = 0 + 0.25f,
            };

            // Each dude is 0.65 from the house X (-1.25), and their world-space animations have
            // opposite second arguments (-1.3 and 1.3).
            level.Dudes.Add(new DudeData(
                new Vector2(0 - 0.6f, 1.66f), 0,
                new Animation(1, -1.3f, null, null, Space.World)
            ));
            level.Dudes.Add(new DudeData(
                new Vector2(0 - 1.9f, 1.66f), 0,
                new Animation(1, 1.3f, -1, null, Space.World)
            ));

            return level;
        }

         /// <summary>
         /// Create_CT's animated house and WatchMe, plus a default-placed bonus of 9.
         /// </summary>
         public static LittleHouseScenario Create_IE()
         {
             var level = new LittleHouseScenario
             {
                 Bonus = new BonusData(9),
                 House = new HouseData(new Vector2(-1, 3), -90, new Animation(1.5f, 2, null, 180, Space.World)),
                 Camera = new CameraData(0),
                 BallX = 0,
                 WatchMe = new Vector3(0f, 0.848f, 3.5f),
             };

             // A single world-space-animated dude at (0.5, 2).
             level.Dudes.Add(new DudeData(new Vector2(0.5f, 2), 0, new Animation(1.5f, -1, null, null, Space.World)));

             return level;
        }

        /// <summary>
        /// BallTtl 1.5 and a single wall at (-1.853, 2.8) rotated 120, with the house rotated 40.
        /// </summary>
        public static LittleHouseScenario Create_IF()
        {
            var level = new LittleHouseScenario
            {
                Bonus = new BonusData(
                    9,
                    new Vector3(0.046f, 0.419f, -0.252f),
                    null
                ),
                House = new HouseData(new Vector2(0, 3.1f), 40),
                Camera = new CameraData(0),
                BallX = 0,
                BallTtl = 1.5f,
            };

            // Walls and dudes go into separate lists, so the order of Add calls across the two
            // lists does not matter.
            level.Walls.Add(new WallData(new Vector2(-1.853f, 2.8f), 120));
            // The four dudes stand at Y 0.8 from X -1 to 0.5 in steps of 0.5, all with
            // Animation(0.6, 1).
            level.Dudes.Add(new DudeData(
                new Vector2(-1, 0.8f), 0,
                new Animation(0.6f, 1)
            ));
            level.Dudes.Add(new DudeData(
                new Vector2(-0.5f, 0.8f), 0,
                new Animation(0.6f, 1)
            ));
            level.Dudes.Add(new DudeData(
                new Vector2(0, 0.8f), 0,
                new Animation(0.6f, 1)
            ));
            level.Dudes.Add(new DudeData(
                new Vector2(0.5f, 0.8f), 0,
                new Animation(0.6f, 1)
            ));

            return level;
        }

        /// <summary>
        /// Paired with Create_IJ: house X -1.1 against 1.1 (rotation 180 in both), camera and ball
        /// 1.3 against -1.3, walls at X -0.6 and 0.6, and witness camera Left against Right. The
        /// bonus positions differ, and only Create_IJ adds a dude.
        /// </summary>
        public static LittleHouseScenario Create_IG()
        {
            var level = new LittleHouseScenario
            {
                Bonus = new BonusData(
                    9,
                    new Vector3(0.053f, 0.312f, -0.177f), 180
                ),
                WitnessCam = WitnessCamData.Left,
                House = new HouseData(new Vector2(0 - 1.1f, 1), 180),
                Camera = new CameraData(0 + 1.3f),
                BallX = 0 + 1.3f,
                BallTtl = 1.3f,
            };

            // Static wall with rotation 0 high at Y 4.16.
            level.Walls.Add(new WallData(new Vector2(-0.6f, 4.16f), 0));

            return level;
        }

        /// <summary>
        /// Same bonus and house as Create_IK. Here the camera is at -1.5, the wall is static at
        /// rotation 45, BallTtl 1 repeats the default, and the witness camera is Right.
        /// </summary>
        public static LittleHouseScenario Create_IH()
        {
            var level = new LittleHouseScenario
            {
                Bonus = new BonusData(
                    9,
                    new Vector3(-0.46f, 0.36f, 0), 90
                ),
                House = new HouseData(new Vector2(0 - 0.5f, 2), 250),
                Camera = new CameraData(0 - 1.5f),
                BallX = 0 - 1.5f,
                BallTtl = 1,
                WitnessCam = WitnessCamData.Right,
            };

            level.Walls.Add(new WallData(new Vector2(0.76f, 2.9f), 45));

            return level;
        }

        /// <summary>
        /// The house (rotation 200, animation fourth argument 120) and both dudes at X ±0.36 are
        /// animated. The bonus sits at X -0.35 with rotation 90.
        /// </summary>
        public static LittleHouseScenario Create_II()
        {
            var level = new LittleHouseScenario
            {
                Bonus = new BonusData(
                    9,
                    new Vector3(-0.35f, 0.36f, 0.0015f), 90
                ),
                House = new HouseData(new Vector2(0 - 1.2f, 2.8f), 200, new Animation(1, null, null, 120)),
                Camera = new CameraData(0 + 1.5f),
                BallX = 0 + 1.5f,
                BallTtl = 1.3f,
            };

            level.Dudes.Add(new DudeData(
                new Vector2(0 - 0.36f, 1), 0,
                new Animation(1, -0.7f)
            ));
            level.Dudes.Add(new DudeData(
                new Vector2(0 + 0.36f, 1), 0,
                new Animation(1, 0.7f)
            ));

            return level;
        }

        /// <summary>
        /// Gives the bonus position (0, 0.36, 0), the same value BonusData uses when none is
        /// passed, together with rotation 180.
        /// </summary>
        public static LittleHouseScenario Create_IJ()
        {
            var level = new LittleHouseScenario
            {
                Bonus = new BonusData(
                    9,
                    new Vector3(0, 0.36f, 0), 180
                ),
                WitnessCam = WitnessCamData.Right,
                House = new HouseData(new Vector2(0 + 1.1f, 1), 180),
                Camera = new CameraData(0 - 1.3f),
                BallX = 0 - 1.3f,
                BallTtl = 1.3f,
            };

            level.Walls.Add(new WallData(new Vector2(0.6f, 4.16f), 0));
            // A single centred dude with Animation(0.6, -1).
            level.Dudes.Add(new DudeData(
                new Vector2(0, 1), 0,
                new Animation(0.6f, -1)
            ));

            return level;
        }

        /// <summary>
        /// Same bonus and house as Create_IH, but camera and ball at 0.76, BallTtl 1.3 and witness
        /// camera Left.
        /// </summary>
        public static LittleHouseScenario Create_IK()
        {
            var level = new LittleHouseScenario
            {
                Bonus = new BonusData(
                    9,
                    new Vector3(-0.46f, 0.36f, 0), 90
                ),
                House = new HouseData(new Vector2(0 - 0.5f, 2), 250),
                Camera = new CameraData(0 + 0.76f),
                BallX = 0 + 0.76f,
                BallTtl = 1.3f,
                WitnessCam = WitnessCamData.Left,
            };

            // Same point as Create_IH's wall, but it starts at rotation 20 and carries its own
            // animation with fourth argument 70.
            level.Walls.Add(new WallData(new Vector2(0.76f, 2.9f), 20, new Animation(1, null, null, 70)));

            return level;
        }

        /// <summary>
        /// Six dudes in mirrored pairs at X ±0.3 on rows Y 2.5, 1.5 and 0.5.
        /// </summary>
        public static LittleHouseScenario Create_IL()
        {
            var level = new LittleHouseScenario
            {
                Bonus = new BonusData(9),
                House = new HouseData(new Vector2(0, 3), 0),
                Camera = new CameraData(0),
                BallX = 0,
                BallTtl = 1.1f,
            };

            // Within each pair, the Animation arguments match except the second, whose sign
            // follows the side (-1/1, -0.7/0.7, -0.4/0.4).
            level.Dudes.Add(new DudeData(
                new Vector2(0 - 0.3f, 2.5f), 0,
                new Animation(1, -1)
            ));
            level.Dudes.Add(new DudeData(
                new Vector2(0 + 0.3f, 2.5f), 0,
                new Animation(1, 1)
            ));
            level.Dudes.Add(new DudeData(
                new Vector2(0 - 0.3f, 1.5f), 0,
                new Animation(0.7f, -0.7f)
            ));
            level.Dudes.Add(new DudeData(
                new Vector2(0 + 0.3f, 1.5f), 0,
                new Animation(0.7f, 0.7f)
            ));
            level.Dudes.Add(new DudeData(
                new Vector2(0 - 0.3f, 0.5f), 0,
                new Animation(0.5f, -0.4f)
            ));
            level.Dudes.Add(new DudeData(
                new Vector2(0 + 0.3f, 0.5f), 0,
                new Animation(0.5f, 0.4f)
            ));

            return level;
        }

        /// <summary>
        /// The house at (-1.1, 1) starts at rotation 125 and animates, with camera and ball at 1.8
        /// and BallTtl 1.5.
        /// </summary>
        public static LittleHouseScenario Create_IM()
        {
            var level = new LittleHouseScenario
            {
                Bonus = new BonusData(
                    9,
                    new Vector3(-0.03f, 0.36f, 0.11f), 180
                ),
                WitnessCam = WitnessCamData.Left,
                House = new HouseData(new Vector2(0 - 1.1f, 1), 125, new Animation(1, null, null, 100)),
                Camera = new CameraData(0 + 1.8f),
                BallX = 0 + 1.8f,
                BallTtl = 1.5f,
            };

            level.Walls.Add(new WallData(new Vector2(-0.48f, 3.77f), 0));

            return level;
        }

        /// <summary>
        /// Bonus amount 13 with a position and no rotation. The house animation gets only two
        /// arguments (1.6, 2).
        /// </summary>
        public static LittleHouseScenario Create_IN()
        {
            var level = new LittleHouseScenario
            {
                Bonus = new BonusData(
                    13,
                    new Vector3(0, 0.419f, -0.5f)
                ),
                House = new HouseData(new Vector2(0 - 1, 3.1f), 0, new Animation(1.6f, 2)),
                Camera = new CameraData(0),
                BallX = 0,
                BallTtl = 1.0f,
            };

            // The two dudes are at different heights (1.8 and 1.5) and have nearly equal positive
            // second arguments.
            level.Dudes.Add(new DudeData(
                new Vector2(0 - 1, 1.8f), 0,
                new Animation(0.9f, 1.2f)
            ));
            level.Dudes.Add(new DudeData(
                new Vector2(0 - 0.3f, 1.5f), 0,
                new Animation(0.7f, 1.3f)
            ));

            return level;
        }

        /// <summary>
        /// Largest bonus (15) and longest BallTtl (1.9) in the file. House X is 2 - 0.66 = 1.34.
        /// </summary>
        public static LittleHouseScenario Create_IO()
        {
            var level = new LittleHouseScenario
            {
                Bonus = new BonusData(
                    15,
                    new Vector3(-0.12f, 0.44f, -0.13f)
                ),
                House = new HouseData(new Vector2(2 - 0.66f, 2.75f), 32),
                Camera = new CameraData(0 - 1),
                BallX = 0 - 1,
                BallTtl = 1.9f,
                WitnessCam = WitnessCamData.Right,
            };

            // Five unanimated dudes: three at Y 0.8 (X 0.1, 0.6 and 1.1, the first two written as
            // 2 - 1.9 and 2 - 1.4) and two at Y 0.5 (X 0.35 and 0.85).
            level.Dudes.Add(new DudeData(new Vector2(2 - 1.9f, 0.8f), 0));
            level.Dudes.Add(new DudeData(new Vector2(2 - 1.4f, 0.8f), 0));
            level.Dudes.Add(new DudeData(new Vector2(1.1f, 0.8f), 0));
            level.Dudes.Add(new DudeData(new Vector2(0.35f, 0.5f), 0));
            level.Dudes.Add(new DudeData(new Vector2(0.85f, 0.5f), 0));

            // Two static walls at rotations 350 and 12.
            level.Walls.Add(new WallData(new Vector2(-0.85f, 3.491f), 350));
            level.Walls.Add(new WallData(new Vector2(0.16f, 1.846f), 12));

            return level;
        }

        /// <summary>
        /// The house animation passes 1 and 30 in the third and fourth positions in world space,
        /// with one wall rotated 315.
        /// </summary>
        public static LittleHouseScenario Create_IP()
        {
            var level = new LittleHouseScenario
            {
                Bonus = new BonusData(
                    9,
                    new Vector3(-0.058f, 0.36f, 0.155f), 180
                ),
                House = new HouseData(new Vector2(0.5f, 2), 110, new Animation(1, null, 1, 30, Space.World)),
                Camera = new CameraData(0 + 1.5f),
                BallX = 0 + 1.5f,
                BallTtl = 1,
            };

            level.Walls.Add(new WallData(new Vector2(-0.83f, 3.36f), 315));

            return level;
        }

        /// <summary>
        /// Near-mirror of Create_IR: house X -1 against 1, house animation second argument 2
        /// against -2, and dudes at -1.3, -0.8 and -0.3 against the positive values with the same
        /// sign flip. The camera (-0.7 against 1.5), BallTtl (default 1 against 1.3) and wall
        /// position ((-2, 3) against (2, 2.7)) do not mirror exactly.
        /// </summary>
        public static LittleHouseScenario Create_IQ()
        {
            var level = new LittleHouseScenario
            {
                Bonus = new BonusData(9),
                House = new HouseData(new Vector2(-1, 2.5f), 90, new Animation(1.5f, 2, null, -180, Space.World)),
                Camera = new CameraData(0 - 0.7f),
                BallX = 0 - 0.7f,
                WatchMe = new Vector3(0f, 0.848f, 3.5f),
            };

            level.Dudes.Add(new DudeData(
                 new Vector2(0 - 1.3f, 1), 0,
                 new Animation(1.5f, 2)
             ));
             level.Dudes.Add(new DudeData(
                 new Vector2(0 - 0.8f, 1), 0,
                 new Animation(1.5f, 2)
             ));
             level.Dudes.Add(new DudeData(
                 new Vector2(0 - 0.3f, 1), 0,
                 new Animation(1.5f, 2)
             ));

            // Rotation 315 here and 45 in Create_IR sum to 360.
            level.Walls.Add(new WallData(new Vector2(-2, 3), 315));

            return level;
        }

        /// <summary>
        /// House rotation 90 with a -180 fourth animation argument, like Create_IQ.
        /// </summary>
        public static LittleHouseScenario Create_IR()
        {
            var level = new LittleHouseScenario
            {
                Bonus = new BonusData(9),
                House = new HouseData(new Vector2(1, 2.5f), 90, new Animation(1.5f, -2, null, -180, Space.World)),
                Camera = new CameraData(0 + 1.5f),
                BallX = 0 + 1.5f,
                BallTtl = 1.3f,
                WatchMe = new Vector3(0f, 0.848f, 3.5f),
            };

            level.Dudes.Add(new DudeData(
                 new Vector2(0 + 1.3f, 1), 0,
                 new Animation(1.5f, -2)
             ));
             level.Dudes.Add(new DudeData(
                 new Vector2(0 + 0.8f, 1), 0,
                 new Animation(1.5f, -2)
             ));
             level.Dudes.Add(new DudeData(
                 new Vector2(0 + 0.3f, 1), 0,
                 new Animation(1.5f, -2)
             ));

            level.Walls.Add(new WallData(new Vector2(2, 2.7f), 45));

            return level;
        }

         /// <summary>
         /// Bonus amount 12 and a house animation with fourth argument -150.
         /// </summary>
         public static LittleHouseScenario Create_IS()
         {
             var level = new LittleHouseScenario
             {
                 Bonus = new BonusData(12),
                 House = new HouseData(new Vector2(-1, 2.3f), 75, new Animation(1.5f, 2, null, -150, Space.World)),
                 Camera = new CameraData(0),
                 BallX = 0,
                 BallTtl = 1.0f,
                 WatchMe = new Vector3(0f, 0.848f, 3.5f),
             };

             // Two unanimated dudes at X ±0.36, Y 1.
             level.Dudes.Add(new DudeData(new Vector2(0 - 0.36f, 1), 0));
             level.Dudes.Add(new DudeData(new Vector2(0 + 0.36f, 1), 0));

             // Walls mirrored at X ±2.1, with rotations written as signed values -60 and 60.
             level.Walls.Add(new WallData(new Vector2(-2.1f, 2.8f), -60));
             level.Walls.Add(new WallData(new Vector2(2.1f, 2.8f), 60));

             return level;
         }

        /// <summary>
        /// BonusData(9, null, 180) passes a null position, so the bonus lands at the default (0,
        /// 0.36, 0) but with rotation 180.
        /// </summary>
        public static LittleHouseScenario Create_IT()
        {
            var level = new LittleHouseScenario
            {
                Bonus = new BonusData(9, null, 180),
                House = new HouseData(new Vector2(0, 1.5f), 75, new Animation(1.8f, null, null, 210)),
                Camera = new CameraData(0),
                BallX = 0,
                BallTtl = 1.0f,
                WatchMe = new Vector3(0f, 0.848f, 3.5f),
            };

            // Walls mirrored at X ±1.9; rotations 325 and 35 sum to 360.
            level.Walls.Add(new WallData(new Vector2(-1.9f, 3.3f), 325));
            level.Walls.Add(new WallData(new Vector2(1.9f, 3.3f), 35));

            return level;
        }


        /// <summary>
        /// Bonus settings. Unlike the other data classes, its Position and Rotation are nullable
        /// properties.
        /// </summary>
        public class BonusData
        {
            public BonusData(int amount, Vector3? position = null, float? rotation = null, ILittleHouseAnimation animation = null)
            {
                Amount = amount;
                // Position is declared Vector3? but is never null after construction, because null
                // falls back to (0, 0.36, 0). Rotation, by contrast, keeps null.
                Position = position ?? new Vector3(0, 0.36f, 0);
                Rotation = rotation;
                // Replacing a null animation here lets consumers read Animation without checking
                // for null.
                Animation = animation ?? new NullLittleHouseAnimation();
                Scale = 1;
            }

            public int Amount { get; private set; }
            public ILittleHouseAnimation Animation { get; private set; }
            public Vector3? Position { get; private set; }
            public float? Rotation { get; private set; }
            /// <summary>
            /// Starts at 1 and, unlike the other properties, has a public setter, so outside code
            /// can change it after the factory returns.
            /// </summary>
            public float Scale { get; set; }
        }

        /// <summary>
        /// Carries only a horizontal camera coordinate. The factories pass the same number as BallX
        /// in most layouts.
        /// </summary>
        public class CameraData
        {
            public CameraData(float x)
            {
                X = x;
            }

            public float X { get; private set; }
        }

        /// <summary>
        /// A figure's placement. Position is a 2D Vector2, and rotation is stored exactly as
        /// passed, negative or above 360 alike.
        /// </summary>
        public class DudeData
        {
            public DudeData(Vector2 position, float rotation, ILittleHouseAnimation animation = null)
            {
                Position = position;
                Rotation = rotation;
                // A null animation becomes a NullLittleHouseAnimation, so Animation is never null
                // once constructed.
                Animation = animation ?? new NullLittleHouseAnimation();
            }

            public ILittleHouseAnimation Animation { get; private set; }
            public Vector2 Position { get; private set; }
            public float Rotation { get; private set; }
        }

        /// <summary>
        /// The house placement. It has the same shape as DudeData plus a Scale.
        /// </summary>
        public class HouseData
        {
            public HouseData(Vector2 position, float rotation, ILittleHouseAnimation animation = null)
            {
                Position = position;
                Rotation = rotation;
                Animation = animation ?? new NullLittleHouseAnimation();
                // Scale is always 1 after construction; only the public setter below can change
                // it.
                Scale = 1;
            }

            public ILittleHouseAnimation Animation { get; private set; }
            public Vector2 Position { get; private set; }
            public float Rotation { get; private set; }
            public float Scale { get; set; }
        }

        /// <summary>
        /// Same shape as DudeData. Rotation is taken as given, so both -60 (Create_IS) and 315
        /// (Create_IQ) appear.
        /// </summary>
        public class WallData
        {
            public WallData(Vector2 position, float rotation, ILittleHouseAnimation animation = null)
            {
                Position = position;
                Rotation = rotation;
                Animation = animation ?? new NullLittleHouseAnimation();
            }

            public ILittleHouseAnimation Animation { get; private set; }
            public Vector2 Position { get; private set; }
            public float Rotation { get; private set; }
        }

        /// <summary>
        /// A screen position for the witness camera, offered only through the Left and Right
        /// properties.
        /// </summary>
        public class WitnessCamData
        {
            /// <summary>
            /// Private, so Left and Right are the only sources of instances.
            /// </summary>
            private WitnessCamData(Point position)
            {
                Position = position;
            }

            /// <summary>
            /// Each read builds a new instance, so two reads of Left have equal coordinates but are
            /// not the same object. Left and Right share Y 300 and differ in X (40 against 600).
            /// </summary>
            public static WitnessCamData Left
            {
                get { return new WitnessCamData((Point)new PPoint(40, 300)); }
            }

            public Point Position { get; private set; }

            public static WitnessCamData Right
            {
                get { return new WitnessCamData((Point)new PPoint(600, 300)); }
            }
        }
    }
}
