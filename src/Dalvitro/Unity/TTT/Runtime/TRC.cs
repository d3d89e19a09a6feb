/*
 * Runs an options screen. KE builds the audio, controls, credits and profile models, plus an
 * optional restore-purchases button, under one root. JE and OnShown then move the stage and
 * cameras and start the AnimateObjectsIn coroutine. Each press handler uses the shared busy flag
 * to block further presses, hides the models through OpenPanel and hands control to a panel
 * object. The panel calls back into ShowScene and ClosePanel, and busy is cleared only in Unlock.
 * Leaving goes either through IE, which releases after moving the cameras to a target, or through
 * OnBack, which hides the models and destroys them a little later.
 */
using System;
using System.Collections;
using Dalvitro.Unity.TTT.Scenes.MainMenu.Controllers;
using UnityEngine;
using EaseType = iTween.EaseType;
using LoopType = iTween.LoopType;

namespace Dalvitro.Unity.TTT.Runtime
{
  /// <summary>
  /// Public entry points are IE, JE, KE, HE and LE; everything else is driven from callbacks
  /// registered inside those calls.
  /// </summary>
  public sealed class TRC : OBB, IDisposable, PBB
  {
    private readonly MKD
      menu;

    private readonly WM
      root;

    private readonly AIB
      ambience;

    private readonly Action<float>
      onExit;

    /// <summary>
    /// Computed once in the constructor from two candidate positions by GN.KB, then used as the
    /// last point of the ShowStage path.
    /// </summary>
    private readonly Vector3
      stageTarget;

    private QD
      audioObject,
      controlsObject,
      creditsObject,
      objectsRoot,
      profileObject;

    /// <summary>
    /// activePanel is set by OpenPanel and disposed by ClosePanel. profileController is set only
    /// for the profile panel and disposed by ShowScene.
    /// </summary>
    private IDisposable
      activePanel,
      profileController;
    
    /// <summary>
    /// transitioning is set by IE so Dispose does nothing while IE's own delayed Release is
    /// pending. busy is true from a press until Unlock. exited is set by HideObjects so that
    /// Release leaves root to DestroyObjects.
    /// </summary>
    private bool
      transitioning,
      busy,
      exited;

    private TKD
      stage;

    private XR
      overlay;

    private SM
      cardMaterial,
      cardShadowMaterial,
      membersCardMaterial,
      creditsMaterial,
      restoreMaterial;

    private TD
      restoreButton;

    private NN
      audioTexture;

    public TRC( QD parent, TKD stageObject, MKD menuController, Action<float> onExitStarted )
    {
      stage = stageObject;
      menu = menuController;
      onExit = onExitStarted;
      ambience = new AIB( "OptionsController" );
      root = new WM( "OptionsController", parent );
      stageTarget = GN.KB( new Vector3( 4.511f, 5.806f, -5.336f ), new Vector3( 4.511f, 6.2f, -5.336f ) );
    }

    /// <summary>
    /// Release and onDone run together inside the callback handed to NJ.AB(3.6f).BB. The camera
    /// paths started by MoveCamerasTo take 3.5, so that wait is 0.1 longer than them.
    /// </summary>
    public void IE( UQC target, Action onDone )
    {
      transitioning = true;
      MoveCamerasTo( target );
      RKD.NKD.FB.PV( 1.0f, 0.3f, null );
      NJ.AB( 3.6f ).BB( () =>
      {
        Release();
        onDone();
      } );
    }

    /// <summary>
    /// OnShown, and through it the camera move and the intro, starts only from the callback given
    /// to NJ.AB(0.3f).BB after ShowStage.
    /// </summary>
    public void JE()
    {
      RGB.EB( this );
      YKD.GB();
      ShowStage();
      NJ.AB( 0.3f ).BB( OnShown );
    }

    public void Dispose()
    {
      if( transitioning )
        return;

      Release();
    }

    /// <summary>
    /// objectsRoot must exist before the Create methods run, because each one parents its model
    /// under it. OnBack is registered here with menu.NB and removed in Release with menu.KB.
    /// onLoaded is called synchronously at the end.
    /// </summary>
    public void KE( Action onLoaded )
    {
      menu.NB( OnBack );
      objectsRoot = new UM( "Objects", null, root );
      CreateAudio();
      CreateControls();
      CreateCredits();
      CreateProfile();
      CreateRestoreButton();
      KK.FB( objectsRoot, 10 );
      onLoaded();
    }

