/*
 * Sets up a CPU opponent for a most-returns challenge whose character can be changed while a match
 * runs. MostReturnsCpuCharacterMutator.CreatePlayer builds one fixed skill set and character,
 * stores it in a protected field, calls the InitialCharacter hook, then wraps that character in
 * MutablePlayerData for a new CpuPlayer. Each RecordReturn call raises a return counter and hands
 * the new total to MutateCharacter. Subclasses reach the character only through that field, so
 * CreatePlayer has to run before hooks that use it.
 */
using System;
using System.Collections.Generic;
using Dalvitro.Unity.Collections;
using Dalvitro.Unity.TTT.Scenes.Match.Models;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Patterns.Services;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Shots.Services;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Patterns.Returns;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Shots.Returns;
using Dalvitro.Unity.TTT.Models;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.MostReturns
{
    public class MutablePlayerData : ICpuPlayerData
    {
        /// <summary>
        /// The exact instance handed out by CreateCharacter, so any changes made to it elsewhere
        /// show up in the player.
        /// </summary>
        private readonly MutableCpuPlayerCharacter character;

        public MutablePlayerData(
            string fullName,
            int country,
            int batIndex,
            float skill,
            float stamina,
            string comment,
            MutableCpuPlayerCharacter character )
        {
            this.character = character;

            FullName = fullName;
            Country = country;
            BatIndex = batIndex;
            Skill = skill;
            Stamina = stamina;
        }

        public int BatIndex { get; private set; }

        public int Country { get; private set; }

        public string FullName { get; private set; }

        public int Index { get; private set; }

        public string LongName { get; private set; }

        public float Rating { get; private set; }

        public Sex Sex { get; private set; }

        public string ShortName { get; private set; }

        public float Skill { get; private set; }

        public float Stamina { get; private set; }

        /// <summary>
        /// Hands back the stored instance rather than building a new one, so repeated calls share
        /// one character.
        /// </summary>
        public ICpuPlayerCharacter CreateCharacter()
        {
            return this.character;
        }

        /// <summary>
        /// Every value of n yields the default PlayerAliasData.
        /// </summary>
        public PlayerAliasData GetAlias( int n )
        {
            return default( PlayerAliasData );
        }
    }

    public abstract class MostReturnsCpuCharacterMutator
    {
        /// <summary>
        /// Used for the speed skill and for all three acceleration axes.
        /// </summary>
        private readonly float playerSpeed;

        protected MutableCpuPlayerCharacter character;

        /// <summary>
        /// Starts at zero, so the first recorded return passes 1 to MutateCharacter.
        /// </summary>
        private int returns = 0;

        protected MostReturnsCpuCharacterMutator( float playerSpeed )
        {
            this.playerSpeed = playerSpeed;
        }

        protected abstract void InitialCharacter();

        /// <summary>
        /// Receives the running total after the increment: 1, then 2, then 3.
        /// </summary>
        protected abstract void MutateCharacter( int returns );

        /// <summary>
        /// Each call builds a fresh character and overwrites the field, so later mutations reach
        /// only the newest player, and the return count is not reset.
        /// </summary>
        public CpuPlayer CreatePlayer()
        {
            float speed = this.playerSpeed;

            // For example, a playerSpeed of 2 gives an acceleration of (2, 2, 2).
            var speedVector = new Vector3( speed, speed, speed );

            var skills = new CpuPlayerSkills(
                acceleration: speedVector,
                accuracy: 1f,
                aggression: 1,
                complacency: 0f,
                continuation: 1f,
                fitness: 1f,
                latency: 1f,
                patience: 1,
                speed: speed,
                composure: 0f,
                rearRange: 1,
                forwardRange: 0.1f,
                intuition: 1 );
            
            // Each weighted list holds a single factory, so every pattern and shot choice has one
            // option. The break-out switches to near-net chip returns when the scenario reports
            // NearNetLow.
            this.character = new MutableCpuPlayerCharacter(
                    skills,
                    new MatchScenarioCalculator(),
                    new AveragingReturnPositionEstimater(),
                    new WeightedList<ICpuServicePatternFactory>(
                        new DefaultServicePatternFactory() ),
                    new WeightedList<ICpuServiceShotFactory>(
                        new ForehandRandomStraightServiceFactory( 0.0f ) ),
                    new WeightedList<ICpuReturnPatternFactory>(
                        new DefaultOffensiveReturnPatternFactory() ),
                    new WeightedList<ICpuReturnShotFactory>(
                        new ConservativeReturnFactory(0.5f, Sides.Centre)),
                    null,
                    new List<BreakOut>
                    {
                        new BreakOut( s => s.NearNetLow,
                            new NearNetChipReturnFactory( 0.5f, Sides.Any ) )
                    },
                    null );

            // Runs after the field is assigned, so the hook sees the new character, and before
            // wrapping, so its changes are in place from the start.
            InitialCharacter();

            return new CpuPlayer( new MutablePlayerData(
                fullName: "Good Guy",
                country: 0,
                batIndex: 4,
                skill: 1f,
                stamina: 1f,
                comment: "He's a good guy",
                character: character ) );
        }

        public void RecordReturn()
        {
            MutateCharacter( this.returns = this.returns + 1 );
        }
    }
}
