/*
 * Declares a member-less subclass, so all its behavior is inherited from MatchEntryPoint.
 */
using UnityEngine;

using Dalvitro.Unity.TTT.Android.Play.UI;

public class Match : MatchEntryPoint {
}
