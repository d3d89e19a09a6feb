/*
 * Declares a three-member enum whose underlying values, left implicit, are 0, 1 and 2.
 */
using DG.Tweening;
using Dalvitro.Unity.TTT.DTO;
using Dalvitro.Unity.TTT.Multiplayer;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Dalvitro.Unity.TTT.Runtime
{
    public enum VCF
    {
        /// <summary>
        /// AB is 0 and therefore default(VCF). A cast such as (VCF)3 compiles but matches no named
        /// member.
        /// </summary>
        AB,
        BB,
        CB,
    }
}
