/*
 * Builds a panel of four LessonCard objects from an AHF and drives it. NS creates the atlas, a
 * root and the panel with its title, picture and close button, then the cards, whose constructors
 * read the owner's _panel and _atlas. MS hands the panel to ZH.QB with a completion callback that
 * pulses the card for the current lesson and then calls onEnded. ZP creates the hint, CP touches
 * it only when it exists, and YP rebuilds every card's labels. Each card keeps its own root, an
 * icon handed to ZH.JB with OpenLesson, an outline and one label per '|'-separated text piece.
 */
using System;
using System.Collections.Generic;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class DTF : KVE<ZSF>, QDB, ATF, ZDB, QCB, IDisposable
	{
private readonly LUF _theme;
private readonly AHF _lessons;
private HM _atlas;
private CHC _panel;
private TOD _hint;
private LessonCard _fourthLesson; private LessonCard _firstLesson; private LessonCard _thirdLesson; private LessonCard _secondLesson; private OD _root;
		public DTF(AHF lessonsFromServer, ZSF item, LUF theme) : base(item)
		{
			_lessons = lessonsFromServer;

			_theme = theme;
			// The item keeps a reference back to this screen, assigned before NDB is called.
			item.RD = this;
			NDB(item.CG);
		}

		public void CP(float delay = 0)
		{
			TR.MB.FD().WB(0f);

			ZH.QB
			(
				_panel,
				delay,
				global::iTween.EaseType.easeInQuad,
				null,
				null,
				0.4f,
				null,
				VHG.PB + 200,
				null,
				global::iTween.LoopType.none,
				null,
				null
			);

			// _hint is only assigned by ShowHint, which only ZP calls, so a CP before any ZP skips
			// the hint.
			if (_hint == null)
				return;

			_hint.XQ(0f, 0.4f);
		}

		public void ZP()
		{
			// ShowHint assigns a fresh _hint on every call, so VQ below acts on the hint just
			// created.
			ShowHint();

			_hint.VQ(0f, 0.4f);
		}

		public void YP()
		{
			// Each card passes its pulse and labels to IJ.AB and builds new labels; the cards stay
			// null until NS has run.
			_firstLesson.Refresh();
			_secondLesson.Refresh();
			_thirdLesson.Refresh();
			_fourthLesson.Refresh();
		}

		protected override void MS(Action onEnded)
		{
			ZH.QB
			(
				_panel,
				null,
				global::iTween.EaseType.easeOutQuad,
				null,
				null,
				0.4f,
				null,
				GG.BB(GG.BB(120f)),
				null,
				global::iTween.LoopType.none,
				() =>
				{
					// Inside the callback given to ZH.QB, the current card pulses first and only
					// then is onEnded called.
					PulseCurrentLesson();
					onEnded();
				},
				null
			);
			// Called straight away, not from the callback, so it does not wait for the panel call
			// to finish.
			TR.MB.GD().WB(0f);
		}

		protected override void FR()
		{
			LDB();

			IJ.AB(_root);

			EM.AB<HM>(_atlas);

			IJ.AB(_firstLesson);

			IJ.AB(_secondLesson);

			IJ.AB(_thirdLesson);

			IJ.AB(_fourthLesson);
		}

		protected override void NS()
		{
			_atlas = new IM(VE.BB, LQ.KQ.OO.TD, null).LB();
			_root = new AI("Lessons", null, null, null, null, QO);

			_panel = JVF.AB
			(
				_root,
				22,
				13,
				new IG((float)FG.BB(FG.BB(86f)), -VHG.PB),
				0f,
				"Black Panel"
			);

			// The same theme text serves as both the key and the shown text of the title.
			var titleKey = _theme.AB.IB;
			var title = _theme.AB.IB;

			YHC.XR
			(
				titleKey,
				title,
				XGC.QB,
				null,
				NG.BB(NG.BB(111f)),
				_panel,
				MG.CB(new MG(20f, -2f)),
				null,
				2f + YHC.JU(0.1f),
				null,
				null,
				null,
				NG.BB(NG.BB(350f)),
				null,
				GHC.GB,
				default(XHC),
				ZHC.OO,
				null,
				null,
				null,
				NG.BB(NG.BB(4.44f)),
				null,
				null,
				null,
				null,
				null,
				null,
				false
			);

			JVF.FB
			(
				_panel,
				_atlas.OB,
				VQ.IB,
				MG.CB(new MG(6f, 10f)),
				null,
				default(UnityEngine.Vector3),
				2f,
				1f,
				"Picture",
				default(MM)
			);

			JVF.CB
			(
				_panel,
				_panel.YR,
				new Action(YE.DF),
				default(MM),
				null,
				null,
				2f,
				MG.CB(new MG(740f, -29f)),
				"CloseButton"
			);

			// Cards are built last because their constructors read _panel and _atlas, which must
			// already be assigned above.
			_firstLesson = new LessonCard(this, _lessons.HB);
			_secondLesson = new LessonCard(this, _lessons.JB);
			_thirdLesson = new LessonCard(this, _lessons.IB);
			_fourthLesson = new LessonCard(this, _lessons.FB);
		}

		private void ShowHint()
		{
			_hint = TOD.OX
			(
				YE.CG,
				OG.BB(OG.BB(10f)),
				NG.BB(NG.BB(300f)),
				null,
				4f
			);
		}

		private void PulseCurrentLesson() 
		{
			// The pairing does not follow declaration order: OA pulses the third card and LA the
			// second. Any other value pulses nothing.
			switch (_lessons.GB) {
				case NEB.FA:
					_firstLesson.Pulse();
				break;
				case NEB.OA:
					_thirdLesson.Pulse();
				break;
				case NEB.LA:
					_secondLesson.Pulse();
				break;
				case NEB.NA:
					_fourthLesson.Pulse();
				break;
			}
		}

		/// <summary>
		/// One lesson's UI: a root placed at the lesson's JB position, an icon, an outline, and
		/// labels kept in _labels so Refresh can replace them.
		/// </summary>
		private sealed class LessonCard : IDisposable
		{
			private readonly AI _root;
			private readonly BHF _info;
			private readonly DTF _owner;
			private LL _icon;
			private HAC _pulse; private List<YHC> _labels;

			public LessonCard(DTF psmm, BHF lessonInfo)
			{
				_owner = psmm;
				_info = lessonInfo;
				
				_root = new AI(lessonInfo.HB.ToString(), null, null, psmm._panel, null, 0f); 
				_root.YL = MG.CB(lessonInfo.JB);

				CreateIcon();

				LL.XR(
					psmm._atlas.OB, 
					VQ.AB, 
					null,
					"Outline", 
					MG.CB(new MG(0f, -11f)), 
					null,
					3f, 
					_root,
					1f,
					MM.BB, 
					1f
				);
				CreateLabels();
			}

			public void Dispose()
			{
				IJ.AB(_pulse);
			}

			public void Pulse()
			{
				// Each call builds a new HAC on the icon and stores it in _pulse, which Dispose
				// and Refresh pass to IJ.AB.
				_pulse = new HAC(_icon, 1000, 0.35f, 1f, 0.5f, 1f);
				OJ.AB(_pulse.KB());
			}

			public void Refresh()
			{
				IJ.AB(_pulse);
				// Old labels go to IJ.AB before CreateLabels assigns a new list, so the card no
				// longer holds any of them.
				_labels.ForEach(label => IJ.AB(label));

				CreateLabels();
			}

			private void CreateIcon()
			{
				_icon = LL.XR
				(
					_owner._atlas.OB,
					_info.KB,
					null,
					"Icon",
					null,
					null,
					1f,
					_root,
					1f,
					MM.BB,
					1f
				);
				
				ZH.JB(_icon, OpenLesson);
			}

			private void CreateLabels()
			{
				// The split decides the layout: "A|B" gives two pieces and two labels, while text
				// without a pipe, even an empty string, gives one piece and the single-label
				// branch.
				var splitLessons = _info.IB.IB.Split('|'); 
				_labels = new List<YHC>();

				if (splitLessons.Length > 1) 
				{
					for (var pipeIndex = 0; pipeIndex < splitLessons.Length; pipeIndex++) 
					{
						// Each piece gets second offset 110 + index * 45: index 0 at 110, 1 at
						// 155, 2 at 200. A trailing '|' adds an empty piece and so an empty label.
						_labels.Add(
							YHC.XR
							(
								_info.IB.IB,
								splitLessons[pipeIndex],
								_info.LB,
								null,
								NG.BB(NG.BB(57f)),
								_root,
								MG.CB(new MG(0f, 110 + (pipeIndex * 45))),
								null,
								3f + YHC.JU(0.1f),
								null,
								null,
								null,
								NG.BB(NG.BB(220f)),
								null,
								GHC.HB,
								XHC.BB,
								ZHC.OO,
								null,
								null,
								null,
								NG.BB(NG.BB(4f)),
								null,
								null,
								null,
								null,
								null,
								null,
								false
							)
						);
					}

					return;
				}

				// One piece: the whole text at the lesson's own GB position, with width argument
				// 250 instead of the 220 used per piece.
				_labels.Add(
					YHC.XR
					(
						_info.IB.IB,
						_info.IB.IB,
						_info.LB,
						null,
						NG.BB(NG.BB(57f)),
						_root,
						_info.GB,
						null,
						3f + YHC.JU(0.1f),
						null,
						null,
						null,
						NG.BB(NG.BB(250f)),
						null,
						GHC.HB,
						XHC.BB,
						ZHC.OO,
						null,
						null,
						null,
						NG.BB(NG.BB(4f)),
						null,
						null,
						null,
						null,
						null,
						null,
						false
					)
				);
			}
			
			/// <summary>
			/// Handed to ZH.JB with the icon in CreateIcon; passes the lesson's HB to the owner's
			/// YE.LJ.
			/// </summary>
			private void OpenLesson() =>
				_owner.YE.LJ(_info.HB);
		}
	}
}
