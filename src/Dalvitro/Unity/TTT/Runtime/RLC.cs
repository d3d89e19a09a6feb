/*
 * QT entry carrying a number (UC), a callback (RC) and a text key; its seven int values go
 * straight to the QT base.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class RLC : QT
	{

		private readonly string textKey;

		private int number;

		public int UC
		{
			get
			{
				return this.number;
			}
			private set
			{
				this.number = value;
			}
		}

		public Action<ZLC> RC
		{
			get
			{
				return this.callback;
			}
			private set
			{
				this.callback = value;
			}
		}

		private Action<ZLC> callback;

		public RLC(int number, int value1, int value2, int value3, int value4, int value5, int value6,
			int value7, Action<ZLC> callback, string textKey = "") :
			base(value1, value2, value3, value4, value5, value6, value7)
		{
			this.textKey = textKey;
			this.UC = number;
			this.RC = callback;
		}

		/// <summary>
		/// Sets LC to CreateContent, which looks up the text key through LQ.KQ.AQ.XP.IB each time
		/// LC is invoked.
		/// </summary>
		protected override void FC()
		{
			this.LC = this.CreateContent;
		}

		private CN CreateContent()
		{
			return LQ.KQ.AQ.XP.IB(this.textKey);
		}
	}
}
