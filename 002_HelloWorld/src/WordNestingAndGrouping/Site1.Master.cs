/*
 * Code-behind for a master page: it declares fields for the page head, the form and three content
 * placeholders, and its load handler runs no code.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace WordNestingAndGrouping
{
    public class Site1 : System.Web.UI.MasterPage
    {
        protected HtmlHead Head1;
        protected ContentPlaceHolder head;
        protected HtmlForm form1;
        protected ContentPlaceHolder DemoTitle;
        protected ContentPlaceHolder DemoBody;

        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
