namespace ajax.pages
{
    public partial class MartianService
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
