/*
 * Carries one ball hit as a command: the hit time, the ball position, the target position and the
 * velocity. The value constructor stores the four values. OnSerialise writes them in a fixed
 * order, and the byte constructor reads them back in that same order. The Ttl override returns
 * 200.
 */
using System;
using UnityEngine;
using Lanrimex.Core.Extensions;
using Dalvitro.Unity.TTT.Multiplayer.Networking.Messages;

namespace Dalvitro.Unity.TTT.Multiplayer.Networking.Commands {
    public class GlassTableBallHitCommand : Command {
        public GlassTableBallHitCommand(DateTime hitTime,
            Vector3 position,
            Vector3 velocity,
            Vector3 targetPos) {
            HitTime = hitTime;
            Position = position;
            Velocity = velocity;
            TargetPos = targetPos;
        }

        /// <summary>
        /// Reads TargetPos before Velocity, matching Serialise rather than the constructor's
        /// parameter order.
        /// </summary>
        public GlassTableBallHitCommand(byte[] bytes) {
            var d = new Deserialiser(bytes);
            // ToBinary and FromBinary keep the DateTime's Kind together with its ticks.
            HitTime = DateTime.FromBinary(d.GetInt64());
            Position = d.GetVector3();
            TargetPos = d.GetVector3();
            Velocity = d.GetVector3();
        }

        /// <summary>
        /// Code returns the same value as IntroducingCode, so a change to one must be made to the
        /// other.
        /// </summary>
        public const byte IntroducingCode = Message.Codes.GlassTableBallHitCommand;
        public override byte Code {
            get { return Message.Codes.GlassTableBallHitCommand; }
        }

        public DateTime HitTime { get; private set; }

        public Vector3 Position { get; private set; }

        public Vector3 TargetPos { get; private set; }

        public Vector3 Velocity { get; private set; }

        protected override int? Ttl {
            get { return 200; }
        }

        protected override byte[] OnSerialise() {
            // The byte constructor reads an Int64 and then three vectors in exactly this order, so
            // any change here must be made there as well.
            return Serialiser.Add(HitTime.ToBinary()).Add(Position).Add(TargetPos).Add(Velocity);
        }
    }
}
