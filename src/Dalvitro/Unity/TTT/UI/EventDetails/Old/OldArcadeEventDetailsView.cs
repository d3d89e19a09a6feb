/*
 * Builds and animates the arcade event details overlay for one EventDetailsViewModel. OnPrepare
 * creates the overlay group and three retained materials, then the picture, panel, titles, the
 * view model's child rows and a select panel, and parks the group at its start spot. OnDisplay
 * lets the presenter take input and slides the group in; AnimateOut slides it away. Select and
 * back both go through the presenter, and OnDispose releases what OnPrepare retained.
 */
using System;
using Dalvitro.Unity.Ui.Orthographic;
using Dalvitro.Unity.Extensions;
using static Dalvitro.Unity.TTT.Assets.Models.MainMenu.Arcade;
using Dalvitro.Unity.TTT.Interfaces.Ui;
using Dalvitro.Unity.TTT.Scenes.MainMenu.Widgets;
using Dalvitro.Unity.TTT.UI.Translations.Screens;
using Dalvitro.Unity.TTT.UI.Widget;
using Dalvitro.Unity.TTT.UI.Widgets;
using Dalvitro.Unity.TTT.Widgets;
using Dalvitro.Unity.Widgets;
using UnityEngine;
using Lanrimex.Unity.Core;
using IInstance = Dalvitro.Unity.Widgets.IInstance;

namespace Dalvitro.Unity.TTT.UI.EventDetails.Old
{
	public class OldArcadeEventDetailsView : View<OldArcadeEventDetailsPresenter>, IOldArcadeEventDetailsPresentable, IArcadeEventDetails
	{
		readonly EventDetailsViewModel model;
		readonly IArcadeEventDetailsTranslations translations;

		/// <summary>
		/// Root of every widget made in OnPrepare; moving it moves the whole overlay.
		/// </summary>
		OverlayGroup instance;
		IMaterialis material;
		IMaterialis pictureMaterial;

		ClearPanel selectPanel;
		IMaterialis	outlineMaterial;

		public OldArcadeEventDetailsView (OldArcadeEventDetailsPresenter presenter, EventDetailsViewModel model, IArcadeEventDetailsTranslations translations) : base (presenter)
		{
			this.model = model;
			this.translations = translations;

			// The presenter calls AnimateOut and Dispose through View, so the link is made here at
			// construction.
			presenter.View = this;
		}

		public void AnimateOut (Action onComplete)
		{	
			selectPanel.AnimateOut (0.0f, 0.4f);

			// Slides the group left by one screen width from where it stands. onComplete goes to
			// MoveTo, so the caller continues only after the slide.
			instance.MoveTo (time: 0.4f, x: -YScreen.width, onComplete: onComplete);

			Audio.Sfx.Effects.OptionsOverlayClose ().Play (0);
		}

        protected override void OnDisplay(Action onComplete)
        {
			presenter.Display ();
			TickerUnity.Display (model.ArcadeTickerText);
			// Puts the group back at its start spot, so each display slides in from the same place
			// even after AnimateOut moved it.
			Reset ();

			Action actualComplete = onComplete;


			instance.MoveTo (time: 0.5f, easeType: iTween.EaseType.easeInOutQuad, y: (float)(PY)60.0f);
			// The caller's onComplete is tied to the select panel's animation, not to the group's
			// move.
			selectPanel.AnimateIn (0.5f, 0.4f, true, actualComplete);


            Audio.Sfx.Effects.OptionsOverlayOpen().Play(0);
			
		}
			

        protected override void OnDispose ()
		{
			presenter.Dispose ();

			// The three materials retained in OnPrepare are released here one for one.
			pictureMaterial.ReleaseIfNotNull ();

			material.ReleaseIfNotNull();

			outlineMaterial.ReleaseIfNotNull ();

			instance.DisposeIfNotNull();

			selectPanel.DisposeIfNotNull ();
		}

        protected override void OnPrepare()
        {
			instance = new OverlayGroup ("EventDetails") {
				ZOrder = 1.0f
			};

			material =
				new Materialis (
					Assets.Shaders.AlphaSelfIllumAlphaCombine,
					Assets.Textures.Atlases.EventDetailsAtlas)
					.Retain ();

			pictureMaterial =
				new Materialis (
					Assets.Shaders.SelfIllum,
					Assets.Textures.MainMenu.Arcade.Stands)
					.Retain ();

			outlineMaterial =
				new Materialis (
					Assets.Shaders.AlphaSelfIllum,
					Assets.Textures.Atlases.ArcadeStickers)
					.Retain ();

			// The picture is chosen by model.Id; see CreateEventPicture.
			CreateEventPicture (instance, model.Id, pictureMaterial, outlineMaterial, translations);

			CreatePanel (instance);

			CreateEventTypeTitle (instance);

			CreateEventTitle (instance, model.EventTitle, model.EventTitleHeight);

			// The child view adds its type-specific rows under the same group, using the event
			// details atlas material made above.
			model.ChildView.Create (instance, material.Material);

            // Tapping select plays the event sound, then asks the presenter to start the event.
            selectPanel = ClearPanel.CreateSelect(() => {
                Audio.Sfx.Effects.PlayEvent().Play(0);
                presenter.OnRequestedSelect();
            }, (float)(PY)84f);

			// Sets the start position that OnDisplay animates from.
			Reset ();
        }


