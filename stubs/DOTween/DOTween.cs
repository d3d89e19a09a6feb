// Stand-in for DOTween (DG.Tweening): the game's files import its namespace and call none of its members.
namespace DG.Tweening
{
}
