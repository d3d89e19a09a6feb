// The saved-game DTOs of part 010 under the names that the obfuscated files use for them.
global using DVD = Dalvitro.Unity.TTT.DTO.SavedGameState;
global using EVD = Dalvitro.Unity.TTT.DTO.MainMenuGameState;
global using CVD = Dalvitro.Unity.TTT.DTO.EventGameState;
