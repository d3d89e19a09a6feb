/*
 * Provides fade handles behind the HLD interface: each can fade its target out with CB and be
 * disposed. ILD wraps a VL and forwards to its TM and WM. JLD wraps a YL sprite, tweens it with
 * ZJ.EB and, on dispose, releases the sprite along with its material and texture. AB returns
 * whatever BB builds from the timing and callback arguments.
 */
namespace Dalvitro.Unity.TTT.Runtime {
    using UnityEngine;

    public static partial class KLD {
        public static HLD AB(
            System.Single delay = 0f,
            System.Single speed = 0.4f,
            System.Single from = 0.6f,
            VL parent = null,
            System.Single nearClipOffset = 0f,
            System.Action onTweenWillStart = null,
            System.Action onTweenComplete = null)
        {
            return BB(delay, speed, from, nearClipOffset, onTweenWillStart, onTweenComplete);
        }

        public interface HLD : System.IDisposable {
            void CB(System.Single delay = 0f, System.Single speed = 0.4f);
        }

        public sealed class ILD : KLD.HLD, System.IDisposable {
            private readonly VL target;

            public ILD(VL parent)
            {
                target = parent;
            }

            public void Dispose()
            {
                target.WM();
            }

            public void CB(System.Single delay = 0f, System.Single speed = 0.4f)
            {
                // Passes 1 as TM's third argument, alongside the caller's delay and speed.
                target.TM(delay, speed, 1f);
            }
        }

        public sealed class JLD : KLD.HLD, System.IDisposable {
            private YL sprite;

            public JLD(YL sprite)
            {
                this.sprite = sprite;
            }

            public void Dispose()
            {
                #region If not exists or aready disposed, ignore
                // Dispose nulls the sprite, so a second call, or the completion callback from CB,
                // returns here without freeing anything twice.
                if (SD.NQ(this.sprite, null) || !this.sprite.RL) {
                    return;
                }
                #endregion
                ZJ.XB(this.sprite, true);
                // Releases the texture before the material that holds it, then the sprite itself.
                GD.BB(this.sprite.SQ.mainTexture);
                GD.BB(this.sprite.SQ);
                UJ.AB(this.sprite);
                this.sprite = null;
            }

            public void DB(System.Single target, System.Single delay = 0f, System.Single speed = 0.4f)
            {
                #region If not exists or aready disposed, ignore
                if (SD.NQ(this.sprite, null) || !this.sprite.RL) {
                    return;
                }
                #endregion
                // Tweens toward target after delay, with speed as the duration argument and no
                // completion callback.
                ZJ.EB(this.sprite, target, delay, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, speed, null, null);
            }

            public void CB(System.Single delay = 0f, System.Single speed = 0.4f)
            {
                #region If not exists or aready disposed, ignore
                if (SD.NQ(this.sprite, null) || !this.sprite.RL) {
                    return;
                }
                #endregion
                // Tweens to 0 and passes Dispose as the completion callback, so the sprite is
                // freed once the fade ends.
                ZJ.EB(this.sprite, 0f, delay, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, speed, null, this.Dispose);
            }
        }
    }
}
