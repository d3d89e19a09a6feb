/*
 * Places the GUIText on each LateUpdate from the transform position and the rect NL, and reports
 * the text's rect with y counted down from the top of NL; OL, PL and LateUpdate all read NL, so
 * they depend on HandleAwake having run.
 */
using UnityEngine;
using System;

using Rect = UnityEngine.Rect;
using Action = System.Action;

namespace Dalvitro.Unity.TTT.Runtime {
    /// <summary>
    /// Positions a GUIText inside the rect NL, which is filled in HandleAwake, and reports its screen rect.
    /// </summary>
    public sealed class MH : ForwardingBehaviour {
        public MH() {
        }

        public Rect NL {
            private get;
            set;
        }

        public Point2D OL() {
            Rect guiRect = this.guiText.GetScreenRect();
            float height = guiRect.height;
            Vector3 position = this.transform.position;
            float ourHeight = this.NL.height;
            return new Point2D(position.x, ourHeight - position.y - height);
        }

        public Rect PL() {
            Point2D position = this.OL();
            Rect guiRect = this.guiText.GetScreenRect();
            return new Rect(position.X, position.Y, guiRect.width, guiRect.height);
        }

        public void LateUpdate() {
            float width = this.NL.width;
            float height = this.NL.height;
            float x = this.transform.position.x;
            float y = this.transform.position.y;
            // Worked case: NL (0, 0, 800, 600) and position (10, 20) give the offset (-7990,
            // -11420), and adding the position times the rect size gives (10, 580), that is x -
            // xMin and height - y + yMin.
            float percentageX = x * -width + x - this.NL.xMin;
            float percentageY = -y - (y - 1) * height + this.NL.yMin;
            this.guiText.pixelOffset = new Vector2(percentageX, percentageY);
        }

        protected override void HandleAwake() {
            base.HandleAwake();
            this.NL = SharedInstances.Common.GuiCamera.ViewPort;
        }
    }
}
