/*
 * Holds one flow meter verification record: header fields, information about the verification
 * device and the flow meter, and a list of per-value test results. Instances come from Create,
 * which fills the nested device objects and the empty result list and marks the record as passed.
 * The protected constructor leaves all of these unset. FlowMeterInfo derives its diameter text and
 * its cubic feet per second rate inside property setters, so those values depend on what was
 * assigned and in what order. MeasuredData turns numbers and limits into display strings, using
 * localized text for unbounded limits, and Sort orders a list newest first through
 * ProtocolComparer.
 */
using System;
using System.Collections.Generic;
using Dorvimex.FlowMeter.Business.Controller;
using Dorvimex.Globalization.Languages;
using Dorvimex.Tools.Units;

namespace Entities
{
    public class Protocol
    {
        /// <summary>
        /// IsOk starts true here. A protocol built through a derived class's constructor instead
        /// keeps the bool default of false and null device objects and list.
        /// </summary>
        public static Protocol Create()
        {
            return new Protocol
                       {
                           verificationDevice = new VerificationDeviceInfo(),
                           flowMeter = new FlowMeterInfo(),
                           data = new List<MeasuredData>(),
                           IsOk = true
                       };
        }

        /// <summary>
        /// Identity and firmware fields shared by both devices. CalibrationDate is nullable while
        /// FwCompilationDate is not, so an unset compilation date reads as DateTime.MinValue.
        /// </summary>
        public class DeviceInfo
        {
            public string SerialNumber { get; set; }
            public DateTime FwCompilationDate { get; set; }
            public string ProductName { get; set; }
            public string FwName { get; set; }
            public string FwVersion { get; set; }
            public DateTime? CalibrationDate { get; set; }
        }

        public class VerificationDeviceInfo : DeviceInfo
        {
            
        }

        public class FlowMeterInfo : DeviceInfo
        {
            /// <summary>
            /// Defaults to true, so the cubic feet conversion in the MaximumFlowRateValueM3pS
            /// setter runs unless IsUSUnits is cleared before that value is assigned.
            /// </summary>
            private bool isUSUnits = true;
            private string diameter;
            private string diameterDN;
            public bool IsUSUnits
            {
                get { return isUSUnits; }
                set { isUSUnits = value; }
            }

            /// <summary>
            /// Read-only. It is set only by the DiameterDN setter, so it stays null until
            /// DiameterDN is assigned.
            /// </summary>
            public string Diameter
            {
                get { return diameter; }
            }

            public string DiameterDN
            {
                get { return diameterDN; }
                set
                {
                    diameterDN = value;
                    // The description is looked up again on each assignment, which keeps Diameter
                    // in step with the latest DN value.
                    diameter = DiameterTool.GetDescriptionByDN(diameterDN);                    
                }
            }

            /// <summary>
            /// Written only by the MaximumFlowRateValueM3pS setter; nothing else changes it.
            /// </summary>
            private double? maximumFlowRateValueFt3S;

            public double? MaximumFlowRateValueFt3S
            {
                get { return maximumFlowRateValueFt3S; }
            }

            private double? maximumFlowRateValueM3pS;

            public double? MaximumFlowRateValueM3pS
            {
                get { return maximumFlowRateValueM3pS; }
                set
                {
                    // The metric value is stored on every assignment, but the converted value is
                    // recomputed only when US units are on and a value is present. Assigning null,
                    // or assigning while IsUSUnits is false, leaves the previous Ft3S value in
                    // place. Changing IsUSUnits later does not recompute it.
                    maximumFlowRateValueM3pS = value;
                    if (isUSUnits && maximumFlowRateValueM3pS != null)
                    {
                        // The per-second value is multiplied by 3600 to give per-hour input for
                        // the converter, e.g. 0.01 becomes 36. The target unit is
                        // FlowUnits.FT3_S, as the Ft3S name says.
                        maximumFlowRateValueFt3S = FlowUnitsHelper.ConvertFlowRateM3H2Dest(maximumFlowRateValueM3pS.Value * 60
                            * 60, FlowUnits.FT3_S);
                    }
                }
            }

            public string MaximumFlowRateUnitsM3pS { get; set; }

