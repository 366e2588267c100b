// Stands in for the part of System.Management (WMI) that 003_WlanBarcodePrinter's
// getParentProcessName (MainForm.13.cs) calls: it answers
// "SELECT ParentProcessId FROM Win32_Process WHERE ProcessId = N" from /proc/N/stat.
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;

namespace System.Management
{
    public class ManagementObjectSearcher : IDisposable
    {
        private readonly string queryString;

        /// <summary>
        /// The scope argument is dropped here, while the real class uses it as the WMI namespace to
        /// query.
        /// </summary>
        public ManagementObjectSearcher(string scope, string queryString)
        {
            this.queryString = queryString;
        }

        public ManagementObjectCollection Get()
        {
            // This stub answers only this one WQL form and throws NotSupportedException for any
            // other query, while the real searcher runs any WQL it is given.
            Match m = Regex.Match(queryString, @"^\s*SELECT\s+ParentProcessId\s+FROM\s+Win32_Process\s+WHERE\s+ProcessId\s*=\s*(\d+)\s*$", RegexOptions.IgnoreCase);
            if (!m.Success)
            {
                throw new NotSupportedException(queryString);
            }
            List<ManagementBaseObject> found = new List<ManagementBaseObject>();
            string stat = "/proc/" + m.Groups[1].Value + "/stat";
            if (File.Exists(stat))
            {
                // pid (comm) state ppid ...: comm may hold spaces and parentheses, so count from the last ')'.
                string text = File.ReadAllText(stat);
                string[] fields = text.Substring(text.LastIndexOf(')') + 2).Split(' ');
                ManagementBaseObject process = new ManagementBaseObject();
                process.properties["ParentProcessId"] = uint.Parse(fields[1]);
                found.Add(process);
            }
            return new ManagementObjectCollection(found);
        }

        public void Dispose()
        {
        }
    }

    public class ManagementObjectCollection : IDisposable
    {
        private readonly List<ManagementBaseObject> objects;

        internal ManagementObjectCollection(List<ManagementBaseObject> objects)
        {
            this.objects = objects;
        }

        public ManagementObjectEnumerator GetEnumerator()
        {
            return new ManagementObjectEnumerator(objects);
        }

        public void Dispose()
        {
        }

        public class ManagementObjectEnumerator : IDisposable
        {
            private readonly List<ManagementBaseObject> objects;
            private int index = -1;

            internal ManagementObjectEnumerator(List<ManagementBaseObject> objects)
            {
                this.objects = objects;
            }

            public bool MoveNext()
            {
                return ++index < objects.Count;
            }

            public ManagementBaseObject Current
            {
                get { return objects[index]; }
            }

            public void Dispose()
            {
            }
        }
    }

    public class ManagementBaseObject
    {
        internal readonly Dictionary<string, object> properties = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        public object this[string propertyName]
        {
            get { return properties[propertyName]; }
        }
    }
}