    /// <summary>
    /// Always returns null.
    /// </summary>
    public JUD HE()
    {
      return null;
    }

    public void LE( Action onDone )
    {
      // Keeps the stage's current VL as the y value and only changes x and z, to 1.21 and -3.032.
      ZJ.JB( stage.IV(), 0f, EaseType.easeInOutQuad, false, null, new Vector3( 1.21f, stage.VL, -3.032f ), 0.25f, null, null, null, null, LoopType.none, onDone, null );
    }

    /// <summary>
    /// PW on camera EB is paired with OW in OnCamerasMoved, which is passed as the completion
    /// callback of the second ZJ call.
    /// </summary>
    private void MoveCameras()
    {
      RKD.NKD.EB.PW();
      RKD.NKD.HB.KL = new Vector3( -1.415f, 3.213f, -6.494f );
      QD moved = ZJ.JB( RKD.NKD.EB, 0.6f, EaseType.easeInOutQuad, false, null, new Vector3( 9.032f, 4.37f, 1.411f ), 2.5f, null, null, null, null, LoopType.none, null, null );
      ZJ.SB( moved, 0.6f, EaseType.easeInOutQuad, true, LoopType.none, 2.5f, null, 5.047025f, 52.88606f, 0f, OnCamerasMoved );
    }

    /// <summary>
    /// Places the models at their start offsets, then starts them one at a time, separated by waits
    /// of 0.1, 0.4, 0.1, 0.1 and 0.6 seconds. The restore button therefore starts 1.3 seconds after
    /// the coroutine begins. The overlay field is first assigned in this coroutine.
    /// </summary>
    private IEnumerator AnimateObjectsIn( Action onCreditsLanded )
    {
      KK.FB( objectsRoot, 0 );
      KK.EB( controlsObject, -3 );
      KK.EB( audioObject, -3 );

      KK.EB( profileObject, 13.21f );
      KK.FB( creditsObject, 8 );
      yield return new WaitForSeconds( 0.1f );

      ZJ.JB( controlsObject, null, EaseType.easeOutQuad, null, null, null, 0.4f, 0f, null, null, null, LoopType.none, null, null );
      yield return new WaitForSeconds( 0.4f );

      ZJ.JB( profileObject, null, EaseType.easeOutQuad, null, null, null, 0.4f, 1.66f, null, null, null, LoopType.none, null, null );
      ES.MB.VC().WB( 0.0f );
      menu.OB();
      yield return new WaitForSeconds( 0.1f );

      ZJ.JB( audioObject, null, EaseType.easeOutQuad, null, null, null, 0.4f, 0f, null, null, null, LoopType.none, null, null );
      overlay = ES.MB.YD();
      overlay.WB( 0.0f );
      yield return new WaitForSeconds( 0.1f );

      // onCreditsLanded, which StartIntro sets to StartAmbience, is the completion callback of
      // this call. Ambience therefore begins only when the credits model finishes.
      ZJ.JB( creditsObject, null, EaseType.easeOutQuad, null, null, null, 0.5f, null, 5.618f, null, null, LoopType.none, onCreditsLanded, null );
      creditsObject.BL.DB.JB( 0f );
      yield return new WaitForSeconds( 0.6f );

      JI.RB( restoreButton, null, EaseType.linear, null, 0.4f, 20f, null, LoopType.none, null );
    }

    private void ShowStage()
    {
      // The path passes through a fixed intermediate point and ends at stageTarget.
      QD moved = ZJ.JB( stage, 1f, EaseType.easeInOutQuad, false, new[] { new Vector3( 3.73f, 4.33f, -5.3f ), stageTarget }, null, 2.5f, null, null, null, null, LoopType.none, null, null );
      ZJ.SB( moved, 1f, EaseType.easeInOutQuad, null, LoopType.none, 2.5f, null, null, 161f, null, null );
    }

    private void MoveCamerasTo( UQC target )
    {
      // Both camera paths last 3.5 and each ends at one of the two positions on target, EB and FB.
      stage.LO();
      ZJ.JB( RKD.NKD.EB, null, EaseType.easeInOutQuad, null, new[] { new Vector3( 0, 4, -8 ), target.EB }, null, 3.5f, null, null, null, null, LoopType.none, null, null );
      ZJ.JB( RKD.NKD.HB, null, EaseType.easeInOutQuad, null, new[] { new Vector3( 0, 3.4f, -1.5f ), target.FB }, null, 3.5f, null, null, null, null, LoopType.none, null, null );
    }

