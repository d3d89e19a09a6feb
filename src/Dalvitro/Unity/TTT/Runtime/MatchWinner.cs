/*
 * Shows a "<team> wins!" label and drives the camera, label and director tweens of the win
 * sequence, then disposes the label. Setup must run before Show or Hide, because both animations
 * use _winner and the full-size _winnerScale that Setup records. Show plays the sequence forward
 * and calls onComplete after disposing. Hide runs the same steps with direction 0. Before
 * animating, both send the local player's frame range to the scoreboard.
 */
using System;
using System.Collections;
using global::Lanrimex.IO;
using Dalvitro.Unity.TTT;
using global::Lanrimex.Unity.MonoBehavior;
using global::Lanrimex.Unity.GUI;
using global::Lanrimex.Unity.Utils;
using global::Lanrimex.Core;
using Lanrimex.Unity.Log;
using global::Lanrimex.Unity.Rendering;
using global::Lanrimex.Unity.Utils.Coroutines;
using Vector3 = global::UnityEngine.Vector3;
using WaitForSeconds = global::UnityEngine.WaitForSeconds;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class MatchWinner : IMatchWinner, IDisposable
	{
		private readonly MatchWinnerData _data;
		private readonly string _team;
		private readonly IScoreboard _scoreboard;
		private bool _disposed;
		private LabelWidget _winner;
		private Vector3 _winnerScale;

		public MatchWinner(string team, IScoreboard scoreboard, MatchWinnerData data)
		{
			_team = team;
			_scoreboard = scoreboard;
			_data = data;
		}

		/// <summary>
		/// Tries up to three styles in turn until the measured text fits in the screen width minus
		/// 80px. If the triumph style measures wider than that, the bankrupt style is measured. If
		/// that is also too wide, the regular style is used without being measured.
		/// </summary>
		private static LabelWidget CreateWidget(string team)
		{
			var style = MPApp.Context.TriumphTextStyle;
			var winnerText = string.Format("{0} wins!", team);
			var area = UIScreen.Width - 80.px();
			var fontSize = style.MeasureFont(winnerText);
			if (fontSize > area)
			{
				style = MPApp.Context.BankruptTextStyle;
				fontSize = style.MeasureFont(winnerText);

				if (fontSize > area)
				{
					style = MPApp.Context.RegularTextStyle;
				}
			}

			var widget = LabelWidget.Create("Title", winnerText, style, null, null, 3f, 0f, WidgetDepth.Foreground);
			widget.WidthBinder = UIScreen.Width / 2.0f;
			widget.TopOffset = 120.px();

			return widget;
		}

		/// <summary>
		/// The team-wins animation is yielded, so the one-second wait starts only after it
		/// finishes.
		/// </summary>
		public IEnumerator Show(Action onComplete)
		{
			CalcFramesForPlayerEvent();
			TweenHelper.FadeTo(_winner, 1f, null, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, 0.6f,
				null, null);
			yield return new WaitForSeconds(0.5f);
			yield return AsyncCoroutine.Wrap(DoTeamWinsAnimation(1));
			yield return new WaitForSeconds(1.0f);
			// The remove animation is started but not yielded, so it runs alongside the 0.4s wait
			// that comes before Dispose.
			AsyncCoroutine.Wrap(DoRemoveAnimation());
			yield return new WaitForSeconds(0.4f);
			Dispose();
			InvokeHandler.Safe(onComplete);
		}

		public void Dispose()
		{
			// The flag lets both Show and Hide reach Dispose, and lets callers call it as well,
			// without disposing the label twice.
			if (_disposed)
			{
				return;
			}

			_disposed = true;
			UShare.Dispose(_winner);
		}

		/// <summary>
		/// Keeps the full scale and shrinks the label to 75%. DoTeamWinsAnimation then scales it
		/// back up to _winnerScale.
		/// </summary>
		public void Setup()
		{
			_winner = CreateWidget(_team);
			_winnerScale = _winner.TransformLocalScale;
			_winner.TransformLocalScale *= 0.75f;
		}

		public IEnumerator Hide()
		{
			// direction 0 makes quickDuration and slowDuration zero and is also passed to each
			// tween, so the yields inside the animation pass without real waiting.
			CalcFramesForPlayerEvent();
			AsyncCoroutine.Wrap(DoTeamWinsAnimation(0));
			yield return new WaitForSeconds(1.0f);
			AsyncCoroutine.Wrap(DoRemoveAnimation());
			yield return new WaitForSeconds(0.4f);
			Dispose();
		}

		private IEnumerator DoTeamWinsAnimation(float direction)
		{
			var camera = TTTMatchWinStage.Current.WinCamera;
			var cameraRig = TTTMatchWinStage.Current.CameraRig;
			// The sign of side mirrors every x target, so side -1 moves the rig to x = -5.176 and
			// the camera to x = -2.525.
			var side = _scoreboard.WinnerSide();
			var quickDuration = 0.5f * direction;
			var slowDuration = 3.4f * direction;
			var fieldOfView = DeviceValue.Pick<int>(43, 48, 43);
			TweenHelper.MoveTo(cameraRig, null, iTween.EaseType.easeInOutQuad, null, null,
				new Vector3(5.176f * side, 2.709f, 0.079f), direction, null, null, null, null, iTween.LoopType.none,
				null, null);
			TweenHelper.MoveTo(camera, null, iTween.EaseType.easeInOutQuad, null, null,
				new Vector3(2.525f * side, 3.286f, -0.75f), direction, null, null, null, null, iTween.LoopType.none,
				null, null);
			CameraTween.FieldOfViewTo(camera, fieldOfView, slowDuration, 0f, iTween.EaseType.easeInOutQuad,
				"MatchWinner.Zoom", null);
			WidgetTween.MoveTo(_winner, null, iTween.EaseType.linear, null, null, direction, null, 50.px(), null,
				iTween.LoopType.none, null, null);
			TweenHelper.ScaleTo(_winner, null, _winnerScale, direction, iTween.EaseType.linear, null);
			
			Director.Instance.Zoom(direction * 0.7f, 0.2f);
			
			yield return new WaitForSeconds(quickDuration);

			// After the first half-wait, the camera root moves by -side over quickDuration.
			TweenHelper.MoveTo(Director.CameraRoot, null, iTween.EaseType.linear, null, null, null, quickDuration,
				-side, null, null, null, iTween.LoopType.none, null, null);
			yield return new WaitForSeconds(quickDuration);
		}

		private IEnumerator DoRemoveAnimation()
		{
			// Slides the label one screen width to the left over 0.5s, then zooms the director out
			// during the last 0.5s.
			WidgetTween.MoveTo(_winner, null, iTween.EaseType.easeInQuad, null, null, 0.5f, -UIScreen.Width, null,
				null, iTween.LoopType.none, null, null);
			yield return new WaitForSeconds(0.5f);
			Director.Instance.Zoom(2f, 1f);
			yield return new WaitForSeconds(0.5f);
		}

		private void CalcFramesForPlayerEvent()
		{
			var side = _data.Side;
			// Side is 1-based, so Side 1 reads Indexes[0] from both the begin and the end record.
			var index = side - 1;
			var forLocal = new PlayerFrameRange(_data.LocalBegin.Index, _data.LocalBegin.Indexes[index],
				_data.LocalEnd.Index, _data.LocalEnd.Indexes[index]);
			_scoreboard.BroadcastLocalPlayer(forLocal);
		}
	}
}
