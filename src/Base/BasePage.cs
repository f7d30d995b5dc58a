using System;
using System.Web;
using System.Web.UI;

namespace Base
{
    /// <summary>
    /// The base class of the application's pages.
    /// </summary>
    public class BasePage : Page
    {
        protected virtual void Page_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Shows the text to the user in an alert when the page is rendered.
        /// </summary>
        protected void Message(string text)
        {
            ClientScript.RegisterStartupScript(GetType(), "Message", "alert('" + HttpUtility.JavaScriptStringEncode(text) + "');", true);
        }
    }
}