    /// <summary>
    /// The objects are destroyed by DestroyObjects, passed to NJ.AB(0.5f).BB, rather than
    /// immediately. exited is set first so a Release in between skips root.
    /// </summary>
    private void HideObjects()
    {
      ES.MB.KC().WB( 0.0f );
      creditsObject.BL.HB( 0.0f );
      overlay.XB();

      QD hidden = ZJ.XB( objectsRoot, true );
      ZJ.JB( hidden, null, EaseType.easeInCirc, null, null, null, 0.4f, null, 8f, null, null, LoopType.none, null, null );
      exited = true;
      NJ.AB( 0.5f ).BB( DestroyObjects );
    }
    
    /// <summary>
    /// onExit receives 0.6f.
    /// </summary>
    private void OnBack()
    {
      BD.YC.HB();
      ambience.GB();
      menu.JB();
      YKD.GB();
      HideObjects();
      onExit.Invoke( 0.6f );
      ZJ.EB( restoreButton, 0f, 0f, EaseType.linear, null, true, LoopType.none, null, 0.3f, null, null );
    }

    private static void OnCamerasMoved() => RKD.NKD.EB.OW();

    /// <summary>
    /// The path strings must match child names in the instantiated model. audioTexture is kept in a
    /// field so Release can pass it to PM.AB&lt;NN&gt;.
    /// </summary>
    private void CreateAudio()
    {
      audioObject = XQ.BP.ZO.XO.AB.BB( nameLocal: "Audio", parent: objectsRoot, withCollider: false );

      audioTexture = XQ.WQ.GQ.FQ.KB.RB();

      Material cabinet = new Material( XQ.EP.LB ) { mainTexture = audioTexture.GC };

      Material backing = new Material( XQ.EP.AB ) { mainTexture = XQ.WQ.GQ.FQ.OB };
      Material shadow = new Material( XQ.EP.AB ) { mainTexture = XQ.WQ.GQ.FQ.LB };
      Material label = new Material( XQ.EP.LB ) { mainTexture = XQ.WQ.GQ.FQ.NB };

      RK.DB( audioObject, cabinet, "Audio/SPKR_ROT_RIGHT/CAB_LOWER" );
      RK.DB( audioObject, cabinet, "Audio/SPKR_ROT_RIGHT/CAB_UPPER" );
      RK.DB( audioObject, cabinet, "Audio/SPKR_ROT_RIGHT/SPEAKER" );
      RK.DB( audioObject, label, "Audio/SPKR_ROT_RIGHT/SPEAKER/TXT_audio" );

      RK.DB( audioObject, backing, "AudioBackingAndShadow/AUDIO_backing" );
      RK.DB( audioObject, shadow, "AudioBackingAndShadow/SPEAKER_SHADOW" );

      // The hit callback ignores hit and point and only calls OnAudioPressed, whose busy check
      // stops repeated presses.
      RK.EB( RK.HB( audioObject, "Audio/SPKR_ROT_RIGHT/HitCube" ), RKD.NKD.EB, null, null, null, null, ( hit, point ) => OnAudioPressed() );
    }

