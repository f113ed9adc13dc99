// Stand-in for WMI (System.Management), which throws NotImplementedException under Mono. It answers
// the three queries DataTransfer.Device makes (USB disk drives, their partitions, the partitions'
// logical disks) from the environment variable WMI_USB_DISKS: "caption=folder" entries separated by
// ';', each folder standing in for the drive of one USB disk.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace System.Management
{
    public class ManagementObject
    {
        private readonly Dictionary<string, object> properties = new Dictionary<string, object>();

        public object this[string propertyName]
        {
            // A property that was never set throws KeyNotFoundException here, whereas
            // System.Management throws ManagementException.
            get { return properties[propertyName]; }
            set { properties[propertyName] = value; }
        }
    }

    public class ManagementObjectCollection : IEnumerable, IDisposable
    {
        private readonly List<ManagementObject> items;

        internal ManagementObjectCollection(List<ManagementObject> items)
        {
            this.items = items;
        }

        public IEnumerator GetEnumerator()
        {
            return items.GetEnumerator();
        }

        public void Dispose()
        {
        }
    }

    public class ManagementObjectSearcher : IDisposable
    {
        private readonly string query;

        public ManagementObjectSearcher(string queryString)
        {
            query = queryString;
        }

        public ManagementObjectCollection Get()
        {
            var result = new List<ManagementObject>();
            string[] disks = (Environment.GetEnvironmentVariable("WMI_USB_DISKS") ?? string.Empty)
                .Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
            // The first run of digits in the queried DeviceID picks the disk; for example,
            // PHYSICALDRIVE1 answers only for the second entry. A query that does not match gives
            // -1, which matches no entry.
            Match id = Regex.Match(query, @"DeviceID='[^']*?(\d+)[^']*'");
            int queriedDisk = id.Success ? int.Parse(id.Groups[1].Value) : -1;
            for (int i = 0; i < disks.Length; i++)
            {
                string[] entry = disks[i].Split(new[] { '=' }, 2);
                var item = new ManagementObject();
                if (query.IndexOf("Win32_DiskDrive where InterfaceType='USB'", StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    item["DeviceID"] = @"\\.\PHYSICALDRIVE" + i;
                    item["Caption"] = entry[0];
                }
                else if (queriedDisk == i && query.Contains("Win32_DiskDriveToDiskPartition"))
                {
                    item["DeviceID"] = "Disk #" + i + ", Partition #0";
                }
                else if (queriedDisk == i && query.Contains("Win32_LogicalDiskToPartition") && entry.Length == 2)
                {
                    item["Name"] = entry[1];
                }
                else
                {
                    continue;
                }
                result.Add(item);
            }
            return new ManagementObjectCollection(result);
        }

        public void Dispose()
        {
        }
    }
}