            public string ProductSN { get; set; }
        }
        /// <summary>
        /// Описывает результат проверки одной величины
        /// </summary>
        public class MeasuredData
        {
            /// <summary>
            /// Значение ID
            /// </summary>
            public string ValueId { get; set; }
            /// <summary>
            /// Значение результата
            /// </summary>
            public double? Value { get; set; }
            /// <summary>
            /// Нижний выход за границу значения
            /// </summary>
            public double? LoLimit { get; set; }
            /// <summary>
            /// Верхний выход за границу значения
            /// </summary>
            public double? HiLimit { get; set; }
            /// <summary>
            /// Нижний выход за границу значения (указано в процентах)
            /// </summary>
            public bool IsLoLimitPercent { get; set; }
            /// <summary>
            /// Верхний выход за границу значения (указано в процентах)
            /// </summary>
            public bool IsHiLimitPercent { get; set; }
            /// <summary>
            ///  Пройден ли тест
            /// </summary>
            public bool Result { get; set; }
            /// <summary>
            /// Значение результата (в виде строки)
            /// </summary>
            public string ValueAsString
            {
                // A null Value gives an empty string, because Nullable ToString returns empty when
                // there is no value. Formatting follows the current culture.
                get { return Value.ToString(); }
            }
            double? expected;
            /// <summary>
            /// Ожидаемое значение
            /// </summary>
            public double? Expected
            {
                // Positive and negative infinity are both reported as null, so callers and
                // ExpectedAsString treat them like a missing value. NaN is not filtered and is
                // returned as is.
                get
                {
                    if (expected != null)
                    {
                        if (!double.IsInfinity(expected.Value))
                        {
                            return expected;
                        }
                    }
                    return null;
                }
                set { expected = value; }
            }

            /// <summary>
            /// Ожидаемое значение (в виде строки)
            /// </summary>
            public string ExpectedAsString 
            {
                // Goes through the Expected getter, so an infinite stored value also prints as an
                // empty string.
                get { return Expected.ToString(); }
            }

            /// <summary>
            /// Нижний выход за границу значения (в виде строки)
            /// </summary>
            public string LoLimitAsString
            {
                get
                {
                    // A percent limit gets a leading minus and a trailing percent sign. For
                    // example, a LoLimit of 5 becomes "-5%", and a null LoLimit here gives "-%".
                    if (IsLoLimitPercent)
                    {
                        return "-" + LoLimit.ToString() + "%";
                    }
                    // Outside the percent case LoLimit must have a value, since .Value on a null
                    // throws InvalidOperationException. double.MinValue is shown as the localized
                    // Unlimited text instead of a number.
                    if (LoLimit.Value == double.MinValue)
                    {
                        return Language.Instance.Get("MeasuredData.Unlimited");
                    }
                    else
                    {
                        return LoLimit.ToString(); 
                    }                    
                }
            }
            /// <summary>
            /// Верхний выход за границу значения (в виде строки)
            /// </summary>
            public string HiLimitAsString
            {
                get
                {
                    // Mirrors LoLimitAsString with a plus sign. For example, a HiLimit of 3
                    // becomes "+3%".
                    if (IsHiLimitPercent)
                    {
                        return "+" + HiLimit.ToString() + "%";
                    }
                    // HiLimit must be set when the percent flag is off. double.MaxValue is shown
                    // as the localized Unlimited text.
                    if (HiLimit.Value == double.MaxValue)
                    {
                        return Language.Instance.Get("MeasuredData.Unlimited");
                    }
                    else
                    {
                        return HiLimit.ToString();
                    }
                }
            }
            /// <summary>
            /// Не пройден ли тест
            /// </summary>
            public bool IsOutOfLimit
            {
                // Just the negation of Result, so it holds no separate state.
                get { return !Result; }
            }

            private string description;

            public string Description
            {
                get { return description; }
                set { description = value; }
            }
            
            private string units;

            public string Units
            {
                get { return units; }
                set { units = value; }
            }

            public string Name
            {
                get
                {
                    // A null or empty description falls back to ValueId, which may itself be null.
                    if (!string.IsNullOrEmpty(description))
                    {
                        return description;
                    }
                    else
                    {
                        return ValueId;
                    }
                }
            }
        }


        /// <summary>
        /// Starts at -1 rather than 0 until a value is assigned.
        /// </summary>
        private int id = -1;

        public int Id
        {
            get { return id; }
            set { id = value; }
        }

        private string version;

        public string Version
        {
            get { return version; }
            set { version = value; }
        }

        DateTime date;

        public DateTime Date
        {
            get { return date; }
            set { date = value; }
        }

        bool isOk;

        public bool IsOk
        {
            get { return isOk; }
            set { isOk = value; }
        }

        string testerName;

        /// <summary>
        /// Имя тестировщика
        /// </summary>
        public string TesterName
        {
            get { return testerName; }
            set { testerName = value; }
        }

