/*
 * Runs the main menu's options screen. Prepare builds a set of 3D option props (speaker, joystick,
 * credits sign, language globe, tutorial books) and a restore-purchases overlay under one root.
 * Display or LoadForDirectAccess then brings the title, camera and props into view, either
 * animated or placed directly. Clicks on a prop are gated by ignoreClicks and open a child screen
 * through PrepareForChildScreen; the child calls back into PrepareToReturnFromUnityChildMenu and
 * ReturnFromUnityChildMenu. Prepare must run before either display method, and OnDispose, reached
 * through Dispose or AnimateOutThenDispose, releases the retained materials and textures and
 * disposes the child screens.
 */
namespace Dalvitro.Unity.TTT.Scenes.MainMenu.Controllers
{
  using System;
  using System.Collections;
  using Chains;
  using Data;
  using EaseType = global::iTween.EaseType;
  using Audio;
  using DTO;
  using Interfaces;
  using Interfaces.Ui;
  using Extensions;
  using UI.Widgets;
  using Ui.Orthographic;
  using Services;
  using UnityEngine;
  using Widgets;
  using Dalvitro.Unity.Widgets;
  using Dalvitro.Unity.TTT.Widgets;
  using Lanrimex.Unity.Core;
  using Object = UnityEngine.Object;
  using UI;
using Dalvitro.Unity.Services;
using Dalvitro.Unity.Extensions;
  using IInstance = Dalvitro.Unity.Widgets.IInstance;

  /// <summary>
  /// Passes itself to Analytics.Track.Screen each time the screen is entered or re-entered from a
  /// child screen.
  /// </summary>
  public class OptionsController : IMainMenuChildController, ITrackableScreen
  {
    /// <summary>
    /// Only lightweight setup happens here; no prefabs or materials are created until Prepare.
    /// </summary>
    public OptionsController(
      IInstance parent,
      Widgets.MenuOption titleMenuOption,
      IBackButton backButton,
      Action<float> returnToMainMenu)
    {
      this.titleMenuOption = titleMenuOption;
      this.backButton = backButton;
      this.returnToMainMenu = returnToMainMenu;

      // Read once, so every text mesh and text texture built later uses the same language code for
      // this screen's lifetime.
      languageCode = Settings.Profile.Language;
      memoryCleaner = new MemoryCleaner("OptionsController");

      // instance is the root for the props and the restore button. container sits under the title
      // option's current parent so the title can later be reparented into it and pivoted.
      instance = new EmptyInstance("OptionsController", parent);
      container = new EmptyInstance("Container", titleMenuOption.Parent);
      // The first argument is the fallback; 4:3 repeats it, and 16:9 and the wide ratios share one
      // position.
      titlePosition = Resolution.SwitchAR(
        new Vector3(5.43f, 6.3f, -6.48f),
        _4to3: new Vector3(5.43f, 6.3f, -6.48f),
        _15to9: new Vector3(5.57f, 6.45f, -6.2f),
        _16to9: new Vector3(6.03f, 6.2f, -6.56f),
        _wides: new Vector3(6.03f, 6.2f, -6.56f));
    }

    /// <summary>
    /// Setting disposing first makes a later Dispose call return early, so OnDispose runs only
    /// once, from the delayed callback. The 3.6s wait outlasts the 3.5s camera and WatchMe tweens
    /// started in AnimateOut.
    /// </summary>
    public void AnimateOutThenDispose(ReturnToMainMenuData data, Action onComplete)
    {
      disposing = true;
      AnimateOut(data);
      Instances.Common.CameraFollowGrp.ResetSway();
      Wait.For(3.6f).Then(() =>
      {
        OnDispose();
        onComplete();
      });
    }

    /// <summary>
    /// Timeline from the call: the title tweens start at 1s and last 2.5s, camera work begins at
    /// 0.3s (its own tweens delayed a further 0.6s), the ticker appears at 1.9s and the props start
    /// at 2.1s. Input is enabled only when AnimateInObjects reports completion.
    /// </summary>
    public void Display()
    {
      Analytics.Track.Screen(this);
      TickerUnity.Hide();

      AnimateInTitle();

      Wait.For(0.3f).Then(() =>
      {
        Instances.Common.CameraFollowGrp.ResetThenStartSwaying();
        AnimateInCamera();

        Wait.For(1.6f).Then(DisplayTicker);

        Wait.For(1.8f).Then(() =>
        {
          AnimateInObjects(() =>
          {
            // Scheduled only after the entrance sequence has finished.
            memoryCleaner.FullCleanIn(1f, 5);
            Context.Input.Enable();
          }).Asynchronously();
        });
      });
    }

    /// <summary>
    /// Returns early once AnimateOutThenDispose has started, because that path calls OnDispose
    /// itself after its delay.
    /// </summary>
    public void Dispose()
    {
      if (disposing)
        return;

      OnDispose();
    }

