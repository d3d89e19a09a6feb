/*
 * Supplies the English interface text for a game's menus, lobby, results and multiplayer screens.
 * Each sealed class gathers the strings for one screen and exposes them as read-only GEF
 * properties that build a fresh GEF from a literal on every read, so two reads never share an
 * instance. Translations links them together: its constructor creates one MultiplayerTranslations
 * object and keeps it in Multiplayer, while each other screen property constructs a new
 * translations object per access. Many texts hold numbered slots such as {0}, and the caller must
 * provide values for them.
 */
namespace A
{
	/// <summary>
	/// Holds one announcement line whose single slot, {0}, is left for the caller to fill.
	/// </summary>
	public sealed class ForfeitSplashTranslations : AZE
	{
		public ForfeitSplashTranslations()
		{
		}
		
		public GEF AB
		{
			get { return new GEF("{0} forfeits!"); }
		}
	}
}
namespace A
{
	/// <summary>
	/// Pairs a fixed loss line (BB) with a winner line (AB) that carries one {0} slot, so the
	/// caller picks whichever fits the local player's result.
	/// </summary>
	public sealed class MultiplayerMatchResultsSplashTranslations : DZE
	{
		public MultiplayerMatchResultsSplashTranslations()
		{
		}
		
		public GEF BB
		{
			get { return new GEF("You lose!"); }
		}
		
		public GEF AB
		{
			get { return new GEF("{0} wins!"); }
		}
	}
}
namespace A
{
	/// <summary>
	/// The member letters do not follow series length: AB is best of one, BB best of three and CB
	/// best of five, so code that maps a length to a label must use these exact members.
	/// </summary>
	public sealed class GameResultsTranslations : KCF
	{
		public GameResultsTranslations()
		{
		}
		
		public GEF CB
		{
			get { return new GEF("(best of five)"); }
		}
		
		public GEF AB
		{
			get { return new GEF("(best of one)"); }
		}
		
		public GEF BB
		{
			get { return new GEF("(best of three)"); }
		}
		
		public GEF DB
		{
			// Holds two slots, {0} and {1}, so it needs two values in that order, for example 3
			// and 1 to read "3 - 1".
			get { return new GEF("{0} - {1}"); }
		}
		
		public GEF EB
		{
			// The single slot takes the game label, for example 2 giving "game 2!".
			get { return new GEF("game {0}!"); }
		}
	}
}
namespace A
{
	/// <summary>
	/// AB is a fixed line with no slot, while BB needs one value in {0}.
	/// </summary>
	public sealed class DisqualificationSplashTranslations : WRE
	{
		public DisqualificationSplashTranslations()
		{
		}
		
		public GEF AB
		{
			get { return new GEF("You're outta here!"); }
		}
		
		public GEF BB
		{
			get { return new GEF("{0} disqualified!"); }
		}
	}
}
namespace A
{
	/// <summary>
	/// Several messages are followed by their short heading, such as EB then FB for a failed
	/// connection, or HC then IC for a timeout.
	/// </summary>
	public sealed class LobbyTranslations : BZE
	{
		public LobbyTranslations()
		{
		}
		
		public GEF AB
		{
			get { return new GEF("Would you like to play {0}?"); }
		}
		
		public GEF BB
		{
			get { return new GEF("Accept invitation?"); }
		}
		
		public GEF CB
		{
			get { return new GEF("We're just plugging you in."); }
		}
		
		public GEF DB
		{
			get { return new GEF("Connecting you now..."); }
		}
		
		public GEF EB
		{
			get { return new GEF("We couldn't connect you right now. Check those plugs and try again!"); }
		}
		
		public GEF FB
		{
			get { return new GEF("Connection fail!"); }
		}
		
		public GEF GB
		{
			get { return new GEF("Looking for an opponent on your local network."); }
		}
		
		public GEF HB
		{
			get { return new GEF("Your opponent is not talking sense. Sorry."); }
		}
		
