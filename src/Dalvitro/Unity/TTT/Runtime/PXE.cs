namespace Dalvitro.Unity.TTT.Runtime
{
	using System;

	/// <summary>
	/// GUIボタンデータ
	/// </summary>
	public sealed class PXE
	{
		private int enabledFlag;
		private QXE[] areas;
		private float totalLength;
		private int tagColor;
		private string labelText;
		private int labelColor;
		private Func<CN> action;
		private int labelFontSize;

		/// <summary>
		/// タグ色
		/// </summary>
		public int DC
		{
			get
			{
				return this.tagColor;
			}
			private set
			{
				this.tagColor = value;
			}
		}

		/// <summary>
		/// タグ・ラベル間隔
		/// </summary>
		public int HC
		{
			get;
			private set;
		}

		/// <summary>
		/// ラベル色
		/// </summary>
		public int FC
		{
			get
			{
				return this.labelColor;
			}
			private set
			{
				this.labelColor = value;
			}
		}

		/// <summary>
		/// ラベルフォントサイズ
		/// </summary>
		public int IC
		{
			get
			{
				return this.labelFontSize;
			}
			private set
			{
				this.labelFontSize = value;
			}
		}

		/// <summary>
		/// 表示領域
		/// </summary>
		public QXE[] BC
		{
			get
			{
				return this.areas;
			}
			private set
			{
				this.areas = value;
			}
		}

		/// <summary>
		/// 全長
		/// </summary>
		public float CC
		{
			get
			{
				return this.totalLength;
			}
			private set
			{
				this.totalLength = value;
			}
		}

		/// <summary>
		/// 実行処理
		/// </summary>
		public Func<CN> GC
		{
			get
			{
				return this.action;
			}
			private set
			{
				this.action = value;
			}
		}

		/// <summary>
		/// ラベルテキスト
		/// </summary>
		public string EC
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
		/// 有効化フラグ
		/// </summary>
		public int AC
		{
			get
			{
				return this.enabledFlag;
			}
			private set
			{
				this.enabledFlag = value;
			}
		}

		/// <summary>
		/// キー設定テキスト
		/// </summary>
		public string JC
		{
			get;
			private set;
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		private PXE(QXE[] areas, string labelText, QT definition, VDF keyTexts)
		{
			// Fixed layout values shared by every button: a total length of 12 and a tag-to-label
			// gap of 296, whatever the definition says.
			this.CC = 12f;
			this.HC = 296;
			// The key hint text always comes from the same keyTexts entry (JB), whichever kind is
			// built.
			this.JC = keyTexts.JB.IB;
			this.EC = labelText;
			this.BC = areas;
			// The tag colour is the same definition field (KC) that KB switches on, so the kind
			// also serves as the tag colour.
			this.DC = definition.KC;
			this.GC = definition.LC;
			this.AC = definition.BC;
			this.IC = definition.DC;
			this.FC = definition.CC;
		}

		/// <summary>
		/// インスタンスを生成する
		/// </summary>
		/// <param name="definition">QT</param>
		/// <param name="keyTexts">VDF</param>
		/// <param name="labels">UDF</param>
		public static PXE KB(QT definition, VDF keyTexts, UDF labels)
		{
			// Picks the text set for this kind. Each kind maps to exactly one factory, and the
			// factory numbers do not follow the case order.
			switch (definition.KC)
			{
			case QXB.BB:
				return PXE.CreateEntry01(definition, keyTexts, labels);
			case QXB.DB:
				return PXE.CreateEntry09(definition, keyTexts, labels);
			case QXB.FB:
				return PXE.CreateEntry07(definition, keyTexts, labels);
			case QXB.HB:
				return PXE.CreateEntry05(definition, keyTexts, labels);
			case QXB.IB:
				return PXE.CreateEntry08(definition, keyTexts, labels);
			case QXB.KB:
				return PXE.CreateEntry11(definition, keyTexts, labels);
			case QXB.MB:
				return PXE.CreateEntry03(definition, keyTexts, labels);
			case QXB.NB:
				return PXE.CreateEntry10(definition, keyTexts, labels);
			case QXB.OB:
				return PXE.CreateEntry02(definition, keyTexts, labels);
			case QXB.PB:
				return PXE.CreateEntry12(definition, keyTexts, labels);
			case QXB.QB:
				return PXE.CreateEntry04(definition, keyTexts, labels);
			case QXB.RB:
				return PXE.CreateEntry06(definition, keyTexts, labels);
			case QXB.SB:
				return PXE.CreateEntry13(definition, keyTexts, labels);
			case QXB.TB:
				return PXE.CreateEntry14(definition, keyTexts, labels);
			case QXB.UB:
				return PXE.CreateEntry15(definition, keyTexts, labels);
			// Unknown kinds fall back to the CreateEntry01 texts instead of throwing, so a new
			// kind shows the first button's labels until it gets its own case.
			default:
				return PXE.CreateEntry01(definition, keyTexts, labels);
			}
		}

		/// <summary>
		/// ボタン一覧を生成する
		/// </summary>
		/// <param name="definition">QT</param>
		/// <param name="keyTexts">VDF</param>
		/// <param name="labels">UDF</param>
		private static PXE CreateEntry01(QT definition, VDF keyTexts, UDF labels)
		{
			// Every factory builds two areas of heights 128 and 350 in that order. Only the key
			// texts and the label differ between factories.
			return new PXE(new QXE[]
			{
				new QXE(128f, keyTexts.BB.IB),
				new QXE(350f, keyTexts.CB.IB)
			}, labels.AB.IB, definition, keyTexts);
		}

		/// <summary>
		/// ボタン一覧を生成する
		/// </summary>
		/// <param name="definition">QT</param>
		/// <param name="keyTexts">VDF</param>
		/// <param name="labels">UDF</param>
		private static PXE CreateEntry02(QT definition, VDF keyTexts, UDF labels)
		{
			return new PXE(new QXE[]
			{
				new QXE(128f, keyTexts.DB.IB),
				new QXE(350f, keyTexts.EB.IB)
			}, labels.BB.IB, definition, keyTexts);
		}

		/// <summary>
		/// ボタン一覧を生成する
		/// </summary>
		/// <param name="definition">QT</param>
		/// <param name="keyTexts">VDF</param>
		/// <param name="labels">UDF</param>
		private static PXE CreateEntry03(QT definition, VDF keyTexts, UDF labels)
		{
			return new PXE(new QXE[]
			{
				new QXE(128f, keyTexts.FB.IB),
				new QXE(350f, keyTexts.GB.IB)
			}, labels.CB.IB, definition, keyTexts);
		}

		/// <summary>
		/// ボタン一覧を生成する
		/// </summary>
		/// <param name="definition">QT</param>
		/// <param name="keyTexts">VDF</param>
		/// <param name="labels">UDF</param>
		private static PXE CreateEntry04(QT definition, VDF keyTexts, UDF labels)
		{
			return new PXE(new QXE[]
			{
				new QXE(128f, keyTexts.HB.IB),
				new QXE(350f, keyTexts.IB.IB)
			}, labels.DB.IB, definition, keyTexts);
		}

		/// <summary>
		/// ボタン一覧を生成する
		/// </summary>
		/// <param name="definition">QT</param>
		/// <param name="keyTexts">VDF</param>
		/// <param name="labels">UDF</param>
		private static PXE CreateEntry05(QT definition, VDF keyTexts, UDF labels)
		{
			return new PXE(new QXE[]
			{
				new QXE(128f, keyTexts.KB.IB),
				new QXE(350f, keyTexts.LB.IB)
			}, labels.EB.IB, definition, keyTexts);
		}

		/// <summary>
		/// ボタン一覧を生成する
		/// </summary>
		/// <param name="definition">QT</param>
		/// <param name="keyTexts">VDF</param>
		/// <param name="labels">UDF</param>
		private static PXE CreateEntry06(QT definition, VDF keyTexts, UDF labels)
		{
			return new PXE(new QXE[]
			{
				new QXE(128f, keyTexts.MB.IB),
				new QXE(350f, keyTexts.NB.IB)
			}, labels.FB.IB, definition, keyTexts);
		}

		/// <summary>
		/// ボタン一覧を生成する
		/// </summary>
		/// <param name="definition">QT</param>
		/// <param name="keyTexts">VDF</param>
		/// <param name="labels">UDF</param>
		private static PXE CreateEntry07(QT definition, VDF keyTexts, UDF labels)
		{
			return new PXE(new QXE[]
			{
				new QXE(128f, keyTexts.OB.IB),
				new QXE(350f, keyTexts.PB.IB)
			}, labels.GB.IB, definition, keyTexts);
		}

		/// <summary>
		/// ボタン一覧を生成する
		/// </summary>
		/// <param name="definition">QT</param>
		/// <param name="keyTexts">VDF</param>
		/// <param name="labels">UDF</param>
		private static PXE CreateEntry08(QT definition, VDF keyTexts, UDF labels)
		{
			return new PXE(new QXE[]
			{
				new QXE(128f, keyTexts.QB.IB),
				new QXE(350f, keyTexts.RB.IB)
			}, labels.HB.IB, definition, keyTexts);
		}

		/// <summary>
		/// ボタン一覧を生成する
		/// </summary>
		/// <param name="definition">QT</param>
		/// <param name="keyTexts">VDF</param>
		/// <param name="labels">UDF</param>
		private static PXE CreateEntry09(QT definition, VDF keyTexts, UDF labels)
		{
			return new PXE(new QXE[]
			{
				new QXE(128f, keyTexts.SB.IB),
				new QXE(350f, keyTexts.TB.IB)
			}, labels.IB.IB, definition, keyTexts);
		}

		/// <summary>
		/// ボタン一覧を生成する
		/// </summary>
		/// <param name="definition">QT</param>
		/// <param name="keyTexts">VDF</param>
		/// <param name="labels">UDF</param>
		private static PXE CreateEntry10(QT definition, VDF keyTexts, UDF labels)
		{
			return new PXE(new QXE[]
			{
				new QXE(128f, keyTexts.UB.IB),
				new QXE(350f, keyTexts.VB.IB)
			}, labels.JB.IB, definition, keyTexts);
		}

		/// <summary>
		/// ボタン一覧を生成する
		/// </summary>
		/// <param name="definition">QT</param>
		/// <param name="keyTexts">VDF</param>
		/// <param name="labels">UDF</param>
		private static PXE CreateEntry11(QT definition, VDF keyTexts, UDF labels)
		{
			return new PXE(new QXE[]
			{
				new QXE(128f, keyTexts.WB.IB),
				new QXE(350f, keyTexts.XB.IB)
			}, labels.KB.IB, definition, keyTexts);
		}

		/// <summary>
		/// ボタン一覧を生成する
		/// </summary>
		/// <param name="definition">QT</param>
		/// <param name="keyTexts">VDF</param>
		/// <param name="labels">UDF</param>
		private static PXE CreateEntry12(QT definition, VDF keyTexts, UDF labels)
		{
			return new PXE(new QXE[]
			{
				new QXE(128f, keyTexts.YB.IB),
				new QXE(350f, keyTexts.ZB.IB)
			}, labels.LB.IB, definition, keyTexts);
		}

		/// <summary>
		/// ボタン一覧を生成する
		/// </summary>
		/// <param name="definition">QT</param>
		/// <param name="keyTexts">VDF</param>
		/// <param name="labels">UDF</param>
		private static PXE CreateEntry13(QT definition, VDF keyTexts, UDF labels)
		{
			return new PXE(new QXE[]
			{
				new QXE(128f, keyTexts.FC.IB),
				new QXE(350f, keyTexts.GC.IB)
			}, labels.NB.IB, definition, keyTexts);
		}

		/// <summary>
		/// ボタン一覧を生成する
		/// </summary>
		/// <param name="definition">QT</param>
		/// <param name="keyTexts">VDF</param>
		/// <param name="labels">UDF</param>
		private static PXE CreateEntry14(QT definition, VDF keyTexts, UDF labels)
		{
			return new PXE(new QXE[]
			{
				new QXE(128f, keyTexts.DC.IB),
				new QXE(350f, keyTexts.EC.IB)
			}, labels.OB.IB, definition, keyTexts);
		}

		/// <summary>
		/// ボタン一覧を生成する
		/// </summary>
		/// <param name="definition">QT</param>
		/// <param name="keyTexts">VDF</param>
		/// <param name="labels">UDF</param>
		private static PXE CreateEntry15(QT definition, VDF keyTexts, UDF labels)
		{
			return new PXE(new QXE[]
			{
				new QXE(128f, keyTexts.BC.IB),
				new QXE(350f, keyTexts.CC.IB)
			}, labels.PB.IB, definition, keyTexts);
		}
	}
}
