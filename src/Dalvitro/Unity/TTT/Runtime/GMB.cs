/*
 * Records one memory snapshot: the instance IDs of game objects, materials, meshes, render
 * textures and textures, plus a heap size and a used heap size, under a title. OB compares two
 * snapshots and returns a third. That result keeps only the IDs found in the later snapshot but
 * not the earlier one, and its heap figures are signed differences. KB, LB, MB and NB turn stored
 * IDs back into loaded objects. ToString prints the counts and sizes.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
namespace Dalvitro.Unity.TTT.Runtime {
public sealed class GMB {
private readonly int[] gameObjectIds;
private readonly int[] materialIds;
private readonly int[] meshIds;
private readonly long heapSize;
private readonly long usedHeapSize;
private readonly string title;
private readonly int[] renderTextureIds;
private readonly int[] textureIds;
public GMB(string title,int[] gameObjectIds,int[] materialIds,int[] meshIds,long heapSize,long usedHeapSize,int[] renderTextureIds,int[] textureIds){
this.gameObjectIds = gameObjectIds;
this.materialIds = materialIds;
this.meshIds = meshIds;
this.heapSize = heapSize;
this.usedHeapSize = usedHeapSize;
this.title = title;
this.renderTextureIds = renderTextureIds;
this.textureIds = textureIds;
}
/// <summary>
/// Returns the IDs in after that do not occur in before, keeping their order, by scanning before
/// once per ID. IDs that were removed are not reported. Duplicates in after are each kept: before
/// {1,2} and after {2,3,3} gives {3,3}.
/// </summary>
private static int[] Added(IEnumerable<int> before,IEnumerable<int> after){
List<int> added = new List<int>();
bool found;
foreach(int id in after){
found = false;
foreach(int knownId in before){
if (knownId == id){
found = true;
break;
}
}
if (!found){
added.Add(id);
}
}
return added.ToArray();
}
/// <summary>
/// Resources.FindObjectsOfTypeAll scans every loaded object of the type, including inactive ones
/// and assets. Each object is kept when its instance ID is in ids, tested by a linear Contains. An
/// ID whose object has been destroyed since the snapshot simply yields nothing.
/// </summary>
private static T[] FindByInstanceIds<T>(Type type,IEnumerable<int> ids) where T : UnityEngine.Object{
Func<T,bool> isListed;
isListed = delegate(T item) {
return ids.Contains(item.GetInstanceID());
};
return Resources.FindObjectsOfTypeAll(type).Cast<T>().Where(isListed).ToArray();
}
public GameObject[] KB(){
return FindByInstanceIds<GameObject>(typeof(GameObject),gameObjectIds);
}
public Material[] LB(){
return FindByInstanceIds<Material>(typeof(Material),materialIds);
}
public Mesh[] MB(){
return FindByInstanceIds<Mesh>(typeof(Mesh),meshIds);
}
public Texture[] NB(){
return FindByInstanceIds<Texture>(typeof(Texture),textureIds);
}
/// <summary>
/// The N0 format groups thousands using the current culture, so 1234567 prints as "1,234,567" under
/// an English culture.
/// </summary>
public override string ToString(){
string dumpFormat = "Dump: {0}\n";
object dumpTitle = this.title;
StringBuilder builder;
long heap;
object heapValue;
StringBuilder heapBuilder;
long used;
object usedValue;
StringBuilder usedBuilder;
builder = new StringBuilder();
builder.AppendFormat(dumpFormat,dumpTitle);
builder.AppendFormat("game objects: {0:N0}\n",gameObjectIds.Length);
builder.AppendFormat("textures: {0:N0}\n",textureIds.Length);
builder.AppendFormat("materials: {0:N0}\n",this.materialIds.Length);
builder.AppendFormat("meshes: {0:N0}\n",this.meshIds.Length);
builder.AppendFormat("render textures: {0:N0}\n",this.renderTextureIds.Length);
heapBuilder = builder;
heap = this.heapSize;
heapValue = heap;
heapBuilder.AppendFormat("heap size: {0:N0}\n",heapValue);
usedBuilder = builder;
used = this.usedHeapSize;
usedValue = used;
usedBuilder.AppendFormat("used heap size: {0:N0}\n",usedValue);
return builder.ToString();
}
/// <summary>
/// Heap fields become current minus previous, so they go negative if memory shrank. Every ID array
/// holds only additions, so ToString on the result reports counts of new objects.
/// </summary>
public static GMB OB(GMB current,GMB previous){
string format = "comparison: {0} vs {1}";
object[] args = new object[2];
args[0] = previous.title;
args[1] = current.title;
string comparisonTitle = StringHelpers.Fill(format,args);
int[] newGameObjects = Added(previous.gameObjectIds,current.gameObjectIds);
int[] newTextures = Added(previous.textureIds,current.textureIds);
int[] newMaterials = Added(previous.materialIds,current.materialIds);
int[] newMeshes = Added(previous.meshIds,current.meshIds);
int[] newRenderTextures = Added(previous.renderTextureIds,current.renderTextureIds);
return new GMB(comparisonTitle,newGameObjects,newMaterials,newMeshes,current.heapSize - previous.heapSize,current.usedHeapSize - previous.usedHeapSize,newRenderTextures,newTextures);
}
}
}
