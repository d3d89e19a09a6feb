// The lesson kinds under the name that the obfuscated files use for them.
global using XW = Dalvitro.Unity.TTT.Models.LessonType;
