/*
 * Wraps an entry with an id, name, grip value and platform-specific link, and keeps its state in
 * an MNB record that the instance owns and disposes. NB reads and writes that state through
 * record.GB as an int. PB, QB and SB each move the state only out of AB, to BB, DB or CB
 * respectively, so once any one of them has changed it the other two do nothing.
 */
using System;
using UnityEngine;
using Lanrimex.Core;

namespace Dalvitro.Unity.TTT.Runtime {
    public sealed class PAB : IDisposable {
        #region Constructors

        private readonly MNB record;


        public PAB(ushort cId, string name, string appleUrl, string androidUrl, VS platform, int forehandGrip, OAB type = OAB.AB) {
            IB = cId;

            LB = name;
            KB = forehandGrip;

            // Any platform other than Android, including the editor, gets appleUrl.
            JB = Application.platform == RuntimePlatform.Android ? androidUrl : appleUrl;

            record = new MNB(QGB.BB(cId), (int) type, platform);
        }

        #endregion

        #region Properties

        public string HB { get; private set; }

        public ushort IB { get; private set; }

        public string JB { get; private set; }

        public int KB { get; private set; }

        public string LB { get; private set; }

        public uint ? MB { get; private set; }

        public OAB NB {
            get { return (OAB) record.GB; }
            private set { record.GB = (int) value; }
        }

        #endregion

        #region Methods: Public

        public void Dispose() {
            record.Dispose();
        }

        public void OB() {
            record.HB();
        }

        public void PB() {
            if (NB == OAB.AB) {
                NB = OAB.BB;
            }
        }

        public void QB() {
            if (NB == OAB.AB) {
                NB = OAB.DB;
            }
        }

        /// <summary>
        /// Sets MB and HB, which stay null until this is called; the NB state is not touched.
        /// </summary>
        public void RB(uint daysFromNow, string shareLink) {
            MB = daysFromNow;
            HB = shareLink;
        }

        public void SB() {
            if (NB == OAB.AB) {
                NB = OAB.CB;
            }
        }

        #endregion

        #region Nested Types

        public enum OAB {
            AB = 0,
            BB = 1,
            CB = 2,
            DB = 3,
        }

        #endregion
    }
}
