/*
 * One line of text with the height of the box it is drawn in; CCC makes one text element per
 * entry, and both values are fixed at construction.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class ECC
    {
        public ECC(float height, string text)
        {
            DB = height;
            CB = text;
        }

        public string CB
        {
            get => _text;
            private set => _text = value;
        }

        public float DB
        {
            get => _height;
            private set => _height = value;
        }

        private string _text;

        private float _height;
    }
}
