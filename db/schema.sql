-- The tables of the shift master pages. Loading this file drops and makes them anew.
-- Times are kept as the text the page sends ("09:00 AM"); durations as "HH:mm" text.
SET client_min_messages = warning;
DROP TABLE IF EXISTS EmployeeShift, Shift, EmployeeCategory, Company, UserGroupRights, LicensedPage CASCADE;

CREATE TABLE Company (
    CompanyId serial PRIMARY KEY,
    CompanyName varchar(100) NOT NULL
);

CREATE TABLE EmployeeCategory (
    CategoryId serial PRIMARY KEY,
    CategoryName varchar(100) NOT NULL
);

-- A row grants one privilege (addPrv, modifyPrv, ...) on one module to one user group.
CREATE TABLE UserGroupRights (
    UserGroupId int NOT NULL,
    ModuleId int NOT NULL,
    Privilege varchar(20) NOT NULL,
    PRIMARY KEY (UserGroupId, ModuleId, Privilege)
);

-- The pages that the licence holds.
CREATE TABLE LicensedPage (
    PageId int PRIMARY KEY
);

CREATE TABLE Shift (
    Shift_Id serial PRIMARY KEY,
    Level_Id int NOT NULL REFERENCES Company,
    Shift_Name varchar(50) NOT NULL,
    Shift_ShortName varchar(10) NOT NULL,
    Shift_Description varchar(250),
    Shift_StartTime varchar(8),
    Shift_EndTime varchar(8),
    Shift_FirstHalf_StartTime varchar(8),
    Shift_FirstHalf_EndTime varchar(8),
    Shift_SecondHalf_StartTime varchar(8),
    Shift_SecondHalf_EndTime varchar(8),
    Shift_GraceInTime varchar(5),
    Shift_GraceOutTime varchar(5),
    Shift_BreakStartTime1 varchar(8),
    Shift_BreakEndTime1 varchar(8),
    Shift_BreakStartTime2 varchar(8),
    Shift_BreakEndTime2 varchar(8),
    Shift_BreakStartTime3 varchar(8),
    Shift_BreakEndTime3 varchar(8),
    Shift_MinTimeOT varchar(5),
    Shift_MaxTimeOT varchar(5),
    Shift_WorkingDay_OverTime real NOT NULL DEFAULT 0,
    Shift_TotalWorkingHours varchar(5),
    Shift_FirstHalfWorkingHours varchar(5),
    Shift_SecondHalfWorkingHours varchar(5),
    ModifiedBy varchar(20),
    DefaultShift boolean NOT NULL DEFAULT false,
    ShiftType boolean NOT NULL DEFAULT true,
    "24HrsShift" boolean NOT NULL DEFAULT false,
    isStraightShift boolean NOT NULL DEFAULT false,
    straightPresentTime varchar(5),
    BreakHours varchar(5),
    empCategory int NOT NULL DEFAULT 0,
    specialOvertime_start1 varchar(5),
    specialOvertime_start2 varchar(5),
    MaxShiftWorkHours varchar(5),
    Shift_Mode varchar(5) NOT NULL DEFAULT 'Fixed',
    Shift_MinimumMinutes int,
    ModifiedEmpId int
);

-- An employee's assignment to a shift; one without ToDate, or ending today or later, is current.
CREATE TABLE EmployeeShift (
    EmpId int NOT NULL,
    Shift_Id int NOT NULL REFERENCES Shift,
    FromDate date NOT NULL DEFAULT current_date,
    ToDate date
);
