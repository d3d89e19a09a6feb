/*
 * Builds the event details ticket as an ortho overlay and runs its entrance and exit animations.
 * OnPrepare creates the panel, titles, picture, optional bat selector, child view, tape and select
 * panel from the view model, then calls Reset to park the ticket off-screen and hide the tape and
 * bat selector. OnDisplay and Restore slide the ticket to Y 60 and fade it in, while the
 * AnimateOut variants send it away. The presenter is tied to this view in the constructor and gets
 * Display, Reset, select and change-bat calls from it.
 */
using System;
using static Dalvitro.Unity.Context;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Atlases;
using static Dalvitro.Unity.TTT.Audio.Sfx;
using Dalvitro.Unity.TTT.Interfaces.Ui;
using Dalvitro.Unity.TTT.Scenes.MainMenu;
using Dalvitro.Unity.TTT.Scenes.MainMenu.ViewModels.Career;
using Dalvitro.Unity.TTT.UI.EventDetails.Arcade;
using Dalvitro.Unity.TTT.UI.EventDetails.Training;
using Dalvitro.Unity.TTT.UI.Translations.Screens;
using Dalvitro.Unity.TTT.UI.Widgets;
using Dalvitro.Unity.TTT.Widgets;
using Dalvitro.Unity.Ui.Orthographic;
using Dalvitro.Unity.Widgets;
using UnityEngine;
using Lanrimex.Unity.Core;
using IInstance = Dalvitro.Unity.Widgets.IInstance;

namespace Dalvitro.Unity.TTT.UI.EventDetails
{
	/// <summary>
	/// *********************************
	/// !!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!
	/// THIS IS AN ORTHO VIEW
	/// !!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!
	/// *********************************
	/// </summary>
	public class EventDetailsView : View<EventDetailsPresenter>, IEventDetails, IEventDetailsPresentable
	{
		/// <summary>
		/// Read only while OnPrepare builds the widgets; later changes to it are not reflected on
		/// screen.
		/// </summary>
		private readonly EventDetailsViewModel model;

		private readonly IEventDetailsTranslations translations;
		
		/// <summary>
		/// Holds either the clickable icon or a NullGraphic, so fade and alpha calls work without a
		/// null check.
		/// </summary>
		private IInstance batSelector;

		/// <summary>
		/// Root group that every ticket element is parented to, so moving it moves the whole
		/// ticket.
		/// </summary>
		private OverlayGroup instance;

		/// <summary>
		/// Retained material shared by the bat selector, the child view and the tape; it is
		/// released in OnDispose.
		/// </summary>
		private IMaterialis material;

		/// <summary>
		/// Not parented to the root group, so every animation method has to move it separately.
		/// </summary>
		private ClearPanel selectPanel;

		private OverlayGroup tape;
		
		
		public EventDetailsView( EventDetailsPresenter presenter, EventDetailsViewModel model, IEventDetailsTranslations translations ) : base( presenter )
		{
			this.model = model;
			this.translations = translations;

			presenter.View = this;
		}

		private static IInstance CreateBatSelector(
			IInstance parent,
			IMaterialis material,
			Action onClick )
		{
			var icon = Graphic.Create(
				material.Material,
				EventDetailsAtlas.BatSelector,
				null,
				"BatSelectorIcon",
				new Point( ( float ) ( SX ) 730, ( float ) ( SY ) 286 ),
				null,
				3,
				parent );

			// The sound plays before the callback runs.
			icon.MakeClickable( () =>
			{
				Effects.ChangeBat().Play();
				onClick();
			} );
			
			return icon;
		}

		private static void CreateEventTitle( IInstance parent, string text, float height )
		{
			EventDetailsContent.CreateEventTitle(
				text,
				parent );
		}

		private static void CreateEventTypeTitle( IInstance parent, string text, Point position )
		{
			const string id = "EventTypeTitle";

			Label.Create(
				id,
				text,
				Styles.TitleSilver,
				null,
				( float ) ( SX ) 132,
				parent,
				strokeSize: ( float ) ( SX ) 5.28f,
				overflowX: TextOverflowX.Wrapped,
				padding: 13,
				zindex: 3 + Label.AddZIndexDebugValue( 0.1f ),
				width: ( float ) ( SX ) 495,
				position: position );
		}

