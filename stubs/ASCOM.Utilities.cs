// Stand-in for the ASCOM Platform's utilities (ASCOM.Utilities), which no package served here
// provides: the helper object, the trace logger and the Profile store that src/Camera.cs uses.
// The Profile keeps one plain XML file per device type in the folder named by ASCOM_PROFILE_DIR
// (default: ~/ASCOM/Profile); the logger writes to the folder named by ASCOM_LOG_DIR (default:
// ~/ASCOM/Logs).
using System;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using ASCOM.Utilities.Exceptions;

namespace ASCOM.Utilities
{
    /// <summary>General helper object; the driver only creates and disposes it.</summary>
    public class Util : IDisposable
    {
        public void Dispose() { }
    }

    /// <summary>
    /// Writes each message with a time stamp to a log file while Enabled is set. The file is
    /// opened at the first message, named from the log type and the time, unless a name is given.
    /// </summary>
    public class TraceLogger : IDisposable
    {
        private readonly string logFileName;
        private readonly string logFileType;
        private StreamWriter writer;

        public TraceLogger(string logFileName, string logFileType)
        {
            this.logFileName = logFileName;
            this.logFileType = logFileType;
        }

        public bool Enabled { get; set; }

        /// <summary>The folder the log files go to.</summary>
        public static string LogFolder
        {
            get { return Environment.GetEnvironmentVariable("ASCOM_LOG_DIR") ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "ASCOM", "Logs"); }
        }

        public void LogMessage(string identifier, string message)
        {
            if (!Enabled)
                return;
            lock (this)
            {
                if (writer == null)
                {
                    Directory.CreateDirectory(LogFolder);
                    string name = string.IsNullOrEmpty(logFileName)
                        ? "ASCOM." + logFileType + "." + DateTime.Now.ToString("yyyyMMdd.HHmmss.fff") + "." + System.Diagnostics.Process.GetCurrentProcess().Id + ".txt"
                        : logFileName;
                    writer = new StreamWriter(new FileStream(Path.Combine(LogFolder, name), FileMode.Append, FileAccess.Write, FileShare.ReadWrite)) { AutoFlush = true };
                }
                writer.WriteLine(DateTime.Now.ToString("HH:mm:ss.fff") + " " + identifier.PadRight(30) + " " + message);
            }
        }

        public void Dispose()
        {
            lock (this)
            {
                if (writer != null)
                    writer.Dispose();
                writer = null;
            }
        }
    }

    /// <summary>
    /// The settings store. Setting DeviceType loads that device type's file; what Register,
    /// Unregister, CreateSubKey and WriteValue change is saved when the object is disposed.
    /// Values live under a driver id, either at its top level (subkey "") or in a named subkey.
    /// </summary>
    public class Profile : IDisposable
    {
        private string deviceType;
        private XDocument store;
        private bool changed;

        /// <summary>The folder that holds one file per device type.</summary>
        public static string ProfileFolder
        {
            get { return Environment.GetEnvironmentVariable("ASCOM_PROFILE_DIR") ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "ASCOM", "Profile"); }
        }

        private string StorePath
        {
            get { return Path.Combine(ProfileFolder, deviceType + ".xml"); }
        }

        public string DeviceType
        {
            get { return deviceType; }
            set
            {
                deviceType = value;
                changed = false;
                store = new XDocument(new XElement("Profile", new XAttribute("DeviceType", value)));
                if (File.Exists(StorePath))
                {
                    try { store = XDocument.Load(StorePath); }
                    catch (XmlException e) { throw new ProfilePersistenceException(StorePath, e); }
                }
            }
        }

        public void Register(string driverId, string descriptiveName)
        {
            Child(store.Root, "Driver", driverId).SetAttributeValue("description", descriptiveName);
        }

        /// <summary>Removes the driver with all its values.</summary>
        public void Unregister(string driverId)
        {
            XElement driver = Find(store.Root, "Driver", driverId);
            if (driver != null)
            {
                driver.Remove();
                changed = true;
            }
        }

        public void CreateSubKey(string driverId, string subKey)
        {
            Child(Child(store.Root, "Driver", driverId), "SubKey", subKey);
        }

        /// <summary>Returns the stored value, or defaultValue when there is none.</summary>
        public string GetValue(string driverId, string name, string subKey, string defaultValue)
        {
            XElement key = Find(store.Root, "Driver", driverId);
            if (key != null && !string.IsNullOrEmpty(subKey))
                key = Find(key, "SubKey", subKey);
            XElement value = key == null ? null : Find(key, "Value", name);
            return value == null ? defaultValue : value.Value;
        }

        public void WriteValue(string driverId, string name, string value)
        {
            WriteValue(driverId, name, value, string.Empty);
        }

        public void WriteValue(string driverId, string name, string value, string subKey)
        {
            XElement key = Child(store.Root, "Driver", driverId);
            if (!string.IsNullOrEmpty(subKey))
                key = Child(key, "SubKey", subKey);
            Child(key, "Value", name).Value = value;
        }

        public void Dispose()
        {
            if (!changed)
                return;
            Directory.CreateDirectory(ProfileFolder);
            store.Save(StorePath);
            changed = false;
        }

        private static XElement Find(XElement parent, string tag, string name)
        {
            return parent.Elements(tag).FirstOrDefault(e => (string)e.Attribute("name") == name);
        }

        /// <summary>Finds the child element, creating it when it is missing.</summary>
        private XElement Child(XElement parent, string tag, string name)
        {
            changed = true;
            XElement child = Find(parent, tag, name);
            if (child == null)
            {
                child = new XElement(tag, new XAttribute("name", name));
                parent.Add(child);
            }
            return child;
        }
    }
}

namespace ASCOM.Utilities.Exceptions
{
    /// <summary>Thrown when a Profile store file exists but cannot be read as a store.</summary>
    public class ProfilePersistenceException : Exception
    {
        public ProfilePersistenceException(string path, Exception inner)
            : base("The profile store " + path + " cannot be read: " + inner.Message, inner) { }
    }
}
