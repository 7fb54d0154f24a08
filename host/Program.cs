// Example host: plays the data system's part for one driver family. It finds the family's
// configuration plug-in, driver and editor plug-in by DriverID among the assemblies in its own
// folder, hands a new (or a stored) instrument configuration to the driver, lists what the driver created and
// then reads requests from standard input.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Dionex.Chromeleon.DDK;
using Dionex.Chromeleon.DDK.V2.InstrumentMethodEditor;
using Dionex.Chromeleon.Hosting;
using Dionex.Chromeleon.Symbols;

namespace Host
{
    internal static class Program
    {
        private const string Requests = "get <path> | set <path> <value> | run <path> [Name=Value ...] | list | data <channel path> | runsample <seconds> [channel or command path, ...] [path=value ...] | editor [show [page caption]] | report | wait <seconds> | quit";
        private static readonly string Folder = Path.GetDirectoryName(typeof(Program).Assembly.Location);
        private static DDKHost _host;
        private static IConfigurationPlugin _config;
        private static int _audited;

        [STAThread]
        private static int Main(string[] args)
        {
            string driverID = args.FirstOrDefault(a => !a.StartsWith("--", StringComparison.Ordinal));
            if (driverID == null)
            {
                Console.Error.WriteLine("Usage: Host.exe <DriverID> [--config <instrument configuration file>] [--dialog]");
                return 2;
            }
            List<Type> types = PlugInTypes();
            Type configType = Find<IConfigurationPlugin>(types, driverID);
            Type driverType = Find<IDriver>(types, driverID);
            Type editorType = Find<IInitEditorPlugIn>(types, driverID);
            if (configType == null || driverType == null)
            {
                Console.Error.WriteLine("No " + (configType == null ? "configuration plug-in" : "driver") + " with DriverID '" + driverID + "' in " + Folder + ".");
                List<string> known = types.Select(IDOf).Where(id => id != null).Distinct().OrderBy(id => id).ToList();
                Console.Error.WriteLine(known.Count == 0 ? "No plug-in is built there." : "DriverIDs found there: " + string.Join(", ", known));
                return 1;
            }

            _host = new DDKHost("Instrument1");
            IDriver driver;
            try
            {
                driver = (IDriver)Activator.CreateInstance(driverType);
                var config = (IConfigurationPlugin)Activator.CreateInstance(configType);
                _config = config;
                var shared = config as IConfigurationPluginSharedInstruments;
                if (shared != null)
                {
                    // A new instrument: the plug-in learns the instrument names and is attached to instrument 1.
                    shared.InstrumentConfiguration = _host;
                    shared.AttachedTo = ((IInstrumentInfo)_host).InstrumentMap;
                }
                // An instrument configured before: the data system hands its stored configuration back to the plug-in;
                // a new one: the plug-in's own with the data system's driver attributes.
                int stored = Array.IndexOf(args, "--config");
                config.Configuration = stored >= 0 ? File.ReadAllText(args[stored + 1]) : _host.NewConfiguration(config.Configuration);
                if (args.Contains("--dialog") && !ShowConfigurationDialog(config, driverType))
                {
                    Console.Error.WriteLine("The configuration dialog was cancelled: no instrument is made.");
                    return 1;
                }
                // The order the drivers expect: configuration, input ports, Init, then Connect.
                driver.Configuration = config.Configuration;
                (driver as IPortProvidingDriver)?.InitPorts(_host);
                driver.Init(_host);
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("Start of " + driverID + " failed: " + Message(e));
                PrintAudit();
                return 1;
            }
            try
            {
                driver.Connect();
                Console.WriteLine("Connected.");
            }
            catch (Exception e)
            {
                Console.WriteLine("Connect failed: " + Message(e));
            }
            PrintTree();
            PrintAudit();
            Console.WriteLine("Requests: " + Requests);

            string line;
            while ((line = Console.ReadLine()) != null)
            {
                string[] words = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                if (words.Length == 0) { continue; }
                if (words[0] == "quit") { break; }
                try
                {
                    Execute(words, editorType, driverID);
                }
                catch (Exception e)
                {
                    Console.WriteLine("Error: " + Message(e));
                }
                PrintAudit();
            }
            try
            {
                driver.Disconnect();
                driver.Exit();
            }
            catch (Exception e)
            {
                Console.WriteLine("Error: " + Message(e));
            }
            PrintAudit();
            return 0;
        }

