/*
 * Declares BOC, a sealed class with no members.
 */
using GYC.LYC.CZC;

using System;
using Random = UnityEngine.Random;
using OPC.PPC;
using Lanrimex.Unity.Core.YJ;

namespace Dalvitro.Unity.TTT.Runtime {
   public sealed class BOC {
   }
}
