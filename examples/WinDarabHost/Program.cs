/*
 * Opens one text file in a host application, then loads the Jobs class from this same assembly as
 * a plug-in through PluginHelper.Load, passing the host's native application pointer.
 * Jobs.Initialize walks the plug-in API for each data file. It lists channels, laps, properties
 * and events, adds a user event, moves the first overlay's cursor, exports the file, publishes a
 * virtual channel and finally registers a command. Main then executes every command in
 * host.Commands, and that is how the command registered by Initialize gets run.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using WinDarab;
using WinDarabNet;

namespace WinDarabHost
{
    /// <summary>
    /// Does the host's part: creates the stand-in host, imports the text file named on the command
    /// line, loads the plug-in (Jobs) and hands it the application, then runs the plug-in's command
    /// as a user would.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// The method is unsafe because host.Ptr is cast to an IApplication pointer.
        /// </summary>
        static unsafe int Main(string[] args)
        {
            if (args.Length != 1)
            {
                Console.Error.WriteLine("usage: WinDarabHost.exe <text file of columns>");
                return 2;
            }
            var host = new HostApplication();
            // The file is opened before the plug-in loads, so the plug-in finds it among
            // application.DataFiles.
            host.OpenDataFile(args[0]);
            // The executing assembly's location and the type's full name tell the loader which
            // class to create: Jobs, from this very executable.
            PluginHelper.Load(Assembly.GetExecutingAssembly().Location, typeof(Jobs).FullName, (IApplication*)host.Ptr);
            foreach (HostPluginCommand command in host.Commands.Items)
                command.Execute();
            return 0;
        }
    }

    /// <summary>A plug-in that runs through the jobs of the plug-in API and prints what it returns.</summary>
    public class Jobs : IPlugin
    {
        public void Initialize(WinDarabNet.Application application)
        {
            foreach (DataFile file in application.DataFiles)
            {
                Console.WriteLine($"Data file {file.Name}: {file.TimeBegin} .. {file.TimeLast} s");
                foreach (Channel channel in file.Channels)
                {
                    ChannelAccessor accessor = channel.CreateAccessor();
                    // Shows at most three samples: a channel with 1000 samples prints 3 and one
                    // with 2 prints 2. The cast is needed because Enumerable.Range takes an int.
                    string samples = string.Join(", ", Enumerable.Range(0, (int)Math.Min(3, accessor.Samples)).Select(i => $"{accessor.GetIndexedTimestamp(i)}: {accessor.GetIndexedPhysicalValue(i)}"));
                    Console.WriteLine($"  Channel {channel.Name} [{channel.Unit}], {channel.Samples} samples: {samples} ...");
                }
                foreach (Lap lap in file.Laps)
                    Console.WriteLine($"  Lap {lap.LapNumber}: {lap.TimeBegin} .. {lap.TimeEnd} s ({lap.LapTime} s) {lap.Flags}");
                foreach (DataFileProperty property in file.Properties)
                    Console.WriteLine($"  Property {property.Name} ({property.PropertyKind})" + (property is DataFileScalarProperty scalar ? $" = {scalar.Value}" : ""));
                // The event is created, given its timestamp and published before the event loop
                // below, so the listing can include it.
                UserEvent userEvent = file.CreateUserEvent("Marker", "set by the plug-in", "Notes");
                userEvent.Timestamp = file.TimeBegin;
                userEvent.Publish();
                foreach (DataFileEvent e in file.Events)
                    Console.WriteLine($"  Event {e.Name} at {e.Timestamp} s ({e.Category.Name}, {e.Description})");

                Overlay overlay = application.Overlays.First();
                // Puts the cursor at the file's midpoint, so a file spanning 0 to 120 s puts it at
                // 60 s; the first channel is then read at that position with SignalKind.Linear.
                overlay.CurrentPosition = (file.TimeBegin + file.TimeLast) / 2;
                Channel first = file.Channels.First();
                Console.WriteLine($"  Cursor at {overlay.CurrentPosition} s: {first.Name} = {first.CreateAccessor().GetPhysicalValue(overlay.CurrentPosition, SignalKind.Linear)} {first.Unit}");

                // The export goes to the temp folder under the data file's name, and it is read
                // back only to count its lines.
                string export = Path.Combine(Path.GetTempPath(), file.Name + ".export.txt");
                file.CreateExport().Save(export);
                Console.WriteLine($"  Exported {File.ReadAllLines(export).Length} lines to {export}");

                VirtualChannel doubled = file.CreateVirtualChannel("Doubled " + first.Name, first.Unit);
                doubled.Samples = first.Samples;
                // Each foreach iteration gets fresh first and doubled variables, so every file's
                // handler doubles its own first channel's value at the requested sample index.
                doubled.Calculate += (s, e) => Console.WriteLine($"  Calculate {doubled.Name} sample {e.SampleIndex}: {2 * first.CreateAccessor().GetIndexedPhysicalValue(e.SampleIndex)}");
                doubled.Publish();
            }
            PluginCommand command = application.CreatePluginCommand("Summary", false);
            // The handler reads DataFiles.Count when the command runs, not when it is registered.
            command.Action += (s, e) => Console.WriteLine($"Command {command.CommandText}: {application.DataFiles.Count} data file(s)");
            application.AddPluginCommand(command);
        }
    }
}
