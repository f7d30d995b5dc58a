/*
 * Edits one stored shift. On first load it fills the company and category lists, then copies the
 * shift's saved values into the form. On every request Page_Load reapplies the localized captions,
 * the locks for users outside SuperAdmin, and the show or hide state of optional sections. Saving
 * runs in btn_Save_Click: for flexi mode it first derives half times and hours from the window,
 * then checks total hours, the halves against the shift, and the breaks against the shift and each
 * other, before calling InsertShift. Page_Load must run before any handler because it sets rm,
 * ShiftId and flexiModeLocked. Two confirmations write a hidden field and click Save again,
 * re-entering the same handler.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Resources;
using System.Reflection;
using System.Globalization;
using System.Threading;
using System.Data;
using System.Data.SqlClient;

public class Masters_TA_UI_Master_ShiftModify : Base.BasePage, System.Web.SessionState.IRequiresSessionState
{
    protected Label lbl_ShiftTiming;
    protected SiteMapPath site;
    protected Label lbl_IndicatesMandatoryFields;
    protected HiddenField Hidden1;
    protected HiddenField DefaultShiftCount;
    protected HiddenField AssignedEmployeeConfirm;
    protected Label lbl_General;
    protected Label lblCompany;
    protected DropDownList ddlCompany;
    protected Label lblDefaultShift;
    protected RadioButton rbtnYes;
    protected RadioButton rbtnNo;
    protected Label lblStraightShift;
    protected CheckBox ckbStaightShift;
    protected Label lbl24HrsShift;
    protected RadioButton rb24HrsShiftYes;
    protected RadioButton rb24HrsShiftNo;
    protected Label lbl_ShiftName;
    protected TextBox txt_ShiftName;
    protected Label lbl_ShiftShortName;
    protected TextBox txtShiftShortName;
    protected Label lbl_ShiftDescription;
    protected TextBox txt_ShiftDescription;
    protected Label lblService;
    protected HtmlGenericControl lblshiftType;
    protected RadioButton rbFreeScan;
    protected RadioButton rbFunctionKey;
    protected HtmlGenericControl lblshiftType1;
    protected Label lbl_ShiftMode;
    protected RadioButton rbShiftModeFixed;
    protected RadioButton rbShiftModeFlexi;
    protected Label lbl_AttendancePresentMinHrs;
    protected TextBox txt_MinimumHrs;
    protected Label lblBreakHours;
    protected TextBox txtboxBreak;
    protected HtmlGenericControl straightShiftParameters;
    protected Label lblEmpCategory;
    protected DropDownList ddlEmpCatagory;
    protected HtmlGenericControl divNordanixShifts;
    protected Label lbl_ShiftTimings;
    protected Label lbl_ShiftIn;
    protected TextBox txt_ShiftInTime;
    protected Label lbl_ShiftOut;
    protected TextBox txt_ShiftOuttime;
    protected Label lbl_FlexiMinimumHrs;
    protected TextBox txt_FlexiMinimumHrs;
    protected Label lbl_FlexiMinimumHrsSuffix;
    protected Label lbl_FlexiWindowLength;
    protected TextBox txt_FlexiWindowLength;
    protected Label lbl_FlexiWindowLengthSuffix;
    protected HtmlGenericControl divFlexiWindowLength;
    protected Label lbl_FlexiInfo;
    protected HtmlGenericControl divFlexiInfo;
    protected Label lbl_GraceShiftIn;
    protected TextBox txt_GraceShiftIn;
    protected Label lbl_GraceShiftOut;
    protected TextBox txt_GraceShiftOut;
    protected Label lbl_FirstHalfStartTime;
    protected TextBox txt_FirstHalfStartTime;
    protected Label lbl_FirstHalfEndTime;
    protected TextBox txt_FirstHalfEndTime;
    protected Label lbl_SecondHalfStartTime;
    protected TextBox txt_SecondHalfStartTime;
    protected Label lbl_SecondHalfEndTime;
    protected TextBox txt_SecondHalfEndTime;
    protected Label lblFirstHalfWorkHrs;
    protected TextBox txtFirstHalfWorkHrs;
    protected Label Label1;
    protected Label lblSecondHalfWorkHrs;
    protected TextBox txtSecondHalfWorkHrs;
    protected Label Label2;
    protected Label lbl_MaxShiftWorkHours;
    protected TextBox txtMaxShiftWorkHours;
    protected HtmlGenericControl divFirstAndSecondSession;
    protected Label lbl_BreakTimings;
    protected Label lbl_StartTime1;
    protected TextBox txt_BreakStratTime1;
    protected Label lbl_EndTime1;
    protected TextBox txt_BreakEndTime1;
    protected Label lbl_StartTime2;
    protected TextBox txt_BreakStartTime2;
    protected Label lbl_EndTime2;
    protected TextBox txt_BreakEndTime2;
    protected Label lbl_StartTime3;
    protected TextBox txt_BreakStartTime3;
    protected Label lbl_EndTime3;
    protected TextBox txt_BreakEndTime3;
    protected HtmlGenericControl Div_Break;
    protected Label lbl_OverTime;
    protected Label lblSpecialOvertime;
    protected TextBox txtspecialOTstart1;
    protected Label Label4;
    protected HtmlGenericControl divspOT1;
    protected Label Label3;
    protected TextBox txtspecialOTstart2;
    protected Label Label5;
    protected HtmlGenericControl divspOT2;
    protected Label lbl_MinimumExtraTimeforOT;
    protected TextBox txt_MinOTtmie;
    protected Label lbl_MaximumExtraTimeforOT;
    protected TextBox txt_MaxOTtime;
    protected Label lbl_OvertimeOnWorkingDays;
    protected TextBox txt_OverTimeWorkingDays;
    protected RangeValidator RngOverTimeWorkingDays;
    protected Label lbl_TotalWorkingHours;
    protected TextBox txt_TotalWorkingHourrs;
    protected Label lbl_hrs3;
    protected LinkButton btnCalculateHrs;
    protected LinkButton btn_Save;
    protected LinkButton btn_Cancel;

    /// <summary>
    /// rm is built from the session language at the start of every Page_Load and ci is the thread's
    /// culture. Almost every caption and alert text is looked up through them, so no method here
    /// may run before Page_Load.
    /// </summary>
    ResourceManager rm;
    CultureInfo ci;
    /// <summary>
    /// ShiftId is read from the SID query string on every request and keys the load, both locks,
    /// the duplicate checks and the save. Emp_ID is the signed-in employee from the session;
    /// InsertShift receives it twice, once as text and once as a number.
    /// </summary>
    int ShiftId;
    int Emp_ID;
    EmployeeEventData objEmployee = new EmployeeEventData();
    Cls_CheckUser objCheckUser = new Cls_CheckUser();
    DataSet ds_Checkuser;

    /// <summary>
    /// Two separate instances of the same data class. The delete-lock check and every
    /// SelectShiftById call use obj_Shift. The company list, assigned-employee counts, duplicate
    /// checks, default-shift count and InsertShift use objShift.
    /// </summary>
    ShiftEvenData obj_Shift = new ShiftEvenData();
    ShiftEvenData objShift = new ShiftEvenData();
    cls_Common objCommon = new cls_Common();

    /// <summary>
    /// Working copies of the shift and break times used by FindTotalBreakTime. Each starts as
    /// today's date at the entered time. The branches move some of them one day forward, so that
    /// overnight shifts and breaks compare in the right order. Because they are fields, a move made
    /// in one block of checks carries into the blocks that follow it.
    /// </summary>
    DateTime dt_ShiftBin1;
    DateTime dt_ShiftBout1;
    DateTime dt_ShiftBin2;
    DateTime dt_ShiftBout2;
    DateTime dt_ShiftBin3;
    DateTime dt_ShiftBout3;
    DateTime ShiftIn;
    DateTime ShiftOut;
    /// <summary>
    /// count holds the result of the name check and then the short-name check, and the save goes
    /// ahead only while it is 0. CheckBrk holds the 1 or 0 returned by FindTotalBreakTime. It is
    /// also set to 1 when the 24-hour option skips the break check.
    /// </summary>
    int count;
    int CheckBrk;
    /// <summary>
    /// Read from the session on each load. The exact text SuperAdmin exempts the user from both
    /// locks in DisableControls, and the value is also passed to SelectCompany.
    /// </summary>
    string gstrUserGroupName = string.Empty;

    /// <summary>
    /// Times re-rendered as hh:mm tt text so that the meridiem can be read with Substring(6); for
    /// 10:30 PM that gives PM. Both validators write these shared fields, and btn_Save_Click
    /// rewrites the break values just before it saves them.
    /// </summary>
    string strshiftIn;
    string strShiftout;
    string strbrkIn1;
    string strbrkOut1;
    string strbrkIn2;
    string strbrkOut2;
    string strbrkIn3;
    string strbrkOut3;
    /// <summary>
    /// Overtime limits as sent to InsertShift; a blank box is sent as 00:00. GetShiftDetails shows
    /// a stored 00:00 as a blank box, so an unset limit round-trips as blank.
    /// </summary>
    string maxot;
    string minot;

    /// <summary>
    /// Result of the license check in Page_Load. When it is 1 both shift type labels are hidden;
    /// any other value leaves them visible.
    /// </summary>
    int payrollConfig = 0;
    /// <summary>
    /// Typed access to the request's profile and application objects, obtained by casting the
    /// values the HTTP context holds.
    /// </summary>
    protected System.Web.Profile.DefaultProfile Profile
    {
        get { return (System.Web.Profile.DefaultProfile)this.Context.Profile; }
    }
    protected ASP.global_asax ApplicationInstance
    {
        get { return (ASP.global_asax)this.Context.ApplicationInstance; }
    }

    /// <summary>
    /// Runs on every request before any click handler. It sets up localization, the user values and
    /// ShiftId, and enforces modify rights. On first load only, it fills the form and hands alert
    /// texts to the client. On every request it reapplies control locks and the display of package,
    /// license and flexi sections.
    /// </summary>
    protected override void Page_Load(object sender, EventArgs e)
    {
        base.Page_Load(sender, e);
        String strPath = Convert.ToString(Session["Session_ActiveLanguage"]);
        // The resource set is chosen by the base name stored in Session_ActiveLanguage and loaded
        // from the App_GlobalResources assembly, so switching language in the session switches
        // every text on the next request.
        rm = new ResourceManager(strPath, Assembly.Load("App_GlobalResources"));
        ci = Thread.CurrentThread.CurrentCulture;
        site.SiteMapProvider = Convert.ToString(Session["SiteMapProvider"]);
        // LoadStrings renames the first item of both drop-down lists, so each list must already
        // hold at least one item when this runs. On first load this happens before CompanyBinding
        // and BindingEmployeeCategory bind their data.
        LoadStrings(ci);
        Emp_ID = Convert.ToInt32(Session["EmpAutoID"]);
        gstrUserGroupName = Convert.ToString(Session["UserGroupName"]);
        // UserRights may redirect away; in that case ShiftId is never read and the form is not
        // filled.
        UserRights();
        // Convert.ToInt16 turns a missing SID into 0 and throws on non-numeric text or values
        // above 32767. With 0, DisableControls skips the assigned-employee lock, because that lock
        // requires ShiftId above 0.
        ShiftId = Convert.ToInt16(Request.QueryString["SID"]);

        if (!Page.IsPostBack)
        {
            // Hidden1 renders the session's ITimeFormat value into the page, where client script
            // can read it.
            Hidden1.Value = Convert.ToString(Session["ITimeFormat"]);
            ddlCompany.Focus();
            // The lists are bound before GetShiftDetails, so setting SelectedValue for the stored
            // company and category finds an existing item.
            CompanyBinding();
            BindingEmployeeCategory();
            GetShiftDetails();

            // Builds one startup script that passes localized alert texts to the page's JavaScript
            // functions. Each text is placed as looked up between single quotes. The calls below
            // that pass no culture use the thread's current UI culture rather than ci.
            String myString = "";
            myString = myString + "<script language='javascript'>";
            myString = myString + "ChMaxLengthh('" + rm.GetString("Alert_Maximumlengthis250", ci) + "');";
            myString = myString + "InvalidFun('" + rm.GetString("Alert_InvalidBreaTime", ci) + "');";
            myString = myString + "MaxLengthh('" + rm.GetString("Alert_MaximumLengthis", ci) + "');";
            // SetAlertMessages receives these texts by position, so adding, removing or reordering
            // an argument here must match the parameter order of the client function.
            myString = myString + "SetAlertMessages('" + rm.GetString("Alert_Select_Company") + "','"
                                + rm.GetString("Alert_EnterShiftName") + "','"
                                + rm.GetString("Alert_EnterShiftShortName") + "','"
                                + rm.GetString("Alert_EnterShiftIntime") + "','"
                                + rm.GetString("Alert_EnterShiftOuttime") + "','"
                                + rm.GetString("Alert_Selectfirsthalfstarttime") + "',"
                                + "'" + rm.GetString("Alert_Selectfirsthalfendtime") + "','"
                                + rm.GetString("Alert_Selectsecondhalfstarttime") + "','"
                                + rm.GetString("Alert_Selectsecondhalfendtime") + "','"
                                + rm.GetString("Alert_SelectBreakEndTime1") + "','"
                                + rm.GetString("Alert_SelectBreakStartTime1") + "','"
                                + rm.GetString("Alert_SelectBreakEndTime2") + "',"
                                + "'" + rm.GetString("Alert_SelectBreakStartTime2") + "','"
                                + rm.GetString("Alert_SelectBreakEndTime3") + "','"
                                + rm.GetString("Alert_SelectBreakStartTime3") + "','"
                                + rm.GetString("Alert_ClickCalculateHours") + "','"
                                + rm.GetString("Alert_ConfirmSave") + "','"
                                + rm.GetString("Alert_InValidTimeFormats") + "','"
                                + rm.GetString("GraceShiftIn") + "','"
                                + rm.GetString("GraceShiftOut") + "','"
                                + rm.GetString("EnterminOT") + "','"
                                + rm.GetString("EntermaxOT") + "','"
                                + rm.GetString("Alert_EntervalidGraceShiftIn") + "','"
                                + rm.GetString("Alert_EntervalidGraceShiftOut") + "','"
                                + rm.GetString("Alert_EntervalidMinimumExtraTimeForOT") + "','"
                                + rm.GetString("Alert_EnterMaximumExtraTimeForOT") + "','"
                                + rm.GetString("Alert_MaximumExtraTimeForOTMinimum") + "','"
                                + rm.GetString("Alert_EnterOverTimeOnWorkingDays") + "','"
                                + rm.GetString("Alert_EntervaliddatainOverTimeOnWorkingDays") + "','"
                                + rm.GetString("Alert_EnterMinimumExtraTimeForOT") + "','"
                                + rm.GetString("Alert_MaximumExtraTimeForOT") + "');";

            myString = myString + "</script>";
            Page.RegisterStartupScript("SetAlertMessages", myString);
            // The menu call is made on first load only; postbacks skip it.
            objCommon.menu("ShiftMaster", "19");
           
        }
        // DisableControls runs on every request, and on first load it runs after GetShiftDetails,
        // so its No Shift and NOS checks see the loaded names. It also sets flexiModeLocked, which
        // btn_Save_Click reads later in the same request, since Page_Load always runs before the
        // click event.
        DisableControls();
        // The license check result decides the shift type labels. A result of 1 hides both of
        // them.
        payrollConfig = objCommon.CheckPageExistsInLicense(185);
        if (payrollConfig == 1)
        {
            lblshiftType.Style.Add("display", "none");
            lblshiftType1.Style.Add("display", "none");
        }
        // Each request starts with the three package-specific blocks hidden. The switch below
        // shows again only the block that matches the session package id.
        divNordanixShifts.Style.Add("display", "none");
        divspOT1.Style.Add("display", "none");
        divspOT2.Style.Add("display", "none");
        // On a postback the flexi radio reflects the posted choice, so the window-length and info
        // blocks follow the mode that was submitted. An empty display value shows them and none
        // hides them.
        string showFlexiParameters = rbShiftModeFlexi.Checked ? "" : "none";
        divFlexiWindowLength.Style.Add("display", showFlexiParameters);
        divFlexiInfo.Style.Add("display", showFlexiParameters);
        // FlexiShiftText returns a JavaScript object literal whose values are already encoded, so
        // it is inserted unquoted as the argument of FlexiShift.setText.
        Page.RegisterStartupScript("SetFlexiShiftText", "<script type='text/javascript'>FlexiShift.setText(" + FlexiShiftText() + ");</script>");

        // Package 155 shows the divNordanixShifts block and 156 shows both special overtime rows.
        // Any other id, or no id, keeps all three hidden.
        if (Convert.ToString(Session["packageID"]) != "")
        {
            switch (Convert.ToString(Session["packageID"]))
            {
                case "155":
                    divNordanixShifts.Style.Add("display", "");
                    break;

                case "156":
                    divspOT1.Style.Add("display", "");
                    divspOT2.Style.Add("display", "");
                    break;
            }
        }

        // The && keeps Convert.ToInt32 away from an empty id, although a non-numeric id would
        // still throw. Ids below 159 hide the maximum shift work hours label and box: 156 hides
        // them, 159 and above show them.
        if (Convert.ToString(Session["packageID"]) != "" && Convert.ToInt32(Session["packageID"]) < 159)
        {
            lbl_MaxShiftWorkHours.Style.Add("display", "none");
            txtMaxShiftWorkHours.Style.Add("display", "none");
        }
    }

    #region Functions

    /// <summary>
    /// Fills the company list from SelectCompany using the user group and the session's level
    /// rights, with CompanyName as the text and CompanyId as the value. A null result or an empty
    /// first table leaves the list without data binding.
    /// </summary>
    private void CompanyBinding()
    {
        DataSet ds = objShift.SelectCompany(gstrUserGroupName, Convert.ToString(Session["LevelRights"]), 0);

        if (ds != null && ds.Tables[0].Rows.Count > 0)
        {
            ddlCompany.DataSource = ds;
            ddlCompany.DataTextField = "CompanyName";
            ddlCompany.DataValueField = "CompanyId";
            ddlCompany.DataBind();
        }

        // Every item, bound or declared, gets a title equal to its text, so the browser shows the
        // full company name as a tooltip.
        foreach (ListItem li in ddlCompany.Items)
        {
            li.Attributes.Add("title", li.Text);
        }
    }

    /// <summary>
    /// Derives the flexi shift half times and working hours from the shift window and the minimum length.
    /// </summary>
    private bool ApplyFlexiServerRules()
    {
        // Flexi has no configurable grace periods or break times - clear any off-screen
        // leftovers so nothing saved can enforce them.
        txt_GraceShiftIn.Text = "";
        txt_GraceShiftOut.Text = "";
        txt_BreakStratTime1.Text = "";
        txt_BreakEndTime1.Text = "";
        txt_BreakStartTime2.Text = "";
        txt_BreakEndTime2.Text = "";
        txt_BreakStartTime3.Text = "";
        txt_BreakEndTime3.Text = "";

        // Both window ends are required. A false return makes btn_Save_Click stop before any other
        // check or save, with the alert already registered.
        if (txt_ShiftInTime.Text.Trim() == "" || txt_ShiftOuttime.Text.Trim() == "")
        {
            FlexiAlert(rm.GetString("Alert_FlexiWindowRequired", ci));
            return false;
        }

        DateTime windowStart;
        DateTime windowEnd;
        // TryParse reads the text in the current culture. Only the time of day is used after this,
        // so any date part in the text has no effect.
        if (!DateTime.TryParse(txt_ShiftInTime.Text, out windowStart) || !DateTime.TryParse(txt_ShiftOuttime.Text, out windowEnd))
        {
            FlexiAlert(rm.GetString("Alert_Invalidtimeformat1", ci));
            return false;
        }

        // Minutes after midnight. The window must end later on the same day: 10:00 PM to 06:00 AM
        // gives 360 minus 1320, which is -960, and is refused, so a flexi window never crosses
        // midnight. Equal ends give 0 and are refused too.
        int startMinutes = (int)windowStart.TimeOfDay.TotalMinutes;
        int windowTotal = (int)windowEnd.TimeOfDay.TotalMinutes - startMinutes;
        if (windowTotal <= 0)
        {
            FlexiAlert(rm.GetString("Alert_FlexiWindowOrder", ci));
            return false;
        }

        // The window is split at its midpoint with integer division, so an odd total puts the
        // extra minute in the second half. Example: 09:00 AM to 06:00 PM gives start 540 and total
        // 540, so 270 minutes go to each half, 09:00 AM to 01:30 PM and 01:30 PM to 06:00 PM, each
        // shown as 04:30.
        int firstHalfMinutes = windowTotal / 2;
        // DateTime.Today only anchors the minute offsets for formatting. Because the end is later
        // than the start on the same day, none of the written times rolls over into the next day.
        DateTime anchor = DateTime.Today;
        txt_FirstHalfStartTime.Text = anchor.AddMinutes(startMinutes).ToString("hh:mm tt");
        txt_FirstHalfEndTime.Text = anchor.AddMinutes(startMinutes + firstHalfMinutes).ToString("hh:mm tt");
        // The second half starts exactly where the first ends. With the breaks cleared above, this
        // is the case ValidateShiftHalfTimes accepts without needing a matching break.
        txt_SecondHalfStartTime.Text = txt_FirstHalfEndTime.Text;
        txt_SecondHalfEndTime.Text = anchor.AddMinutes(startMinutes + windowTotal).ToString("hh:mm tt");
        txtFirstHalfWorkHrs.Text = FlexiHoursText(firstHalfMinutes);
        txtSecondHalfWorkHrs.Text = FlexiHoursText(windowTotal - firstHalfMinutes);

        // The half times and half hours are already written when this check fails, so they stay
        // filled in on the page while the save stops.
        if (txt_FlexiMinimumHrs.Text.Trim() == "")
        {
            FlexiAlert(rm.GetString("Alert_EnterFlexiMinimumHrs", ci));
            return false;
        }

        int minimumMinutes = FlexiMinimumMinutes();
        if (minimumMinutes == -1)
        {
            FlexiAlert(rm.GetString("Alert_FlexiMinimumFormat", ci));
            return false;
        }
        // Example: a 09:00 AM to 06:00 PM window is 540 minutes, so a minimum of 09:30 (570) is
        // refused, and FlexiHoursText(540) puts 09:00 into the message.
        if (minimumMinutes > windowTotal)
        {
            FlexiAlert(string.Format(rm.GetString("Alert_FlexiMinimumExceedsWindow", ci), FlexiHoursText(windowTotal)));
            return false;
        }
        // Both boxes are rewritten in HH:mm form, for example 8:5 becomes 08:05. The total-hours
        // split in btn_Save_Click then finds two parts, and FlexiMinimumMinutes parses the same
        // text again during the save.
        txt_FlexiMinimumHrs.Text = FlexiHoursText(minimumMinutes);
        txt_TotalWorkingHourrs.Text = FlexiHoursText(minimumMinutes);
        return true;
    }

    /// <summary>
    /// Minimum window length in total minutes from the mandatory HH:mm field, 24-hour
    /// limited; -1 when the entry is not a valid HH:mm or is not positive.
    /// </summary>
    private int FlexiMinimumMinutes()
    {
        // The text must split at the colon into exactly two integers. 7:30 gives 450, 24:00 gives
        // 1440 and is kept, and 24:01 gives 1441 and returns -1. 0:00 (not positive), 8 (no
        // colon), 7:75 (minutes above 59) and 1:2:3 (three parts) also return -1.
        string value = txt_FlexiMinimumHrs.Text.Trim();
        string[] parts = value.Split(':');
        if (parts.Length != 2 || !int.TryParse(parts[0], out int hours) || !int.TryParse(parts[1], out int minutes)
            || hours < 0 || minutes < 0 || minutes > 59)
        {
            return -1;
        }
        // Hours have no upper bound of their own; only this total limits them, so 25:00 passes the
        // format test but 1500 minutes exceeds 1440 and returns -1.
        int total = hours * 60 + minutes;
        if (total <= 0 || total > 24 * 60)
        {
            return -1;
        }
        return total;
    }

    private static string FlexiHoursText(int minutes)
    {
        // Integer division and remainder by 60, padded to two digits: 450 gives 07:30, 1440 gives
        // 24:00 and 5 gives 00:05. A value of 6000 minutes or more would print three hour digits.
        return string.Format("{0:D2}:{1:D2}", minutes / 60, minutes % 60);
    }

    private void FlexiAlert(string message)
    {
        // The message is JavaScript-string encoded, so quotes and line breaks in a localized text
        // are escaped inside the single-quoted alert. The Alert key is the same one the other
        // validation alerts use.
        ScriptManager.RegisterStartupScript(this, GetType(), "Alert",
            "alert('" + HttpUtility.JavaScriptStringEncode(message) + "');", true);
    }

    /// <summary>
    /// Server-resolved flexi texts for the client helpers, as a script object literal.
    /// </summary>
    private string FlexiShiftText()
    {
        // Each row pairs a property name read by the client helpers with a resource key. A new
        // client text needs a new row here; the 15 rows become 15 properties.
        string[,] keys = {
            { "ShiftIn", "ShiftTiming_ShiftIn" }, { "ShiftOut", "ShiftTiming_ShiftOut" },
            { "WindowStart", "ShiftTiming_WindowStart" }, { "WindowEnd", "ShiftTiming_WindowEnd" },
            { "NotApplicable", "Flexi_NotApplicable" }, { "Info", "Flexi_WindowInfo" },
            { "InvalidTime", "Alert_Invalidtimeformat1" }, { "SelectMode", "Alert_SelectShiftMode" },
            { "MinimumRequired", "Alert_EnterFlexiMinimumHrs" }, { "MinimumFormat", "Alert_FlexiMinimumFormat" },
            { "MinimumExceeds", "Alert_FlexiMinimumExceedsWindow" }, { "WindowOrder", "Alert_FlexiWindowOrder" },
            { "WindowRequired", "Alert_FlexiWindowRequired" }, { "NoDefaultShift", "Alert_FlexiNoDefaultShift" },
            { "No24HrsShift", "Alert_FlexiNo24HrsShift" }
        };
        // Produces {ShiftIn:'...',ShiftOut:'...'} and so on. A comma goes before every entry after
        // the first, and the names are written bare. Each value is encoded and single-quoted.
        // Convert.ToString turns a missing resource (null) into an empty string, so such an entry
        // becomes ''.
        System.Text.StringBuilder builder = new System.Text.StringBuilder("{");
        for (int i = 0; i < keys.GetLength(0); i++)
        {
            if (i > 0)
            {
                builder.Append(",");
            }
            builder.Append(keys[i, 0]).Append(":'").Append(HttpUtility.JavaScriptStringEncode(Convert.ToString(rm.GetString(keys[i, 1], ci)))).Append("'");
        }
        return builder.Append("}").ToString();
    }

    /// <summary>
    /// Applies two independent locks, and only for users outside the SuperAdmin group. The first
    /// disables the company, timing, overtime, description and type fields when CheckShift_Delete
    /// returns a count above zero for this shift. The second freezes the mode radios and the flexi
    /// minimum when employees are assigned to the shift, and records that in flexiModeLocked.
    /// </summary>
    private void DisableControls()
    {
        if (gstrUserGroupName != "SuperAdmin")
        {
            int Check_Shift_Delete = obj_Shift.CheckShift_Delete(ShiftId);
            if (Check_Shift_Delete > 0)
            {
                ddlCompany.Enabled = false;
                txt_FirstHalfEndTime.Enabled = false;
                txt_FirstHalfEndTime.Enabled = false;
                txt_MaxOTtime.Enabled = false;
                txt_SecondHalfEndTime.Enabled = false;
                txt_SecondHalfStartTime.Enabled = false;
                txt_ShiftDescription.Enabled = false;
                txt_ShiftInTime.Enabled = false;
                // Under the first lock, the name and short name stay editable unless they are the
                // texts No Shift and NOS; those two are locked along with the rest.
                if (txt_ShiftName.Text == "No Shift")
                {
                    txt_ShiftName.Enabled = false;
                }
                txt_ShiftOuttime.Enabled = false;
                if (txtShiftShortName.Text == "NOS")
                {
                    txtShiftShortName.Enabled = false;
                }
                txt_MinOTtmie.Enabled = false;
                txt_OverTimeWorkingDays.Enabled = false;
                txt_FirstHalfStartTime.Enabled = false;
                rbFreeScan.Enabled = false;
                rbFunctionKey.Enabled = false;
                rbtnYes.Enabled = false;
                rbtnNo.Enabled = false;
            }
        }
        // This runs on every request because flexiModeLocked is an instance field that starts
        // false on each new page object. The count is queried only when ShiftId is above 0.
        if (gstrUserGroupName != "SuperAdmin" && ShiftId > 0 && objShift.CheckShiftAssignedEmployeeCount(ShiftId) > 0)
        {
            flexiModeLocked = true;
            rbShiftModeFixed.Enabled = false;
            rbShiftModeFlexi.Enabled = false;
            txt_FlexiMinimumHrs.Enabled = false;
        }
    }

    /// <summary>
    /// Set when the shift mode controls are locked because employees are assigned to the shift.
    /// </summary>
    private bool flexiModeLocked;

    /// <summary>
    /// Binds the employee category list only when the session package id is 155, the same id that
    /// shows the divNordanixShifts block. For every other package the list keeps only its declared
    /// items, and GetShiftDetails can then select only among those.
    /// </summary>
    private void BindingEmployeeCategory()
    {
        if (Convert.ToString(Session["packageID"]) != "" && Convert.ToString(Session["packageID"]) == "155")
        {
            // The empty argument is passed as the category filter. A null result skips both the
            // binding and the tooltips.
            DataSet ds = objEmployee.SelectCategoryDetailsEmployee("");

            if (ds != null)
            {
                if (ds.Tables[0].Rows.Count > 0)
                {
                    ddlEmpCatagory.DataSource = ds;
                    ddlEmpCatagory.DataTextField = "CategoryName";
                    ddlEmpCatagory.DataValueField = "CategoryId";
                    ddlEmpCatagory.DataBind();
                }
                // The data set is disposed once DataBind has copied its rows into the list items;
                // the items loop below reads only the list.
                ds.Dispose();

                foreach (ListItem li in ddlEmpCatagory.Items)
                {
                    li.Attributes.Add("title", li.Text);
                }
            }
        }
    }

    /// <summary>
    /// Copies the stored shift row into the form on first load. Times are shown in the session's
    /// MTimeFormat. A straight shift fills the minimum and break-hours boxes and leaves the half
    /// and break times empty; any other shift fills those times and clears the two straight-shift
    /// boxes. Any exception stops the copy at that point and is reported through Message.
    /// </summary>
    private void GetShiftDetails()
    {
        try
        {
            // Fetch Shift Details
            DataSet ds = obj_Shift.SelectShiftById(ShiftId);
            // End Fetch Shift Details
            if (ds.Tables[0].Rows.Count > 0)
            {


                // The category is selected only when one is stored. Setting SelectedValue to a
                // value that is not in the list throws, which ends in the catch below.
                if (Convert.ToString(ds.Tables[0].Rows[0]["empCategory"]) != null && Convert.ToString(ds.Tables[0].Rows[0]["empCategory"]) != "")
                {
                    ddlEmpCatagory.SelectedValue = Convert.ToString(ds.Tables[0].Rows[0]["empCategory"]);
                }

                // The company is always selected from the row's Level_Id, so the company list must
                // contain that id.
                ddlCompany.SelectedValue = Convert.ToString(ds.Tables[0].Rows[0]["Level_Id"]);
                // Names and the description are HTML-decoded before they are shown, so encoded
                // characters appear as typed in the boxes.
                txt_ShiftName.Text = Server.HtmlDecode(Convert.ToString(ds.Tables[0].Rows[0]["Shift_Name"]));
                txtShiftShortName.Text = Server.HtmlDecode(Convert.ToString(ds.Tables[0].Rows[0]["Shift_ShortName"]));
                txt_ShiftDescription.Text = Server.HtmlDecode(Convert.ToString(ds.Tables[0].Rows[0]["Shift_Description"]));
                // Only the exact text False selects No. Any other value, including an empty
                // column, selects Yes.
                if (Convert.ToString(ds.Tables[0].Rows[0]["DefaultShift"]) == "False")
                {
                    rbtnNo.Checked = true;
                }
                else
                {
                    rbtnYes.Checked = true;
                }
                // These locals only hold each parsed value long enough to reformat it for display.
                DateTime Shift_StartTime = new DateTime();
                DateTime Shift_BreakStartTime1 = new DateTime();
                DateTime Shift_BreakEndTime1 = new DateTime();
                DateTime Shift_BreakStartTime2 = new DateTime();
                DateTime Shift_BreakEndTime2 = new DateTime();
                DateTime Shift_BreakStartTime3 = new DateTime();
                DateTime Shift_BreakEndTime3 = new DateTime();
                DateTime Shift_EndTime = new DateTime();
                DateTime Shift_FirstHalf_StartTime = new DateTime();
                DateTime Shift_FirstHalf_EndTime = new DateTime();
                DateTime Shift_SecondHalf_StartTime = new DateTime();
                DateTime Shift_SecondHalf_EndTime = new DateTime();

                // An empty column, including DBNull, which Convert.ToString turns into an empty
                // string, leaves the box at its declared value instead of showing a default time.
                if (Convert.ToString(ds.Tables[0].Rows[0]["Shift_StartTime"]) != "")
                {
                    Shift_StartTime = Convert.ToDateTime(ds.Tables[0].Rows[0]["Shift_StartTime"]);
                    txt_ShiftInTime.Text = Shift_StartTime.ToString(Convert.ToString(Session["MTimeFormat"]));
                }
                if (Convert.ToString(ds.Tables[0].Rows[0]["Shift_EndTime"]) != "")
                {
                    Shift_EndTime = Convert.ToDateTime(ds.Tables[0].Rows[0]["Shift_EndTime"]);
                    txt_ShiftOuttime.Text = Shift_EndTime.ToString(Convert.ToString(Session["MTimeFormat"]));
                }

                // grace shift in and grace shift out time
                txt_GraceShiftIn.Text = Convert.ToString(ds.Tables[0].Rows[0]["Shift_GraceInTime"]);
                txt_GraceShiftOut.Text = Convert.ToString(ds.Tables[0].Rows[0]["Shift_GraceOutTime"]);
                // The column is compared as the text True. Any other value, including empty, loads
                // the shift as not straight.
                if (ds.Tables[0].Rows[0]["isStraightShift"].ToString() == "True")
                {
                    ckbStaightShift.Checked = true;
                    txt_MinimumHrs.Text = Convert.ToString(ds.Tables[0].Rows[0]["straightPresentTime"]);
                    txtboxBreak.Text = Convert.ToString(ds.Tables[0].Rows[0]["BreakHours"]);
                    // Both branches register the client call to ShowMinimumWorked. It runs when
                    // the page renders, letting the page script set the sections for the
                    // straight-shift state just loaded.
                    Alert_ShowMinimumWorked();
                }
                else
                {
                    // Half times and break times are loaded only for non-straight shifts, because
                    // a straight shift is saved with the shift in and out in place of its halves.
                    if (Convert.ToString(ds.Tables[0].Rows[0]["Shift_FirstHalf_StartTime"]) != "")
                    {
                        Shift_FirstHalf_StartTime = Convert.ToDateTime(ds.Tables[0].Rows[0]["Shift_FirstHalf_StartTime"]);
                        txt_FirstHalfStartTime.Text = Shift_FirstHalf_StartTime.ToString(Convert.ToString(Session["MTimeFormat"]));
                    }

                    if (Convert.ToString(ds.Tables[0].Rows[0]["Shift_FirstHalf_EndTime"]) != "")
                    {
                        Shift_FirstHalf_EndTime = Convert.ToDateTime(ds.Tables[0].Rows[0]["Shift_FirstHalf_EndTime"]);
                        txt_FirstHalfEndTime.Text = Shift_FirstHalf_EndTime.ToString(Convert.ToString(Session["MTimeFormat"]));
                    }

                    if (Convert.ToString(ds.Tables[0].Rows[0]["Shift_SecondHalf_StartTime"]) != "")
                    {
                        Shift_SecondHalf_StartTime = Convert.ToDateTime(ds.Tables[0].Rows[0]["Shift_SecondHalf_StartTime"]);
                        txt_SecondHalfStartTime.Text = Shift_SecondHalf_StartTime.ToString(Convert.ToString(Session["MTimeFormat"]));
                    }

                    if (Convert.ToString(ds.Tables[0].Rows[0]["Shift_SecondHalf_EndTime"]) != "")
                    {
                        Shift_SecondHalf_EndTime = Convert.ToDateTime(ds.Tables[0].Rows[0]["Shift_SecondHalf_EndTime"]);
                        txt_SecondHalfEndTime.Text = Shift_SecondHalf_EndTime.ToString(Convert.ToString(Session["MTimeFormat"]));
                    }

                    // Break 1
                    if (Convert.ToString(ds.Tables[0].Rows[0]["Shift_BreakStartTime1"]) != "")
                    {
                        Shift_BreakStartTime1 = Convert.ToDateTime(ds.Tables[0].Rows[0]["Shift_BreakStartTime1"]);
                        txt_BreakStratTime1.Text = Shift_BreakStartTime1.ToString(Convert.ToString(Session["MTimeFormat"]));
                    }

                    if (Convert.ToString(ds.Tables[0].Rows[0]["Shift_BreakEndTime1"]) != "")
                    {
                        Shift_BreakEndTime1 = Convert.ToDateTime(ds.Tables[0].Rows[0]["Shift_BreakEndTime1"]);
                        txt_BreakEndTime1.Text = Shift_BreakEndTime1.ToString(Convert.ToString(Session["MTimeFormat"]));
                    }
                    //End Break 1

                    // Break 2
                    if (Convert.ToString(ds.Tables[0].Rows[0]["Shift_BreakStartTime2"]) != "")
                    {
                        Shift_BreakStartTime2 = Convert.ToDateTime(ds.Tables[0].Rows[0]["Shift_BreakStartTime2"]);
                        txt_BreakStartTime2.Text = Shift_BreakStartTime2.ToString(Convert.ToString(Session["MTimeFormat"]));
                    }

                    if (Convert.ToString(ds.Tables[0].Rows[0]["Shift_BreakEndTime2"]) != "")
                    {
                        Shift_BreakEndTime2 = Convert.ToDateTime(ds.Tables[0].Rows[0]["Shift_BreakEndTime2"]);
                        txt_BreakEndTime2.Text = Shift_BreakEndTime2.ToString(Convert.ToString(Session["MTimeFormat"]));
                    }
                    // End Break 2

                    // Break 3
                    if (Convert.ToString(ds.Tables[0].Rows[0]["Shift_BreakStartTime3"]) != "")
                    {
                        Shift_BreakStartTime3 = Convert.ToDateTime(ds.Tables[0].Rows[0]["Shift_BreakStartTime3"]);
                        txt_BreakStartTime3.Text = Shift_BreakStartTime3.ToString(Convert.ToString(Session["MTimeFormat"]));
                    }

                    if (Convert.ToString(ds.Tables[0].Rows[0]["Shift_BreakEndTime3"]) != "")
                    {
                        Shift_BreakEndTime3 = Convert.ToDateTime(ds.Tables[0].Rows[0]["Shift_BreakEndTime3"]);
                        txt_BreakEndTime3.Text = Shift_BreakEndTime3.ToString(Convert.ToString(Session["MTimeFormat"]));
                    }
                    // End Break 3

                    // Half day working hours in Shift
                    if (Convert.ToString(ds.Tables[0].Rows[0]["Shift_FirstHalfWorkingHours"]) != "")
                    {
                        txtFirstHalfWorkHrs.Text = Convert.ToString(ds.Tables[0].Rows[0]["Shift_FirstHalfWorkingHours"]);
                    }

                    if (Convert.ToString(ds.Tables[0].Rows[0]["Shift_SecondHalfWorkingHours"]) != "")
                    {
                        txtSecondHalfWorkHrs.Text = Convert.ToString(ds.Tables[0].Rows[0]["Shift_SecondHalfWorkingHours"]);
                    }
                    // For a non-straight shift the straight-shift checkbox is cleared and its two
                    // boxes are emptied.
                    ckbStaightShift.Checked = false;
                    txt_MinimumHrs.Text = "";
                    txtboxBreak.Text = "";
                    Alert_ShowMinimumWorked();
                }

                if (Convert.ToString(ds.Tables[0].Rows[0]["ShiftType"]) != null)
                {
                    // True selects free scan and false selects function key. Both radios are set
                    // together, so exactly one of them is checked.
                    if (Convert.ToBoolean(ds.Tables[0].Rows[0]["ShiftType"]))
                    {
                        rbFreeScan.Checked = true;
                        rbFunctionKey.Checked = false;
                    }
                    else
                    {
                        rbFunctionKey.Checked = true;
                        rbFreeScan.Checked = false;
                    }
                }

                // Shift mode and the flexi minimum hours
                bool flexiShift = Convert.ToString(ds.Tables[0].Rows[0]["Shift_Mode"]) == "Flexi";
                // Only the exact text Flexi loads as flexi. Any other value, including empty,
                // loads as Fixed.
                rbShiftModeFlexi.Checked = flexiShift;
                rbShiftModeFixed.Checked = !flexiShift;
                // The minimum is stored as total minutes and shown as HH:mm, so 510 becomes 08:30.
                // A fixed shift, or a flexi shift with a null minimum, leaves the box as declared.
                if (flexiShift && ds.Tables[0].Rows[0]["Shift_MinimumMinutes"] != DBNull.Value)
                {
                    int minutes = Convert.ToInt32(ds.Tables[0].Rows[0]["Shift_MinimumMinutes"]);
                    txt_FlexiMinimumHrs.Text = (minutes / 60).ToString("00") + ":" + (minutes % 60).ToString("00");
                }

                // True checks the 24-hour Yes radio and false checks No. Both are set together, so
                // exactly one is checked.
                if (Convert.ToString(ds.Tables[0].Rows[0]["24HrsShift"]) != null)
                {
                    if (Convert.ToBoolean(ds.Tables[0].Rows[0]["24HrsShift"]))
                    {
                        rb24HrsShiftYes.Checked = true;
                        rb24HrsShiftNo.Checked = false;
                    }
                    else
                    {
                        rb24HrsShiftYes.Checked = false;
                        rb24HrsShiftNo.Checked = true;
                    }
                }

                // A stored value of 00:00 is shown as an empty box, and the save turns an empty
                // box back into 00:00. The same rule applies to the maximum below.
                if (Convert.ToString(ds.Tables[0].Rows[0]["Shift_MinTimeOT"]) != "" && Convert.ToString(ds.Tables[0].Rows[0]["Shift_MinTimeOT"]) != "00:00")
                {
                    txt_MinOTtmie.Text = Convert.ToString(ds.Tables[0].Rows[0]["Shift_MinTimeOT"]);
                }
                if (Convert.ToString(ds.Tables[0].Rows[0]["Shift_MaxTimeOT"]) != "" && Convert.ToString(ds.Tables[0].Rows[0]["Shift_MaxTimeOT"]) != "00:00")
                {
                    txt_MaxOTtime.Text = Convert.ToString(ds.Tables[0].Rows[0]["Shift_MaxTimeOT"]);
                }

                // These two values are copied as stored, with no blank-for-00:00 rule. The total
                // is the HH:mm text that btn_Save_Click later splits at the colon.
                txt_OverTimeWorkingDays.Text = Convert.ToString(ds.Tables[0].Rows[0]["Shift_WorkingDay_OverTime"]);
                txt_TotalWorkingHourrs.Text = Convert.ToString(ds.Tables[0].Rows[0]["Shift_TotalWorkingHours"]);
                // Special overtime starts use the same blank-for-00:00 display rule. The save,
                // however, sends these boxes unchanged, so a blank box is saved as a blank and not
                // as 00:00.
                if (Convert.ToString(ds.Tables[0].Rows[0]["specialOvertime_start1"]) != "" && Convert.ToString(ds.Tables[0].Rows[0]["specialOvertime_start1"]) != "00:00")
                {
                    txtspecialOTstart1.Text = Convert.ToString(ds.Tables[0].Rows[0]["specialOvertime_start1"]);
                }
                if (Convert.ToString(ds.Tables[0].Rows[0]["specialOvertime_start2"]) != "" && Convert.ToString(ds.Tables[0].Rows[0]["specialOvertime_start2"]) != "00:00")
                {
                    txtspecialOTstart2.Text = Convert.ToString(ds.Tables[0].Rows[0]["specialOvertime_start2"]);
                }

                // An empty column leaves the box as declared, and the save then sends 00:00 for
                // the empty box.
                if (Convert.ToString(ds.Tables[0].Rows[0]["MaxShiftWorkHours"]) != "" && txtMaxShiftWorkHours != null)
                {
                    txtMaxShiftWorkHours.Text = Convert.ToString(ds.Tables[0].Rows[0]["MaxShiftWorkHours"]);
                }
            }
        }
        catch (Exception ex)
        {
            // The full exception text goes to Message and nothing is rethrown, so the page still
            // renders with the fields filled before the failure.
            Message(ex.ToString());
        }
    }

    /// <summary>
    /// Registers a startup script that calls the client function ShowMinimumWorked.
    /// Page.RegisterStartupScript keeps a single script per type and key, so calling it more than
    /// once in a request adds the call only once.
    /// </summary>
    private void Alert_ShowMinimumWorked()
    {
        String myString = "";
        myString = myString + "<script language='javascript'>";
        myString = myString + "ShowMinimumWorked();";
        myString = myString + "</script>";
        Page.RegisterStartupScript("ShowMinimumWorked", myString);
    }
    /// <summary>
    /// Checks up to three breaks against the shift and against each other. It returns 1 when they
    /// pass, or 0 after registering one alert. A branch is picked by which start and end pairs are
    /// both filled: all three, then 1 and 2, 1 and 3, 2 and 3, then 1, 2 or 3 alone. With no
    /// complete pair nothing is checked and 1 is returned. Each branch refuses equal texts, parses
    /// the times, moves overnight values by their AM/PM suffix, requires containment, and checks
    /// the order.
    /// </summary>
    private int FindTotalBreakTime()
    {
        try
        {
            // Completeness is judged on the raw text. A half-filled pair does not select a branch,
            // so a complete break 1 with only a start for break 2 falls through to the
            // break-1-only branch.
            if (txt_BreakStratTime1.Text != "" && txt_BreakEndTime1.Text != "" &&
                txt_BreakStartTime2.Text != "" && txt_BreakEndTime2.Text != "" &&
                txt_BreakStartTime3.Text != "" && txt_BreakEndTime3.Text != "")
            {

                // BreakStart & BreakEnd isn't equal
                if (txt_BreakStratTime1.Text == txt_BreakEndTime1.Text)
                {
                    ScriptManager.RegisterStartupScript(this, GetType(), "Alert", "alert('"
                        + rm.GetString("Alert_BreakStartandEndTimeshouldnotbeequal", ci) + "');", true);
                    return 0;
                }
                if (txt_BreakStartTime2.Text == txt_BreakEndTime2.Text)
                {
                    ScriptManager.RegisterStartupScript(this, GetType(), "Alert", "alert('"
                        + rm.GetString("Alert_BreakStartandEndTimeshouldnotbeequal", ci) + "');", true);
                    return 0;
                }
                if (txt_BreakStartTime3.Text == txt_BreakEndTime3.Text)
                {
                    ScriptManager.RegisterStartupScript(this, GetType(), "Alert", "alert('"
                        + rm.GetString("Alert_BreakStartandEndTimeshouldnotbeequal", ci) + "');", true);
                    return 0;
                }
                // End Break End & Start not equal

                // Break 1 End & Break 2 Start is not equal
                if (txt_BreakEndTime1.Text == txt_BreakStartTime2.Text)
                {
                    ScriptManager.RegisterStartupScript(this, GetType(), "Alert", "alert('"
                        + rm.GetString("Alert_FirstBreakTimeNotEqualToSecondBreakTime", ci) + "');", true);
                    return 0;
                }
                // End Break 1 End & Break 2 Start is not equal

                // Break 2 End & Break 3 Start is not equal
                if (txt_BreakEndTime2.Text == txt_BreakStartTime3.Text)
                {
                    ScriptManager.RegisterStartupScript(this, GetType(), "Alert", "alert('"
                        + rm.GetString("Alert_SecondBreakTimeNotEqualToThirdBreakTime", ci) + "');", true);
                    return 0;
                }
                // End Break 2 End & Break 3 Start is not equal

                ShiftIn = Convert.ToDateTime(txt_ShiftInTime.Text);
                // Convert.ToDateTime on a time-only string gives today's date at that time, so
                // every value starts on the same day. Text that cannot be read as a time throws,
                // and the catch at the end turns that into an alert.
                ShiftOut = Convert.ToDateTime(txt_ShiftOuttime.Text);
                dt_ShiftBin1 = Convert.ToDateTime(txt_BreakStratTime1.Text);
                dt_ShiftBout1 = Convert.ToDateTime(txt_BreakEndTime1.Text);
                dt_ShiftBin2 = Convert.ToDateTime(txt_BreakStartTime2.Text);
                dt_ShiftBout2 = Convert.ToDateTime(txt_BreakEndTime2.Text);
                dt_ShiftBin3 = Convert.ToDateTime(txt_BreakStartTime3.Text);
                dt_ShiftBout3 = Convert.ToDateTime(txt_BreakEndTime3.Text);

                // The hh:mm tt form puts the meridiem at index 6. Every AM and PM test below
                // assumes the current culture's designators are exactly AM and PM; with other
                // designators none of the overnight patterns match.
                strshiftIn = (Convert.ToDateTime(txt_ShiftInTime.Text)).ToString("hh:mm tt");
                strShiftout = (Convert.ToDateTime(txt_ShiftOuttime.Text)).ToString("hh:mm tt");

                strbrkIn1 = (Convert.ToDateTime(txt_BreakStratTime1.Text)).ToString("hh:mm tt");
                strbrkOut1 = (Convert.ToDateTime(txt_BreakEndTime1.Text)).ToString("hh:mm tt");

                strbrkIn2 = (Convert.ToDateTime(txt_BreakStartTime2.Text)).ToString("hh:mm tt");
                strbrkOut2 = (Convert.ToDateTime(txt_BreakEndTime2.Text)).ToString("hh:mm tt");

                strbrkIn3 = (Convert.ToDateTime(txt_BreakStartTime3.Text)).ToString("hh:mm tt");
                strbrkOut3 = (Convert.ToDateTime(txt_BreakEndTime3.Text)).ToString("hh:mm tt");

                // A shift that starts PM and ends AM is treated as overnight: 10:00 PM to 06:00 AM
                // gets its end moved to tomorrow, an 8-hour span. Any other shift may not start
                // after it ends, so 09:00 AM to 08:00 AM is refused.
                if (strshiftIn.Substring(6) == "PM" && strShiftout.Substring(6) == "AM")
                {
                    ShiftOut = ShiftOut.AddDays(1); // '24 Hours' Shift
                }
                else
                {
                    if (ShiftIn > ShiftOut)
                    {
                        ScriptManager.RegisterStartupScript(this, GetType(), "Alert", "alert('"
                            + rm.GetString("Alert_ShiftInTimeShouldbelessthanShiftOutTime", ci) + "');", true);
                        return 0;
                    }
                }

                // Overnight shift: breaks are moved according to their AM/PM pattern before the
                // containment test. The first pattern is all six values in the AM, so each moves
                // to tomorrow. In a 10:00 PM to 06:00 AM shift, a 02:00 AM to 02:30 AM break
                // becomes tomorrow 02:00 to 02:30 and lies inside.
                if (strshiftIn.Substring(6) == "PM" && strShiftout.Substring(6) == "AM")
                {
                    //30 Jan 2008 WITH OUT PM
                    if (strbrkIn1.Substring(6) == "AM" && strbrkOut1.Substring(6) == "AM"
                        && strbrkIn2.Substring(6) == "AM" && strbrkOut2.Substring(6) == "AM"
                        && strbrkIn3.Substring(6) == "AM" && strbrkOut3.Substring(6) == "AM")
                    {
                        dt_ShiftBin1 = dt_ShiftBin1.AddDays(1);
                        dt_ShiftBout1 = dt_ShiftBout1.AddDays(1);
                        dt_ShiftBin2 = dt_ShiftBin2.AddDays(1);
                        dt_ShiftBout2 = dt_ShiftBout2.AddDays(1);
                        dt_ShiftBin3 = dt_ShiftBin3.AddDays(1);
                        dt_ShiftBout3 = dt_ShiftBout3.AddDays(1);


                        // Containment is strict: a break may not start exactly at shift in or end
                        // exactly at shift out. The empty true branch means the check passed.
                        if (dt_ShiftBin1 > ShiftIn && dt_ShiftBin1 < ShiftOut && dt_ShiftBout1 > ShiftIn && dt_ShiftBout1 < ShiftOut
                            && dt_ShiftBin2 > ShiftIn && dt_ShiftBin2 < ShiftOut && dt_ShiftBout2 > ShiftIn && dt_ShiftBout2 < ShiftOut
                            && dt_ShiftBin3 > ShiftIn && dt_ShiftBin3 < ShiftOut && dt_ShiftBout3 > ShiftIn && dt_ShiftBout3 < ShiftOut)
                        {
                        }
                        else
                        {
                            ScriptManager.RegisterStartupScript(this, GetType(), "Alert", "alert('"
                                + rm.GetString("Alert_InvalidBreakTimings", ci) + "');", true);
                            return 0;
                        }
                    }
                    //End 30 Jan 2008 WITH OUT PM
                    // 31 Jan 2008 1 BREAK WITH PM

                    else if (strbrkIn1.Substring(6) == "PM" && strbrkOut1.Substring(6) == "AM"
                        && strbrkIn2.Substring(6) == "AM" && strbrkOut2.Substring(6) == "AM"
                        && strbrkIn3.Substring(6) == "AM" && strbrkOut3.Substring(6) == "AM")
                    {

                        // This pattern has break 1 starting before midnight and ending after it,
                        // so its start stays today while its end and the two later breaks move to
                        // tomorrow. For example, 11:30 PM to 12:30 AM becomes today 23:30 to
                        // tomorrow 00:30.
                        dt_ShiftBout1 = dt_ShiftBout1.AddDays(1);
                        dt_ShiftBin2 = dt_ShiftBin2.AddDays(1);
                        dt_ShiftBout2 = dt_ShiftBout2.AddDays(1);
                        dt_ShiftBin3 = dt_ShiftBin3.AddDays(1);
                        dt_ShiftBout3 = dt_ShiftBout3.AddDays(1);

                        if (dt_ShiftBin1 > ShiftIn && dt_ShiftBin1 < ShiftOut && dt_ShiftBout1 > ShiftIn && dt_ShiftBout1 < ShiftOut
                            && dt_ShiftBin2 > ShiftIn && dt_ShiftBin2 < ShiftOut && dt_ShiftBout2 > ShiftIn && dt_ShiftBout2 < ShiftOut
                            && dt_ShiftBin3 > ShiftIn && dt_ShiftBin3 < ShiftOut && dt_ShiftBout3 > ShiftIn && dt_ShiftBout3 < ShiftOut)
                        {
                        }
                        else
                        {
                            ScriptManager.RegisterStartupScript(this, GetType(), "Alert", "alert('"
                                + rm.GetString("Alert_InvalidBreakTimings", ci) + "');", true);
                            return 0;
                        }
                    }
                    else if (dt_ShiftBin1 > ShiftIn && dt_ShiftBin1 < ShiftOut && dt_ShiftBout1 > ShiftIn && dt_ShiftBout1 < ShiftOut)
                    {
                    }
                    else
                    {
                        // Every other pattern only needs break 1 inside the shift at this point.
                        // Breaks 2 and 3 are tested by the groups that follow, using whatever
                        // moves this group already made.
                        ScriptManager.RegisterStartupScript(this, GetType(), "Alert", "alert('"
                            + rm.GetString("Alert_InvalidBreakTimings", ci) + "');", true);
                        return 0;
                    }
                    // End 31 Jan 2008 1 BREAK WITH PM
                    //31 Jan 2008 2 BREAK WITH PM

                    if (strbrkIn1.Substring(6) == "PM" && strbrkOut1.Substring(6) == "PM"
                        && strbrkIn2.Substring(6) == "AM" && strbrkOut2.Substring(6) == "AM"
                        && strbrkIn3.Substring(6) == "AM" && strbrkOut3.Substring(6) == "AM")
                    {


                        // Break 1 lies wholly before midnight and the rest after it, so only
                        // breaks 2 and 3 move. When no pattern in this group matches, the else-if
                        // re-tests breaks 1 and 2 with the values the first group left.
                        dt_ShiftBin2 = dt_ShiftBin2.AddDays(1);
                        dt_ShiftBout2 = dt_ShiftBout2.AddDays(1);
                        dt_ShiftBin3 = dt_ShiftBin3.AddDays(1);
                        dt_ShiftBout3 = dt_ShiftBout3.AddDays(1);

                        if (dt_ShiftBin1 > ShiftIn && dt_ShiftBin1 < ShiftOut && dt_ShiftBout1 > ShiftIn && dt_ShiftBout1 < ShiftOut
                            && dt_ShiftBin2 > ShiftIn && dt_ShiftBin2 < ShiftOut && dt_ShiftBout2 > ShiftIn && dt_ShiftBout2 < ShiftOut
                            && dt_ShiftBin3 > ShiftIn && dt_ShiftBin3 < ShiftOut && dt_ShiftBout3 > ShiftIn && dt_ShiftBout3 < ShiftOut)
                        {
                        }
                        else
                        {
                            ScriptManager.RegisterStartupScript(this, GetType(), "Alert", "alert('"
                                + rm.GetString("Alert_InvalidBreakTimings", ci) + "');", true);
                            return 0;
                        }
                    }
                    else if (strbrkIn1.Substring(6) == "PM" && strbrkOut1.Substring(6) == "PM"
                        && strbrkIn2.Substring(6) == "PM" && strbrkOut2.Substring(6) == "AM"
                        && strbrkIn3.Substring(6) == "AM" && strbrkOut3.Substring(6) == "AM")
                    {

                        // Breaks 1 and 2 start before midnight and break 2 ends after it, so break
                        // 2's end and all of break 3 move forward.
                        dt_ShiftBout2 = dt_ShiftBout2.AddDays(1);
                        dt_ShiftBin3 = dt_ShiftBin3.AddDays(1);
                        dt_ShiftBout3 = dt_ShiftBout3.AddDays(1);

                        if (dt_ShiftBin1 > ShiftIn && dt_ShiftBin1 < ShiftOut && dt_ShiftBout1 > ShiftIn && dt_ShiftBout1 < ShiftOut
                            && dt_ShiftBin2 > ShiftIn && dt_ShiftBin2 < ShiftOut && dt_ShiftBout2 > ShiftIn && dt_ShiftBout2 < ShiftOut
                            && dt_ShiftBin3 > ShiftIn && dt_ShiftBin3 < ShiftOut && dt_ShiftBout3 > ShiftIn && dt_ShiftBout3 < ShiftOut)
                        {
                        }
                        else
                        {
                            ScriptManager.RegisterStartupScript(this, GetType(), "Alert", "alert('"
                                + rm.GetString("Alert_InvalidBreakTimings", ci) + "');", true);
                            return 0;
                        }
                    }
                    else if (dt_ShiftBin1 > ShiftIn && dt_ShiftBin1 < ShiftOut && dt_ShiftBout1 > ShiftIn && dt_ShiftBout1 < ShiftOut
                            && dt_ShiftBin2 > ShiftIn && dt_ShiftBin2 < ShiftOut && dt_ShiftBout2 > ShiftIn && dt_ShiftBout2 < ShiftOut)
                    {
                    }
                    else
                    {
                        // Any pattern not matched here fails only when breaks 1 and 2 are not both
                        // inside the shift.
                        ScriptManager.RegisterStartupScript(this, GetType(), "Alert", "alert('"
                            + rm.GetString("Alert_InvalidBreakTimings", ci) + "');", true);
                        return 0;
                    }
                    // End 31 Jan 2008 2 BREAK WITH PM

                    if (strbrkIn1.Substring(6) == "PM" && strbrkOut1.Substring(6) == "PM"
                        && strbrkIn2.Substring(6) == "PM" && strbrkOut2.Substring(6) == "PM"
                        && strbrkIn3.Substring(6) == "AM" && strbrkOut3.Substring(6) == "AM")
                    {

                        // Breaks 1 and 2 lie wholly before midnight and break 3 after it, so only
                        // break 3 moves.
                        dt_ShiftBin3 = dt_ShiftBin3.AddDays(1);
                        dt_ShiftBout3 = dt_ShiftBout3.AddDays(1);

                        if (dt_ShiftBin1 > ShiftIn && dt_ShiftBin1 < ShiftOut && dt_ShiftBout1 > ShiftIn && dt_ShiftBout1 < ShiftOut
                            && dt_ShiftBin2 > ShiftIn && dt_ShiftBin2 < ShiftOut && dt_ShiftBout2 > ShiftIn && dt_ShiftBout2 < ShiftOut
                            && dt_ShiftBin3 > ShiftIn && dt_ShiftBin3 < ShiftOut && dt_ShiftBout3 > ShiftIn && dt_ShiftBout3 < ShiftOut)
                        {
                        }
                        else
                        {
                            ScriptManager.RegisterStartupScript(this, GetType(), "Alert", "alert('"
                                + rm.GetString("Alert_InvalidBreakTimings", ci) + "');", true);
                            return 0;
                        }
                    }
                    // Break 3 crosses midnight here, so only its end moves. Every other pattern
                    // falls to the else-if, which runs the full three-break containment test with
                    // the values already moved.
                    if (strbrkIn1.Substring(6) == "PM" && strbrkOut1.Substring(6) == "PM"
                        && strbrkIn2.Substring(6) == "PM" && strbrkOut2.Substring(6) == "PM"
                        && strbrkIn3.Substring(6) == "PM" && strbrkOut3.Substring(6) == "AM")
                    {

                        dt_ShiftBout3 = dt_ShiftBout3.AddDays(1);

                        if (dt_ShiftBin1 > ShiftIn && dt_ShiftBin1 < ShiftOut && dt_ShiftBout1 > ShiftIn && dt_ShiftBout1 < ShiftOut
                            && dt_ShiftBin2 > ShiftIn && dt_ShiftBin2 < ShiftOut && dt_ShiftBout2 > ShiftIn && dt_ShiftBout2 < ShiftOut
                            && dt_ShiftBin3 > ShiftIn && dt_ShiftBin3 < ShiftOut && dt_ShiftBout3 > ShiftIn && dt_ShiftBout3 < ShiftOut)
                        {
                        }
                        else
                        {
                            ScriptManager.RegisterStartupScript(this, GetType(), "Alert", "alert('"
                                + rm.GetString("Alert_InvalidBreakTimings", ci) + "');", true);
                            return 0;
                        }
                    }
                    else if (dt_ShiftBin1 > ShiftIn && dt_ShiftBin1 < ShiftOut && dt_ShiftBout1 > ShiftIn && dt_ShiftBout1 < ShiftOut
                       && dt_ShiftBin2 > ShiftIn && dt_ShiftBin2 < ShiftOut && dt_ShiftBout2 > ShiftIn && dt_ShiftBout2 < ShiftOut
                       && dt_ShiftBin3 > ShiftIn && dt_ShiftBin3 < ShiftOut && dt_ShiftBout3 > ShiftIn && dt_ShiftBout3 < ShiftOut)
                    {
                    }
                    else
                    {
                        ScriptManager.RegisterStartupScript(this, GetType(), "Alert", "alert('"
                            + rm.GetString("Alert_InvalidBreakTimings", ci) + "');", true);
                        return 0;
                    }
                }
                else
                {

                    // Day shift: nothing moves. Containment is tested in widening steps, break 1,
                    // then breaks 1 and 2, then all three. For example, breaks of 11:00 to 11:15
                    // AM, 01:00 to 01:30 PM and 04:00 to 04:15 PM all pass inside a 09:00 AM to
                    // 06:00 PM shift.
                    if (dt_ShiftBin1 > ShiftIn && dt_ShiftBin1 < ShiftOut && dt_ShiftBout1 > ShiftIn && dt_ShiftBout1 < ShiftOut)
                    {
                    }
                    else
                    {
                        ScriptManager.RegisterStartupScript(this, GetType(), "Alert", "alert('"
                            + rm.GetString("Alert_InvalidBreakTimings", ci) + "');", true);
                        return 0;
                    }

                    if (dt_ShiftBin1 > ShiftIn && dt_ShiftBin1 < ShiftOut && dt_ShiftBout1 > ShiftIn && dt_ShiftBout1 < ShiftOut
                            && dt_ShiftBin2 > ShiftIn && dt_ShiftBin2 < ShiftOut && dt_ShiftBout2 > ShiftIn && dt_ShiftBout2 < ShiftOut)
                    {
                    }
                    else
                    {
                        ScriptManager.RegisterStartupScript(this, GetType(), "Alert", "alert('"
                            + rm.GetString("Alert_InvalidBreakTimings", ci) + "');", true);
                        return 0;
                    }

                    if (dt_ShiftBin1 > ShiftIn && dt_ShiftBin1 < ShiftOut && dt_ShiftBout1 > ShiftIn && dt_ShiftBout1 < ShiftOut
                        && dt_ShiftBin2 > ShiftIn && dt_ShiftBin2 < ShiftOut && dt_ShiftBout2 > ShiftIn && dt_ShiftBout2 < ShiftOut
                        && dt_ShiftBin3 > ShiftIn && dt_ShiftBin3 < ShiftOut && dt_ShiftBout3 > ShiftIn && dt_ShiftBout3 < ShiftOut)
                    {
                    }
                    else
                    {
                        ScriptManager.RegisterStartupScript(this, GetType(), "Alert", "alert('"
                            + rm.GetString("Alert_InvalidBreakTimings", ci) + "');", true);
                        return 0;
                    }
                }

                // A break starting PM and ending AM spans midnight, so its end is taken on the
                // next day before the order check, unless the overnight checks above moved it.
                if (strbrkIn1.Substring(6) == "PM" && strbrkOut1.Substring(6) == "AM")
                {
                    if (dt_ShiftBout1.Date == dt_ShiftBin1.Date)
                    {
                        dt_ShiftBout1 = dt_ShiftBout1.AddDays(1);
                    }
                    // After any move, the end must not be before the start. The else-if below
                    // applies the same test to breaks that do not cross midnight, for example
                    // 03:00 PM to 02:00 PM.
                    if (dt_ShiftBout1 < dt_ShiftBin1)
                    {
                        ScriptManager.RegisterStartupScript(this, GetType(), "Alert", "alert('"
                            + rm.GetString("Alert_BreakstartTime1shouldbelessthanBreakendTime1", ci) + "');", true);
                        return 0;
                    }
                }
                else if (dt_ShiftBout1 < dt_ShiftBin1)
                {
                    ScriptManager.RegisterStartupScript(this, GetType(), "Alert", "alert('"
                        + rm.GetString("Alert_BreakstartTime1shouldbelessthanBreakendTime1", ci) + "');", true);
                    return 0;
                }

                // Break 2 gets the same date test and order check as break 1.
                if (strbrkIn2.Substring(6) == "PM" && strbrkOut2.Substring(6) == "AM")
                {
                    if (dt_ShiftBout2.Date == dt_ShiftBin2.Date)
                    {
                        dt_ShiftBout2 = dt_ShiftBout2.AddDays(1);
                    }
                    if (dt_ShiftBout2 < dt_ShiftBin2)
                    {
                        ScriptManager.RegisterStartupScript(this, GetType(), "Alert", "alert('"
                            + rm.GetString("Alert_BreakstartTime2shouldbelessthanBreakendTime2", ci) + "');", true);
                        return 0;
                    }
                }
                else if (dt_ShiftBout2 < dt_ShiftBin2)
                {
                    ScriptManager.RegisterStartupScript(this, GetType(), "Alert", "alert('"
                        + rm.GetString("Alert_BreakstartTime2shouldbelessthanBreakendTime2", ci) + "');", true);
                    return 0;
                }

                if (strbrkIn3.Substring(6) == "PM" && strbrkOut3.Substring(6) == "AM")
                {
                    dt_ShiftBout3 = dt_ShiftBout3.AddDays(1);
                    if (dt_ShiftBout3 < dt_ShiftBin3)
                    {
                        ScriptManager.RegisterStartupScript(this, GetType(), "Alert", "alert('"
                            + rm.GetString("Alert_BreakstartTime3shouldbelessthanBreakendTime3", ci) + "');", true);
                        return 0;
                    }
                }
                else if (dt_ShiftBout3 < dt_ShiftBin3)
                {
                    ScriptManager.RegisterStartupScript(this, GetType(), "Alert", "alert('"
                        + rm.GetString("Alert_BreakstartTime3shouldbelessthanBreakendTime3", ci) + "');", true);
                    return 0;
                }

                // Order between breaks: each break must start no earlier than the previous one
                // ends, and an exact touch was already refused by the text tests. For overnight
                // shifts the values are first moved again according to the pattern, so that both
                // sides of each comparison lie on the same day basis.
                if (strshiftIn.Substring(6) == "PM" && strShiftout.Substring(6) == "AM")
                {
                    if (strbrkIn1.Substring(6) == "AM" && strbrkOut1.Substring(6) == "AM"
                        && strbrkIn2.Substring(6) == "AM" && strbrkOut2.Substring(6) == "AM"
                        && strbrkIn3.Substring(6) == "AM" && strbrkOut3.Substring(6) == "AM")
                    {

                        // 30 Jan 2008 WITHOUT PM 
                        if (dt_ShiftBin2 < dt_ShiftBout1)
                        {
                            ScriptManager.RegisterStartupScript(this, GetType(), "Alert", "alert('"
                                + rm.GetString("Alert_BreakStartTime2shouldbegreaterthanBreakEndTime1", ci) + "');", true);
                            return 0;
                        }
                        if (dt_ShiftBin3 < dt_ShiftBout2)
                        {
                            ScriptManager.RegisterStartupScript(this, GetType(), "Alert", "alert('"
                                + rm.GetString("Alert_BreakStartTime3shouldbegreaterthanBreakEndTime2", ci) + "');", true);
                            return 0;
                        }
                        // End 30 Jan 2008 WITHOUT PM 

                    }
                    else if (strbrkIn1.Substring(6) == "PM" && strbrkOut1.Substring(6) == "AM"
                        && strbrkIn2.Substring(6) == "AM" && strbrkOut2.Substring(6) == "AM"
                        && strbrkIn3.Substring(6) == "AM" && strbrkOut3.Substring(6) == "AM")
                    {

                        // 30 Jan 2008 1 BREAK WITH PM 
                        dt_ShiftBout1 = dt_ShiftBout1.AddDays(1);
                        // Here break 1's end, break 2 and break 3 all receive one more day. The
                        // values being compared move together, so their relative order is the same
                        // as before the move.
                        dt_ShiftBin2 = dt_ShiftBin2.AddDays(1);
                        dt_ShiftBout2 = dt_ShiftBout2.AddDays(1);
                        dt_ShiftBin3 = dt_ShiftBin3.AddDays(1);
                        dt_ShiftBout3 = dt_ShiftBout3.AddDays(1);

                        if (dt_ShiftBin2 < dt_ShiftBout1)
                        {
                            ScriptManager.RegisterStartupScript(this, GetType(), "Alert", "alert('"
                                + rm.GetString("Alert_BreakStartTime2shouldbegreaterthanBreakEndTime1", ci) + "');", true);
                            return 0;
                        }
                        if (dt_ShiftBin3 < dt_ShiftBout2)
                        {
                            ScriptManager.RegisterStartupScript(this, GetType(), "Alert", "alert('"
                                + rm.GetString("Alert_BreakStartTime3shouldbegreaterthanBreakEndTime2", ci) + "');", true);
                            return 0;
                        }
                        // End 30 Jan 2008 1 BREAK WITH PM 

                    }
                    else if (strbrkIn1.Substring(6) == "PM" && strbrkOut1.Substring(6) == "PM"
                        && strbrkIn2.Substring(6) == "PM" && strbrkOut2.Substring(6) == "AM"
                        && strbrkIn3.Substring(6) == "AM" && strbrkOut3.Substring(6) == "AM")
                    {

                        dt_ShiftBout2 = dt_ShiftBout2.AddDays(1);
                        dt_ShiftBin3 = dt_ShiftBin3.AddDays(1);
                        dt_ShiftBout3 = dt_ShiftBout3.AddDays(1);

                        if (dt_ShiftBin2 < dt_ShiftBout1)
                        {
                            ScriptManager.RegisterStartupScript(this, GetType(), "Alert", "alert('"
                                + rm.GetString("Alert_BreakStartTime2shouldbegreaterthanBreakEndTime1", ci) + "');", true);
                            return 0;
                        }
                        if (dt_ShiftBin3 < dt_ShiftBout2)
                        {
                            ScriptManager.RegisterStartupScript(this, GetType(), "Alert", "alert('"
                                + rm.GetString("Alert_BreakStartTime3shouldbegreaterthanBreakEndTime2", ci) + "');", true);
                            return 0;
                        }

                    }
                    else if (strbrkIn1.Substring(6) == "AM" && strbrkOut1.Substring(6) == "AM"
                        && strbrkIn2.Substring(6) == "AM" && strbrkOut2.Substring(6) == "AM"
                        && strbrkIn3.Substring(6) == "PM" && strbrkOut3.Substring(6) == "AM")
                    {

                        // Only break 3 crosses midnight here; its end moves again while the
                        // earlier breaks keep their values.
                        dt_ShiftBout3 = dt_ShiftBout3.AddDays(1);

                        if (dt_ShiftBin2 < dt_ShiftBout1)
                        {
                            ScriptManager.RegisterStartupScript(this, GetType(), "Alert", "alert('"
                                + rm.GetString("Alert_BreakStartTime2shouldbegreaterthanBreakEndTime1", ci) + "');", true);
                            return 0;
                        }
                        if (dt_ShiftBin3 < dt_ShiftBout2)
                        {
                            ScriptManager.RegisterStartupScript(this, GetType(), "Alert", "alert('"
                                + rm.GetString("Alert_BreakStartTime3shouldbegreaterthanBreakEndTime2", ci) + "');", true);
                            return 0;
                        }
                    }
                    else
                    {
                        // The other patterns need no move: each break's times already lie on the
                        // days the containment checks above gave them.
                        if (dt_ShiftBin2 < dt_ShiftBout1)
                        {
                            // Break 2 may start at or after break 1's end, but not before it.
                            ScriptManager.RegisterStartupScript(this, GetType(), "Alert", "alert('"
                                + rm.GetString("Alert_BreakStartTime2shouldbegreaterthanBreakEndTime1", ci) + "');", true);
                            return 0;
                        }
                        if (dt_ShiftBin3 < dt_ShiftBout2)
                        {
                            ScriptManager.RegisterStartupScript(this, GetType(), "Alert", "alert('"
                                + rm.GetString("Alert_BreakStartTime3shouldbegreaterthanBreakEndTime2", ci) + "');", true);
                            return 0;
                        }
                    }

                }
                else
                {
                    // Day shift order: the three breaks in the containment example above pass. A
                    // second break starting 11:10 AM would be refused because it begins before
                    // break 1 ends at 11:15 AM.
                    if (dt_ShiftBin2 < dt_ShiftBout1)
                    {
                        ScriptManager.RegisterStartupScript(this, GetType(), "Alert", "alert('"
                            + rm.GetString("Alert_BreakStartTime2shouldbegreaterthanBreakEndTime1", ci) + "');", true);
                        return 0;
                    }
                    if (dt_ShiftBin3 < dt_ShiftBout2)
                    {
                        ScriptManager.RegisterStartupScript(this, GetType(), "Alert", "alert('"
                            + rm.GetString("Alert_BreakStartTime3shouldbegreaterthanBreakEndTime2", ci) + "');", true);
                        return 0;
                    }
                }
            }
            else if (txt_BreakStratTime1.Text != "" && txt_BreakEndTime1.Text != "" &&
                txt_BreakStartTime2.Text != "" && txt_BreakEndTime2.Text != "")
            {

                // BreakStart & BreakEnd isn't equal
                if (txt_BreakStratTime1.Text == txt_BreakEndTime1.Text)
                {
                    // From here on, the branch for breaks 1 and 2 repeats the text, shift and
                    // order steps of the three-break branch for those two breaks; break 3's fields
                    // are not read.
                    ScriptManager.RegisterStartupScript(this, GetType(), "Alert", "alert('"
                        + rm.GetString("Alert_BreakStartandEndTimeshouldnotbeequal", ci) + "');", true);
                    return 0;
                }
                if (txt_BreakStartTime2.Text == txt_BreakEndTime2.Text)
                {
                    ScriptManager.RegisterStartupScript(this, GetType(), "Alert", "alert('"
                        + rm.GetString("Alert_BreakStartandEndTimeshouldnotbeequal", ci) + "');", true);
                    return 0;
                }
                // End Break End & Start not equal

                // Break 1 End & Break 2 Start is not equal
                if (txt_BreakEndTime1.Text == txt_BreakStartTime2.Text)
                {
                    ScriptManager.RegisterStartupScript(this, GetType(), "Alert", "alert('"
                        + rm.GetString("Alert_FirstBreakTimeNotEqualToSecondBreakTime", ci) + "');", true);
                    return 0;
                }
                // End Break 1 End & Break 2 Start is not equal

                ShiftIn = Convert.ToDateTime(txt_ShiftInTime.Text);
                // In this branch each break's own start and end order is checked before the
                // overnight containment moves, which is the reverse of the three-break branch.
                ShiftOut = Convert.ToDateTime(txt_ShiftOuttime.Text);
                dt_ShiftBin1 = Convert.ToDateTime(txt_BreakStratTime1.Text);
                dt_ShiftBout1 = Convert.ToDateTime(txt_BreakEndTime1.Text);
                dt_ShiftBin2 = Convert.ToDateTime(txt_BreakStartTime2.Text);
                dt_ShiftBout2 = Convert.ToDateTime(txt_BreakEndTime2.Text);

                strshiftIn = (Convert.ToDateTime(txt_ShiftInTime.Text)).ToString("hh:mm tt");
                strShiftout = (Convert.ToDateTime(txt_ShiftOuttime.Text)).ToString("hh:mm tt");

                strbrkIn1 = (Convert.ToDateTime(txt_BreakStratTime1.Text)).ToString("hh:mm tt");
                strbrkOut1 = (Convert.ToDateTime(txt_BreakEndTime1.Text)).ToString("hh:mm tt");

                strbrkIn2 = (Convert.ToDateTime(txt_BreakStartTime2.Text)).ToString("hh:mm tt");
                strbrkOut2 = (Convert.ToDateTime(txt_BreakEndTime2.Text)).ToString("hh:mm tt");

                if (strshiftIn.Substring(6) == "PM" && strShiftout.Substring(6) == "AM")
                {
                    ShiftOut = ShiftOut.AddDays(1); // '24 Hours' Shift
                }
                else
                {
                    if (ShiftIn > ShiftOut)
                    {
                        ScriptManager.RegisterStartupScript(this, GetType(), "Alert", "alert('"
                            + rm.GetString("Alert_ShiftInTimeShouldbelessthanShiftOutTime", ci) + "');", true);
                        return 0;
                    }

                }

                // A break from PM to AM has its end moved here first. The containment block below
                // moves that end again only when its date still equals the start's date, which
                // after this move it does not.
                if (strbrkIn1.Substring(6) == "PM" && strbrkOut1.Substring(6) == "AM")
                {
                    dt_ShiftBout1 = dt_ShiftBout1.AddDays(1);
                    if (dt_ShiftBout1 < dt_ShiftBin1)
                    {
                        ScriptManager.RegisterStartupScript(this, GetType(), "Alert", "alert('"
                            + rm.GetString("Alert_BreakstartTime1shouldbelessthanBreakendTime1", ci) + "');", true);
                        return 0;
                    }
                }
                else if (dt_ShiftBout1 < dt_ShiftBin1)
                {
                    ScriptManager.RegisterStartupScript(this, GetType(), "Alert", "alert('"
                        + rm.GetString("Alert_BreakstartTime1shouldbelessthanBreakendTime1", ci) + "');", true);
                    return 0;
                }

                if (strbrkIn2.Substring(6) == "PM" && strbrkOut2.Substring(6) == "AM")
                {
                    dt_ShiftBout2 = dt_ShiftBout2.AddDays(1);
                    if (dt_ShiftBout2 < dt_ShiftBin2)
                    {
                        ScriptManager.RegisterStartupScript(this, GetType(), "Alert", "alert('"
                            + rm.GetString("Alert_BreakstartTime2shouldbelessthanBreakendTime2", ci) + "');", true);
                        return 0;
                    }
                }
                else if (dt_ShiftBout2 < dt_ShiftBin2)
                {
                    ScriptManager.RegisterStartupScript(this, GetType(), "Alert", "alert('"
                        + rm.GetString("Alert_BreakstartTime2shouldbelessthanBreakendTime2", ci) + "');", true);
                    return 0;
                }

                // 30 Jan 2008 Without PM
                if (strshiftIn.Substring(6) == "PM" && strShiftout.Substring(6) == "AM")
                {
                    // All four break times after midnight: every one moves a day before the
                    // containment test. For example, a 10:00 PM to 06:00 AM shift with breaks
                    // 01:00 to 01:30 AM and 03:00 to 03:15 AM passes.
                    if (strbrkIn1.Substring(6) == "AM" && strbrkOut1.Substring(6) == "AM"
                        && strbrkIn2.Substring(6) == "AM" && strbrkOut2.Substring(6) == "AM")
                    {

                        dt_ShiftBin1 = dt_ShiftBin1.AddDays(1);
                        dt_ShiftBout1 = dt_ShiftBout1.AddDays(1);
                        dt_ShiftBin2 = dt_ShiftBin2.AddDays(1);
                        dt_ShiftBout2 = dt_ShiftBout2.AddDays(1);

                        if (dt_ShiftBin1 > ShiftIn && dt_ShiftBin1 < ShiftOut && dt_ShiftBout1 > ShiftIn && dt_ShiftBout1 < ShiftOut
                            && dt_ShiftBin2 > ShiftIn && dt_ShiftBin2 < ShiftOut && dt_ShiftBout2 > ShiftIn && dt_ShiftBout2 < ShiftOut)
                        {
                        }
                        else
                        {
                            ScriptManager.RegisterStartupScript(this, GetType(), "Alert", "alert('"
                                + rm.GetString("Alert_InvalidBreakTimings", ci) + "');", true);
                            return 0;
                        }
                    }
                    // End 30 Jan 2008 Without PM
                    // '24 Hours' Shift

                    else if (strbrkIn1.Substring(6) == "PM" && strbrkOut1.Substring(6) == "AM"
                        && strbrkIn2.Substring(6) == "AM" && strbrkOut2.Substring(6) == "AM")
                    {


                        // The date test keeps a break end that was already moved once from moving
                        // a second day.
                        if (dt_ShiftBout1.Date == dt_ShiftBin1.Date)
                        {
                            dt_ShiftBout1 = dt_ShiftBout1.AddDays(1);
                        }

                        dt_ShiftBin2 = dt_ShiftBin2.AddDays(1);
                        dt_ShiftBout2 = dt_ShiftBout2.AddDays(1);

                        if (dt_ShiftBin1 > ShiftIn && dt_ShiftBin1 < ShiftOut && dt_ShiftBout1 > ShiftIn && dt_ShiftBout1 < ShiftOut
                            && dt_ShiftBin2 > ShiftIn && dt_ShiftBin2 < ShiftOut && dt_ShiftBout2 > ShiftIn && dt_ShiftBout2 < ShiftOut)
                        {
                        }
                        else
                        {
                            ScriptManager.RegisterStartupScript(this, GetType(), "Alert", "alert('"
                                + rm.GetString("Alert_InvalidBreakTimings", ci) + "');", true);
                            return 0;
                        }
                    }
                    else if (dt_ShiftBin1 > ShiftIn && dt_ShiftBin1 < ShiftOut && dt_ShiftBout1 > ShiftIn && dt_ShiftBout1 < ShiftOut)
                    {
                    }
                    else
                    {
                        ScriptManager.RegisterStartupScript(this, GetType(), "Alert", "alert('"
                            + rm.GetString("Alert_InvalidBreakTimings", ci) + "');", true);
                        return 0;
                    }

                    // Break 1 lies wholly before midnight and break 2 after it, so only break 2
                    // moves before the pair is tested.
                    if (strbrkIn1.Substring(6) == "PM" && strbrkOut1.Substring(6) == "PM"
                        && strbrkIn2.Substring(6) == "AM" && strbrkOut2.Substring(6) == "AM")
                    {


                        dt_ShiftBin2 = dt_ShiftBin2.AddDays(1);
                        dt_ShiftBout2 = dt_ShiftBout2.AddDays(1);

                        if (dt_ShiftBin1 > ShiftIn && dt_ShiftBin1 < ShiftOut && dt_ShiftBout1 > ShiftIn && dt_ShiftBout1 < ShiftOut
                            && dt_ShiftBin2 > ShiftIn && dt_ShiftBin2 < ShiftOut && dt_ShiftBout2 > ShiftIn && dt_ShiftBout2 < ShiftOut)
                        {
                        }

                        else
                        {
                            ScriptManager.RegisterStartupScript(this, GetType(), "Alert", "alert('"
                                + rm.GetString("Alert_InvalidBreakTimings", ci) + "');", true);
                            return 0;
                        }
                    }
                    else if (dt_ShiftBin1 > ShiftIn && dt_ShiftBin1 < ShiftOut && dt_ShiftBout1 > ShiftIn && dt_ShiftBout1 < ShiftOut
                            && dt_ShiftBin2 > ShiftIn && dt_ShiftBin2 < ShiftOut && dt_ShiftBout2 > ShiftIn && dt_ShiftBout2 < ShiftOut)
                    {
                    }
                    else
                    {
                        ScriptManager.RegisterStartupScript(this, GetType(), "Alert", "alert('"
                            + rm.GetString("Alert_InvalidBreakTimings", ci) + "');", true);
                        return 0;
                    }
                }

                else
                {

                    // Day shift: break 1 is tested alone and then together with break 2, so the
                    // first break outside the shift triggers the alert.
                    if (dt_ShiftBin1 > ShiftIn && dt_ShiftBin1 < ShiftOut && dt_ShiftBout1 > ShiftIn && dt_ShiftBout1 < ShiftOut)
                    {
                    }
                    else
                    {
                        ScriptManager.RegisterStartupScript(this, GetType(), "Alert", "alert('"
                            + rm.GetString("Alert_InvalidBreakTimings", ci) + "');", true);
                        return 0;
                    }

                    if (dt_ShiftBin1 > ShiftIn && dt_ShiftBin1 < ShiftOut && dt_ShiftBout1 > ShiftIn && dt_ShiftBout1 < ShiftOut
                        && dt_ShiftBin2 > ShiftIn && dt_ShiftBin2 < ShiftOut && dt_ShiftBout2 > ShiftIn && dt_ShiftBout2 < ShiftOut)
                    {
                    }

                    else
                    {
                        ScriptManager.RegisterStartupScript(this, GetType(), "Alert", "alert('"
                            + rm.GetString("Alert_InvalidBreakTimings", ci) + "');", true);
                        return 0;
                    }
                }
                // End 30 Jan 2008 Without PM

                if (strshiftIn.Substring(6) == "PM" && strShiftout.Substring(6) == "AM")
                {
                    // 30 Jan 2008  WITHOUT PM
                    if (strbrkIn1.Substring(6) == "AM" && strbrkOut1.Substring(6) == "AM"
                        && strbrkIn2.Substring(6) == "AM" && strbrkOut2.Substring(6) == "AM")
                    {
                        // In the all-AM pattern the values were already moved by the containment
                        // block, so break 2's start and break 1's end are compared on the same
                        // day.
                        if (dt_ShiftBin2 < dt_ShiftBout1)
                        {
                            ScriptManager.RegisterStartupScript(this, GetType(), "Alert", "alert('"
                                + rm.GetString("Alert_BreakStartTime2shouldbegreaterthanBreakEndTime1", ci) + "');", true);
                            return 0;
                        }
                    }
                    // End 30 Jan 2008  WITHOUT PM
                    // 30 Jan 2008 WITH PM
                    else if (strbrkIn1.Substring(6) == "PM" && strbrkOut1.Substring(6) == "AM"
                        && strbrkIn2.Substring(6) == "AM" && strbrkOut2.Substring(6) == "AM")
                    {
                        // Both compared values receive one more day here, so their relative order
                        // is the same as before the move.
                        dt_ShiftBout1 = dt_ShiftBout1.AddDays(1);
                        dt_ShiftBin2 = dt_ShiftBin2.AddDays(1);
                        if (dt_ShiftBin2 < dt_ShiftBout1)
                        {
                            ScriptManager.RegisterStartupScript(this, GetType(), "Alert", "alert('"
                                + rm.GetString("Alert_BreakStartTime2shouldbegreaterthanBreakEndTime1", ci) + "');", true);
                            return 0;
                        }
                    }
                    // End 30 Jan 2008 WITH PM
                    else if (dt_ShiftBin2 < dt_ShiftBout1)
                    {
                        ScriptManager.RegisterStartupScript(this, GetType(), "Alert", "alert('"
                            + rm.GetString("Alert_BreakStartTime2shouldbegreaterthanBreakEndTime1", ci) + "');", true);
                        return 0;
                    }
                }
                else
                {
                    if (dt_ShiftBin2 < dt_ShiftBout1)
                    {
                        ScriptManager.RegisterStartupScript(this, GetType(), "Alert", "alert('"
                            + rm.GetString("Alert_BreakStartTime2shouldbegreaterthanBreakEndTime1", ci) + "');", true);
                        return 0;
                    }
                }
            }
            else if (txt_BreakStratTime1.Text != "" && txt_BreakEndTime1.Text != "" &&
                txt_BreakStartTime3.Text != "" && txt_BreakEndTime3.Text != "")
            {

                // BreakStart & BreakEnd isn't equal
                if (txt_BreakStratTime1.Text == txt_BreakEndTime1.Text)
                {
                    // The branch for breaks 1 and 3 with break 2 empty follows the same steps as
                    // the 1-and-2 branch, with break 3 taking break 2's place.
                    ScriptManager.RegisterStartupScript(this, GetType(), "Alert", "alert('"
                        + rm.GetString("Alert_BreakStartandEndTimeshouldnotbeequal", ci) + "');", true);
                    return 0;
                }
                if (txt_BreakStartTime3.Text == txt_BreakEndTime3.Text)
                {
                    ScriptManager.RegisterStartupScript(this, GetType(), "Alert", "alert('"
                        + rm.GetString("Alert_BreakStartandEndTimeshouldnotbeequal", ci) + "');", true);
                    return 0;
                }
                // End Break End & Start not equal

                // Break 1 End & Break 3 Start is not equal
                if (txt_BreakEndTime1.Text == txt_BreakStartTime3.Text)
                {
                    // Break 1 may not end at the same text as break 3 starts, because with break 2
                    // empty the two are consecutive.
                    ScriptManager.RegisterStartupScript(this, GetType(), "Alert", "alert('"
                        + rm.GetString("Alert_FirstBreakTimeNotEqualToThirdBreakTime", ci) + "');", true);
                    return 0;
                }
                // End Break 1 End & Break 3 Start is not equal

                ShiftIn = Convert.ToDateTime(txt_ShiftInTime.Text);
                ShiftOut = Convert.ToDateTime(txt_ShiftOuttime.Text);
                dt_ShiftBin1 = Convert.ToDateTime(txt_BreakStratTime1.Text);
                dt_ShiftBout1 = Convert.ToDateTime(txt_BreakEndTime1.Text);
                dt_ShiftBin3 = Convert.ToDateTime(txt_BreakStartTime3.Text);
                dt_ShiftBout3 = Convert.ToDateTime(txt_BreakEndTime3.Text);

                strshiftIn = (Convert.ToDateTime(txt_ShiftInTime.Text)).ToString("hh:mm tt");
                strShiftout = (Convert.ToDateTime(txt_ShiftOuttime.Text)).ToString("hh:mm tt");

                strbrkIn1 = (Convert.ToDateTime(txt_BreakStratTime1.Text)).ToString("hh:mm tt");
                strbrkOut1 = (Convert.ToDateTime(txt_BreakEndTime1.Text)).ToString("hh:mm tt");

                strbrkIn3 = (Convert.ToDateTime(txt_BreakStartTime3.Text)).ToString("hh:mm tt");
                strbrkOut3 = (Convert.ToDateTime(txt_BreakEndTime3.Text)).ToString("hh:mm tt");

                if (strshiftIn.Substring(6) == "PM" && strShiftout.Substring(6) == "AM")
                {
                    ShiftOut = ShiftOut.AddDays(1); // '24 Hours' Shift
                }
                else
                {
                    if (ShiftIn > ShiftOut)
                    {
                        ScriptManager.RegisterStartupScript(this, GetType(), "Alert", "alert('"
                            + rm.GetString("Alert_ShiftInTimeShouldbelessthanShiftOutTime", ci) + "');", true);
                        return 0;
                    }

                }

                // As in the 1-and-2 branch, the end of a PM-to-AM break moves here before
                // containment, and the date test below stops it from moving again.
                if (strbrkIn1.Substring(6) == "PM" && strbrkOut1.Substring(6) == "AM")
                {
                    dt_ShiftBout1 = dt_ShiftBout1.AddDays(1);
                    if (dt_ShiftBout1 < dt_ShiftBin1)
                    {
                        ScriptManager.RegisterStartupScript(this, GetType(), "Alert", "alert('"
                            + rm.GetString("Alert_BreakstartTime1shouldbelessthanBreakendTime1", ci) + "');", true);
                        return 0;
                    }
                }
                else if (dt_ShiftBout1 < dt_ShiftBin1)
                {
                    ScriptManager.RegisterStartupScript(this, GetType(), "Alert", "alert('"
                        + rm.GetString("Alert_BreakstartTime1shouldbelessthanBreakendTime1", ci) + "');", true);
                    return 0;
                }

                if (strbrkIn3.Substring(6) == "PM" && strbrkOut3.Substring(6) == "AM")
                {
                    dt_ShiftBout3 = dt_ShiftBout3.AddDays(1);
                    if (dt_ShiftBout3 < dt_ShiftBin3)
                    {
                        ScriptManager.RegisterStartupScript(this, GetType(), "Alert", "alert('"
                            + rm.GetString("Alert_BreakstartTime3shouldbelessthanBreakendTime3", ci) + "');", true);
                        return 0;
                    }
                }
                else if (dt_ShiftBout3 < dt_ShiftBin3)
                {
                    ScriptManager.RegisterStartupScript(this, GetType(), "Alert", "alert('"
                        + rm.GetString("Alert_BreakstartTime3shouldbelessthanBreakendTime3", ci) + "');", true);
                    return 0;
                }

                if (strshiftIn.Substring(6) == "PM" && strShiftout.Substring(6) == "AM")
                {
                    // Overnight patterns for breaks 1 and 3: all AM moves both breaks, and break 1
                    // from PM to AM moves its end and break 3. Any other pattern only needs break
                    // 1 inside at this point.
                    if (strbrkIn1.Substring(6) == "AM" && strbrkOut1.Substring(6) == "AM"
                        && strbrkIn3.Substring(6) == "AM" && strbrkOut3.Substring(6) == "AM")
                    {
                        dt_ShiftBin1 = dt_ShiftBin1.AddDays(1);
                        dt_ShiftBout1 = dt_ShiftBout1.AddDays(1);
                        dt_ShiftBin3 = dt_ShiftBin3.AddDays(1);
                        dt_ShiftBout3 = dt_ShiftBout3.AddDays(1);

                        if (dt_ShiftBin1 > ShiftIn && dt_ShiftBin1 < ShiftOut && dt_ShiftBout1 > ShiftIn && dt_ShiftBout1 < ShiftOut
                            && dt_ShiftBin3 > ShiftIn && dt_ShiftBin3 < ShiftOut && dt_ShiftBout3 > ShiftIn && dt_ShiftBout3 < ShiftOut)
                        {
                        }

                        else
                        {
                            ScriptManager.RegisterStartupScript(this, GetType(), "Alert", "alert('"
                                + rm.GetString("Alert_InvalidBreakTimings", ci) + "');", true);
                            return 0;
                        }
                    }

                    else if (strbrkIn1.Substring(6) == "PM" && strbrkOut1.Substring(6) == "AM"
                        && strbrkIn3.Substring(6) == "AM" && strbrkOut3.Substring(6) == "AM")
                    {

                        // Skips the extra day when break 1's end was already moved above.
                        if (dt_ShiftBout1.Date == dt_ShiftBin1.Date)
                        {
                            dt_ShiftBout1 = dt_ShiftBout1.AddDays(1);
                        }
                        dt_ShiftBin3 = dt_ShiftBin3.AddDays(1);
                        dt_ShiftBout3 = dt_ShiftBout3.AddDays(1);

                        if (dt_ShiftBin1 > ShiftIn && dt_ShiftBin1 < ShiftOut && dt_ShiftBout1 > ShiftIn && dt_ShiftBout1 < ShiftOut
                            && dt_ShiftBin3 > ShiftIn && dt_ShiftBin3 < ShiftOut && dt_ShiftBout3 > ShiftIn && dt_ShiftBout3 < ShiftOut)
                        {
                        }
                        else
                        {
                            ScriptManager.RegisterStartupScript(this, GetType(), "Alert", "alert('"
                                + rm.GetString("Alert_InvalidBreakTimings", ci) + "');", true);
                            return 0;
                        }
                    }

                    else if (dt_ShiftBin1 > ShiftIn && dt_ShiftBin1 < ShiftOut && dt_ShiftBout1 > ShiftIn && dt_ShiftBout1 < ShiftOut)
                    {
                    }
                    else
                    {
                        ScriptManager.RegisterStartupScript(this, GetType(), "Alert", "alert('"
                            + rm.GetString("Alert_InvalidBreakTimings", ci) + "');", true);
                        return 0;
                    }

                    // Break 1 wholly in the PM and break 3 wholly in the AM: only break 3 moves
                    // before both are tested.
                    if (strbrkIn1.Substring(6) == "PM" && strbrkOut1.Substring(6) == "PM"
                        && strbrkIn3.Substring(6) == "AM" && strbrkOut3.Substring(6) == "AM")
                    {
                        dt_ShiftBin3 = dt_ShiftBin3.AddDays(1);
                        dt_ShiftBout3 = dt_ShiftBout3.AddDays(1);
                        if (dt_ShiftBin1 > ShiftIn && dt_ShiftBin1 < ShiftOut && dt_ShiftBout1 > ShiftIn && dt_ShiftBout1 < ShiftOut
                            && dt_ShiftBin3 > ShiftIn && dt_ShiftBin3 < ShiftOut && dt_ShiftBout3 > ShiftIn && dt_ShiftBout3 < ShiftOut)
                        {
                        }
                        else
                        {
                            ScriptManager.RegisterStartupScript(this, GetType(), "Alert", "alert('"
                                + rm.GetString("Alert_InvalidBreakTimings", ci) + "');", true);
                            return 0;
                        }

                    }
                    else if (dt_ShiftBin1 > ShiftIn && dt_ShiftBin1 < ShiftOut && dt_ShiftBout1 > ShiftIn && dt_ShiftBout1 < ShiftOut
                        && dt_ShiftBin3 > ShiftIn && dt_ShiftBin3 < ShiftOut && dt_ShiftBout3 > ShiftIn && dt_ShiftBout3 < ShiftOut)
                    {
                    }
                    else
                    {
                        ScriptManager.RegisterStartupScript(this, GetType(), "Alert", "alert('"
                            + rm.GetString("Alert_InvalidBreakTimings", ci) + "');", true);
                        return 0;
                    }
                }
                else
                {

                    // Day shift: break 1 is tested alone and then with break 3, each strictly
                    // inside the shift.
                    if (dt_ShiftBin1 > ShiftIn && dt_ShiftBin1 < ShiftOut && dt_ShiftBout1 > ShiftIn && dt_ShiftBout1 < ShiftOut)
                    {
                    }
                    else
                    {
                        ScriptManager.RegisterStartupScript(this, GetType(), "Alert", "alert('"
                            + rm.GetString("Alert_InvalidBreakTimings", ci) + "');", true);
                        return 0;
                    }

                    if (dt_ShiftBin1 > ShiftIn && dt_ShiftBin1 < ShiftOut && dt_ShiftBout1 > ShiftIn && dt_ShiftBout1 < ShiftOut
                        && dt_ShiftBin3 > ShiftIn && dt_ShiftBin3 < ShiftOut && dt_ShiftBout3 > ShiftIn && dt_ShiftBout3 < ShiftOut)
                    {
                    }
                    else
                    {
                        ScriptManager.RegisterStartupScript(this, GetType(), "Alert", "alert('"
                            + rm.GetString("Alert_InvalidBreakTimings", ci) + "');", true);
                        return 0;
                    }
                }

                if (strshiftIn.Substring(6) == "PM" && strShiftout.Substring(6) == "AM")
                {
                    // 30 Jan 2008 Without PM
                    if (strbrkIn1.Substring(6) == "AM" && strbrkOut1.Substring(6) == "AM"
                        && strbrkIn3.Substring(6) == "AM" && strbrkOut3.Substring(6) == "AM")
                    {
                        // Break 3 must start no earlier than break 1 ends.
                        if (dt_ShiftBin3 < dt_ShiftBout1)
                        {
                            ScriptManager.RegisterStartupScript(this, GetType(), "Alert", "alert('"
                                + rm.GetString("Alert_BreakStartTime3shouldbegreaterthanBreakEndTime1", ci) + "');", true);
                            return 0;
                        }
                    }
                    //End 30 Jan 2008 Without PM
                    // 30 Jan 2008 With PM
                    else if (strbrkIn1.Substring(6) == "PM" && strbrkOut1.Substring(6) == "AM"
                        && strbrkIn3.Substring(6) == "AM" && strbrkOut3.Substring(6) == "AM")
                    {
                        // Both compared values get one more day, so their relative order stays the
                        // same.
                        dt_ShiftBout1 = dt_ShiftBout1.AddDays(1);
                        dt_ShiftBin3 = dt_ShiftBin3.AddDays(1);
                        if (dt_ShiftBin3 < dt_ShiftBout1)
                        {
                            ScriptManager.RegisterStartupScript(this, GetType(), "Alert", "alert('"
                                + rm.GetString("Alert_BreakStartTime3shouldbegreaterthanBreakEndTime1", ci) + "');", true);
                            return 0;
                        }
                    }
                    else if (dt_ShiftBin3 < dt_ShiftBout1)
                    {
                        ScriptManager.RegisterStartupScript(this, GetType(), "Alert", "alert('"
                            + rm.GetString("Alert_BreakStartTime3shouldbegreaterthanBreakEndTime1", ci) + "');", true);
                        return 0;
                    }
                    // End 30 Jan 2008 With PM
                }
                else
                {
                    if (dt_ShiftBin3 < dt_ShiftBout1)
                    {
                        ScriptManager.RegisterStartupScript(this, GetType(), "Alert", "alert('"
                            + rm.GetString("Alert_BreakStartTime3shouldbegreaterthanBreakEndTime1", ci) + "');", true);
                        return 0;
                    }
                }
            }
            else if (txt_BreakStartTime2.Text != "" && txt_BreakEndTime2.Text != "" &&
                txt_BreakStartTime3.Text != "" && txt_BreakEndTime3.Text != "")
            {

                // BreakStart & BreakEnd isn't equal
                if (txt_BreakStartTime2.Text == txt_BreakEndTime2.Text)
                {
                    // The branch for breaks 2 and 3 with break 1 empty mirrors the 1-and-3 branch,
                    // with break 2 taking break 1's place.
                    ScriptManager.RegisterStartupScript(this, GetType(), "Alert", "alert('"
                        + rm.GetString("Alert_BreakStartandEndTimeshouldnotbeequal", ci) + "');", true);
                    return 0;
                }
                if (txt_BreakStartTime3.Text == txt_BreakEndTime3.Text)
                {
                    ScriptManager.RegisterStartupScript(this, GetType(), "Alert", "alert('"
                        + rm.GetString("Alert_BreakStartandEndTimeshouldnotbeequal", ci) + "');", true);
                    return 0;
                }
                // End Break End & Start not equal

                // Break 2 End & Break 3 Start is not equal
                if (txt_BreakEndTime2.Text == txt_BreakStartTime3.Text)
                {
                    // Breaks 2 and 3 may not touch at the same text.
                    ScriptManager.RegisterStartupScript(this, GetType(), "Alert", "alert('"
                        + rm.GetString("Alert_SecondBreakTimeNotEqualToThirdBreakTime", ci) + "');", true);
                    return 0;
                }
                // End Break 2 End & Break 3 Start is not equal

                ShiftIn = Convert.ToDateTime(txt_ShiftInTime.Text);
                ShiftOut = Convert.ToDateTime(txt_ShiftOuttime.Text);

                // Break 1's fields are not parsed in this branch, because its pair is incomplete.
                dt_ShiftBin2 = Convert.ToDateTime(txt_BreakStartTime2.Text);
                dt_ShiftBout2 = Convert.ToDateTime(txt_BreakEndTime2.Text);
                dt_ShiftBin3 = Convert.ToDateTime(txt_BreakStartTime3.Text);
                dt_ShiftBout3 = Convert.ToDateTime(txt_BreakEndTime3.Text);
                strshiftIn = (Convert.ToDateTime(txt_ShiftInTime.Text)).ToString("hh:mm tt");
                strShiftout = (Convert.ToDateTime(txt_ShiftOuttime.Text)).ToString("hh:mm tt");

                strbrkIn2 = (Convert.ToDateTime(txt_BreakStartTime2.Text)).ToString("hh:mm tt");
                strbrkOut2 = (Convert.ToDateTime(txt_BreakEndTime2.Text)).ToString("hh:mm tt");

                strbrkIn3 = (Convert.ToDateTime(txt_BreakStartTime3.Text)).ToString("hh:mm tt");
                strbrkOut3 = (Convert.ToDateTime(txt_BreakEndTime3.Text)).ToString("hh:mm tt");

                if (strshiftIn.Substring(6) == "PM" && strShiftout.Substring(6) == "AM")
                {
                    ShiftOut = ShiftOut.AddDays(1); // '24 Hours' Shift
                }
                else
                {
                    if (ShiftIn > ShiftOut)
                    {
                        ScriptManager.RegisterStartupScript(this, GetType(), "Alert", "alert('"
                            + rm.GetString("Alert_ShiftInTimeShouldbelessthanShiftOutTime", ci) + "');", true);
                        return 0;
                    }
                }

                // The end of a PM-to-AM break 2 moves before containment, and the date test in the
                // overnight block below keeps it from moving again.
                if (strbrkIn2.Substring(6) == "PM" && strbrkOut2.Substring(6) == "AM")
                {
                    dt_ShiftBout2 = dt_ShiftBout2.AddDays(1);
                    if (dt_ShiftBout2 < dt_ShiftBin2)
                    {
                        ScriptManager.RegisterStartupScript(this, GetType(), "Alert", "alert('"
                            + rm.GetString("Alert_BreakstartTime2shouldbelessthanBreakendTime2", ci) + "');", true);
                        return 0;
                    }
                }
                else if (dt_ShiftBout2 < dt_ShiftBin2)
                {
                    ScriptManager.RegisterStartupScript(this, GetType(), "Alert", "alert('"
                        + rm.GetString("Alert_BreakstartTime2shouldbelessthanBreakendTime2", ci) + "');", true);
                    return 0;
                }

                if (strbrkIn3.Substring(6) == "PM" && strbrkOut3.Substring(6) == "AM")
                {
                    dt_ShiftBout3 = dt_ShiftBout3.AddDays(1);
                    if (dt_ShiftBout3 < dt_ShiftBin3)
                    {
                        ScriptManager.RegisterStartupScript(this, GetType(), "Alert", "alert('"
                            + rm.GetString("Alert_BreakstartTime3shouldbelessthanBreakendTime3", ci) + "');", true);
                        return 0;
                    }
                }
                else if (dt_ShiftBout3 < dt_ShiftBin3)
                {
                    ScriptManager.RegisterStartupScript(this, GetType(), "Alert", "alert('"
                        + rm.GetString("Alert_BreakstartTime3shouldbelessthanBreakendTime3", ci) + "');", true);
                    return 0;
                }

                if (strshiftIn.Substring(6) == "PM" && strShiftout.Substring(6) == "AM")
                {
                    // 30 Jan 2008 Without PM
                    if (strbrkIn2.Substring(6) == "AM" && strbrkOut2.Substring(6) == "AM"
                        && strbrkIn3.Substring(6) == "AM" && strbrkOut3.Substring(6) == "AM")
                    {

                        // All break times after midnight: breaks 2 and 3 both move to tomorrow
                        // before the containment test.
                        dt_ShiftBin2 = dt_ShiftBin2.AddDays(1);
                        dt_ShiftBout2 = dt_ShiftBout2.AddDays(1);
                        dt_ShiftBin3 = dt_ShiftBin3.AddDays(1);
                        dt_ShiftBout3 = dt_ShiftBout3.AddDays(1);
                        if (dt_ShiftBin2 > ShiftIn && dt_ShiftBin2 < ShiftOut && dt_ShiftBout2 > ShiftIn && dt_ShiftBout2 < ShiftOut
                            && dt_ShiftBin3 > ShiftIn && dt_ShiftBin3 < ShiftOut && dt_ShiftBout3 > ShiftIn && dt_ShiftBout3 < ShiftOut)
                        {
                        }
                        else
                        {
                            ScriptManager.RegisterStartupScript(this, GetType(), "Alert", "alert('"
                                + rm.GetString("Alert_InvalidBreakTimings", ci) + "');", true);
                            return 0;
                        }
                    }
                    // End 30 Jan 2008 Without PM

                    else if (strbrkIn2.Substring(6) == "PM" && strbrkOut2.Substring(6) == "AM"
                        && strbrkIn3.Substring(6) == "AM" && strbrkOut3.Substring(6) == "AM")
                    {

                        // Skips the extra day when break 2's end was already moved above.
                        if (dt_ShiftBout2.Date == dt_ShiftBin2.Date)
                        {
                            dt_ShiftBout2 = dt_ShiftBout2.AddDays(1);
                        }
                        dt_ShiftBin3 = dt_ShiftBin3.AddDays(1);
                        dt_ShiftBout3 = dt_ShiftBout3.AddDays(1);


                        if (dt_ShiftBin2 > ShiftIn && dt_ShiftBin2 < ShiftOut && dt_ShiftBout2 > ShiftIn && dt_ShiftBout2 < ShiftOut
                            && dt_ShiftBin3 > ShiftIn && dt_ShiftBin3 < ShiftOut && dt_ShiftBout3 > ShiftIn && dt_ShiftBout3 < ShiftOut)
                        {
                        }
                        else
                        {
                            ScriptManager.RegisterStartupScript(this, GetType(), "Alert", "alert('"
                                + rm.GetString("Alert_InvalidBreakTimings", ci) + "');", true);
                            return 0;
                        }
                    }

                    else if (dt_ShiftBin2 > ShiftIn && dt_ShiftBin2 < ShiftOut && dt_ShiftBout2 > ShiftIn && dt_ShiftBout2 < ShiftOut)
                    {
                    }
                    else
                    {
                        ScriptManager.RegisterStartupScript(this, GetType(), "Alert", "alert('"
                            + rm.GetString("Alert_InvalidBreakTimings", ci) + "');", true);
                        return 0;
                    }

                    // Break 2 wholly in the PM and break 3 wholly in the AM: only break 3 moves.
                    if (strbrkIn2.Substring(6) == "PM" && strbrkOut2.Substring(6) == "PM"
                        && strbrkIn3.Substring(6) == "AM" && strbrkOut3.Substring(6) == "AM")
                    {
                        dt_ShiftBin3 = dt_ShiftBin3.AddDays(1);
                        dt_ShiftBout3 = dt_ShiftBout3.AddDays(1);

                        if (dt_ShiftBin2 > ShiftIn && dt_ShiftBin2 < ShiftOut && dt_ShiftBout2 > ShiftIn && dt_ShiftBout2 < ShiftOut
                            && dt_ShiftBin3 > ShiftIn && dt_ShiftBin3 < ShiftOut && dt_ShiftBout3 > ShiftIn && dt_ShiftBout3 < ShiftOut)
                        {
                        }

                        else
                        {
                            ScriptManager.RegisterStartupScript(this, GetType(), "Alert", "alert('"
                                + rm.GetString("Alert_InvalidBreakTimings", ci) + "');", true);
                            return 0;
                        }
                    }
                    else if (dt_ShiftBin2 > ShiftIn && dt_ShiftBin2 < ShiftOut && dt_ShiftBout2 > ShiftIn && dt_ShiftBout2 < ShiftOut
                        && dt_ShiftBin3 > ShiftIn && dt_ShiftBin3 < ShiftOut && dt_ShiftBout3 > ShiftIn && dt_ShiftBout3 < ShiftOut)
                    {
                    }
                    else
                    {
                        ScriptManager.RegisterStartupScript(this, GetType(), "Alert", "alert('"
                            + rm.GetString("Alert_InvalidBreakTimings", ci) + "');", true);
                        return 0;
                    }
                }
                else
                {

                    // Day shift: break 2 is tested alone and then with break 3.
                    if (dt_ShiftBin2 > ShiftIn && dt_ShiftBin2 < ShiftOut && dt_ShiftBout2 > ShiftIn && dt_ShiftBout2 < ShiftOut)
                    {
                    }
                    else
                    {
                        ScriptManager.RegisterStartupScript(this, GetType(), "Alert", "alert('"
                            + rm.GetString("Alert_InvalidBreakTimings", ci) + "');", true);
                        return 0;
                    }

                    if (dt_ShiftBin2 > ShiftIn && dt_ShiftBin2 < ShiftOut && dt_ShiftBout2 > ShiftIn && dt_ShiftBout2 < ShiftOut
                        && dt_ShiftBin3 > ShiftIn && dt_ShiftBin3 < ShiftOut && dt_ShiftBout3 > ShiftIn && dt_ShiftBout3 < ShiftOut)
                    {
                    }
                    else
                    {
                        ScriptManager.RegisterStartupScript(this, GetType(), "Alert", "alert('"
                            + rm.GetString("Alert_InvalidBreakTimings", ci) + "');", true);
                        return 0;
                    }
                }

                if (strshiftIn.Substring(6) == "PM" && strShiftout.Substring(6) == "AM")
                {
                    // 30 Jan 2008 Without PM
                    if (strbrkIn2.Substring(6) == "AM" && strbrkOut2.Substring(6) == "AM"
                        && strbrkIn3.Substring(6) == "AM" && strbrkOut3.Substring(6) == "AM")
                    {
                        // Break 3 must start no earlier than break 2 ends.
                        if (dt_ShiftBin3 < dt_ShiftBout2)
                        {
                            ScriptManager.RegisterStartupScript(this, GetType(), "Alert", "alert('"
                                + rm.GetString("Alert_BreakStartTime3shouldbegreaterthanBreakEndTime2", ci) + "');", true);
                            return 0;
                        }
                    }
                    //End 30 Jan 2008 Without PM
                    // 30 Jan 2008 With PM
                    else if (strbrkIn2.Substring(6) == "PM" && strbrkOut2.Substring(6) == "AM"
                        && strbrkIn3.Substring(6) == "AM" && strbrkOut3.Substring(6) == "AM")
                    {

                        // Both compared values get one more day, so their relative order stays the
                        // same.
                        dt_ShiftBout2 = dt_ShiftBout2.AddDays(1);
                        dt_ShiftBin3 = dt_ShiftBin3.AddDays(1);
                        if (dt_ShiftBin3 < dt_ShiftBout2)
                        {
                            ScriptManager.RegisterStartupScript(this, GetType(), "Alert", "alert('"
                                + rm.GetString("Alert_BreakStartTime3shouldbegreaterthanBreakEndTime2", ci) + "');", true);
                            return 0;
                        }
                    }
                    else if (dt_ShiftBin3 < dt_ShiftBout2)
                    {
                        ScriptManager.RegisterStartupScript(this, GetType(), "Alert", "alert('"
                            + rm.GetString("Alert_BreakStartTime3shouldbegreaterthanBreakEndTime2", ci) + "');", true);
                        return 0;
                    }
                    // End 30 Jan 2008 With PM
                }
                else
                {
                    if (dt_ShiftBin3 < dt_ShiftBout2)
                    {
                        ScriptManager.RegisterStartupScript(this, GetType(), "Alert", "alert('"
                            + rm.GetString("Alert_BreakStartTime3shouldbegreaterthanBreakEndTime2", ci) + "');", true);
                        return 0;
                    }
                }
            }
            else if (txt_BreakStratTime1.Text != "" && txt_BreakEndTime1.Text != "")
            {

                // BreakStart & BreakEnd isn't equal
                if (txt_BreakStratTime1.Text == txt_BreakEndTime1.Text)
                {
                    // A single break needs distinct start and end text, a valid shift, containment
                    // and its own order. The break 2 and break 3 branches below repeat these steps
                    // for their own fields.
                    ScriptManager.RegisterStartupScript(this, GetType(), "Alert", "alert('"
                        + rm.GetString("Alert_BreakStartandEndTimeshouldnotbeequal", ci) + "');", true);
                    return 0;
                }
                // End Break End & Start not equal

                ShiftIn = Convert.ToDateTime(txt_ShiftInTime.Text);
                ShiftOut = Convert.ToDateTime(txt_ShiftOuttime.Text);
                dt_ShiftBin1 = Convert.ToDateTime(txt_BreakStratTime1.Text);
                dt_ShiftBout1 = Convert.ToDateTime(txt_BreakEndTime1.Text);
                strshiftIn = (Convert.ToDateTime(txt_ShiftInTime.Text)).ToString("hh:mm tt");
                strShiftout = (Convert.ToDateTime(txt_ShiftOuttime.Text)).ToString("hh:mm tt");

                strbrkIn1 = (Convert.ToDateTime(txt_BreakStratTime1.Text)).ToString("hh:mm tt");
                strbrkOut1 = (Convert.ToDateTime(txt_BreakEndTime1.Text)).ToString("hh:mm tt");

                // The same overnight rule as above: a PM in time with an AM out time moves the
                // shift end to tomorrow, and any other in time must not be after the out time.
                if (strshiftIn.Substring(6) == "PM" && strShiftout.Substring(6) == "AM")
                {
                    ShiftOut = ShiftOut.AddDays(1); // '24 Hours' Shift
                }
                else
                {
                    if (ShiftIn > ShiftOut)
                    {
                        ScriptManager.RegisterStartupScript(this, GetType(), "Alert", "alert('"
                            + rm.GetString("Alert_ShiftInTimeShouldbelessthanShiftOutTime", ci) + "');", true);
                        return 0;
                    }

                }

                if (strshiftIn.Substring(6) == "PM" && strShiftout.Substring(6) == "AM")
                {
                    // 30 Jan 2008 Without PM
                    if (strbrkIn1.Substring(6) == "AM" && strbrkOut1.Substring(6) == "AM")
                    {

                        // A break wholly after midnight in an overnight shift moves to tomorrow.
                        // For example, 02:00 to 02:15 AM lies inside 10:00 PM to 06:00 AM.
                        dt_ShiftBin1 = dt_ShiftBin1.AddDays(1);
                        dt_ShiftBout1 = dt_ShiftBout1.AddDays(1);

                        if (dt_ShiftBin1 > ShiftIn && dt_ShiftBin1 < ShiftOut && dt_ShiftBout1 > ShiftIn && dt_ShiftBout1 < ShiftOut)
                        {
                        }

                        else
                        {
                            ScriptManager.RegisterStartupScript(this, GetType(), "Alert", "alert('"
                                + rm.GetString("Alert_InvalidBreakTimings", ci) + "');", true);
                            return 0;
                        }
                    }
                    //End 30 Jan 2008 Without PM
                    // 30 Jan 2008 1 With PM
                    else if (strbrkIn1.Substring(6) == "PM" && strbrkOut1.Substring(6) == "AM")
                    {

                        // A break from before to after midnight, such as 11:30 PM to 12:15 AM
                        // inside a 10:00 PM to 06:00 AM shift, has its end moved so that both ends
                        // fall inside.
                        dt_ShiftBout1 = dt_ShiftBout1.AddDays(1);

                        if (dt_ShiftBin1 > ShiftIn && dt_ShiftBin1 < ShiftOut && dt_ShiftBout1 > ShiftIn && dt_ShiftBout1 < ShiftOut)
                        {
                        }
                        else
                        {
                            ScriptManager.RegisterStartupScript(this, GetType(), "Alert", "alert('"
                                + rm.GetString("Alert_InvalidBreakTimings", ci) + "');", true);
                            return 0;
                        }
                    }
                    else if (dt_ShiftBin1 > ShiftIn && dt_ShiftBin1 < ShiftOut)
                    {
                    }
                    else
                    {
                        // For any other pattern in an overnight shift, only the break start is
                        // tested against the shift.
                        ScriptManager.RegisterStartupScript(this, GetType(), "Alert", "alert('"
                            + rm.GetString("Alert_InvalidBreakTimings", ci) + "');", true);
                        return 0;
                    }
                }
                else
                {

                    if (dt_ShiftBin1 > ShiftIn && dt_ShiftBin1 < ShiftOut && dt_ShiftBout1 > ShiftIn && dt_ShiftBout1 < ShiftOut)
                    {
                    }
                    else
                    {
                        ScriptManager.RegisterStartupScript(this, GetType(), "Alert", "alert('"
                            + rm.GetString("Alert_InvalidBreakTimings", ci) + "');", true);
                        return 0;
                    }

                    if (dt_ShiftBin1 > ShiftIn && dt_ShiftBin1 < ShiftOut && dt_ShiftBout1 > ShiftIn && dt_ShiftBout1 < ShiftOut)
                    {
                    }

                    else
                    {
                        ScriptManager.RegisterStartupScript(this, GetType(), "Alert", "alert('"
                            + rm.GetString("Alert_InvalidBreakTimings", ci) + "');", true);
                        return 0;
                    }
                }
                // End 30 Jan 2008 Without PM
                if (strbrkIn1.Substring(6) == "PM" && strbrkOut1.Substring(6) == "AM")
                {
                    dt_ShiftBout1 = dt_ShiftBout1.AddDays(1);
                    if (dt_ShiftBout1 < dt_ShiftBin1)
                    {
                        ScriptManager.RegisterStartupScript(this, GetType(), "Alert", "alert('"
                            + rm.GetString("Alert_BreakstartTime1shouldbelessthanBreakendTime1", ci) + "');", true);
                        return 0;
                    }
                }
                else if (dt_ShiftBout1 < dt_ShiftBin1)
                {
                    ScriptManager.RegisterStartupScript(this, GetType(), "Alert", "alert('"
                        + rm.GetString("Alert_BreakstartTime1shouldbelessthanBreakendTime1", ci) + "');", true);
                    return 0;
                }
            }
            else if (txt_BreakStartTime2.Text != "" && txt_BreakEndTime2.Text != "")
            {

                // BreakStart & BreakEnd isn't equal
                if (txt_BreakStartTime2.Text == txt_BreakEndTime2.Text)
                {
                    // Break 2 alone: the same steps as the single break 1 branch, applied to the
                    // break 2 fields.
                    ScriptManager.RegisterStartupScript(this, GetType(), "Alert", "alert('"
                        + rm.GetString("Alert_BreakStartandEndTimeshouldnotbeequal", ci) + "');", true);
                    return 0;
                }
                // End Break End & Start not equal

                ShiftIn = Convert.ToDateTime(txt_ShiftInTime.Text);
                ShiftOut = Convert.ToDateTime(txt_ShiftOuttime.Text);
                dt_ShiftBin2 = Convert.ToDateTime(txt_BreakStartTime2.Text);
                dt_ShiftBout2 = Convert.ToDateTime(txt_BreakEndTime2.Text);
                strshiftIn = (Convert.ToDateTime(txt_ShiftInTime.Text)).ToString("hh:mm tt");
                strShiftout = (Convert.ToDateTime(txt_ShiftOuttime.Text)).ToString("hh:mm tt");
                strbrkIn2 = (Convert.ToDateTime(txt_BreakStartTime2.Text)).ToString("hh:mm tt");
                strbrkOut2 = (Convert.ToDateTime(txt_BreakEndTime2.Text)).ToString("hh:mm tt");

                if (strshiftIn.Substring(6) == "PM" && strShiftout.Substring(6) == "AM")
                {
                    ShiftOut = ShiftOut.AddDays(1); // '24 Hours' Shift
                }
                else
                {
                    if (ShiftIn > ShiftOut)
                    {
                        ScriptManager.RegisterStartupScript(this, GetType(), "Alert", "alert('"
                            + rm.GetString("Alert_ShiftInTimeShouldbelessthanShiftOutTime", ci) + "');", true);
                        return 0;
                    }

                }
                if (strshiftIn.Substring(6) == "PM" && strShiftout.Substring(6) == "AM")
                {
                    // 30 Jan 2008 Without PM
                    if (strbrkIn2.Substring(6) == "AM" && strbrkOut2.Substring(6) == "AM")
                    {

                        // A break wholly after midnight in an overnight shift moves to tomorrow
                        // before the containment test.
                        dt_ShiftBin2 = dt_ShiftBin2.AddDays(1);
                        dt_ShiftBout2 = dt_ShiftBout2.AddDays(1);

                        if (dt_ShiftBin2 > ShiftIn && dt_ShiftBin2 < ShiftOut && dt_ShiftBout2 > ShiftIn && dt_ShiftBout2 < ShiftOut)
                        {
                        }
                        else
                        {
                            ScriptManager.RegisterStartupScript(this, GetType(), "Alert", "alert('"
                                + rm.GetString("Alert_InvalidBreakTimings", ci) + "');", true);
                            return 0;
                        }
                    }
                    //End 30 Jan 2008 Without PM
                    // 30 Jan 2008 With PM
                    else if (strbrkIn2.Substring(6) == "PM" && strbrkOut2.Substring(6) == "AM")
                    {
                        // A break crossing midnight keeps its start today and moves its end to
                        // tomorrow before the containment test.
                        dt_ShiftBout2 = dt_ShiftBout2.AddDays(1);
                        if (dt_ShiftBin2 > ShiftIn && dt_ShiftBin2 < ShiftOut && dt_ShiftBout2 > ShiftIn && dt_ShiftBout2 < ShiftOut)
                        {
                        }
                        else
                        {
                            ScriptManager.RegisterStartupScript(this, GetType(), "Alert", "alert('"
                                + rm.GetString("Alert_InvalidBreakTimings", ci) + "');", true);
                            return 0;
                        }
                    }
                    else if (dt_ShiftBin2 > ShiftIn && dt_ShiftBin2 < ShiftOut && dt_ShiftBout2 > ShiftIn && dt_ShiftBout2 < ShiftOut)
                    {
                    }
                    else
                    {
                        ScriptManager.RegisterStartupScript(this, GetType(), "Alert", "alert('"
                            + rm.GetString("Alert_InvalidBreakTimings", ci) + "');", true);
                        return 0;
                    }
                }
                else
                {

                    // Day shift: the break must lie strictly inside the shift.
                    if (dt_ShiftBin2 > ShiftIn && dt_ShiftBin2 < ShiftOut && dt_ShiftBout2 > ShiftIn && dt_ShiftBout2 < ShiftOut)
                    {
                    }
                    else
                    {
                        ScriptManager.RegisterStartupScript(this, GetType(), "Alert", "alert('"
                            + rm.GetString("Alert_InvalidBreakTimings", ci) + "');", true);
                        return 0;
                    }

                    if (dt_ShiftBin2 > ShiftIn && dt_ShiftBin2 < ShiftOut && dt_ShiftBout2 > ShiftIn && dt_ShiftBout2 < ShiftOut)
                    {
                    }

                    else
                    {
                        ScriptManager.RegisterStartupScript(this, GetType(), "Alert", "alert('"
                            + rm.GetString("Alert_InvalidBreakTimings", ci) + "');", true);
                        return 0;
                    }
                }
                // End 30 Jan 2008 Without PM
                if (strbrkIn2.Substring(6) == "PM" && strbrkOut2.Substring(6) == "AM")
                {
                    // The order check for break 2 after the containment test; a PM-to-AM break has
                    // its end moved before the comparison.
                    dt_ShiftBout2 = dt_ShiftBout2.AddDays(1);
                    if (dt_ShiftBout2 < dt_ShiftBin2)
                    {
                        ScriptManager.RegisterStartupScript(this, GetType(), "Alert", "alert('"
                            + rm.GetString("Alert_BreakstartTime2shouldbelessthanBreakendTime2", ci) + "');", true);
                        return 0;
                    }
                }
                else if (dt_ShiftBout2 < dt_ShiftBin2)
                {
                    ScriptManager.RegisterStartupScript(this, GetType(), "Alert", "alert('"
                        + rm.GetString("Alert_BreakstartTime2shouldbelessthanBreakendTime2", ci) + "');", true);
                    return 0;
                }
            }
            else if (txt_BreakStartTime3.Text != "" && txt_BreakEndTime3.Text != "")
            {

                // BreakStart & BreakEnd isn't equal
                if (txt_BreakStartTime3.Text == txt_BreakEndTime3.Text)
                {
                    // Break 3 alone: the same steps as the single break 1 branch, applied to the
                    // break 3 fields.
                    ScriptManager.RegisterStartupScript(this, GetType(), "Alert", "alert('"
                        + rm.GetString("Alert_BreakStartandEndTimeshouldnotbeequal", ci) + "');", true);
                    return 0;
                }
                // End Break End & Start not equal

                ShiftIn = Convert.ToDateTime(txt_ShiftInTime.Text);
                ShiftOut = Convert.ToDateTime(txt_ShiftOuttime.Text);

                dt_ShiftBin3 = Convert.ToDateTime(txt_BreakStartTime3.Text);
                dt_ShiftBout3 = Convert.ToDateTime(txt_BreakEndTime3.Text);
                strshiftIn = (Convert.ToDateTime(txt_ShiftInTime.Text)).ToString("hh:mm tt");
                strShiftout = (Convert.ToDateTime(txt_ShiftOuttime.Text)).ToString("hh:mm tt");

                strbrkIn3 = (Convert.ToDateTime(txt_BreakStartTime3.Text)).ToString("hh:mm tt");
                strbrkOut3 = (Convert.ToDateTime(txt_BreakEndTime3.Text)).ToString("hh:mm tt");

                if (strshiftIn.Substring(6) == "PM" && strShiftout.Substring(6) == "AM")
                {
                    ShiftOut = ShiftOut.AddDays(1); // '24 Hours' Shift
                }
                else
                {
                    if (ShiftIn > ShiftOut)
                    {
                        ScriptManager.RegisterStartupScript(this, GetType(), "Alert", "alert('"
                            + rm.GetString("Alert_ShiftInTimeShouldbelessthanShiftOutTime", ci) + "');", true);
                        return 0;
                    }
                }

                if (strshiftIn.Substring(6) == "PM" && strShiftout.Substring(6) == "AM")
                {
                    // 30 Jan 2008 Without PM
                    if (strbrkIn3.Substring(6) == "AM" && strbrkOut3.Substring(6) == "AM")
                    {

                        // A break wholly after midnight in an overnight shift moves to tomorrow
                        // before the containment test.
                        dt_ShiftBin3 = dt_ShiftBin3.AddDays(1);
                        dt_ShiftBout3 = dt_ShiftBout3.AddDays(1);
                        if (dt_ShiftBin3 > ShiftIn && dt_ShiftBin3 < ShiftOut && dt_ShiftBout3 > ShiftIn && dt_ShiftBout3 < ShiftOut)
                        {
                        }

                        else
                        {
                            ScriptManager.RegisterStartupScript(this, GetType(), "Alert", "alert('"
                                + rm.GetString("Alert_InvalidBreakTimings", ci) + "');", true);
                            return 0;
                        }

                    }
                    //End 30 Jan 2008 Without PM
                    // 30 Jan 2008 With PM
                    else if (strbrkIn3.Substring(6) == "PM" && strbrkOut3.Substring(6) == "AM")
                    {
                        // A break crossing midnight keeps its start today and moves its end to
                        // tomorrow before the containment test.
                        dt_ShiftBout3 = dt_ShiftBout3.AddDays(1);

                        if (dt_ShiftBin3 > ShiftIn && dt_ShiftBin3 < ShiftOut && dt_ShiftBout3 > ShiftIn && dt_ShiftBout3 < ShiftOut)
                        {
                        }

                        else
                        {
                            ScriptManager.RegisterStartupScript(this, GetType(), "Alert", "alert('"
                                + rm.GetString("Alert_InvalidBreakTimings", ci) + "');", true);
                            return 0;
                        }
                    }
                    else if (dt_ShiftBin3 > ShiftIn && dt_ShiftBin3 < ShiftOut)
                    {
                    }
                    else
                    {
                        // For any other pattern in an overnight shift, only the break start is
                        // tested against the shift.
                        ScriptManager.RegisterStartupScript(this, GetType(), "Alert", "alert('"
                            + rm.GetString("Alert_InvalidBreakTimings", ci) + "');", true);
                        return 0;
                    }
                }
                else
                {

                    if (dt_ShiftBin3 > ShiftIn && dt_ShiftBin3 < ShiftOut && dt_ShiftBout3 > ShiftIn && dt_ShiftBout3 < ShiftOut)
                    {
                    }
                    else
                    {
                        ScriptManager.RegisterStartupScript(this, GetType(), "Alert", "alert('"
                            + rm.GetString("Alert_InvalidBreakTimings", ci) + "');", true);
                        return 0;
                    }

                    if (dt_ShiftBin3 > ShiftIn && dt_ShiftBin3 < ShiftOut && dt_ShiftBout3 > ShiftIn && dt_ShiftBout3 < ShiftOut)
                    {
                    }
                    else
                    {
                        ScriptManager.RegisterStartupScript(this, GetType(), "Alert", "alert('"
                            + rm.GetString("Alert_InvalidBreakTimings", ci) + "');", true);
                        return 0;
                    }
                }
                // The order check for break 3 after the containment test; a PM-to-AM break has its
                // end moved before the comparison.
                if (strbrkIn3.Substring(6) == "PM" && strbrkOut3.Substring(6) == "AM")
                {
                    dt_ShiftBout3 = dt_ShiftBout3.AddDays(1);
                    if (dt_ShiftBout3 < dt_ShiftBin3)
                    {
                        ScriptManager.RegisterStartupScript(this, GetType(), "Alert", "alert('"
                            + rm.GetString("Alert_BreakstartTime3shouldbelessthanBreakendTime3", ci) + "');", true);
                        return 0;
                    }
                }
                else if (dt_ShiftBout3 < dt_ShiftBin3)
                {
                    ScriptManager.RegisterStartupScript(this, GetType(), "Alert", "alert('"
                        + rm.GetString("Alert_BreakstartTime3shouldbelessthanBreakendTime3", ci) + "');", true);
                    return 0;
                }
            }
        }
        catch (Exception)
        {
            // A time that cannot be read is refused like any other failed check.
            ScriptManager.RegisterStartupScript(this, GetType(), "Alert", "alert('"
                + rm.GetString("Alert_InvalidBreaTime", ci) + "');", true);
            return 0;
        }
        // Reached when every check in the chosen branch passed, or when no break pair is complete,
        // so a shift without breaks is accepted.
        return 1;
    }

    /// <summary>
    /// Checks that the shift splits into two halves. The first half must start at shift in and the
    /// second end at shift out, the halves must run in order, and the gap between them must be
    /// either empty or exactly one entered break. Returns 1, or 0 after one alert. There is no
    /// try/catch, so an unreadable time throws out to btn_Save_Click.
    /// </summary>
    private int ValidateShiftHalfTimes()
    {
        string strFirstHalfStartTime;
        string strFirstHalfEndTime;
        string strSecondHalfStartTime;
        string strSecondHalfEndTime;

        DateTime dtFirstHalfEndTimeBreakFind;
        DateTime dtSecondHalfStartTimeBreakFind;
        Boolean blnBreakTimeValid;

        // All six times are parsed before any check, so all six boxes must hold readable times.
        // btn_Save_Click calls this only when the shift is neither straight nor 24-hour.
        DateTime ShiftInTime = Convert.ToDateTime(txt_ShiftInTime.Text);
        strshiftIn = ShiftInTime.ToString("hh:mm tt");

        DateTime ShiftOuttime = Convert.ToDateTime(txt_ShiftOuttime.Text);
        strShiftout = ShiftOuttime.ToString("hh:mm tt");

        DateTime FirstHalfStartTime = Convert.ToDateTime(txt_FirstHalfStartTime.Text);
        strFirstHalfStartTime = FirstHalfStartTime.ToString("hh:mm tt");

        DateTime FirstHalfEndTime = Convert.ToDateTime(txt_FirstHalfEndTime.Text);
        strFirstHalfEndTime = FirstHalfEndTime.ToString("hh:mm tt");

        DateTime SecondHalfStartTime = Convert.ToDateTime(txt_SecondHalfStartTime.Text);
        strSecondHalfStartTime = SecondHalfStartTime.ToString("hh:mm tt");

        DateTime SecondHalfEndTime = Convert.ToDateTime(txt_SecondHalfEndTime.Text);
        strSecondHalfEndTime = SecondHalfEndTime.ToString("hh:mm tt");

        // Formatting as hh:mm tt and parsing back drops the seconds and puts the value on today's
        // date. That gives comparable values for matching the gap between the halves to a break.
        DateTime FirstHalfEndTimeFind = Convert.ToDateTime(txt_FirstHalfEndTime.Text);
        dtFirstHalfEndTimeBreakFind = DateTime.Parse(FirstHalfEndTimeFind.ToString("hh:mm tt"));

        DateTime SecondHalfStartTimeFind = Convert.ToDateTime(txt_SecondHalfStartTime.Text);
        dtSecondHalfStartTimeBreakFind = DateTime.Parse(SecondHalfStartTimeFind.ToString("hh:mm tt"));

        // Stays false until either the halves meet or a break fills the gap exactly.
        blnBreakTimeValid = false;

        // The rendered texts are compared, so 9:00 AM and 09:00 AM count as equal.
        if (strFirstHalfStartTime == strFirstHalfEndTime)
        {
            ScriptManager.RegisterStartupScript(this, GetType(), "Alert", "alert('"
                + rm.GetString("Alert_FirstHalfEndTimeandShiftInTimeshouldnotbeequal", ci) + "');", true);
            return 0;
        }

        //Added by 10/10/08
        if (strSecondHalfStartTime == strSecondHalfEndTime)
        {
            ScriptManager.RegisterStartupScript(this, GetType(), "Alert", "alert('"
                + rm.GetString("Alert_SecondHalfStartTimeandShiftOutTimeshouldnotbeequal", ci) + "');", true);
            return 0;
        }
        //End 10/10/08

        DateTime dt_FirstHalfStart = default(DateTime);
        // These four values are what the order checks below compare. In the overnight branch, a
        // value the rules there do not assign keeps default(DateTime), which is earlier than any
        // parsed time.
        DateTime dt_FirstHalfEnd = default(DateTime);
        DateTime dt_SecondHalfStart = default(DateTime);
        DateTime dt_SecondHalfEnd = default(DateTime);

        // 24 hours shift in shift half time validation
        if (strshiftIn.Substring(6) == "PM" && strShiftout.Substring(6) == "AM")
        {
            // Overnight shift: half times in the PM stay on today and those in the AM go to
            // tomorrow. For 10:00 PM to 06:00 AM with halves 10:00 PM to 02:00 AM and 02:00 AM to
            // 06:00 AM, the first half ends and the second half starts tomorrow at 02:00, and the
            // second half ends tomorrow at 06:00.
            if (strFirstHalfStartTime.Substring(6) == "PM")
            {
                dt_FirstHalfStart = Convert.ToDateTime(DateTime.Now.ToShortDateString() + " " + txt_FirstHalfStartTime.Text);
            }
            if (strFirstHalfEndTime.Substring(6) == "PM")
            {
                dt_FirstHalfEnd = Convert.ToDateTime(DateTime.Now.ToShortDateString() + " " + txt_FirstHalfEndTime.Text);
            }
            else
            {
                dt_FirstHalfEnd = Convert.ToDateTime(DateTime.Now.AddDays(1).ToShortDateString() + " " + txt_FirstHalfEndTime.Text);
            }
            if (strSecondHalfStartTime.Substring(6) == "PM")
            {
                dt_SecondHalfStart = Convert.ToDateTime(DateTime.Now.ToShortDateString() + " " + txt_SecondHalfStartTime.Text);
            }
            else
            {
                dt_SecondHalfStart = Convert.ToDateTime(DateTime.Now.AddDays(1).ToShortDateString() + " " + txt_SecondHalfStartTime.Text);
            }
            if (strSecondHalfEndTime.Substring(6) == "AM")
            {
                dt_SecondHalfEnd = Convert.ToDateTime(DateTime.Now.AddDays(1).ToShortDateString() + " " + txt_SecondHalfEndTime.Text);
            }
        }
        else
        {
            // Day shift: all four values are placed on today's date as entered, so a half whose
            // end comes before its start is caught below.
            dt_FirstHalfStart = Convert.ToDateTime(DateTime.Now.ToShortDateString() + " " + txt_FirstHalfStartTime.Text);
            dt_FirstHalfEnd = Convert.ToDateTime(DateTime.Now.ToShortDateString() + " " + txt_FirstHalfEndTime.Text);
            dt_SecondHalfStart = Convert.ToDateTime(DateTime.Now.ToShortDateString() + " " + txt_SecondHalfStartTime.Text);
            dt_SecondHalfEnd = Convert.ToDateTime(DateTime.Now.ToShortDateString() + " " + txt_SecondHalfEndTime.Text);
        }

        // The half boundaries must equal the shift times as hh:mm tt text. With a 09:00 AM to
        // 06:00 PM shift, the first half must start at 09:00 AM and the second must end at 06:00
        // PM; anything else gets the invalid-halves alert at the end.
        if (strshiftIn == strFirstHalfStartTime && strShiftout == strSecondHalfEndTime) //shift time and 1st half start time, shift out and 2nd half end time
        {

            // btn_Save_Click reaches this only with the 24-hour option off, so the
            // !rb24HrsShiftYes.Checked parts are true on that path. The second half may start
            // exactly at the first half's end, but not before it.
            if (dt_FirstHalfStart > dt_FirstHalfEnd && !rb24HrsShiftYes.Checked)
            {
                ScriptManager.RegisterStartupScript(this, GetType(), "Alert", "alert('"
                            + rm.GetString("Alert_FirstHalfStartTimeShouldbelessthanFirstHalfEndTime", ci) + "');", true);
                return 0;
            }
            else if (dt_SecondHalfStart < dt_FirstHalfEnd && !rb24HrsShiftYes.Checked)
            {
                ScriptManager.RegisterStartupScript(this, GetType(), "Alert", "alert('"
                           + rm.GetString("Alert_SecondHalfStartTimeGreaterthanOrEqualToFirstHalfEndTime", ci) + "');", true);
                return 0;
            }
            else if (dt_SecondHalfStart > dt_SecondHalfEnd && !rb24HrsShiftYes.Checked)
            {
                ScriptManager.RegisterStartupScript(this, GetType(), "Alert", "alert('"
                            + rm.GetString("Alert_SecondHalfStartTimeShouldbelessthanSecondHalfEndTime", ci) + "');", true);
                return 0;
            }

            // When the halves meet, no break is needed. Otherwise some complete break must start
            // exactly at the first half's end and end exactly at the second half's start. Example:
            // halves 09:00 AM to 01:00 PM and 02:00 PM to 06:00 PM pass only with a break from
            // 01:00 PM to 02:00 PM, in any of the three slots.
            if (dtFirstHalfEndTimeBreakFind == dtSecondHalfStartTimeBreakFind)
            {
                blnBreakTimeValid = true;
            }
            else
            {
                // Break Time 1
                if (txt_BreakStratTime1.Text != "" && txt_BreakEndTime1.Text != "")
                {
                    DateTime dtBreakStartTime1Find = Convert.ToDateTime(txt_BreakStratTime1.Text);
                    DateTime BreakStartTime1Find = DateTime.Parse(dtBreakStartTime1Find.ToString("hh:mm tt"));

                    DateTime dtBreakEndTime1Find = Convert.ToDateTime(txt_BreakEndTime1.Text);
                    DateTime BreakEndTime1Find = DateTime.Parse(dtBreakEndTime1Find.ToString("hh:mm tt"));

                    if (dtFirstHalfEndTimeBreakFind == BreakStartTime1Find && dtSecondHalfStartTimeBreakFind == BreakEndTime1Find)
                    {
                        blnBreakTimeValid = true;
                    }
                }
                // End Break Time 1

                // Break Time 2
                if (txt_BreakStartTime2.Text != "" && txt_BreakEndTime2.Text != "")
                {
                    DateTime dtBreakStartTime2Find = Convert.ToDateTime(txt_BreakStartTime2.Text);
                    DateTime BreakStartTime2Find = DateTime.Parse(dtBreakStartTime2Find.ToString("hh:mm tt"));

                    DateTime dtBreakEndTime2Find = Convert.ToDateTime(txt_BreakEndTime2.Text);
                    DateTime BreakEndTime2Find = DateTime.Parse(dtBreakEndTime2Find.ToString("hh:mm tt"));

                    if (dtFirstHalfEndTimeBreakFind == BreakStartTime2Find && dtSecondHalfStartTimeBreakFind == BreakEndTime2Find)
                    {
                        blnBreakTimeValid = true;
                    }
                }
                // End Break Time 2

                // Break Time 3
                if (txt_BreakStartTime3.Text != "" && txt_BreakEndTime3.Text != "")
                {
                    DateTime dtBreakStartTime3Find = Convert.ToDateTime(txt_BreakStartTime3.Text);
                    DateTime BreakStartTime3Find = DateTime.Parse(dtBreakStartTime3Find.ToString("hh:mm tt"));

                    DateTime dtBreakEndTime3Find = Convert.ToDateTime(txt_BreakEndTime3.Text);
                    DateTime BreakEndTime3Find = DateTime.Parse(dtBreakEndTime3Find.ToString("hh:mm tt"));

                    if (dtFirstHalfEndTimeBreakFind == BreakStartTime3Find && dtSecondHalfStartTimeBreakFind == BreakEndTime3Find)
                    {
                        blnBreakTimeValid = true;
                    }
                }
                // End Break Time 3


            }

            // No break spans the gap between the halves, so the split is refused.
            if (!blnBreakTimeValid)
            {
                ScriptManager.RegisterStartupScript(this, GetType(), "Alert", "alert('"
                            + rm.GetString("Alert_GiveABreakTime", ci) + "');", true);
                return 0;
            }

            // if first half time is same as the break time
            if (txt_BreakStratTime1.Text != "") // Break Time 1
            {
                // Each break edge is compared with the half edges: a break start may not equal
                // either half's start, and a break end may not equal either half's end. The
                // matching break from the example above passes, because its start meets a half end
                // and its end meets a half start. These lines also overwrite the shared break
                // fields, which the save sets again later.
                strbrkIn1 = (Convert.ToDateTime(txt_BreakStratTime1.Text)).ToString("hh:mm tt");
                if (strFirstHalfStartTime == strbrkIn1)
                {
                    ScriptManager.RegisterStartupScript(this, GetType(), "Alert", "alert('"
                            + rm.GetString("Alert_BreakStartTime1shouldnotbeequaltoFirstHalfStartTime", ci) + "');", true);
                    return 0;
                }
                if (strSecondHalfStartTime == strbrkIn1)
                {
                    ScriptManager.RegisterStartupScript(this, GetType(), "Alert", "alert('"
                            + rm.GetString("Alert_BreakStartTime1shouldnotbeequaltoSecondHalfStartTime", ci) + "');", true);
                    return 0;
                }
            }

            if (txt_BreakEndTime1.Text != "") // Break Time 1
            {
                strbrkOut1 = (Convert.ToDateTime(txt_BreakEndTime1.Text)).ToString("hh:mm tt");
                if (strFirstHalfEndTime == strbrkOut1)
                {
                    ScriptManager.RegisterStartupScript(this, GetType(), "Alert", "alert('"
                            + rm.GetString("Alert_BreakEndTime1shouldnotbeequaltoFirstHalfStartTime", ci) + "');", true);
                    return 0;
                }
                if (strSecondHalfEndTime == strbrkOut1)
                {
                    ScriptManager.RegisterStartupScript(this, GetType(), "Alert", "alert('"
                            + rm.GetString("Alert_BreakEndTime1shouldnotbeequaltoSecondHalfStartTime", ci) + "');", true);
                    return 0;
                }
            }

            if (txt_BreakStartTime2.Text != "") // Break Time 2
            {
                strbrkIn2 = (Convert.ToDateTime(txt_BreakStartTime2.Text)).ToString("hh:mm tt");
                if (strFirstHalfStartTime == strbrkIn2)
                {
                    ScriptManager.RegisterStartupScript(this, GetType(), "Alert", "alert('"
                            + rm.GetString("Alert_BreakStartTime2shouldnotbeequaltoFirstHalfStartTime", ci) + "');", true);
                    return 0;
                }
                if (strSecondHalfStartTime == strbrkIn2)
                {
                    ScriptManager.RegisterStartupScript(this, GetType(), "Alert", "alert('"
                            + rm.GetString("Alert_BreakStartTime2shouldnotbeequaltoSecondHalfStartTime", ci) + "');", true);
                    return 0;
                }
            }

            if (txt_BreakEndTime2.Text != "") // Break Time 2
            {
                strbrkOut2 = (Convert.ToDateTime(txt_BreakEndTime2.Text)).ToString("hh:mm tt");
                if (strFirstHalfEndTime == strbrkOut2)
                {
                    ScriptManager.RegisterStartupScript(this, GetType(), "Alert", "alert('"
                            + rm.GetString("Alert_BreakEndTime2shouldnotbeequaltoFirstHalfStartTime", ci) + "');", true);
                    return 0;
                }
                if (strSecondHalfEndTime == strbrkOut2)
                {
                    ScriptManager.RegisterStartupScript(this, GetType(), "Alert", "alert('"
                            + rm.GetString("Alert_BreakEndTime2shouldnotbeequaltoSecondHalfStartTime", ci) + "');", true);
                    return 0;
                }
            }

            if (txt_BreakStartTime3.Text != "") // Break Time 3
            {
                strbrkIn3 = (Convert.ToDateTime(txt_BreakStartTime3.Text)).ToString("hh:mm tt");
                if (strFirstHalfStartTime == strbrkIn3)
                {
                    ScriptManager.RegisterStartupScript(this, GetType(), "Alert", "alert('"
                            + rm.GetString("Alert_BreakStartTime3shouldnotbeequaltoFirstHalfStartTime", ci) + "');", true);
                    return 0;
                }
                if (strSecondHalfStartTime == strbrkIn3)
                {
                    ScriptManager.RegisterStartupScript(this, GetType(), "Alert", "alert('"
                            + rm.GetString("Alert_BreakStartTime3shouldnotbeequaltoSecondHalfStartTime", ci) + "');", true);
                    return 0;
                }
            }

            if (txt_BreakEndTime3.Text != "") // Break Time 3
            {
                strbrkOut3 = (Convert.ToDateTime(txt_BreakEndTime3.Text)).ToString("hh:mm tt");
                if (strFirstHalfEndTime == strbrkOut3)
                {
                    ScriptManager.RegisterStartupScript(this, GetType(), "Alert", "alert('"
                            + rm.GetString("Alert_BreakEndTime3shouldnotbeequaltoFirstHalfStartTime", ci) + "');", true);
                    return 0;
                }
                if (strSecondHalfEndTime == strbrkOut3)
                {
                    ScriptManager.RegisterStartupScript(this, GetType(), "Alert", "alert('"
                            + rm.GetString("Alert_BreakEndTime3shouldnotbeequaltoSecondHalfStartTime", ci) + "');", true);
                    return 0;
                }
            }
            // Every rule passed.
            return 1;
        }
        else
        {
            // Reached when the first half does not start at shift in or the second half does not
            // end at shift out.
            ScriptManager.RegisterStartupScript(this, GetType(), "Alert", "alert('"
                            + rm.GetString("Alert_InvalidShiftandShiftHalfTimes", ci) + "');", true);
            return 0;
        }
    }

    /// <summary>
    /// Sets every caption from the resource manager in culture ci. Several controls share a key:
    /// the three break end labels all use OnDuty_OutTime, the first and third break start labels
    /// use OnDuty_InTime, and the second uses Lunch_StartTime.
    /// </summary>
    private void LoadStrings(CultureInfo ci)
    {
        lbl_BreakTimings.Text = rm.GetString("ShiftTiming_BreakTimings", ci);
        lblCompany.Text = rm.GetString("EntranceMaster_Company", ci);
        lbl_EndTime1.Text = rm.GetString("OnDuty_OutTime", ci);
        lbl_EndTime2.Text = rm.GetString("OnDuty_OutTime", ci);
        lbl_EndTime3.Text = rm.GetString("OnDuty_OutTime", ci);

        // grace shift in and grace shift out
        lbl_GraceShiftIn.Text = rm.GetString("ShiftTiming_GraceShiftIn", ci);
        lbl_GraceShiftOut.Text = rm.GetString("ShiftTiming_GraceShiftOut", ci);
        lbl_MaximumExtraTimeforOT.Text = rm.GetString("ShiftTiming_MaximumExtraTimeForOT", ci);
        lbl_MinimumExtraTimeforOT.Text = rm.GetString("ShiftTiming_MinimumExtraTimeForOT", ci);
        lbl_OvertimeOnWorkingDays.Text = rm.GetString("ShiftTiming_OverTimeOnWorkingDays", ci);
        lbl_ShiftDescription.Text = rm.GetString("ShiftTiming_ShiftDescription", ci);
        lbl_ShiftIn.Text = rm.GetString("ShiftTiming_ShiftIn", ci);
        lbl_ShiftName.Text = rm.GetString("ShiftTiming_ShiftName", ci);
        lbl_ShiftOut.Text = rm.GetString("ShiftTiming_ShiftOut", ci);
        lbl_ShiftShortName.Text = rm.GetString("ShiftTiming_ShiftShortName", ci);
        lbl_FirstHalfStartTime.Text = rm.GetString("ShiftTiming_FirstHalfStartTime", ci);
        lbl_FirstHalfEndTime.Text = rm.GetString("ShiftTiming_FirstHalfEndTime", ci);
        lbl_SecondHalfStartTime.Text = rm.GetString("ShiftTiming_SecondHalfStartTime", ci);
        lbl_SecondHalfEndTime.Text = rm.GetString("ShiftTiming_SecondHalfEndTime", ci);

        // Break start labels: slots one and three share a key, while slot two has its own.
        lbl_StartTime1.Text = rm.GetString("OnDuty_InTime", ci);
        lbl_StartTime2.Text = rm.GetString("Lunch_StartTime", ci);
        lbl_StartTime3.Text = rm.GetString("OnDuty_InTime", ci);
        lbl_TotalWorkingHours.Text = rm.GetString("ShiftTiming_TotalWorkingHours", ci);

        lbl_IndicatesMandatoryFields.Text = rm.GetString("IndicatesMandatoryFields", ci);
        lbl_ShiftTiming.Text = rm.GetString("Masters_Shift_ShiftTiming", ci);
        lblDefaultShift.Text = rm.GetString("Masters_Shift_DefaultShift", ci);
        rbtnYes.Text = rm.GetString("ShiftSetting_Yes", ci);
        rbtnNo.Text = rm.GetString("ShiftSetting_No", ci);

        lblService.Text = rm.GetString("ShiftType", ci);
        rbFreeScan.Text = rm.GetString("FreeScan", ci);
        rbFunctionKey.Text = rm.GetString("FunctionKey", ci);

        // Shift working hours for first and second half
        Label1.Text = rm.GetString("ShiftHrs", ci);
        Label2.Text = rm.GetString("ShiftHrs", ci);
        lblFirstHalfWorkHrs.Text = rm.GetString("Masters_Shift_FirstHalfWorkHours", ci);
        lblSecondHalfWorkHrs.Text = rm.GetString("Masters_Shift_SecondHalfWorkHours", ci);

        lbl_hrs3.Text = rm.GetString("ShiftHrs", ci);

        // Button texts are prefixed with two HTML non-breaking spaces, which keeps a gap before
        // the text when it is rendered.
        btn_Save.Text = "&nbsp;&nbsp;" + rm.GetString("btn_Save", ci);
        btn_Cancel.Text = "&nbsp;&nbsp;" + rm.GetString("btn_Back", ci);
        btnCalculateHrs.Text = "&nbsp;&nbsp;" + rm.GetString("Calculate_Hours", ci);
        // Renames the first item of each list. An empty list would throw here, so both lists must
        // already hold at least one item.
        ddlCompany.Items[0].Text = rm.GetString("Select", ci);

        lblBreakHours.Text = rm.GetString("Field_BreakHours", ci);
        lblStraightShift.Text = rm.GetString("Field_StraightShift", ci);
        ckbStaightShift.Text = rm.GetString("ShiftSetting_Yes", ci);
        lbl_AttendancePresentMinHrs.Text = rm.GetString("Field_MinimumHrs", ci);
        lbl_General.Text = rm.GetString("Shift_General", ci);
        lbl24HrsShift.Text = rm.GetString("Shift_24Hrs", ci);
        lbl_ShiftTimings.Text = rm.GetString("ShiftTiming_ShiftTimings", ci);

        lbl_OverTime.Text = rm.GetString("Menu_Reports_OverTime", ci);

        rb24HrsShiftYes.Text = rm.GetString("ShiftSetting_Yes", ci);
        rb24HrsShiftNo.Text = rm.GetString("ShiftSetting_No", ci);
        lbl_ShiftMode.Text = rm.GetString("ShiftMode", ci);
        rbShiftModeFixed.Text = rm.GetString("ShiftMode_Fixed", ci);
        rbShiftModeFlexi.Text = rm.GetString("ShiftMode_Flexi", ci);
        lbl_FlexiMinimumHrs.Text = rm.GetString("Field_FlexiMinimumHrs", ci);
        lbl_FlexiWindowLength.Text = rm.GetString("Field_FlexiWindowLength", ci);
        lbl_FlexiMinimumHrsSuffix.Text = rm.GetString("ShiftHrs", ci);
        lbl_FlexiWindowLengthSuffix.Text = rm.GetString("ShiftHrs", ci);

        lblEmpCategory.Text = rm.GetString("lblEmpCategory", ci);
        ddlEmpCatagory.Items[0].Text = rm.GetString("Select", ci);

        lbl_MaxShiftWorkHours.Text = rm.GetString("ShiftAdd_MaxShiftWorkHours", ci);
    }

    /// <summary>
    /// Looks up modify rights for page 19 and the session's user group. When the first table has no
    /// row, the user is sent to MasterLandingPage.aspx.
    /// </summary>
    private void UserRights()
    {
        // Response.Redirect with one argument ends the request, so when rights are missing the
        // rest of Page_Load does not run.
        ds_Checkuser = objCheckUser.checkRights(19, Convert.ToInt32(Session["userGroup_Id"]), "modifyPrv");
        if (ds_Checkuser.Tables[0].Rows.Count == 0)
        {
            Response.Redirect("MasterLandingPage.aspx");
        }
    }

    #endregion Functions



    #region Events

    /// <summary>
    /// Validates the form and writes the shift through InsertShift. The order is: locked-mode
    /// reload, flexi derivation, total hours, company, hour range, half times, breaks,
    /// assigned-employee confirmation, name and short-name checks, default-shift confirmation, and
    /// finally the save with a redirect script. Each failure registers one alert and returns
    /// without saving. Both confirmations post back through Save, so one save can take up to three
    /// runs of this handler.
    /// </summary>
    protected void btn_Save_Click(object sender, EventArgs e)
    {
        // Reused for three separate tests below: the 24-hour option twice and the default-shift
        // radio once.
        bool YesChecked = true;
        if (flexiModeLocked)
        {
            // Assigned shift: the disabled radios are ignored and the saved mode wins.
            DataSet lockedShift = obj_Shift.SelectShiftById(ShiftId);
            // The stored row replaces whatever the disabled radios and minimum box posted. The
            // minutes are reloaded in HH:mm form, for example 480 as 08:00.
            if (lockedShift.Tables[0].Rows.Count > 0)
            {
                DataRow lockedRow = lockedShift.Tables[0].Rows[0];
                bool lockedFlexi = Convert.ToString(lockedRow["Shift_Mode"]) == "Flexi";
                rbShiftModeFlexi.Checked = lockedFlexi;
                rbShiftModeFixed.Checked = !lockedFlexi;
                if (lockedFlexi && lockedRow["Shift_MinimumMinutes"] != DBNull.Value)
                {
                    int lockedMinutes = Convert.ToInt32(lockedRow["Shift_MinimumMinutes"]);
                    txt_FlexiMinimumHrs.Text = (lockedMinutes / 60).ToString("00") + ":" + (lockedMinutes % 60).ToString("00");
                }
            }
        }
        if (rbShiftModeFlexi.Checked)
        {
            // Flexi is continuous duty: defaults and 24-hr do not apply to it.
            rbtnNo.Checked = true;
            rbtnYes.Checked = false;
            rb24HrsShiftNo.Checked = true;
            rb24HrsShiftYes.Checked = false;
            ckbStaightShift.Checked = false;
            // Derive the times/hours from the window and minimum before every check and save.
            if (!ApplyFlexiServerRules())
            {
                return;
            }
        }

        // Total hours arrive as HH:mm text, from Calculate Hours or from the flexi derivation.
        // Text without a colon means the hours were never calculated. Non-numeric parts make
        // Convert.ToInt32 throw, and no catch surrounds this.
        string[] strTotalWorkingHrs = txt_TotalWorkingHourrs.Text.Split(':');
        if (strTotalWorkingHrs.Length < 2)
        {
            ScriptManager.RegisterStartupScript(this, GetType(), "Alert", "alert('"
                          + rm.GetString("Alert_ClickCalculateHours", ci) + "');ShowMinimumWorked();", true);
            return;
        }

        int intTotalHrs = Convert.ToInt32(strTotalWorkingHrs[0]);
        int intTotalMins = Convert.ToInt32(strTotalWorkingHrs[1]);

        int intCompId = 0;
        // A selected value of 0 means no company was chosen, so the save stops with an alert.
        if (ddlCompany.SelectedValue != "0")
        {
            intCompId = Convert.ToInt32(ddlCompany.SelectedValue);
        }
        else
        {
            ScriptManager.RegisterStartupScript(this, GetType(), "Alert", "alert('"
                      + rm.GetString("Alert_Select_Company", ci) + "');ShowMinimumWorked();", true);
            return;
        }

        // These two alerts also end the handler, because everything that saves is inside the final
        // else. 24:00 is refused and 23:59 is allowed; a flexi minimum of 24:00 passes
        // FlexiMinimumMinutes but stops here.
        if (intTotalHrs < 0 || intTotalMins < 0)
        {
            ScriptManager.RegisterStartupScript(this, GetType(), "Alert", "alert('"
                          + rm.GetString("Alert_Totalhoursshouldnotbeinnegative", ci) + "');ShowMinimumWorked();", true);
        }
        else if (intTotalHrs >= 24)
        {
            ScriptManager.RegisterStartupScript(this, GetType(), "Alert", "alert('"
                          + rm.GetString("Alert_Totalworkhoursshouldlessthan23Hrs", ci) + "');ShowMinimumWorked();", true);
        }
        else
        {
            // Remains 0, and so blocks the save, unless one of the paths below sets it to 1.
            int IntValidateShiftHalfTimes = 0;

            // If 24 hrs shift is 'Yes' no validation of shifts time, else validation of shift timings
            YesChecked = rb24HrsShiftYes.Checked;
            // With the 24-hour option off, a straight shift skips the half-time check because it
            // has no halves; any other shift goes through ValidateShiftHalfTimes. The else-if
            // branch runs whenever the option is on.
            if (YesChecked == false)
            {
                //check None of the straight time check box is chcked 
                if (!ckbStaightShift.Checked)
                {
                    IntValidateShiftHalfTimes = ValidateShiftHalfTimes();
                }
                else
                {
                    IntValidateShiftHalfTimes = 1;
                }
            }
            else if (YesChecked == YesChecked)
            {
                IntValidateShiftHalfTimes = 1;
            }

            // End If 24 hrs shift is 'Yes' no validation of shifts time, else validation of shift timings

            if (IntValidateShiftHalfTimes == 1)
            {
                // An unselected category, value 0, is saved as 0.
                int intEmpCatagoryId = 0;
                if (ddlEmpCatagory.SelectedValue != "0")
                {
                    intEmpCatagoryId = Convert.ToInt32(ddlEmpCatagory.SelectedValue);
                }

                // A blank maximum is sent as 00:00.
                String strMaxwrkHrs = "00:00";
                if (txtMaxShiftWorkHours.Text != "")
                {
                    strMaxwrkHrs = txtMaxShiftWorkHours.Text;
                }

                // If 24 hrs shift is 'Yes' no validation of shifts break time, else validation of shift break timings
                YesChecked = rb24HrsShiftYes.Checked;
                // Breaks follow the same 24-hour rule as the half times. In flexi mode the break
                // boxes were cleared, so FindTotalBreakTime finds no complete pair and returns 1.
                if (YesChecked == false)
                {
                    CheckBrk = FindTotalBreakTime();
                }
                else if (YesChecked == YesChecked)
                {
                    CheckBrk = 1;
                }
                //End If 24 hrs shift is 'Yes' no validation of shifts break timings
                // End Validation of shifts break time

                
                int flexiMinutes = rbShiftModeFlexi.Checked ? FlexiMinimumMinutes() : 0;
                // FlexiMinimumMinutes re-reads the box that ApplyFlexiServerRules normalized, so
                // it yields the validated minutes. A fixed shift is saved with mode Fixed and a
                // null minimum.
                string flexiShiftMode = rbShiftModeFlexi.Checked ? "Flexi" : "Fixed";

                // The hidden field is empty on a first click, true after the user accepts and
                // cancel after a refusal. Only the empty case looks for changes. Because the field
                // keeps true on the page, the default-shift round trip that may follow does not
                // ask this question again.
                if (AssignedEmployeeConfirm.Value != "true" && AssignedEmployeeConfirm.Value != "cancel")
                {
                    // Ask for confirmation when the mode or timings of a shift with assigned employees change.
                    DataSet storedShift = obj_Shift.SelectShiftById(ShiftId);
                    if (storedShift.Tables[0].Rows.Count > 0)
                    {
                        DataRow existingShift = storedShift.Tables[0].Rows[0];
                        string storedMode = Convert.ToString(existingShift["Shift_Mode"]);
                        int? storedMinutes = existingShift["Shift_MinimumMinutes"] != DBNull.Value
                            ? (int?)Convert.ToInt32(existingShift["Shift_MinimumMinutes"]) : null;
                        string storedStart = Convert.ToString(existingShift["Shift_StartTime"]);
                        string storedEnd = Convert.ToString(existingShift["Shift_EndTime"]);
                        string newStart = Convert.ToDateTime(txt_ShiftInTime.Text).ToString("hh:mm tt");
                        string newEnd = Convert.ToDateTime(txt_ShiftOuttime.Text).ToString("hh:mm tt");
                        int? newMinutes = rbShiftModeFlexi.Checked ? (int?)flexiMinutes : null;
                        // Any difference in mode, minimum, start or end counts as a change. The
                        // new times are compared as hh:mm tt text against the stored columns
                        // converted to text.
                        bool modeChanged = storedMode != flexiShiftMode || storedMinutes != newMinutes
                            || storedStart != newStart || storedEnd != newEnd;
                        if (modeChanged)
                        {
                            // Only shifts with assigned employees prompt. The count is inserted
                            // into the message with string.Format, and single quotes are escaped
                            // for the JavaScript string.
                            int assigned = objShift.CheckShiftAssignedEmployeeCount(ShiftId);
                            if (assigned > 0)
                            {
                                // The script runs on window.onload, stores the answer in the
                                // hidden field and clicks Save, which posts back into this handler
                                // with that answer.
                                string confirmScript = "<script language='javascript' type='text/javascript'>" +
                                    "window.onload=function(){" +
                                    "objHiddenField = document.getElementById('" + AssignedEmployeeConfirm.ClientID + "');" +
                                    "objSubmit = document.getElementById('" + btn_Save.ClientID + "');" +
                                    "if(confirm('" + string.Format(rm.GetString("Alert_AssignedEmployeeConfirm", ci), assigned).Replace("'", "\\'") + "') == true)" +
                                    "{objHiddenField.value = 'true'; objSubmit.click();}" +
                                    "else{objHiddenField.value = 'cancel'; objSubmit.click();}" +
                                    "}</script>";
                                // Returns without saving; the next postback carries the answer.
                                Page.ClientScript.RegisterStartupScript(GetType(), "ConfirmFlexiAssigned", confirmScript);
                                return;
                            }
                        }
                    }
                }
                // Resetting the field means a later Save click asks again.
                if (AssignedEmployeeConfirm.Value == "cancel")
                {
                    // Declined: nothing is saved.
                    AssignedEmployeeConfirm.Value = "";
                    return;
                }
                // Transfer Straight_Shift to 'BreakHours' and bind value for 'Minimum_Hrs' and Break Hrs
                if (CheckBrk == 1)
                {

                    // Names are trimmed, and single quotes are doubled, before they go to the data
                    // class. A non-zero count stops the save with an alert, and the short name is
                    // checked the same way next.
                    count = objShift.CheckShiftNameUpdate(intCompId, ShiftId, txt_ShiftName.Text.Trim().Replace("'", "''"));

                    //To Check whether shift name s already exists or not with companyId

                    if (count == 0)
                    {
                        count = objShift.CheckShiftShortNameUpdate(intCompId, ShiftId, txtShiftShortName.Text.Trim().Replace("'", "''"));

                        if (count == 0)
                        {
                            // To Check whether shift short name s already exists or not with companyId

                            string gstrEmpAutoId = Convert.ToString(Emp_ID);

                            maxot = txt_MaxOTtime.Text == "" ? "00:00" : txt_MaxOTtime.Text;
                            minot = txt_MinOTtmie.Text == "" ? "00:00" : txt_MinOTtmie.Text;

                            // A blank overtime-on-working-days value is sent as 0.
                            // Convert.ToSingle reads the text in the current culture.
                            string otw = txt_OverTimeWorkingDays.Text == "" ? "0" : txt_OverTimeWorkingDays.Text.Trim();

                            // Breaks are saved as hh:mm tt text or as empty strings; in flexi mode
                            // all six are empty.
                            strbrkIn1 = txt_BreakStratTime1.Text == "" ? "" : (Convert.ToDateTime(txt_BreakStratTime1.Text)).ToString("hh:mm tt");
                            strbrkIn2 = txt_BreakStartTime2.Text == "" ? "" : (Convert.ToDateTime(txt_BreakStartTime2.Text)).ToString("hh:mm tt");
                            strbrkIn3 = txt_BreakStartTime3.Text == "" ? "" : (Convert.ToDateTime(txt_BreakStartTime3.Text)).ToString("hh:mm tt");

                            strbrkOut1 = txt_BreakEndTime1.Text == "" ? "" : (Convert.ToDateTime(txt_BreakEndTime1.Text)).ToString("hh:mm tt");
                            strbrkOut2 = txt_BreakEndTime2.Text == "" ? "" : (Convert.ToDateTime(txt_BreakEndTime2.Text)).ToString("hh:mm tt");
                            strbrkOut3 = txt_BreakEndTime3.Text == "" ? "" : (Convert.ToDateTime(txt_BreakEndTime3.Text)).ToString("hh:mm tt");
                            // When Yes is chosen and SelectDefaultShiftcountForUpdate reports
                            // another default in the company, the first pass asks through
                            // UpdateDefaultShift and returns. On the next pass, true keeps
                            // defaultShift at 1 and cancel saves with 0. Unlike the
                            // assigned-employee prompt, refusing here still saves the shift.
                            int defaultShift = 0;
                            YesChecked = rbtnYes.Checked;
                            if (YesChecked == false)
                            {
                                defaultShift = 0;
                            }
                            else if (YesChecked == YesChecked)
                            {
                                defaultShift = 1;
                                int DefaultShiftCount = objShift.SelectDefaultShiftcountForUpdate(intCompId, ShiftId);
                                // The local int hides the hidden field of the same name, so the
                                // field is reached as this.DefaultShiftCount.
                                if (DefaultShiftCount > 0 && this.DefaultShiftCount.Value == string.Empty)
                                {
                                    UpdateDefaultShift();
                                    return;
                                }
                                else if (this.DefaultShiftCount.Value == "cancel")
                                {
                                    defaultShift = 0;
                                }
                            }
                            // A straight shift has no halves, so the shift in and out times are
                            // passed for both half ranges, and its minimum and break hours come
                            // from txt_MinimumHrs and txtboxBreak.
                            if (ckbStaightShift.Checked)
                            {
                                objShift.InsertShift(intCompId, ShiftId, txt_ShiftName.Text.Trim().Replace("'", "''"),
                                txtShiftShortName.Text.Trim().Replace("'", "''"),
                                txt_ShiftDescription.Text.Replace("'", "''"), Convert.ToDateTime(txt_ShiftInTime.Text).ToString("hh:mm tt"),
                                Convert.ToDateTime(txt_ShiftOuttime.Text).ToString("hh:mm tt"),
                                Convert.ToDateTime(txt_ShiftInTime.Text).ToString("hh:mm tt"), Convert.ToDateTime(txt_ShiftOuttime.Text).ToString("hh:mm tt"),
                                Convert.ToDateTime(txt_ShiftInTime.Text).ToString("hh:mm tt"), Convert.ToDateTime(txt_ShiftOuttime.Text).ToString("hh:mm tt"),
                                // grace shift in and grace shift out times
                                txt_GraceShiftIn.Text, txt_GraceShiftOut.Text, strbrkIn1, strbrkOut1, strbrkIn2, strbrkOut2, strbrkIn3, strbrkOut3, minot, maxot,
                                Convert.ToSingle(otw), txt_TotalWorkingHourrs.Text, txtFirstHalfWorkHrs.Text, txtSecondHalfWorkHrs.Text,
                                gstrEmpAutoId,
                                defaultShift,
                                Convert.ToInt32(rbFreeScan.Checked), Convert.ToInt32(rb24HrsShiftYes.Checked), Convert.ToInt32(ckbStaightShift.Checked),
                                txt_MinimumHrs.Text,
                                txtboxBreak.Text, intEmpCatagoryId, txtspecialOTstart1.Text,
                                txtspecialOTstart2.Text, strMaxwrkHrs, flexiShiftMode, rbShiftModeFlexi.Checked ? (int?)flexiMinutes : null, Emp_ID);
                            }
                            else
                            {
                                // A shift that is not straight passes its four half times, which
                                // by now have passed ValidateShiftHalfTimes unless the 24-hour
                                // option skipped that check.
                                objShift.InsertShift(intCompId, ShiftId, txt_ShiftName.Text.Trim().Replace("'", "''"),
                                txtShiftShortName.Text.Trim().Replace("'", "''"),
                                txt_ShiftDescription.Text.Replace("'", "''"), Convert.ToDateTime(txt_ShiftInTime.Text).ToString("hh:mm tt"),
                                Convert.ToDateTime(txt_ShiftOuttime.Text).ToString("hh:mm tt"),
                                Convert.ToDateTime(txt_FirstHalfStartTime.Text).ToString("hh:mm tt"), Convert.ToDateTime(txt_FirstHalfEndTime.Text).ToString("hh:mm tt"),
                                Convert.ToDateTime(txt_SecondHalfStartTime.Text).ToString("hh:mm tt"), Convert.ToDateTime(txt_SecondHalfEndTime.Text).ToString("hh:mm tt"),
                                // grace shift in and grace shift out times
                                txt_GraceShiftIn.Text, txt_GraceShiftOut.Text, strbrkIn1, strbrkOut1, strbrkIn2, strbrkOut2, strbrkIn3, strbrkOut3, minot, maxot,
                                Convert.ToSingle(otw), txt_TotalWorkingHourrs.Text, txtFirstHalfWorkHrs.Text, txtSecondHalfWorkHrs.Text,
                                gstrEmpAutoId,
                                defaultShift,
                                Convert.ToInt32(rbFreeScan.Checked), Convert.ToInt32(rb24HrsShiftYes.Checked), Convert.ToInt32(ckbStaightShift.Checked),
                                txt_MinimumHrs.Text,
                                txtboxBreak.Text, intEmpCatagoryId, txtspecialOTstart1.Text,
                                txtspecialOTstart2.Text, strMaxwrkHrs, flexiShiftMode, rbShiftModeFlexi.Checked ? (int?)flexiMinutes : null, Emp_ID);
                            }
                            // After a successful save the alert is shown and location.replace
                            // loads the shift list, replacing this page in the browser history.
                            String savestring = "alert('"
                              + rm.GetString("Alert_Shiftsavedsuccessfully", ci) + "');" + "location.replace('TA_UI_Master_ShiftDetails.aspx');";
                            ScriptManager.RegisterStartupScript(this, GetType(), "Alert", savestring, true);
                        }
                        else
                        {
                            ScriptManager.RegisterStartupScript(this, GetType(), "Alert", "alert('"
                            + rm.GetString("Alert_Shiftshortnamealreadyexists", ci) + "');ShowMinimumWorked();", true);
                        }

                    }
                    else
                    {
                        ScriptManager.RegisterStartupScript(this, GetType(), "Alert", "alert('"
                               + rm.GetString("Alert_Shiftnamealreadyexists", ci) + "');ShowMinimumWorked();", true);
                    }
                }
            }
        }
    }

    protected void btn_Delete_Click(object sender, EventArgs e)
    {

    }

    protected void btn_Cancel_Click(object sender, EventArgs e)
    {
        // Leaves without saving; nothing on the form is kept.
        Response.Redirect("TA_UI_Master_ShiftDetails.aspx");
    }

    /// <summary>
    /// Registers a window.onload script. It asks whether to replace the company's default shift,
    /// stores true or cancel in the DefaultShiftCount hidden field, and clicks Save, so
    /// btn_Save_Click runs again with the answer. Assigning window.onload replaces any handler set
    /// earlier in the same way.
    /// </summary>
    private void UpdateDefaultShift()
    {
        string strScript = "<script language='javascript' type='text/javascript'>" +
                "\r\n        window.onload=function()" +
                "\r\n        {" +
                "\r\n            objHiddenField = document.getElementById('" + DefaultShiftCount.ClientID + "');" +
                "\r\n            objSubmit = document.getElementById('" + btn_Save.ClientID + "')" + ";            " +
                "\r\n            if(confirm('Default Shift Already Defined For This Company,"
                + "Do You want to replace?') == true)            " +
                "\r\n            {" +
                "\r\n                objHiddenField.value = 'true';" +
                "\r\n                objSubmit.click();                " +
                "\r\n            }" +
                "\r\n            else" +
                "\r\n            {                " +
                "\r\n                objHiddenField.value = 'cancel';" +
                "\r\n                objSubmit.click();                " +
                "\r\n            }" +
                "\r\n        }" +
                "\r\n        </script>";
        Page.ClientScript.RegisterStartupScript(GetType(), "Confirm", strScript);
    }


    #endregion Events

}
