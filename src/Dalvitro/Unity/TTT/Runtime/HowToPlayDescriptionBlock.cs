namespace Dalvitro.Unity.TTT.Runtime
{
	/// <summary>
	/// 表示領域データ
	/// </summary>
	public sealed class HowToPlayDescriptionBlock
	{
		private string text;
		private float y;

		/// <summary>
		/// ラベルテキスト
		/// </summary>
		public string Text
		{
			get
			{
				return this.text;
			}
			private set
			{
				this.text = value;
			}
		}

		/// <summary>
		/// 高さ
		/// </summary>
		public float Y
		{
			get
			{
				return this.y;
			}
			private set
			{
				this.y = value;
			}
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public HowToPlayDescriptionBlock(float y, string text)
		{
			// Immutable once built: both values are set only here.
			this.Y = y;
			this.Text = text;
		}
	}
}
