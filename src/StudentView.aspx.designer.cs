namespace DrillDownDemo
{
    public partial class StudentView
    {
        protected global::System.Web.UI.WebControls.ObjectDataSource StudentODS;
        protected global::System.Web.UI.WebControls.GridView StudentGridView;
    }
}
