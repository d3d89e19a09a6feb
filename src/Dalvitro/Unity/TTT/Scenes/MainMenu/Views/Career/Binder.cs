/*
 * Drives one career binder model in the main menu: it swaps the open and locked binder parts,
 * places a translated title label, and builds the sticker widgets for one career level. The
 * constructor only looks up the level's content node and, for the Club level, adds a title.
 * ViewModel must be assigned before PrepareContents, which builds the Sticker and AdWatchSticker
 * arrays. The sticking, flashing and unlock methods all read those arrays. AnimateOpen or
 * OpenImmediately record the starting rotations that Close later tweens back to.
 */
using Resolution = Dalvitro.Unity.Widgets.Resolution;
using System;
using UnityEngine;
using static Dalvitro.Unity.TTT.Audio.Sfx;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Models;
using Dalvitro.Unity.TTT.Scenes.MainMenu.ViewModels.Career;
using Dalvitro.Unity.Widgets;
using Dalvitro.Unity.TTT.UI;
using Dalvitro.Unity.TTT.UI.Widgets;
using Dalvitro.Unity.TTT.Interfaces;

namespace Dalvitro.Unity.TTT.Scenes.MainMenu.Views.Career
{
	public class Binder : IDisposable
	{
		/// <summary>
		/// Used both as the label's name and as part of the content node path.
		/// </summary>
		readonly string name;
		readonly CareerLevel level;
		readonly Func<ITexturino> stickerTextureProvider;
		/// <summary>
		/// Node that every sticker created in PrepareContents is placed under.
		/// </summary>
		readonly IInstance content;

		/// <summary>
		/// The single current title label; it is replaced whenever the binder is locked or
		/// unlocked.
		/// </summary>
		Label title;
		/// <summary>
		/// Z angles recorded by the last open call, so Close can return to them; they stay 0 until
		/// an open method runs.
		/// </summary>
		float initialMidRotation;
		float initialTopRotation;

		/// <summary>
		/// Start as empty lambdas so the forwarding handlers can invoke them even when nothing has
		/// subscribed.
		/// </summary>
		Action<Int32> adStickerClicked = (a) => {};
		Action<Int32> stickerClicked = (a) => {};

		#region Init

		public Binder(IInstance instance, string name, CareerLevel level, Func<ITexturino> stickerTextureProvider)
		{
			this.name = name;
			this.level = level;
			this.stickerTextureProvider = stickerTextureProvider;

			Instance = instance;
			// The content node path is built from the binder name, so each binder finds its own
			// level content.
			content = Instance.FindChild("BINDER_BOT/{0}_LEVEL_CONTENT".Fill(name));

			// Only the Club binder gets a title here; the other levels get one when Lock or Unlock
			// is called.
			if (level == CareerLevel.Club)
				CreateUnlockedTitle();
		}

		#endregion

		#region Public Instancemethods

		public void PrepareContents()
		{
			var stickerTexture = stickerTextureProvider();

			// Materials are built from the provider's texture before any sticker is constructed.
			Sticker.CreateMaterials(stickerTexture);
			AdWatchSticker.CreateMaterials(stickerTexture);

			// Each level maps ViewModel slots 0–7 to a different ordering of event nodes, so
			// ViewModel.Stickers needs at least 8 entries and ViewModel.Adverts at least 2.
			switch (level)
			{
				case CareerLevel.Club:
					Stickers = new[]
					{
						new Sticker(ViewModel.Stickers[0], content, "E01_{0}_training_001"),
						new Sticker(ViewModel.Stickers[1], content, "E03_{0}_tournament_001"),
						new Sticker(ViewModel.Stickers[2], content, "E02_{0}_mini_001"),
						new Sticker(ViewModel.Stickers[3], content, "E06_{0}_throwdown_002"),
						new Sticker(ViewModel.Stickers[4], content, "E05_{0}_training_002"),
						new Sticker(ViewModel.Stickers[5], content, "E04_{0}_throwdown_001"),
						new Sticker(ViewModel.Stickers[6], content, "E07_{0}_tournament_003"),
						new Sticker(ViewModel.Stickers[7], content, "E08_{0}_mini_002"),
					};
					AdWatchStickers = new[]
					{
						new AdWatchSticker(ViewModel.Adverts[0], content, "E10_{0}_advert_001"),
						new AdWatchSticker(ViewModel.Adverts[1], content, "E11_{0}_advert_002"),
					};
					break;

				case CareerLevel.National:
					Stickers = new[]
					{
						new Sticker(ViewModel.Stickers[0], content, "E01_{0}_training_001"),
						new Sticker(ViewModel.Stickers[1], content, "E09_{0}_tournament_002"),
						new Sticker(ViewModel.Stickers[2], content, "E02_{0}_mini_001"),
						new Sticker(ViewModel.Stickers[3], content, "E04_{0}_throwdown_001"),
						new Sticker(ViewModel.Stickers[4], content, "E05_{0}_training_002"),
						new Sticker(ViewModel.Stickers[5], content, "E06_{0}_throwdown_002"),
						new Sticker(ViewModel.Stickers[6], content, "E07_{0}_tournament_003"),
						new Sticker(ViewModel.Stickers[7], content, "E08_{0}_mini_002"),
					};
					AdWatchStickers = new[]
					{
						new AdWatchSticker(ViewModel.Adverts[0], content, "E10_{0}_advert_001"),
						new AdWatchSticker(ViewModel.Adverts[1], content, "E11_{0}_advert_002"),
					};
					break;

				case CareerLevel.International:
					Stickers = new[]
					{
						new Sticker(ViewModel.Stickers[0], content, "E05_{0}_training_002"),
						new Sticker(ViewModel.Stickers[1], content, "E09_{0}_tournament_002"),
						new Sticker(ViewModel.Stickers[2], content, "E08_{0}_mini_002"),
						new Sticker(ViewModel.Stickers[3], content, "E06_{0}_throwdown_002"),
						new Sticker(ViewModel.Stickers[4], content, "E01_{0}_training_001"),
						new Sticker(ViewModel.Stickers[5], content, "E04_{0}_throwdown_001"),
						new Sticker(ViewModel.Stickers[6], content, "E07_{0}_tournament_003"),
						new Sticker(ViewModel.Stickers[7], content, "E02_{0}_mini_001"),
					};
					AdWatchStickers = new[]
					{
						new AdWatchSticker(ViewModel.Adverts[0], content, "E10_{0}_advert_001"),
						new AdWatchSticker(ViewModel.Adverts[1], content, "E11_{0}_advert_002"),
					};
					break;
			}

			// add events as a last step of the init so that the sticker sound is not initialized from the time the sticker is created till here
			Stickers.ForEach(s => s.Clicked += id => stickerClicked(id));
			AdWatchStickers.ForEach(s => s.Clicked += id => adStickerClicked(id));
		}

