/*
 * Configures a computer opponent's shot choices and tuning, mostly scaled by its Skill value.
 * ConfigureShots registers situational rules, each pairing a rally condition with Always or a
 * chance and a set of weighted candidate shots. The other overrides fill weighted pools for
 * returns, serves, attacks, defence and movement. CreateParameters builds the numeric parameters.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class DefaultAIProfile : AIProfile
    {
        protected override void ConfigureShots(ShotTable table)
        {
            table.When(rally => rally.IsServeReturn).Always
                .Use(new PushShot(1f, Side.Any));

            // Equal weights of 50 put the smash and the flick on the same footing for high balls.
            table.When(rally => rally.IsHighBall).Always
                .Add(50, new SmashShot(Skill, Side.Any))
                .Add(50, new FlickShot(Skill, Side.Any, true, 0.2f));

            // This rule applies only with a probability taken from the player's pressure, and its
            // three options share an equal weight of 10.
            table.When(rally => rally.IsOutOfPosition && rally.IsWideLeft)
                .WithChance(player => player.Pressure)
                .Add(10, new AngledShot(1f, 2f, Side.Left))
                .Add(10, new BlockShot(Skill))
                .Add(10, new LobShot(Skill));

            table.When(rally => rally.IsOutOfPosition && rally.IsWideRight)
                .WithChance(player => player.Pressure)
                .Add(10, new AngledShot(1f, 2f, Side.Right))
                .Add(10, new BlockShot(Skill))
                .Add(10, new LobShot(Skill));

            // Weights of 7 and 1 favour the DropShot built with false over the one built with
            // true, seven to one.
            table.When(rally => rally.IsShort).Always
                .Add(7, new DropShot(false))
                .Add(1, new DropShot(true));

            table.When(rally => rally.IsWideLeft).Always
                .Add(15, new AngledShot(Skill, Skill, Side.Left))
                .Add(10, new TopspinShot(Skill, Side.Left, Skill));

            table.When(rally => rally.IsWideRight).Always
                .Add(15, new AngledShot(Skill, Skill, Side.Right))
                .Add(10, new TopspinShot(Skill, Side.Right, Skill));

            // Fast balls reach this rule with probability 0.7, and deep balls without heavy spin
            // reach the one below with probability 0.4.
            table.When(rally => rally.IsFast).WithChance(0.7f)
                .Add(10, new TopspinShot(1f, Side.Any, 0.7f));

            table.When(rally => rally.IsDeep && !rally.IsHeavySpin).WithChance(0.4f)
                .Add(10, new LobShot(Skill))
                .Add(10, new BlockShot(Skill));
        }

        protected override void ConfigureReturns(ShotTable.ReturnOptions returns)
        {
            returns.Add(10, new DriveShot(1f, Skill))
                .Add(10, new TopspinShot(1f, Side.Any, Skill));
        }

        protected override void ConfigureServes(ShotTable.ServeOptions serves)
        {
            // The serve weights sum to 100 (30+30+20+10+10), so each weight reads as a share of
            // that total.
            serves.Add(30, new ShortServe())
                .Add(30, new LongServe())
                .Add(20, new SpinServe(2, 4))
                .Add(10, new SideSpinServe(Skill, 2, 4, Skill))
                .Add(10, new FastServe(Skill, 1, 2));
        }

        protected override void ConfigureAttacks(ShotTable.AttackOptions attacks)
        {
            // The attack weights sum to 150, so the loop shot's 50 is one third of the total.
            attacks.Add(50, new LoopShot(Skill, Skill))
                .Add(40, new TopspinShot(Skill, Side.Any, Skill))
                .Add(30, new AngledShot(Skill, 0.2f, 0.4f, Side.Any))
                .Add(30, new DriveShot(Skill, Skill));
        }

        protected override void ConfigureDefence(ShotTable.DefenceOptions defence)
        {
            defence.Add(50, new ChopShot())
                .Add(50, new CounterShot());
        }

        protected override void ConfigureMovement(ShotTable.MovementOptions movement)
        {
            movement.Add(15, new StepInMove(0.5f, 0.8f))
                .Add(15, new RecoverMove(Skill))
                .Add(15, new StepOutMove(0.5f, 0.8f))
                .Add(10, new StepBackMove(0.5f, 0.8f));
        }

        protected override AIParameters CreateParameters()
        {
            var accuracy = new Vector3(Skill, Skill, Skill);
            var reaction = Skill;
            var speed = Skill;
            // The error rate is the complement of skill, so a Skill of 0.8 gives 0.2.
            var errorRate = 1f - Skill;
            var aggression = Skill;
            var spin = Skill;
            // Placement is fixed at 0.75 whatever the skill.
            var placement = 0.75f;
            var consistency = Skill;
            // Arguments are positional, so order matters: spin and placement are followed by three
            // raw Skill values, then aggression, the constants 1 and 0.1, and consistency.
            return new AIParameters(accuracy, reaction, speed, errorRate, spin, placement, Skill, Skill, Skill,
                aggression, 1f, 0.1f, consistency);
        }
    }
}
