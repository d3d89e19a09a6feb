/*
 * Local player view that reads and writes straight through to Settings. Name, flag, skin and
 * prestige live in Settings.Profile, while bat, career level, player card and reputation are
 * read-only values from Settings.Career. Nothing is cached, so every read reflects the current
 * settings and every write changes them at once.
 */
using Dalvitro.Unity.TTT.Data;
using Dalvitro.Unity.TTT.Extensions;

namespace Dalvitro.Unity.TTT.Models.Domain
{
    public class Player1 : IPlayer
    {
		public byte BestBatId 
		{ 
			get { return Settings.Career.Bats.BestUnlockedBat; } 
		}

		public CareerLevel CareerLevel 
		{ 
			get { return Settings.Career.CurrentLevel; } 
		}

		public ushort FlagCode
		{
			get { return Settings.Profile.Flag; }
			set { Settings.Profile.Flag = value; }
		}
	
		public string Name
		{ 
			get { return Settings.Profile.Name; }
			set { Settings.Profile.Name = value; }
		}

		public PlayerCards PlayerCard
		{
			get { return Settings.Career.PlayerCard; }
		}

		public uint Prestige
		{ 
			get { return Settings.Profile.Prestige; }
			set { Settings.Profile.Prestige = value; }
		}

		public uint Reputation
		{ 
			get { return (uint)Settings.Career.Reputation; }
		}

		public ushort SkinId
		{ 
			get { return Settings.Profile.Skin; }
			set { Settings.Profile.Skin = value; }
		}
    }
}
