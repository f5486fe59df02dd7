/*
 * Returns a plain-text greeting built from the q query value and the server's local time, with no
 * page markup.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace ajax
{
    public partial class Ex01_Data : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            string s = Request.QueryString["q"];
            string results = "Hi, " + HttpUtility.HtmlEncode(s) + ", it is " + DateTime.Now.ToShortTimeString() + " on the server" ;
            Response.Write(results); 
            // Ends the response so the page's form markup is not appended.
            Response.End();
        }
    }
}
