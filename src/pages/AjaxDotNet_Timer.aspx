<%@ Page Language="C#" Inherits="ajax.pages.AjaxDotNet_Timer" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Timer</title></head>
<body>
<form id="form1" runat="server">
  <asp:ScriptManager ID="ScriptManager1" runat="server" />
  <asp:UpdatePanel ID="UpdatePanel1" runat="server">
    <ContentTemplate>
      <asp:Timer ID="Timer1" runat="server" Enabled="false" Interval="1000" OnTick="Timer1_Tick" />
      <asp:Button ID="btnStart" runat="server" Text="Start" OnClick="btnStart_Click" />
      <asp:ListBox ID="lst1" runat="server">
        <asp:ListItem>Request 1</asp:ListItem>
        <asp:ListItem>Request 2</asp:ListItem>
        <asp:ListItem>Request 3</asp:ListItem>
      </asp:ListBox>
      <asp:ListBox ID="lst2" runat="server" />
    </ContentTemplate>
  </asp:UpdatePanel>
</form>
</body>
</html>
