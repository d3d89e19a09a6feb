/*
 * Marker attribute with no members; only its presence carries meaning.
 */
using System;

namespace Dalvitro.Unity.TTT.UI.Translations
{
    public class DoNotTranslateAttribute : Attribute
    {
        public DoNotTranslateAttribute()
        {
        }
    }
}
