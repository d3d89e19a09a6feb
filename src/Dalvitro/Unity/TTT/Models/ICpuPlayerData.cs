/*
 * Read-only description of a computer opponent: names, country, bat index, its own index, sex, and
 * float rating, skill and stamina. It also builds a character through CreateCharacter and returns
 * an alias for an int argument.
 */
using Dalvitro.Unity.TTT.Scenes.Match.Models;

namespace Dalvitro.Unity.TTT.Models
{
  public interface ICpuPlayerData
  {
    int BatIndex { get; }

    int Country { get; }

    string FullName { get; }

    int Index { get; }

    string LongName { get; }

    float Rating { get; }

    Sex Sex { get; }

    string ShortName { get; }

    float Skill { get; }

    float Stamina { get; }

    ICpuPlayerCharacter CreateCharacter();
    PlayerAliasData GetAlias(int n);
  }
}
