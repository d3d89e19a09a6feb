using Dalvitro.Unity.TTT.Scenes.MainMenu.Widgets;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// The sliding ticker under the name that the obfuscated files use; each member hands on to
    /// the same member of TickerUnity.
    /// </summary>
    public static class SLD
    {
        public static void CB()
        {
            TickerUnity.Clear();
        }

        public static void DB()
        {
            TickerUnity.Display();
        }

        public static void DB(string text)
        {
            TickerUnity.Display(text);
        }

        public static void FB()
        {
            TickerUnity.Dispose();
        }

        public static void GB()
        {
            TickerUnity.Hide();
        }

        public static void HB()
        {
            TickerUnity.Initialise();
        }

        public static void IB()
        {
            TickerUnity.LoadResources();
        }

        public static void JB()
        {
            TickerUnity.Pop();
        }

        public static void KB(string text, float? zorder = null)
        {
            TickerUnity.Push(text, zorder);
        }

        public static void LB(string text)
        {
            TickerUnity.SetText(text);
        }
    }
}
