<%-- Stand-in for the application's sign-in, which is not in this repository. It checks no
     password and makes no licence: it puts the values of its query string into the session (with
     plain defaults for the language and the time formats) and goes on to ReturnUrl. Example:
     SignIn.aspx?EmpAutoID=1&UserGroupName=SuperAdmin&userGroup_Id=1&LevelRights=1,2&packageID=&ReturnUrl=... --%>
<%@ Page Language="C#" %>
<script runat="server">
    void Page_Load(object sender, EventArgs e)
    {
        Session["Session_ActiveLanguage"] = "Resources.English";
        Session["MTimeFormat"] = "hh:mm tt";
        Session["ITimeFormat"] = "hh:mm tt";
        foreach (string key in Request.QueryString.AllKeys)
        {
            if (key != null && key != "ReturnUrl")
            {
                Session[key] = Request.QueryString[key];
            }
        }
        Response.Redirect(Request.QueryString["ReturnUrl"] ?? "../src/TA_UI_Master_ShiftModify.aspx?SID=1");
    }
</script>
