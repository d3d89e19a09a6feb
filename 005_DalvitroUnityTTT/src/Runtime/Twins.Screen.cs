// The screen metrics under the names that the obfuscated files use for them.
global using VHG = Dalvitro.Unity.TTT.Runtime.NBG;
global using UHG = Dalvitro.Unity.TTT.Runtime.MBG;
