/*
 * Reads an XML protocol file into a Protocol object. The header supplies the version, the date and
 * an optional testId, then two device blocks, flow meter extras and a list of measured values with
 * low and high limits. Parse hands off to Load, which returns null for a missing or empty file.
 * Otherwise Load throws when a required node is absent, because SelectSingleNode results are
 * dereferenced unchecked. Numeric text goes through ConvertToDouble, and percent limits drop their
 * trailing sign first. A device's calibration date is the earliest of up to four timestamp nodes.
 */
using System;
using System.Linq;
using System.Xml;
using System.IO;
using Entities;
using System.Globalization;

namespace DataParser
{
    public class Parser
    {
        public Parser() { }

        /// <summary>
        /// Callers must handle a null result, which Load returns when the file is missing or has
        /// zero length.
        /// </summary>
        public Protocol Parse(string fileName)
        {
            return Load(fileName);
        }

        /// <summary>
        /// The attribute must exist, since the indexer yields null for a missing name and Value is
        /// then read from it.
        /// </summary>
        protected string GetAttr(XmlNode node, string attribute)
        {
            return node.Attributes[attribute].Value;
        }

        public long GetFileLength(string path)
        {
            long size = 0;
            // Opening the file only to read its length means a locked or unreadable file throws
            // here, before any XML is parsed.
            using (FileStream st = File.OpenRead(path))
            {
                size = st.Length;
                st.Close();
            }
            return size;
        }

