/*
 * Extends PluginApiTests on the same Input file. It covers the time at which Speed first reaches a
 * value, and time-line lookup with a virtual channel on a cropped line. It also checks how closing
 * data files removes their overlays and empties the data domain.
 */
using System.Linq;
using Xunit;

namespace WinDarabNet.Tests
{
    public partial class PluginApiTests
    {
        [Fact]
        public void CrossingTimeOfValue()
        {
            ChannelAccessor accessor = Speed.CreateAccessor();
            // Speed rises from 36 to 72 between 1 and 2 s, so 50 is reached at 1 + 14/36 = 1.3889
            // s. 100 is above the peak of 90, which gives NaN.
            Assert.Equal(1.3889, accessor.GetTimestampAt(50), 4);
            Assert.Equal(double.NaN, accessor.GetTimestampAt(100));
        }

        [Fact]
        public void TimeLineLookupAndChannelOnTimeLine()
        {
            Assert.Equal(3, file.GetPeriodicTimeLine(0.1).IndexOf(0.3));
            VirtualChannel channel = file.CreateVirtualChannel("Half", "km/h");
            channel.TimeLine = file.GetCroppedTimeLine(file.GetPeriodicTimeLine(0.5), 0, 5.5);
            Assert.Equal((12, 5.5), (channel.Samples, channel.TimeLast));
        }

        [Fact]
        public void ClosingDataFileRemovesItsOverlays()
        {
            host.OpenDataFile(path);
            Overlay first = app.Overlays[0], second = app.Overlays[1];
            app.DataDomain.CurrentOverlay = first;
            file.Close();
            Assert.Same(second, app.Overlays.Single());
            app.DataDomain.CurrentPosition = 3;
            Assert.Equal(3, second.CurrentPosition);
            app.DataFiles.Single().Close();
            Assert.Empty(app.Overlays);
            app.DataDomain.CurrentPosition = 4;
            Assert.Equal(0, app.DataDomain.AllRange);
        }
    }
}
