// Stand-in for System.Management (WMI queries), which Mono does not implement. It answers
// "select * from <class>" with the instances of that class listed in the XML file named by the
// environment variable WMI_DEVICES: one element per instance, named after the class, its
// properties as attributes, e.g. <Win32_PnPEntity Name="Prolific USB-to-Serial Comm Port (COM3)" />
// under any root element. No file, no instances.
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace System.Management
{
    public class ManagementObjectSearcher : Component
    {
        private readonly string className_;

        public ManagementObjectSearcher(string queryString)
        {
            className_ = queryString.Trim().Split(' ').Last();
        }

        public ManagementObjectCollection Get()
        {
            string path = Environment.GetEnvironmentVariable("WMI_DEVICES");
            List<ManagementBaseObject> found = new List<ManagementBaseObject>();
            if (!string.IsNullOrEmpty(path) && File.Exists(path))
            {
                foreach (XElement instance in XDocument.Load(path).Root.Elements(className_))
                {
                    found.Add(new ManagementBaseObject(instance));
                }
            }
            return new ManagementObjectCollection(found);
        }
    }

    public class ManagementObjectCollection
    {
        private readonly List<ManagementBaseObject> objects_;

        internal ManagementObjectCollection(List<ManagementBaseObject> objects)
        {
            objects_ = objects;
        }

        public ManagementObjectEnumerator GetEnumerator()
        {
            return new ManagementObjectEnumerator(objects_);
        }

        public class ManagementObjectEnumerator : IEnumerator, IDisposable
        {
            private readonly List<ManagementBaseObject> objects_;
            private int index_ = -1;

            internal ManagementObjectEnumerator(List<ManagementBaseObject> objects)
            {
                objects_ = objects;
            }

            public ManagementBaseObject Current
            {
                get { return objects_[index_]; }
            }

            object IEnumerator.Current
            {
                get { return Current; }
            }

            public bool MoveNext()
            {
                return ++index_ < objects_.Count;
            }

            public void Reset()
            {
                index_ = -1;
            }

            public void Dispose()
            {
            }
        }
    }

    public class ManagementBaseObject
    {
        private readonly PropertyDataCollection properties_;

        internal ManagementBaseObject(XElement instance)
        {
            properties_ = new PropertyDataCollection(instance);
        }

        public PropertyDataCollection Properties
        {
            get { return properties_; }
        }
    }

    /// <summary>
    /// The properties of one instance. A property that the instance leaves out, as a device with
    /// no name leaves out Name, has a null value.
    /// </summary>
    public class PropertyDataCollection
    {
        private readonly XElement instance_;

        internal PropertyDataCollection(XElement instance)
        {
            instance_ = instance;
        }

        public PropertyData this[string propertyName]
        {
            get
            {
                XAttribute attribute = instance_.Attribute(propertyName);
                return new PropertyData(attribute == null ? null : attribute.Value);
            }
        }
    }

    public class PropertyData
    {
        private readonly object value_;

        internal PropertyData(object value)
        {
            value_ = value;
        }

        public object Value
        {
            get { return value_; }
        }
    }
}
