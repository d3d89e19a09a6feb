/*
 * Describes one CPU opponent: its names, six extra name aliases, country, skill, stamina and list
 * position, plus a rating and bat number derived from that position. Subclasses provide the actual
 * play style by overriding the Build and GetSkills hooks, which CreateCharacter calls in a fixed
 * order on a fresh CharacterBuilder before building it. The static members reach every player
 * through a newly created CpuPlayerRepo on each call.
 */
using Dalvitro.Unity.Collections;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Patterns.Returns;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Patterns.Services;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Shots.Returns;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Shots.Services;
using Dalvitro.Unity.TTT.Scenes.Match.Models;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Models
{
	public abstract class CpuPlayerData : ICpuPlayerData
	{
		private readonly PlayerAliasData[] aliasData;

		private readonly string firstName;
		private readonly bool invertName;
		private readonly string lastName;
        private readonly Sex sex;

		protected CpuPlayerData(
			string firstName,
			string lastName,
			int country,
			float skill,
			float stamina,
			int index,
			string firstName2,
			string lastName2,
			string firstName3,
			string lastName3,
			string firstName4,
			string lastName4,
			string firstName5,
			string lastName5,
			string firstName6,
			string lastName6,
			string firstName7,
			string lastName7,
			bool invertName = false,
            Sex sex = Sex.Male)
		{
			// Each name pair goes through GetLongName here, so any first name that is null or
			// empty, including an alias one, throws while the object is being constructed.
			this.firstName = firstName;
			this.lastName = lastName;
			this.invertName = invertName;
			this.sex = sex;

			Index = index;
			// Maps the list position onto a 0 to 1 scale, with index 0 giving 0 and index 31
			// giving 1.
			Rating = index / 31f;
			// Index 31 gives 1 + (int)(1 * 7) = 8, and index 15 gives 1 + (int)(0.484 * 7) = 4,
			// before the value is passed through Collar(1, 8).
			BatIndex = (1 + (int)(Rating * 7f)).Collar(1, 8);

			Country = country;
			Skill = skill;
			Stamina = stamina;

			// Entry 0 holds the primary name and entries 1 to 6 hold the aliases; all seven share
			// one country and one name order.
			aliasData = new[]
            {
											new PlayerAliasData(firstName, lastName, country, GetLongName(invertName, firstName, lastName)),
                new PlayerAliasData(firstName2, lastName2, country, GetLongName(invertName, firstName2, lastName2)),
                new PlayerAliasData(firstName3, lastName3, country, GetLongName(invertName, firstName3, lastName3)),
                new PlayerAliasData(firstName4, lastName4, country, GetLongName(invertName, firstName4, lastName4)),
                new PlayerAliasData(firstName5, lastName5, country, GetLongName(invertName, firstName5, lastName5)),
                new PlayerAliasData(firstName6, lastName6, country, GetLongName(invertName, firstName6, lastName6)),
                new PlayerAliasData(firstName7, lastName7, country, GetLongName(invertName, firstName7, lastName7))
            };
		}

		public int BatIndex { get; private set; }

		public static int Count
		{
			get
			{
                // A new repository is created on every read of this property.
                CpuPlayerRepo provider = new CpuPlayerRepo();
				return provider.Count;
			}
		}

		public int Country { get; private set; }
		public string FullName
		{
			get
			{
				if (invertName)
				{
					return "{0} {1}".Fill(lastName, firstName);
				}
				return "{0} {1}".Fill(firstName, lastName);
			}
		}

		public int Index { get; private set; }
		public float Rating { get; private set; }

		public string LongName
		{
			get
			{
				return GetLongName(invertName, firstName, lastName);
			}
		}

		public Sex Sex
		{
			get
			{
				return sex;
			}
		}

		public string ShortName
		{
			get
			{
				return firstName;
			}
		}

		public float Skill { get; private set; }
		public float Stamina { get; private set; }
		
		/// <summary>
		/// The hooks run in this order on a single builder, and the character is built only after
		/// every one of them has filled its part.
		/// </summary>
		public ICpuPlayerCharacter CreateCharacter()
		{
			var builder = new CharacterBuilder();

            builder.Skills = GetSkills();

            /* Set up service shots and patterns */
            BuildServices(builder.Services);
            BuildServicePatterns(builder.ServicePatterns);

            /* Set up return shots and patterns */
            BuildReturns(builder.Returns);
            BuildKillerReturns(builder.KillerReturns);
            BuildReturnPatterns(builder.ReturnPatterns);

            /* Set up break-outs, which may still differ by character  */
            BuildBreakouts(builder);

            BuildBasicServeReturns(builder.BasicServiceReturns);

			return builder.Build();
		}

		/// <summary>
		/// Alias numbers inside Between(1, 6) index the array directly; any other value, 0 among
		/// them, falls back to the primary name in entry 0.
		/// </summary>
		public PlayerAliasData GetAlias(int n)
		{
			if (n.Between(1, 6))
			{
				return aliasData[n];
			}

			return aliasData[0];
		}

		protected abstract void BuildBreakouts(CharacterBuilder builder);

		/// <summary>
		/// Virtual, so a subclass can replace the default attack return built here.
		/// </summary>
		protected virtual void BuildBasicServeReturns(CharacterBuilder.BasicServeReturnBuilder returns)
		{
			// Players in the first seven positions get no basic serve return shot, so their list
			// stays empty.
			if (Index < 7)
			{
				return;
			}
			// For the top player, with Rating 1, this gives 0.5 + 2 * 1 = 2.5 as the position
			// bias, while Rating itself is passed as the factory's first argument.
			float num = 0.5f + 2f * Rating.Pow(2.5f);
			float num2 = Rating;
            float positionBias = num;
            returns.Add(1, new BasicServeAttackReturnFactory(num2, positionBias));
		}

		protected abstract void BuildKillerReturns(CharacterBuilder.KillerReturnsBuilder returns);

		protected abstract void BuildReturnPatterns(CharacterBuilder.ReturnPatternsBuilder patterns);

		protected abstract void BuildReturns(CharacterBuilder.ReturnsBuilder returns);

		protected abstract void BuildServicePatterns(CharacterBuilder.ServicePatternsBuilder patterns);

		protected abstract void BuildServices(CharacterBuilder.ServiceBuilder services);
        protected abstract CpuPlayerSkills GetSkills();

	    public static ICpuPlayerData GetForIndex(int index)
		{
			var provider = new CpuPlayerRepo();
			return provider[index];
		}

        public static ICpuPlayerData[] GetAll()
        {
            var provider = new CpuPlayerRepo();
            return provider.GetAll();
        }

		/// <summary>
		/// With inverted order, the template puts the last name followed by the first initial and a
		/// period; otherwise it puts the first initial and a period followed by the last name.
		/// </summary>
		private static string GetLongName(bool invertName, string firstName, string lastName)
		{
			if (invertName)
			{
                return "{0} {1}.".Fill(lastName, firstName[0]);
			}
            return "{0}. {1}".Fill(firstName[0], lastName);
		}
	}

    public struct PlayerAliasData
    {
        public PlayerAliasData(string firstName, string lastName, int country, string longName) : this()
        {
            FirstName = firstName;
            LastName = lastName;
            Country = country;
            LongName = longName;
        }

        public int Country { get; private set; }
        public string FirstName { get; private set; }
        public string LastName { get; private set; }
        public string LongName { get; private set; }
    }
}
