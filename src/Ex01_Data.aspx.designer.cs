namespace ajax
{
    public partial class Ex01_Data
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
