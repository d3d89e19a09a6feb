/*
 * Represents the local human player, built from the saved profile's name and flag. The one name
 * fills full, long and first name, and sex is always male.
 */
using static Dalvitro.Unity.TTT.Data.Settings;
using Dalvitro.Unity.TTT.Models;
using Dalvitro.Unity.TTT.Scenes.Match.Models;

namespace Dalvitro.Unity.TTT.Scenes.Match.Models
{
    public class HumanPlayer : Player
    {
        public static HumanPlayer FromSettings()
        {
            return new HumanPlayer(Profile.Name, Profile.Flag);
        }

        public HumanPlayer(string name, ushort flagCode) : base(name, name, name, flagCode, Sex.Male)
        { }
    }
}