    private void CreateControls()
    {
      controlsObject = XQ.BP.ZO.XO.BB.BB( nameLocal: "Controls", parent: objectsRoot, withCollider: false );

      Material joystick = new Material( XQ.EP.LB ) { mainTexture = XQ.WQ.GQ.FQ.MB };

      Material backing = new Material( XQ.EP.AB ) { mainTexture = XQ.WQ.GQ.FQ.OB };
      Material shadow = new Material( XQ.EP.AB ) { mainTexture = XQ.WQ.GQ.FQ.LB };
      Material label = new Material( XQ.EP.LB ) { mainTexture = XQ.WQ.GQ.FQ.NB };

      RK.DB( controlsObject, joystick, "Joystick(Clone)/JOYSTICK_JUMP/joystick_anim/joystickHead" );
      RK.DB( controlsObject, joystick, "Joystick(Clone)/JOYSTICK_JUMP/joystick_anim/joystickSoft" );
      RK.DB( controlsObject, joystick, "Joystick(Clone)/JOYSTICK_JUMP/joystick_anim/joystickStalk" );
      RK.DB( controlsObject, joystick, "Joystick(Clone)/JOYSTICK_JUMP/joystickBase" );
      RK.DB( controlsObject, label, "Joystick(Clone)/JOYSTICK_JUMP/joystickBase/TXT_controls" );
      RK.DB( controlsObject, joystick, "Joystick(Clone)/JOYSTICK_JUMP/joystickButton" );
      RK.DB( controlsObject, joystick, "Joystick(Clone)/JOYSTICK_JUMP/joystickCircle" );

      RK.DB( controlsObject, backing, "JoystickBackingAndShadow(Clone)/CONTROLS_backing" );
      RK.DB( controlsObject, shadow, "JoystickBackingAndShadow(Clone)/JOYSTICK_SHADOW" );

      RK.EB( RK.HB( controlsObject, "Joystick(Clone)/JOYSTICK_JUMP/HitCube" ), RKD.NKD.EB, null, null, null, null, ( hit, point ) => OnControlsPressed() );
    }

    private void CreateCredits()
    {
      // The model is created with withCollider false, and a separate Hit Cube child with a
      // BoxCollider is added below for pressing.
      creditsObject = XQ.BP.ZO.XO.CB.BB( new Vector3( 1.35f, 5.618f, -4.334f ), LK.KB( new Vector3( 0.0f, 157.0f, 0.0f ) ), parent: objectsRoot, nameLocal: "Credits", withCollider: false );
      creditsObject.YL<CreditsAnimationEvents>();
      creditsObject.BL.GB( XQ.TN.SN.RN.AB );

      creditsMaterial = new TM( XQ.EP.LB, XQ.WQ.GQ.FQ.PB ).RB();

      RK.DB( creditsObject, creditsMaterial, "SOFT_BOUNCE/letter_001" );
      RK.DB( creditsObject, creditsMaterial, "SOFT_BOUNCE/letter_002" );
      RK.DB( creditsObject, creditsMaterial, "SOFT_BOUNCE/letter_003" );
      RK.DB( creditsObject, creditsMaterial, "SOFT_BOUNCE/letter_004" );
      RK.DB( creditsObject, creditsMaterial, "SOFT_BOUNCE/letter_005" );
      RK.DB( creditsObject, creditsMaterial, "SOFT_BOUNCE/letter_006" );
      RK.DB( creditsObject, creditsMaterial, "SOFT_BOUNCE/letter_007" );
      RK.DB( creditsObject, creditsMaterial, "SOFT_BOUNCE/SCORER" );
      RK.DB( creditsObject, creditsMaterial, "SOFT_BOUNCE/WIRES/STRING_CREDITS_LEFT" );
      RK.DB( creditsObject, creditsMaterial, "SOFT_BOUNCE/WIRES/STRING_CREDITS_RIGHT" );
      creditsObject.BL.HB( 0.0f );

      WM hitCube = new WM( "Hit Cube", creditsObject )
      {
        FL = new Vector3( -0.34f, -0.45f, 0f ),
        NL = new Vector3( 1.79f, 0.98f, 0.26f ),
        HL = LK.KB( new Vector3( 0, 90, 0 ) )
      };
      hitCube.YL<BoxCollider>();
      RK.EB( hitCube, RKD.NKD.EB, null, null, null, null, ( hit, point ) => OnCreditsPressed() );
    }

    private void CreateProfile()
    {
      profileObject = XQ.BP.ZO.XO.DB.BB( new Vector3( 0f, 0f, -9.65f ), LK.KB( new Vector3( 0, 190, 0 ) ), parent: objectsRoot, nameLocal: "Profile", localScale: new Vector3(0.9f, 0.9f, 1f), withCollider: false );

      cardMaterial = new TM( XQ.EP.LB, XQ.WQ.GQ.FQ.QB ).RB();
      cardShadowMaterial = new TM( XQ.EP.AB, XQ.WQ.GQ.FQ.RB ).RB();
      membersCardMaterial = new TM( XQ.EP.AB, XQ.WQ.GQ.FQ.SB ).RB();

      RK.DB( profileObject, cardMaterial, "cardBaseBack" );
      RK.DB( profileObject, cardMaterial, "cardBaseFront" );

      RK.DB( profileObject, cardShadowMaterial, "cardBaseShadow" );
      RK.DB( profileObject, cardShadowMaterial, "cardUpperShadow" );

      RK.DB( profileObject, membersCardMaterial, "membersCard" );

      WM hitCube = new WM( "Hit Cube", profileObject )
      {
        FL = new Vector3( -0.13f, 3.05f, -0.69f ),
        NL = new Vector3( 3.3f, 6.12f, 0.46f ),
        HL = new Quaternion()
      };
      hitCube.YL<BoxCollider>();
      RK.EB( hitCube, RKD.NKD.EB, null, null, null, null, ( hit, point ) => OnProfilePressed() );
    }

