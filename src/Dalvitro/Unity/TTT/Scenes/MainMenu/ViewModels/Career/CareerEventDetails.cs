/*
 * Holds the display details of one career event and converts them to and from
 * CareerDetailsGameState, which stores CareerLevel as an int. SaveGameState writes the same six
 * values that the state constructor reads, so saving and reloading keeps them unchanged. The
 * second constructor takes raw values and works out NameWithoutArticle itself. The four child view
 * model classes below only hold settable strings.
 */
using System;
using Dalvitro.Unity.TTT.DTO;
using Dalvitro.Unity.TTT.Models;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.MainMenu.ViewModels.Career
{
	public class CareerEventDetails
	{
		#region Constructors

		public CareerEventDetails(CareerDetailsGameState state)
		{
			Id = state.Id;
			// The cast from int accepts any value, even one that matches no named CareerLevel
			// member.
			CareerLevel = (CareerLevel)state.CareerLevel;
			Name = state.Name;
			NameWithoutArticle = state.NameWithoutArticle;
			ProsName = state.ProsName;
			Type = state.Type;
		}

		public CareerEventDetails(int id, CareerLevel careerLevel, string name, string prosName, string type)
		{
			Id = id;
			CareerLevel = careerLevel;
			Name = name;
			ProsName = prosName;
			Type = type;
			// Strips a leading "the " in any letter case, so "The Masters" becomes "Masters". A
			// bare "The" is kept as it is. name must not be null, because ToLower would throw.
			NameWithoutArticle = name.ToLower().StartsWith("the ") ? name.Substring(4) : name;
		}

		#endregion

		#region Properties

		public CareerLevel CareerLevel { get; private set; }
		public int Id { get; private set; }
		public String Name { get; private set; }
		public String NameWithoutArticle { get; private set; }
		public String ProsName { get; private set; }
		public String Type { get; private set; }

		#endregion

		#region Methods

		public CareerDetailsGameState SaveGameState()
		{
			return new CareerDetailsGameState
			{
				Id = Id,
				CareerLevel = (int)CareerLevel,
				Name = Name,
				NameWithoutArticle = NameWithoutArticle,
				ProsName = ProsName,
				Type = Type
			};
		}

		#endregion
	}

	#region Sub DTOs

	public class TrainingEventDetailsChildViewModel
	{
		public String Arena { get; set; }
		public String SessionCoach { get; set; }
		public String SessionDetails { get; set; }
	}

	public class MiniGameEventDetailsChildViewModel
	{
		public String Arena { get; set; }
		public String SessionCoach { get; set; }
		public String SessionDetails { get; set; }
	}

	public class TournamentEventDetailsChildViewModel
	{
		public String Arena { get; set; }
		public String EventType { get; set; }
		public String GameStyle { get; set; }
		public String SpecialGuest { get; set; }
	}

	public class ThrowdownEventDetailsChildViewModel
	{
		public String Arena { get; set; }
		public String Challenge { get; set; }
		public String Challenger { get; set; }
	}

	#endregion
}