        /// <summary>
        /// Opens the configuration dialog; as in the data system, a driver of its own (not the instrument's) answers the dialog's
        /// questions and ends with it, so that what it took for the instrument does not hold off the instrument's driver.
        /// </summary>
        private static bool ShowConfigurationDialog(IConfigurationPlugin config, Type driverType)
        {
            IConfigDriverExchange exchange = _host.CreateConfigDriverExchange(driverType, null);
            try
            {
                return config.ShowConfigurationDialog(exchange);
            }
            finally
            {
                ((IDisposable)exchange).Dispose();
            }
        }

        /// <summary>Carries out one request line.</summary>
        private static void Execute(string[] words, Type editorType, string driverID)
        {
            switch (words[0])
            {
                case "list":
                    PrintTree();
                    break;
                case "get":
                    Console.WriteLine(PathOf(words) + " = " + ValueAt(PathOf(words)));
                    break;
                case "set":
                    if (words.Length < 3) { throw new ArgumentException("set needs a path and a value."); }
                    _host.SetProperty(PathOf(words), string.Join(" ", ArgumentsOf(words)));
                    Console.WriteLine(PathOf(words) + " = " + ValueAt(PathOf(words)));
                    break;
                case "run":
                    _host.RunCommand(PathOf(words), ArgumentsOf(words));
                    Console.WriteLine(PathOf(words) + " done.");
                    break;
                case "data":
                    var channel = _host.Find(PathOf(words)) as IChannel;
                    if (channel == null) { throw new ArgumentException("No channel " + PathOf(words)); }
                    IList<DataPointEx> points = DDKHost.Data(channel);
                    foreach (DataPointEx point in points)
                    {
                        Console.WriteLine(point.Retention.ToString(CultureInfo.InvariantCulture) + "\t" + point.Data.ToString(CultureInfo.InvariantCulture));
                    }
                    Console.WriteLine(points.Count + " data points.");
                    break;
                case "runsample":
                    if (words.Length < 2) { throw new ArgumentException("runsample needs the run time in seconds."); }
                    var rest = words.Skip(2).ToList();
                    List<KeyValuePair<string, string>> values = ValuesOf(rest);
                    RunSample(double.Parse(words[1], CultureInfo.InvariantCulture),
                        string.Join(" ", rest).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(n => n.Trim()).ToArray(), values);
                    break;
                case "editor":
                    OpenEditor(editorType, driverID, words.Length > 1 && words[1] == "show" ? string.Join(" ", words.Skip(2)) : null);
                    break;
                case "report":
                    // What the data system shows of the instrument's configuration: the plug-in's report and descriptors.
                    Console.WriteLine(_config.ConfigurationReport);
                    var descriptors = _config as IConfigurationDescriptors;
                    if (descriptors != null)
                    {
                        Console.WriteLine("Instrument info: " + descriptors.InstrumentInfo(InstrumentID.INSTRUMENT_1));
                        Console.WriteLine("Connect info: " + descriptors.ConnectInfo);
                    }
                    break;
                case "wait":
                    // The status threads poll the instrument after Connect: a request may wait for them.
                    System.Threading.Thread.Sleep(TimeSpan.FromSeconds(double.Parse(PathOf(words), CultureInfo.InvariantCulture)));
                    break;
                default:
                    throw new ArgumentException("Unknown request '" + words[0] + "'. Requests: " + Requests);
            }
        }

        /// <summary>
        /// Takes the program values ("path=value" or "path=value@minutes"; a path may hold the spaces of a device
        /// name: the fewest words before the value that name a symbol) out of a runsample request's words.
        /// </summary>
        private static List<KeyValuePair<string, string>> ValuesOf(List<string> words)
        {
            var values = new List<KeyValuePair<string, string>>();
            for (int i = words.Count - 1; i >= 0; i--)
            {
                if (!words[i].Contains("=")) { continue; }
                string[] pair = words[i].Split(new[] { '=' }, 2);
                string path = pair[0];
                int first = i;
                for (int start = i; start >= 0; start--)
                {
                    string named = string.Join(" ", words.Skip(start).Take(i - start).Concat(new[] { pair[0] }));
                    if (_host.Find(named) != null) { path = named; first = start; break; }
                }
                values.Insert(0, new KeyValuePair<string, string>(path, pair[1]));
                words.RemoveRange(first, i - first + 1);
                i = first;
            }
            return values;
        }