		private static void CreatePanel( IInstance parent )
		{
			// Materials used as parameters on a panel MUST be unique
			// Two panels cannot use the same material. 
			var material = new Material( Assets.Shaders.Custom.TwoTexVertSplit );
			material.SetTexture( "_MainTex", Assets.Textures.Atlases.Panels.BlackAtlas );
			material.SetTexture( "_SubTex", Assets.Textures.Atlases.Panels.RedAtlas );
			// Each call builds a new Material, so the uniqueness rule above still holds if more
			// panels are created.
			material.SetFloat( "_XVert", 0.25f );

			Panel.Create(
				new SPoint( 0, 74 ),
				24,
				10,
				material,
				"Panel",
				parent );
		}

		private static void CreatePicture(
			IInstance parent,
			EventPictureModel model,
			float pictureX )
		{
			// Only X varies by event: 94 for tournaments and 110 otherwise, as set in the view
			// model.
			var picture = new EventPicture( model );
			picture.Parent = parent;
			picture.Position = new SPoint( pictureX, 240 );
		}

		/// <summary>
		/// The select panel leaves first, and the tape and bat selector fade with a 0.4 s delay.
		/// The root group then drops past the screen height plus 50, and onComplete is passed to
		/// that move.
		/// </summary>
		public void AnimateOut( Action onComplete )
		{
			selectPanel.AnimateOut( 0, 0.4f );
			tape.FadeTo( 0, delay: 0.4f );
			batSelector.FadeTo( 0, delay: 0.4f );
			instance.MoveTo( 0.3f, iTween.EaseType.linear, time: 0.5f, y: YScreen.height + 50, onComplete: onComplete );
			Effects.CloseEventTicket().Play( 0.4f );
		}

		/// <summary>
		/// Slides the root group one full screen width to the left; the tape and bat selector are
		/// left as they are.
		/// </summary>
		public void AnimateOutLeftwards( Action onComplete )
		{
			selectPanel.AnimateOut( 0, 0.4f );
			// rest handled by parent 
			instance.MoveTo( null, iTween.EaseType.easeInQuad, time: 0.4f, x: -YScreen.width, onComplete: onComplete );
			Effects.CloseEventTicket().Play( 0.1f );
		}

		/// <summary>
		/// Puts both the presenter and the view back to their start state, then replays the
		/// OnDisplay entrance. Unlike OnDisplay, onComplete goes straight to the panel animation
		/// and input is not enabled here.
		/// </summary>
		public void Restore( Action onComplete )
		{
			presenter.Reset();
			Reset();

			instance.MoveTo( null, iTween.EaseType.easeInOutQuad, time: 0.5f, y: ( float ) ( PY ) 60 );
			tape.FadeTo( 1, time: 0.5f, delay: 0.3f );

			selectPanel.AnimateIn( 0.5f, 0.4f, true, onComplete );

			batSelector.FadeTo( 1, time: 0.75f, delay: 0.3f );
			Effects.OpenEventTicket().Play();
		}

		protected override void OnDisplay( Action onComplete )
		{
			presenter.Display();

			instance.MoveTo( null, iTween.EaseType.easeInOutQuad, time: 0.5f, y: ( float ) ( PY ) 60 );
			tape.FadeTo( 1, time: 0.5f, delay: 0.3f );
			// Input is enabled only after the select panel has finished animating in, so the
			// ticket can't be used mid-entrance.
			selectPanel.AnimateIn( 0.5f, 0.4f, true, () =>
			{
				Context.Input.Enable();
				onComplete();
			} );
			batSelector.FadeTo( 1, time: 0.75f, delay: 0.3f );
			
			Effects.OpenEventTicket().Play();
		}

		protected override void OnDispose()
		{
			// The presenter is disposed before the widgets it may still refer to.
			presenter.Dispose();
			
			material.DisposeIfNotNull();
			tape.DisposeIfNotNull();
			instance.DisposeIfNotNull();
			selectPanel.DisposeIfNotNull();
		}

