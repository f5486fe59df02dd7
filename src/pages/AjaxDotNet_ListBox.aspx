<%@ Page Language="C#" Inherits="ajax.pages.AjaxDotNet_ListBox" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>ListBox</title></head>
<body>
<form id="form1" runat="server">
  <asp:ScriptManager ID="ScriptManager1" runat="server" />
  <asp:UpdatePanel ID="UpdatePanel1" runat="server">
    <ContentTemplate>
      <asp:ListBox ID="lst1" runat="server" AutoPostBack="true" OnSelectedIndexChanged="lst_SelectedIndexChanged">
        <asp:ListItem>Mercury</asp:ListItem>
        <asp:ListItem>Venus</asp:ListItem>
        <asp:ListItem>Earth</asp:ListItem>
      </asp:ListBox>
      <asp:ListBox ID="lst2" runat="server" AutoPostBack="true" OnSelectedIndexChanged="lst_SelectedIndexChanged">
        <asp:ListItem>Mars</asp:ListItem>
      </asp:ListBox>
    </ContentTemplate>
  </asp:UpdatePanel>
  <asp:UpdateProgress ID="UpdateProgress1" runat="server" AssociatedUpdatePanelID="UpdatePanel1">
    <ProgressTemplate>Moving...</ProgressTemplate>
  </asp:UpdateProgress>
  <asp:Panel ID="Panel2" runat="server">
    <asp:UpdatePanel ID="UpdatePanel2" runat="server">
      <ContentTemplate>
        <asp:TextBox ID="txtName" runat="server" />
        <asp:Button ID="btnAdd" runat="server" Text="Add" OnClick="btnAdd_Click" />
        <asp:ListBox ID="lst3" runat="server" />
      </ContentTemplate>
    </asp:UpdatePanel>
    <asp:UpdateProgress ID="UpdateProgress2" runat="server" AssociatedUpdatePanelID="UpdatePanel2">
      <ProgressTemplate>Adding...</ProgressTemplate>
    </asp:UpdateProgress>
  </asp:Panel>
</form>
</body>
</html>
