#region

#endregion

namespace Dalvitro.Unity.TTT.UI.Networking
{
    /// <summary>
    /// Eight arenas with no explicit values, so each takes an int from 0 up in declaration order.
    /// Reordering or inserting members changes any stored numbers.
    /// </summary>
    public enum Arenas
    {
        ArtsCentre,
        Bounce,
        BoysBrigade,
        ChurchHall,
        DanceStudio,
        DgOne,
        Dttc,
        Garage
    }
}
