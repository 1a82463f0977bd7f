// Stand-in for WMI (System.Management, which Mono only stubs): the members WMISystemClass calls,
// answered from a plain text file of instances, not from a machine. The file is named by the
// environment variable WMI_DATA, by default wmi.txt beside this assembly; it is read at each call
// and writes go back to it. An instance is a line [Class] or [Class.InstanceName='...'] followed
// by its properties, one a line: Name=text, or Name:uint8=number or Name:uint32=number.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace System.Management
{
    public enum ManagementStatus
    {
        NotFound = unchecked((int)0x80041002),
        InvalidMethod = unchecked((int)0x8004102E)
    }

    public class ManagementException : Exception
    {
        public ManagementException(ManagementStatus errorCode, string message) : base(message)
        {
            ErrorCode = errorCode;
        }

        public ManagementStatus ErrorCode { get; private set; }
    }

    public class ManagementBaseObject
    {
        internal readonly Dictionary<string, object> Properties = new Dictionary<string, object>();

        public object this[string propertyName]
        {
            get { return Properties[propertyName]; }
            set { Properties[propertyName] = value; }
        }
    }

    public class ManagementObject : ManagementBaseObject
    {
        internal readonly string ObjectPath;

        /// <summary>
        /// Scope and options are ignored here, unlike System.Management; the path only names an
        /// instance in the data file and is matched by exact text.
        /// </summary>
        public ManagementObject(string scope, string path, object options)
        {
            ObjectPath = path;
        }

        internal string ClassName
        {
            get { return ObjectPath.Split('.')[0]; }
        }

        /// <summary>
        /// Gives an empty object with no parameters defined, unlike System.Management, which
        /// returns the method's declared in-parameters; any property name can be set on it here.
        /// </summary>
        public ManagementBaseObject GetMethodParameters(string methodName)
        {
            WmiData.Find(WmiData.Load(), ObjectPath);
            return new ManagementBaseObject();
        }

        public ManagementBaseObject InvokeMethod(string methodName, ManagementBaseObject inParameters, object options)
        {
            List<ManagementObject> all = WmiData.Load();
            ManagementObject instance = WmiData.Find(all, ObjectPath);
            ManagementBaseObject outParameters = new ManagementBaseObject();
            switch (ClassName + "." + methodName)
            {
                case "WmiMonitorBrightnessMethods.WmiSetBrightness":
                    foreach (ManagementObject monitor in all.Where(o => o.ClassName == "WmiMonitorBrightness"))
                        monitor["CurrentBrightness"] = inParameters["Brightness"];
                    break;
                case "AcpiTest_MULong.SetULong":
                    instance["Data"] = inParameters["Data"];
                    break;
                case "AcpiTest_MULong.GetULong":
                    outParameters["Data"] = instance["Data"];
                    return outParameters;
                default:
                    throw new ManagementException(ManagementStatus.InvalidMethod, "Invalid method " + methodName);
            }
            WmiData.Save(all);
            return outParameters;
        }
    }

    public class ManagementObjectSearcher
    {
        private readonly string className;

        // Only "SELECT * FROM Class" is understood.
        public ManagementObjectSearcher(string scope, string queryString)
        {
            className = queryString.Substring(queryString.LastIndexOf(' ') + 1);
        }

        /// <summary>
        /// Throws NotFound when no instance matches, where System.Management returns an empty
        /// collection for a class with no instances; a List stands in for
        /// ManagementObjectCollection.
        /// </summary>
        public List<ManagementObject> Get()
        {
            List<ManagementObject> found = WmiData.Load().FindAll(o => o.ClassName == className);
            if (found.Count == 0)
                throw new ManagementException(ManagementStatus.NotFound, "Not found: " + className);
            return found;
        }
    }

    internal static class WmiData
    {
        private static readonly Dictionary<string, Type> Types = new Dictionary<string, Type> { { "uint8", typeof(byte) }, { "uint32", typeof(uint) } };

        private static string FileName
        {
            get { return Environment.GetEnvironmentVariable("WMI_DATA") ?? Path.Combine(Path.GetDirectoryName(typeof(WmiData).Assembly.Location), "wmi.txt"); }
        }

        internal static List<ManagementObject> Load()
        {
            List<ManagementObject> all = new List<ManagementObject>();
            foreach (string line in File.ReadAllLines(FileName))
            {
                int equals = line.IndexOf('=');
                if (line.StartsWith("["))
                    all.Add(new ManagementObject(null, line.Trim('[', ']'), null));
                else if (equals > 0)
                {
                    string[] nameType = line.Substring(0, equals).Split(':');
                    string value = line.Substring(equals + 1);
                    all[all.Count - 1][nameType[0]] = nameType.Length > 1 ? Convert.ChangeType(value, Types[nameType[1]]) : value;
                }
            }
            return all;
        }

        internal static ManagementObject Find(List<ManagementObject> all, string path)
        {
            ManagementObject found = all.Find(o => o.ObjectPath == path);
            if (found == null)
                throw new ManagementException(ManagementStatus.NotFound, "Not found: " + path);
            return found;
        }

        internal static void Save(List<ManagementObject> all)
        {
            List<string> lines = new List<string>();
            foreach (ManagementObject instance in all)
            {
                lines.Add("[" + instance.ObjectPath + "]");
                foreach (KeyValuePair<string, object> property in instance.Properties)
                {
                    string type = Types.FirstOrDefault(t => t.Value == property.Value.GetType()).Key;
                    lines.Add(property.Key + (type == null ? "" : ":" + type) + "=" + property.Value);
                }
            }
            File.WriteAllLines(FileName, lines);
        }
    }
}
