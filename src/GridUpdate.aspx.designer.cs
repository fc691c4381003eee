namespace GridUpdate
{
    public partial class GridUpdate
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
