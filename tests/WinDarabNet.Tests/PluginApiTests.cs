/*
 * Checks the WinDarabNet wrappers against a HostApplication that opens a small tab-separated file
 * written to a temporary path. The constructor loads TestPlugin through PluginHelper.Load with the
 * host's native IApplication pointer and keeps the Application the plug-in receives. Every test
 * therefore works through the same wrappers a plug-in sees. The tests compare channels, laps, time
 * lines, events, properties and exports with values worked out from Input. Some also change host
 * objects directly to see the wrappers follow.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using WinDarab;
using WinDarabNet;
using Xunit;

namespace WinDarabNet.Tests
{
    /// <summary>A plug-in the stand-in host loads; it keeps the application it is handed.</summary>
    public class TestPlugin : IPlugin
    {
        /// <summary>
        /// Set by Initialize during PluginHelper.Load; the constructor reads it to reach the
        /// wrapper tree.
        /// </summary>
        public WinDarabNet.Application Application;
        public void Initialize(WinDarabNet.Application application) => Application = application;
    }

    public partial class PluginApiTests : IDisposable
    {
        /// <summary>
        /// Three header lines are read as text, scalar and array properties. Then come channel
        /// names, units (Lap has none) and seven samples at 0 to 6 s. Speed rises to 90 at 3 s and
        /// falls back, while Lap runs 1, 2, 3.
        /// </summary>
        const string Input = "# Driver: Test Driver\n# Ambient temperature: 21.5\n# Gear ratios: 3.1, 2.2, 1.6\n" +
            "Time\tSpeed\tLap\ns\tkm/h\t\n0\t0\t1\n1\t36\t1\n2\t72\t2\n3\t90\t2\n4\t72\t2\n5\t36\t3\n6\t0\t3\n";
        readonly string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".txt");
        readonly HostApplication host = new HostApplication();
        readonly WinDarabNet.Application app;
        readonly DataFile file;

        public unsafe PluginApiTests()
        {
            File.WriteAllText(path, Input);
            host.OpenDataFile(path);
            // The host's native IApplication pointer is handed to the plug-in, which is loaded by
            // type name from this test assembly.
            app = ((TestPlugin)PluginHelper.Load(typeof(TestPlugin).Assembly.Location, typeof(TestPlugin).FullName, (IApplication*)host.Ptr)).Application;
            file = app.DataFiles.Single();
        }

        public void Dispose() => File.Delete(path);

        Channel Speed => file.Channels["Speed"];

        [Fact]
        public unsafe void DataFilesAndTimeRange()
        {
            // The same host pointer gives back the very wrapper the plug-in got.
            Assert.Same(app, ApplicationWrapper.GetWrapper((IApplication*)host.Ptr));
            Assert.Equal(Path.GetFileNameWithoutExtension(path), file.Name);
            Assert.Equal(new[] { 0.0, 6.0 }, new[] { file.TimeBegin, file.TimeLast });
            // Opening the same path again adds a second DataFile after the first; closing the
            // first leaves only the second.
            host.OpenDataFile(path);
            DataFile second = app.DataFiles.Last();
            Assert.Equal(new[] { file, second }, app.DataFiles);
            file.Close();
            Assert.Same(second, app.DataFiles.Single());
        }

        [Fact]
        public void ChannelsAndSamples()
        {
            Assert.Equal(new[] { "Speed:km/h", "Lap:" }, file.Channels.Select(c => c.Name + ":" + c.Unit));
            ChannelAccessor accessor = Speed.CreateAccessor();
            Assert.Equal(7, accessor.Samples);
            Assert.Equal(new[] { 3.0, 90 }, new[] { accessor.GetIndexedTimestamp(3), accessor.GetIndexedPhysicalValue(3) });
            // At 3.5 s, Linear lies halfway between 90 and 72, giving 81, while Step holds the
            // value of sample 3.
            Assert.Equal(81, accessor.GetPhysicalValue(3.5, SignalKind.Linear), 9);
            Assert.Equal(90, accessor.GetPhysicalValue(3.5, SignalKind.Step));
            // At 3.5 s the samples on either side are 3 and 4. At exactly 4 s, GetSampleBefore
            // gives 3 and GetSampleBehindAt gives 4.
            Assert.Equal(new long[] { 3, 4, 3, 4 }, new[] { accessor.GetSampleBeforeAt(3.5), accessor.GetSampleBehindAt(3.5), accessor.GetSampleBefore(4), accessor.GetSampleBehindAt(4) });

            DataAccessorConfig config = file.CreateAccessorConfig();
            DataAccessor data = config.CreateAccessor();
            // The range 1 to 4 s is inclusive, so a fetch of up to 10 rows returns four.
            Assert.True(data.ResetTimeRange(1, 4));
            Assert.True(data.Fetch(10));
            Assert.Equal(new[] { 1.0, 2, 3, 4 }, data.GetTimes());
            Assert.Equal(new[] { 36.0, 72, 90, 72 }, data.GetValues(Speed));
        }

        [Fact]
        public void TimeLines()
        {
            // Steps of 0.5 s over 0 to 6 s give 13 time stamps, and 2.0 s is index 4.
            TimeLine periodic = file.GetPeriodicTimeLine(0.5);
            Assert.Equal(13, periodic.TimeStampCount);
            Assert.Equal(TimeLineRasterKind.Periodic, periodic.RasterKind);
            Assert.Equal(4, periodic.IndexOf(2.0));
            Assert.Equal(3, file.GetCroppedTimeLine(periodic, 1, 2).TimeStampCount);
            // On a 1 s line, Speed is at least 72 at 2, 3 and 4 s.
            TimeLine fast = file.GetFilteredTimeLine(file.GetPeriodicTimeLine(1), "Speed >= 72");
            Assert.Equal(new[] { 2.0, 4 }, new[] { fast.TimeBegin, fast.TimeLast });
            // Shifting by 4 moves the last stamp from 6 to 10.
            Assert.Equal(10.0, file.GetShiftedTimeLine(periodic, 4).TimeLast);
        }

        [Fact]
        public void LapsAndFlags()
        {
            Assert.Equal(new[] { 1, 2, 3 }, file.Laps.Select(l => l.LapNumber));
            Lap second = file.Laps[1];
            // A lap ends where the next one begins, so lap 2 runs from 2 to 5 s.
            Assert.Equal(new[] { 2.0, 5, 3 }, new[] { second.TimeBegin, second.TimeEnd, second.LapTime });
            Assert.Equal(new[] { Lap.LapFlags.OutLap, Lap.LapFlags.FastestLap, Lap.LapFlags.InLap }, file.Laps.Select(l => l.Flags).ToArray());
            // Deleting a lap leaves the other lap numbers as they were.
            Assert.True(second.Delete());
            Assert.Equal(new[] { 1, 3 }, file.Laps.Select(l => l.LapNumber));
        }

        [Fact]
        public void UserEventCreatedPublishedAndDeleted()
        {
            UserEvent marker = file.CreateUserEvent("Marker", "braking point", "Notes");
            marker.Timestamp = 2.5;
            marker.Severity = EventSeverity.Warning;
            Assert.True(marker.Publish());
            DataFileEvent listed = file.Events.Single();
            Assert.Same(marker, listed);
            Assert.Equal(new object[] { "Marker", "braking point", "Notes", 2.5, EventSeverity.Warning, file },
                new object[] { listed.Name, listed.Description, listed.Category.Name, listed.Timestamp, listed.Severity, listed.DataFile });
            marker.Delete();
            Assert.Empty(file.Events);
        }

        [Fact]
        public void Properties()
        {
            Assert.Equal(new[] { DataFilePropertyKind.Text, DataFilePropertyKind.Scalar, DataFilePropertyKind.Array }, file.Properties.Select(p => p.PropertyKind).ToArray());
            var temperature = (DataFileScalarProperty)file.Properties[1];
            Assert.Equal(21.5, temperature.Value);
            var gears = (DataFileArrayProperty)file.Properties[2];
            // There are three gear ratios: size 3 in the first dimension, and 2.2 at index 1.
            Assert.Equal(new[] { 3, 2.2 }, new[] { gears.GetSize(0), gears.GetValue(1, 0, 0) });
            file.RemoveDataFileProperty(temperature);
            Assert.Equal(2, file.Properties.Count);
        }

        [Fact]
        public void OverlayAndDataDomainCursor()
        {
            Overlay overlay = app.Overlays.Single();
            DataDomain domain = app.DataDomain;
            domain.CurrentOverlay = overlay;
            // Setting the domain position moves the current overlay's cursor to 3 s, where the
            // stepped Speed is 90.
            domain.CurrentPosition = 3;
            Assert.Equal(90, Speed.CreateAccessor().GetPhysicalValue(overlay.CurrentPosition, SignalKind.Step));
            Assert.Equal(new[] { 0.0, 6 }, new[] { domain.AllStart, domain.AllRange });
            // Lap 3 spans 5 to 6 s, so the visible window becomes start 5, range 1.
            overlay.CurrentLap = file.Laps[2];
            Assert.Equal(new[] { 5.0, 1 }, new[] { overlay.VisibleStart, overlay.VisibleRange });
            overlay.TagPosition = 4;
            Assert.True(overlay.HasTag);
        }

        [Fact]
        public void Export()
        {
            DataFileExport export = file.CreateExport();
            export.TimeBegin = 2;
            export.TimeEnd = 3;
            string target = path + ".export";
            // The export keeps the name and unit lines and only the rows from 2 to 3 s inclusive.
            export.Save(target);
            Assert.Equal(new[] { "Time\tSpeed\tLap", "s\tkm/h\t", "2\t72\t2", "3\t90\t2" }, File.ReadAllLines(target));
            File.Delete(target);
        }

        [Fact]
        public void TextImportSettings()
        {
            // The constructor has already read the data file, so its path is reused as the import
            // source; Dispose still deletes it.
            File.WriteAllText(path, "t;Speed\n0;1\n1;2\n2;3\n");
            TextImport import = app.CreateTextImport();
            import.FileName = path;
            import.ScanSourceFile();
            TextImportSettings settings = import.Settings;
            // The array is inferred as int, so the separator is compared by its character code.
            Assert.Equal(new[] { ';', 1, 2, 3 }, new[] { settings.ColumnSeparator, settings.ChannelNamesLine, settings.ChannelUnitsLine, settings.DataLine });
        }

        [Fact]
        public void PluginCommandAction()
        {
            PluginCommand command = app.CreatePluginCommand("Summary", false);
            int runs = 0;
            command.Action += (s, e) => runs++;
            app.AddPluginCommand(command);
            // The command added through the wrapper appears as the host's only command, and
            // executing it raises Action once.
            host.Commands.Items.Single().Execute();
            Assert.Equal(("Summary", 1), (command.CommandText, runs));
        }

        [Fact]
        public void VirtualChannelCalculate()
        {
            VirtualChannel doubled = file.CreateVirtualChannel("Doubled", "km/h");
            doubled.Samples = 7;
            var values = new List<double>();
            // Publish calls Calculate once per sample, in order, giving twice each Speed value.
            doubled.Calculate += (s, e) => values.Add(2 * Speed.CreateAccessor().GetIndexedPhysicalValue(e.SampleIndex));
            Assert.True(doubled.Publish());
            Assert.Equal(new[] { 0.0, 72, 144, 180, 144, 72, 0 }, values);
            Assert.Same(doubled, file.Channels["Doubled"]);
        }

        [Fact]
        public void QuantisationAndUnitConversion()
        {
            // The converter scales by 3.6 in both directions: 10 becomes 36 and back.
            Assert.Equal(36, Speed.UnitConverter.ToPhysical(10), 9);
            Assert.Equal(10, Speed.UnitConverter.ToInternal(36), 9);
            // A view range of 0 to 255 over 8 data bits gives one physical unit per raw step.
            // Widened to 0 to 510, each step is 2, so 100 km/h is raw 50.
            Speed.SetViewRange(0, 255);
            Speed.DataBits = 8;
            Assert.Equal(100, Speed.Quantisation.RawToPhysical(100), 9);
            Speed.SetViewRange(0, 510);
            Assert.Equal(50, Speed.Quantisation.RawFromPhysical(100));
        }

        [Fact]
        public void HostPropertyChangeReachesWrapper()
        {
            var changed = new List<string>();
            Speed.PropertyChanged += (s, e) => changed.Add(e.PropertyName);
            HostObject hostSpeed = host.DataFiles.Items[0].Channels["Speed"];
            // Setting NumberDecimals on the host also notifies NumberLength. Raising Format
            // notifies NumberDecimals and NumberFormat, in that order.
            hostSpeed.Set("NumberDecimals", 1);
            hostSpeed.Raise("Format");
            Assert.Equal(new[] { "NumberDecimals", "NumberLength", "NumberDecimals", "NumberFormat" }, changed);
            Assert.Equal(1, Speed.NumberDecimals);
            // A null name, the notice that all properties changed, is passed on as it is.
            file.Laps[0].PropertyChanged += (s, e) => changed.Add(e.PropertyName);
            hostSpeed.Raise(null);
            host.DataFiles.Items[0].Laps.Items[0].Raise(null);
            Assert.Equal(new string[] { null, null }, changed.Skip(4));
        }

        [Fact]
        public void ChannelByMissingNameIsNull()
        {
            Assert.Null(file.Channels["Throttle"]);
        }

        [Fact]
        public void AssemblyResolvedBesideRequestingAssembly()
        {
            // The name is looked up beside the requesting assembly, where HostObject's assembly
            // lies. A name with no requesting assembly resolves to null.
            var args = new ResolveEventArgs(typeof(HostObject).Assembly.FullName, typeof(PluginApiTests).Assembly);
            Assert.Equal(typeof(HostObject).Assembly.Location, PluginHelper.OnAssemblyResolve(null, args).Location);
            Assert.Null(PluginHelper.OnAssemblyResolve(null, new ResolveEventArgs("Missing")));
        }
    }
}
