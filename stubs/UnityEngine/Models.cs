// Stand-in for the Unity engine: the one blank model that the code takes apart by listing its parts, not by
// asking for them by name, so its parts are made here, by its name. The skittles rack sequence
// (Models/CareerMode/SkittleSequence): LevelsAndPinController takes a rack for each child named "level_",
// in the order of their names, and Level a pin for each renderer under a rack. The events start at rack 0
// (Skittles I) and 14 (Skittles II), and DifficultyController raises the robot's difficulty up to rack 19,
// so there are 20 racks, named level_00 to level_19 so that they sort in play order. The code fixes no
// number of pins: each rack holds one, a blank part with its renderer.
namespace UnityEngine
{
	internal static class Models
	{
		internal static GameObject Shape(GameObject model)
		{
			if (model.name != "SkittleSequence") return model;
			for (int level = 0; level < 20; level++)
				model.transform.Adopt(new GameObject("level_" + level.ToString("00"), false).transform).AddBlankChild("pin");
			return model;
		}
	}
}
