/*
 * Chooses a pointer input for the running platform. Phones get touch input, and desktop, editor
 * and web players get mouse input. Windows Store players get mouse input when a mouse is present,
 * otherwise touch. Any other platform throws.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    #region

    using System;
    using JetBrains.Annotations;
    using UnityEngine;

    #endregion

    [PublicAPI]
    public static class PointerInputFactory
    {
        [NotNull]
        public static IPointerInput Create()
        {
            switch (Application.platform)
            {
                case RuntimePlatform.IPhonePlayer:
                case RuntimePlatform.Android:
                case RuntimePlatform.WP8Player:
                    return new TouchPointerInput();
                case RuntimePlatform.MetroPlayerX86:
                case RuntimePlatform.MetroPlayerX64:
                case RuntimePlatform.MetroPlayerARM:
                    // The check runs once, when Create is called, so a mouse attached later does
                    // not change the object already returned.
                    if (Input.mousePresent)
                    {
                        return new MousePointerInput();
                    }

                    return new TouchPointerInput();
                case RuntimePlatform.OSXEditor:
                case RuntimePlatform.OSXPlayer:
                case RuntimePlatform.WindowsPlayer:
                case RuntimePlatform.OSXWebPlayer:
                case RuntimePlatform.OSXDashboardPlayer:
                case RuntimePlatform.WindowsWebPlayer:
                case RuntimePlatform.WindowsEditor:
                    return new MousePointerInput();
                default:
                    // The message includes the platform value, which helps when adding a case for
                    // a new runtime.
                    throw new InvalidOperationException("Unsupported platform: " + Application.platform);
            }
        }
    }
}
