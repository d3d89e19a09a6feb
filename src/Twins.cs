// Names that the obfuscated files use for classes which stand elsewhere under another name.
global using IG = Dalvitro.Unity.TTT.Runtime.Point2D;
global using MK = Dalvitro.Unity.TTT.Runtime.Dimensions;
global using NG = Dalvitro.Unity.TTT.Runtime.ScaledX;
global using OG = Dalvitro.Unity.TTT.Runtime.ScaledY;
global using MG = Dalvitro.Unity.TTT.Runtime.UG;
global using EG = Dalvitro.Unity.TTT.Runtime.UG;
global using LAB = Dalvitro.Unity.TTT.Runtime.CardLevel;
global using MD = Dalvitro.Unity.TTT.Runtime.OD;
