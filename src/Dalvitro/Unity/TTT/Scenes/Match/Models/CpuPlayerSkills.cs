using Dalvitro.Unity.Extensions;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.Models
{
    /// <summary>
    /// Skill values for a computer opponent. Most lie on a 0 to 1 scale; acceleration and speed are
    /// in physical units.
    /// </summary>
    public class CpuPlayerSkills : ICpuPlayerSkills
    {
        public CpuPlayerSkills(Vector3 acceleration, float accuracy, float aggression, float complacency,
            float continuation, float fitness, float latency, float patience, float speed, float composure = 0, float rearRange = 1, float forwardRange = .1f, float intuition = 0)
        {
            Acceleration = acceleration;
            Accuracy = accuracy;
            Aggression = aggression;
            Complacency = complacency;
            Composure = composure;
            Continuation = continuation;
            Fitness = fitness;
            ForwardRange = forwardRange;
            Latency = latency;
            Patience = patience;
            RearRange = rearRange;
            Speed = speed;
        }

        //m/s/s
        public Vector3 Acceleration { get; private set; }

        //unit scale
        public float Accuracy { get; private set; }

        //unit scale
        public float Aggression { get; private set; }

        //unit scale
        public float Complacency { get; private set; }

        //unit scale
        public float Composure { get; private set; }

        //unit scale
        public float Continuation { get; private set; }

        //unit scale
        public float Fitness { get; private set; }

        /// <summary>
        /// Use positive numbers where possible
        /// csv files may contain negative numbers for legacy reasons
        /// </summary>
        public float ForwardRange { get; private set; }

        //unit scale
        public float Latency { get; private set; }

        //unit scale
        public float Patience { get; private set; }

        /// <summary>
        /// Use positive numbers where possible
        /// csv files may contain negative numbers for legacy reasons
        /// </summary>
        public float RearRange { get; private set; }

        //m/s
        public float Speed { get; private set; }
    }
}
