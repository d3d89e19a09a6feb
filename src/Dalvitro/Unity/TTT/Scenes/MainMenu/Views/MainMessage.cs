/*
 * NullMainMessage is an IMainMessage whose methods do nothing, while MainMessageProvider builds
 * one FeedbackMessage when constructed and hands that same instance back from every Get call.
 */
using Dalvitro.Unity.TTT.Scenes.MainMenu.Widgets.Messages;

namespace Dalvitro.Unity.TTT.Scenes.MainMenu.Views
{
  public class NullMainMessage : IMainMessage
  {
    public void Display()
    {
    }

    public void Dispose()
    {
    }

    public void Hide()
    {
    }
  }
  public class MainMessageProvider : IMainMessageProvider
  {
    private readonly FeedbackMessage feedback;

    public MainMessageProvider()
    {
      feedback = new FeedbackMessage();
    }

    public IMainMessage Get()
    {
      return feedback;
    }
  }
}
