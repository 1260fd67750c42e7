namespace LocalStorage_WebRole
{
    public partial class _Default
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.WebControls.Literal litName;

        protected global::System.Web.UI.WebControls.Literal litMaxSize;

        protected global::System.Web.UI.WebControls.Literal litRootPath;

        protected global::System.Web.UI.WebControls.FileUpload FileUpload1;

        protected global::System.Web.UI.WebControls.Button cmdUpload1;

        protected global::System.Web.UI.WebControls.Literal litUploadedFilePath;

        protected global::System.Web.UI.WebControls.Literal litUploadedFileContents;
    }
}
