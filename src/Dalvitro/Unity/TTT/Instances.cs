/*
 * Looks up named scene objects and wraps them as IInstance values, and builds and holds the shared
 * camera chain. Every lookup property calls GameObject.Find again on each read and wraps the
 * result in a new StandardInstance. Nothing is cached, so a missing object throws
 * MissingInstanceException at the moment it is read. NetAssembly is the one lookup that returns
 * null instead. The Colliders sets group those lookups into arrays built on each read, while
 * Common is the only part that holds state.
 */
using System.Collections.Generic;
using Dalvitro.Unity.TTT.Scenes.Match.Widgets;
using Dalvitro.Unity.TTT.Widgets;
using Dalvitro.Unity.Ui.Orthographic;
using Dalvitro.Unity.Widgets;
using UnityEngine;

namespace Dalvitro.Unity.TTT
{
    public static class Instances
    {
        /// <summary>
        /// Resolves the id with GameObject.Find. Unity's Find only returns active objects, so an
        /// inactive object with this name also ends in the exception.
        /// </summary>
        private static IInstance FindAsInstance(string id)
        {
            GameObject gameObject = GameObject.Find(id);

            if (gameObject == null)
            {
                throw new MissingInstanceException("Could not find instance with id: " + id);
            }

            return new StandardInstance(gameObject, gameObject.name, new Layer(gameObject.layer));
        }

        public static class Common
        {
            /// <summary>
            /// These stay null until CreateCamera runs. Each call to CreateCamera replaces all
            /// three camera properties with a fresh chain.
            /// </summary>
            public static MainCamera Camera { get; private set; }
            public static CameraFollowGrp CameraFollowGrp { get; private set; }
            public static IInstance CameraWorldRotate { get; private set; }
            public static IInstance WatchMe { get; private set; }

            public static MainCamera CreateCamera()
            {
                // Built inner to outer: the rotate node first, then the follow group that takes
                // it, then the camera that takes the group. Each constructor receives the object
                // built just before it.
                CameraWorldRotate = new EmptyInstance("CameraWorldRotate", null);
                CameraFollowGrp = new CameraFollowGrp(CameraWorldRotate);
                Camera = new MainCamera(CameraFollowGrp);

                return Camera;
            }

            public static IInstance CreateWatchMe()
            {
                // Stores and returns the new instance in one expression, so a second call replaces
                // whatever WatchMe held before.
                return WatchMe = new EmptyInstance("WatchMe", null);
            }
        }

        public static class MainMenu
        {
            public static IInstance Table
            {
                get
                {
                    return FindAsInstance("Table");
                }
            }
        }

        public static class Match
        {
            public static NetAssembly NetAssembly
            {
                get
                {
                    // A slash in the name makes Find walk the hierarchy, so this matches an object
                    // named NET under one named Table.
                    GameObject gameObject = GameObject.Find("Table/NET");

                    if (gameObject == null)
                    {
                        // Unlike FindAsInstance, this returns null rather than throwing, so
                        // callers must handle a scene without a net.
                        return null;
                    }

                    return new NetAssembly(gameObject);
                }
            }

            public static class Colliders
            {
                //____________________________________________________________________
                public static IEnumerable<IInstance> Boundaries
                {
                    get
                    {
                        // Each element runs its own getter while the array is built. Reading this
                        // property performs eight Find calls and throws before returning if any
                        // one object is missing.
                        return new[]   
                        {
                            Ceiling,
                            Legs,
                            Scores,
                            Stand,
                            BoundsN,
                            BoundsS,
                            BoundsE,
                            BoundsW 
                        };
                    }
                }
                //____________________________________________________________________
                public static IEnumerable<IInstance> BoundariesMostReturns
                {
                    get
                    {
                        // Same as Boundaries minus Scores and Stand, so each read does six
                        // lookups.
                        return new[]   
                        {
                            Ceiling,
                            Legs,
                            BoundsN,
                            BoundsS,
                            BoundsE,
                            BoundsW 
                        };
                    }
                }
                //____________________________________________________________________
                public static IEnumerable<IInstance> BoundariesSquares
                {
                    get
                    {
                        // Replaces the single Legs object with FarLeg, NearLeg, NearLegBase and
                        // the two net legs, giving ten lookups per read.
                        return new[]   
                        {
                            Ceiling,
                            FarLeg,
                            NearLeg,
                            NearLegBase,
                            NetLegLeft,
                            NetLegRight,
                            BoundsN,
                            BoundsS,
                            BoundsE,
                            BoundsW 
                        };
                    }
                }
                //____________________________________________________________________
                public static IEnumerable<IInstance> BoundariesTutorial
                {
                    get
                    {
                        // Only the ceiling, but each read still builds a fresh one-element array
                        // and does a fresh Find.
                        return new[]   
                        {
                            Ceiling 
                        };
                    }
                }
                //____________________________________________________________________
                public static IInstance Ceiling        { get { return FindAsInstance("Ceiling");    } }
                /// <summary>
                /// Each read here and below does a fresh scene search and returns a new wrapper, so
                /// two reads of one property give two separate IInstance objects.
                /// </summary>
                public static IInstance FarSide        { get { return FindAsInstance("FarSide");    } }
                public static IInstance FarLeg         { get { return FindAsInstance("FarLeg");     } }
                public static IInstance Ground         { get { return FindAsInstance("Ground");     } }
                public static IInstance Legs           { get { return FindAsInstance("Legs");       } }
                public static IInstance NearLeg        { get { return FindAsInstance("NearLeg");    } }
                public static IInstance NearLegBase    { get { return FindAsInstance("NearLegBase");} }
                public static IInstance NearSide       { get { return FindAsInstance("NearSide");   } }
                public static IInstance Net            { get { return FindAsInstance("Net");        } }
                public static IInstance NetDivide      { get { return FindAsInstance("NetDivide");  } }
                public static IInstance NetLegLeft     { get { return FindAsInstance("NetLegLeft"); } }
                public static IInstance NetLegRight    { get { return FindAsInstance("NetLegRight");} }
                public static IInstance Scores         { get { return FindAsInstance("Scores");     } }
                public static IInstance Stand          { get { return FindAsInstance("Stand");      } }
                //____________________________________________________________________
                public static IInstance BoundsN        { get { return FindAsInstance("BoundsN"); } }
                public static IInstance BoundsS        { get { return FindAsInstance("BoundsS"); } }
                public static IInstance BoundsE        { get { return FindAsInstance("BoundsE"); } }
                public static IInstance BoundsW        { get { return FindAsInstance("BoundsW"); } }
            }
        }
    }
}
