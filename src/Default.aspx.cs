/*
 * Shows the name, size limit and root path of the "FilesUploaded" local storage resource. On
 * upload, it saves the posted file under that root, then displays the saved path and the file's
 * text, both HTML-encoded.
 */
using Microsoft.WindowsAzure.ServiceRuntime;
using System;
using System.Web.UI;
using System.IO;

namespace LocalStorage_WebRole
{
    public partial class _Default : Page
    {
        /// <summary>
        /// Looked up once when the type is initialized, then shared by every request.
        /// </summary>
        public static LocalResource uploadFolder =
           RoleEnvironment.GetLocalResource("FilesUploaded");

        protected void Page_Load(object sender, EventArgs e)
        {
            litName.Text = uploadFolder.Name;
            litMaxSize.Text = uploadFolder.MaximumSizeInMegabytes.ToString();
            litRootPath.Text = uploadFolder.RootPath;
        }

        protected void cmdUpload1_Click(object sender, EventArgs e)
        {
            // With no posted file, the click changes nothing on the page.
            if (FileUpload1.HasFile)
            {
                FileUpload1.SaveAs(uploadFolder.RootPath + FileUpload1.FileName);

                litUploadedFilePath.Text = Server.HtmlEncode(uploadFolder.RootPath + FileUpload1.FileName);
                using (StreamReader reader = File.OpenText(uploadFolder.RootPath + FileUpload1.FileName))
                {
                    // Reads the whole file as text.
                    litUploadedFileContents.Text = Server.HtmlEncode(reader.ReadToEnd());
                }
            }
        }
    }
}
