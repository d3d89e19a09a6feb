/*
 * Stores six points, an index and three limits derived from the table's size. All setters are
 * private, so a JGD is fixed once it is built. The getters do not follow the point order: PB is
 * the first point, KB the second, NB the third, OB the fourth, LB the fifth and MB the sixth.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class JGD
    {
        private Vector3 secondPoint;

        private Vector3 fifthPoint;

        private Vector3 sixthPoint;

        private Vector3 thirdPoint;

        private Vector3 fourthPoint;

        private Vector3 firstPoint;

        private int index;

        private float rightLimit;

        private float depthLimit;

        private float leftLimit;

        public JGD(Vector3 first, Vector3 second, Vector3 third, Vector3 fourth, Vector3 fifth, Vector3 sixth, XQB table, int index)
        {
            set_PB(first);
            set_KB(second);
            set_NB(third);
            set_OB(fourth);
            set_LB(fifth);
            set_MB(sixth);
            set_QB(index);
            // Each limit sits 1.8 inside the table half-size. If table.get_FB() is 10, TB is -5 +
            // 1.8 = -3.2 and RB is 5 - 1.8 = 3.2. If get_EB() is 8, SB is 2.2. The table argument
            // must not be null.
            set_TB(table.get_FB() / -2f + 1.8f);
            set_RB(table.get_FB() / 2f - 1.8f);
            set_SB(table.get_EB() / 2f - 1.8f);
        }

        public Vector3 get_KB()
        {
            return secondPoint;
        }

        private void set_KB(Vector3 value)
        {
            secondPoint = value;
        }

        public Vector3 get_LB()
        {
            return fifthPoint;
        }

        private void set_LB(Vector3 value)
        {
            fifthPoint = value;
        }

        public Vector3 get_MB()
        {
            return sixthPoint;
        }

        private void set_MB(Vector3 value)
        {
            sixthPoint = value;
        }

        public Vector3 get_NB()
        {
            return thirdPoint;
        }

        private void set_NB(Vector3 value)
        {
            thirdPoint = value;
        }

        public Vector3 get_OB()
        {
            return fourthPoint;
        }

        private void set_OB(Vector3 value)
        {
            fourthPoint = value;
        }

        public Vector3 get_PB()
        {
            return firstPoint;
        }

        private void set_PB(Vector3 value)
        {
            firstPoint = value;
        }

        public int get_QB()
        {
            return index;
        }

        private void set_QB(int value)
        {
            index = value;
        }

        public float get_RB()
        {
            return rightLimit;
        }

        private void set_RB(float value)
        {
            rightLimit = value;
        }

        public float get_SB()
        {
            return depthLimit;
        }

        private void set_SB(float value)
        {
            depthLimit = value;
        }

        public float get_TB()
        {
            return leftLimit;
        }

        private void set_TB(float value)
        {
            leftLimit = value;
        }
    }
}
