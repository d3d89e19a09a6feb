/*
 * Picks a praise or coaching notification for player one after each point. RecordType follows the
 * rally through BallHitBy and the table and net calls. PointWon fills the NotificationList that
 * both classes share with candidates weighted by probability, and may send a crowd event through
 * ProxyCrowd. Get returns null while DontDisplay is set by game, match, sudden-death or tie-break
 * points; otherwise it returns a random eligible candidate. Reset clears the candidates and rally
 * state, and without it candidates from earlier points pile up.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers;
using Dalvitro.Unity.TTT.Scenes.Match.Models;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Multiplayer.Match
{
	using Random = UnityEngine.Random;

	public class P2Notifications : IDisposable
	{
		/// <summary>
		/// The same instance is handed to RecordType, which fills it, while Get reads from it.
		/// </summary>
		private readonly NotificationList list;

		public P2Notifications(ProxyCrowd crowd)
		{
			list = new NotificationList();
			Record = new RecordType(list, crowd);
		}

		public RecordType Record { get; private set; }

		public void Dispose()
		{
			list.Clear();

			Record.DisposeIfNotNull();
		}

		public Notification Get()
		{
			// Suppressed for game, match, sudden-death and tie-break points until ResetAfterPoint
			// clears the flag.
			if (Record.DontDisplay)
				return null;

			return list.Get();
		}

		public void Reset()
		{
			Record.ResetAfterPoint();
		}

		/// <summary>
		///     Notifications list
		///     Free to edit 'probability' and  'timeout' to control how often the notifications are triggered
		/// </summary>
		public class Notification
		{
			/// <summary>
			/// Cooldown between displays, built from a count of seconds; 0 means the notification
			/// is always eligible.
			/// </summary>
			private readonly TimeSpan timeout;
			private DateTime lastUsed;

			private Notification(ushort id, int timeout)
			{
				Id = id;
				this.timeout = new TimeSpan(0, 0, timeout);
				// MinValue makes a notification that has never been used eligible at once.
				lastUsed = DateTime.MinValue;
			}

			public bool CanBeDisplayed => DateTime.UtcNow - lastUsed >= timeout;

			public ushort Id { get; private set; }

			/// <summary>
			/// Negative and Positive differ only in their default timeout; every static field below
			/// passes its timeout explicitly.
			/// </summary>
			public static Notification Negative(ushort id, int timeout = 60)
			{
				return new Notification(id, timeout);
			}

			public static Notification Positive(ushort id, int timeout = 40)
			{
				return new Notification(id, timeout);
			}

			/// <summary>
			/// Starts the cooldown; until this is called, CanBeDisplayed stays true.
			/// </summary>
			public void RecordUsage()
			{
				lastUsed = DateTime.UtcNow;
			}
		}

		public class NotificationList
		{
			private readonly List<Entry> list;

			public NotificationList()
			{
				list = new List<Entry>();
			}

			/// <summary>
			/// Duplicates are kept as separate entries, which raises that notification's share of
			/// the final random pick.
			/// </summary>
			public void Add(float probability, Notification notification)
			{
				var entry = new Entry(probability, notification);
				list.Add(entry);
			}

			public void Clear()
			{
				list.Clear();
			}

			/// <summary>
			/// Drops entries still in cooldown, then draws one uniform number in [0, 1] and keeps
			/// entries whose probability is at least that draw. For example, with entries at 1.0,
			/// 0.6 and 0.1 and a draw of 0.5, only the first two remain. Unity's float range
			/// includes 1, so an entry at 1 always survives. SelectRandom then picks among the
			/// survivors; the selection is empty when every probability is below the draw.
			/// </summary>
			public Notification Get()
			{
				if (list.Count == 0)
					return null;

				var usable = list.Where(e => e.Notification.CanBeDisplayed).ToList();

				if (usable.Count == 0)
					return null;

				var rnd = Random.Range(0f, 1f);
				var filtered = usable.Where(e => e.Probability >= rnd); // just get the 'relevant' items
				var selection = filtered.Select(e => e.Notification).ToList();

				return selection.SelectRandom();
			}

			/// <summary>
			/// Probability is a threshold compared against the draw, not a weight normalized across
			/// entries.
			/// </summary>
			private struct Entry
			{
				public Entry(float probability, Notification notification) : this()
				{
					Probability = probability;
					Notification = notification;
				}

				public Notification Notification { get; private set; }
				public float Probability { get; private set; }
			}
		}

		public class RecordType : IDisposable
		{
			private readonly ProxyCrowd crowd;
			private readonly NotificationList list;

			private bool ballHitEdge;
			private bool ballHitFarSide;
			/// <summary>
			/// Cleared by a far-side bounce or by ResetAfterPoint, not by a new hit.
			/// </summary>
			private bool ballHitNearSide;
			private bool ballHitNet;
			private bool ballHitSide;
			private bool cpuAttackedBasicServe;

			private bool lastHitByPlayer1;
			private IPlayer player1;
			/// <summary>
			/// Counts every hit in the current point, the serve included.
			/// </summary>
			private int rallyLength;
			private bool servedByPlayer1;

			public RecordType(NotificationList list, ProxyCrowd crowd)
			{
				this.list = list;
				this.crowd = crowd;
			}

			public bool DontDisplay { get; private set; }

			private bool lastHitByOpponent => !lastHitByPlayer1;

			public void Dispose()
			{
			}

			/// <summary>
			/// Reference comparison against the stored player one; before Player1 is called,
			/// player1 is null. A first hit by player one marks the point as served by player one.
			/// The per-shot flags are cleared, but ballHitNearSide is not.
			/// </summary>
			public void BallHitBy(IPlayer player)
			{
				lastHitByPlayer1 = player == player1;

				if (lastHitByPlayer1 && rallyLength == 0)
					servedByPlayer1 = true;

				rallyLength++;

				ballHitEdge = false;
				ballHitFarSide = false;
				ballHitNet = false;
				ballHitSide = false;
			}

			public void BallHitFarSideOfTable()
			{
				ballHitFarSide = true;
				ballHitNearSide = false;
			}

			/// <summary>
			/// An edge is recorded only for the opponent's shot, and only if no edge or side hit is
			/// already recorded for that shot.
			/// </summary>
			public void BallHitNearSideOfTable(CollidableObjects co)
			{
				ballHitFarSide = false;
				ballHitNearSide = true;

				if (lastHitByPlayer1)
					return;

				if (ballHitEdge || ballHitSide)
					return;

				if (co == CollidableObjects.NearSideEdge)
					ballHitEdge = true;
			}

			public void BallHitNet()
			{
				ballHitNet = true;
			}

			public void GamePoint()
			{
				DontDisplay = true;
			}

			public void MatchPoint()
			{
				DontDisplay = true;
			}

			public void Player1(IPlayer player1)
			{
				this.player1 = player1;
			}

			/// <summary>
			/// Player one winning chooses the winning messages; any other winner chooses the losing
			/// messages.
			/// </summary>
			public void PointWon(IPlayer winner, Vector3 strikePos, Vector3 sideSpin, Vector3? topSpin,
				Vector3 lastBouncePos)
			{
				if (winner == player1)
					CalculateWinningMessage(strikePos, sideSpin, topSpin, lastBouncePos);
				else
					CalculateLosingMessage();
			}

			/// <summary>
			/// Clears the shared candidate list as well as rally state, so this must run between
			/// points.
			/// </summary>
			public void ResetAfterPoint()
			{
				list.Clear();

				rallyLength = 0;
				ballHitEdge = false;
				ballHitFarSide = false;
				ballHitNearSide = false;
				ballHitNet = false;
				ballHitSide = false;
				cpuAttackedBasicServe = false;
				DontDisplay = false;
				lastHitByPlayer1 = false;
				servedByPlayer1 = false;
			}

			public void SuddenDeath()
			{
				DontDisplay = true;
			}

			public void TieBreak()
			{
				DontDisplay = true;
			}

			/// <summary>
			/// Branches are checked in order and only the first match adds candidates. Inside the
			/// lastHitByPlayer1 branch, a rally of 15 hits or fewer without a net ball adds
			/// nothing, so Get then returns null.
			/// </summary>
			private void CalculateLosingMessage()
			{
				// Player one served and the point ended after that single hit.
				var isFirstHitServe = servedByPlayer1 && rallyLength == 1;
				var isNoHitServe = rallyLength == 0;

				if (isFirstHitServe)
				{
					list.Add(0.6f, TerribleServe);
					list.Add(0.6f, WhatWasThat);
					list.Add(0.6f, ComeOnFocus);
					list.Add(0.7f, Focus);
					list.Add(0.6f, PayAttention);
				}
				else if (isNoHitServe)
				{
					list.Add(0.6f, OhDear);
					list.Add(0.7f, HitTheBall);
					list.Add(0.6f, ComeOnFocus);
					list.Add(0.7f, Focus);
					list.Add(0.6f, PayAttention);
				}
				else if (cpuAttackedBasicServe)
				{
					list.Add(0.2f, GonnaNeedABiggerServe);
					list.Add(0.5f, RememberYourAdvancedServe);
					list.Add(0.5f, YourServeIsWeak);
				}
				else if (ballHitNearSide == false)
				{
					list.Add(1f, LetTheBallBounce);
					list.Add(0.7f, TheBallMustBounceFirst);
					list.Add(0.5f, FocusBounceThenHit);
				}
				else if (lastHitByPlayer1)
				{
					if (rallyLength > 15)
					{
						crowd.HumanLosesLongRally();
						list.Add(0.7f, AfterAllThat);
					}
					else if (ballHitNet && ballHitFarSide == false)
					{
						list.Add(0.6f, HardLuck);
						list.Add(1f, MindTheNet);
						list.Add(1f, Net);
						list.Add(1f, NetBall);
					}
				}
				else if (ballHitEdge)
				{
					list.Add(1f, ALuckyEdge);
					list.Add(1f, JustIn);
					list.Add(1f, RightOnTheEdge);
				}
				else if (rallyLength > 15)
				{
					crowd.HumanLosesLongRally();
					list.Add(0.7f, AfterAllThat);
					list.Add(0.7f, GoodEffort);
					list.Add(0.7f, HardLuck);
					list.Add(0.1f, TheForceIsStrongWithThisOne);
					list.Add(0.6f, ToughBreak);
					list.Add(0.5f, Unlucky);
				}
			}

			/// <summary>
			/// Branches are checked in order: ace, then the opponent's last shot, then long
			/// rallies, then shot quality.
			/// </summary>
			private void CalculateWinningMessage(Vector3 strikePos, Vector3 sideSpin, Vector3? topSpin,
				Vector3 lastBouncePos)
			{
				var isFirstHitServe = servedByPlayer1 && rallyLength == 1;

				if (isFirstHitServe)
				{
					crowd.HumanHitsAce();

					list.Add(1f, Ace);
					list.Add(0.6f, Excellent);
					list.Add(0.6f, Exceptional);
					list.Add(0.6f, FirstRate);
					list.Add(0.6f, Impeccable);
					list.Add(0.6f, JustPerfect);
					list.Add(0.6f, Outstanding);
					list.Add(0.6f, WorldClass);
				}
				else if (lastHitByOpponent)
				{
					// When the opponent hit last, the only possible candidate is ItsLong, and only
					// for a last bounce beyond −4.496 in z.
					if (lastBouncePos.z < -4.496f)
						list.Add(1f, ItsLong);
				}
				else if (rallyLength > 15)
				{
					crowd.HumanWinsLongRally();

					list.Add(1f, IncredibleStamina);
					list.Add(1f, BrilliantRally);
					list.Add(1f, MarathonRally);

					// Rallies of more than 25 hits keep the three long-rally candidates and add
					// three rarer ones.
					if (rallyLength > 25)
					{
						list.Add(0.8f, AClassAct);
						list.Add(0.4f, AGodAmongstMen);
						list.Add(0.5f, LiquidPingPong);
					}
				}
				else
				{
					// Each later assignment replaces the earlier one, so at most one crowd event
					// is sent. For example, a last bounce at z 4.3 plus a smash adds both
					// placement and smash candidates but sends only HumanWinsWithSmash.
					Action specialSlam = null;
					if (lastBouncePos.z > 4.196f)
					{
						specialSlam = () => { crowd.HumanWinsWithEndOfTableHit(); };
						list.Add(0.7f, GreatPlacement);
					}

					if (sideSpin != Vector3.zero)
					{
						if (sideSpin.SetY(0).magnitude > 6f)
						{
							list.Add(0.7f, NiceSideSpin);
							list.Add(0.3f, NiceWrist);
						}
					}

					if (topSpin != null)
					{
						var topSpinMag = topSpin.Value.SetY(0).magnitude;
						// A horizontal top-spin magnitude above 30 struck higher than 3.5 also
						// lands here, so the fast-smash branch takes only strikes at height 3.5 or
						// lower.
						if (topSpinMag > 15 && strikePos.y > 3.5f)
						{
							list.Add(1f, AwesomeSmash);
							list.Add(1f, Smashing);
							specialSlam = () => { crowd.HumanWinsWithSmash(); };
						}
						else if (topSpinMag > 30)
						{
							list.Add(0.7f, RawPower);
							list.Add(0.2f, Blimey);
							list.Add(0.4f, NiceWrist);
							list.Add(0.05f, ThereCanBeOnlyOne);
							specialSlam = () => { crowd.HumanWinsWithFastSmash(); };
						}
					}

					specialSlam.InvokeIfNotNull();

					// This general pool is added on every win that reaches this branch, alongside
					// any shot-specific candidates.
					list.Add(0.1f, AvIt);
					list.Add(0.05f, Batman);
					list.Add(0.05f, Buckaroo);
					list.Add(0.1f, Cashback);
					list.Add(0.3f, Classic);
					list.Add(0.05f, EatMyPong);
					list.Add(0.5f, Excellent);
					list.Add(0.5f, FirstRate);
					list.Add(0.5f, Impressive);
					list.Add(0.05f, LiquidPingPong);
					list.Add(0.5f, LovelyStuff);
					list.Add(0.1f, KissMyFace);
					list.Add(0.5f, MasterStroke);
					list.Add(0.6f, NiceWork);
					list.Add(0.6f, Outstanding);
					list.Add(0.2f, Striker);
					list.Add(0.6f, StunningPlay);
					list.Add(0.6f, Superb);
				}
			}
		}

		/// <summary>
		/// These notifications are static, so their cooldown state is shared by every
		/// P2Notifications instance. Ids run from 0 to 61 in declaration order, and timeouts are in
		/// seconds, with 0 meaning no cooldown.
		/// </summary>
		private static readonly Notification AClassAct = Notification.Positive(0, 40);
		private static readonly Notification AGodAmongstMen = Notification.Positive(1, 40);
		private static readonly Notification ALuckyEdge = Notification.Negative(2, 0);
		private static readonly Notification Ace = Notification.Positive(3, 0);
		private static readonly Notification AfterAllThat = Notification.Negative(4, 60);
		private static readonly Notification AvIt = Notification.Positive(5, 40);
		private static readonly Notification AwesomeSmash = Notification.Positive(6, 40);
		private static readonly Notification Batman = Notification.Positive(7, 40);
		private static readonly Notification Blimey = Notification.Positive(8, 40);
		private static readonly Notification Buckaroo = Notification.Positive(9, 40);
		private static readonly Notification BrilliantRally = Notification.Positive(10, 40);
		private static readonly Notification Cashback = Notification.Positive(11, 40);
		private static readonly Notification Classic = Notification.Positive(12, 40);
		private static readonly Notification ComeOnFocus = Notification.Negative(13, 60);
		private static readonly Notification EatMyPong = Notification.Positive(14, 40);
		private static readonly Notification Excellent = Notification.Positive(15, 40);
		private static readonly Notification Exceptional = Notification.Positive(16, 40);
		private static readonly Notification FirstRate = Notification.Positive(17, 40);
		private static readonly Notification Focus = Notification.Negative(18, 60);
		private static readonly Notification FocusBounceThenHit = Notification.Negative(19, 60);
		private static readonly Notification GonnaNeedABiggerServe = Notification.Negative(20, 300);
		private static readonly Notification GoodEffort = Notification.Negative(21, 60);
		private static readonly Notification GreatPlacement = Notification.Positive(22, 40);
		private static readonly Notification HardLuck = Notification.Negative(23, 60);
		private static readonly Notification HitTheBall = Notification.Negative(24, 60);
		private static readonly Notification Impeccable = Notification.Positive(25, 40);
		private static readonly Notification Impressive = Notification.Positive(26, 40);
		private static readonly Notification IncredibleStamina = Notification.Positive(27, 40);
		private static readonly Notification ItsLong = Notification.Positive(28, 40);
		private static readonly Notification JustPerfect = Notification.Positive(29, 40);
		private static readonly Notification JustIn = Notification.Negative(30, 0);
		private static readonly Notification LetTheBallBounce = Notification.Negative(31, 0);
		private static readonly Notification LiquidPingPong = Notification.Positive(32, 40);
		private static readonly Notification LovelyStuff = Notification.Positive(33, 40);
		private static readonly Notification KissMyFace = Notification.Positive(34, 40);
		private static readonly Notification MarathonRally = Notification.Positive(35, 40);
		private static readonly Notification MasterStroke = Notification.Positive(36, 40);
		private static readonly Notification MindTheNet = Notification.Negative(37, 60);
		private static readonly Notification Net = Notification.Negative(38, 60);
		private static readonly Notification NetBall = Notification.Negative(39, 60);
		private static readonly Notification NiceSideSpin = Notification.Positive(40, 40);
		private static readonly Notification NiceWork = Notification.Positive(41, 40);
		private static readonly Notification NiceWrist = Notification.Positive(42, 40);
		private static readonly Notification OhDear = Notification.Negative(43, 60);
		private static readonly Notification Outstanding = Notification.Positive(44, 40);
		private static readonly Notification PayAttention = Notification.Negative(45, 60);
		private static readonly Notification RawPower = Notification.Positive(46, 40);
		private static readonly Notification RightOnTheEdge = Notification.Negative(47, 0);
		private static readonly Notification Smashing = Notification.Positive(48, 40);
		private static readonly Notification Striker = Notification.Positive(49, 40);
		private static readonly Notification StunningPlay = Notification.Positive(50, 40);
		private static readonly Notification Superb = Notification.Positive(51, 40);
		private static readonly Notification TerribleServe = Notification.Negative(52, 60);
		private static readonly Notification TheBallMustBounceFirst = Notification.Negative(53, 0);
		private static readonly Notification TheForceIsStrongWithThisOne = Notification.Negative(54, 60);
		private static readonly Notification ThereCanBeOnlyOne = Notification.Positive(55, 300);
		private static readonly Notification ToughBreak = Notification.Negative(56, 60);
		private static readonly Notification Unlucky = Notification.Negative(57, 60);
		private static readonly Notification RememberYourAdvancedServe = Notification.Negative(58, 150);
		private static readonly Notification YourServeIsWeak = Notification.Negative(59, 150);
		private static readonly Notification WhatWasThat = Notification.Negative(60, 60);
		private static readonly Notification WorldClass = Notification.Positive(61, 40);
	}
}
