using System.Web;

/// <summary>
/// Helpers that every page uses: the current menu and the licence.
/// </summary>
public class cls_Common
{
    /// <summary>
    /// Records the current menu and its module in the session for the application's menu.
    /// </summary>
    public void menu(string menuName, string moduleId)
    {
        HttpContext.Current.Session["CurrentMenu"] = menuName;
        HttpContext.Current.Session["CurrentModule"] = moduleId;
    }

    /// <summary>
    /// Licence check: 1 when the page is in the licence's list of pages, else 0.
    /// </summary>
    public int CheckPageExistsInLicense(int pageId)
    {
        return Db.Count("SELECT count(*) FROM LicensedPage WHERE PageId = @p0", pageId) > 0 ? 1 : 0;
    }
}
