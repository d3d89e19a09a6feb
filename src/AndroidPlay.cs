/*
 * Declares a member-less subclass, so all its behavior is inherited from AndroidPlayEntryPoint.
 */
using UnityEngine;

using Dalvitro.Unity.TTT.Android.Play;

public class AndroidPlay : AndroidPlayEntryPoint {
}