    /// <summary>
    /// When OD.DB&lt;KV&gt;().FB is false, an OH instance is assigned instead, so OpenPanel, Unlock
    /// and Release always get a restoreButton object. restoreMaterial stays null in that case.
    /// </summary>
    private void CreateRestoreButton()
    {
      if( !OD.DB<KV>().FB )
      {
        restoreButton = new OH();
        return;
      }

      restoreMaterial = new TM( XQ.EP.BB, XQ.WQ.GQ.FQ.TB ).RB();
      // The y offset is QLF.NB minus WG.BB applied twice to 170f.
      restoreButton = YL.RQ( restoreMaterial.VB, NR.AB, null, "RestorePurchases", new QG( QLF.OB, QLF.NB - WG.BB( WG.BB( 170f ) ) ), null, 12, root, 1f, YM.UpLeft, 1f );
      JI.OB( restoreButton, null, EaseType.linear, null, null, LoopType.none, null );
      JI.JB( restoreButton, OnRestorePressed );
    }

    private void ShowHint()
    {
      YKD.EB( "Hey Nameless Player! Add your name to your profile.", "Tailor the game to suit you, or find out who made it!" );
    }

    /// <summary>
    /// The busy check makes a second press do nothing until Unlock clears the flag. The panel gets
    /// ShowScene and ClosePanel as its two callbacks.
    /// </summary>
    private void OnAudioPressed()
    {
      if( busy )
        return;

      busy = true;
      menu.MB();

      var panel = new DNC( ShowScene, ClosePanel );

      // The MC chain runs panel.KE and then panel.JE.
      OpenPanel( panel, () => MC.EB( panel.KE ).GB( panel.JE ).FB() );
    }

    private void OnControlsPressed()
    {
      if( busy )
        return;

      busy = true;
      menu.MB();

      var panel = new ENC( ShowScene, ClosePanel );

      OpenPanel( panel, () => MC.EB( panel.KE ).GB( panel.JE ).FB() );
    }

    private void OnCreditsPressed()
    {
      if( busy )
        return;

      busy = true;
      menu.MB();
      YKD.GB();

      var panel = new WRC( ShowScene, ClosePanel );

      OpenPanel( panel, () => MC.EB( panel.KE ).GB( panel.JE ).FB() );
    }

    /// <summary>
    /// Called from IE's delayed callback or from Dispose. The menu? check allows for a null menu.
    /// Root is destroyed here only if HideObjects has not already scheduled DestroyObjects.
    /// </summary>
    private void Release()
    {
      menu?.KB(OnBack);
      stage = null;
      UJ.AB( overlay );
      if( !exited )
        UJ.AB( root );
      UJ.AB( ambience );

      PM.AB<SM>( cardMaterial );
      PM.AB<SM>( cardShadowMaterial );
      PM.AB<SM>( membersCardMaterial );
      PM.AB<SM>( creditsMaterial );
      UJ.AB( restoreButton );
      PM.AB<SM>( restoreMaterial );

      PM.AB<NN>( audioTexture );
    }

    /// <summary>
    /// Unlike the other panels, this one is also stored in profileController, which ShowScene
    /// disposes. Its close path goes through OnProfileClosed, whose MC chain runs ShowScene, then
    /// HB(0.3f), then ClosePanel.
    /// </summary>
    private void OnProfilePressed()
    {
      if( busy )
        return;

      busy = true;
      menu.MB();
      BD.YC.HB();

      var panel = new YRC( new GW(), OnProfileClosed );
      profileController = panel;

      OpenPanel( panel, () => MC.EB( panel.KE ).EB( panel.JE, HideHint ).FB() );
    }

