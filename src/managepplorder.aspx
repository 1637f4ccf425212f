<%@ Page AutoEventWireup="true" Inherits="Admin_ManagePPLOrder" %>
<html>
<body>
<form id="form1" runat="server">
<asp:Repeater ID="rptr" runat="server" OnItemCommand="rptr_ItemCommand">
<ItemTemplate> <asp:LinkButton runat="server" CommandArgument='<%# Eval("CatID") %>' Text='<%# Eval("Category") %>' /></ItemTemplate>
</asp:Repeater>
<asp:GridView ID="GridViewReorder" runat="server" />
</form>
</body>
</html>
