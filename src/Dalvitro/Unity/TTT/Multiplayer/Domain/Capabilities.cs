/*
 * Picks the arena, skin and player-name limits that fit the remote player's version and clamps
 * incoming values to them. The constructor maps the version string to one of three profiles, each
 * setting MaxArenaId, MaxSkinId and PlayerNamePattern. The static Limit helpers read these through
 * Instance, which uses the open session's capabilities or, with no session, a fresh
 * current-profile object.
 */
using System.Text.RegularExpressions;
using Dalvitro.Unity;
using Dalvitro.Unity.Services;
using Dalvitro.Unity.TTT.Models;
using Dalvitro.Unity.TTT.Models.Repositories;
using Dalvitro.Unity.TTT.Multiplayer.Interfaces;

namespace Dalvitro.Unity.TTT.Multiplayer.Domain
{
	public class Capabilities : ICapabilities
	{
		readonly IBatSkinRepo skinRepo;

		/// <summary>
		/// Only ids above MaxArenaId are replaced, and they fall back to BoysBrigade's index; any
		/// id at or below the limit passes through unchanged.
		/// </summary>
		public static int LimitArenaId(int arenaId)
		{
			return arenaId > Instance.MaxArenaId ? ArenaData.BoysBrigade.Index : arenaId;
		}

		/// <summary>
		/// With a 2.0 profile MaxSkinId is 27, so 27 stays 27 and 30 becomes skin 0.
		/// </summary>
		public static ushort LimitSkinId(ushort skinId)
		{
			return (ushort)(skinId > Instance.MaxSkinId ? 0 : skinId);
		}

		/// <summary>
		/// Under the 2.0 pattern "Ann_1" fails, because underscore is not in the class, and
		/// limitedName is returned; the current ".*" pattern accepts any name.
		/// </summary>
		public static string LimitPlayerName(string name, string limitedName)
		{
			return Regex.IsMatch(name, Instance.PlayerNamePattern) ? name : limitedName;
		}

		/// <summary>
		/// Builds a new object on every read while no session exists, and that object always takes
		/// the default branch because its version is null.
		/// </summary>
		public static ICapabilities Instance { get { return Session.Instance == null ? new Capabilities() : Session.Instance.Capabilities; } }

		public Capabilities(System.Version version = null)
		{
			skinRepo = SL.Get<IBatSkinRepo>();

			// A null version becomes "", which matches no case and so selects the current profile.
			var profileCode = version == null ? "" : version.ToString();

			switch(profileCode)
			{
				case "2.0.929.5":
				case "2.0.1016.3":
				case "2.0.1020.1":
				case "2.0.1031.1":
				case "2.0.1102.1":
					Create_2_0_1102_1();
					break;
				case "2.1.104.1":
				case "2.1.123.1":
				case "2.1.125.3":
					Create_2_1_0125_3();
					break;
				default:
					Create_Current();
					break;
			}
		}

		void Create_2_0_1102_1()
		{
			MaxArenaId = ArenaData.Bounce.Index;
			MaxSkinId = 27;
			PlayerNamePattern = "^[A-Za-z0-9\\-!?@* ]+$";
		} 

		/// <summary>
		/// Runs the 2.0 profile first only to inherit its stricter name pattern, then raises the
		/// arena and skin limits over it.
		/// </summary>
		void Create_2_1_0125_3()
		{
			Create_2_0_1102_1();
			MaxArenaId = ArenaData.NightClub.Index;
			// Allows every skin index in the repository, from 0 to Count - 1.
			MaxSkinId = (ushort)(skinRepo.Count - 1);
		}

		void Create_Current()
		{
			MaxArenaId = ArenaData.NightClub.Index;
			MaxSkinId = (ushort)(skinRepo.Count - 1);
			PlayerNamePattern = ".*";
		}

		public int MaxArenaId { get; private set; }

		public ushort MaxSkinId { get; private set; }

		public string PlayerNamePattern { get; private set; }
	}
}