		public void UnloadContents()
		{
			// Null checks let this run before PrepareContents has created the arrays.
			if (Stickers != null)
				foreach (var sticker in Stickers)
					sticker.DisposeIfNotNull();

			if (AdWatchStickers != null)
				foreach (var sticker in AdWatchStickers)
					sticker.DisposeIfNotNull();
		}

		/// <summary>
		/// Hides the normal binder halves, shows the locked ones, and replaces the title with the
		/// silver style under the locked part.
		/// </summary>
		public void Lock()
		{
			Instance.FindChild("BINDER_BOT/BINDER_MID").Disable();
			Instance.FindChild("BINDER_BOT/BINDER_MID/BINDER_TOP").Disable();

			Instance.FindChild("BINDER_BOT/BINDER_MID_LOCKED").Enable();
			Instance.FindChild("BINDER_BOT/BINDER_MID_LOCKED/BINDER_TOP_LOCKED").Enable();

			CreateLockedTitle();
		}

		public void Unlock()
		{
			Instance.FindChild("BINDER_BOT/BINDER_MID").Enable();
			Instance.FindChild("BINDER_BOT/BINDER_MID/BINDER_TOP").Enable();

			Instance.FindChild("BINDER_BOT/BINDER_MID_LOCKED").Disable();
			Instance.FindChild("BINDER_BOT/BINDER_MID_LOCKED/BINDER_TOP_LOCKED").Disable();

			CreateUnlockedTitle();
		}

		/// <summary>
		/// Needs PrepareContents to have run, because Stickers is null until then.
		/// </summary>
		public void StopFlashingStickers()
		{
			foreach (var sticker in Stickers)
				sticker.StopFlashing();
		}

		/// <summary>
		/// Unlocks every still-disabled sticker whose id is at or below the given limit. For
		/// example, with newId 3, events 1–3 unlock if they are not yet enabled. The result is
		/// true, and the unlock sound plays once however many stickers changed. A repeat call with
		/// the same ids finds nothing disabled, so it returns false and plays no sound.
		/// </summary>
		public Boolean EnableStickersUpTo(Int32 newId, Int32 lastUnlockedAdWatchStickerId)
		{
			var anyEnabled = false;
			foreach (var sticker in Stickers)
				if (sticker.Enabled == false && sticker.EventId <= newId)
				{
					anyEnabled = true;
					sticker.Unlock();
				}

			foreach (var sticker in AdWatchStickers)
				if (sticker.Enabled == false && sticker.AdvertId <= lastUnlockedAdWatchStickerId)
				{
					anyEnabled = true;
					sticker.Unlock();
				}

			if (anyEnabled)
				Effects.EventUnlocked().Play(0.0f);

			return anyEnabled;
		}

		/// <summary>
		/// Flashes every event sticker whose EventId matches; ad stickers are not checked.
		/// </summary>
		public void FlashSticker(Int32 id)
		{
			foreach (var sticker in Stickers)
				if (sticker.EventId == id)
					sticker.Flash();
		}