		public GEF IB
		{
			get { return new GEF("Handshaking fail"); }
		}
		
		public GEF JB
		{
			// The {{GameService}} token uses doubled braces, unlike the numbered slots, so
			// composite formatting would not read it as an argument index.
			get { return new GEF("Something went wrong with {{GameService}}. Try again soon."); }
		}
		
		public GEF KB
		{
			// The heading repeats the same doubled-brace token as JB, so both must be handled the
			// same way wherever the token is replaced.
			get { return new GEF("{{GameService}} fail!"); }
		}
		
		public GEF LB
		{
			get { return new GEF("The invitation is no longer available. Sorry."); }
		}
		
		public GEF MB
		{
			get { return new GEF("Invitation expired"); }
		}
		
		public GEF NB
		{
			get { return new GEF("Check your Internet connection and then try again."); }
		}
		
		public GEF OB
		{
			get { return new GEF("Network fail!"); }
		}
		
		public GEF PB
		{
			get { return new GEF("Check that you're connected to the Internet and you're not on Airplane Mode."); }
		}
		
		public GEF QB
		{
			get { return new GEF("No network found"); }
		}
		
		public GEF RB
		{
			get { return new GEF("Check that you're on the local WiFi and not on Airplane Mode."); }
		}
		
		/// <summary>
		/// Returns the same words as QB but is a separate member: QB goes with the Internet message
		/// in PB and SB with the local WiFi message in RB.
		/// </summary>
		public GEF SB
		{
			get { return new GEF("No network found"); }
		}
		
		public GEF TB
		{
			// The embedded \n forces a line break inside the text, and {0} is a single slot the
			// caller fills.
			get { return new GEF("You need to be on the latest version of\nTable Tennis Touch like {0}!"); }
		}
		
		public GEF UB
		{
			get { return new GEF("update for free"); }
		}
		
		public GEF VB
		{
			get { return new GEF("Update needed"); }
		}
		
		public GEF WB
		{
			// Carries an embedded \n and one {0} slot, like TB.
			get { return new GEF("{0} needs to udpate to your\nversion of Table Tennis Touch."); }
		}
		
		public GEF XB
		{
			get { return new GEF("Your friend is too old"); }
		}
		
		public GEF YB
		{
			get { return new GEF("You're connected! Let's play!"); }
		}
		
		public GEF ZB
		{
			get { return new GEF("Awkward."); }
		}
		
		public GEF AC
		{
			// Takes one value in {0}; ZB is a separate fixed line.
			get { return new GEF("{0} said 'no'"); }
		}
		
		public GEF BC
		{
			get { return new GEF("Waiting for {0} to accept."); }
		}
		
		public GEF CC
		{
			get { return new GEF("Invitation sent"); }
		}
		
		public GEF DC
		{
			get { return new GEF("Accepting..."); }
		}
		
		public GEF EC
		{
			get { return new GEF("Searching..."); }
		}
		
		public GEF FC
		{
			get { return new GEF("Connecting..."); }
		}
		
		public GEF GC
		{
			get { return new GEF("Waiting..."); }
		}
		
		public GEF HC
		{
			get { return new GEF("Your opponent didn't reply in time. Sorry."); }
		}
		
		public GEF IC
		{
			get { return new GEF("Connection timed out"); }
		}
		
		public GEF JC
		{
			// Paired with the KC heading and needs one value in {0}.
			get { return new GEF("{0} isn't responding."); }
		}
		
		public GEF KC
		{
			get { return new GEF("No response"); }
		}
	}
}
namespace A
{
	/// <summary>
	/// AB and CB both contain the doubled-brace token, and BB is a plain button label.
	/// </summary>
	public sealed class LostConnectionGameCenterTranslations : YRE
	{
		public LostConnectionGameCenterTranslations()
		{
		}
		
