using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using RalraRa.OfficeWriter.PowerPointWriter;

namespace HelloWorld.PowerPointWriter
{
    /// <summary>
    /// Code-behind for the template demo page: merges one typed value into a stored slide deck and
    /// streams the result, or shows the error label on failure.
    /// </summary>
    public class PowerPointTemplate_HelloWorld : System.Web.UI.Page
    {
        protected TextBox DataValueBox;
        protected Button RunHelloWorld;
        protected Label ErrorLabel;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Hidden on every request, including postbacks, so an earlier error disappears unless
            // the current click sets it again.
            this.ErrorLabel.Visible = false;
        }

        protected void RunHelloWorld_Click(object sender, EventArgs e)
        {
            try
            {
                // Step 1: Create a PowerPointTemplate object and open the template file.
                PowerPointTemplate template = new PowerPointTemplate();
                // MapPath resolves the template relative to this page, so the templates folder
                // must sit beside the page.
                template.Open(this.Page.MapPath("templates\\Hello World.pptx"));

                // Step 2: Set any options you wish to apply. DataBindingProperties, below, are defined.
                DataBindingProperties dataBindingProps = template.CreateDataBindingProperties();

                // Step 3: Bind the incoming data to the template.
                    // Copy the value entered by the user into the TextBox control into an array.
                string[] myDataValueArray = { this.DataValueBox.Text.Trim() };
                    // Create an array holding the name of each data value.
                string[] myDataSourceArray = { "DataValue" };
                // The two arrays pair up by position: DataValue receives the trimmed text, bound
                // under the source name DataSource1, which the template must use.
                template.BindData(myDataValueArray, myDataSourceArray, "DataSource1", dataBindingProps);

                // Step 4: Merge the incoming data into the template and produce a document.
                template.Process();

                // Step 5: Send the document to the browser as Output.pptx.
                template.Save(Page.Response, "Output.pptx", false);
            }
            catch (Exception ex)
            {
            /* A license key problem is reported by an exception whose message 
             * contains "General license key exception". 
             * 
             * Any other exception at this block of the code means that 
             * something is preventing the processing of the template. 
             */
                this.ErrorLabel.Visible = true;
                // License failures are told apart only by this message text; if the library words
                // it differently, the raw message is shown instead.
                if(ex.Message.Contains("General license key exception"))
                    this.ErrorLabel.Text = "OfficeWriter does not appear to be installed on this machine. If you have not purchased OfficeWriter, you can download the evaluation version here: http://www.officewriter.com/officewriter-free-evaluation.aspx";
                else
                    this.ErrorLabel.Text = ex.Message;
            }
        }
    }
}
