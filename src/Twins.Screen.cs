// The screen metrics under the names that the obfuscated files use for them.
global using VHG = Dalvitro.Unity.TTT.Runtime.ScreenMetrics;
global using UHG = Dalvitro.Unity.TTT.Runtime.EdgeRect;
