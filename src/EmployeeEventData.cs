using System.Data;

/// <summary>
/// Employee data: the employee categories.
/// </summary>
public class EmployeeEventData
{
    /// <summary>
    /// Categories (CategoryId, CategoryName) whose name starts with the given text; "" gives all.
    /// </summary>
    public DataSet SelectCategoryDetailsEmployee(string categoryName)
    {
        return Db.Select("SELECT CategoryId AS \"CategoryId\", CategoryName AS \"CategoryName\" FROM EmployeeCategory"
            + " WHERE CategoryName LIKE @p0 || '%' ORDER BY CategoryName", categoryName);
    }
}
