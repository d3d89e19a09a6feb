/*
 * Supplies English text for the game's screens. Each sealed class below derives from one base type
 * and exposes read-only properties whose getters build a new PKF around a literal string on every
 * read. The classes hold no fields, so instances can be created in any order and their properties
 * read any number of times without side effects. Several texts carry numbered placeholders such as
 * {0} that a caller has to supply values for, and some embed newline escapes for multi-line
 * layout. One getter passes three extra nullable integers to a longer PKF constructor, while every
 * other getter passes only the text.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
	/// <summary>
	/// Texts for choosing between local and online play: a prompt and two short button labels.
	/// </summary>
	public sealed class MNF : JFF
	{
		/// <summary>
		/// The constructor is empty because the class has no fields; all content comes from the
		/// getters.
		/// </summary>
		public MNF ()
		{
		}

		public PKF CB {
			// Uses a named token in doubled braces rather than a numbered placeholder like the {0}
			// entries elsewhere in this file.
			get { return new PKF ("Choose to play on your local WiFi or online with {{GameService}}."); }
		}

		public PKF AB {
			get { return new PKF ("local"); }
		}

		public PKF BB {
			get { return new PKF ("online"); }
		}
	}

	public sealed class NNF : QKF
	{
		public NNF ()
		{
		}

		/// <summary>
		/// Texts shown when the other player leaves: a message, a button label and a
		/// one-placeholder notice.
		/// </summary>
		public PKF AB {
			get { return new PKF ("Your friend left. Was it something you said?"); }
		}

		public PKF BB {
			get { return new PKF ("continue"); }
		}

		public PKF CB {
			// Needs one value for {0}, which leads the sentence, so a supplied "Sam" would read
			// "Sam quit!".
			get { return new PKF ("{0} quit!"); }
		}
	}

	public sealed class ONF : ZRE
	{
		public ONF ()
		{
		}

		public PKF AB {
			get { return new PKF ("restore"); }
		}
	}

	public sealed class PNF : ASE
	{
		public PNF ()
		{
		}

		/// <summary>
		/// BB is declared before AB here, but members are looked up by name, so reordering the
		/// declarations changes nothing.
		/// </summary>
		public PKF BB {
			get { return new PKF ("drop by, say hi!"); }
		}

		public PKF AB {
			get { return new PKF ("credits"); }
		}

		public PKF CB {
			get { return new PKF ("Version {0}"); }
		}

		public PKF DB {
			// The newline escape splits this into two lines, and {0} sits at the end of the first
			// line.
			get { return new PKF ("Lanrimex Limited {0}\nAll rights reserved"); }
		}
	}

	/// <summary>
	/// Rank names, plus the "Level:" and "Rating:" captions that sit beside them.
	/// </summary>
	public sealed class QNF : SIF
	{
		public QNF ()
		{
		}

		public PKF AB {
			get { return new PKF ("King Pong"); }
		}

		public PKF BB {
			get { return new PKF ("Club"); }
		}

		public PKF CB {
			get { return new PKF ("International"); }
		}

		public PKF DB {
			get { return new PKF ("Level:"); }
		}

		public PKF EB {
			get { return new PKF ("National"); }
		}

		public PKF FB {
			get { return new PKF ("Rating:"); }
		}

		public PKF GB {
			get { return new PKF ("World Champ"); }
		}
	}

	public sealed class RNF : TIF
	{
		public RNF ()
		{
		}

		/// <summary>
		/// Texts for the multiplayer Prestige progress display; BB holds an empty text.
		/// </summary>
		public PKF AB {
			get { return new PKF ("Win Prestige in Multiplayer. Earn enough P and you'll trigger a bat skin Lucky Dip!"); }
		}

		public PKF CB {
			get { return new PKF ("Next Lucky Dip in:"); }
		}

		public PKF BB {
			get { return new PKF (""); }
		}

		public PKF DB {
			get { return new PKF ("Multiplayer Prestige"); }
		}
	}

	public sealed class SNF : MFF
	{
		public SNF ()
		{
		}

		public PKF AB {
			get { return new PKF ("skins"); }
		}
	}

	/// <summary>
	/// TNF and UNF share the base QXE and the same shape: AB holds the question and BB the short
	/// title.
	/// </summary>
	public sealed class TNF : QXE
	{
		public TNF ()
		{
		}

		public PKF AB {
			get { return new PKF ("Are you sure you want to quit?"); }
		}

		public PKF BB {
			get { return new PKF ("Quit?"); }
		}
	}

	public sealed class UNF : QXE
	{
		public UNF ()
		{
		}

		public PKF AB {
			get { return new PKF ("Are you sure you want to restart?"); }
		}

		public PKF BB {
			get { return new PKF ("Restart?"); }
		}
	}

	public sealed class VNF : BSE
	{
		public VNF ()
		{
		}

		/// <summary>
		/// Stat captions end in a colon, and DB is the one full sentence in the class.
		/// </summary>
		public PKF AB {
			get { return new PKF ("armed with"); }
		}

		public PKF BB {
			get { return new PKF ("skill:"); }
		}

		public PKF CB {
			get { return new PKF ("stamina:"); }
		}

		public PKF DB {
			get { return new PKF ("Practise or just have fun. Quick Game is your playground!"); }
		}
	}

	public sealed class WNF : JSE
	{
		public WNF ()
		{
		}

		/// <summary>
		/// Eight gameplay tips, AB through HB; each is a single sentence with no placeholders.
		/// </summary>
		public PKF AB {
			get { return new PKF ("The faster you stroke your finger, the faster you'll hit the ball. Stroke really fast to smash!"); }
		}

		public PKF BB {
			get { return new PKF ("For an advanced serve, simply double-tap below the table's baseline to toss the ball."); }
		}

		public PKF CB {
			get { return new PKF ("You can add Boost during a match - it'll help you hit the ball faster and add more spin."); }
		}

		public PKF DB {
			get { return new PKF ("To add spin to a shot, hit the ball then quickly drag your finger in the direction you'd like to spin."); }
		}

		public PKF EB {
			get { return new PKF ("Try to vary the length, angle, speed and spin of your shots in order to fox your opponent!"); }
		}

		public PKF FB {
			get { return new PKF ("There are 9 bats to play with. Win Reputation points in Career Mode to unlock better bats."); }
		}

		public PKF GB {
			get { return new PKF ("Don't forget to let the ball bounce before you hit it. There are no volleys allowed in table tennis!"); }
		}

		public PKF HB {
			get { return new PKF ("If you don't win gold in an event, you can enter it again to collect all its available Reputation."); }
		}
	}

	public sealed class XNF : RXE
	{
		public XNF ()
		{
		}

		public PKF AB {
			// The double newline escapes leave a blank line after the first sentence, and the
			// later single newlines break the remaining text into short lines.
			get { return new PKF ("Phew! Looks like you've put in some serious Career time!\n\nWiff Waff rewards hard work,\nso here's some lovely BOOST.\nYou earned it!"); }
		}

		public PKF BB {
			get { return new PKF ("continue"); }
		}

		public PKF CB {
			get { return new PKF ("Workin' it!"); }
		}
	}

	public sealed class YNF : SXE
	{
		public YNF ()
		{
		}

		/// <summary>
		/// {0} sits mid-sentence, and a blank line separates the two paragraphs.
		/// </summary>
		public PKF DB {
			get { return new PKF ("We hope you're enjoying Table Tennis Touch!\nIf you are, you can really help us by rating our game on the {0}.\n\nBut if you think we can do better, please email us. We'd love to hear from you!"); }
		}

		public PKF EB {
			get { return new PKF ("email"); }
		}

		/// <summary>
		/// Has four placeholders, {0} through {3}. Under .NET composite formatting, a call given
		/// only three values leaves {3} unmatched and throws FormatException, so every caller must
		/// pass at least four.
		/// </summary>
		public PKF IB {
			get { return new PKF ("Hi guys\n\nI've got Table Tennis Touch version {0} on my {1} ({2}) with {3} and this is what I think of it ...\n\n***************************************\nYou can tell us:\n - what you think of our game\n - where we can improve\n - anything you'd like to see in the future\n - or just say hello :-)\n\nThanks for taking the time to email!\nAlex, Sam and Robin\n***************************************\n\n"); }
		}

		public PKF HB {
			get { return new PKF ("Here's what I think of your game!"); }
		}

		public PKF AB {
			get { return new PKF ("there"); }
		}

		public PKF GB {
			get { return new PKF ("never"); }
		}

		public PKF FB {
			get { return new PKF ("rate us"); }
		}

		/// <summary>
		/// BB and CB are two greeting variants, each with one {0} for the name.
		/// </summary>
		public PKF BB {
			get { return new PKF ("Oh hello {0}!"); }
		}

		public PKF CB {
			get { return new PKF ("Oh hi {0}!"); }
		}
	}

	public sealed class ZNF : UIF
	{
		public ZNF ()
		{
		}

		public PKF AB {
			get { return new PKF ("Reputation tracks your progress in Career. Earning R is the only way to progress through the ranks to unlock events, bats and opponents."); }
		}

		public PKF BB {
			// Uses the longer PKF constructor, passing no value, 58 and no value after the text.
			// Every other getter in this file uses the single-string form.
			get { return new PKF ("You've unlocked every event!", default(Nullable<int>), new Nullable<int> (58), default(Nullable<int>)); }
		}

		public PKF CB {
			get { return new PKF ("Your next Career event unlocks in:"); }
		}

		public PKF DB {
			get { return new PKF ("Career Reputation"); }
		}
	}

	public sealed class AOF : VIF
	{
		public AOF ()
		{
		}

		public PKF AB {
			get { return new PKF ("buy now"); }
		}

		public PKF BB {
			get { return new PKF ("continue"); }
		}

		public PKF CB {
			get { return new PKF ("locked"); }
		}

		public PKF DB {
			get { return new PKF ("sold"); }
		}

		public PKF EB {
			// The newline escape puts "Or buy now!" on its own line.
			get { return new PKF ("Earn P in multiplayer for chances to win.\nOr buy now!"); }
		}

		public PKF FB {
			get { return new PKF ("Skin Locked"); }
		}

		public PKF GB {
			// {0} precedes a full stop and a newline escape, so the filled value ends the first
			// line.
			get { return new PKF ("Classy choice {0}.\nThis skin is now part of your collection. Enjoy!"); }
		}

		public PKF HB {
			// {0} is followed directly by the letter P with no space, so a value of 250 reads
			// "Only 250P required…".
			get { return new PKF ("Only {0}P required to win a skin in the Lucky Dip!"); }
		}

		public PKF IB {
			get { return new PKF ("Earn Prestige in multiplayer to win more skins!"); }
		}

		public PKF JB {
			get { return new PKF ("skins"); }
		}

		public PKF KB {
			get { return new PKF ("won"); }
		}
	}

	public sealed class BOF : NFF
	{
		public BOF ()
		{
		}

		public PKF BB {
			// BB and AB differ only in the card level named.
			get { return new PKF ("You need more Reputation to get your International card. Keep going!"); }
		}

		public PKF AB {
			get { return new PKF ("You need more Reputation to get your National card. Keep going!"); }
		}

		public PKF CB {
			get { return new PKF ("Slow Down!"); }
		}
	}

	public sealed class COF : FYE
	{
		public COF ()
		{
		}

		public PKF AB {
			get { return new PKF ("Time out called! Press 'ready' to resume."); }
		}

		public PKF BB {
			get { return new PKF ("timeout"); }
		}
	}

	/// <summary>
	/// Labels for the end-of-event results. Medal messages put the headline and the praise on
	/// separate lines using a newline escape.
	/// </summary>
	public sealed class DOF : CSE
	{
		public DOF ()
		{
		}

		public PKF AB {
			get { return new PKF ("Back-to-back:"); }
		}

		public PKF BB {
			get { return new PKF ("Balls Hit:"); }
		}

		public PKF CB {
			get { return new PKF ("Bronze medal!\nGreat effort, well done!"); }
		}

		public PKF DB {
			get { return new PKF ("Clean Sheet!"); }
		}

		public PKF EB {
			get { return new PKF ("Faults:"); }
		}

		public PKF FB {
			get { return new PKF ("This Game:"); }
		}

		public PKF GB {
			get { return new PKF ("Gold medal!\nTruly outstanding, world class!"); }
		}

		public PKF HB {
			get { return new PKF ("Longest Rally:"); }
		}

		public PKF IB {
			get { return new PKF ("New Personal Best:"); }
		}

		public PKF JB {
			get { return new PKF ("NEW RECORD"); }
		}

		public PKF KB {
			get { return new PKF ("No medal this time. Keep trying!"); }
		}

		public PKF LB {
			get { return new PKF ("Personal Best:"); }
		}

		public PKF MB {
			get { return new PKF ("No medal this time, but you made a new PB!"); }
		}

		public PKF NB {
			get { return new PKF ("Previous Record:"); }
		}

		public PKF OB {
			get { return new PKF ("quit"); }
		}

		public PKF PB {
			get { return new PKF ("retry"); }
		}

		public PKF QB {
			get { return new PKF ("Silver medal!\nExcellent work, keep it up!"); }
		}

		public PKF RB {
			get { return new PKF ("Time Saved:"); }
		}

		public PKF SB {
			get { return new PKF ("time's up!"); }
		}
	}

	public sealed class EOF : WIF
	{
		public EOF ()
		{
		}

		public PKF AB {
			// AB carries a count placeholder for several achievements, while BB is the singular
			// wording and needs no value.
			get { return new PKF ("You won {0} achievements!"); }
		}

		public PKF BB {
			get { return new PKF ("You won an achievement!"); }
		}

		public PKF CB {
			get { return new PKF ("continue"); }
		}
	}

	public sealed class FOF : OFF
	{
		public FOF ()
		{
		}

		public PKF AB {
			get { return new PKF ("continue"); }
		}
	}

	public sealed class GOF : PFF
	{
		public GOF ()
		{
		}

		/// <summary>
		/// Captions for match setup; the stat labels end in a colon like those in VNF.
		/// </summary>
		public PKF AB {
			get { return new PKF ("control:"); }
		}

		public PKF BB {
			get { return new PKF ("speed:"); }
		}

		public PKF CB {
			get { return new PKF ("Best of"); }
		}

		public PKF DB {
			get { return new PKF ("minis"); }
		}

		public PKF EB {
			// Both EB and FB take a single {0} at the start of the sentence.
			get { return new PKF ("{0} is configuring the match"); }
		}

		public PKF FB {
			get { return new PKF ("{0}, configure the match then press 'play' to start."); }
		}

		public PKF GB {
			get { return new PKF ("VS"); }
		}
	}
}