    /// <summary>
    /// Places everything at the end state of the Display animations without tweens: camera,
    /// WatchMe, props, credits height 5.618 and language height 0.5 match the tween targets used
    /// elsewhere. Prepare must have run first, since the props are used directly.
    /// </summary>
    public void LoadForDirectAccess()
    {
      Analytics.Track.Screen(this);
      RateUsScheduler.Reset();
      var titleSize = titleMenuOption.Collider.GameObject.GetComponent<BoxCollider>().size;

      titleMenuOption.Parent = container;
      // Uses the same offset formula as AnimateInTitle. For example, a collider of size (2, 1,
      // 0.5) gives a title position of (1, -0.5, -1) inside the container.
      titleMenuOption.Position = new Vector3(titleSize.y, -(titleSize.y/2), -(titleSize.x/2));
      titleMenuOption.Rotation = Vector3.zero.ToQuaternion();

      container.Position = titlePosition;
      container.SetRotationY(166);

      Instances.Common.WatchMe.Position = new Vector3(-1.415f, 3.213f, -6.494f);
      Instances.Common.Camera.Position = new Vector3(9.032f, 4.37f, 1.411f);
      Instances.Common.Camera.LocalRotation = new Vector3(5.047025f, 52.88606f, 0f).ToQuaternion();
      Instances.Common.Camera.FollowTheWatchMe();

      // Prepare parks the props at y 10; this brings them straight to their resting height.
      objects.SetPositionY(0);

      audio.X = 0.0f;
      audioSfx = Sfx.Effects.SpeakerBassBeat();
      audioSfx.Play();

      controls.X = 0.0f;

      credits.Y = 5.618f;
      credits.Animation.DefaultClip.Play(0);

      tutorial.SetLocalPositionY(.494f);

      books.SetPositionY(.03f);
      // Jumps the drop clip to its last frame so the books already lie on the table, and shows
      // their shadow at full alpha at once.
      books.Animation["Drop"].GotoEnd();
      booksShadow.SetAlpha(1, false);

      language.Y = .5f;
      language.Animation["Rotation"].Rewind();
      language.Animation["Rotation"].Play(0);

      // When restore is unsupported, restoreButton is an unparented placeholder group, so this and
      // the other restore-button calls need no null check.
      restoreButton.RightAlignWithScreen(easeType: EaseType.linear);

      backButton.Show();

      DisplayTicker();
      memoryCleaner.FullCleanIn(.5f, 10);
    }

    /// <summary>
    /// Wires the back button and builds every prop under one composite so they can be moved
    /// together. Audio must be created before Tutorial, because CreateObjects_Audio assigns
    /// sdwMaterial, which CreateObjects_Tutorial reuses for the books shadow. onComplete is called
    /// synchronously.
    /// </summary>
    public void Prepare(Action onComplete)
    {
      backButton.SetClickListener(BackButtonClicked);

      objects = new CompositeInstance("Objects", parent: instance);
      CreateObjects_Audio();
      CreateObjects_Controls();
      CreateObjects_Credits();
      CreateObjects_Language();
      CreateObjects_Tutorial();
      CreateRestorePurchases();

      // Parks the whole group out of view above the scene so the entrance animation can bring it
      // down.
      objects.SetPositionY(10);
      onComplete();
    }

    /// <summary>
    /// This screen keeps no state to save, so the result is always null.
    /// </summary>
    public MainMenuGameState SaveGameState() =>
      null;

    public void SelectTitle(Action onComplete)
    {
      titleMenuOption.Select();
      // Keeps the title's current Y and moves only X and Z over 0.25s.
      titleMenuOption.MoveTo(
        delay: 0,
        easeType: EaseType.easeInOutQuad,
        time: 0.25f,
        position: new Vector3(1.21f, titleMenuOption.Y, -3.032f),
        onComplete: onComplete);
    }

    /// <summary>
    /// Uses the same camera and WatchMe targets as AnimateInCamera, so the view returns to the
    /// options framing in 2s.
    /// </summary>
    void AnimateCameraBackFromTutorial()
    {
      Instances.Common.Camera.MoveTo(
        easeType: EaseType.easeInOutQuad,
        time: 2,
        position: new Vector3(9.032f, 4.37f, 1.411f));

      Instances.Common.WatchMe.MoveTo(
        easeType: EaseType.easeInOutQuad,
        time: 2,
        position: new Vector3(-1.415f, 3.213f, -6.494f));
    }

    /// <summary>
    /// Rewind before Play restarts the drop from its first frame even if it already played. The
    /// tutorial collider height is reset alongside the books.
    /// </summary>
    void AnimateInBooks()
    {
      books.SetPositionY(.03f);
      tutorial.SetLocalPositionY(.494f);

      books.Animation["Drop"].Rewind();
      books.Animation["Drop"].Play();
      Sfx.Effects.BooksDrop().Play(.20f);
    }

    /// <summary>
    /// Following is stopped so the explicit move and rotate tweens have control. It resumes only in
    /// the rotate callback, at 0.6 + 2.5 = 3.1s after the call.
    /// </summary>
    void AnimateInCamera()
    {
      Instances.Common.Camera.StopFollowingTheWatchMe();
      Instances.Common.WatchMe.Position = new Vector3(-1.415f, 3.213f, -6.494f);
      Instances.Common.Camera
        .MoveTo(
          delay: .6f,
          easeType: EaseType.easeInOutQuad,
          position: new Vector3(9.032f, 4.37f, 1.411f),
          time: 2.5f)
        .RotateTo(
          delay: .6f,
          easeType: EaseType.easeInOutQuad,
          time: 2.5f,
          x: 5.047025f,
          y: 52.88606f,
          z: 0, onComplete:() => Instances.Common.Camera.FollowTheWatchMe());
    }

    void AnimateInLanguage(float delay)
    {
      language.MoveTo(
        delay: delay,
        easeType: EaseType.easeOutQuad,
        time: 0.5f,
        y: .5f);

      language.Animation["Rotation"].Rewind();
      language.Animation["Rotation"].Play();
    }

