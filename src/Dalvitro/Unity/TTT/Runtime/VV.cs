/*
 * Implements TV with fixed flags and inert members. QB always reads true, while RB and PB always
 * read false. The four methods return at once. The five events drop every handler, because their
 * add and remove accessors store nothing, so no handler is ever kept or called.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// Dummy implementation of the <see cref="TV"/> for testing
    /// </summary>
    public sealed class VV : TV
    {
        /// <inheritdoc />
        public bool QB
        {
            get { return true; }
        }

        /// <inheritdoc />
        public bool RB
        {
            get { return false; }
        }

        /// <inheritdoc />
        public void SB()
        {
        }

        /// <inheritdoc />
        public void TB()
        {
        }

        /// <inheritdoc />
        public void UB()
        {
        }

        /// <inheritdoc />
        public void VB(bool value)
        {
        }

        /// <inheritdoc />
        public event System.Action KB
        {
            // The empty add accessor discards the handler. The other four events below behave the
            // same way.
            add { }
            remove { }
        }

        /// <inheritdoc />
        public event System.Action LB
        {
            add { }
            remove { }
        }

        /// <inheritdoc />
        public event System.Action MB
        {
            add { }
            remove { }
        }

        /// <inheritdoc />
        public event System.Action NB
        {
            add { }
            remove { }
        }

        /// <inheritdoc />
        public event System.Action OB
        {
            add { }
            remove { }
        }

        /// <inheritdoc />
        public bool PB
        {
            get { return false; }
        }
    }
}
