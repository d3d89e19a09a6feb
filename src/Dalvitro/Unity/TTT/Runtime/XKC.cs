/*
 * Builds a computer opponent and raises its difficulty step by step. GB must run first, because it
 * creates the brain and stores it. Each later IB call raises level and skill and replaces the
 * brain's KC with a new option set chosen by level.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    using System;
    using UnityEngine;

    public sealed class XKC : WKC
    {
        private TZC brain;
        private int level;
        private float skill;

        public SFD GB()
        {
            UnityEngine.Vector3 defaultPosition = new UnityEngine.Vector3(0f, 0f, 0f);
            float defaultSpeed = 1f;
            float defaultAcceleration = 1f;
            float defaultMemory = 0f;
            float defaultControl = 1f;
            float defaultMental = 1f;
            float defaultCalmness = 1f;
            UFD behaviour = new UFD(defaultPosition, defaultSpeed, defaultAcceleration, defaultMemory, defaultControl, defaultMental, 1f, 1f, 0.2f, 0f, 1f, 0.1f, defaultCalmness);
            // The initial KC uses the current skill for both KUC values; the three TPB entries
            // pair gameState.HC, GC and EC with their own KUC settings.
            this.brain = new TZC(behaviour, new LJC(), new OWB(), new SC<GUC>(new HUC()), new SC<MUC>(new BVC()), new SC<WWB>(new EUC()), new SC<VHB>(new KUC(this.skill, this.skill)), null, new TPB[] { new TPB(gameState => gameState.HC, new KUC(0.3f, 0f)), new TPB(gameState => gameState.GC, new KUC(0.3f, 0f)), new TPB(gameState => gameState.EC, new KUC(1.3f, 0.15f)) }, null);
            this.brain.MC = new Vector3(-2f, 3.5f, 5.5f);
            return new SFD(new HWB("Good Guy", 0, 4, 1f, 1f, "He's a good guy", this.brain));
        }

        public void HB()
        {
        }

        public void IB()
        {
            this.level++;
            // level and skill start at zero, so the first call gives level 1 and passes 0.05 to
            // GK.CB; throwingSpeed is then 0.4 times skill.
            this.skill = GK.CB(this.skill + 0.05f, 1f);
            float throwingSpeed = this.skill * 0.4f;
            KUC easy = new KUC(this.skill, throwingSpeed);
            // Levels 1-5 use only easy. Levels 6-11 add a Left spin and 12-19 an Any spin. Levels
            // 20-29 and 30 upward add two spins each, and the top tier raises the spin risk from
            // 0.5 to 0.6.
            if (this.level < 6)
            {
                this.brain.KC = new SC<VHB>(easy);
            }
            else
            {
                if (this.level < 12)
                {
                    this.brain.KC = new SC<VHB>(DZC.DB(easy, 10), new NC<VHB>[] { DZC.DB(new QKC(0.4f, 0.5f, HYC.Left), 10) });
                }
                else
                {
                    if (this.level < 20)
                    {
                        this.brain.KC = new SC<VHB>(DZC.DB(easy, 10), new NC<VHB>[] { DZC.DB(new QKC(0.4f, 0.6f, HYC.Any), 20) });
                    }
                    else
                    {
                        if (this.level < 30)
                        {
                            this.brain.KC = new SC<VHB>(DZC.DB(easy, 20), new NC<VHB>[] { DZC.DB(new QKC(0.5f, 0.6f, HYC.Any), 20), DZC.DB(new QKC(0.5f, 0.9f, HYC.Left), 15) });
                        }
                        else
                        {
                            this.brain.KC = new SC<VHB>(DZC.DB(easy, 20), new NC<VHB>[] { DZC.DB(new QKC(0.6f, 0.6f, HYC.Any), 20), DZC.DB(new QKC(0.6f, 0.9f, HYC.Left), 15) });
                        }
                    }
                }
            }
            TL.IB(this.level);
        }
    }
}
