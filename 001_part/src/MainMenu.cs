using UnityEngine;

using Dalvitro.Unity.TTT.Android.Play;

/// <summary>
/// Adds nothing to MainMenuEntryPoint, so inherited behaviour applies unchanged.
/// </summary>
public class MainMenu : MainMenuEntryPoint {
}