		public GEF AB
		{
			get { return new GEF("{{GameService}} has ended your connection. Bummer."); }
		}
		
		public GEF BB
		{
			get { return new GEF("continue"); }
		}
		
		public GEF CB
		{
			get { return new GEF("{{GameService}}"); }
		}
	}
}
namespace A
{
	/// <summary>
	/// Two fixed labels with no slots.
	/// </summary>
	public sealed class MatchMakingCardTranslations : ZRE
	{
		public MatchMakingCardTranslations()
		{
		}
		
		public GEF BB
		{
			get { return new GEF("Searching..."); }
		}
		
		public GEF AB
		{
			get { return new GEF("Select to invite:"); }
		}
	}
}
namespace A
{
	/// <summary>
	/// FB and GB each need one value in {0}, while the other entries are fixed text.
	/// </summary>
	public sealed class MiniGameSelectTranslations : LCF
	{
		public MiniGameSelectTranslations()
		{
		}
		
		public GEF AB
		{
			get { return new GEF("minis"); }
		}
		
		public GEF BB
		{
			get { return new GEF("Coming Soon"); }
		}
		
		public GEF CB
		{
			get { return new GEF("More exciting mini games on their way!"); }
		}
		
		public GEF DB
		{
			get { return new GEF("Glass Table"); }
		}
		
		public GEF EB
		{
			get { return new GEF("It's a race to the targets and the high score. Chain your hits for multipliers!"); }
		}
		
		public GEF FB
		{
			get { return new GEF("{0}, choose a mini game, then press 'play' to start."); }
		}
		
		public GEF GB
		{
			get { return new GEF("Waiting for {0} to press play"); }
		}
	}
}
namespace A
{
	/// <summary>
	/// CB is built with the four-argument GEF constructor; the extra values are passed through
	/// unchanged, and GEF decides what they mean.
	/// </summary>
	public sealed class ForfeitConfirmTranslations : DEF
	{
		public ForfeitConfirmTranslations()
		{
		}
		
		public GEF AB
		{
			get { return new GEF("If you quit now, you won't get your Good Sport Prestige bonus."); }
		}
		
		public GEF CB
		{
			// Passes null and two integers after the text, the same pattern DisconnectConfirm uses
			// for its yes button but with a different last number.
			get { return new GEF("yes", null, 600, 356); }
		}
		
		public GEF BB
		{
			get { return new GEF("no"); }
		}
		
		public GEF DB
		{
			get { return new GEF("Forfeit?"); }
		}
	}
}
namespace A
{
	/// <summary>
	/// Same shape as ForfeitConfirm, but here the four-argument form sits on BB, not CB, so the yes
	/// button's member letter differs between the two confirm screens.
	/// </summary>
	public sealed class DisconnectConfirmTranslations : EEF
	{
		public DisconnectConfirmTranslations()
		{
		}
		
		public GEF AB
		{
			get { return new GEF("Sure you want to disconnect and return to the Home screen?"); }
		}
		
		public GEF BB
		{
			// Uses the four-argument GEF form like ForfeitConfirm's CB, with 375 rather than 356
			// as the last value.
			get { return new GEF("yes", null, 600, 375); }
		}
		
		public GEF CB
		{
			get { return new GEF("no"); }
		}
		
		public GEF DB
		{
			get { return new GEF("Disconnect?"); }
		}
	}
}
namespace A
{
	/// <summary>
	/// Six fixed labels with no slots; EB keeps its '|' character as part of the literal.
	/// </summary>
	public sealed class LessonsTranslations : MCF
	{
		public LessonsTranslations()
		{
		}
		
		public GEF EB
		{
			get { return new GEF("advanced|serve"); }
		}
		
		public GEF FB
		{
			get { return new GEF("continue"); }
		}
		
		public GEF BB
		{
			get { return new GEF("returns"); }
		}
		
		public GEF DB
		{
			get { return new GEF("serve"); }
		}
		
