/*
 * Camera mode that VSB installs while the tutorial runs. Its values are plain stored fields, MB
 * reads as true whatever is assigned, and RB does nothing.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class DTB : CTB
    {
        public float LB
        {
            get
            {
                return lbValue;
            }
            set
            {
                lbValue = value;
            }
        }

        float lbValue;

        /// <summary>
        /// The setter discards its value, so MB is true for every instance.
        /// </summary>
        public bool MB
        {
            get
            {
                return true;
            }
            set
            {
            }
        }

        public float NB
        {
            get
            {
                return nbValue;
            }
            set
            {
                nbValue = value;
            }
        }

        float nbValue;

        public float OB
        {
            get
            {
                return obValue;
            }
            set
            {
                obValue = value;
            }
        }

        float obValue;

        public Vector2 PB
        {
            get
            {
                return pbValue;
            }
            set
            {
                pbValue = value;
            }
        }

        Vector2 pbValue;

        public float QB
        {
            get
            {
                return qbValue;
            }
            set
            {
                qbValue = value;
            }
        }

        float qbValue;

        public void RB() { }
    }
}