    /// <summary>
    /// Coroutine driven by Asynchronously. Controls and audio start 3 units to the left and slide
    /// to x 0, and credits drop from y 8 to 5.618. The language prop is not reset here; it starts
    /// from the height given at creation. Cumulative times: controls 0.1s, books and language 0.5s,
    /// audio 0.6s, credits 0.7s, restore button 1.3s, onComplete 1.7s.
    /// </summary>
    System.Collections.IEnumerator AnimateInObjects(System.Action onComplete)
    {
      objects.SetPositionY(0f);

      controls.SetPositionX(-3f);
      audio.SetPositionX(-3f);
      books.Animation["Drop"].Goto(0f);
      credits.SetPositionY(8f);

      yield return new WaitForSeconds(.10f);
      controls.MoveTo(
        easeType: EaseType.easeOutQuad,
        time: .4f,
        x: 0f);

      yield return new WaitForSeconds(.40f);
      Sfx.Effects.ManSlideIn().Play();

      AnimateInBooks();
      booksShadow.FadeTo(
        alpha: 1,
        delay: .3f,
        easeType: EaseType.linear,
        time: .1f);

      AnimateInLanguage(1f);

      backButton.Show();

      yield return new WaitForSeconds(.10f);
      audio.MoveTo(
        easeType: EaseType.easeOutQuad,
        time: .4f,
        x: 0f);

      // A new beat sound is created on each entrance and kept in audioSfx so later stops reach the
      // current instance.
      audioSfx = Sfx.Effects.SpeakerBassBeat();
      audioSfx.Play();

      yield return new WaitForSeconds(.10f);
      credits.MoveTo(
        easeType: EaseType.easeOutQuad,
        time: .5f,
        y: 5.618f);
      credits.Animation.DefaultClip.Play(0);

      yield return new WaitForSeconds(.60f);
      restoreButton.RightAlignWithScreen(easeType: EaseType.linear, time: .4f);

      yield return new WaitForSeconds(.40f);
      onComplete();
    }

    void AnimateInTitle()
    {
      // The title's current position is captured before reparenting, so the container can be
      // placed where the title was.
      var targetPosition = titleMenuOption.Position;
      var titleSize = titleMenuOption.Collider.GameObject.GetComponent<BoxCollider>().size;

      var containerPosition = new Vector3(titleSize.y, -(titleSize.y/2), -(titleSize.x/2));
      titleMenuOption.Position = containerPosition;
      titleMenuOption.Parent = container;
      // Placing the container at the old title position minus the local offset keeps the title at
      // its previous spot while its pivot becomes the container origin.
      container.Position = targetPosition - containerPosition;

      // The container travels through one intermediate point to titlePosition while turning to y
      // 161, both starting after 1s and lasting 2.5s.
      container.MoveTo(
        delay: 1,
        easeType: EaseType.easeInOutQuad,
        time: 2.5f,
        path: new[] { new Vector3(5.79f, 4.33f, -4.56f), titlePosition });

      container.RotateTo(
        delay: 1,
        easeType: EaseType.easeInOutQuad,
        time: 2.5f,
        y: 161);
    }

    /// <summary>
    /// Counterpart of AnimateInObjects for leaving the tutorial. Controls, audio and language drop
    /// from y 8 instead of sliding in from the side. The audio shadow is faded back in and the
    /// ticker is redisplayed, since OnTutorialClicked faded and hid them. Times: controls 0.1s,
    /// books 0.5s, audio 0.6s, credits 0.7s, ticker 1.1s, restore 1.3s, onComplete 1.7s.
    /// </summary>
    IEnumerator AnimateObjectsBackFromTutorial(Action onComplete)
    {
      objects.SetPositionY(0f);

      controls.SetPositionY(8f);
      audio.SetPositionY(8f);
      language.SetPositionY(8f);
      books.Animation["Drop"].Goto(0f);
      credits.SetPositionY(8f);

      yield return new WaitForSeconds(.10f);
      controls.MoveTo(
        easeType: EaseType.easeOutQuad,
        time: .4f,
        y: 0f);

      yield return new WaitForSeconds(.40f);
      Sfx.Effects.ManSlideIn().Play();

      AnimateInBooks();
      booksShadow.FadeTo(
        alpha: 1,
        delay: .3f,
        easeType: EaseType.linear,
        time: .1f);

      AnimateInLanguage(1f);

      backButton.Show();

      yield return new WaitForSeconds(.10f);
      audio.MoveTo(
        easeType: EaseType.linear,
        time: .4f,
        y: 0f);

      audioSfx = Sfx.Effects.SpeakerBassBeat();
      audioSfx.Play();

      audioShadow.FadeTo(
        alpha: 1,
        delay: .3f,
        easeType: EaseType.linear,
        time: .1f);

      yield return new WaitForSeconds(.10f);
      credits.MoveTo(
        easeType: EaseType.easeOutQuad,
        time: .5f,
        y: 5.618f);
      credits.Animation.DefaultClip.Play(0);

      yield return new WaitForSeconds(.4f);
      DisplayTicker();

      yield return new WaitForSeconds(.20f);
      restoreButton.RightAlignWithScreen(easeType: EaseType.linear, time: .4f);

      yield return new WaitForSeconds(.40f);
      onComplete();
    }

    void AnimateOut(ReturnToMainMenuData data)
    {
      // The title is moved back to the container's parent before the container is disposed, so it
      // is no longer a child of the disposed container.
      titleMenuOption.Parent = container.Parent;
      container.DisposeIfNotNull();
      titleMenuOption.AnimateOut();

      // Camera and WatchMe each follow a two-point path ending at the positions supplied in data,
      // over 3.5s.
      Instances.Common.Camera.MoveTo(
        easeType: EaseType.easeInOutQuad,
        time: 3.5f,
        path: new[] { new Vector3(0, 4f, -8f), data.CameraPosition });

      Instances.Common.WatchMe.MoveTo(
        easeType: EaseType.easeInOutQuad,
        time: 3.5f,
        path: new[] { new Vector3(0, 3.4f, -1.5f), data.WatchMePosition });
    }