        /// <summary>
        /// Runs one sample of the given run time acquiring the named channels (all when none is named), with the
        /// given property values as the program's steps (initial, or at their "@minutes"), and prints, per channel, how many data points arrived and the first ones.
        /// </summary>
        private static void RunSample(double seconds, string[] channels, List<KeyValuePair<string, string>> values)
        {
            _host.RunSample(seconds, channels, values);
            foreach (IChannel channel in _host.Channels.Where(c => channels.Length == 0 || channels.Contains(c.Name)))
            {
                IList<DataPointEx> points = DDKHost.Data(channel);
                string first = string.Join(" ", points.Take(5).Select(p => p.Data.ToString(CultureInfo.InvariantCulture)));
                Console.WriteLine("Channel " + channel.Name + ": " + points.Count + " data points" + (points.Count == 0 ? "." : ", first: " + first));
            }
            Console.WriteLine("Sample done.");
        }

        /// <summary>
        /// Runs the editor plug-in on the first device as the data system does: the method wizard enters and leaves
        /// its pages one after another on one new method, then the method editor opens the method the wizard made
        /// and enters and leaves its pages on it; show (not null) shows each page whose caption holds it in a window
        /// between the two, until the window is closed.
        /// </summary>
        private static void OpenEditor(Type editorType, string driverID, string show)
        {
            if (editorType == null) { throw new InvalidOperationException("No editor plug-in with DriverID '" + driverID + "'."); }
            IDevice device = _host.Devices.FirstOrDefault();
            if (device == null) { throw new InvalidOperationException("The driver created no device."); }
            IEditMethod method = _host.CreateMethod(EditMode.Wizard);
            int count = EnterPages(editorType, driverID, device, method, m => m.WizardPages, show);
            count += EnterPages(editorType, driverID, device, _host.OpenMethod(method, EditMode.Edit), m => m.EditorDeviceViews.SelectMany(v => v.Pages), show);
            Console.WriteLine(count + " pages.");
        }

        /// <summary>One session of the editor plug-in, the wizard's or the editor's, each with its own pages (a page serves one method): enters and leaves the pages on the method, prints whether each validates; returns their count.</summary>
        private static int EnterPages(Type editorType, string driverID, IDevice device, IEditMethod method, Func<IDeviceModel, IEnumerable<IPage>> pages, string show)
        {
            IEditorPlugIn plugIn = _host.CreateEditorPlugIn(driverID, device);
            ((IInitEditorPlugIn)Activator.CreateInstance(editorType)).Initialize(plugIn);
            int count = 0;
            foreach (IPage page in plugIn.DeviceModels.SelectMany(pages))
            {
                _host.EnterPage(page, method);
                if (show != null && page.Caption.Contains(show)) { ShowPage(page); }
                IList<string> failures = _host.LeavePage(page);
                Console.WriteLine(method.Mode + " page " + page.Caption + (failures.Count == 0 ? ": valid" : ": " + string.Join(" | ", failures)));
                count++;
            }
            return count;
        }

        /// <summary>Shows a page's control in a window on the display, as the data system shows it to its user, until the window is closed (Escape closes it).</summary>
        private static void ShowPage(IPage page)
        {
            Control control = page.Control;
            using (var window = new Form { Text = page.Caption, ClientSize = new Size(Math.Max(control.Width, 1024), Math.Max(control.Height, 720)), KeyPreview = true })
            {
                window.KeyDown += (sender, e) => { if (e.KeyCode == Keys.Escape) { window.Close(); } };
                control.Dock = DockStyle.Fill;
                window.Controls.Add(control);
                window.ShowDialog();
                // The page stays the editor's: the window leaves it undisposed.
                window.Controls.Remove(control);
            }
        }

