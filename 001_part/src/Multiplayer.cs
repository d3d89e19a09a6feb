using UnityEngine;

using Dalvitro.Unity.TTT.Android.Play;

/// <summary>
/// Adds nothing to MultiplayerEntryPoint, so inherited behaviour applies unchanged.
/// </summary>
public class Multiplayer : MultiplayerEntryPoint {
}
