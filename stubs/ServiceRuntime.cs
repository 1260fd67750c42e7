// Stand-in for the Azure role host and its libraries.
using Microsoft.WindowsAzure.ServiceRuntime;
using System;
using System.IO;
using System.Linq;
using System.Web;
using System.Xml.Linq;

[assembly: PreApplicationStartMethod(typeof(RoleEnvironment), "Start")]

namespace Microsoft.WindowsAzure.ServiceRuntime {
    public class LocalResource {
        public string Name, RootPath;
        public int MaximumSizeInMegabytes;
    }

    public abstract class RoleEntryPoint {
        public virtual bool OnStart() => true;
    }

    public class RoleEnvironmentConfigurationSettingChange { }

    public class RoleEnvironmentChangingEventArgs {
        public object[] Changes;
        public bool Cancel;
    }

    public static class RoleEnvironment {
        static FileSystemWatcher watcher;

        public static event EventHandler<RoleEnvironmentChangingEventArgs> Changing;

        internal static XElement Find(string file, string element, string name) =>
            XElement.Load(HttpRuntime.AppDomainAppPath + file).Elements(element).First(e => (string)e.Attribute("name") == name);

        public static LocalResource GetLocalResource(string name) {
            return new LocalResource {
                Name = name,
                RootPath = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), name)).FullName + "/",
                MaximumSizeInMegabytes = (int)Find("ServiceDefinition.csdef", "LocalStorage", name).Attribute("sizeInMB")
            };
        }

        // Plays the role host.
        public static void Start() {
            Type role = typeof(RoleEnvironment).Assembly.GetTypes().Single(t => t.IsSubclassOf(typeof(RoleEntryPoint)));
            Console.WriteLine("Role started: " + ((RoleEntryPoint)Activator.CreateInstance(role)).OnStart());
            watcher = new FileSystemWatcher(HttpRuntime.AppDomainAppPath, "ServiceConfiguration.cscfg");
            watcher.Changed += (sender, e) => {
                var args = new RoleEnvironmentChangingEventArgs { Changes = new[] { new RoleEnvironmentConfigurationSettingChange() } };
                Changing?.Invoke(null, args);
                // Setting Cancel makes this stub unload the app domain, whereas Azure recycles the
                // whole role instance.
                if (args.Cancel) HttpRuntime.UnloadAppDomain();
            };
            watcher.EnableRaisingEvents = true;
        }
    }
}

namespace Microsoft.WindowsAzure.Diagnostics {
    public static class DiagnosticMonitor {
        public static void Start(string setting) {
            // Unlike the Azure monitor, which starts collecting data and returns a
            // DiagnosticMonitor, this stub only prints the named setting's value.
            Console.WriteLine("Diagnostics monitor on " + (string)RoleEnvironment.Find("ServiceConfiguration.cscfg", "Setting", setting).Attribute("value"));
        }
    }
}
