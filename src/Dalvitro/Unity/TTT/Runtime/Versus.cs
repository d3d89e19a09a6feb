/*
 * Holds eight fixed DVB entries, one per models.BB through models.IB. Their first factor falls
 * from 1.0 to 0.4 and their second value is 23 in every entry. BB returns this same array, so
 * every caller shares it.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class Versus : JDB
    {
        private readonly DVB[] _datas;

        public Versus(IEF models)
        {
            _datas = new[]
            {
                new DVB(1.0f, 23, models.BB.IB, null),
                new DVB(0.9f, 23, models.CB.IB, null),
                new DVB(0.9f, 23, models.DB.IB, null),
                new DVB(0.8f, 23, models.EB.IB, null),
                new DVB(0.8f, 23, models.FB.IB, null),
                new DVB(0.8f, 23, models.GB.IB, null),
                new DVB(0.6f, 23, models.HB.IB, null),
                new DVB(0.4f, 23, models.IB.IB, null)
            };
        }

        public DVB[] BB() =>
            _datas;
    }
}
