/*
 * Shows a coin amount in thousands on two digit panels, each made of ten children with one child
 * per digit. All panels share one material, created in the constructor and passed to EM.AB by
 * Dispose. IB redraws only when the formatted text changes, and the coroutine HB steps toward a
 * target value once per frame through IB.
 */
using System;
using System.Collections;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class HBE : IDisposable
    {
        private readonly OD[] leftDigits;
        private readonly HM digitMaterial;
        private readonly OD[] rightDigits;
        private string shownText;
        private OAE frame;

        public HBE(
            OD panel,
            OD coinText,
            OD coinFrame
        )
        {
            digitMaterial = new IM(LQ.LO.AB, LQ.KQ.HQ.BB).LB();
            leftDigits = CreateDigits(FK.HB(panel, "digits_L"), digitMaterial);
            rightDigits = CreateDigits(FK.HB(panel, "digits_R"), digitMaterial);
            FK.DB(coinText, digitMaterial);
            YJ.AB(leftDigits[1], (float)NG.BB(NG.BB(6f)));
            YJ.AB(rightDigits[1], -(float)NG.BB(NG.BB(6f)));
            GB = new OAE(coinFrame, digitMaterial);
            coinFrame.RM(0f);
            // The display starts at 60000 coins, which IB shows as 6 and 0.
            IB(60000);
        }

        [NVF]
        public IEnumerator HB(int from, int to)
        {
            int current = from;
            do
            {
                yield return new WaitForEndOfFrame();
                // Each frame adds 300 coins, which is 0.3 on the shown scale. The do-while runs at
                // least once, even when from is not below to.
                current = UJ.CB(current + 300, to);
                IB(current);
            }
            while (current < to);
        }

        public void Dispose()
        {
            EM.AB(digitMaterial);
        }

        public void IB(int coin)
        {
            float num = coin / 1000f;
            // N0 rounds to a whole number with group separators: 59600 gives "60" (shown as 6 and
            // 0), and 5400 gives "5" (shown as 0 and 5). Only the first two characters are used.
            // From 1000000 up, the second character is a separator, which int.Parse rejects.
            string text = num.ToString("N0");
            if (text == shownText)
            {
                return;
            }

            shownText = text;
            if (text.Length > 1)
            {
                ShowDigit(text[0], leftDigits);
                ShowDigit(text[1], rightDigits);
            }
            else
            {
                ShowDigit('0', leftDigits);
                ShowDigit(text[0], rightDigits);
            }
        }

        public OAE GB
        {
            get { return frame; }
            private set { frame = value; }
        }

        private void ShowDigit(char ch, OD[] panels)
        {
            // Panel i stands for digit i: the matching panel gets SM(0f), and every other panel
            // gets RM(0f).
            int num = int.Parse(ch.ToString());
            for (int i = 0; i < panels.Length; i++)
            {
                if (num == i)
                {
                    panels[i].SM(0f);
                }
                else
                {
                    panels[i].RM(0f);
                }
            }
        }

        private static OD[] CreateDigits(ND content, HM coinSFX)
        {
            OD[] array = new OD[10];
            // Child order fixes each panel's digit. ShowDigit touches all ten slots, so the
            // container needs ten children.
            for (int i = 0; i < content.TL.transform.childCount; i++)
            {
                Transform child = content.TL.transform.GetChild(i);
                child.GetComponent<MeshRenderer>().material = coinSFX.OB;
                array[i] = new BN(child.gameObject);
            }

            return array;
        }
    }
}