    private void OnProfileClosed()
    {
      MC.EB( ShowScene ).HB( 0.3f ).GB( ClosePanel ).FB();
    }

    /// <summary>
    /// fade is created before the restore panel opens. OnRestored closes the panel and then calls
    /// fade.CB(0f, 0.4f), after ShowScene and the HB(0.3f) step.
    /// </summary>
    private void OnRestorePressed()
    {
      if( busy )
        return;

      busy = true;
      menu.MB();

      var fade = KLD.BB( 0f, 0.4f, 0.8f, 14f );
      var restore = OD.DB<KV>().HB();

      OpenPanel( restore, OnOpened );

      void OnOpened()
      {
        restore.FB( OnRestored );
      }

      void OnRestored()
      {
        MC.EB( ShowScene ).HB( 0.3f ).GB( () =>
        {
          ClosePanel();
          fade.CB( 0f, 0.4f );
        } ).FB();
      }
    }

    /// <summary>
    /// activePanel is assigned before open runs, so ClosePanel can later dispose it.
    /// ResetRestoreButton is passed as the completion callback of the restore-button ZJ call.
    /// </summary>
    private void OpenPanel( IDisposable panel, Action open )
    {
      BD.YC.HB();
      RKD.NKD.FB.SV();
      ZJ.MB( audioObject, true );
      ZJ.MB( controlsObject, true );
      ZJ.MB( creditsObject, true );
      ZJ.MB( profileObject, true );
      ZJ.EB( restoreButton, 0f, 0.15f, EaseType.linear, null, true, LoopType.none, null, 0.4f, null, ResetRestoreButton );
      overlay.XB();
      activePanel = panel;

      open();
    }

    private void HideHint()
    {
      YKD.GB();
    }

    /// <summary>
    /// Called from each panel's close path. It shows the models again, calls menu.OB and
    /// re-displays the hint.
    /// </summary>
    private void ShowScene()
    {
      UJ.AB( profileController );

      menu.OB();
      BD.YC.IB();

      ShowObjects();
      ShowHint();
    }

    private void ShowObjects()
    {
      RKD.NKD.FB.RV( null, 0.13f );
      ZJ.OB( audioObject, true );
      ZJ.OB( controlsObject, true );
      ZJ.OB( creditsObject, true );
      ZJ.OB( profileObject, true );
      overlay.WB( 0.0f );
    }

    /// <summary>
    /// busy stays true until Unlock runs from the callback passed to NJ.AB(0.2f).BB, so presses
    /// remain blocked for that time.
    /// </summary>
    private void ClosePanel()
    {
      RGB.EB( this );
      UJ.AB( activePanel );
      NJ.AB( 0.2f ).BB( Unlock );
    }

    /// <summary>
    /// ShowHint and StartIntro are handed to NJ.AB with 1.6f and 1.8f.
    /// </summary>
    private void OnShown()
    {
      RKD.NKD.FB.QV( null, 0.13f, 1f );
      MoveCameras();
      NJ.AB( 1.6f ).BB( ShowHint );
      NJ.AB( 1.8f ).BB( StartIntro );
    }

    private void StartIntro()
    {
      AK.AB( AnimateObjectsIn( StartAmbience ) );
    }

    /// <summary>
    /// ambience.EB receives 1f and 5f, then BD.YC.IB is called.
    /// </summary>
    private void StartAmbience()
    {
      ambience.EB( 1f, 5f );
      BD.YC.IB();
    }

    /// <summary>
    /// The four models are passed to UJ.AB before objectsRoot and root.
    /// </summary>
    private void DestroyObjects()
    {
      UJ.AB( audioObject );
      UJ.AB( controlsObject );
      UJ.AB( creditsObject );
      UJ.AB( profileObject );
      UJ.AB( objectsRoot );
      UJ.AB( root );
    }

    private void ResetRestoreButton()
    {
      ZJ.VB( restoreButton, 1f, false );
      JI.OB( restoreButton, null, EaseType.linear, null, null, LoopType.none, null );
    }

    /// <summary>
    /// The JI.RB call on restoreButton matches the one at the end of AnimateObjectsIn. busy is
    /// cleared last.
    /// </summary>
    private void Unlock()
    {
      menu.OB( 0f, BD.YC.IB );
      JI.RB( restoreButton, null, EaseType.linear, null, 0.4f, 20f, null, LoopType.none, null );
      busy = false;
    }

  }
}