		public GEF CB
		{
			get { return new GEF("spin"); }
		}
		
		public GEF AB
		{
			get { return new GEF("lessons"); }
		}
	}
}
namespace A
{
	/// <summary>
	/// AB holds a \n\n pair, which gives a blank line between its two sentences.
	/// </summary>
	public sealed class LostConnectionTranslations : FEF
	{
		public LostConnectionTranslations()
		{
		}
		
		public GEF AB
		{
			get { return new GEF("The link between you and your opponent is too weak for fast games.\n\nYour opponent might have a bad Internet connection or be really far away. Please try again."); }
		}
		
		public GEF BB
		{
			get { return new GEF("continue"); }
		}
		
		public GEF CB
		{
			get { return new GEF("Weak connection"); }
		}
	}
}
namespace A
{
	/// <summary>
	/// CB has the same text as MiniGameSelect AB, but each is its own member, so editing one does
	/// not change the other.
	/// </summary>
	public sealed class EventTypeSelectTranslations : NCF
	{
		public EventTypeSelectTranslations()
		{
		}
		
		public GEF AB
		{
			get { return new GEF("Waiting for {0} to select the game type"); }
		}
		
		public GEF BB
		{
			get { return new GEF("{0}, you're the host! Now choose your game type..."); }
		}
		
		public GEF CB
		{
			get { return new GEF("minis"); }
		}
		
		public GEF DB
		{
			get { return new GEF("vs"); }
		}
	}
}
namespace A
{
	/// <summary>
	/// AB and FB each contain \n, so they show on two lines.
	/// </summary>
	public sealed class MatchResultsTranslations : EZE
	{
		public MatchResultsTranslations()
		{
		}
		
		public GEF AB
		{
			get { return new GEF("match\nabandoned"); }
		}
		
		public GEF BB
		{
			get { return new GEF("DQ"); }
		}
		
		public GEF CB
		{
			get { return new GEF("forfeit"); }
		}
		
		public GEF DB
		{
			get { return new GEF("Good Sport"); }
		}
		
		public GEF EB
		{
			get { return new GEF("Level Bonus"); }
		}
		
		public GEF FB
		{
			get { return new GEF("lucky\ndip"); }
		}
		
		public GEF GB
		{
			get { return new GEF("new!"); }
		}
		
		public GEF HB
		{
			get { return new GEF("quit"); }
		}
		
		public GEF IB
		{
			get { return new GEF("rematch"); }
		}
		
		public GEF JB
		{
			get { return new GEF("match results"); }
		}
		
		public GEF KB
		{
			get { return new GEF("total"); }
		}
		
		public GEF LB
		{
			get { return new GEF("Winner"); }
		}
		
		public GEF MB
		{
			get { return new GEF("wins by default"); }
		}
	}
}
namespace A
{
	/// <summary>
	/// CB uses the doubled-brace token, and AB and BB are the two option labels.
	/// </summary>
	public sealed class ModeSelectTranslations : CZE
	{
		public ModeSelectTranslations()
		{
		}
		
		public GEF CB
		{
			get { return new GEF("Choose to play on your local WiFi or online with {{GameService}}."); }
		}
		
		public GEF AB
		{
			get { return new GEF("local"); }
		}
		
		public GEF BB
		{
			get { return new GEF("online"); }
		}
	}
}
namespace A
{
	/// <summary>
	/// CB needs one value in {0}, while AB and BB are fixed.
	/// </summary>
	public sealed class OpponentQuitTranslations : HEF
	{
		public OpponentQuitTranslations()
		{
		}
		
		public GEF AB
		{
			get { return new GEF("Your friend left. Was it something you said?"); }
		}
		
		public GEF BB
		{
			get { return new GEF("continue"); }
		}
		
		public GEF CB
		{
			get { return new GEF("{0} quit!"); }
		}
	}
}
namespace A
{
	/// <summary>
	/// Seven fixed labels with no slots.
	/// </summary>
	public sealed class PlayerCardsTranslations : OCF
	{
		public PlayerCardsTranslations()
		{
		}
		
