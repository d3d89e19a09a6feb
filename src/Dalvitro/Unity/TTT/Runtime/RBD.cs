/*
 * Shows timed overlay text for a match: bottom banners, centred notices and an animated score
 * line, all placed under one shared parent. RBD builds each banner and score label fresh, adds it
 * to the `messages` list, and takes it out again through `RemoveMessage` when its last chained
 * `ZJ.EB` callback runs. Centred notices instead come from the SBD string table, which creates
 * them once; they stay out of `messages` and end with `KM(0f)` rather than removal, so they can be
 * shown again. Disposing RBD passes the string table and then the parent to `UJ.AB`.
 */
using System;
using System.Collections.Generic;
using Dalvitro.Unity.TTT.Runtime;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class RBD : IDisposable
	{
		/// <summary>
		/// Holds banner and score items that are currently animating, so that `RemoveAllMessages`,
		/// `HideMessages` and `RevealMessages` can reach them; items leave it through
		/// `RemoveMessage`.
		/// </summary>
		private readonly List<QD> messages = new List<QD>();
		private readonly QD parent;
		private readonly SM skin;
		private readonly SBD stringTable;

		public RBD(SM skin, string matchPointYouDisplayString, string matchPointOppDisplayString)
		{
			this.skin = skin;
			parent = new WM("OverlayMessages", null, null);
			// The string table needs `parent`, so `parent` must be assigned first.
			stringTable = new SBD(parent, matchPointYouDisplayString, matchPointOppDisplayString);
		}

		public void ShowMessage(DYB.XXB msg)
		{
			if (msg == null)
			{
				return;
			}
			// `msg.MB()` runs before `GB` and `KB` are read and passed on.
			msg.MB();
			ShowMessage(msg.GB, msg.KB);
		}

		public void ShowChangeEndsMessage()
		{
			ShowCenterMessage(stringTable.ChangeEnds, 1.6f);
		}

		public void ShowGamePointMessage()
		{
			ShowCenterMessage(stringTable.GamePoint, 1.6f);
		}

		public void ShowLetMessage()
		{
			ShowMessage("Let", 272f, skin, PR.AB, true);
		}

		public void ShowMatchPointYouMessage()
		{
			ShowCenterMessage(stringTable.MatchPointYou, 1.6f);
		}

		public void ShowMatchPointOppMessage()
		{
			ShowCenterMessage(stringTable.MatchPointOpp, 1.6f);
		}

		public void ShowReplayPointMessage()
		{
			ShowCenterMessage(stringTable.ReplayPoint, 1.6f);
		}

		public void ShowYouReceiveMessage()
		{
			ShowMessage("YouReceive", 250f, skin, PR.DB, false);
		}

		public void ShowYourServeMessage(float y = 250f)
		{
			ShowMessage("YourServe", y, skin, PR.EB, false);
		}

		public void ShowSuddenDeathMessage()
		{
			float y = Approx(100f, 350f);
			ShowMessage("SuddenDeath", y, skin, PR.BB, false);
		}

		public void ShowTieBreakMessage()
		{
			float y = Approx(80f, 350f);
			ShowMessage("TieBreak", y, skin, PR.CB, false);
		}

		private static float Approx(float lower, float upper)
		{
			return GN.KB<float>(upper, lower);
		}

		/// <summary>
		/// The named locals document each positional argument of `VD.LR`; `KM(0f)` runs on the new
		/// label before it is returned.
		/// </summary>
		private static VD CreateTextMessage()
		{
			const string name = "NotificationLabel";
			string text = string.Empty;
			XD font = XQ.AO.WB(0.4f, Color.black);
			Color? tint = FNB.EB;
			const QD parent = null;
			var dimensions = new QG(NG.BB(NG.BB(480f)), OG.BB(OG.BB(410f)));
			const float depthOffset = 0f;
			const WJ bounds = null;
			TextAnchor anchor = TextAnchor.UpperCenter;
			TextAlignment alignment = TextAlignment.Center;
			const float lineSpacing = 10f;
			const float letterSpacing = 0.9f;
			float? defaultFontSize = null;
			CCText.BoundingMode boundingMode = default(CCText.BoundingMode);
			
			VD msg = VD.LR(name, text, font, tint,
					   parent, dimensions, depthOffset, bounds, anchor, alignment,
					   lineSpacing, letterSpacing, defaultFontSize, boundingMode
				);
			msg.KM(0f);
			return msg;
		}

		public void ShowMessage(string text, Color color)
		{
			var msg = CreateTextMessage();
			// The original `YL` is saved, `YL` is then set to half of it, and the saved value is
			// passed to `ZJ.UB` over 0.2 with linear easing.
			var finalPosition = msg.YL;
			msg.NR = color;
			msg.LM(0f);
			ZJ.XB(msg, true);
			ZJ.VB(msg, 0f, false);
			msg.YL = finalPosition * 0.5f;
			msg.PR = text;
			ZJ.UB(msg, null, finalPosition, 0.2f, iTween.EaseType.linear, null);
			ZJ.FB(msg, null, iTween.EaseType.linear, true, null, null, 0.2f, null, WG.BB(WG.BB(64f)), null, iTween.LoopType.none, null);
			// Two calls are chained: the first targets 1 with 0.4, and its lambda starts a target
			// of 0 with 1.7 and 0.5, whose lambda calls `RemoveMessage`. The label is never added
			// to `messages`, and `RemoveMessage` accepts that.
			ZJ.EB(msg, 1f, null, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, 0.4f, null, () =>
				{
					ZJ.EB(msg, 0f, 1.7f, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, 0.5f, null, () => RemoveMessage(msg));
				}
				);
		}

		public void ShowScore(int leftScore, int rightScore, int scoringSide)
		{
			// Score text numbers
			const string text = "Hyphen";
			var dimensions = MG.CB(new MG(480f, 276f));

			YL hyphen = YL.LR(ANC.BB, EI.CB(new EI(31f, 19f)), BM.FB, text, dimensions,
							  UG.CB(new UG(6f, 285f)), null, false, 1f, parent, 0f, YM.MiddleCenter, 1f);

			XBD left = new XBD(BM.FB, parent, "LeftScore", MG.CB(new MG(440f, 234f)), 1f, 0f);
			YBD right = new YBD(BM.FB, parent, "RightScore", MG.CB(new MG(520f, 234f)), 1f, 0f);

			// The scorer's label starts one below the new score and is incremented partway through
			// the animation. For example, if scoringSide is 1 and leftScore is 3, the label starts
			// at 2 and later becomes 3.
			left.DU = scoringSide == 1 ? leftScore - 1 : leftScore;
			right.DU = scoringSide == 2 ? rightScore - 1 : rightScore;

			// For any scoringSide other than 1 or 2, the labels are created but no
			// `ShowScoreMessage` call is made and nothing is added to `messages`.
			if (scoringSide == 1)
			{
				ShowScoreMessage(left, right, hyphen);
			}
			else if (scoringSide == 2)
			{
				ShowScoreMessage(right, left, hyphen);
			}
		}

		public void Dispose()
		{
			// The string table's labels live under `parent`, so the table is passed to `UJ.AB`
			// before the parent.
			UJ.AB(stringTable);
			UJ.AB(parent);
		}

		public void RemoveAllMessages()
		{
			if (messages.Count > 0)
			{
				// A non-zero count is logged with `TL.JB` but is still cleared.
				TL.JB("There were {0} overlay messages visible - expected zero.", new object[] { messages.Count });
			}
			// The loop runs backwards because `RemoveMessage` removes entries from `messages`
			// during the loop.
			for (int i = messages.Count - 1; i >= 0; i--)
			{
				QD msg = messages[i];
				ZJ.XB(msg, true);
				RemoveMessage(msg);
			}
		}

		public void HideMessages()
		{
			foreach (var msg in messages)
			{
				// Only entries whose `CM` is true get `ZJ.MB` and `KM(0f)`; `RevealMessages`
				// reverses this with `LM(0f)` and `ZJ.OB`.
				if (msg != null && msg.CM)
				{
					ZJ.MB(msg, false);
					msg.KM(0f);
				}
			}
		}

		public void RevealMessages()
		{
			foreach (var msg in messages)
			{
				if (msg.CM)
				{
					msg.LM(0f);
					ZJ.OB(msg, false);
				}
			}
		}

		public void ShowLoseMessage()
		{
			ShowCenterMessage(stringTable.YouLose, 1.6f);
		}

		public void ShowWinMessage()
		{
			ShowCenterMessage(stringTable.YouWin, 1.6f);
		}

		/// <summary>
		/// Null is ignored, and the `Contains` check lets items that are not in `messages` still
		/// reach `UJ.AB`.
		/// </summary>
		private void RemoveMessage(QD msg)
		{
			if (msg == null)
			{
				return;
			}
			if (messages.Contains(msg))
			{
				messages.Remove(msg);
			}
			UJ.AB(msg);
		}

		/// <summary>
		/// All three items target 1 with 0.5. The scorer's chain then targets 0 with 0.3,
		/// increments `DU`, and targets 1 again with 0.2. Its final lambda targets 0 for all three
		/// and passes each to `RemoveMessage`.
		/// </summary>
		private void ShowScoreMessage(WBD scorerLabel, QD otherLabel, QD hyphen)
		{
			messages.Add(scorerLabel);
			messages.Add(otherLabel);
			messages.Add(hyphen);
			ZJ.EB(otherLabel, 1f, null, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, 0.5f, null, null);
			ZJ.EB(hyphen, 1f, null, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, 0.5f, null, null);
			ZJ.EB(scorerLabel, 1f, null, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, 0.5f, null, () =>
				{
					ZJ.EB(scorerLabel, 0f, 0.3f, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, 0.4f, null, () =>
						{
							scorerLabel.DU++;
							ZJ.EB(scorerLabel, 1f, 0.2f, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, 0.4f, null, () =>
								{
									ZJ.EB(otherLabel, 0f, 0.3f, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, 0.5f, null, () => RemoveMessage(otherLabel));
									ZJ.EB(hyphen, 0f, 0.3f, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, 0.5f, null, () => RemoveMessage(hyphen));
									ZJ.EB(scorerLabel, 0f, 0.3f, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, 0.5f, null, () => RemoveMessage(scorerLabel));
								});
						});
				}
				);
		}

		/// <summary>
		/// `member` defaults to false; only `ShowLetMessage` passes true. The label is placed at x
		/// 480 and height `y`, then handed to `ShowBottomMessage`.
		/// </summary>
		private void ShowMessage(string label, float y, SM skin, YH image, bool member = false)
		{
			const float depthOffset = 0f;
			YL txt = YL.LR(skin.VB, image, BM.FB, label, MG.CB(new MG(480f, y)), member,
						   1f, parent, depthOffset, YM.UpperCenter, 1f);
			ShowBottomMessage(txt, 1.6f);
		}

		private void ShowBottomMessage(QD msg, float seconds = 1.6f)
		{
			messages.Add(msg);
			// The item targets 1 with 0.5, then targets 0 with `seconds`, and is then removed and
			// passed to `UJ.AB`.
			ZJ.EB(msg, 1f, null, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, 0.5f, null, () =>
				{
					ZJ.EB(msg, 0f, seconds, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, 0.5f, null, () => RemoveMessage(msg));
				}
				);
		}

		private void ShowCenterMessage(QD msg, float seconds = 1.6f)
		{
			// The table label is not added to `messages` and ends with `KM(0f)` instead of
			// removal, so the same instance can be shown again on a later call.
			ZJ.VB(msg, 0f, false);
			msg.LM(0f);
			ZJ.EB(msg, 1f, null, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, 0.5f, null, () =>
				{
					ZJ.EB(msg, 0f, seconds, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, 0.5f, null, () => msg.KM(0f));
				}
				);
		}
	}

	/// <summary>
	/// Creates the centred notice labels once, under the parent it is given, and owns them until
	/// disposed.
	/// </summary>
	public sealed class SBD : IDisposable
	{
		private readonly QD parent;

		public SBD(QD parent, string matchPointYouDisplayString, string matchPointOppDisplayString)
		{
			this.parent = parent;
			// A null display string falls back to "match point". Both match-point labels share the
			// name "MatchPoint" but can carry different text.
			matchPointYouDisplayString = matchPointYouDisplayString ?? "match point";
			matchPointOppDisplayString = matchPointOppDisplayString ?? "match point";
			ChangeEnds = Create("ChangeEnds", "change ends", 350f);
			GamePoint = Create("GamePoint", "game point", 350f);
			MatchPointYou = Create("MatchPoint", matchPointYouDisplayString, 350f);
			MatchPointOpp = Create("MatchPoint", matchPointOppDisplayString, 350f);
			ReplayPoint = Create("ReplayPoint", "replay point", 230f);
			YouLose = Create("YouLose", "you lose!", 230f);
			YouWin = Create("YouWin", "you win!", 230f);
		}
		public RND ChangeEnds { get; private set; }

		public RND GamePoint { get; private set; }

		public RND MatchPointYou { get; private set; }

		public RND MatchPointOpp { get; private set; }

		public RND ReplayPoint { get; private set; }

		public RND YouLose { get; private set; }

		public RND YouWin { get; private set; }

		/// <summary>
		/// Each label is centred at x 480 and placed at `height` (350 for in-play notices, 230 for
		/// replay and result); `KM(0f)` runs on it before it is returned.
		/// </summary>
		private RND Create(string name, string text, float height)
		{
			var ret = RND.LR(name, text, XQ.AO.WN.FD, MG.CB(new MG(480f, height)), parent, 2f, 0f, YM.UpperCenter);
			ret.KM(0f);
			return ret;
		}

		public void Dispose()
		{
			UJ.AB(ChangeEnds);
			UJ.AB(GamePoint);
			UJ.AB(MatchPointYou);
			UJ.AB(MatchPointOpp);
			UJ.AB(ReplayPoint);
			UJ.AB(YouLose);
			UJ.AB(YouWin);
		}
	}
}