    /// <summary>
    /// StopAllTweens cancels any entrance tweens still running so the 0.4s rise to y 8 is not
    /// overridden. Disposal waits 0.5s so the rise finishes first. delayInstanceDispose makes
    /// OnDispose leave instance to this callback.
    /// </summary>
    void AnimateOutObjects()
    {
      Sfx.Effects.ItemsRaiseUp().Play();

      credits.Animation.Stop();
      audioSfx.Stop();

      objects.StopAllTweens().MoveTo(
        easeType: EaseType.easeInCirc,
        time: .4f,
        y: 8);

      delayInstanceDispose = true;
      Wait.For(.5f).Then(() =>
      {
        audio.DisposeIfNotNull();
        controls.DisposeIfNotNull();
        credits.DisposeIfNotNull();
        tutorial.DisposeIfNotNull();
        language.DisposeIfNotNull();
        objects.DisposeIfNotNull();
        // instance is disposed last, after the props under it.
        instance.DisposeIfNotNull();
      });
    }

    /// <summary>
    /// Input is disabled and the listener cleared first, so a second press cannot start the exit
    /// twice. 0.6 is handed to the callback supplied to the constructor.
    /// </summary>
    void BackButtonClicked()
    {
      Context.Input.Disable();
      memoryCleaner.Stop();
      backButton.ClearClickListener();

      TickerUnity.Hide();
      AnimateOutObjects();
      returnToMainMenu(0.6f);

      restoreButton.FadeTo(
        alpha: 0,
        delay: 0,
        easeType: EaseType.linear,
        time: .3f);
    }

    /// <summary>
    /// The speaker texture is retained here and released in OnDispose. The shadow material is kept
    /// in sdwMaterial so CreateObjects_Tutorial can reuse it.
    /// </summary>
    void CreateObjects_Audio()
    {
      audio = Assets.Prefabs.MainMenu.Options.Audio.Instantiate(parent: objects, name: "Audio");
      audioSpeaker = Assets.Textures.MainMenu.Options.AudioSpeaker.Retain();

      sdwMaterial = new Material(Assets.Shaders.AlphaSelfIllumAlphaCombine)
        {mainTexture = Assets.Textures.MainMenu.Options.AudioSpeakerShadow};

      var speakerMaterial = new Material(Assets.Shaders.SelfIllum)
        {mainTexture = audioSpeaker.Texture};

      var backingMaterial = new Material(Assets.Shaders.AlphaSelfIllum)
        {mainTexture = Assets.Textures.MainMenu.Options.Highlight};

      var textMaterial = new Material(Assets.Shaders.SelfIllum)
        {mainTexture = Assets.Textures.Option3DText(languageCode)};

      audio.AddMaterial(speakerMaterial, "Audio/SPKR_ROT_RIGHT/CAB_LOWER");
      audio.AddMaterial(speakerMaterial, "Audio/SPKR_ROT_RIGHT/CAB_UPPER");
      audio.AddMaterial(speakerMaterial, "Audio/SPKR_ROT_RIGHT/SPEAKER");
      audio.AddMaterial(backingMaterial, "AudioBackingAndShadow/AUDIO_backing");

      audioShadow = audio.FindChild("AudioBackingAndShadow/SPEAKER_SHADOW");
      audioShadow.AddMaterial(sdwMaterial);

      // The placeholder text mesh is swapped for the mesh and texture matching languageCode, then
      // positioned and turned to face the camera framing.
      var audioText = audio.FindChild("Audio/SPKR_ROT_RIGHT/SPEAKER/TXT_audio");
      audioText.GameObject.GetComponent<MeshFilter>().mesh = Assets.Meshes.OptionsMenu.Audio(languageCode);
      audioText.AddMaterial(textMaterial);
      audioText.LocalY = 4.49f;
      audioText.LocalRotation = new Vector3(0, 180, 0).ToQuaternion();

      // Clicks are detected by raycasting from the shared camera against the prefab's hit cube.
      audio
        .FindChild("Audio/SPKR_ROT_RIGHT/HitCube")
        .AddRaycastColliderClickListener(
          Instances.Common.Camera,
          onClick: (i, p) => OnAudioClicked());
    }