		public GEF AB
		{
			get { return new GEF("King Pong"); }
		}
		
		public GEF BB
		{
			get { return new GEF("Club"); }
		}
		
		public GEF CB
		{
			get { return new GEF("International"); }
		}
		
		public GEF DB
		{
			get { return new GEF("Level:"); }
		}
		
		public GEF EB
		{
			get { return new GEF("National"); }
		}
		
		public GEF FB
		{
			get { return new GEF("Rating:"); }
		}
		
		public GEF GB
		{
			get { return new GEF("World Champ"); }
		}
	}
}
namespace A
{
	/// <summary>
	/// The four members each build a GEF from a fixed literal.
	/// </summary>
	public sealed class PrestigeExplainedTranslations : PCF
	{
		public PrestigeExplainedTranslations()
		{
		}
		
		public GEF AB
		{
			get { return new GEF("Win Prestige in Multiplayer. Earn enough P and you'll trigger a bat skin Lucky Dip!"); }
		}
		
		public GEF CB
		{
			get { return new GEF("Next Lucky Dip in:"); }
		}
		
		public GEF BB
		{
			get { return new GEF(""); }
		}
		
		public GEF DB
		{
			get { return new GEF("Multiplayer Prestige"); }
		}
	}
}
namespace A
{
	public sealed class ProfileTranslations : FZE
	{
		public ProfileTranslations()
		{
		}
		
		public GEF AB
		{
			get { return new GEF("skins"); }
		}
	}
}
namespace A
{
	/// <summary>
	/// BB passes null, 58 and null after the text; the other three use the one-argument form.
	/// </summary>
	public sealed class ReputationExplainedTranslations : QCF
	{
		public ReputationExplainedTranslations()
		{
		}
		
		public GEF AB
		{
			get { return new GEF("Reputation tracks your progress in Career. Earning R is the only way to progress through the ranks to unlock events, bats and opponents."); }
		}
		
		public GEF BB
		{
			get { return new GEF("You've unlocked every event!", null, 58, null); }
		}
		
		public GEF CB
		{
			get { return new GEF("Your next Career event unlocks in:"); }
		}
		
		public GEF DB
		{
			get { return new GEF("Career Reputation"); }
		}
	}
}
namespace A
{
	/// <summary>
	/// HB's slot is followed directly by the letter P, so a value of 500 reads "Only 500P
	/// required...".
	/// </summary>
	public sealed class BatSkinSelectorTranslations : RCF
	{
		public BatSkinSelectorTranslations()
		{
		}
		
		public GEF AB
		{
			get { return new GEF("buy now"); }
		}
		
		public GEF BB
		{
			get { return new GEF("continue"); }
		}
		
		public GEF CB
		{
			get { return new GEF("locked"); }
		}
		
		public GEF DB
		{
			get { return new GEF("sold"); }
		}
		
		public GEF EB
		{
			get { return new GEF("Earn P in multiplayer for chances to win.\nOr buy now!"); }
		}
		
		public GEF FB
		{
			get { return new GEF("Skin Locked"); }
		}
		
		public GEF GB
		{
			// Contains \n and one {0} slot.
			get { return new GEF("Classy choice {0}.\nThis skin is now part of your collection. Enjoy!"); }
		}
		
		public GEF HB
		{
			get { return new GEF("Only {0}P required to win a skin in the Lucky Dip!"); }
		}
		
		public GEF IB
		{
			get { return new GEF("Earn Prestige in multiplayer to win more skins!"); }
		}
		
		public GEF JB
		{
			get { return new GEF("skins"); }
		}
		
