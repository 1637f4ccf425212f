<%@ Page AutoEventWireup="true" Inherits="Admin_ManagePPLOrder" %>
<form id="form1" runat="server">
<asp:ScriptManager ID="ScriptManager1" runat="server" EnablePageMethods="true" />
<asp:Repeater ID="rptr" runat="server" OnItemCommand="rptr_ItemCommand">
<ItemTemplate> <asp:LinkButton runat="server" CommandArgument='<%# Eval("CatID") %>' Text='<%# Eval("Category") %>' /></ItemTemplate>
</asp:Repeater>
<asp:GridView ID="GridViewReorder" runat="server" />
</form>
<script>
var dragged, rows = document.querySelectorAll("#GridViewReorder tr");
for (var i = 1; i < rows.length; i++) {
  rows[i].draggable = true;
  rows[i].ondragstart = function (e) { dragged = this; e.dataTransfer.setData("text", ""); };
  rows[i].ondragover = function (e) { e.preventDefault(); };
  rows[i].ondrop = function () {
    this.parentNode.insertBefore(dragged, dragged.rowIndex < this.rowIndex ? this.nextSibling : this);
    var ids = [];
    for (var j = 1; j < rows.length; j++) ids.push(this.parentNode.rows[j].cells[1].innerText);
    PageMethods.GridViewReorders(ids.join("|"));
  };
}
</script>