        protected Protocol Load(string fileName)
        {
            Protocol p = null;
            // A missing or zero-length file yields null instead of an exception, so an empty file
            // never reaches the XML loader.
            if (File.Exists(fileName) && (GetFileLength(fileName) > 0))
            {
                p = Protocol.Create();
                XmlDocument doc = new XmlDocument();
                // With no resolver, external DTDs and entities referenced by the file are not
                // fetched while loading.
                doc.XmlResolver = null;
                doc.Load(fileName);
                XmlElement root = doc.DocumentElement;
                //Version
                XmlNode n = root.SelectSingleNode("verificationdevice/protocol/head");
                // The head and version nodes are required; if either is absent, the InnerText read
                // throws a NullReferenceException.
                XmlNode n2 = n.SelectSingleNode("version");
                p.Version = n2.InnerText;
                //date
                n2 = n.SelectSingleNode("date");
                // The date is parsed with the invariant culture, as the device dates below, and
                // throws if the text does not parse.
                p.Date = DateTime.Parse(n2.InnerText, CultureInfo.InvariantCulture);
                //testId
                n2 = n.SelectSingleNode("testId");
                // testId is optional; without it CustomerTag keeps whatever Protocol.Create gave
                // it.
                if(n2 != null)
                {
                    p.CustomerTag = n2.InnerText;
                }
                //verificationdevice
                n = root.SelectSingleNode("verificationdevice/protocol/head/verificationdevice");
                // Both device blocks use the same loader, so each needs the same required child
                // nodes.
                LoadDeviceInfo(p.VerificationDevice, n);
                //flowmeter
                n = root.SelectSingleNode("verificationdevice/protocol/head/flowmeter");
                LoadDeviceInfo(p.FlowMeter, n);

                //MaximumFlowRateValue
                n = root.SelectSingleNode("verificationdevice/protocol/head/flowmeter");
                // The flowmeter node is looked up again and handed to the extra loader, whose
                // fields are all optional.
                LoadFlowMeterExtra(p.FlowMeter, n);

                //read data
                n = root.SelectSingleNode("verificationdevice/protocol/data");
                // Clearing first leaves the list holding only this file's values.
                p.Data.Clear();
                foreach (XmlNode nd in n.ChildNodes)
                {
                    // Only MeasuredValue elements are read; any other child, including comments or
                    // whitespace nodes, is skipped.
                    if (nd.Name == "MeasuredValue")
                    {
                        Protocol.MeasuredData d = new Protocol.MeasuredData();
                        XmlNode nd2 = nd.SelectSingleNode("id");
                        d.ValueId = nd2.InnerText;
                        nd2 = nd.SelectSingleNode("value");
                        // This check ignores case, so "INF" becomes positive infinity here,
                        // whereas ConvertToDouble only matches lowercase markers.
                        if (nd2.InnerText.ToLower() == "inf")
                        {
                            d.Value = float.PositiveInfinity;
                        }
                        else
                        {
                            d.Value = ConvertToDouble(nd2.InnerText);
                        }

                        nd2 = nd.SelectSingleNode("lolimit");
                        d.IsLoLimitPercent = nd2.InnerText.Contains("%");
                        // "unlimited" is tested before the percent form. For example, "Unlimited"
                        // gives double.MinValue, "5%" gives 5 with the percent flag set, and "0.5"
                        // gives 0.5.
                        if (IsUnlimited(nd2.InnerText))
                        {
                            d.LoLimit = double.MinValue;
                        }
                        else if (d.IsLoLimitPercent)
                        {
                            d.LoLimit = ConvertToDoublePercent(nd2.InnerText);
                        }
                        else
                        {
                            d.LoLimit = ConvertToDouble(nd2.InnerText);
                        }

                        nd2 = nd.SelectSingleNode("hilimit");
                        d.IsHiLimitPercent = nd2.InnerText.Contains("%");
                        if (IsUnlimited(nd2.InnerText))
                        {
                            // Mirrors the low side: an unlimited high bound becomes
                            // double.MaxValue.
                            d.HiLimit = Double.MaxValue;
                        } else if (d.IsHiLimitPercent)
                        {
                            d.HiLimit = ConvertToDoublePercent(nd2.InnerText);
                        }
                        else
                        {
                            d.HiLimit = ConvertToDouble(nd2.InnerText);
                        }

                        nd2 = nd.SelectSingleNode("Result");
                        if (nd2 != null)
                        {
                            // Any integer above zero counts as true, and text that is not an
                            // integer makes Convert.ToInt32 throw.
                            d.Result = Convert.ToInt32(nd2.InnerText) > 0;
                        }

                        // Expected is read only when a Result node exists. It takes "adjusted" in
                        // preference to "expected", and throws if neither node is present.
                        if (nd2 != null)
                        {
                            nd2 = nd.SelectSingleNode("adjusted");
                            if (nd2 == null)
                            {
                                nd2 = nd.SelectSingleNode("expected");
                            }
                            d.Expected = ConvertToDouble(nd2.InnerText);
                        }

                        nd2 = nd.SelectSingleNode("description");
                        if (nd2 != null)
                        {
                            d.Description = nd2.InnerText;
                        }

                        nd2 = nd.SelectSingleNode("units");
                        if (nd2 != null)
                        {
                            d.Units = nd2.InnerText;
                        }

                        p.Data.Add(d);
                        // IsOk is only ever set to false here, so a protocol with no out-of-limit
                        // values keeps the value Protocol.Create gave it.
                        if (d.IsOutOfLimit)
                        {
                            p.IsOk = false; //Some one value is out of limit
                        }
                    }//end of if (nd.Name == "MeasuredValue")
                }//end of foreach (XmlNode nd in n.ChildNodes)
            }
            return p;
        }

        bool IsUnlimited(string text)
        {
            // The case-insensitive match lets "Unlimited" and "UNLIMITED" both count.
            return text.ToLower() == "unlimited";
        }

        double? ConvertToDouble(string text)
        {
            #region Arg verification
            // Null or empty text yields null, which is how an empty numeric node ends up as a null
            // value.
            if (string.IsNullOrEmpty(text))
            {
                return null;
            }
            #endregion

            // These substring checks are case-sensitive and match anywhere in the text: "nan"
            // gives NaN, "-inf" gives negative infinity, and "inf" alone gives positive infinity.
            if (text.Contains("nan"))
            {
                return float.NaN;
            }
            if (text.Contains("inf"))
            {
                return text.Contains("-inf") ? float.NegativeInfinity : float.PositiveInfinity;
            }

            // The invariant culture fixes "." as the decimal point whatever the machine's locale.
            // Text that is not a number throws a FormatException.
            return Convert.ToDouble(text, CultureInfo.InvariantCulture);
        }

