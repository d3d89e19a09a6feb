/*
 * Holds the three callbacks and the screen name given by its creator. The view's button clicks
 * invoke the callbacks, and TrackClosing reports the screen name when the view closes.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class MatchResultsPresenter : Presenter<IMatchResultsView>
	{
		private readonly string _screenName;
		private readonly Action _continue;
		private readonly Action _chooseFirst;
		private readonly Action _chooseSecond;

		public MatchResultsPresenter(Action onContinue, Action onFirstOption, Action onSecondOption, string screenName)
			: base(true)
		{
			_continue = onContinue;
			_chooseFirst = onFirstOption;
			_chooseSecond = onSecondOption;
			_screenName = screenName;
		}

		/// <summary>
		/// Back acts as the second option when options exist, and otherwise as continue.
		/// </summary>
		public void HandleBack(bool hasOptions)
		{
			if (hasOptions)
			{
				ChooseSecond();
				return;
			}

			Continue();
		}

		public void Continue()
		{
			_continue.Invoke();
		}

		public void ChooseFirst()
		{
			_chooseFirst.Invoke();
		}

		public void ChooseSecond()
		{
			_chooseSecond.Invoke();
		}

		public void TrackClosing()
		{
			ScreenTracker.Track(_screenName);
		}
	}
}
