using System.Data;

/// <summary>
/// The shift data layer: companies, shifts and the shifts' use by employees.
/// </summary>
public class ShiftEvenData
{
    // The shift columns that InsertShift writes, in the order of its arguments after the id.
    private static readonly string[] ShiftColumns = {
        "Level_Id", "Shift_Name", "Shift_ShortName", "Shift_Description", "Shift_StartTime", "Shift_EndTime",
        "Shift_FirstHalf_StartTime", "Shift_FirstHalf_EndTime", "Shift_SecondHalf_StartTime", "Shift_SecondHalf_EndTime",
        "Shift_GraceInTime", "Shift_GraceOutTime", "Shift_BreakStartTime1", "Shift_BreakEndTime1",
        "Shift_BreakStartTime2", "Shift_BreakEndTime2", "Shift_BreakStartTime3", "Shift_BreakEndTime3",
        "Shift_MinTimeOT", "Shift_MaxTimeOT", "Shift_WorkingDay_OverTime", "Shift_TotalWorkingHours",
        "Shift_FirstHalfWorkingHours", "Shift_SecondHalfWorkingHours", "ModifiedBy", "DefaultShift", "ShiftType",
        "\"24HrsShift\"", "isStraightShift", "straightPresentTime", "BreakHours", "empCategory",
        "specialOvertime_start1", "specialOvertime_start2", "MaxShiftWorkHours", "Shift_Mode", "Shift_MinimumMinutes",
        "ModifiedEmpId"
    };

    /// <summary>
    /// Companies (CompanyId, CompanyName) the user may see: every company for SuperAdmin, else
    /// those whose ids are in the comma-separated level rights. A company id of 0 gives them all,
    /// another id only that company.
    /// </summary>
    public DataSet SelectCompany(string userGroupName, string levelRights, int companyId)
    {
        return Db.Select("SELECT CompanyId AS \"CompanyId\", CompanyName AS \"CompanyName\" FROM Company"
            + " WHERE (@p0 = 'SuperAdmin' OR CompanyId::text = ANY (string_to_array(replace(@p1, ' ', ''), ',')))"
            + " AND (@p2 = 0 OR CompanyId = @p2) ORDER BY CompanyName", userGroupName, levelRights ?? "", companyId);
    }

    /// <summary>
    /// How many assignments, past and present, refer to the shift: above 0, it is in use.
    /// </summary>
    public int CheckShift_Delete(int shiftId)
    {
        return Db.Count("SELECT count(*) FROM EmployeeShift WHERE Shift_Id = @p0", shiftId);
    }

    /// <summary>
    /// How many employees the shift is assigned to today.
    /// </summary>
    public int CheckShiftAssignedEmployeeCount(int shiftId)
    {
        return Db.Count("SELECT count(DISTINCT EmpId) FROM EmployeeShift WHERE Shift_Id = @p0"
            + " AND (ToDate IS NULL OR ToDate >= current_date)", shiftId);
    }

    public DataSet SelectShiftById(int shiftId)
    {
        return Db.Select("SELECT * FROM Shift WHERE Shift_Id = @p0", shiftId);
    }

    /// <summary>
    /// How many other shifts of the company have this name.
    /// </summary>
    public int CheckShiftNameUpdate(int compId, int shiftId, string shiftName)
    {
        return Db.Count("SELECT count(*) FROM Shift WHERE Level_Id = @p0 AND Shift_Id <> @p1 AND Shift_Name = @p2",
            compId, shiftId, shiftName);
    }

    /// <summary>
    /// How many other shifts of the company have this short name.
    /// </summary>
    public int CheckShiftShortNameUpdate(int compId, int shiftId, string shortName)
    {
        return Db.Count("SELECT count(*) FROM Shift WHERE Level_Id = @p0 AND Shift_Id <> @p1 AND Shift_ShortName = @p2",
            compId, shiftId, shortName);
    }

    /// <summary>
    /// How many other shifts of the company are its default shift.
    /// </summary>
    public int SelectDefaultShiftcountForUpdate(int compId, int shiftId)
    {
        return Db.Count("SELECT count(*) FROM Shift WHERE Level_Id = @p0 AND Shift_Id <> @p1 AND DefaultShift",
            compId, shiftId);
    }

    /// <summary>
    /// Updates the shift with that id, or adds it when there is none. A default shift becomes the
    /// company's only default.
    /// </summary>
    public void InsertShift(int compId, int shiftId, string shiftName, string shortName, string description,
        string shiftIn, string shiftOut, string firstHalfStart, string firstHalfEnd, string secondHalfStart,
        string secondHalfEnd, string graceIn, string graceOut, string breakStart1, string breakEnd1,
        string breakStart2, string breakEnd2, string breakStart3, string breakEnd3, string minOT, string maxOT,
        float workingDayOverTime, string totalWorkingHours, string firstHalfWorkingHours,
        string secondHalfWorkingHours, string modifiedBy, int defaultShift, int shiftType, int hrs24Shift,
        int straightShift, string straightPresentTime, string breakHours, int empCategory,
        string specialOvertimeStart1, string specialOvertimeStart2, string maxShiftWorkHours, string shiftMode,
        int? minimumMinutes, int modifiedEmpId)
    {
        object[] values = {
            compId, shiftName, shortName, description, shiftIn, shiftOut, firstHalfStart, firstHalfEnd,
            secondHalfStart, secondHalfEnd, graceIn, graceOut, breakStart1, breakEnd1, breakStart2, breakEnd2,
            breakStart3, breakEnd3, minOT, maxOT, workingDayOverTime, totalWorkingHours, firstHalfWorkingHours,
            secondHalfWorkingHours, modifiedBy, defaultShift == 1, shiftType == 1, hrs24Shift == 1,
            straightShift == 1, straightPresentTime, breakHours, empCategory, specialOvertimeStart1,
            specialOvertimeStart2, maxShiftWorkHours, shiftMode, minimumMinutes, modifiedEmpId, shiftId
        };
        string[] parameters = new string[ShiftColumns.Length];
        string[] updates = new string[ShiftColumns.Length];
        for (int i = 0; i < ShiftColumns.Length; i++)
        {
            parameters[i] = "@p" + i;
            updates[i] = ShiftColumns[i] + " = EXCLUDED." + ShiftColumns[i];
        }
        string id = "@p" + ShiftColumns.Length;
        string isDefault = "@p" + System.Array.IndexOf(ShiftColumns, "DefaultShift");
        // One command, so one transaction: the company's other defaults are cleared with the save.
        // Id 0 takes the next id of the table.
        Db.Execute("UPDATE Shift SET DefaultShift = false WHERE " + isDefault + " AND Level_Id = @p0 AND Shift_Id <> " + id + ";"
            + "INSERT INTO Shift (Shift_Id, " + string.Join(", ", ShiftColumns) + ") VALUES (COALESCE(NULLIF(" + id
            + ", 0), nextval(pg_get_serial_sequence('shift', 'shift_id'))), " + string.Join(", ", parameters) + ")"
            + " ON CONFLICT (Shift_Id) DO UPDATE SET " + string.Join(", ", updates), values);
    }
}
