/*
 * Finds USB disk drives whose caption contains "ATMEL UC3" and returns one Device per logical disk
 * on them. It uses WMI to go from each Win32_DiskDrive to its partitions, and from each partition
 * to its logical disks. Any exception ends the walk silently, so callers get whatever was
 * collected before the error, possibly an empty list.
 */
namespace DataTransfer
{
    using System;
    using System.Collections.Generic;
    using System.Management;

    public class Device
    {
        /// <summary>
        /// Static, so concurrent calls run their WMI walks one at a time.
        /// </summary>
        private static object _lock = new object();
        public static List<Device> GetDrives()
        {
            List<Device> devices = new List<Device>();

            lock (_lock)
            {
                try
                {
                    var wmiQueryString = "select * from Win32_DiskDrive where InterfaceType='USB'";
                    using (var searcher = new ManagementObjectSearcher(wmiQueryString))
                    using (var drives = searcher.Get())
                    {
                        foreach (ManagementObject drive in drives)
                        {
                            // Each association query is built from the DeviceID found at the level
                            // above.
                            using (var partitionSearcher = new ManagementObjectSearcher("ASSOCIATORS OF {Win32_DiskDrive.DeviceID='" + drive["DeviceID"] + "'} WHERE AssocClass = Win32_DiskDriveToDiskPartition"))
                            using (var partitions = partitionSearcher.Get())
                            foreach (ManagementObject partition in partitions)
                            {
                                
                                using (var diskSearcher = new ManagementObjectSearcher("ASSOCIATORS OF {Win32_DiskPartition.DeviceID='" + partition["DeviceID"] + "'} WHERE AssocClass = Win32_LogicalDiskToPartition"))
                                using (var disks = diskSearcher.Get())
                                foreach (ManagementObject disk in disks)
                                {
                                    var name = drive["Caption"].ToString();

                                    // Uppercasing makes the match case-insensitive. A matching
                                    // drive with two volumes yields two Devices that share the
                                    // same Name.
                                    if (name.ToUpper().Contains("ATMEL UC3"))                                    
                                        devices.Add(new Device(disk["Name"].ToString(), name));
                                }
                            }
                        }
                    }                    
                }
                catch (Exception){
                    //Not worried.
                }            
            }
            return devices;
        }

        public String Drive { get; set; }
        public String Name { get; set; }

        /// <summary>
        /// Drive takes the logical disk's Name and Name takes the drive's Caption.
        /// </summary>
        public Device(String drive, String name)
        {
            Drive = drive;
            Name = name;
        }
    }
}
