namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// The device the game runs on, as the support mail reports it.
    /// </summary>
    public sealed class CGG
    {
        public CGG(string model, string system)
        {
            DD = model;
            YC = system;
        }

        public string DD { get; private set; }

        public string YC { get; private set; }
    }
}
