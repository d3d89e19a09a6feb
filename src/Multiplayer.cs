/*
 * Declares a member-less subclass, so all its behavior is inherited from MultiplayerEntryPoint.
 */
using UnityEngine;

using Dalvitro.Unity.TTT.Android.Play.UI;

public class Multiplayer : MultiplayerEntryPoint {
}
