namespace ajax.pages
{
    public partial class AjaxDotNet_Timer
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.Timer Timer1;
        protected global::System.Web.UI.WebControls.Button btnStart;
        protected global::System.Web.UI.WebControls.ListBox lst1;
        protected global::System.Web.UI.WebControls.ListBox lst2;
    }
}