		public GEF KB
		{
			get { return new GEF("won"); }
		}
	}
}
namespace A
{
	/// <summary>
	/// BB is the International message and AB the National one, so the letter order is the reverse
	/// of the text order in the class.
	/// </summary>
	public sealed class SlowDownTranslations : GZE
	{
		public SlowDownTranslations()
		{
		}
		
		public GEF BB
		{
			get { return new GEF("You need more Reputation to get your International card. Keep going!"); }
		}
		
		public GEF AB
		{
			get { return new GEF("You need more Reputation to get your National card. Keep going!"); }
		}
		
		public GEF CB
		{
			get { return new GEF("Slow Down!"); }
		}
	}
}
namespace A
{
	/// <summary>
	/// A single fixed line with no slot.
	/// </summary>
	public sealed class TimeOutTranslations : ASE
	{
		public TimeOutTranslations()
		{
		}
		
		public GEF AB
		{
			get { return new GEF("Time out called! Press 'ready' to resume."); }
		}
	}
}
namespace Dalvitro.Unity.TTT.UI.en
{
	public partial class Translations : A.BEF
	{
		/// <summary>
		/// Builds the multiplayer group once here; Multiplayer has a private setter, so only this
		/// class can replace the reference.
		/// </summary>
		public Translations()
		{ Multiplayer = new MultiplayerTranslations(); }
		
		/// <summary>
		/// A private nested class, reachable only through the Multiplayer property, which exposes
		/// it as A.CEF.
		/// </summary>
		private sealed class MultiplayerTranslations : A.CEF
		{
			public MultiplayerTranslations()
			{
			}
			
			/// <summary>
			/// The outer Translations class also has a BatSkinSelector; each of the two creates its
			/// own new BatSkinSelectorTranslations.
			/// </summary>
			public A.RCF BatSkinSelector
			{
				get { return new A.BatSkinSelectorTranslations(); }
			}
			
			public A.EEF DisconnectConfirm
			{
				get { return new A.DisconnectConfirmTranslations(); }
			}
			
			public A.WRE DisqualificationSplash
			{
				get { return new A.DisqualificationSplashTranslations(); }
			}
			
			public A.NCF EventTypeSelect
			{
				get { return new A.EventTypeSelectTranslations(); }
			}
			
			public A.DEF ForfeitConfirm
			{
				get { return new A.ForfeitConfirmTranslations(); }
			}
			
			public A.AZE ForfeitSplash
			{
				get { return new A.ForfeitSplashTranslations(); }
			}
			
			public A.KCF GameResults
			{
				get { return new A.GameResultsTranslations(); }
			}
			
			public A.BZE Lobby
			{
				get { return new A.LobbyTranslations(); }
			}
			
			public A.FEF LostConnection
			{
				get { return new A.LostConnectionTranslations(); }
			}
			
			public A.YRE LostConnectionGameCenter
			{
				get { return new A.LostConnectionGameCenterTranslations(); }
			}
			
			public A.ZRE MatchMakingCard
			{
				get { return new A.MatchMakingCardTranslations(); }
			}
			
			public A.EZE MatchResults
			{
				get { return new A.MatchResultsTranslations(); }
			}
			
			public A.LCF MiniGameSelect
			{
				get { return new A.MiniGameSelectTranslations(); }
			}
			
			public A.CZE ModeSelect
			{
				get { return new A.ModeSelectTranslations(); }
			}
			
			public A.DZE MultiplayerMatchResultsSplash
			{
				get { return new A.MultiplayerMatchResultsSplashTranslations(); }
			}
			
			public A.HEF OpponentQuit
			{
				get { return new A.OpponentQuitTranslations(); }
			}
			
			public A.ASE TimeOut
			{
				get { return new A.TimeOutTranslations(); }
			}
			
			/// <summary>
			/// Returns a new VersusConfigTranslations, whose HB method picks a name by index.
			/// </summary>
			public A.IZE VersusConfig
			{
				get { return new A.VersusConfigTranslations(); }
			}
		}
		
