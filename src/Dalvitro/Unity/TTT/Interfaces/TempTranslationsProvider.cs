/*
 * Static front for a single ITempTranslationsProvider: Initialise stores it, and Get forwards each
 * id to it. Calling Get before Initialise throws NullReferenceException, and a second Initialise
 * replaces the first provider.
 */
namespace Dalvitro.Unity.TTT.Interfaces
{
    public class TempTranslationsProvider
    {
        private static ITempTranslationsProvider provider;

        public static void Initialise(ITempTranslationsProvider provider)
        {
            TempTranslationsProvider.provider = provider;
        }

        public static string Get(string id)
        {
            return provider.Get(id);
        }
    }
}
