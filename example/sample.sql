-- A few rows for the example's own database (syncreq_example); .ci/run loads this after src/schema.sql.
DELETE FROM tstables;
DELETE FROM S3BCDETAILS;
DELETE FROM tsERPBDEDBMAPLN;
DELETE FROM tsparameters;
INSERT INTO tstables (ERPTABLEIDBOLBOR, BDENAMEBOLBOR, ERPTABLEIDBSTUDIO, BDENAMEBSTUDIO, TABLENAME, FILTERFLAG, TABLEID, BATCHSIZE) VALUES
    ('212', 'ServiceOrder', '212', 'ServiceOrder_V3', 'ServiceOrders', 79, 212, 25),
    ('203', 'Employee', '203', 'Employee_v2', 'Employees', 0, 203, 100),
    ('230', 'Calendar', '230', 'Calendar_v3', 'Calendars', 0, 230, 50);
INSERT INTO S3BCDETAILS (TABLEID, BCNAME) VALUES (212, 'BSS_SO'), (203, 'BSS_EMP'), (230, 'BSS_CAL');
INSERT INTO tsERPBDEDBMAPLN (BDENAME, BDEXMLTAGNAME, BDESELECTIONFIELDS) VALUES
    ('ServiceOrder_V3', 'ServiceOrder_V3', 'orderNumber'),
    ('ServiceOrder_V3', 'ServiceOrder_V3', 'orderStatus'),
    ('ServiceOrder', 'ServiceOrder', 'orderNumber'),
    ('ServiceOrder', 'ServiceOrder', 'orderStatus'),
    ('Employee_v2', 'Employee_v2', 'employeeCode'),
    ('Employee', 'Employee', 'employeeCode'),
    ('Calendar_v3', 'WorkingTime', 'timePeriodDate');
INSERT INTO tsparameters (BSSCALFROM, BSSCALTO) VALUES (30, 90);
