/*
 * Turns text into a string by passing it, with a fixed UTF-8 key, to ZNB.CB and formatting the
 * result through TIF.FB. The key is built once per instance.
 */
using System.Text;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class GT
    {
        private readonly ZNB hasher;
        private readonly byte[] key;

        public GT()
        {
            hasher = new ZNB();
            key = Encoding.UTF8.GetBytes("REPLACE_WITH_KEY");
        }

        public string CB(string text)
        {
            var encryptedData = hasher.CB(text, key);
            return TIF.FB(encryptedData);
        }
    }
}