    /// <summary>
    /// Built the same way as the audio prop. Its shadow gets its own AlphaSelfIllum material using
    /// the speaker shadow texture, not sdwMaterial.
    /// </summary>
    void CreateObjects_Controls()
    {
      controls = Assets.Prefabs.MainMenu.Options.Controls.Instantiate(
        parent: objects,
        name: "Controls");

      var joystickMaterial = new Material(Assets.Shaders.SelfIllum)
        {mainTexture = Assets.Textures.MainMenu.Options.ControlsJoystick};

      var backingMaterial = new Material(Assets.Shaders.AlphaSelfIllum)
        {mainTexture = Assets.Textures.MainMenu.Options.Highlight};

      var shadowMaterial = new Material(Assets.Shaders.AlphaSelfIllum)
        {mainTexture = Assets.Textures.MainMenu.Options.AudioSpeakerShadow};

      var textMaterial = new Material(Assets.Shaders.SelfIllum)
        {mainTexture = Assets.Textures.Option3DText(languageCode)};

      controls.AddMaterial(joystickMaterial, "Joystick(Clone)/JOYSTICK_JUMP/joystick_anim/joystickHead");
      controls.AddMaterial(joystickMaterial, "Joystick(Clone)/JOYSTICK_JUMP/joystick_anim/joystickSoft");
      controls.AddMaterial(joystickMaterial, "Joystick(Clone)/JOYSTICK_JUMP/joystick_anim/joystickStalk");
      controls.AddMaterial(joystickMaterial, "Joystick(Clone)/JOYSTICK_JUMP/joystickBase");
      controls.AddMaterial(joystickMaterial, "Joystick(Clone)/JOYSTICK_JUMP/joystickButton");
      controls.AddMaterial(joystickMaterial, "Joystick(Clone)/JOYSTICK_JUMP/joystickCircle");
      controls.AddMaterial(backingMaterial, "JoystickBackingAndShadow(Clone)/CONTROLS_backing");
      controls.AddMaterial(shadowMaterial, "JoystickBackingAndShadow(Clone)/JOYSTICK_SHADOW");

      var controlText = controls.FindChild("Joystick(Clone)/JOYSTICK_JUMP/joystickBase/TXT_controls");
      controlText.GameObject.GetComponent<MeshFilter>().mesh = Assets.Meshes.OptionsMenu.Controls(languageCode);
      controlText.AddMaterial(textMaterial);
      controlText.LocalY = -.362f;
      controlText.LocalRotation = new Vector3(0, 286.44f, 0).ToQuaternion();

      controls
        .FindChild("Joystick(Clone)/JOYSTICK_JUMP/HitCube")
        .AddRaycastColliderClickListener(
          Instances.Common.Camera,
          onClick: (i, p) => OnControlsClicked());
    }

    /// <summary>
    /// The credits material is retained and released in OnDispose. The animation is stopped here
    /// and only started again by the entrance code.
    /// </summary>
    void CreateObjects_Credits()
    {
      credits = Assets.Models.MainMenu.Options.Credits.Instantiate(
        position: new Vector3 (1.35f, 5.618f, -4.334f),
        rotation: new Vector3(0, 157f, 0).ToQuaternion(),
        parent: objects,
        name: "Credits");

      creditMaterial = new Materialis(Assets.Shaders.SelfIllum, Assets.Textures.MainMenu.Options.Credits).Retain();

      credits.AddMaterial(creditMaterial, "SOFT_BOUNCE/letter_001");
      credits.AddMaterial(creditMaterial, "SOFT_BOUNCE/letter_002");
      credits.AddMaterial(creditMaterial, "SOFT_BOUNCE/letter_003");
      credits.AddMaterial(creditMaterial, "SOFT_BOUNCE/SCORER");
      credits.AddMaterial(creditMaterial, "SOFT_BOUNCE/WIRES/STRING_CREDITS_LEFT");
      credits.AddMaterial(creditMaterial, "SOFT_BOUNCE/WIRES/STRING_CREDITS_RIGHT");

      credits.Animation.Stop();

      // The credits model brings no hit cube, so an empty child with a BoxCollider is sized and
      // added as the clickable area.
      var creditButtonGraphic = new EmptyInstance("Hit Cube", credits)
      {
        LocalPosition = new Vector3(-0.34f, -0.45f, 0f),
        LocalScale = new Vector3(1.79f, 0.98f, 0.26f),
        LocalRotation = new Vector3(0f, 90f, 0f).ToQuaternion()
      };
      creditButtonGraphic.AddComponent<BoxCollider>();
      creditButtonGraphic.AddRaycastColliderClickListener(
        Instances.Common.Camera,
        onClick: (i, p) => OnCreditsClicked());
    }

    /// <summary>
    /// World, shadows and flags share one texture but use different shaders.
    /// </summary>
    void CreateObjects_Language()
    {
      language = Assets.Models.MainMenu.Options.Language.Instantiate(
        new Vector3(1.33f, 8f, -9.65f),
        new Vector3(0, 201.7f, 0).ToQuaternion(),
        parent: objects,
        name: "Language");

      var textMaterial = new Material(Assets.Shaders.SelfIllum)
        {mainTexture = Assets.Textures.Option3DText(languageCode)};
      flagsMaterial = new Materialis(Assets.Shaders.AlphaSelfIllumWithDepth,
        Assets.Textures.MainMenu.Options.Language).Retain();
      worldMaterial = new Materialis(Assets.Shaders.AlphaSelfIllum,
        Assets.Textures.MainMenu.Options.Language).Retain();
      shadowMaterial = new Materialis(Assets.Shaders.AlphaSelfIllum,
        Assets.Textures.MainMenu.Options.Language).Retain();

      // Customize Materials
      worldMaterial.RenderQueue = 3000;
      // Higher render queues draw later, so the world is drawn first, the shadows over it and the
      // flags last.
      shadowMaterial.RenderQueue = 3001;
      flagsMaterial.RenderQueue = 3002;

      // Add Materials
      language.AddMaterial(flagsMaterial, "bounce/angle/rotate/flags");
      language.AddMaterial(worldMaterial, "bounce/world");
      language.AddMaterial(shadowMaterial, "bounce/angle/rotate/shadows");

      language.Animation.Stop();
      // Frame 0 of Rotation is the start pose; AnimateInLanguage rewinds and plays it on entrance.
      language.Animation["Rotation"].Goto(0);

      language.FindChild("text/language").SetLocalPositionY(3.88f);
      var textMesh = language.FindChild("text/language");
      textMesh.GameObject.GetComponent<MeshFilter>().mesh = Assets.Meshes.OptionsMenu.Language(languageCode);
      textMesh.AddMaterial(textMaterial);
      textMesh.LocalY = 4.12f;
      textMesh.LocalRotation = new Vector3(0, 286.44f, 0).ToQuaternion();

      // As with credits, a sized empty child with a BoxCollider serves as the click target.
      var colliderGraphic = new EmptyInstance("Hit Cube", language)
      {
        LocalPosition = new Vector3(-0.118f, 4.43f, -1.057f),
        LocalScale = new Vector3(.45f, 2.5f, 2.56f),
        LocalRotation = new Vector3(0f, 90f, 0f).ToQuaternion()
      };
      colliderGraphic.AddComponent<BoxCollider>();
      colliderGraphic.AddRaycastColliderClickListener(
        Instances.Common.Camera,
        onClick: (i, p) => OnLanguageClicked());
    }