		/// <summary>
		/// Order matters: the root group must exist before any child is parented to it, and the
		/// material before the bat selector, child view and tape. The tape and bat selector must
		/// exist before Reset sets their alpha.
		/// </summary>
		protected override void OnPrepare()
		{
			instance = new OverlayGroup(
				"EventDetails" );
			instance.ZOrder = 1;

			material = new Materialis(
				Assets.Shaders.AlphaSelfIllumAlphaCombine,
				Assets.Textures.Atlases.EventDetailsAtlas ).Retain();

			CreatePanel( instance );

			CreateEventTypeTitle(
				instance,
				model.EventTypeTitle,
				model.EventTypeTitlePosition );

			CreatePicture(
				instance,
				model.Picture,
				model.PictureX );

			CreateEventTitle(
				instance,
				model.EventTitle,
				model.EventTitleHeight );

			// When the model hides the selector, a NullGraphic takes its place so the rest of the
			// code can treat both cases the same way.
			batSelector = model.DisplayBatSelector
				? CreateBatSelector( instance, material, presenter.OnRequestedChangeBat )
				: new NullGraphic();

			model.ChildView.Create( instance, material.Material );

			tape = CreateTape(
				instance,
				material,
				model.Reputation );

			selectPanel = ClearPanel.CreateSelect(
				presenter.OnRequestedSelect,
				( float ) ( PY ) 84 );

			Reset();
		}

		/// <summary>
		/// Groups the tape graphic, the "Top Prize" caption and the reputation value so they fade
		/// and tilt together. The group is rotated to 354 degrees around Z and starts fully
		/// transparent.
		/// </summary>
		private OverlayGroup CreateTape(
			IInstance parent,
			IMaterialis material,
			string reputation )
		{
			var tape = new OverlayGroup( "TapeGroup" );

			tape.Parent = parent;
			tape.Position = new SPoint( -10, 419 );
			tape.LocalZ = 4;

			Graphic.Create(
				material.Material,
				EventDetailsAtlas.Masking,
				UnityLayers.OrthoGui,
				"Tape",
				parent: tape,
				zOrder: 1 );

			const string Id = "Top Prize";
			
			var topPrize = translations.TopPrize.Text;

			var font = Assets.Fonts.CooperBlackBt;
			Label.Create( Id, topPrize, font: font, fontSize: ( float ) ( SX ) 32, parent: tape, position: new SPoint( 32, 41 ), zindex: 4 + Label.AddZIndexDebugValue( 0.1f ), color: ColorExtensions.FromHex("cfcbc1"), strokeColor: ColorExtensions.FromHex("47423e"), width: ( float ) ( SX ) 187, textAnchor: TextAnchor2.TopLeft, overflowX: TextOverflowX.Wrapped, tracking: ( float ) ( SX ) 3.2f);
           	
            const string Id2 = "EventFinishValue";
            
            Label.Create(
                Id2, 
                reputation, 
                font: font, 
                fontSize: ( float ) ( SX ) 40,
                parent: tape, 
                position: new SPoint( 302, 54 ), 
                zindex: 4 + Label.AddZIndexDebugValue( 0.1f ),
                color: Color.white,
                width: ( float ) ( SX ) 150,
                textAnchor: TextAnchor2.MiddleCenter,
                alignment: TextAlignment2.Center,
                overflowX: TextOverflowX.Wrapped,
                tracking: ( float ) ( SX ) 3.38f);
			
			tape.Rotation = new Vector3( 0, 0, 354 ).ToQuaternion();
			tape.SetAlpha( 0, true );

			return tape;
		}

		/// <summary>
		/// Sets the off-screen start position (X 54, Y -600) that OnDisplay and Restore slide from,
		/// and hides the tape and bat selector so they can fade in again.
		/// </summary>
		private void Reset()
		{
			instance.X = ( float ) ( PX ) 54;
			instance.Y = -( float ) ( PY ) 600;

			tape.SetAlpha( 0, false );
			batSelector.SetAlpha( 0, false );
		}
	}
}
