using System.Data;

/// <summary>
/// The user groups' rights on the application's modules.
/// </summary>
public class Cls_CheckUser
{
    /// <summary>
    /// The rows that grant the privilege (such as "modifyPrv") on the module to the user group;
    /// none when the group lacks it.
    /// </summary>
    public DataSet checkRights(int moduleId, int userGroupId, string privilege)
    {
        return Db.Select("SELECT * FROM UserGroupRights WHERE ModuleId = @p0 AND UserGroupId = @p1 AND Privilege = @p2",
            moduleId, userGroupId, privilege);
    }
}
