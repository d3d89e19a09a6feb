/*
 * Shows the language-specific awards model, using a texture chosen by the same profile language,
 * as a workbench text that can be greyed out and animated. Create must run first because every
 * other member except the constructor and OnClick uses the instance or material it sets up. Enable
 * and Disable swap only the shader on the retained material, and AnimateIn, Display and Reset play
 * the model's default clip, jump to its end or jump back to its start.
 */
namespace Dalvitro.Unity.TTT.Scenes.MainMenu.Views.Career
{
    using System;
    using static Data.Settings;
    using Interfaces.GameServices;
    using Dalvitro.Unity.TTT.Extensions;
    using Dalvitro.Unity.Widgets;
    using UnityEngine;
using Dalvitro.Unity.Extensions;
    using Assets = Dalvitro.Unity.TTT.Assets;

    public class WorkbenchText : IWorkbenchText
    {
        private IInstance instance;
        private IMaterialis materialis;

        public WorkbenchText(Action onClick)
        {
            OnClick = onClick;
        }

        public void Dispose()
        {
            materialis.DisposeIfNotNull();
            instance.DisposeIfNotNull();
        }

        public void AnimateIn()
        {
            instance.Animation.DefaultClip.Play();
        }

        public void Create(IInstance parent)
        {
            var language = Profile.Language;
            materialis = new Materialis(Assets.Shaders.SelfIllum, Assets.Textures.CareerMode.Awards(language)).Retain();
            instance = Assets.Models.Career.Awards(language).Instantiate();
            instance.AddMaterial(materialis, language);
            instance.Parent = parent;
        }

        public void Disable()
        {
            materialis.Material.shader = Assets.Shaders.AlphaSelfIllumGreyScale;
        }

        public void Display()
        {
            instance.Animation.DefaultClip.GotoEnd();
        }

        public void Enable()
        {
            materialis.Material.shader = Assets.Shaders.SelfIllum;
        }

        public Action OnClick { get; private set; }

        public void Reset()
        {
            instance.Animation.DefaultClip.Goto(0);
        }
    }
}
