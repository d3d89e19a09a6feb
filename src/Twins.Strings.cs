// Names that the obfuscated files use for classes which stand elsewhere under another name.
global using LJF = Dalvitro.Unity.TTT.Runtime.StringFormatHelpers;
