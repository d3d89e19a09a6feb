namespace Dalvitro.Unity.TTT.Interfaces
{
    /// <summary>
    /// Provides an interface to translatable text.
    /// </summary>
    public interface ITempTranslationsProvider
    {
        /// <summary>
        /// Returns the text for a translation id.
        /// </summary>
        string Get(string id);
    }
}
