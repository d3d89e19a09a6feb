/*
 * Wraps a profile-edit MenuOption that starts at zero scale and pops in or shrinks out through
 * scale tweens. A click runs a timed chain. It greys the button and blocks input, then shrinks it.
 * The supplied handler is called 0.1 s later, and after another second the button is reset.
 */
using System;
using Dalvitro.Unity.Chains;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Widgets;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.MainMenu.Widgets {
  public class ProfileEditButton : Instance {
    private readonly MenuOption button;
    private readonly Action onClick;

    public ProfileEditButton(IInstance parent, Vector3 position, Action onClick) {
      this.onClick = onClick;
      GameObject = new GameObject("ProfileEditButton");
      Parent = parent;

      var rotation = new Vector3(0, 199.713f, 0).ToQuaternion();
      // This wrapper's own LocalRotation becomes the collider rotation, and the zero scale keeps
      // the button hidden until AnimateIn.
      button = new MenuOption(
          "Button",
          this,
          Assets.Meshes.MainMenu.ProfileEdit,
          position,
          rotation,
          MenuOption.CreateMaterial(Assets.Textures.MainMenu.ProfileEdit),
          LocalRotation) { LocalScale = Vector3.zero };
      button.Clicked += OnClick;
    }

    public void AnimateIn() {
      button.ScaleTo(time: 0.3f, scale: Vector3.one, easeType: iTween.EaseType.easeOutBack);
    }

    public void AnimateOut() {
      button.ScaleTo(time: 0.2f, scale: Vector3.zero, easeType: iTween.EaseType.easeInQuad);
    }

    public override void Dispose() {
      button.DisposeIfNotNull();
      base.Dispose();
    }

    private void Select() {
      button.Select();
      button.DisableInput();
    }

    private void Reset() {
      button.Reset();
      button.EnableInput();
    }

    private void OnClick(MenuOption menuOption) {
      Start.With(Select)
           .Then(AnimateOut)
           .Wait(0.1f)
           .Then(onClick)
           .Wait(1.0f)
           .Then(Reset)
           .Run();
    }
  }
}