        /// <summary>The types of every assembly in this folder that uses the driver kit; assemblies that fail to load are skipped.</summary>
        private static List<Type> PlugInTypes()
        {
            string kit = typeof(IDriver).Assembly.GetName().Name;
            var types = new List<Type>();
            foreach (string file in Directory.GetFiles(Folder, "*.dll").OrderBy(f => f, StringComparer.Ordinal))
            {
                try
                {
                    Assembly assembly = Assembly.LoadFrom(file);
                    if (!assembly.GetReferencedAssemblies().Any(n => n.Name == kit)) { continue; }
                    try
                    {
                        types.AddRange(assembly.GetTypes());
                    }
                    catch (ReflectionTypeLoadException e)
                    {
                        types.AddRange(e.Types.Where(t => t != null));
                    }
                }
                catch (Exception e)
                {
                    Console.Error.WriteLine("Skipped " + Path.GetFileName(file) + ": " + e.Message);
                }
            }
            return types;
        }

        /// <summary>The class implementing T with the given DriverID, or null.</summary>
        private static Type Find<T>(List<Type> types, string driverID)
        {
            return types.FirstOrDefault(t => t.IsClass && !t.IsAbstract && typeof(T).IsAssignableFrom(t) && IDOf(t) == driverID);
        }

        /// <summary>The DriverID a class is marked with (the kit's or the method editor's attribute), or null.</summary>
        private static string IDOf(Type type)
        {
            try
            {
                foreach (object attribute in type.GetCustomAttributes(false))
                {
                    var id = attribute as DriverIDAttribute;
                    if (id != null) { return id.ID; }
                    var editorID = attribute as Dionex.Chromeleon.DDK.V2.Driver.DriverIDAttribute;
                    if (editorID != null) { return editorID.ID; }
                }
            }
            catch (Exception)
            {
                // An attribute whose type does not load marks no plug-in.
            }
            return null;
        }

        /// <summary>The path a request names: the fewest of its words that name a symbol (device names may hold spaces), else its first word.</summary>
        private static string PathOf(string[] words)
        {
            if (words.Length < 2) { throw new ArgumentException(words[0] + " needs a path."); }
            for (int count = 1; count < words.Length; count++)
            {
                string path = string.Join(" ", words, 1, count);
                if (_host.Find(path) != null) { return path; }
            }
            return words[1];
        }

        /// <summary>The words of a request after its path.</summary>
        private static string[] ArgumentsOf(string[] words)
        {
            return words.Skip(1 + PathOf(words).Split(' ').Length).ToArray();
        }

        /// <summary>Current value of the property at path.</summary>
        private static string ValueAt(string path)
        {
            var symbol = _host.Find(path);
            if (symbol == null) { throw new ArgumentException("No symbol " + path); }
            string value = DDKHost.ValueOf(symbol);
            if (value == null) { throw new ArgumentException(path + " is a " + symbol.Type + ", not a property."); }
            return value;
        }

        /// <summary>Prints the devices with their structs, properties (and current values), commands and channels.</summary>
        private static void PrintTree()
        {
            if (_host.Devices.Count == 0) { Console.WriteLine("The driver created no device."); }
            foreach (IDevice device in _host.Devices) { PrintTree(device, string.Empty); }
        }

        private static void PrintTree(ISymbol symbol, string indent)
        {
            string value = DDKHost.ValueOf(symbol);
            Console.WriteLine(indent + symbol.Name + " (" + symbol.Type + ")" + (value == null ? string.Empty : " = " + value));
            foreach (ISymbol child in DDKHost.Children(symbol)) { PrintTree(child, indent + "  "); }
        }

        /// <summary>Prints the audit messages that came since the last call.</summary>
        private static void PrintAudit()
        {
            if (_host == null) { return; }
            IList<string> trail = _host.AuditTrail;
            for (; _audited < trail.Count; _audited++) { Console.WriteLine("audit " + trail[_audited]); }
        }

        private static string Message(Exception e)
        {
            while (e is TargetInvocationException && e.InnerException != null) { e = e.InnerException; }
            return e.GetType().Name + ": " + e.Message;
        }
    }
}
