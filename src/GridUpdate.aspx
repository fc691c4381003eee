<%@ Page Language="C#" CodeBehind="GridUpdate.aspx.cs" Inherits="GridUpdate.GridUpdate" %>
<!DOCTYPE html>
<html>
<body>
    <form id="form1" runat="server">
        <table border="1">
            <tr><% foreach (System.Data.DataColumn column in TableData.Columns) { %><th><%: column.ColumnName %></th><% } %><th></th></tr>
<% foreach (System.Data.DataRow row in TableData.Rows) { %>
            <tr><% foreach (object value in row.ItemArray) { %><td><%: value %></td><% } %><td><input type="checkbox" <%= row["Status"].ToString() == "True" ? "checked" : "" %> onclick="flip(<%: row["id"] %>)" /></td></tr>
<% } %>
        </table>
    </form>
    <script>
        function flip(id) {
            var request = new XMLHttpRequest();
            request.open("POST", "GridUpdate.aspx/UpdateIsData");
            request.setRequestHeader("Content-Type", "application/json");
            request.send(JSON.stringify({ eid: id }));
        }
    </script>
</body>
</html>
