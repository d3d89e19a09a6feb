/*
 * Provides screen objects. HB returns a new ZDB whatever its arguments are, and IB builds a WLB
 * from its name, game and result. JB and KB pass fresh UDB and YKB screens to BD.AD.OC, and GB is
 * always true.
 */
using UnityEngine;
using System;
namespace Dalvitro.Unity.TTT.Runtime {
public sealed class HMB : BEB, IDisposable {
public HMB(){
}
public WDB HB(string name,SKD game,ADD result,NFB settings){
return new ZDB();
}
public WDB IB(string name,SKD game,ADD result){
return new WLB(name,game,result);
}
public void JB(){
UDB screen = new UDB();
BD.AD.OC<UDB>(screen);
}
public void KB(){
YKB screen;
screen = new YKB();
BD.AD.OC<YKB>(screen);
}
public bool GB {
get {
return true;
}
}
public void Dispose(){
}
}
}
