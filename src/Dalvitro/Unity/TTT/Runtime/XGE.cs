using System;
using UnityEngine;
using Lanrimex.Core;
using Lanrimex.Unity.Core;
namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// A toggle event button.
    /// </summary>
    public sealed class XGE : IDisposable
    {
        private readonly HM _onIcon;
        private readonly YHC _onLabel;
        private readonly HM _offIcon;
        private readonly YHC _offLabel;
        /// <summary>
        /// Initializes a new instance of the <see cref="XGE"/> class.
        /// </summary>
        /// <param name="camera">The camera.</param>
        /// <param name="parent">The parent to the button.</param>
        /// <param name="onPermission">The permission data of the on button.</param>
        /// <param name="offPermission">The permission data of the off button.</param>
        public XGE(OD camera, OD parent, HEB onPermission, HEB offPermission)
        {
            // Icons are built from each permission's own data, so on and off may show different
            // images.
            _onIcon = new IM(LQ.LO.LB, LQ.KQ.OO.DD((int)onPermission.NB), null).LB();
            _offIcon = new IM(LQ.LO.LB, LQ.KQ.OO.DD((int)offPermission.NB), null).LB();
            // The on icon goes under the camera and the off icon under the parent, so they are
            // placed in different spaces.
            FK.DB(camera, _onIcon);
            FK.DB(parent, _offIcon);
            // Both labels share styling and differ only in x position and alignment, left at 200
            // and right at 760.
            _onLabel = YHC.XR(onPermission.OB, onPermission.OB, null, LQ.JN.DB, NG.BB(NG.BB(38f)), null, new IG?(new IG((float)FG.BB(FG.BB(200f)), (float)OG.BB(OG.BB(46f)))), null, 1f + YHC.JU(0.1f), null, Color.white, null, NG.BB(NG.BB(160f)), null, GHC.MiddleLeft, XHC.Left, ZHC.Middle, null, null, null, NG.BB(NG.BB(3f)), null, null, null, null, null, OL.FB, false);
            _offLabel = YHC.XR(offPermission.OB, offPermission.OB, null, LQ.JN.DB, NG.BB(NG.BB(38f)), null, new IG?(new IG((float)FG.BB(FG.BB(760f)), (float)OG.BB(OG.BB(46f)))), null, 1f + YHC.JU(0.1f), null, Color.white, null, NG.BB(NG.BB(160f)), null, GHC.MiddleRight, XHC.Right, ZHC.Middle, null, null, null, NG.BB(NG.BB(3f)), null, null, null, null, null, OL.FB, false);
        }
        /// <inheritdoc />
        public void Dispose()
        {
            // Icons and labels are created in the constructor, so all four must be released
            // together here.
            _onIcon.MB();
            _offIcon.MB();
            _onLabel.Dispose();
            _offLabel.Dispose();
        }
    }
}
