namespace ajax.pages
{
    public partial class AjaxDotNet_ListBox
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.WebControls.ListBox lst1;
        protected global::System.Web.UI.WebControls.ListBox lst2;
        protected global::System.Web.UI.UpdateProgress UpdateProgress1;
        protected global::System.Web.UI.WebControls.Panel Panel2;
        protected global::System.Web.UI.UpdatePanel UpdatePanel2;
        protected global::System.Web.UI.WebControls.Button btnAdd;
        protected global::System.Web.UI.WebControls.TextBox txtName;
        protected global::System.Web.UI.WebControls.ListBox lst3;
        protected global::System.Web.UI.UpdateProgress UpdateProgress2;
    }
}
