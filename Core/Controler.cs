/*
 * Connects a protocol file parser, a database file named Database.sdf and a certificate report
 * viewer. A file is parsed into a Protocol entity, which InsertToDB stores as one header row plus
 * one row per measurement. GetProtocolsFromDB later reads the headers back, and LoadDatas or
 * LoadDatasForAll fill in their measurements on demand. Each method opens its own DB context from
 * the connection string built in the constructor, so no context or tracked change is shared
 * between calls. UpdateDatabase adds the FMProductSN column, which InsertToDB, GetProtocolsFromDB
 * and UpdateProtocolIdentification all use.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using DataParser;
using Entities;
using System.IO;
using System.Reflection;
using DORVIMEX.VerificationDevice.DAL;

using VerificationDevice.Certificate;
using Microsoft.Reporting.WinForms;
using Protocol = Entities.Protocol;


namespace Core
{
    public class Controler
    {
        private Parser parser = new Parser();

        /// <summary>
        /// The constructor fills these once. After that, databasePath is only kept and
        /// connectionString is reused by every database method.
        /// </summary>
        string appPath, languagePath, databasePath, connectionString;

        public string AppPath
        {
            get { return appPath; }
        }

        public string LanguagePath
        {
            get { return languagePath; }
        }

        public Controler(string databasePath)
        {
            this.databasePath = databasePath;

            // For example, databasePath "C:\Data" gives "Data Source=C:\Data\Database.sdf".
            connectionString = string.Format("Data Source={0}\\Database.sdf", databasePath);
            // appPath is the folder holding the executing assembly, and languagePath is its
            // Language subfolder.
            appPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            languagePath = Path.Combine(appPath, @"Language");
        
        }

        public Protocol GetProtocol(string filename)
        {
            return parser.Parse(filename) ;
        }

        public void InsertToDB(Protocol protocol)
        {

            DB db = new DB(connectionString);

            DORVIMEX.VerificationDevice.DAL.Protocol protocolDb = new DORVIMEX.VerificationDevice.DAL.Protocol();

            protocolDb.Date = protocol.Date;
            protocolDb.Version = protocol.Version;
            protocolDb.IsOK = protocol.IsOk;

            protocolDb.TesterName = protocol.TesterName;
            protocolDb.Location = protocol.Location;
            protocolDb.CustomerTag = protocol.CustomerTag;
            protocolDb.Company = protocol.Company;
            protocolDb.Department = protocol.Department;

            protocolDb.VDSerialNumber = protocol.VerificationDevice.SerialNumber;
            protocolDb.VDFwCompilationDate = protocol.VerificationDevice.FwCompilationDate;
            protocolDb.VDFwName = protocol.VerificationDevice.FwName;
            protocolDb.VDHwName = protocol.VerificationDevice.ProductName;
            protocolDb.VDVersion = protocol.VerificationDevice.FwVersion;
            protocolDb.VDCalibrationDate = protocol.VerificationDevice.CalibrationDate;

            protocolDb.FMSerialNumber = protocol.FlowMeter.SerialNumber;
            protocolDb.FMFwCompilationDate = protocol.FlowMeter.FwCompilationDate;
            protocolDb.FMFwName = protocol.FlowMeter.FwName;
            protocolDb.FMHwName = protocol.FlowMeter.ProductName;
            protocolDb.FMVersion = protocol.FlowMeter.FwVersion;
            protocolDb.FMDiameter = protocol.FlowMeter.DiameterDN;
            protocolDb.FMMaximumFlowRateValue = protocol.FlowMeter.MaximumFlowRateValueM3pS;
            protocolDb.FMMaximumFlowRateUnits = protocol.FlowMeter.MaximumFlowRateUnitsM3pS;
            protocolDb.FMProductSN = protocol.FlowMeter.ProductSN;

            // The header is submitted before the loop so that protocolDb.ID holds the key assigned
            // on insert, which each measurement row then copies into ProtocolID.
            db.Protocols.InsertOnSubmit(protocolDb);
            db.SubmitChanges();

            foreach (var item in protocol.Data)
            {
                DORVIMEX.VerificationDevice.DAL.MeasuredData md = new DORVIMEX.VerificationDevice.DAL.MeasuredData();
                md.ProtocolID = protocolDb.ID;
                md.DataId = item.ValueId;
                md.Value = item.Value;
                md.Lolimit = item.LoLimit;
                md.HiLimit = item.HiLimit;
                md.Result = item.Result;
                md.IsLoLimitPercent = item.IsLoLimitPercent;
                md.IsHiLimitPercent = item.IsHiLimitPercent;
                md.Expected = item.Expected;
                md.Description = item.Description;
                md.Units = item.Units;

                db.MeasuredDatas.InsertOnSubmit(md);
               

            }
            // All measurement rows go in one second submit. If this submit fails, the header row
            // from the first submit remains stored without data; an empty protocol.Data stores
            // only the header.
            db.SubmitChanges();
        }

        /// <summary>
        /// Steps the schema forward by version number. On a fresh database without AppSettings, the
        /// query throws, so the table is created with DBVersion '1'. Because DBVersionNumber is
        /// still 1, the column is added, the number becomes 2, and 2 is written back. On a later
        /// run, "2" is read, the step is skipped and 2 is rewritten.
        /// </summary>
        public void UpdateDatabase()
        {



            DB db = new DB(connectionString);


            int DBVersionNumber = 1;

            string s;

            try
            {
                s = db.ExecuteQuery<string>("select Value from AppSettings where KeyName = 'DBVersion'").FirstOrDefault();
                // If AppSettings exists but has no DBVersion row, s is null and Convert.ToInt32
                // returns 0. In that case no upgrade step runs, and the final UPDATE matches no
                // row.
                DBVersionNumber = Convert.ToInt32(s);
            }
            catch (Exception)
            {


                // Any exception from the read lands here, not only a missing table. The tab
                // characters are just whitespace inside the SQL text.
                db.ExecuteCommand("CREATE TABLE AppSettings (\t"+
	                                                        "[ID] [int] NOT NULL,\t"+
	                                                        "[KeyName] [nvarchar](60) NOT NULL,\t"+
	                                                        "[Value] [nvarchar](250) NULL)");

                db.ExecuteCommand("INSERT INTO [AppSettings] ([ID],[KeyName],[Value]) VALUES (1,'DBVersion','1')");
            }
            

            // Each later schema change would follow this pattern: test the current number, apply
            // the change, then raise the number.
            if (DBVersionNumber == 1)
            {
                db.ExecuteCommand("ALTER TABLE Protocol ADD COLUMN FMProductSN nvarchar(100)");
                DBVersionNumber = 2;
            }

            // {0} is passed as a query parameter by ExecuteCommand, not spliced into the text.
            db.ExecuteCommand("UPDATE [AppSettings] Set [Value] = {0} WHERE KeyNAME = 'DBVersion'", DBVersionNumber);
        }

        /// <summary>
        /// Returns headers only: each Data collection is left as Protocol.Create leaves it, and
        /// LoadDatas fills it later.
        /// </summary>
        public List<Protocol> GetProtocolsFromDB()
        {
            List<Protocol> protocols = new List<Protocol>();

            DB db = new DB(connectionString);
            foreach (var data in db.Protocols)
            {
                Protocol item = Protocol.Create();

                item.Id = data.ID;
                item.Date = data.Date;
                item.Version = data.Version;
                item.TesterName = data.TesterName;
                item.Location = data.Location;
                item.CustomerTag = data.CustomerTag;
                item.Company = data.Company;
                item.Department = data.Department;

                item.VerificationDevice.SerialNumber = data.VDSerialNumber;
                item.VerificationDevice.FwCompilationDate = data.VDFwCompilationDate;
                item.VerificationDevice.FwName = data.VDFwName;
                item.VerificationDevice.ProductName = data.VDHwName;
                item.VerificationDevice.FwVersion = data.VDVersion;
                item.VerificationDevice.CalibrationDate = data.VDCalibrationDate;

                item.FlowMeter.SerialNumber = data.FMSerialNumber;
                item.FlowMeter.FwCompilationDate = data.FMFwCompilationDate;
                item.FlowMeter.FwName = data.FMFwName;
                item.FlowMeter.ProductName = data.FMHwName;
                item.FlowMeter.FwVersion = data.FMVersion;
                item.FlowMeter.DiameterDN = data.FMDiameter;
                item.FlowMeter.MaximumFlowRateValueM3pS = data.FMMaximumFlowRateValue;
                item.FlowMeter.MaximumFlowRateUnitsM3pS = data.FMMaximumFlowRateUnits;
                item.FlowMeter.ProductSN = data.FMProductSN;

                // A null IsOK in the database is read as false, matching the null handling in
                // LoadDatas.
                item.IsOk = data.IsOK == null ? false : (bool)data.IsOK;

                protocols.Add(item);
            }

            return protocols;
        }

        /// <summary>
        /// Appends rows whose ProtocolID equals protocol.Id to protocol.Data without clearing it
        /// first, so calling this twice on the same protocol duplicates its measurements.
        /// </summary>
        public void LoadDatas(Protocol protocol)
        {
            DB db = new DB(connectionString);
            foreach (var data in db.MeasuredDatas.Where(d => d.ProtocolID == protocol.Id))
            {
                Protocol.MeasuredData item = new Protocol.MeasuredData();

                item.ValueId = data.DataId;
                item.Value = data.Value;
                item.LoLimit = data.Lolimit;
                item.HiLimit = data.HiLimit;
                // Null flags and results from the database map to false.
                item.IsLoLimitPercent = data.IsLoLimitPercent == null ? false : (bool)data.IsLoLimitPercent;
                item.IsHiLimitPercent = data.IsHiLimitPercent == null ? false : (bool)data.IsHiLimitPercent;
                item.Result = data.Result == null ? false : (bool)data.Result;
                item.Expected = data.Expected;
                item.Description = data.Description;
                item.Units = data.Units;

                protocol.Data.Add(item);
            }
        }

        /// <summary>
        /// Skips protocols that already hold measurements, which avoids the duplication LoadDatas
        /// would cause. It runs one query for each protocol that still needs loading.
        /// </summary>
        public void LoadDatasForAll(List<Protocol> protocols) 
        {
            foreach (var protocol in protocols)
            {

                if (protocol.Data.Count == 0)
                {
                    LoadDatas(protocol);
                }
            }
        }

        public void PreviewCertificate(ReportViewer reportViewer, Protocol protocol)
        {
            CertificateGenerator.Preview(reportViewer, protocol);
        }

        /// <summary>
        /// Returns true if at least one Protocol row has a Date exactly equal to dateTime. The loop
        /// stops at the first row instead of reading all matches.
        /// </summary>
        public bool GetExistInDBByDate(DateTime dateTime)
        {
            DB db = new DB(connectionString);
            IEnumerable<DORVIMEX.VerificationDevice.DAL.Protocol> prots = db.ExecuteQuery<DORVIMEX.VerificationDevice.DAL.Protocol>("Select * from Protocol where Date={0}", dateTime);

            bool res = false;

            foreach (var pr in prots)
            {
                res = true;
                break;
            }

            return res;
        }

        public void DeleteProtocol(Protocol protocol) 
        {
            DB db = new DB(connectionString);
            // Removes only the Protocol row with this id. This command does not touch MeasuredData
            // rows.
            db.ExecuteCommand("delete from Protocol where id={0}", protocol.Id);
        }


        public void UpdateProtocolIdentification(Entities.Protocol protocol)
        {

            DB db = new DB(connectionString);

            // The placeholders are numbered by argument position: {0} is protocol.Id, used in the
            // WHERE clause, and {1} to {6} are the new values. Only these identification fields
            // and FMProductSN change; the measurements and device data stay as stored.
            db.ExecuteCommand("update Protocol set TesterName={1}, Company={2},CustomerTag={3},Department={4},Location={5},FMProductSN={6} where id={0}"
                , protocol.Id
                , protocol.TesterName
                , protocol.Company
                , protocol.CustomerTag
                , protocol.Department
                , protocol.Location
                , protocol.FlowMeter.ProductSN
                );

        }


    }
}
