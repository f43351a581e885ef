-- The tables that General.Initalize reads into its DataSet.
CREATE TABLE IF NOT EXISTS tsERPBDEDBMAPLN (BDENAME varchar(100), BDEXMLTAGNAME varchar(100), BDESELECTIONFIELDS varchar(255));
CREATE TABLE IF NOT EXISTS S3BCDETAILS (TABLEID integer, BCNAME varchar(100));
CREATE TABLE IF NOT EXISTS tstables (ERPTABLEIDBOLBOR varchar(50), BDENAMEBOLBOR varchar(100), ERPTABLEIDBSTUDIO varchar(50),
    BDENAMEBSTUDIO varchar(100), TABLENAME varchar(100), LUTM varchar(50), FILTERFLAG integer, TABLEID integer, PRODUCTID varchar(50),
    BATCHSIZE integer, PCFLAG varchar(10), GROUPED varchar(10), LASTPL varchar(50), BDETYPE varchar(50));
CREATE TABLE IF NOT EXISTS tsparameters (BSSCALFROM integer, BSSCALTO integer);
