/*
 * Carries a QKE, an MME token and a Version. The byte constructor passes one DME to the QKE and
 * MME constructors in turn, so each consumes its own bytes before the version string is read. TD
 * writes the same three fields in the same order, with the Version as its string form. FE is
 * overridden to 0.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    using System;

    public sealed class PLE : AFE
    {
        private QKE _clientType;

        private MME _token;

        private Version _version;



        public PLE(MME token, Version version)
        {
            _token = token;
            _version = version;
            _clientType = new QKE();
        }

        public PLE( byte[] raw)
        {
            var reader = new DME( raw, 0);
            _clientType = new QKE( reader);

            _token = new MME( reader);
            try
            {
                // LB reads a ushort length followed by that many UTF-8 bytes. The resulting text
                // must parse as a Version.
                _version = new Version( reader.LB());
            }
            catch (Exception e)
            {
                HJB.CB( e);
                _version = new Version();
            }
        }



        public override byte RD => 1;



        public QKE VF
        {
            get => _clientType;
            private set => _clientType = value;
        }

        public MME WF
        {
            get => _token;
            private set => _token = value;
        }

        public Version XF
        {
            get => _version;
            private set => _version = value;
        }


        protected override byte[] TD()
        {
            return DNE.CNE.EB(
                       DNE.AB( VF)
                           .CB( WF)
                           .CB( XF.ToString())
                   );
        }

        protected override int?
            FE => 0;
    }
}
