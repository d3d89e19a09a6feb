/*
 * One row of the career progress summary: a label, its value text and the value's position. The
 * summary's setters rewrite the label and value.
 */
namespace Dalvitro.Unity.TTT.UI.CareerProgress
{
    public class Lines
    {
        public Lines(string label, string value, float valuePosition)
        {
            Label = label;
            Value = value;
            ValuePosition = valuePosition;
        }

        public string Label { get; set; }
        
        public string Value { get; set; }
        
        public float ValuePosition { get; set; }
    }
}
