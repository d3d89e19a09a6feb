/*
 * Shows a pulsing "update now" label when PlayerData.Current reports that an update is required,
 * and opens the store page when the label is touched. The label and its pulse are made on first
 * show and reused. Show tweens the label in depth from -100 to 5 pixels and starts the pulse when
 * that ends; Hide tweens it back to -100 and stops the pulse.
 */
using System;
using Lanrimex.Core;
using Lanrimex.Unity.Core;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class UpdateRequiredDialog : IDisposable
    {
        private TextMeshLabel m_Label;
        private LabelPulse m_Pulse;

        public UpdateRequiredDialog()
        {
        }

        private static TextMeshLabel CreateLabel(Action touchEnded)
        {
            const string kName = "UpdateLabel";
            const string kText = "update now";

            TextMeshLabel label = TextMeshLabel.Create(kName, kText, ResourceManager.Text.Fonts.Update, (Coordinate)new PixelPoint(7.0f, -100.0f), null, 1.0f, 1.0f, default(WidgetAnchor));
            label.Material.shader = ResourceManager.Shaders.Glow;
            WidgetActions.OnTouchEnded(label, touchEnded);

            return label;
        }

        public bool IsUpdateRequired
        {
            get
            {
                return PlayerData.Current.IsUpdateRequired;
            }
        }

        public void ShowIfRequired()
        {
            if (!IsUpdateRequired)
            {
                return;
            }

            Show();
        }

        public void Dispose()
        {
            UnityEngineExtension.Destroy(m_Label);
            UnityEngineExtension.Destroy(m_Pulse);
        }

        /// <summary>
        /// Does nothing if the label was never created. Stopping running tweens first keeps a show
        /// tween from competing with the hide tween.
        /// </summary>
        public void Hide()
        {
            if (SceneElement.AreEqual(m_Label, null))
            {
                return;
            }

            TweenUtility.Stop(m_Label, true);
            WidgetActions.MoveZ(m_Label, null, iTween.EaseType.linear, null, null, 0.4f, null, -(float)(Pixels)100.0f, null, iTween.LoopType.none, null, null);

            if (m_Pulse != null)
            {
                m_Pulse.Stop();
            }
        }

        private void Show()
        {
            if (SceneElement.AreEqual(m_Label, null))
            {
                m_Label = CreateLabel(OnLabelTouched);
                m_Pulse = new LabelPulse(m_Label.Material);
            }

            // The depth is reset to -100 before tweening, so each show starts from the same place
            // even after a partial hide.
            TweenUtility.Stop(m_Label, true);
            m_Label.LocalZ = -(float)(Pixels)100.0f;
            WidgetActions.MoveZ(m_Label, null, iTween.EaseType.easeOutQuad, null, null, 0.7f, null, (float)(Pixels)5.0f, null, iTween.LoopType.none, OnShown, null);
        }

        private void OnLabelTouched()
        {
            Config.Data<StoreLauncher>().OpenStorePage();
        }

        /// <summary>
        /// The pulse starts only once the slide-in tween has finished.
        /// </summary>
        private void OnShown()
        {
            m_Pulse.Start();
        }
    }
}
