<%-- Example, not part of the application: it does the part of the application's shift pattern
     screen for src/ShiftPatternServer.aspx. It puts a small pattern into the session, calls the
     endpoint when a day's drop-down changes and shows the pattern as the session now holds it. --%>
<%@ Page Language="C#" %>
<%@ Import Namespace="System.Data" %>
<script runat="server">
    protected DataTable pattern;

    void Page_Load(object sender, EventArgs e)
    {
        if (Session["ds_Pattern"] == null)
        {
            DataSet ds = new DataSet();
            DataTable table = ds.Tables.Add("Pattern");
            for (int day = 1; day <= 7; day++)
            {
                table.Columns.Add("Day" + day + "_Shift", typeof(int));
            }
            table.Rows.Add(1, 1, 1, 1, 1, 2, 2);
            table.Rows.Add(2, 2, 2, 2, 2, 1, 1);
            Session["ds_Pattern"] = ds;
        }
        pattern = ((DataSet)Session["ds_Pattern"]).Tables[0];
    }
</script>
<!DOCTYPE html>
<html>
<head>
    <title>Shift pattern example</title>
    <script type="text/javascript">
        function setDay(day, shift) {
            fetch('../src/ShiftPatternServer.aspx?ddlno=' + day + '&newvalue=' + shift).then(function () { location.reload(); });
        }
    </script>
</head>
<body>
    <table id="pattern" border="1">
        <tr><% for (int day = 1; day <= 7; day++) { %><th>Day <%= day %></th><% } %></tr>
        <tr><% for (int day = 1; day <= 7; day++) { %>
            <td><select id="day<%= day %>" onchange="setDay(<%= day %>, this.value)">
                <option></option><option>1</option><option>2</option><option>3</option></select></td><% } %>
        </tr>
        <% foreach (DataRow row in pattern.Rows) { %>
        <tr class="row"><% foreach (object shift in row.ItemArray) { %><td><%= shift %></td><% } %></tr>
        <% } %>
    </table>
</body>
</html>
