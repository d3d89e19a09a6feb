/*
 * Holds one language's code, name and flag id plus its display state. Select and Deselect switch
 * alpha between 1 and 0.5 and turn the frame on or off. Every new entity starts deselected and
 * clickable. Only the two Chinese codes get an outline color.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class LanguageEntity
	{
		public float Alpha { get; set; }
		public string Name { get; private set; }
		public ushort Id { get; private set; }
		public bool Click { get; set; }
		public string Code { get; private set; }
		public UIColor? OutlineColor { get; private set; }
		public bool ShowOutline { get; private set; }

		public LanguageEntity(string iCode, string iName, ushort iId)
		{
			Code = iCode;
			Name = iName;
			Id = iId;
			Click = true;
			OutlineColor = GetOutlineColor(iCode);
			Deselect();
		}

		public void Deselect()
		{
			Alpha = 0.5f;
			ShowOutline = false;
		}

		public void Select()
		{
			Alpha = 1f;
			ShowOutline = true;
		}

		private UIColor? GetOutlineColor(string iCode)
		{
			if (iCode == "zhcn")
			{
				return Palette.SimplifiedChinese;
			}
			if (iCode == "zhtw")
			{
				return Palette.TraditionalChinese;
			}
			return null;
		}
	}
}
