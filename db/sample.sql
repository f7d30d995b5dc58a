-- A small sample for trying the pages: two companies, a category, the SuperAdmin group (id 1)
-- with modify rights on the shift master (module 19) and three shifts.
INSERT INTO Company (CompanyName) VALUES ('Head Office'), ('Branch Office');
INSERT INTO EmployeeCategory (CategoryName) VALUES ('Staff'), ('Workers');
INSERT INTO UserGroupRights (UserGroupId, ModuleId, Privilege) VALUES (1, 19, 'modifyPrv');
INSERT INTO Shift (Level_Id, Shift_Name, Shift_ShortName, Shift_Description, Shift_StartTime, Shift_EndTime,
    Shift_FirstHalf_StartTime, Shift_FirstHalf_EndTime, Shift_SecondHalf_StartTime, Shift_SecondHalf_EndTime,
    Shift_GraceInTime, Shift_GraceOutTime, Shift_BreakStartTime1, Shift_BreakEndTime1, Shift_MinTimeOT,
    Shift_MaxTimeOT, Shift_WorkingDay_OverTime, Shift_TotalWorkingHours, Shift_FirstHalfWorkingHours,
    Shift_SecondHalfWorkingHours, DefaultShift)
VALUES
    (1, 'General', 'GEN', 'Day shift with a lunch break', '09:00 AM', '06:00 PM', '09:00 AM', '01:00 PM',
     '02:00 PM', '06:00 PM', '00:10', '00:10', '01:00 PM', '02:00 PM', '00:30', '04:00', 2, '08:00', '04:00',
     '04:00', true),
    (1, 'Night', 'NGT', 'Overnight shift', '10:00 PM', '06:00 AM', '10:00 PM', '02:00 AM', '02:00 AM',
     '06:00 AM', '', '', '', '', '00:00', '00:00', 0, '08:00', '04:00', '04:00', false);
INSERT INTO Shift (Level_Id, Shift_Name, Shift_ShortName, Shift_StartTime, Shift_EndTime,
    Shift_FirstHalf_StartTime, Shift_FirstHalf_EndTime, Shift_SecondHalf_StartTime, Shift_SecondHalf_EndTime,
    Shift_TotalWorkingHours, Shift_FirstHalfWorkingHours, Shift_SecondHalfWorkingHours, Shift_Mode,
    Shift_MinimumMinutes)
VALUES (2, 'Flexi Day', 'FLX', '08:00 AM', '08:00 PM', '08:00 AM', '02:00 PM', '02:00 PM', '08:00 PM', '08:00',
    '06:00', '06:00', 'Flexi', 480);
