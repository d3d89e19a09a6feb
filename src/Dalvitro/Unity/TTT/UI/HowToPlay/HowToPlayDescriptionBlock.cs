/*
 * An immutable pair of a description string and the Y position it is placed at.
 */
namespace Dalvitro.Unity.TTT.UI.HowToPlay {
    public class HowToPlayDescriptionBlock {
        public string Text { get; private set; }
        public float Y { get; private set; }

        public HowToPlayDescriptionBlock(float y, string text) {
            Y = y;
            Text = text;
        }
    }
}
