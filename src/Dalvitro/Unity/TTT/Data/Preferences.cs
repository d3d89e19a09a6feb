/*
 * Stores seven user preferences as datums on a shared IDataStore and exposes them as typed
 * properties, casting the two enum-backed ones between int and BatGrip or BatControl. Four datums
 * carry change callbacks that forward the new value to public events, so listeners hear about
 * grip, offset, opacity and touch changes. Changes to ambient, ball and music raise no event.
 * Snapshot captures all seven values at one moment and later compares them with the live
 * Preferences, running an action only for values that differ.
 */
using System;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Data.Datums;

namespace Dalvitro.Unity.TTT.Data
{
	public class Preferences : IDisposable
	{
		private readonly FloatDatum ambient;
		private readonly FloatDatum ball;
		private readonly EnumDatum grip;
		private readonly FloatDatum music;
		private readonly FloatDatum offset;
		private readonly FloatDatum opacity;
		private readonly EnumDatum touch;
        /// <summary>
        /// Each backing delegate starts as a no-op lambda, so the datum callbacks can invoke it
        /// without a null check when nobody has subscribed. The lambda instance is private, so no
        /// subscriber can remove it.
        /// </summary>
        private Action<BatGrip> gripChanged = a => { };
        private Action<float> offsetChanged = a => { };
        private Action<float> opacityChanged = a => { };
        private Action<BatControl> touchChanged = a => { };

		public Preferences (IDataStore store)
		{
			// The check lambda ignores the old value and passes the new one to Between with the
			// bounds 0 and 1.
			ambient = new FloatDatum("Preferences.Ambient", 0.7f, store, (old, @new) => @new.Between(0f,1f));
			ball = new FloatDatum("Preferences.Ball", 0.8f, store, (old, @new) => @new.Between(0f,1f));
			// The callback gets the old and new ints and raises GripChanged with the new one cast
			// to BatGrip. No check lambda is given for this enum.
			grip = new EnumDatum("Preferences.Grip", 0, store, (o,n) => { gripChanged((BatGrip)n); });
			music = new FloatDatum("Preferences.Music", 0.6f, store, (old, @new) => @new.Between(0f,1f));
		    // Offset alone allows -1 to 1. It takes both a check and a change callback, which
		    // forwards the new float to OffsetChanged.
		    offset = new FloatDatum("Preferences.Offset", 0f, store, (old, @new) => @new.Between(-1f, 1f), (o,n) => { offsetChanged(n); });
			opacity = new FloatDatum("Preferences.Opacity", 1f, store, (old, @new) => @new.Between(0f,1f), (o,n) => { opacityChanged(n); });
			touch = new EnumDatum("Preferences.Touch", 0, store, (o,n) => { touchChanged((BatControl)n); });
		}

        /// <summary>
        /// The custom accessors only add to or remove from the private delegates, so the initial
        /// no-op stays in every invocation list.
        /// </summary>
        public event Action<BatGrip> GripChanged { add { this.gripChanged+=value; } remove { this.gripChanged-=value; } }
        public event Action<float> OffsetChanged { add { this.offsetChanged+=value; } remove { this.offsetChanged-=value; } }
        public event Action<float> OpacityChanged { add { this.opacityChanged+=value; } remove { this.opacityChanged-=value; } }
        public event Action<BatControl> TouchChanged { add { this.touchChanged+=value; } remove { this.touchChanged-=value; } }
        public void Dispose() {}

        // SNAPSHOT

        public class Snapshot
        {
            /// <summary>
            /// Keeps the live Preferences so that each comparison reads current values rather than
            /// copies.
            /// </summary>
            private readonly Preferences prefs;

            /// <summary>
            /// Copies each current value once. The private setters mean these copies never change
            /// afterwards.
            /// </summary>
            public Snapshot(Preferences prefs)
            {
                this.prefs = prefs;
                Ambient = prefs.Ambient;
                Ball = prefs.Ball;
                Grip = prefs.Grip;
                Music = prefs.Music;
                Offset = prefs.Offset;
                Opacity = prefs.Opacity;
                Touch = prefs.Touch;
            }

            public float Ambient { get; private set; }
            public float Ball { get; private set; }
            public BatGrip Grip { get; private set; }
            public float Music { get; private set; }
            public float Offset { get; private set; }
            public float Opacity { get; private set; }
            public BatControl Touch { get; private set; }

            /// <summary>
            /// Compares the copy with the live value using RoughlyEquals with 5 rather than ==. If
            /// they differ, it calls action with the live value, not the copy. Example: the
            /// snapshot holds Ambient 0.7 and the user sets 0.4, so IfAmbientChangedThen(a) calls
            /// a(0.4); with no change, a is not called.
            /// </summary>
            public void IfAmbientChangedThen(Action<float> action)
            {
                if (Ambient.RoughlyEquals(prefs.Ambient, 5))
                    return;
                action(prefs.Ambient);
            }

            public void IfBallChangedThen(Action<float> action)
            {
                if (Ball.RoughlyEquals(prefs.Ball, 5))
                    return;
                action(prefs.Ball);
            }

            /// <summary>
            /// Enum values are compared exactly, unlike the float checks.
            /// </summary>
            public void IfGripChangedThen(Action<BatGrip> action)
            {
                if (Grip == prefs.Grip)
                    return;
                action(prefs.Grip);
            }

            public void IfMusicChangedThen(Action<float> action)
            {
                if (Music.RoughlyEquals(prefs.Music, 5))
                    return;
                action(prefs.Music);
            }

            public void IfOffsetChangedThen(Action<float> action)
            {
                if (Offset.RoughlyEquals(prefs.Offset, 5))
                    return;
                action(prefs.Offset);
            }

            public void IfOpacityChangedThen(Action<float> action)
            {
                if (Opacity.RoughlyEquals(prefs.Opacity, 5))
                    return;
                action(prefs.Opacity);
            }

            public void IfTouchChangedThen(Action<BatControl> action)
            {
                if (Touch == prefs.Touch)
                    return;
                action(prefs.Touch);
            }
        }

		public float Ambient
		{
            get { return ambient.Value; }
            set { ambient.Value = value; }
		}

        public float Ball
        {
            get { return ball.Value; }
            set { ball.Value = value; }
        }

        public BatGrip Grip
        {
            get { return (BatGrip)grip.Value; }
            set { grip.Value = (int)value; }
        }

        public float Music
        {
            get { return music.Value; }
            set { music.Value = value; }
        }

        public float Offset
        {
            get { return offset.Value; }
            set { offset.Value = value; }
        }

        public float Opacity
        {
            get { return opacity.Value; }
            set { opacity.Value = value; }
        }

        public BatControl Touch
        {
            get { return (BatControl)touch.Value; }
            set { touch.Value = (int)value; }
        }
        
        /// <summary>
        /// Each call returns a new, independent Snapshot, so several can be held at once against
        /// different starting values.
        /// </summary>
        public Snapshot TakeSnapshot()
        {
            return new Snapshot(this);
        }
	}
}
