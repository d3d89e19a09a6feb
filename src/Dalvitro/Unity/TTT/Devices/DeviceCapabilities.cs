using Lanrimex.Unity.Core.Devices;

namespace Dalvitro.Unity.TTT.Devices
{
    /// <summary>
    /// Defines a device's capabilities.
    /// </summary>
    public struct DeviceCapabilities : IDeviceCapabilities
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DeviceCapabilities"/> struct.
        /// </summary>
        /// <param name="antiAliasingLevel">Anti-aliasing level.</param>
        /// <param name="downScalesGuiGraphics">If set to <c>true</c> down scales GUI graphics.</param>
        /// <param name="forceAnisotropicFiltering">If set to <c>true</c> force anisotropic filtering.</param>
        /// <param name="graphicQuality">Graphic quality designated for this device.</param>
        public DeviceCapabilities(int antiAliasingLevel, bool downScalesGuiGraphics, bool forceAnisotropicFiltering,
            GraphicQualities graphicQuality) : this()
        {
            // Anti-aliasing level should be 0, 2, 4 or 8; the value is stored as given, without a
            // check.
            AntiAliasingLevel = antiAliasingLevel;
            DownScalesGuiGraphics = downScalesGuiGraphics;
            ForceAnisotropicFiltering = forceAnisotropicFiltering;
            GraphicQuality = graphicQuality;
        }

        /// <summary>
        /// Gets the multi-sample anti-aliasing depth.
        /// </summary>
        /// <value>Valid settings are 0, 2, 4 or 8.</value>
        /// <remarks>
        /// Values between 2 and 8 are OpenGL implementation specific.
        /// </remarks>
        public int AntiAliasingLevel { get; private set; }

        /// <summary>
        /// Gets a value indicating whether to down scale graphics on components that prefer screen space in points.
        /// </summary>
        /// <value><c>true</c> if down scales gui graphics; otherwise, <c>false</c>.</value>
        /// <remarks>
        /// Typically used on high resolution devices such as the iPhone 4's retina display.
        /// </remarks>
        public bool DownScalesGuiGraphics { get; private set; }

        /// <summary>
        /// Gets a value indicating whether to force anisotropic filtering on every texture.
        /// </summary>
        /// <value><c>true</c> if force anisotropic filtering; otherwise, <c>false</c>.</value>
        /// <remarks>
        /// Typically used to reduce blurring at close distances.
        /// </remarks>
        public bool ForceAnisotropicFiltering { get; private set; }

        /// <summary>
        /// Gets the designated graphic quality.
        /// </summary>
        /// <value>The graphic quality.</value>
        public GraphicQualities GraphicQuality { get; private set; }
    }
}
