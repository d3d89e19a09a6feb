using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// Sets single parts of a node's transform: AB to CB its local position, DB to FB its
    /// position, HB to KB its local rotation, LB to NB its local scale and PB to SB its rotation.
    /// </summary>
    public static class KK
    {
        public static QD AB(QD node, float x)
        {
            var p = node.QL;
            node.QL = new Vector3(x, p.y, p.z);
            return node;
        }

        public static QD BB(QD node, float y)
        {
            var p = node.QL;
            node.QL = new Vector3(p.x, y, p.z);
            return node;
        }

        public static QD CB(QD node, float z)
        {
            var p = node.QL;
            node.QL = new Vector3(p.x, p.y, z);
            return node;
        }

        public static QD DB(QD node, float x, float y, float z)
        {
            node.VL = new Vector3(x, y, z);
            return node;
        }

        public static QD EB(QD node, float x)
        {
            var p = node.VL;
            node.VL = new Vector3(x, p.y, p.z);
            return node;
        }

        public static QD FB(QD node, float y)
        {
            var p = node.VL;
            node.VL = new Vector3(p.x, y, p.z);
            return node;
        }

        public static QD HB(QD node, float x, float y, float z)
        {
            node.RL = Quaternion.Euler(x, y, z);
            return node;
        }

        public static QD IB(QD node, float x)
        {
            var p = node.RL.eulerAngles;
            node.RL = Quaternion.Euler(x, p.y, p.z);
            return node;
        }

        public static QD JB(QD node, float y)
        {
            var p = node.RL.eulerAngles;
            node.RL = Quaternion.Euler(p.x, y, p.z);
            return node;
        }

        public static QD KB(QD node, float z)
        {
            var p = node.RL.eulerAngles;
            node.RL = Quaternion.Euler(p.x, p.y, z);
            return node;
        }

        public static QD LB(QD node, float x, float y, float z)
        {
            node.YL = new Vector3(x, y, z);
            return node;
        }

        public static QD MB(QD node, float x)
        {
            var s = node.YL;
            node.YL = new Vector3(x, s.y, s.z);
            return node;
        }

        public static QD NB(QD node, float y)
        {
            var s = node.YL;
            node.YL = new Vector3(s.x, y, s.z);
            return node;
        }

        public static QD PB(QD node, float x, float y, float z)
        {
            node.XL = Quaternion.Euler(x, y, z);
            return node;
        }

        public static QD QB(QD node, float x)
        {
            var p = node.XL.eulerAngles;
            node.XL = Quaternion.Euler(x, p.y, p.z);
            return node;
        }

        public static QD RB(QD node, float y)
        {
            var p = node.XL.eulerAngles;
            node.XL = Quaternion.Euler(p.x, y, p.z);
            return node;
        }

        public static QD SB(QD node, float z)
        {
            var p = node.XL.eulerAngles;
            node.XL = Quaternion.Euler(p.x, p.y, z);
            return node;
        }
    }
}
