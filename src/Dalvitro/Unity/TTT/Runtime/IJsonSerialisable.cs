namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// Data kept as JSON: Load reads it back from an object and Save writes it out.
    /// </summary>
    public interface IJsonSerialisable
    {
        void Load(AOB json);

        void Save(DOB json);
    }
}
