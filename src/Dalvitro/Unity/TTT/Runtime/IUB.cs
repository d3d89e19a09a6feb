/*
 * Picks feedback texts for result screens. Each public name has an HZC or Boolean overload that
 * computes an index, and an Int32 overload that maps the index to a fixed string. The Int32
 * overload returns String.Empty for any index outside its table. Indices are grouped into
 * consecutive tiers. PickMessageIndex adds a random offset within a tier to the tier's first
 * index, and GetResultTier supplies the tier from the HZC value.
 */
using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public static class IUB
	{
		/// <summary>
		/// This uses three texts per tier over a nine-entry table, so an HZC.CB result lands on
		/// index 3, 4 or 5.
		/// </summary>
		public static String AB(HZC result)
		{
			Int32 index = PickMessageIndex(result, 3);
			return AB(index);
		}

		/// <summary>
		/// This can be called directly with a fixed index, skipping the random pick. Indices 0–2
		/// belong to tier 0 (HZC.BB), 3–5 to tier 1 (HZC.CB), and 6–8 to every other HZC value.
		/// </summary>
		public static String AB(Int32 index)
		{
			switch (index)
			{
				case 0:
					return "Those zones just kept disappearing - you absolutely crushed that event!";

				case 1:
					return "That looked like pinpoint accuracy to me... a well deserved gold medal!";

				case 2:
					return "I could hardly could keep up - you were killing it out there!";

				case 3:
					return "There're a lot of zones to hit to make the gold. You were pretty close today.";

				case 4:
					return "If I were you, I'd be happy with silver. Unless I knew there was a gold out there to win!";

				case 5:
					return "Give it another go... a few more well placed balls and you'd move from silver to gold!";

				case 6:
					return "Watch those zones as they get smaller - focus on accuracy and keep calm.";

				case 7:
					return "It just wasn't your training event today, but practice makes perfect, that's for sure!";

				case 8:
					return "Well, you score marks for effort, but the results didn't quite follow this time.";

				// This case is reached by negative or too large indices, such as -1 or 9.
				default:
					return String.Empty;
			}
		}

		/// <summary>
		/// This makes the same three-per-tier pick as AB, but draws from BB's own table.
		/// </summary>
		public static String BB(HZC result)
		{
			Int32 index = PickMessageIndex(result, 3);
			return BB(index);
		}

		/// <summary>
		/// The nine texts are laid out as in AB's table. Index 7 is the second text of tier 2,
		/// chosen when Random.Range returns 1 for a result other than HZC.BB or HZC.CB.
		/// </summary>
		public static String BB(Int32 index)
		{
			switch (index)
			{
				case 0:
					return "You were all over those targets. An outstanding result, well done!";

				case 1:
					return "Hats off to you, it was a cool, calm, collected performance out there. Top marks!";

				case 2:
					return "Target upon target, you just kept racking up the points. Awesome - gold medal!";

				case 3:
					return "That was a nice steady finish. Not quite the gold, but don't be disappointed!";

				case 4:
					return "A little bit of fine tuning in your shot placement and you could nail the big prize.";

				case 5:
					return "Great work on the half table - silver is a pretty good finish in an event like this.";

				case 6:
					return "It's no easy thing playing on a folded table. You're almost there, just keep practicing!";

				case 7:
					return "It's hard not to get flustered when you're against the clock. Keep cool and you'll nail it!";

				case 8:
					return "Focus on hitting the smallest, most valuable targets to help maximise your score.";

				default:
					return String.Empty;
			}
		}

		/// <summary>
		/// The index is a random offset of 0–2 plus the tier times 3, so HZC.BB yields 0, 1 or 2.
		/// </summary>
		public static String CB(HZC result)
		{
			Int32 index = PickMessageIndex(result, 3);
			return CB(index);
		}

		/// <summary>
		/// Indices 3–5 form the HZC.CB tier of this table, and any index from 9 upward returns an
		/// empty string.
		/// </summary>
		public static String CB(Int32 index)
		{
			switch (index)
			{
				case 0:
					return "Those other guys didn't stand a chance. Top class stuff!";

				case 1:
					return "You totally dominated that league - and have a gold medal to show for it!";

				case 2:
					return "Top of the pack - I bet that victory feels pretty good!";

				case 3:
					return "Pretty impressive - there's no shame in finishing second amongst that lot!";

				case 4:
					return "You almost made the gold... still, an excellent finish in second place.";

				case 5:
					return "I can't believe how close you were - just one place off the gold finish!";

				case 6:
					return "Perhaps the field was a little strong for you today, but you gave it a good shot.";

				case 7:
					return "Keep practicing your shots - lots of speed and spin variations and you'll come out on top.";

				case 8:
					return "You weren't the victor today, but you still put up a great fight. Try again!";

				default:
					return String.Empty;
			}
		}

		/// <summary>
		/// This uses the shared helper, so the three tiers map to 0–2, 3–5 and 6–8.
		/// </summary>
		public static String DB(HZC result)
		{
			Int32 index = PickMessageIndex(result, 3);
			return DB(index);
		}

		/// <summary>
		/// This table is in tier order like the others. An HZC.CB result with offset 2 gives 2 + 1
		/// * 3 = 5.
		/// </summary>
		public static String DB(Int32 index)
		{
			switch (index)
			{
				case 0:
					return "That's quite the nifty serve you've got on you. I'm definitely impressed!";

				case 1:
					return "The balls were snaking and spinning into houses left, right and centre. Nice one!";

				case 2:
					return "Serving like that is a talent - you clearly have it in abundance. Gold medal!";

				case 3:
					return "Some great serving there - looks like you've almost mastered the technique. Almost.";

				case 4:
					return "I think you have what it takes to make gold in this event... just get spinning that ball!";

				case 5:
					return "Clearly you know what you're doing. A few more on target and you're fit for gold!";

				case 6:
					return "Dust off that bat and let's give this another go. Increase the spin to win!";

				case 7:
					return "Little House is a unique challenge. You need spin and accuracy to capture the gold.";

				case 8:
					return "I really thought you were gonna nail it this time ... One more shot, maybe?";

				default:
					return String.Empty;
			}
		}

		/// <summary>
		/// This is the same three-per-tier random pick, applied to EB's table.
		/// </summary>
		public static String EB(HZC result)
		{
			Int32 index = PickMessageIndex(result, 3);
			return EB(index);
		}

		/// <summary>
		/// Index 6 is the first text of tier 2, reached when the offset is 0 and the result is
		/// neither HZC.BB nor HZC.CB.
		/// </summary>
		public static String EB(Int32 index)
		{
			switch (index)
			{
				case 0:
					return "Wow, you certainly know how to keep the ball in play. Top marks - gold medal!";

				case 1:
					return "Well that deserves a gold medal for sure - first class ball returning.";

				case 2:
					return "Quite remarkable - I haven't seen such a steady player in a long time.";

				case 3:
					return "That was a pretty valiant effort. With a little more practice, you'll make the gold.";

				case 4:
					return "Silver isn't bad, but I know you have more in you! Keep trying, you can do it!";

				case 5:
					return "Just a tiny bit more consistency would earn you the gold medal, but good work!";

				case 6:
					return "You know what they say, if at first you don't succeed... hit some more table tennis balls.";

				case 7:
					return "With a little more work, there's a gold medal out there with your name on it.";

				case 8:
					return "Try to hold your nerve next time. Don't let the countdown scare you into mistakes!";

				default:
					return String.Empty;
			}
		}

		/// <summary>
		/// This is the same three-per-tier random pick, applied to FB's table.
		/// </summary>
		public static String FB(HZC result)
		{
			Int32 index = PickMessageIndex(result, 3);
			return FB(index);
		}

		/// <summary>
		/// Nine entries in three tiers of three; an index outside 0–8 returns String.Empty.
		/// </summary>
		public static String FB(Int32 index)
		{
			switch (index)
			{
				case 0:
					return "Amazing work, you absolutely stormed that event - the skittles didn't stand a chance!";

				case 1:
					return "You smashed it - quite literally... I saw those skittles flying!";

				case 2:
					return "Incredible clearance - you really showed those skittles what you're made of!";

				case 3:
					return "That's some pretty impressive work against those skittles. A silver medal!";

				case 4:
					return "The skittles were rattling down out there. A few more and you'd have yourself the gold!";

				case 5:
					return "You only narrowly missed the gold there - just a few more next time would do it!";

				case 6:
					return "Try to focus on ricocheting skittles into one another - that'll speed things up...";

				case 7:
					return "You're getting the hang of it - you just need a little more accuracy in your ball placement.";

				case 8:
					return "It's all about speed and accuracy. I know you'll get there with practice!";

				default:
					return String.Empty;
			}
		}

		/// <summary>
		/// This is the same three-per-tier random pick, applied to GB's table.
		/// </summary>
		public static String GB(HZC result)
		{
			Int32 index = PickMessageIndex(result, 3);
			return GB(index);
		}

		/// <summary>
		/// An HZC.BB result can only reach indices 0–2 of this table.
		/// </summary>
		public static String GB(Int32 index)
		{
			switch (index)
			{
				case 0:
					return "You were the best player on the circuit today. An incredible final round performance!";

				case 1:
					return "Well, you can't get better than that. You've certainly proved your worth at this level!";

				case 2:
					return "You had everybody out there wishing they could play like you... Stellar stuff!";

				case 3:
					return "2nd place... That's a pretty great finish in such a huge event. Nice one!";

				case 4:
					return "Impressive ... a top level tournament and you walked away with a silver medal. Well done!";

				case 5:
					return "Great finish to the final event. Don't be afraid to try again and go for the gold!";

				case 6:
					return "It was never gonna be an easy event, but you put in a bold performance.";

				case 7:
					return "Big tournaments like that take a lot to come out the winner... but I know you can do it!";

				case 8:
					return "It was a great event today, but the top prizes escaped you. Give it another go!";

				default:
					return String.Empty;
			}
		}

		/// <summary>
		/// This is the same three-per-tier random pick, applied to HB's table.
		/// </summary>
		public static String HB(HZC result)
		{
			Int32 index = PickMessageIndex(result, 3);
			return HB(index);
		}

		/// <summary>
		/// This is the last nine-entry table. Tier 1 texts sit at 3–5, and tier 2 texts sit at 6–8.
		/// </summary>
		public static String HB(Int32 index)
		{
			switch (index)
			{
				case 0:
					return "Looks like the unusual table format didn't phase you one bit. Top drawer play!";

				case 1:
					return "You can't argue with a gold medal. You demonstrated ultimate consistency there.";

				case 2:
					return "Do you even make mistakes? That really was quite incredible to watch!";

				case 3:
					return "A silver medal. Certainly not bad - but I have a feeling you'd love to get that gold, right?";

				case 4:
					return "It was almost an error free session... a bit more consistency and you could grab the gold.";

				case 5:
					return "There wasn't much standing in your way of a gold medal today... give it one more try!";

				case 6:
					return "Don't let the reduced target area put you off - consistency will see you reach the top medals.";

				case 7:
					return "It looks like you're finding this one tricky. Concentrate on consistency - it's the key!";

				case 8:
					return "It's tough to play against the clock to such a small target. Keep practicing, you'll get there!";

				default:
					return String.Empty;
			}
		}

		/// <summary>
		/// This overload splits by a Boolean rather than by GetResultTier, with six texts per
		/// outcome: a win picks 0–5 and a loss picks 6–11.
		/// </summary>
		public static String IB(Boolean won)
		{
			Int32 offset = UnityEngine.Random.Range(0, 6);
			// For example, won false with an offset of 4 gives 4 + 6 = 10.
			Int32 index = offset + ((!won) ? 6 : 0);
			return IB(index);
		}

		/// <summary>
		/// This table has twelve entries, the first six for won true and the last six for won
		/// false.
		/// </summary>
		public static String IB(Int32 index)
		{
			switch (index)
			{
				case 0:
					return "Wow, what a result and what a match! Incredible!";

				case 1:
					return "Nice moves out there... I'm so proud of you!";

				case 2:
					return "He put up his best fight today, but you totally dominated!";

				case 3:
					return "He's gonna think twice before betting against you in the future!";

				case 4:
					return "You had him on the ropes the whole way - the shots just kept on flying!";

				case 5:
					return "He pulled out every move he knew, and you had an answer for them all!";

				case 6:
					return "Unlucky this time but I know you've got the skill to beat him";

				case 7:
					return "It wasn't your day today. Dust yourself down and get back out there";

				case 8:
					return "Let's focus on the positives - I know you'll get him next time";

				case 9:
					return "Looks like his spin and power were just too much today - until next time!";

				case 10:
					return "You may have lost your stake but you've still got your pride!";

				case 11:
					return "Let's work on your finishing and we'll come back to defeat him";

				default:
					return String.Empty;
			}
		}

		/// <summary>
		/// This uses six texts per tier over eighteen entries, so tier 1 spans 6–11 and tier 2
		/// spans 12–17. An HZC.CB result with offset 5 gives 5 + 6 = 11.
		/// </summary>
		public static String JB(HZC result)
		{
			Int32 index = PickMessageIndex(result, 6);
			return JB(index);
		}

		/// <summary>
		/// Valid indices run from 0 to 17, and the switch returns String.Empty from 18 on.
		/// </summary>
		public static String JB(Int32 index)
		{
			switch (index)
			{
				case 0:
					return "You entered. You played. You destroyed them all! Well done!";

				case 1:
					return "Wow, you really showed the rest of the field who's boss! Incredible result!";

				case 2:
					return "What a winner, you couldn't ask for a better result than that!";

				case 3:
					return "First place... I'm impressed! I think you could teach me a thing or two!";

				case 4:
					return "That was some final, but you did it - awesome victory!";

				case 5:
					return "That's right, you're the champion. A very well deserved win!";

				case 6:
					return "That was a tough final, but still a great result - 2nd place!";

				case 7:
					return "You had a hard fight at the end, but just got pipped at the post!";

				case 8:
					return "I really thought it was your day today, but it surely will be next time!";

				case 9:
					return "You were so close to victory today, but you can still leave with your head held high!";

				case 10:
					return "It was unlucky not to walk away with the gold, but silver is still pretty sweet!";

				case 11:
					return "Excellent work my friend, finishing as a finalist is no shame!";

				case 12:
					return "It just wasn't your day today. I'm sure you'll come back fighting next time...";

				case 13:
					return "It's a tough field of competitors, but with enough practice, you'll get 'em...";

				case 14:
					return "Hard luck - those guys don't go down easily...";

				case 15:
					return "You put up a decent fight, but I guess it just didn't quite go your way...";

				case 16:
					return "Ok, so you didn't quite get there today, but there's always tomorrow...";

				case 17:
					return "I'm sure with just a little more work, that top prize could be yours...";

				default:
					return String.Empty;
			}
		}

		/// <summary>
		/// Only HZC.BB and HZC.CB get tiers of their own, and every other value shares tier 2.
		/// </summary>
		private static Int32 GetResultTier(HZC result)
		{
			switch (result)
			{
				case HZC.BB:
					return 0;

				case HZC.CB:
					return 1;

				default:
					return 2;
			}
		}

		/// <summary>
		/// UnityEngine.Random.Range with Int32 arguments excludes the upper bound, so the result
		/// falls between tier * n and tier * n + n - 1. With messagesPerTier 3, the largest index
		/// is 2 + 2 * 3 = 8, the last case of each nine-entry table.
		/// </summary>
		private static Int32 PickMessageIndex(HZC result, Int32 messagesPerTier)
		{
			Int32 offset = UnityEngine.Random.Range(0, messagesPerTier);
			Int32 tier = GetResultTier(result);
			return offset + tier * messagesPerTier;
		}
	}
}
