/*
 * Writes values into a settings object and passes strings to YC.TL, remembering the last one
 * shown. BF leads to OnHidden, which calls HD and then onClosed.
 */
using System;
using Dalvitro.Unity.TTT.Runtime;

namespace A
{
	public sealed class SWE : ZYB<TWE>
	{
		private readonly Action onClosed;
		private readonly UW settings;
		private string displayedValue;

		public SWE(Action closed, UW settings) : base(true)
		{
			onClosed = closed;
			this.settings = settings;
		}

		public void AF(ushort value)
		{
			settings.NB = value;
		}

		public void BF()
		{
			MC.EB(YC.BJ).GB(OnHidden).FB(null);
		}

		public void CF()
		{
			YC.RL();
			// Resends settings.OB only when it differs from the value EF last passed to YC.TL.
			if (displayedValue != settings.OB)
			{
				YC.TL(settings.OB);
			}
		}

		public void DF(string value)
		{
			settings.OB = value;
			YC.RL();
		}

		public void EF(string value)
		{
			displayedValue = value;
			YC.TL(value);
		}

		private void OnHidden()
		{
			HD();
			onClosed();
		}
	}
}
