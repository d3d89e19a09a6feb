/*
 * Lesson kinds, valued 0 to 3 in declaration order.
 */
namespace Dalvitro.Unity.TTT.Models
{
  public enum LessonType
  {
    Return,
    Spin,
    Serve,
    AdvancedServe
  }
}