    /// <summary>
    /// The shadow starts transparent and fades in during the entrance. The text node gets a
    /// MeshRenderer and MeshFilter added here, then receives the language-specific mesh.
    /// </summary>
    void CreateObjects_Tutorial()
    {
      books = Assets.Models.MainMenu.Options.BooksStack.Instantiate(
        new Vector3(1.33f, 0, -9.65f),
        new Vector3(0, 220, 0).ToQuaternion(),
        parent: objects,
        name: "Books");

      // Create Materials
      booksMaterial = new Materialis(Assets.Shaders.SelfIllum, Assets.Textures.MainMenu.Options.LearnBooks).Retain();

      // Add Materials
      books.AddMaterial(booksMaterial, "SCALE/book_001");
      books.AddMaterial(booksMaterial, "SCALE/book_002");
      books.AddMaterial(booksMaterial, "SCALE/book_003");
      books.AddMaterial(booksMaterial, "SCALE/book_005");
      books.AddMaterial(booksMaterial, "SCALE/book_006");
      books.AddMaterial(booksMaterial, "SCALE/book_007");
      books.AddMaterial(booksMaterial, "SCALE/book_008");
      books.AddMaterial(booksMaterial, "SCALE/book_009");
      books.AddMaterial(booksMaterial, "SCALE/book_010");
      books.AddMaterial(booksMaterial, "SCALE/book_011");
      books.AddMaterial(booksMaterial, "SCALE/book_012");
      books.AddMaterial(booksMaterial, "SCALE/BOOK_FOLDING/BOOK_BACK");
      books.AddMaterial(booksMaterial, "SCALE/BOOK_FOLDING/BOOK_COVER");

      booksShadow = books.FindChild("SCALE/BOOKS_SHADOW");
      booksShadow.AddMaterial(sdwMaterial);
      // Starts hidden so the entrance can fade it in after the drop begins.
      booksShadow.SetAlpha(0, false);

      var textMaterial = new Material(Assets.Shaders.SelfIllum)
        {mainTexture = Assets.Textures.Option3DText(languageCode)};

      var bookTextMeeh = books.FindChild("SCALE/text_position");
      bookTextMeeh.GameObject.AddComponent<MeshRenderer>();
      bookTextMeeh.GameObject.AddComponent<MeshFilter>().mesh =
        Assets.Meshes.OptionsMenu.Tutorial(languageCode);
      bookTextMeeh.AddMaterial(textMaterial);
      bookTextMeeh.LocalScale = new Vector3(.4f, .4f, .4f);

      books.Animation.Stop();
      books.Animation["Drop"].Goto(0f);

      // The collider cube sits under SCALE so it moves with the drop animation. It uses a plain
      // click listener, not the camera raycast used by the other props.
      tutorial = Assets.Prefabs.Cube.Instantiate(
        parent: books.FindChild("SCALE"),
        name: "TutorialCollider",
        position: new Vector3 (-.053f, .56f, .377f),
        scale: new Vector3(1f, 1.3f, 1f));

      tutorial.AddComponent<BoxCollider>();
      tutorial.AddClickListener((i, h) => OnTutorialClicked());
    }

    /// <summary>
    /// When the point of sale cannot restore, an empty group stands in so later FadeTo, SetAlpha
    /// and RightAlignWithScreen calls still have a target. Otherwise the button is built 200 units
    /// beyond the right edge of the screen, and the entrance slides it in.
    /// </summary>
    void CreateRestorePurchases()
    {
      if(!SL.Get<IPointOfSale>().IsRestoreSupported)
      {
        restoreButton = new OverlayGroup("RestoreNotSupported");
        return;
      }

      restoreMaterial = new Materialis(
        Assets.Shaders.AlphaSelfIllumAlphaCombine,
        Assets.Textures.MainMenu.Options.RestorePurchases).Retain();

      restoreButton = new OverlayGroup(
        name: "RestorePurchases",
        parent: instance,
        position: new Point(YScreen.width + 200, YScreen.height - (float)(SY)170f));

      var gfx = Graphic.Create(restoreMaterial.Material, Atlases.RestorePurchases.Restore, name: "RestorePurchases",
        parent: restoreButton);
      gfx.MakeClickable(OnRestoreButtonClicked);

      Label.Create(
        name: "RestorePurchases Title",
        text: TempTranslationsProvider.Get("OptionsController.Restore"),
        style: Styles.TitleBlue,
        fontSize: (float)(SX)52f,
        parent: restoreButton,
        position: (Point)new SPoint(73, 82),
        zindex: 13 + Label.AddZIndexDebugValue(.1f),
        padding: 11.555555f,
        width: (float)(SX)250f,
        textAnchor: TextAnchor2.BaselineCenter,
        alignment: TextAlignment2.Center,
        overflowX: TextOverflowX.ScaledThenHidden,
        strokeSize: (float)(SX)3.12f);

      // Re-applies the off-screen x after the children are added.
      restoreButton.LocalX = YScreen.width + 200;
    }

    void DisplayTicker() =>
      TickerUnity.DisplayNameBasedText($"Release version : {Config.Version}");

    void HideTicker() =>
        TickerUnity.Hide();