		void CreateEventTypeTitle(IInstance parent){
			Label.Create (
				"EventTypeTitle",
				translations.Arcade.Text,
				Styles.TitleSilver,
				null,
				(float)(SX)132f,
				parent: parent,
				position: (Point) new SPoint (218.0f, 97),
				zindex: 3.0f + Widgets.Label.AddZIndexDebugValue(0.1f),
				width: (float)(SX)645.0f,
				padding: 13,
				strokeSize: (float)(SX)5.28f)
				;
		}

		/// <summary>
		/// Only the listed ids get a picture, each with a circle or diamond frame. Any other id
		/// hides the picture object and returns before the outline is added.
		/// </summary>
		static void CreateEventPicture(IInstance parent, int id, IMaterialis materialis, IMaterialis outlineMaterial, IArcadeEventDetailsTranslations translations) {
			Shapes shape;

			var pictureApi = ArcadeStandsModalDialogShapes.Instantiate(parent: null, name: "Picture");
			pictureApi.Parent = parent;

			var circlePosition = new Vector3 ((float)(SX)112, (float)(SY)230, 5);
			var diamondPosition = new Vector3 ((float)(SX)114, (float)(SY)232, 5);

			switch(id)
			{
			case 0:
				shape = Shapes.Circle;
				break;
			case 2:
				shape = Shapes.Diamond;
				break;
			case 4:
				shape = Shapes.Circle;
				break;
			case 7:
				shape = Shapes.Diamond;
				break;
			case 9:
				shape = Shapes.Circle;
				break;
			case 11:
				shape = Shapes.Diamond;
				break;
			case 13:
				shape = Shapes.Circle;
				break;
			case 16:
				shape = Shapes.Diamond;
				break;
			case 18:
				shape = Shapes.Circle;
				break;
			case 20:
				shape = Shapes.Diamond;
				break;
			case 22:
				shape = Shapes.Circle;
				break;
			case 25:
				shape = Shapes.Diamond;
				break;

			default:
				pictureApi.GameObject.SetActive (false);
				return;
			}

			// Name of the one child to keep, with the id padded to three digits: id 7 gives
			// sticker_007.
			var name = "sticker_{0}".Fill (id.ToString ("D3"));

			// Diamond stickers use 280 where circles use 300.
			var scale = shape == Shapes.Diamond ? new Vector3 (0, (float)(SX)280, (float)(SY)280) : new Vector3 (0, (float)(SX)300, (float)(SY)300);

			// Hides every child except the root and the named sticker. The sticker is put on the
			// OrthoGui layer, placed by shape, turned, scaled and given the picture material. If
			// no child has the name, all of them are hidden.
			pictureApi.GameObject.GetComponentsInChildren<Transform> ().ForEach (t => {
				if (t.gameObject == pictureApi.GameObject) {
					return;
				}

				if (t.gameObject.name != name) {

					t.gameObject.SetActive(false);

					return;
				}

				t.gameObject.layer = (int)UnityLayers.OrthoGui;
				t.localPosition = shape == Shapes.Circle ? circlePosition : diamondPosition;
				t.rotation = new Vector3(0.0f, 90.0f, 180.0f).ToQuaternion();
				t.localScale = scale;
				t.gameObject.GetComponent<Renderer>().material = materialis.Material;
			});
			// Picks the outline sprite that matches the chosen shape and draws it with the sticker
			// atlas material.
			ScreenComponents.AddGraphic (parent, outlineMaterial.Material, shape == Shapes.Circle ? Atlases.ArcadeStickers.Circle : Atlases.ArcadeStickers.Diamond, (Point) new SPoint (30, 149), null, default(Vector3), 6, 1.0f, "Outline");
		}

		static void CreateEventTitle(IInstance parent, string text, float height) {
			EventDetailsContent.CreateEventTitle (text, parent);
		}

		/// <summary>
		/// Fills the panel with a TwoTexVertSplit material, using the black atlas as _MainTex, the
		/// red atlas as _SubTex and 0.25 for _XVert.
		/// </summary>
		static void CreatePanel(IInstance parent)
		{
			var instance = new Material (Assets.Shaders.Custom.TwoTexVertSplit);
			instance.SetTexture ("_MainTex", (Texture)Assets.Textures.Atlases.Panels.BlackAtlas);
			instance.SetTexture ("_SubTex", (Texture)Assets.Textures.Atlases.Panels.RedAtlas);
			instance.SetFloat ("_XVert", 1.0f / 4.0f);

			Widgets.Panel.Create (position: new SPoint (0, 74), width: 24, height: 10, material: instance, name: "Panel", parent: parent);
		}

		enum Shapes
		{
			Circle  = 0,
			Diamond = 1,
		};

		/// <summary>
		/// Both OnPrepare and OnDisplay start from here; OnDisplay then moves Y from this point to
		/// (PY)60.
		/// </summary>
		void Reset()
		{
			#region specific
			instance.X = (float)(PX)54f;
			instance.Y = -(float)(PY)600f;
			#endregion
		}
	}
}
