/*
 * Holds one type's logging settings: the type, an OJF level, a file path, an additivity flag and a
 * name pattern. FB<T> builds one from the first NJF attribute declared directly on T, using the
 * attribute's value for each argument the caller leaves null.
 */
using System;
using System.IO;
using System.Linq;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class SIF
    {
        public SIF(Type type, OJF level, string filePath, bool aditivity = false, string namePattern = "")
        {
            KB = type;
            IB = level;
            HB = filePath;
            GB = aditivity;
            JB = namePattern;
        }

        public static SIF FB<T>(OJF? level = null, string filePath = null, bool? aditivity = null,
            string namePattern = null)
        {
            var type = typeof(T);
            var firstOrDefault =
                (from attribute in type.GetCustomAttributes(typeof(NJF), false).OfType<NJF>()
                    select attribute).FirstOrDefault();
            if (firstOrDefault == null)
            {
                // Without an attribute there is no fallback path, so FB throws when
                // LJF.EB(filePath) is true; the level and flag then take their defaults, and a
                // null namePattern stays null.
                if (LJF.EB(filePath))
                    throw new InvalidDataException(
                        LJF.CB(
                            "Error configuring logging for {0}: filePath must not be null if the the type does not have a LoggerAttribute",
                            new object[1] {type.FullName}));
                return new SIF(type, level.GetValueOrDefault(), filePath, aditivity.GetValueOrDefault(),
                    namePattern);
            }

            // Each argument the caller supplies overrides the attribute value independently of the
            // others.
            return new SIF(type, level ?? firstOrDefault.Level, filePath ?? firstOrDefault.FilePath,
                aditivity ?? firstOrDefault.Aditivity, namePattern ?? firstOrDefault.NamePattern);
        }

        public bool GB { get; private set; }

        public string HB { get; private set; }

        public OJF IB { get; private set; }

        public string JB { get; private set; }

        public Type KB { get; private set; }
    }
}
