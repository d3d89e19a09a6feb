/*
 * Edits a shared settings object for play against one opponent, then either confirms with adjusted
 * values or closes. HG and IG write only on a change and then notify YC, while JG writes without
 * notifying. LG converts TB, caps UB and passes the result to the confirm callback as a YX. KG
 * passes NG into an MC call chain, and NG runs HD before the close callback.
 */
using Dalvitro.Unity.TTT.Runtime;
using System;

namespace A
{
    public sealed class QZE : ZYB<RZE>
    {
        private readonly Action onClose;
        private readonly Action<YX> onConfirm;
        private readonly WZ settings;
        private readonly UW opponent;

        public QZE(WZ settingsSource, UW opponentPlayer, Action close, Action<YX> confirm)
            : base(true)
        {
            settings = settingsSource;
            opponent = opponentPlayer;
            onClose = close;
            onConfirm = confirm;
        }

        /// <summary>
        /// A new instance is built on every read from the current settings.
        /// </summary>
        public WY GG => new UME(settings.TB, settings.UB, settings.VB);

        public void HG(Byte? value)
        {
            Byte? current = settings.TB;

            // Both value and HasValue are compared, so null against 0 counts as a change.
            if (current.GetValueOrDefault() == value.GetValueOrDefault() && current.HasValue == value.HasValue)
                return;

            settings.TB = value;

            YC.CM();
        }

        public void IG(Byte value)
        {
            if (settings.UB == value)
                return;

            settings.UB = value;

            YC.DM(value);
        }

        public void JG(Byte value)
        {
            if (settings.VB == value)
                return;

            settings.VB = value;
        }

        public void KG()
        {
            ((LW) YC).ZI();
            MC.EB(YC.BJ).GB(NG).FB((Action) null);
        }

        public void LG()
        {
            ((LW) YC).ZI();

            Byte? current = settings.TB;
            // Null stays null; a present value goes through YBE.FB and is narrowed to a byte.
            Byte? value = current.HasValue ? (Byte?) (Byte) YBE.FB((Int32) current.Value) : null;
            Byte level = MG();

            // Writing both back before the callback keeps settings equal to the values sent in YX.
            settings.TB = value;
            settings.UB = level;

            onConfirm(new YX(value, level, settings.VB));
        }

        private Byte MG()
        {
            Byte level = settings.UB;
            Byte maxLevel = Math.Min(((UW) settings).LB, opponent.LB);

            return level <= maxLevel ? level : maxLevel;
        }

        private void NG()
        {
            HD();
            onClose();
        }
    }
}
