namespace Dalvitro.Unity.TTT.Runtime
{
	/// <summary>
	/// 表示領域データ
	/// </summary>
	public sealed class QXE
	{
		private string labelText;
		private float height;

		/// <summary>
		/// ラベルテキスト
		/// </summary>
		public string LabelText
		{
			get
			{
				return this.labelText;
			}
			private set
			{
				this.labelText = value;
			}
		}

		/// <summary>
		/// 高さ
		/// </summary>
		public float Height
		{
			get
			{
				return this.height;
			}
			private set
			{
				this.height = value;
			}
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public QXE(float height, string labelText)
		{
			// Immutable once built: both values are set only here.
			this.Height = height;
			this.LabelText = labelText;
		}
	}
}
