using UnityEngine;

using Dalvitro.Unity.TTT.Android.Play;

/// <summary>
/// Adds nothing to MatchEntryPoint, so inherited behaviour applies unchanged.
/// </summary>
public class Match : MatchEntryPoint {
}
