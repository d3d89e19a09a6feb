/*
 * Checks how YScreen turns device resolutions into design units, aspect ratios and a usable
 * rectangle that leaves out the safe-area padding.
 */
using Lanrimex.Unity.Core;
using Xunit;
using SafeAreaFactory = Dalvitro.Unity.TTT.Android.SafeAreaFactory;

namespace Tests.Framework
{
	public class ScreenTests
	{
		[Fact]
		public void AWidePhoneKeepsTheDesignHeightAndLeavesItsSafeAreaPaddingOutOfTheUsableScreen()
		{
			YScreen.Initialise(2340, 1080, false, new SafeAreaRetriever(new SafeAreaFactory()));
			Assert.Equal(AspectRatio._195to9, YScreen.aspectRatio);
			// The design height stays 1280 and the width follows the device shape: 1280 × 2340 /
			// 1080 is 2773.3, held as 2773.
			Assert.Equal(2773, YScreen.width);
			Assert.Equal(1280, YScreen.height);
			// The padding of 16, 11, 16 and 14 device pixels is scaled by 2773/2340 into design units.
			float scale = 2773f / 2340;
			Assert.Equal(new[] { 16 * scale, 11 * scale, 2773 - 16 * scale, 1280 - 14 * scale }, new[] { YScreen.Usable.Left, YScreen.Usable.Top, YScreen.Usable.Right, YScreen.Usable.Bottom });

			YScreen.Initialise(1280, 720, false, new SafeAreaRetriever(new SafeAreaFactory()));
			Assert.Equal(AspectRatio._16to9, YScreen.aspectRatio);
			// A 16:9 screen gets a design width of 1136, and D2TRatio is expected to be that over
			// the device width.
			Assert.Equal(1136, YScreen.width);
			Assert.Equal(1136f, YScreen.Usable.Right);
			Assert.Equal(1136f / 1280, YScreen.D2TRatio);
		}
	}
}
