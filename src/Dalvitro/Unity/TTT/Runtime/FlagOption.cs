/*
 * Builds one flag entry in the language grid. It loads the flag sprite for the entity's Id and
 * places it with a highlight frame under its own container. Entities with an outline color also
 * get a tinted backing image. Alpha and frame visibility are always read from the LanguageEntity,
 * so callers change the entity with Select or Deselect and then call SetDisPlay. Dispose releases
 * only the flag asset, because the outline asset is passed in by the caller.
 */
using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
	/// <summary>
	/// 条目代理
	/// </summary>
	public sealed class FlagOption : IDisposable
	{
		private readonly UIImage Icon;
		private readonly AssetHandle FlagAsset;
		private readonly LanguageEntity Data;
		private readonly UIImage Outline;
		private UIImage LanguageInfo;

		public FlagOption(UINode IRoot, AssetHandle iOutlineAsset, LanguageEntity iData, UIVector iPostion, Action<LanguageEntity> iOnCliCkCallback)
		{
			Data = iData;

			FlagAsset = new AssetRequest(AssetKeys.Bundles.Flags, AssetKeys.Ui.Language.Flag(Data.Id), null).Load();
			var mRoot = new UIContainer("Flag Overlay" + Data.Id, null, iPostion, IRoot, null, 5f);

			Icon = ImageFactory.Create(mRoot, FlagAsset.Asset, null, new UIVector(4f, 4f), null, new Vector3(), 1f, 1f, "Flag", ImageLayer.Default);
			// Only entities with an outline color get the tinted backing image; for the rest
			// LanguageInfo stays null, which SetDisPlay checks for.
			if (iData.OutlineColor.HasValue)
			{
				InitOutline(mRoot, iOutlineAsset);
			}
			Outline = ImageFactory.Create(mRoot, iOutlineAsset.Asset, Palette.Outline, new UIVector(4f, 4f), null, new Vector3(), 2f, 1f, "Outline", ImageLayer.Default);

			Icon.SetAlpha(Data.Alpha, false);
			Outline.DisplayForced = Data.ShowOutline;

			if (Data.Click)
			{
				// The tap hands back the entity captured at construction, so the callback knows
				// which flag was tapped.
				TweenHelper.OnTap(Icon, () => iOnCliCkCallback.Invoke(iData));
			}
		}

		private void InitOutline(UINode iRoot, AssetHandle iOutlineAsset)
		{
			FlagOption flagOption = this;

			flagOption.LanguageInfo = ImageFactory.Create(iRoot, iOutlineAsset.Asset, Data.OutlineColor, new UIVector(82f, 32f), null, new Vector3(), 1.1f, 1f, "Language Info", ImageLayer.Default);
			flagOption.LanguageInfo.SetAlpha(Data.Alpha, false);
		}

		public void Dispose()
		{
			AssetUtility.Release(FlagAsset);
		}

		/// <summary>
		/// Reapplies entity state to the images; Select and Deselect change only data, so this must
		/// follow them.
		/// </summary>
		public void SetDisPlay()
		{
			Icon.SetAlpha(Data.Alpha, false);

			if (LanguageInfo != null)
			{
				LanguageInfo.SetAlpha(Data.Alpha, false);
			}
			Outline.DisplayForced = Data.ShowOutline;
		}
	}
}