        double? ConvertToDoublePercent(string text)
        {
            #region Arg verification
            text = text.Trim();
            #endregion

            // Removes the last character after trimming, taking it to be the percent sign, so "
            // 12.5% " becomes "12.5" and then 12.5.
            text = text.Substring(0, text.Length - 1);
            return ConvertToDouble(text);
        }

        void LoadDeviceInfo(Protocol.DeviceInfo deviceInfo, XmlNode root)
        {
            XmlNode n = root.SelectSingleNode("serialNumber");
            deviceInfo.SerialNumber = n.InnerText;
            n = root.SelectSingleNode("fwCompilationDate");

            DateTime time = DateTime.Now;
            // fwCompilationDate must exist; text that does not parse falls back to a fixed date
            // rather than throwing.
            if (DateTime.TryParse(n.InnerText, CultureInfo.InvariantCulture, DateTimeStyles.None, out time))
            {
                deviceInfo.FwCompilationDate = time;
            }
            else
            {
                deviceInfo.FwCompilationDate = new DateTime(2000, 1, 1);
            }

            deviceInfo.CalibrationDate = null;
            //get time of coil calibration
            time = DateTime.MinValue;
            // Order does not matter, since each call keeps only the earliest date seen so far.
            LoadCalibrationDate(root, "calibrationTimeStampCoilCurrent", ref time);
            LoadCalibrationDate(root, "calibrationTimeStampCoilResistance", ref time);
            LoadCalibrationDate(root, "calibrationTimeStampCurrentLoop", ref time);
            LoadCalibrationDate(root, "calibrationTimeStampGeneratorCalibration", ref time);
            if (time == DateTime.MinValue)
            {
                deviceInfo.CalibrationDate = null;
            }
            else
            {
                deviceInfo.CalibrationDate = time;
            }

            // productName, fwName and appVersion are all required nodes.
            n = root.SelectSingleNode("productName");
            deviceInfo.ProductName = n.InnerText;
            n = root.SelectSingleNode("fwName");
            deviceInfo.FwName = n.InnerText;
            n = root.SelectSingleNode("appVersion");
            deviceInfo.FwVersion = n.InnerText;
        }

        /// <summary>
        /// Load date from xml node, if time is not set yet or the date is less
        /// than time, then set time to the date found
        /// </summary>
        /// <param name="root"></param>
        /// <param name="nodeName"></param>
        /// <param name="time"></param>
        void LoadCalibrationDate(XmlNode root, string nodeName, ref DateTime time)
        {
            XmlNode n = root.SelectSingleNode(nodeName);
            DateTime time2 = DateTime.MinValue;
            if(n != null)
            {
                if (DateTime.TryParse(n.InnerText, CultureInfo.InvariantCulture, DateTimeStyles.None, out time2))
                {
                    // For example, with time at MinValue a parsed T1 is taken, a later T2 earlier
                    // than T1 replaces it, and a later date is ignored. A missing or unparseable
                    // node leaves time unchanged.
                    if (time == DateTime.MinValue || time2 < time)
                    {
                        time = time2;
                    }
                }
            }
        }

        void LoadFlowMeterExtra(Protocol.FlowMeterInfo flowMeterInfo, XmlNode root)
        {
            XmlNode n = root.SelectSingleNode("Diameter");
            if(n != null)
            {
                flowMeterInfo.DiameterDN = n.InnerText;
            }
            n = root.SelectSingleNode("MaximumFlowRateValue");
            if (n != null)
            {
                // Goes through ConvertToDouble, so an empty node yields null, while nan and inf
                // markers give NaN or infinity.
                flowMeterInfo.MaximumFlowRateValueM3pS = ConvertToDouble(n.InnerText);
            }
            n = root.SelectSingleNode("MaximumFlowRateUnits");
            if (n != null)
            {
                flowMeterInfo.MaximumFlowRateUnitsM3pS = n.InnerText;
            }
        }
    }
}
