
/*
 * Read-only LocalText values for the lessons screen: a title, one label per lesson type, and a
 * Continue label.
 */
namespace Dalvitro.Unity.TTT.UI.Translations.Screens
{



    public interface ILessonsTranslations
    {
        LocalText Title { get; }
        LocalText Return { get; }
        LocalText Spin { get; }
        LocalText Serve { get; }
        LocalText AdvancedServe { get; }
        LocalText Continue { get; } 
    }

}