		/// <summary>
		/// Unlike the other screen properties, this one returns the same object on every read until
		/// it is reassigned.
		/// </summary>
		public A.CEF Multiplayer
		{ get; private set; }
		
		public A.RCF BatSkinSelector
		{
			get { return new A.BatSkinSelectorTranslations(); }
		}
		
		public A.OCF PlayerCards
		{
			get { return new A.PlayerCardsTranslations(); }
		}
		
		/// <summary>
		/// Always reports "en" for this set of texts.
		/// </summary>
		public string Lang
		{ get { return "en"; } }
		
		public A.FZE Profile
		{
			get { return new A.ProfileTranslations(); }
		}
		
		public A.MCF Lessons
		{
			get { return new A.LessonsTranslations(); }
		}
		
		public A.QCF ReputationExplained
		{
			get { return new A.ReputationExplainedTranslations(); }
		}
		
		public A.PCF PrestigeExplained
		{
			get { return new A.PrestigeExplainedTranslations(); }
		}
		
		public A.HZE UnlockNewPlayerCard
		{
			get { return new A.UnlockNewPlayerCardTranslations(); }
		}
		
		public A.GZE SlowDown
		{
			get { return new A.SlowDownTranslations(); }
		}
		
		public A.SCF TrophiesWon
		{
			get { return new A.TrophiesWonTranslations(); }
		}
	}
}
namespace A
{
	/// <summary>
	/// AB has a {0} slot for a count and BB is the singular wording, so the caller chooses between
	/// them by the number won.
	/// </summary>
	public sealed class TrophiesWonTranslations : SCF
	{
		public TrophiesWonTranslations()
		{
		}
		
		public GEF AB
		{
			get { return new GEF("You won {0} achievements!"); }
		}
		
		public GEF BB
		{
			get { return new GEF("You won an achievement!"); }
		}
	}
}
namespace A
{
	/// <summary>
	/// A single fixed label.
	/// </summary>
	public sealed class UnlockNewPlayerCardTranslations : HZE
	{
		public UnlockNewPlayerCardTranslations()
		{
		}
		
		public GEF AB
		{
			get { return new GEF("continue"); }
		}
	}
}
namespace A
{
	/// <summary>
	/// Most members are fixed labels or single-slot lines, and HB is the only member that takes an
	/// argument.
	/// </summary>
	public sealed class VersusConfigTranslations : IZE
	{
		public VersusConfigTranslations()
		{
		}
		
		public GEF AB
		{
			get { return new GEF("control:"); }
		}
		
		public GEF BB
		{
			get { return new GEF("speed:"); }
		}
		
		public GEF CB
		{
			get { return new GEF("Best of"); }
		}
		
		public GEF DB
		{
			get { return new GEF("minis"); }
		}
		
		public GEF EB
		{
			get { return new GEF("{0} is configuring the match"); }
		}
		
		public GEF FB
		{
			get { return new GEF("{0}, configure the match then press 'play' to start."); }
		}
		
		/// <summary>
		/// Maps an index to a name: HB(0) gives "Garage", HB(3) gives "Church Hall" and HB(8) gives
		/// "Nightclub". A call with no argument passes null, which matches no case.
		/// </summary>
		public GEF HB(int? i = null)
		{
			switch (i)
			{
			case 8:
			return new GEF("Nightclub");
			case 7:
			return new GEF("Bounce");
			case 6:
			return new GEF("Table Tennis Club");
			case 5:
			return new GEF("Sports Complex");
			case 4:
			return new GEF("Dance Studio");
			case 3:
			return new GEF("Church Hall");
			case 2:
			return new GEF("Village Hall");
			case 1:
			return new GEF("Arts Centre");
			case 0:
			return new GEF("Garage");
			}
			
			// Any value without a case, such as null, -1 or 9, falls through to "Random".
			return new GEF("Random");
		}
		
		public GEF GB
		{
			get { return new GEF("VS"); }
		}
	}
}
