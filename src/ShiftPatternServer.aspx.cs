/*
 * Sets one day's shift to a new value in every row of the shift pattern stored in session, and
 * sends back an empty response. Page_Load reads the day number and value from the query string,
 * and UpdateShiftPattern writes them into the first table of the session DataSet.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web;

public partial class Masters_ShiftPatternServer : Base.BasePage 
{
    protected override void Page_Load(object sender, EventArgs e)
    {
        base.Page_Load(sender, e);
        Response.Clear();
        if (Request.QueryString["newvalue"] != null && Request.QueryString["ddlno"] != null)
        {
            UpdateShiftPattern(Convert.ToInt32(Request.QueryString["ddlno"]), Convert.ToInt32(Request.QueryString["newvalue"]));
        }
        // Ends the request here, so no page markup is rendered.
        Response.End();
    }
    private void UpdateShiftPattern(int ddlno, int newvalue)
    {
        DataSet ds_Pattern = (DataSet)Session["ds_Pattern"];
        // With no pattern in the session (expired, or not stored yet) there is nothing to update.
        if (ds_Pattern == null)
        {
            return;
        }
        // For example, ddlno 3 selects the column "Day3_Shift".
        string Day_Shift = "Day" + ddlno + "_Shift";
        foreach (DataRow dr in ds_Pattern.Tables[0].Rows)
        {
            dr[Day_Shift] = newvalue;
        }
        Session["ds_Pattern"] = ds_Pattern;
    }
}