    /// <summary>
    /// Each click handler follows the same pattern: it sets ignoreClicks, hides the back button and
    /// opens a child through PrepareForChildScreen. The child gets the prepare-to-return and return
    /// callbacks. ignoreClicks is cleared only in ReturnFromUnityChildMenu.
    /// </summary>
    void OnAudioClicked()
    {
      if(ignoreClicks)
        return;

      ignoreClicks = true;
      backButton.Hide();

      var controller = new OptionsAudioController(
        PrepareToReturnFromUnityChildMenu,
        ReturnFromUnityChildMenu);
      PrepareForChildScreen(
        controller,
        () => Start.With(controller.Prepare).Then(controller.Display).Run());
    }

    void OnControlsClicked()
    {
      if(ignoreClicks)
        return;

      ignoreClicks = true;
      backButton.Hide();

      var controller = new OptionsControlsController(
        PrepareToReturnFromUnityChildMenu,
        ReturnFromUnityChildMenu);
      PrepareForChildScreen(
        controller,
        () => Start.With(controller.Prepare).Then(controller.Display).Run());
    }

    /// <summary>
    /// The credits screen comes from the service-located factory and is kept in screen, so
    /// OnDispose can dispose it too.
    /// </summary>
    void OnCreditsClicked()
    {
      if(ignoreClicks)
        return;

      ignoreClicks = true;
      backButton.Hide();
      TickerUnity.Hide();

      screen = SL.Get<IScreenFactory>().CreateOptionsCredits(
        PrepareToReturnFromUnityChildMenu,
        ReturnFromUnityChildMenu);
      PrepareForChildScreen(
        screen,
        ()=> screen.PrepareAndDisplay());
    }

    /// <summary>
    /// The IfNotNull helpers let this run whether or not Prepare or a child screen created each
    /// field. Retained materials and textures are released here, pairing the Retain calls in the
    /// create methods. instance is skipped when AnimateOutObjects has already scheduled its
    /// disposal.
    /// </summary>
    void OnDispose()
    {
      if(backButton != null)
        backButton.EnsureListenerIsnt(BackButtonClicked);

      childController.DisposeIfNotNull();
      if(tutorialController != null)
        tutorialController.Dispose();

      titleMenuOption = null;
      container.DisposeIfNotNull();

      audioSfx.DisposeIfNotNull();
      screen.DisposeIfNotNull();

      languageScreen.DisposeIfNotNull();

      if(!delayInstanceDispose)
        instance.DisposeIfNotNull();
      memoryCleaner.DisposeIfNotNull();

      creditMaterial.ReleaseIfNotNull();
      booksMaterial.ReleaseIfNotNull();
      flagsMaterial.ReleaseIfNotNull();
      shadowMaterial.ReleaseIfNotNull();
      worldMaterial.ReleaseIfNotNull();
      restoreButton.DisposeIfNotNull();
      restoreMaterial.ReleaseIfNotNull();
      audioSpeaker.ReleaseIfNotNull();
    }

    /// <summary>
    /// Unlike the other handlers, this one shows a prompt in the ticker while the language screen
    /// is open.
    /// </summary>
    void OnLanguageClicked()
    {
      if(ignoreClicks)
        return;

      ignoreClicks = true;
      backButton.Hide();
      TickerUnity.Display(TempTranslationsProvider.Get("OptionsController.ChangeTheGameLanguage"));

      languageScreen = SL.Get<IScreenFactory>().CreateOptionsLanguage(
        PrepareToReturnFromUnityChildMenu,
        ReturnFromUnityChildMenu);
      PrepareForChildScreen(
        languageScreen,
        ()=> languageScreen.PrepareAndDisplay());
    }

    /// <summary>
    /// The restorer is passed as the child, so ReturnFromUnityChildMenu disposes it. When Restore
    /// calls back, the chain runs the prepare-to-return step, waits 0.3s, runs the return step and
    /// then fades out the modal overlay started here.
    /// </summary>
    void OnRestoreButtonClicked()
    {
      if(ignoreClicks)
        return;

      ignoreClicks = true;
      backButton.Hide();

      var fadeToken = Fade.GoModalWithGraphic(0, 0.4f, 0.8f, 14);
      var restorer = SL.Get<IPointOfSale>().GetTransactionRestorer();
      PrepareForChildScreen(
        restorer,
        ()=> restorer.Restore(()=> Chains.Start.With(PrepareToReturnFromUnityChildMenu)
          .Wait(0.3f)
          .Then(()=>
          {
            ReturnFromUnityChildMenu();
            fadeToken.FadeOutAndDispose(0, 0.4f);
          }).Run()));
    }

    /// <summary>
    /// The tutorial bypasses PrepareForChildScreen. It raises the props to y 9, fades both shadows,
    /// folds the table down and hands control to OptionsTutorialController, which calls
    /// ReturnFromTutorial. Input stays disabled until ReturnFromUnityChildMenu shows the back
    /// button again.
    /// </summary>
    void OnTutorialClicked()
    {
      if(ignoreClicks)
        return;

      ignoreClicks = true;
      backButton.Hide();

      Context.Input.Disable();
      HideTicker();

      tutorialController = new OptionsTutorialController(ReturnFromTutorial);
      tutorialController.Load();

      Sfx.Effects.ItemsRaiseUp().Play();

      credits.Animation.Stop();
      audioSfx.Stop();

      audioShadow.FadeTo(alpha: 0, easeType: EaseType.linear, time: .10f);
      booksShadow.FadeTo(alpha: 0, easeType: EaseType.linear, time: .10f);
      objects.MoveTo(
        easeType: EaseType.easeInCirc,
        time: .4f,
        y: 9);

      // At the start of the fade the button is moved back off screen, so RightAlignWithScreen can
      // slide it in again on return.
      restoreButton.FadeTo(alpha: 0, delay: .15f, easeType: EaseType.linear, time: .4f, onStart: () =>
      {
        restoreButton.SetAlpha(1, true);
        restoreButton.LocalX = YScreen.width + 200;
      });

      Instances.MainMenu.Table.Animation["FoldDown"].Play();
      Sfx.Effects.TableUnfold().Play();
    }

