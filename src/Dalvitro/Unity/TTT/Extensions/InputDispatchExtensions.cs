using Dalvitro.Unity.Behaviours;
using Dalvitro.Unity.Behaviours.InputDetectors;
using Dalvitro.Unity.Ui.Orthographic;
using Dalvitro.Unity.TTT.Behaviours.Input;
using Dalvitro.Unity.Widgets;

namespace Dalvitro.Unity.TTT.Extensions
{
    /// <summary>
    /// Provides input dispatch extensions.
    /// </summary>
    public static class InputDispatchExtensions
    {
        /// <summary>
        /// Adds the gui layer detector.
        /// </summary>
        /// <returns>The gui layer detector.</returns>
        /// <param name="dispatcher">Dispatcher.</param>
        /// <param name="guiCamera">Gui camera.</param>
        public static IInputDispatcher AddGuiLayerDetector(this IInputDispatcher dispatcher, GuiCamera guiCamera)
        {
            // Hits are tested against the GUI camera's own layer and depth, and input vectors are
            // scaled against the GUI screen height rather than raw pixels.
            var detector = new StandardInputDetector(guiCamera, guiCamera.ZDepth, (LayerMask)guiCamera.Layer, new GuiLayerInputVectorTransformer(guiCamera.GetScreenHeight()));

            // Detectors are stored by name, so adding a second GUI detector reuses the same key as
            // the first.
            dispatcher.AddDetector(guiInputDetector, detector);

            return dispatcher;
        }

        /// <summary>
        /// Adds the human bat input detector.
        /// </summary>
        /// <returns>The human bat input detector.</returns>
        /// <param name="dispatcher">Dispatcher.</param>
        /// <param name="inputPlane">Input plane.</param>
        public static IInputDispatcher AddHumanBatInputDetector(this IInputDispatcher dispatcher, IInstance inputPlane)
        {
            // The bat detector reads touches against the given input plane, which the caller owns
            // and must keep alive while the detector is registered.
            var detector = new HumanBatInputDetector(inputPlane);

            dispatcher.AddDetector(humanBatInputDetector, detector);

            return dispatcher;
        }

        /// <summary>
        /// Adds the world layer detector.
        /// </summary>
        /// <returns>The world layer detector.</returns>
        /// <param name="dispatcher">Dispather.</param>
        public static IInputDispatcher AddWorldLayerDetector(this IInputDispatcher dispatcher)
        {
            // World hits go through the main camera at depth 20 against every layer, with no
            // vector transform beyond the default.
            var detector = new StandardInputDetector(Instances.Common.Camera, 20, LayerMask.AllLayers, new DefaultInputVectorTransformer());

            dispatcher.AddDetector(worldInputDetector, detector);

            return dispatcher;
        }

        /// <summary>
        /// Disables the human bat input detector.
        /// </summary>
        /// <returns>The human bat input detector.</returns>
        /// <param name="dispatcher">Dispatcher.</param>
        public static IInputDispatcher DisableHumanBatInputDetector(this IInputDispatcher dispatcher)
        {
            // Disabling keeps the detector registered under its key, so it can be enabled again
            // later without being rebuilt.
            dispatcher.DisableDetector(humanBatInputDetector);

            return dispatcher;
        }

        /// <summary>
        /// Disables the world layer detector.
        /// </summary>
        /// <returns>The world layer detector.</returns>
        /// <param name="dispatcher">Dispatcher.</param>
        public static IInputDispatcher DisableWorldLayerDetector(this IInputDispatcher dispatcher)
        {
            dispatcher.DisableDetector(worldInputDetector);

            return dispatcher;
        }

        /// <summary>
        /// Enables the human bat input detector.
        /// </summary>
        /// <returns>The human bat input detector.</returns>
        /// <param name="dispatcher">Dispatcher.</param>
        public static IInputDispatcher EnableHumanBatInputDetector(this IInputDispatcher dispatcher)
        {
            dispatcher.EnableDetector(humanBatInputDetector);

            return dispatcher;
        }

        /// <summary>
        /// Enables the world layer detector.
        /// </summary>
        /// <returns>The world layer detector.</returns>
        /// <param name="dispatcher">Dispatcher.</param>
        public static IInputDispatcher EnableWorldLayerDetector(this IInputDispatcher dispatcher)
        {
            dispatcher.EnableDetector(worldInputDetector);

            return dispatcher;
        }

        /// <summary>
        /// Removes the human bat input detector.
        /// </summary>
        public static IInputDispatcher RemoveHumanBatInputDetector(this IInputDispatcher dispatcher)
        {
            // Unlike disabling, this drops the detector, so AddHumanBatInputDetector must be
            // called again before it can be enabled.
            dispatcher.RemoveDetector(humanBatInputDetector);

            return dispatcher;
        }

        /// <summary>
        /// These keys tie each Add, Enable, Disable and Remove call to the same detector entry and
        /// must stay unique.
        /// </summary>
        const string guiInputDetector = "GuiInputDetector";
        const string humanBatInputDetector = "HumanBatInputDetector";
        const string worldInputDetector = "WorldInputDetector";
    }
}
