/*
 * Wraps a CT and forwards every read, write, existence check and delete to it, except SB, which
 * answers by itself. Instances come only from the two factories, which build the inner store over
 * Unity's PlayerPrefs and pass source.CB along as the key transform. KC wraps a DT. LC wraps an
 * MHB, which also takes LHB.IHB.EHB.NB as an Action<uint> callback. Both hand over LHB.IHB.EHB.MB
 * as the parameterless callback. Every string write goes through SetString followed at once by
 * Save.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class IPB : WNB, CT
    {
        private readonly CT inner;

        /// <summary>
        /// Private, so the inner storage is always one picked by KC or LC.
        /// </summary>
        private IPB(CT storage)
        {
            inner = storage;
        }

        public static IPB KC(YS source)
        {
            Func<string, string> keyTransform = source.CB;
            Func<string, bool> hasKey = PlayerPrefs.HasKey;
            Func<string, string> getString = PlayerPrefs.GetString;
            Action<string, string> setString = (key, value) =>
            {
                // Save follows each SetString, so every write is persisted at once rather than
                // left for Unity to flush PlayerPrefs later.
                PlayerPrefs.SetString(key, value);
                PlayerPrefs.Save();
            };
            DT ct = new DT(keyTransform, hasKey, getString, setString, PlayerPrefs.DeleteKey, new Action(LHB.IHB.EHB.MB));

            return new IPB(ct);
        }

        public static IPB LC(YS source)
        {
            Func<string, string> keyTransform = source.CB;
            Func<string, bool> hasKey = PlayerPrefs.HasKey;
            Func<string, string> getString = PlayerPrefs.GetString;
            Action<string, string> setString = (key, value) =>
            {
                PlayerPrefs.SetString(key, value);
                PlayerPrefs.Save();
            };
            // Same wiring as KC, except NB is passed ahead of MB as the Action<uint> argument.
            MHB ct2 = new MHB(keyTransform, hasKey, getString, setString, PlayerPrefs.DeleteKey,
                new Action<uint>(LHB.IHB.EHB.NB), new Action(LHB.IHB.EHB.MB));

            return new IPB(ct2);
        }

        public void RB(string key)
        {
            inner.RB(key);
        }

        /// <summary>
        /// Never consults inner: the key comes back as given, so SB("score") returns "score".
        /// </summary>
        public string SB(string key)
        {
            return key;
        }

        public bool TB(string key)
        {
            return inner.TB(key);
        }

        public bool UB(string key, bool defaultValue)
        {
            return inner.UB(key, defaultValue);
        }

        public float VB(string key, float defaultValue)
        {
            return inner.VB(key, defaultValue);
        }

        public int WB(string key, int defaultValue)
        {
            return inner.WB(key, defaultValue);
        }

        public IEnumerable<int> XB(string key)
        {
            return inner.XB(key);
        }

        public string YB(string key, string defaultValue)
        {
            return inner.YB(key, defaultValue);
        }

        public void ZB(string key, bool value)
        {
            inner.ZB(key, value);
        }

        public void AC(string key, float value)
        {
            inner.AC(key, value);
        }

        public void BC(string key, int value)
        {
            inner.BC(key, value);
        }

        public void CC(string key, IEnumerable<int> value)
        {
            inner.CC(key, value);
        }

        public void DC(string key, string value)
        {
            inner.DC(key, value);
        }
    }
}
