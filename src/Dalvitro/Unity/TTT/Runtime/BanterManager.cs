/*
 * Collects weighted candidate banter phrases in response to rally events and picks one at random
 * for display. A fixed table of static BanterPhrase objects, indexed by their identifiers,
 * supplies the text. AltBanterPhrase instances format their text with a value computed each time
 * it is read. BanterManager creates one BanterData and hands that same instance to its BanterSink,
 * so the phrases the sink adds through its Record and Mark calls are the ones PickMessage draws
 * from. The sink's flags carry rally state between shots, and its two Perform checks read them to
 * decide what to add; ResetSink clears both the flags and the candidates.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Dalvitro.Unity.TTT.Runtime.BD;
using Dalvitro.Unity.TTT.DTO;
using UnityEngine;
using Lanrimex.Unity;

namespace Dalvitro.Unity.TTT.Runtime
{
	/// <summary>
	/// Responsible for maintaining a list of relevant Banter, so other objects
	/// can query it as needed.
	/// </summary>
	public sealed class BanterManager : IDisposable
	{
		#region Banter phrases

		/// <summary>
		/// Each phrase is a static object, so its display timer (see Expired) is shared by every
		/// BanterManager instance. The first argument is the identifier, which must equal the
		/// phrase's index in Messages for FromIdentified to return it. The optional last argument
		/// is the display period in seconds.
		/// </summary>
		static readonly BanterPhrase EastEnders = 
			BanterPhrase.ForIdentified(0, "a class act!", 40);
		static readonly BanterPhrase God =
			BanterPhrase.ForIdentified(1, "a god amongst men!", 40);
		static readonly BanterPhrase LuckyEdge =
			BanterPhrase.ToSuppressed(2, "a lucky edge", 0);
		static readonly BanterPhrase Ace =
			BanterPhrase.ForIdentified(3, "ace!", 0);
		static readonly BanterPhrase AfterAllThat =
			BanterPhrase.ToSuppressed(4, "after all that!");
		static readonly BanterPhrase Cockney =
			BanterPhrase.ForIdentified(5, "'av it!");
		static readonly BanterPhrase Awesome =
			BanterPhrase.ForIdentified(6, "awesome smash!");
		static readonly BanterPhrase Batman =
			BanterPhrase.ForIdentified(7, "batman!");
		static readonly BanterPhrase Wimpy =
			BanterPhrase.ForIdentified(8, "blimey!");
		static readonly BanterPhrase Buckaroo =
			BanterPhrase.ForIdentified(9, "buckaroo!");
		static readonly BanterPhrase BrilliantRally =
			BanterPhrase.ForIdentified(10, "brilliant rally!");
		static readonly BanterPhrase Cashback =
			BanterPhrase.ForIdentified(11, "cashback!");
		
		/// <summary>
		/// Classic reads PersonalizedPronoun every time its Message is read, so the inserted word
		/// follows whatever Personalize returns at that moment, e.g. "classic you!" when the
		/// fallback is used.
		/// </summary>
		static readonly BanterPhrase Classic =
			AltBanterPhrase.ForIdentified(12, "classic {0}!", 
			                           () => PersonalizedPronoun
			                          );

		static readonly BanterPhrase Focus =
			BanterPhrase.ToSuppressed(13, "come on, focus!");
		static readonly BanterPhrase EatPong =
			BanterPhrase.ForIdentified(14, "eat my pong!");
		static readonly BanterPhrase Excellent =
			BanterPhrase.ForIdentified(15, "excellent!");
		static readonly BanterPhrase Exceptional =
			BanterPhrase.ForIdentified(16, "exceptional!");
		static readonly BanterPhrase FirstRate = 
			BanterPhrase.ForIdentified(17, "first-rate!");
		/// <summary>
		/// FocusHey fills {0} with Hey, giving "hey, focus!" when Personalize falls back.
		/// </summary>
		static readonly BanterPhrase FocusHey = 
			AltBanterPhrase.ToInstructed(18, "{0}, focus!", 
			                          () => Hey);
		static readonly BanterPhrase RaiseRacket =
			BanterPhrase.ToSuppressed(19, "focus! bounce then hit");
		static readonly BanterPhrase GrandmaServe = 
			BanterPhrase.ToSuppressed(20, "gonna need a bigger serve!", 300);
		static readonly BanterPhrase GoodEffort = 
			BanterPhrase.ToSuppressed(21, "good effort!");
		static readonly BanterPhrase OpponentsInbounds = 
			BanterPhrase.ForIdentified(22, "great placement!");
		static readonly BanterPhrase HardLuck = 
			BanterPhrase.ToSuppressed(23, "hard luck!");
		static readonly BanterPhrase HitTheBall = 
			BanterPhrase.ToSuppressed(24, "hit the ball!");
		static readonly BanterPhrase Impeccable =
			BanterPhrase.ForIdentified(25, "impeccable!");
		static readonly BanterPhrase Impressive =
			BanterPhrase.ForIdentified(26, "impressive!");
		static readonly BanterPhrase IncredibleStamina =
			BanterPhrase.ForIdentified(27, "incredible stamina!");
		static readonly BanterPhrase ItsLong =
			BanterPhrase.ForIdentified(28, "it's long!");

		/// <summary>
		/// JustInbounds has id 30 but is declared before JustPerfect (29). Messages lists
		/// JustPerfect first, so array positions still match identifiers.
		/// </summary>
		static readonly BanterPhrase JustInbounds =
			BanterPhrase.ToSuppressed(30, "just in!", 0);
		static readonly BanterPhrase JustPerfect =
			BanterPhrase.ForIdentified(29, "just perfect!");
		static readonly BanterPhrase LetTheBallBounce = 
			BanterPhrase.ToSuppressed(31, "let the ball bounce!", 0);
		static readonly BanterPhrase Liquid =
			BanterPhrase.ForIdentified(32, "liquid ping pong!");
		static readonly BanterPhrase LovelyStuff =
			BanterPhrase.ForIdentified(33, "lovely stuff!");
		static readonly BanterPhrase WhatsTheMatterKitten =
			BanterPhrase.ForIdentified(34, "kiss my face!");
		static readonly BanterPhrase MarathonRally =
			BanterPhrase.ForIdentified(35, "marathon rally!");
		static readonly BanterPhrase MasterStroke =
			BanterPhrase.ForIdentified(36, "master stroke!");
		static readonly BanterPhrase MindTheNet =
			BanterPhrase.ToSuppressed(37, "mind the net!");
		static readonly BanterPhrase Net =
			BanterPhrase.ToSuppressed(38, "net!");
		static readonly BanterPhrase NetBall =
			BanterPhrase.ToSuppressed(39, "net ball!");
		static readonly BanterPhrase NiceCurve =
			BanterPhrase.ForIdentified(40, "nice side spin!");
		static readonly BanterPhrase NiceWork =
			BanterPhrase.ForIdentified(41, "nice work!");
		static readonly BanterPhrase NiceSpin =
			BanterPhrase.ForIdentified(42, "nice wrist!");
		static readonly BanterPhrase OhDear =
			BanterPhrase.ToSuppressed(43, "oh dear!");
		static readonly BanterPhrase Outstanding =
			BanterPhrase.ForIdentified(44, "outstanding!");
		static readonly BanterPhrase PayAttention =
			BanterPhrase.ToSuppressed(45, "pay attention!");
		static readonly BanterPhrase Power =
			BanterPhrase.ForIdentified(46, "raw power!");
		static readonly BanterPhrase RightOnTheEdge = 
			BanterPhrase.ToSuppressed(47, "right on the edge!", 0);
		static readonly BanterPhrase Smashing =
			BanterPhrase.ForIdentified(48, "smashing!");
		static readonly BanterPhrase Striker =
			BanterPhrase.ForIdentified(49, "striker!");
		static readonly BanterPhrase StunningPlay =
			BanterPhrase.ForIdentified(50, "stunning play!");
		static readonly BanterPhrase Superb =
			BanterPhrase.ForIdentified(51, "superb!");
		static readonly BanterPhrase TerribleServe =
			BanterPhrase.ToSuppressed(52, "terrible serve!");
		static readonly BanterPhrase TheBallMustBounceFirst = 
			BanterPhrase.ToSuppressed(53, "the ball must bounce first!", 0);
		static readonly BanterPhrase TheForceIsStrong = 
			BanterPhrase.ToSuppressed(54, "the force is strong with this one");
		static readonly BanterPhrase ThreeHundred =
			BanterPhrase.ForIdentified(55, "there can be only one!", 300);
		static readonly BanterPhrase ToughBreak = 
			BanterPhrase.ToSuppressed(56, "tough break!");
		static readonly BanterPhrase Unlucky = 
			BanterPhrase.ToSuppressed(57, "unlucky!");
		static readonly BanterPhrase WeAreGrandmasterServe = 
			BanterPhrase.ToSuppressed(58, "remember your advanced serve", 150);
		static readonly BanterPhrase WeakServe = 
			BanterPhrase.ToSuppressed(59, "your serve is weak!", 150);
		static readonly BanterPhrase WhatWasThat = 
			BanterPhrase.ToSuppressed(60, "what was that!?");
		static readonly BanterPhrase WorldClass =
			BanterPhrase.ForIdentified(61, "world-class!");
		#endregion
		#region Fields

		/// <summary>
		/// The single candidate list shared with Sink: the sink writes to it and PickMessage reads
		/// from it.
		/// </summary>
		readonly BanterData _Data;
		#endregion
		#region Finalization & Constructors & Operators

		/// <summary>
		/// The data is created first because the sink's constructor stores it and registers its
		/// handler right away.
		/// </summary>
		public BanterManager()
		{
			_Data = new BanterData();
			Sink = new BanterSink(_Data);
		}
		#endregion
		#region Read-write properties

		public BanterSink Sink { get; private set; }
		#endregion
		#region Methods

		/// <summary>
		/// Returns JPB.VB.UB whenever it differs from GNB.EB, otherwise the supplied fallback; each
		/// caller below passes its own default word.
		/// </summary>
		static string Personalize(string fallback)
		{
			if(JPB.VB.UB != GNB.EB)
				return JPB.VB.UB;
			return fallback;
		}
		static string PersonalizedPronoun
		{
			get
			{
				return Personalize("you");
			}
		}
		static string Hey
		{
			get
			{
				return Personalize("hey");
			}
		}
		/// <summary>
		/// Built from the phrase fields above. Static initializers run in textual order, so this
		/// array must stay below them or it would be filled with nulls. Position n holds the phrase
		/// whose Identifier is n, from 0 through 61.
		/// </summary>
		readonly static BanterPhrase[] Messages = new BanterPhrase[] 
		{
			EastEnders, God, LuckyEdge, Ace, AfterAllThat, Cockney, Awesome, Batman, Wimpy, Buckaroo,
			BrilliantRally, Cashback, Classic, Focus, EatPong, Excellent, Exceptional, FirstRate,
			FocusHey, RaiseRacket, GrandmaServe, GoodEffort, OpponentsInbounds, HardLuck, HitTheBall,
			Impeccable, Impressive, IncredibleStamina, ItsLong, JustPerfect, JustInbounds, LetTheBallBounce,
			Liquid, LovelyStuff, WhatsTheMatterKitten, MarathonRally, MasterStroke, MindTheNet, Net, NetBall,
			NiceCurve, NiceWork, NiceSpin, OhDear, Outstanding, PayAttention, Power, RightOnTheEdge,
			Smashing, Striker, StunningPlay, Superb, TerribleServe, TheBallMustBounceFirst, TheForceIsStrong,
			ThreeHundred, ToughBreak, Unlucky, WeAreGrandmasterServe, WeakServe, WhatWasThat, WorldClass
		};
		/// <summary>
		/// Maps an identifier back to its phrase by array position, e.g. 12 gives Classic. Any id
		/// of 62 or more returns WhatsTheMatterKitten instead of throwing.
		/// </summary>
		public static BanterPhrase FromIdentified(ushort id)
		{
			if(id < Messages.Length)
				return Messages[id];
			return WhatsTheMatterKitten;
		}
		/// <summary>
		/// Returns null once any end-of-point Mark call has set AtEnd, until ResetSink clears it.
		/// Otherwise it delegates the weighted random choice to BanterData. Picking does not remove
		/// the candidate.
		/// </summary>
		public BanterPhrase PickMessage()
		{
			if(Sink.AtEnd)
				return null;
			return _Data.CalculateMessage();
		}
		/// <summary>
		/// Clears the candidate list and every rally flag; the recorded transmitter is kept.
		/// </summary>
		public void ResetSink()
		{
			Sink.Reset();
		}
		#endregion
		#region IDisposable Members

		/// <summary>
		/// Empties the shared candidate list, then passes Sink to UJ.AB.
		/// </summary>
		public void Dispose()
		{
			_Data.Clean();
			UJ.AB(Sink);
		}
		#endregion
		#region BanterPhrase

		/// <summary>
		/// A phrase with its text, its color and a display period that works as a cooldown: after
		/// StartCounting, CalculateMessage does not offer it until the period has elapsed.
		/// </summary>
		public class BanterPhrase
		{
			#region Fields

			readonly string _Message;
			private readonly TimeSpan _DisplayPeriod;
			private DateTime _DisplayStarted;
			Color _MessageColor;
			
			private ushort _Id;
			#endregion
			#region Finalization

			/// <summary>
			/// Protected, so instances come only from the static factories, which also set
			/// MessageColor. displaySeconds becomes a TimeSpan of that many seconds, e.g. 300 is
			/// five minutes. _DisplayStarted starts at DateTime.MinValue, so a fresh phrase is
			/// already Expired.
			/// </summary>
			protected BanterPhrase(ushort id, string message, int displaySeconds)
			{
				this.Identifier = id;
				
				_Message = message;
				_DisplayPeriod = new TimeSpan(0, 0, displaySeconds);
				_DisplayStarted = DateTime.MinValue;
			}
			#endregion
			#region Methods

			/// <summary>
			/// The period defaults to 60 seconds here; ForIdentified below defaults to 40.
			/// </summary>
			public static BanterPhrase ToSuppressed(ushort id, string message, int displaySeconds = 60)
			{
				BanterPhrase result = new BanterPhrase(id, message, displaySeconds);
				result.MessageColor = FNB.EB;
				return result;
			}
			public static BanterPhrase ForIdentified(ushort id, string message, int displaySeconds = 40)
			{
				BanterPhrase result = new BanterPhrase(id, message, displaySeconds);
				result.MessageColor = FNB.EB;

				return result;
			}
			#endregion
			#region Read-only properties

			/// <summary>
			/// True once at least the display period has passed since StartCounting. A period of 0
			/// makes the phrase always eligible, even right after StartCounting.
			/// </summary>
			public bool Expired
			{
				get
				{
					return ((DateTime.UtcNow - _DisplayStarted) >= _DisplayPeriod);
				}
			}
			public Color MessageColor
			{
				get
				{
					return _MessageColor;
				}
				protected set
				{
					_MessageColor = value;
				}
			}
			public ushort Identifier 
			{ 
				get
				{
					return _Id;
				}
				private set
				{
					_Id = value;
				}
			}
			#endregion
			#region Read-only properties

			/// <summary>
			/// Virtual so that AltBanterPhrase can format the stored text on each read.
			/// </summary>
			public virtual string Message 
			{
				get
				{
					return _Message;
				}
			}
			#endregion
			#region Methods

			
			/// <summary>
			/// Restarts the cooldown from now; for a 40 second phrase, Expired stays false for the
			/// next 40 seconds.
			/// </summary>
			public void StartCounting()
			{
				_DisplayStarted = DateTime.UtcNow;
			}
			#endregion
		}
		#endregion
		#region AltBanterPhrase

		/// <summary>
		/// A phrase whose stored text is a format string. The callback is invoked on every Message
		/// read to supply {0}.
		/// </summary>
		sealed class AltBanterPhrase : BanterPhrase
		{
			#region Fields

			private readonly Func<string> _SuffixCallback;
			#endregion
			#region Finalization
			
			AltBanterPhrase(ushort id, string message, int displaySeconds, Func<string> suffixCallback) : 
				base (id, message, displaySeconds)
			{
				_SuffixCallback = suffixCallback;
			}
			#endregion
			#region Methods

			/// <summary>
			/// Uses the same defaults as the base factories: 60 seconds here and 40 for
			/// ForIdentified. The callback must be non-null, because Message calls it without a
			/// check.
			/// </summary>
			public static BanterPhrase ToInstructed(ushort id, string message, Func<string> suffixCallback, int displaySeconds = 60)
			{
				AltBanterPhrase result = new AltBanterPhrase(id, message, displaySeconds, suffixCallback);
				result.MessageColor = FNB.EB;
				
				return result;
			}
			public static BanterPhrase ForIdentified(ushort id, string message, Func<string> suffixCallback, int displaySeconds = 40)
			{
				AltBanterPhrase result = new AltBanterPhrase(id, message, displaySeconds, suffixCallback);
				result.MessageColor = FNB.EB;

				return result;
			}
			#endregion
			#region Read-only properties

			/// <summary>
			/// Calls the callback on every read rather than caching it, so the text tracks the
			/// callback's current value. Stored text without {0} would ignore the value.
			/// </summary>
			public override string Message
			{
				get
				{
					var suffix = _SuffixCallback();
					var message = base.Message;
					
					return string.Format(message, suffix);
				}
			}
			#endregion
		}
		#endregion
		#region BanterData

		/// <summary>
		/// Holds the weighted candidates for the current point. Entries accumulate across
		/// AddBantery calls until Clean, and the same phrase may appear more than once.
		/// </summary>
		public sealed class BanterData
		{
			#region AltBanterData

			/// <summary>
			/// Pairs a phrase with the weight it was added with; the same phrase can carry
			/// different weights in different entries.
			/// </summary>
			private struct AltBanterData
			{
				#region Finalization

				public AltBanterData(float relevance, BanterPhrase message) : this()
				{
					Weight = relevance;
					Phrase = message;
				}
				#endregion
				#region Read-write properties

				public float Weight { get; private set; }
				public BanterPhrase Phrase { get; private set; }
				#endregion
			}
			#endregion
			#region Fields

			readonly List<AltBanterData> _OrphanMessages;
			#endregion
			#region Finalization

			public BanterData()
			{
				_OrphanMessages = new List<AltBanterData>();
			}
			#endregion
			#region Methods

			/// <summary>
			/// Appends without checking for duplicates, so adding a phrase twice gives it two
			/// chances to pass the weight filter.
			/// </summary>
			public void AddBantery(float weighty, BanterPhrase b)
			{
				var data = new AltBanterData(weighty, b);
				_OrphanMessages.Add(data);
			}
			public void Clean()
			{
				_OrphanMessages.Clear();
			}
			/// <summary>
			/// Draws one threshold r from [0, 1] for the whole call and keeps the expired entries
			/// whose weight is at least r; CK.DB then chooses among the survivors. Example: expired
			/// weights 1, 0.7 and 0.05 with r = 0.6 leave the first two. A weight of 1 passes for
			/// every r, because float Random.Range includes its upper bound, while 0.05 passes only
			/// when r is 0.05 or less. Returns null when there are no entries or none has expired.
			/// </summary>
			public BanterPhrase CalculateMessage()
			{
				if(_OrphanMessages.Count == 0)
					return null;

				
				var picked = _OrphanMessages.Where(m => m.Phrase.Expired).ToList();
				
				if(picked.Count == 0)
					return null;
				

				var randomness = UnityEngine.Random.Range(0f, 1f);
				
				Func<AltBanterData, bool> selectWeighty = b => b.Weight >= randomness;
				var pickedAgain = picked.Where(selectWeighty);
				
				Func<AltBanterData, BanterPhrase> selectPhrase = a => a.Phrase;
				var followup = pickedAgain.Select(selectPhrase);
				
				List<BanterPhrase> phrases = followup.ToList();
				
				BanterPhrase result = CK.DB<BanterPhrase>(phrases);
				
				return result;
			}
			#endregion
		}
		#endregion
		#region BanterSink

		/// <summary>
		/// Tracks the state of the current rally through Record and Mark calls. When a ball lands,
		/// it adds weighted phrases to the shared BanterData. RecordShot clears the per-shot flags;
		/// the rest persist until Reset.
		/// </summary>
		public sealed class BanterSink : IDisposable
		{
			readonly BanterData _Data;
			bool _GivenFriendly;
			bool _ProlongedFriendly;
			bool _PreviousFriendly;
			bool _NetFriendly;
			bool _SpellFriendly;
			bool _FriendlyOnTheLine;
			/// <summary>
			/// Set by RecordShot: true when the shot came from the recorded transmitter.
			/// </summary>
			bool _Against;
			PFD _Transmitter;
			int _VolleyCount;
			/// <summary>
			/// Latched on the first shot of a rally when that shot is _Against; only Reset clears
			/// it.
			/// </summary>
			bool _FirstFriendlyIsUnfriendly;
			
			/// <summary>
			/// Passes OnActorStateChanged to BD.AD.WC&lt;OU&gt;. Dispose hands the same handler to
			/// BD.AD.XC&lt;OU&gt;, so the two calls must stay paired.
			/// </summary>
			public BanterSink(BanterData data)
			{
				_Data = data;
				BD.AD.WC<OU>(OnActorStateChanged, null);
			}
			
			public void Dispose()
			{
				BD.AD.XC<OU>(OnActorStateChanged);
			}
			#region Read-write properties

			public bool AtEnd { get; private set; }
			#endregion
			/// <summary>
			/// The count is incremented after the first-shot test. That test therefore sees 0 on
			/// the opening shot, while the Perform checks later see 1.
			/// </summary>
			public void RecordShot(PFD transmitter)
			{
				_Against = (transmitter == _Transmitter);
				
				if(_Against && _VolleyCount == 0)
					_FirstFriendlyIsUnfriendly = true;
				
				
				_VolleyCount++;
				_GivenFriendly = false;
				_ProlongedFriendly = false;
				_NetFriendly = false;
				_SpellFriendly = false;
			}
			/// <summary>
			/// Marks a spell in progress and clears _PreviousFriendly; the overload that takes a
			/// result ends the spell.
			/// </summary>
			public void RecordSpell()
			{
				_ProlongedFriendly = true;
				_PreviousFriendly = false;
			}
			/// <summary>
			/// Sets _GivenFriendly only when the result equals KHD.DB, the shot was not _Against,
			/// and no friendly flag is already set for this shot.
			/// </summary>
			public void RecordSpell(KHD result)
			{
				_ProlongedFriendly = false;
				_PreviousFriendly = true;
				
				if(_Against)
					return;
				
				if(_GivenFriendly || _SpellFriendly)
					return;
				
				if(result == KHD.DB)
					_GivenFriendly = true;
			}
			/// <summary>
			/// Cleared again by the next RecordShot.
			/// </summary>
			public void RecordNetFriendly()
			{
				_NetFriendly = true;
			}
			/// <summary>
			/// Each of these end-of-point marks only sets AtEnd, which makes PickMessage return
			/// null until Reset.
			/// </summary>
			public void MarkFriendlyOnAir()
			{
				SetAtEnd(true);
			}
			public void MarkOpponentInbounds()
			{
				SetAtEnd(true);
			}
			public void MarkBallOnTheFloor()
			{
				SetAtEnd(true);
			}
			public void RecordTransmitter(PFD transmitter)
			{
				_Transmitter = transmitter;
			}
			/// <summary>
			/// Routes to PerformHappinessCheck when the landing transmitter matches the recorded
			/// one, and to PerformHostilityCheck otherwise. Neither path sets AtEnd.
			/// </summary>
			public void MarkFriendlyInbounds(PFD transmitter, Vector3 bounding, Vector3 shootingBall, Vector3? receivingBall, Vector3 netProjection)
			{
				if(transmitter == _Transmitter)
				{
					PerformHappinessCheck(bounding, shootingBall, receivingBall, netProjection);
				}
				else
				{
					PerformHostilityCheck();
				}
				
			}
			/// <summary>
			/// Leaves _Transmitter unchanged, so the recorded transmitter carries over to the next
			/// point.
			/// </summary>
			public void Reset()
			{
				_Data.Clean();
				_VolleyCount = 0;
				_GivenFriendly = false;
				_ProlongedFriendly = false;
				_PreviousFriendly = false;
				_NetFriendly = false;
				_SpellFriendly = false;
				_FriendlyOnTheLine = false;
				SetAtEnd(false);
				_Against = false;
				_FirstFriendlyIsUnfriendly = false;
			}
			public void MarkFaultMoment()
			{
				SetAtEnd(true);
			}
			public void MarkPointOver()
			{
				SetAtEnd(true);
			}
			#region Methods

			bool Unopposed
			{
				get
				{
					return !_Against;
				}
			}
			void SetAtEnd(bool value)
			{
				AtEnd = value;
			}
			/// <summary>
			/// The branches are tried in order, and only the first match adds phrases. Example:
			/// _FirstFriendlyIsUnfriendly with _VolleyCount 1 takes the serve branch even if
			/// _FriendlyOnTheLine is set, and _VolleyCount 0 takes the second branch. Only when
			/// _PreviousFriendly is set do _Against and the count decide; "more than 15" means 16
			/// shots or more.
			/// </summary>
			void PerformHostilityCheck()
			{
				bool endOfMatchServe = (_FirstFriendlyIsUnfriendly && _VolleyCount == 1);
				bool endOfMatch = (_VolleyCount == 0);
				
				if(endOfMatchServe)
				{
					_Data.AddBantery(0.6f, BanterManager.TerribleServe);
					_Data.AddBantery(0.6f, BanterManager.WhatWasThat);
					_Data.AddBantery(0.6f, BanterManager.Focus);
					_Data.AddBantery(0.7f, BanterManager.FocusHey);
					_Data.AddBantery(0.6f, BanterManager.PayAttention);
				}
				else if(endOfMatch)
				{
					_Data.AddBantery(0.6f, BanterManager.OhDear);
					_Data.AddBantery(0.7f, BanterManager.HitTheBall);
					_Data.AddBantery(0.6f, BanterManager.Focus);
					_Data.AddBantery(0.7f, BanterManager.FocusHey);
					_Data.AddBantery(0.6f, BanterManager.PayAttention);
				}
				else if(_FriendlyOnTheLine)
				{
					_Data.AddBantery(0.2f, BanterManager.GrandmaServe);
					_Data.AddBantery(0.5f, BanterManager.WeAreGrandmasterServe);
					_Data.AddBantery(0.5f, BanterManager.WeakServe);
				}
				else if(!_PreviousFriendly)
				{
					_Data.AddBantery(1f, BanterManager.LetTheBallBounce);
					_Data.AddBantery(0.7f, BanterManager.TheBallMustBounceFirst);
					_Data.AddBantery(0.5f, BanterManager.RaiseRacket);
				}
				else
				{
					// Here, _Against with more than 15 shots passes a new VKB to BD.AD.OC.
					// Otherwise net phrases are added only when _NetFriendly is set and no spell
					// is open.
					if(_Against)
					{
						if(_VolleyCount > 15)
						{
							BD.AD.OC<VKB>(new VKB());
							_Data.AddBantery(0.7f, BanterManager.AfterAllThat);
						}
						else
						{
							if(_NetFriendly && !_ProlongedFriendly)
							{
								_Data.AddBantery(0.6f, BanterManager.HardLuck);
								_Data.AddBantery(1f, BanterManager.MindTheNet);
								_Data.AddBantery(1f, BanterManager.Net);
								_Data.AddBantery(1f, BanterManager.NetBall);
							}
						}
					}
					else
					{
						// _GivenFriendly, set by RecordSpell with KHD.DB, takes priority over the
						// long-rally phrases.
						if(_GivenFriendly)
						{
							_Data.AddBantery(1f, BanterManager.LuckyEdge);
							_Data.AddBantery(1f, BanterManager.JustInbounds);
							_Data.AddBantery(1f, BanterManager.RightOnTheEdge);
						}
						else
						{
							if(_VolleyCount > 15)
							{
								BD.AD.OC<VKB>(new VKB());
								_Data.AddBantery(0.7f, BanterManager.AfterAllThat);
								_Data.AddBantery(0.7f, BanterManager.GoodEffort);
								_Data.AddBantery(0.7f, BanterManager.HardLuck);
								_Data.AddBantery(0.1f, BanterManager.TheForceIsStrong);
								_Data.AddBantery(0.6f, BanterManager.ToughBreak);
								_Data.AddBantery(0.5f, BanterManager.Unlucky);
							}
						}
					}
				}
			}
			/// <summary>
			/// Uses the same first-match order as PerformHostilityCheck. When the shot was not
			/// _Against (netMatch), only the depth test on netProjection.z can add a phrase. Long
			/// rallies add stamina phrases, with three more past 25 shots. The final branch adds
			/// shot-quality phrases plus a fixed generic set.
			/// </summary>
			void PerformHappinessCheck(Vector3 bounding, Vector3 shootingBall, Vector3? receivingBall, Vector3 netProjection)
			{
				bool endOfMatchServe = (_FirstFriendlyIsUnfriendly && _VolleyCount == 1);
				bool netMatch = Unopposed;
				
				if(endOfMatchServe)
				{
					BD.AD.OC<UKB>(new UKB());
					_Data.AddBantery(1f, BanterManager.Ace);
					_Data.AddBantery(0.6f, BanterManager.Excellent);
					_Data.AddBantery(0.6f, BanterManager.Exceptional);
					_Data.AddBantery(0.6f, BanterManager.FirstRate);
					_Data.AddBantery(0.6f, BanterManager.Impeccable);
					_Data.AddBantery(0.6f, BanterManager.JustPerfect);
					_Data.AddBantery(0.6f, BanterManager.Outstanding);
					_Data.AddBantery(0.6f, BanterManager.WorldClass);
				}
				else if(netMatch)
				{
					// Only a projection z below -4.496 adds ItsLong; any other value adds nothing.
					if(netProjection.z < -4.496f)
						_Data.AddBantery(1f, BanterManager.ItsLong);
				}
				else if(_VolleyCount > 15)
				{
					BD.AD.OC<WKB>(new WKB());
					_Data.AddBantery(1f, BanterManager.IncredibleStamina);
					_Data.AddBantery(1f, BanterManager.BrilliantRally);
					_Data.AddBantery(1f, BanterManager.MarathonRally);
					
					if(_VolleyCount > 25)
					{
						_Data.AddBantery(0.8f, BanterManager.EastEnders);
						_Data.AddBantery(0.4f, BanterManager.God);
						_Data.AddBantery(0.5f, BanterManager.Liquid);
					}
				}
				else
				{
					// Later assignments replace earlier ones, so only one animation reaches HG.BB:
					// BLB or ALB overrides ZKB from the depth test. Example: a receiving magnitude
					// of 40 with bounding.y 2 picks ALB, while bounding.y 4 picks BLB, because the
					// first test wins and the > 30 test sits in its else.
					Action animation = null;
					
					if(netProjection.z > 4.1959996f)
					{
						animation = () => BD.AD.OC<ZKB>(new ZKB());
						
						_Data.AddBantery(0.7f, BanterManager.OpponentsInbounds);
					}
					// A zero shooting vector skips the spin check.
					if(shootingBall != Vector3.zero)
					{
						var ballJumped = LK.IB(shootingBall, 0f);
						float ballWeight = ballJumped.magnitude;
						
						if(ballWeight > 6f)
						{
							_Data.AddBantery(0.7f, BanterManager.NiceCurve);
							_Data.AddBantery(0.3f, BanterManager.NiceSpin);
						}
					}
					
					if(receivingBall.HasValue)
					{
						var netLeap = LK.IB(receivingBall.Value, 0f);
						float netWeight = netLeap.magnitude;
						
						if(netWeight > 15f && bounding.y > 3.5f)
						{
							_Data.AddBantery(1f, BanterManager.Awesome);
							_Data.AddBantery(1f, BanterManager.Smashing);
							
							animation = () => BD.AD.OC<BLB>(new BLB());
							
						}
						else
						{
							if(netWeight > 30f)
							{
								_Data.AddBantery(0.7f, BanterManager.Power);
								_Data.AddBantery(0.2f, BanterManager.Wimpy);
								_Data.AddBantery(0.4f, BanterManager.NiceSpin);
								_Data.AddBantery(0.05f, BanterManager.ThreeHundred);
								
								animation = () => BD.AD.OC<ALB>(new ALB());
							}
						}
					}
					
					// Called even when animation is still null because no test above matched.
					HG.BB(animation);
					
					// These generic phrases are added on every shot that reaches this branch, so
					// whenever r is 0.6 or less the weight-0.6 entries are candidates.
					_Data.AddBantery(0.1f,BanterManager.Cockney);
					_Data.AddBantery(0.05f,BanterManager.Batman);
					_Data.AddBantery(0.05f,BanterManager.Buckaroo);
					_Data.AddBantery(0.1f,BanterManager.Cashback);
					_Data.AddBantery(0.3f,BanterManager.Classic);
					_Data.AddBantery(0.05f,BanterManager.EatPong);
					_Data.AddBantery(0.5f,BanterManager.Excellent);
					_Data.AddBantery(0.5f,BanterManager.FirstRate);
					_Data.AddBantery(0.5f,BanterManager.Impressive);
					_Data.AddBantery(0.05f,BanterManager.Liquid);
					_Data.AddBantery(0.5f,BanterManager.LovelyStuff);
					_Data.AddBantery(0.1f,BanterManager.WhatsTheMatterKitten);
					_Data.AddBantery(0.5f,BanterManager.MasterStroke);
					_Data.AddBantery(0.6f,BanterManager.NiceWork);
					_Data.AddBantery(0.6f,BanterManager.Outstanding);
					_Data.AddBantery(0.2f,BanterManager.Striker);
					_Data.AddBantery(0.6f,BanterManager.StunningPlay);
					_Data.AddBantery(0.6f,BanterManager.Superb);
				}
			}
			/// <summary>
			/// Recomputed on every notification, so any change whose BC is not typeof(DIB) clears
			/// the flag.
			/// </summary>
			void OnActorStateChanged(OU change)
			{
				_FriendlyOnTheLine = change.BC == typeof(DIB);
			}
			#endregion
		}
		#endregion
	}
}
