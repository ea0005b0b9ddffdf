<%@ Page Language="C#" Inherits="wssDigiDoc.ViewDDocPage" MasterPageFile="~/_layouts/application.master" %>
<asp:Content ContentPlaceHolderID="PlaceHolderPageTitle" runat="server"><asp:Literal runat="server" Text="<%$Resources:wssDigiDoc,viewddoc_PageTitle%>" /></asp:Content>
<asp:Content ContentPlaceHolderID="PlaceHolderPageTitleInTitleArea" runat="server"><asp:Literal runat="server" Text="<%$Resources:wssDigiDoc,viewddoc_PageTitleInTitleArea%>" /></asp:Content>
<asp:Content ID="tmp" ContentPlaceHolderID="PlaceHolderMain" runat="server">
  <h2><asp:Literal runat="server" Text="<%$Resources:wssDigiDoc,viewddoc_PageSectionHeader%>" /></h2>
  <p><asp:Literal runat="server" Text="<%$Resources:wssDigiDoc,viewddoc_PageDescription%>" /></p>
  <p><asp:Label ID="lbDocName" runat="server" /> (<asp:Label ID="lbDocUrl" runat="server" />)</p>
  <p class="ddocError"><asp:Label ID="lbErrorMessage" runat="server" /></p>
  <asp:Label ID="lbDebug" runat="server" />
  <asp:HiddenField ID="sessionField" runat="server" />
  <asp:HiddenField ID="stage" runat="server" />
  <h3><asp:Literal runat="server" Text="<%$Resources:wssDigiDoc,viewddoc_PageDocumentsTableHeader%>" /></h3>
  <asp:Repeater ID="rptDocuments" runat="server">
    <HeaderTemplate>
      <table>
        <tr>
          <th><asp:Literal runat="server" Text="<%$Resources:wssDigiDoc,viewddoc_DocumentsTableColumnHeaderFileName%>" /></th>
          <th><asp:Literal runat="server" Text="<%$Resources:wssDigiDoc,viewddoc_DocumentsTableColumnHeaderFileSize%>" /></th>
          <th><asp:Literal runat="server" Text="<%$Resources:wssDigiDoc,viewddoc_DocumentsTableColumnHeaderFileType%>" /></th>
        </tr>
    </HeaderTemplate>
    <ItemTemplate>
        <tr class="ddocDataFile">
          <td><a href="GetDdocContents.aspx?SourceUrl=<%# HttpUtility.UrlEncode(SourceUrl) %>&amp;docid=<%# HttpUtility.UrlEncode((string)Eval("Id")) %>"><%# HttpUtility.HtmlEncode(Eval("Filename")) %></a></td>
          <td><%# Eval("Size") %></td>
          <td><%# HttpUtility.HtmlEncode(Eval("MimeType")) %></td>
        </tr>
    </ItemTemplate>
    <FooterTemplate></table></FooterTemplate>
  </asp:Repeater>
  <h3><asp:Literal runat="server" Text="<%$Resources:wssDigiDoc,viewddoc_PageSignaturesTableHeader%>" /></h3>
  <asp:Repeater ID="rptSignature" runat="server">
    <HeaderTemplate>
      <table>
        <tr>
          <th><asp:Literal runat="server" Text="<%$Resources:wssDigiDoc,viewddoc_PageSignaturesTableColumnHeaderSignerName%>" /></th>
          <th><asp:Literal runat="server" Text="<%$Resources:wssDigiDoc,viewddoc_PageSignaturesTableColumnHeaderRole%>" /></th>
          <th><asp:Literal runat="server" Text="<%$Resources:wssDigiDoc,viewddoc_PageSignaturesTableColumnHeaderSigningTime%>" /></th>
          <th><asp:Literal runat="server" Text="<%$Resources:wssDigiDoc,viewddoc_PageSignaturesTableColumnHeaderStatus%>" /></th>
        </tr>
    </HeaderTemplate>
    <ItemTemplate>
        <tr class="ddocSignature">
          <td><%# HttpUtility.HtmlEncode(Eval("Signer.CommonName")) %></td>
          <td><asp:Repeater runat="server" DataSource='<%# Eval("SignerRole") %>'><ItemTemplate><%# HttpUtility.HtmlEncode(Eval("Role")) %></ItemTemplate><SeparatorTemplate>, </SeparatorTemplate></asp:Repeater></td>
          <td><%# Eval("SigningTime") %></td>
          <td><%# HttpUtility.HtmlEncode(Eval("Status")) %></td>
        </tr>
    </ItemTemplate>
    <FooterTemplate></table></FooterTemplate>
  </asp:Repeater>
</asp:Content>
