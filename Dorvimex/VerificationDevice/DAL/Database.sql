-- Version 1 of the database that DB.cs maps; Controler.UpdateDatabase() upgrades it to version 2
-- (the AppSettings table and Protocol.FMProductSN).
CREATE TABLE [Protocol] (
    [ID] INTEGER PRIMARY KEY AUTOINCREMENT,
    [Date] DateTime NOT NULL,
    [Version] NVarChar(10) NOT NULL,
    [IsOK] Bit,
    [TesterName] NVarChar(100),
    [Company] NVarChar(100),
    [Location] NVarChar(100),
    [CustomerTag] NVarChar(100),
    [Department] NVarChar(100),
    [VDSerialNumber] NVarChar(100),
    [VDHwName] NVarChar(100),
    [VDFwName] NVarChar(100),
    [VDVersion] NVarChar(100),
    [VDFwCompilationDate] DateTime NOT NULL,
    [VDCalibrationDate] DateTime,
    [FMSerialNumber] NVarChar(100),
    [FMHwName] NVarChar(100),
    [FMFwName] NVarChar(100),
    [FMVersion] NVarChar(100),
    [FMFwCompilationDate] DateTime NOT NULL,
    [FMDiameter] NVarChar(50),
    [FMMaximumFlowRateValue] Float,
    [FMMaximumFlowRateUnits] NVarChar(20)
);

CREATE TABLE [MeasuredData] (
    [ID] INTEGER PRIMARY KEY AUTOINCREMENT,
    [ProtocolID] Int NOT NULL,
    [DataId] NVarChar(100) NOT NULL,
    [Value] Float,
    [Lolimit] Float,
    [HiLimit] Float,
    [Result] Bit,
    [IsLoLimitPercent] Bit,
    [IsHiLimitPercent] Bit,
    [Expected] Float,
    [Description] NVarChar(100),
    [Units] NVarChar(20)
);
