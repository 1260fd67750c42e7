<%@ Page Inherits="LocalStorage_WebRole._Default" %>
<form id="form1" runat="server">
Name: <asp:Literal ID="litName" runat="server" /><br>
Size (MB): <asp:Literal ID="litMaxSize" runat="server" /><br>
Root path: <asp:Literal ID="litRootPath" runat="server" /><br>
<asp:FileUpload ID="FileUpload1" runat="server" />
<asp:Button ID="cmdUpload1" runat="server" Text="Upload" OnClick="cmdUpload1_Click" /><br>
Saved: <asp:Literal ID="litUploadedFilePath" runat="server" />
<pre><asp:Literal ID="litUploadedFileContents" runat="server" /></pre>
</form>
