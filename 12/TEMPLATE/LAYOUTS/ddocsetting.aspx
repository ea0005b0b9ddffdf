<%@ Page Language="C#" Inherits="wssDigiDoc.ddocsetting" MasterPageFile="~/_layouts/application.master" %>
<asp:Content ContentPlaceHolderID="PlaceHolderPageTitle" runat="server"><asp:Literal runat="server" Text="<%$Resources:wssDigiDoc,ddocsetting_PageTitle%>" /></asp:Content>
<asp:Content ContentPlaceHolderID="PlaceHolderPageTitleInTitleArea" runat="server"><asp:Literal runat="server" Text="<%$Resources:wssDigiDoc,ddocsetting_PageTitleInTitleArea%>" /></asp:Content>
<asp:Content ContentPlaceHolderID="PlaceHolderMain" runat="server">
  <table>
    <tr><td><asp:Label ID="lbProp1" runat="server" AssociatedControlID="txtPropValue1" Text="<%$Resources:wssDigiDoc,ddocsetting_lblDigiDocServiceUrl%>" /></td><td><asp:TextBox ID="txtPropValue1" runat="server" Columns="60" /></td></tr>
    <tr><td><asp:Label ID="lbProp2" runat="server" AssociatedControlID="cbProp2" Text="<%$Resources:wssDigiDoc,ddocsetting_lblLogDocEvents%>" /></td><td><asp:CheckBox ID="cbProp2" runat="server" /></td></tr>
    <tr><td><asp:Label ID="lbProp3" runat="server" AssociatedControlID="cbProp3" Text="<%$Resources:wssDigiDoc,ddocsetting_lblDeleteDocAfterSigning%>" /></td><td><asp:CheckBox ID="cbProp3" runat="server" /></td></tr>
    <tr><td><asp:Label ID="lbProp4" runat="server" AssociatedControlID="cbProp4" Text="<%$Resources:wssDigiDoc,ddocsetting_lblAutoAddColumnsToList%>" /></td><td><asp:CheckBox ID="cbProp4" runat="server" /></td></tr>
    <tr><td><asp:Label ID="lbProp5" runat="server" AssociatedControlID="cbProp5" Text="<%$Resources:wssDigiDoc,ddocsetting_lblShowDebug%>" /></td><td><asp:CheckBox ID="cbProp5" runat="server" /></td></tr>
    <tr><td><asp:Label ID="lbProp6" runat="server" AssociatedControlID="cbProp6" Text="<%$Resources:wssDigiDoc,ddocsetting_lblCreateNewVersion%>" /></td><td><asp:CheckBox ID="cbProp6" runat="server" /></td></tr>
    <tr><td><asp:Label ID="lbProp7" runat="server" AssociatedControlID="cbProp7" Text="<%$Resources:wssDigiDoc,ddocsetting_lblSaveAsSystemUser%>" /></td><td><asp:CheckBox ID="cbProp7" runat="server" /></td></tr>
  </table>
  <asp:Button ID="theButton" runat="server" Text="<%$Resources:wssDigiDoc,ddocsetting_btnSaveSettingsText%>" OnClick="theButton_OnClick" />
  <p class="ddocMessage"><asp:Label ID="lbErrorMessage" runat="server" /></p>
</asp:Content>
