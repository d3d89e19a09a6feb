/*
 * Holds one measured match: the exact position, its deviation and rotation, a level and an
 * optional shot, all fixed at construction, plus independent boolean flags that callers set
 * afterwards. Exposure and NetSide derive a side from the Centre, Left and Right flags, and Tags
 * turns every set flag into one readable string.
 */
#region

using System;
using System.Text;
using UnityEngine;

#endregion

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class GAD
    {
        /// <summary>
        /// Only these five values are set here; every flag starts false, so Exposure is Any and
        /// Tags is empty until a caller sets flags.
        /// </summary>
        public GAD(Vector3 position, Vector3 deviation, Vector3 rotation, int level, EIB? shot)
        {
            Position = position;
            Deviation = deviation;
            Rotation = rotation;
            Level = level;
            Shot = shot;
        }
        public Vector3 Deviation { get; private set; }

        /// <summary>
        /// The precise location that the best indicator was measured at. No deviation is present.
        /// </summary>
        public Vector3 Position { get; private set; }

        public Vector3 Rotation { get; private set; }
        public bool Baseline { get; set; }
        public bool Centre { get; set; }
        public bool Edge { get; set; }
        /// <summary>
        /// Centre outranks Left, which outranks Right, so a match flagged both Left and Right
        /// reports Left; ExtremeLeft and ExtremeRight play no part.
        /// </summary>
        public HYC Exposure
        {
            get
            {
                if (Centre) return HYC.Centre;
                if (Left) return HYC.Left;
                if (Right) return HYC.Right;
                return HYC.Any;
            }
        }
        public int Level { get; private set; }
        public bool ExtremeLeft { get; set; }
        public bool ExtremeRight { get; set; }
        public bool Frustrated { get; set; }
        public bool High { get; set; }
        public bool Left { get; set; }
        public bool Low { get; set; }
        public bool NearNet { get; set; }
        public bool Net { get; set; }
        /// <summary>
        /// Mirrors the exposed side: Left gives Right and Right gives Left, while Centre and Any
        /// come back unchanged.
        /// </summary>
        public HYC NetSide
        {
            get
            {
                switch (Exposure)
                {
                    case HYC.Left:
                        return HYC.Right;
                    case HYC.Right:
                        return HYC.Left;
                    default:
                        return Exposure;
                }
            }
        }
        public bool Right { get; set; }
        public EIB? Shot { get; private set; }
        public bool UnderPressure { get; set; }
        public bool X { get; set; }
        public bool Z { get; set; }

        /// <summary>
        /// Compile a human-understandable description of the best indicators for the given position.
        /// </summary>
        /// <returns>A simple human-understandable tagging.</returns>
        public string Tags()
        {
            var builder = new StringBuilder();

            if (Baseline) builder.Append("Baseline ");
            if (Centre) builder.Append("Centre ");
            if (Edge) builder.Append("Edge ");
            if (ExtremeLeft) builder.Append("ExtremeLeft ");
            if (ExtremeRight) builder.Append("ExtremeRight ");
            if (Frustrated) builder.Append("Frustrated ");
            if (High) builder.Append("High ");
            if (Left) builder.Append("Left ");
            if (Low) builder.Append("Low ");
            if (NearNet) builder.Append("NearNet ");
            if (Net) builder.Append("Net ");
            if (Right) builder.Append("Right ");
            if (UnderPressure) builder.Append("UnderPressure ");
            if (X) builder.Append("X ");
            if (Z) builder.Append("Z ");

            // Each flag adds its name and a space in a fixed order, and the last space is trimmed
            // before the replace so no separator trails; Centre and High give "Centre | High", and
            // no flags give an empty string.
            return builder.ToString().TrimEnd().Replace(" ", " | ");
        }
    }
}
