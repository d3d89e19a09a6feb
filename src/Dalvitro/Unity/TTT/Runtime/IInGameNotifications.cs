/*
 * Declares an interface of fifty-nine get-only LocalizedText properties, AB through GD, with the
 * same read-only shape as the other LocalizedText interfaces in this namespace. An implementing
 * class supplies every value, and consumers read them without being able to assign them.
 */
using System;
using DG.Tweening;
using Dalvitro.Unity.TTT.DTO;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// Naming runs through three rounds of second letters. AB to ZB covers 26 members, AC to ZC
    /// covers 26 more, and AD to GD adds the last 7, for 59 in all.
    /// </summary>
    public interface IInGameNotifications
    {
        LocalizedText AB { get; }
        LocalizedText BB { get; }
        LocalizedText CB { get; }
        LocalizedText DB { get; }
        LocalizedText EB { get; }
        LocalizedText FB { get; }
        LocalizedText GB { get; }
        LocalizedText HB { get; }
        LocalizedText IB { get; }
        LocalizedText JB { get; }
        LocalizedText KB { get; }
        LocalizedText LB { get; }
        LocalizedText MB { get; }
        LocalizedText NB { get; }
        LocalizedText OB { get; }
        LocalizedText PB { get; }
        LocalizedText QB { get; }
        LocalizedText RB { get; }
        LocalizedText SB { get; }
        LocalizedText TB { get; }
        LocalizedText UB { get; }
        LocalizedText VB { get; }
        LocalizedText WB { get; }
        LocalizedText XB { get; }
        LocalizedText YB { get; }
        LocalizedText ZB { get; }
        /// <summary>
        /// AC begins the second round of names, as the 27th member.
        /// </summary>
        LocalizedText AC { get; }
        LocalizedText BC { get; }
        LocalizedText CC { get; }
        LocalizedText DC { get; }
        LocalizedText EC { get; }
        LocalizedText FC { get; }
        LocalizedText GC { get; }
        LocalizedText HC { get; }
        LocalizedText IC { get; }
        LocalizedText JC { get; }
        LocalizedText KC { get; }
        LocalizedText LC { get; }
        LocalizedText MC { get; }
        LocalizedText NC { get; }
        LocalizedText OC { get; }
        LocalizedText PC { get; }
        LocalizedText QC { get; }
        LocalizedText RC { get; }
        LocalizedText SC { get; }
        LocalizedText TC { get; }
        LocalizedText UC { get; }
        LocalizedText VC { get; }
        LocalizedText WC { get; }
        LocalizedText XC { get; }
        LocalizedText YC { get; }
        LocalizedText ZC { get; }
        /// <summary>
        /// AD begins the third round, as the 53rd member.
        /// </summary>
        LocalizedText AD { get; }
        LocalizedText BD { get; }
        LocalizedText CD { get; }
        LocalizedText DD { get; }
        LocalizedText ED { get; }
        LocalizedText FD { get; }
        /// <summary>
        /// GD is the 59th and last member.
        /// </summary>
        LocalizedText GD { get; }
    }
}
