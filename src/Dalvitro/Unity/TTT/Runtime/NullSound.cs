/*
 * Supplies an ISound that does nothing: Play, Stop, FadeOut and Dispose have empty bodies, while
 * pitch, volume multiplier and the loop flag are only stored. Completed subscribers are combined
 * onto a handler that starts from a shared no-op delegate, and nothing in this class ever invokes
 * it.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    using System;
    using System.Diagnostics.CodeAnalysis;

    using Dalvitro.Unity;
    
    using Lanrimex.Unity.Core;
    
    [SuppressMessage("Microsoft.Design", "CA1063:ImplementIDisposableCorrectly")]
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
    [SuppressMessage("Microsoft.StyleCop.CSharp.SpacingRules", "SA1025:CodeMustNotContainMultipleWhitespaceInARow", Justification = "File contains extra whitespaces for alignment purposes.")]
    public sealed class NullSound : ISound, IDisposable
    {
        /// <summary>
        /// Created by the first constructor call and then shared as every instance's starting
        /// handler. _Handler therefore starts non-null, and removing subscribers leaves the no-op
        /// in place.
        /// </summary>
        private static Action<ISound> _DefaultHandler;
        private Action<ISound> _Handler;
        private string _Name;
        /// <summary>
        /// Pitch and volume multiplier start at 0, not 1, until a caller sets them.
        /// </summary>
        private float _Pitch;
        private ISceneNode _SourceInstance;
        private float _VolumeMultiplier;
        private bool _Loop;

        public NullSound()
        {
            if (ReferenceEquals(_DefaultHandler, null))
            {
                _DefaultHandler = NoOp;
            }

            _Handler = _DefaultHandler;

            Name = "NullSoundEffect";
            // Each instance gets its own NullSceneNode. The setter is private, so that node is
            // never replaced afterwards.
            SourceInstance = new NullSceneNode();
        }

        public event Action<ISound> Completed
        {
            add
            {
                // += appends to the invocation list after the no-op. -= removes the last matching
                // occurrence, so a handler added twice needs two removals.
                _Handler += value;
            }

            remove
            {
                _Handler -= value;
            }
        }

        public void Dispose()
        {
        }

        public string Name
        {
            get
            {
                return _Name;
            }

            private set
            {
                _Name = value;
            }
        }

        public float Pitch
        {
            get
            {
                return _Pitch;
            }

            set
            {
                _Pitch = value;
            }
        }

        public ISceneNode SourceInstance
        {
            get
            {
                return _SourceInstance;
            }

            private set
            {
                _SourceInstance = value;
            }
        }

        public float VolumeMultiplier
        {
            get
            {
                return _VolumeMultiplier;
            }

            set
            {
                _VolumeMultiplier = value;
            }
        }

        /// <summary>
        /// The getter is private, so outside code can set the loop flag but never read it back.
        /// </summary>
        public bool Loop
        {
            private get
            {
                return _Loop;
            }

            set
            {
                _Loop = value;
            }
        }

        public void FadeOut(float _, bool _1 = true)
        {
        }

        public void Play(float _ = 0.0f)
        {
        }

        public void Stop()
        {
        }

        private static void NoOp(ISound _)
        {
        }
    }
}