		public void OpenImmediately()
		{
			var mid = Instance.FindChild("BINDER_BOT/BINDER_MID");
			var top = Instance.FindChild("BINDER_BOT/BINDER_MID/BINDER_TOP");

			// The rotations are recorded before changing them, so Close can restore them.
			initialMidRotation = mid.LocalRotation.eulerAngles.z;
			initialTopRotation = top.LocalRotation.eulerAngles.z;

			// Snaps to the same 91° that AnimateOpen tweens to, without the animation or its
			// sound.
			mid.SetLocalRotationZ(91);
			top.SetLocalRotationZ(91);
		}

		public void AnimateOpen()
		{
			var mid = Instance.FindChild("BINDER_BOT/BINDER_MID");
			var top = Instance.FindChild("BINDER_BOT/BINDER_MID/BINDER_TOP");

			initialMidRotation = mid.LocalRotation.eulerAngles.z;
			initialTopRotation = top.LocalRotation.eulerAngles.z;

			// "91" instead of "90" because when the binders open, the Stickers Pages might
			// slip onto lower binders and hide their spines, so rotating the top binder 
			// by 91 degrees fixes that issue
			mid.RotateTo(null, iTween.EaseType.easeInOutQuad, true, iTween.LoopType.none, time: 0.7f, z: 91);
			top.RotateTo(null, iTween.EaseType.easeInOutQuad, true, iTween.LoopType.none, time: 0.7f, z: 91);

			Effects.BinderOpen().Play(0.0f);
		}

		public void Close(Single delay = 0)
		{
			var mid = Instance.FindChild("BINDER_BOT/BINDER_MID");
			var top = Instance.FindChild("BINDER_BOT/BINDER_MID/BINDER_TOP");

			// Tweens back to the angles recorded by the last open call, starting after the
			// optional delay.
			mid.RotateTo(delay, iTween.EaseType.easeInOutQuad, true, iTween.LoopType.none, time: 0.7f, z: initialMidRotation);
			top.RotateTo(delay, iTween.EaseType.easeInOutQuad, true, iTween.LoopType.none, time: 0.7f, z: initialTopRotation);

			Effects.CloseEventTicket().Play(0.0f);
		}

		void CreateUnlockedTitle()
		{
			// Disposing the previous label first keeps repeated Lock/Unlock calls from stacking
			// titles.
			title.DisposeIfNotNull();

			var parent = Instance.FindChild("BINDER_BOT/BINDER_MID");
			title = CreateTitle(parent, Styles.TitleBlue);
		}

		void CreateLockedTitle()
		{
			title.DisposeIfNotNull();

			var parent = Instance.FindChild("BINDER_BOT/BINDER_MID_LOCKED");
			title = CreateTitle(parent, Styles.TitleSilver);
		}

		Label CreateTitle(IInstance parent, Style style)
		{
			// The text comes from the key "Binder." plus GetTextId, for example "Binder.National"
			// for the National level.
			var label = (Label) Label.Create(name, TempTranslationsProvider.Get("Binder.{0}".Fill(GetTextId())), style, parent: parent,
				fontSize: (float) (SX) 38f, textAnchor: TextAnchor2.MiddleCenter, alignment: TextAlignment2.Center,
				overflowX: TextOverflowX.ScaledThenHidden, width: (float) (SX) 175f, strokeSize: (float) (SX) 2f);

			label.Layer = Layers.Default;

			label.LocalPosition = new Vector3(-0.016f, 0.13f, 0.561f);
			label.LocalRotation = new Vector3(0.998f, 90, 0).ToQuaternion();
			// Targets whose width is within 5 of 960 use 0.0037, and all others use half that
			// value (0.00185). The z scale is left unchanged.
			var scale = Resolution.TargetSize.Width.RoughlyEquals(960, 5) ? 0.0037f : 0.00185f;
			label.SetLocalScale(scale, scale, label.LocalScale.z);

			return label;
		}

		/// <summary>
		/// Every level other than National or International, Club included, maps to "Club".
		/// </summary>
		String GetTextId()
		{
			switch (level)
			{
				case CareerLevel.National:
					return "National";
					
				case CareerLevel.International:
					return "International";
					
				default:
					return "Club";
			}
		}

		/// <summary>
		/// Releases only the stickers, through UnloadContents.
		/// </summary>
		public void Dispose()
		{
			UnloadContents();
		}

		#endregion

		#region Properties

		public IInstance Instance { get; }

		public Sticker[] Stickers { get; private set; }
		public AdWatchSticker[] AdWatchStickers { get; private set; }
		public BinderViewModel ViewModel { get; set; }

		public event Action<Int32> AdStickerClicked 
		{ 
			add { adStickerClicked += value; }
			remove { adStickerClicked -= value; }
		}

		public event Action<Int32> StickerClicked 
		{ 
			add { stickerClicked += value; }
			remove { stickerClicked -= value; }
		}

		#endregion
	}
}