        string customerTag;

        /// <summary>
        /// Метка установки,нужна для Ultraflow
        /// </summary>
        public string CustomerTag
        {
            get { return customerTag; }
            set { customerTag = value; }
        }

        private string company;

        /// <summary>
        /// Название компании
        /// </summary>
        public string Company
        {
            get { return company; }
            set { company = value; }
        }

        private string department;

        /// <summary>
        /// Департамент
        /// </summary>
        public string Department
        {
            get { return department; }
            set { department = value; }
        }

        private string location;

        /// <summary>
        /// Помещение
        /// </summary>
        public string Location
        {
            get { return location; }
            set { location = value; }
        }

        /// <summary>
        /// Возвращает название продукта расходомера
        /// </summary>
        public string FlowMeterProductName
        {
            // Reads FlowMeter without a null check, unlike Description, so FlowMeter must be set.
            // Create ensures this.
            get { return FlowMeter.ProductName; }
        }

        /// <summary>
        /// Возвращает серийный номер расходомера
        /// </summary>
        public string FlowMeterSerialNumber
        {
            get { return FlowMeter.SerialNumber; }
        }

        /// <summary>
        /// Возвращает серийный номер расходомера
        /// </summary>
        public string FlowMeterBmeSerialNumber
        {
            // Returns FlowMeterInfo.ProductSN, not the device SerialNumber that
            // FlowMeterSerialNumber reads.
            get { return FlowMeter.ProductSN; }
        }

        VerificationDeviceInfo verificationDevice;

        /// <summary>
        /// Информация об устройстве верификации
        /// </summary>
        public VerificationDeviceInfo VerificationDevice
        {
            get { return verificationDevice; }
            set { verificationDevice = value; }
        }

        FlowMeterInfo flowMeter;
        /// <summary>
        /// Информация об электронике расходомера
        /// </summary>
        public FlowMeterInfo FlowMeter
        {
            get { return flowMeter; }
            set { flowMeter = value; }
        }

        List<MeasuredData> data;
        /// <summary>
        /// Информация о результатах тестирования
        /// </summary>
        public List<MeasuredData> Data
        {
            get { return data; }
            set { data = value; }
        }

        /// <summary>
        /// Описание выводимое в интерфейс пользователя
        /// </summary>
        public string Description
        {
            get
            {
                // A null flowMeter yields empty product and serial text rather than an exception.
                // The result is the short date, the short time, two spaces, the product name and
                // then the serial number in parentheses, all in current culture formats.
                string productname = flowMeter != null ? flowMeter.ProductName : string.Empty;
                string serialnumber = flowMeter != null ? flowMeter.SerialNumber : string.Empty;
                return string.Format("{0} {1}  {2} ({3})", date.ToShortDateString(), date.ToShortTimeString(),
                    productname, serialnumber);
            }
        }

        /// <summary>
        /// Возвращает имя файла для выгрузки
        /// </summary>
        /// <returns></returns>
        public string GetExportFileName()
        {
            // With no flow meter the serial part is empty, so the name begins with a space before
            // the timestamp.
            string serialnumber = flowMeter != null ? flowMeter.SerialNumber : string.Empty;
            // "HH" is a 24-hour clock. The hyphens keep colons out of the file name.
            return string.Format("{0} {1}.csv", serialnumber, Date.ToString("yyyy-MM-dd HH-mm-ss"));
        }

        /// <summary>
        /// Being protected, it leaves Create as the way for outside code to get an instance with
        /// its nested objects filled.
        /// </summary>
        protected Protocol()
        {

        }

        /// <summary>
        /// Сортировка
        /// </summary>
        /// <param name="protocols"></param>
        public static void Sort(List<Protocol> protocols)
        {
            // Sorts the given list in place, and a null list throws. CompareDesc puts the latest
            // Date first. List.Sort is not stable, so protocols with equal dates may end up in any
            // relative order.
            protocols.Sort(ProtocolComparer.CompareDesc);            
        }
    }
    /// <summary>
    /// Сортировщик
    /// </summary>
    static class ProtocolComparer
    {
        /// <summary>
        /// Orders by Date, oldest first.
        /// </summary>
        public static int Compare(Protocol x, Protocol y)
        {
            return x.Date.CompareTo(y.Date);
        }

        /// <summary>
        /// Swapping the arguments reverses Compare and gives newest-first order without negating a
        /// result.
        /// </summary>
        public static int CompareDesc(Protocol x, Protocol y)
        {
            return y.Date.CompareTo(x.Date);
        }
    }
}
