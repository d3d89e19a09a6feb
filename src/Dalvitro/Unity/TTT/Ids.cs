/*
 * Global id strings for objects in the common, main-menu and match scenes, kept in one place so
 * every reference shares one spelling. Each value equals its member name except NetAssembly.
 */
using System.Diagnostics.CodeAnalysis;

namespace Dalvitro.Unity.TTT
{
    /// <summary>
    /// Global id strings.
    /// </summary>
    public static class Ids
    {
        #region Common

        public static class Common
        {
            public const string Camera = "Camera";

            public const string CameraFollowGrp = "CameraFollowGrp";

            public const string CameraWorldRotate = "CameraWorldRotate";

            public const string WatchMe = "WatchMe";
        }

        #endregion

        #region MainMenu

        public static class MainMenu
        {
            public const string BatAtRest = "BatAtRest";

            public const string Table = "Table";
        }

        #endregion

        #region Match

        [SuppressMessage("ReSharper", "InconsistentNaming")]
        public static class Match
        {
            public const string BoundsN = "BoundsN";

            public const string BoundsS = "BoundsS";

            public const string BoundsE = "BoundsE";

            public const string BoundsW = "BoundsW";

            public const string Ceiling = "Ceiling";

            public const string FarLeg = "FarLeg";

            public const string FarSide = "FarSide";

            public const string Floor = "Floor";

            public const string Ground = "Ground";

            public const string Legs = "Legs";

            public const string NearLeg = "NearLeg";

            public const string NearLegBase = "NearLegBase";

            public const string NearSide = "NearSide";

            public const string Net = "Net";

            /// <summary>
            /// Unlike its siblings, this is a slash-separated path to a NET object nested under
            /// Table, the form Unity uses for child lookups, so it must change if either object is
            /// renamed.
            /// </summary>
            public const string NetAssembly = @"Table/NET";

            public const string NetDivide = "NetDivide";

            public const string NetLegLeft = "NetLegLeft";

            public const string NetLegRight = "NetLegRight";

            public const string Scores = "Scores";

            public const string Stand = "Stand";

            // ReSharper restore InconsistentNaming
        }

        #endregion
    }
}