    /// <summary>
    /// Shared setup before any child screen: input off, camera sway stopped, prop animations
    /// paused, restore button hidden and the beat sound stopped. The child is stored so
    /// ReturnFromUnityChildMenu or OnDispose can dispose it. load runs last, after all of this.
    /// </summary>
    void PrepareForChildScreen(IDisposable childController, Action load)
    {
      Context.Input.Disable();
      Instances.Common.CameraFollowGrp.StopSwaying();

      audio.PauseAnimation();
      controls.PauseAnimation();
      credits.PauseAnimation();
      tutorial.PauseAnimation();

      restoreButton.FadeTo(alpha: 0, delay: .15f, easeType: EaseType.linear, time: .4f, onStart: () =>
      {
        restoreButton.SetAlpha(1, true);
        restoreButton.LocalX = YScreen.width + 200;
      });

      audioSfx.Stop();

      this.childController = childController;
      load();
    }

    /// <summary>
    /// Called by the child before ReturnFromUnityChildMenu, as in the restore chain. It restores
    /// the back button, input, animations and ticker.
    /// </summary>
    void PrepareToReturnFromUnityChildMenu()
    {
      backButton.Show();
      Context.Input.Enable();

      ResumeAnimations();
      DisplayTicker();
    }

    void ResumeAnimations()
    {
      Instances.Common.CameraFollowGrp.StartSwaying();
      audio.ResumeAnimation();
      controls.ResumeAnimation();
      credits.ResumeAnimation();
      tutorial.ResumeAnimation();
      language.ResumeAnimation();

      // PrepareForChildScreen stopped the previous sound, so a new beat instance is created and
      // stored.
      audioSfx = Sfx.Effects.SpeakerBassBeat();
      audioSfx.Play();
    }

    /// <summary>
    /// The table folds up and the camera returns over 2s. After 0.9s the props animate back in;
    /// once that coroutine reports completion (about 1.7s later) the tutorial controller is
    /// disposed, then after 0.3s the normal return path runs.
    /// </summary>
    void ReturnFromTutorial()
    {
      Instances.MainMenu.Table.Animation["FoldUp"].Play();

      AnimateCameraBackFromTutorial();

      Start
        .Wait(0.90f)
        .Then(oc => AnimateObjectsBackFromTutorial(oc).Asynchronously())
        .Then(tutorialController.Dispose)
        .Wait(.30f)
        .Then(ReturnFromUnityChildMenu)
        .Run();
    }

    /// <summary>
    /// Tracks the screen again because it is visible again, then disposes the child. After 0.2s the
    /// back button is shown with input re-enabled in its callback, the restore button slides in and
    /// clicks are accepted again.
    /// </summary>
    void ReturnFromUnityChildMenu()
    {
      Analytics.Track.Screen(this);
      childController.DisposeIfNotNull();

      Wait.For(0.2f).Then(()=>
      {
        backButton.Show(0.0f, Context.Input.Enable);
        restoreButton.RightAlignWithScreen(easeType: EaseType.linear, time: .4f);
        ignoreClicks = false;
      });
    }

    /// <summary>
    /// Shown again after each child screen; BackButtonClicked is registered on it in Prepare.
    /// </summary>
    readonly IBackButton backButton;
    readonly EmptyInstance container;
    readonly EmptyInstance instance;
    readonly string languageCode;
    readonly MemoryCleaner memoryCleaner;
    readonly Action<float> returnToMainMenu;
    /// <summary>
    /// Aspect-ratio-dependent resting spot for the title container, chosen in the constructor.
    /// </summary>
    readonly Vector3 titlePosition;

    IInstance audio;
    ISoundEffect audioSfx;
    IInstance audioShadow;
    ITexturino audioSpeaker;
    IInstance books;
    IMaterialis booksMaterial;
    IInstance booksShadow;
    /// <summary>
    /// Most recent child screen, set in PrepareForChildScreen and disposed on return or in
    /// OnDispose.
    /// </summary>
    IDisposable childController;
    IInstance controls;
    IMaterialis creditMaterial;
    IInstance credits;
    /// <summary>
    /// Set by AnimateOutObjects so OnDispose does not dispose instance before the delayed disposal
    /// callback runs.
    /// </summary>
    bool delayInstanceDispose;
    /// <summary>
    /// Set once AnimateOutThenDispose starts; makes Dispose a no-op.
    /// </summary>
    bool disposing;
    IMaterialis flagsMaterial;
    /// <summary>
    /// True while a child screen or the tutorial is open, so further prop clicks are dropped.
    /// </summary>
    bool ignoreClicks;
    IInstance language;
    IOptionsLanguage languageScreen;
    IInstance objects;
    IOverlay restoreButton;
    IMaterialis restoreMaterial;
    IOptionsCredits screen;
    /// <summary>
    /// A plain Material assigned in CreateObjects_Audio and reused by the books shadow.
    /// </summary>
    Material sdwMaterial;
    IMaterialis shadowMaterial;
    MenuOption titleMenuOption;
    IInstance tutorial;
    OptionsTutorialController tutorialController;
    IMaterialis worldMaterial;
  }
}
