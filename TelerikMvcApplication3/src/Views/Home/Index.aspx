<%@ Page Language="C#" Inherits="System.Web.Mvc.ViewPage" %>
<!DOCTYPE html>
<html>
<head>
    <title>TelerikMvcApplication3</title>
</head>
<body>
    <h2>Table1</h2>
    <table id="Table1" data-columns="Col2 Col3 Col4"></table>
    <h2>Table2</h2>
    <table id="Table2" data-columns="Col2 Col3"></table>
    <script type="text/javascript">
        // Each grid posts to its background actions as the grid does, and is drawn again from
        // the rows that every action returns.
        function grid(table, action, id, form) {
            var request = new XMLHttpRequest();
            request.open("POST", "<%= Url.Content("~/Home/_") %>" + action + table + (id ? "/" + id : ""));
            request.setRequestHeader("X-Requested-With", "XMLHttpRequest");
            request.setRequestHeader("Content-Type", "application/x-www-form-urlencoded");
            request.onload = function () { draw(table, JSON.parse(request.responseText).Data); };
            request.send(form || "");
        }

        function draw(table, rows) {
            var element = document.getElementById(table);
            var columns = element.getAttribute("data-columns").split(" ");
            element.innerHTML = "<tr><th>Col1</th><th>" + columns.join("</th><th>") + "</th><th></th></tr>";
            rows.concat([{}]).forEach(function (row) {
                var tr = element.insertRow();
                tr.insertCell().textContent = row.Col1 || "";
                columns.forEach(function (column) {
                    var input = tr.insertCell().appendChild(document.createElement("input"));
                    input.name = column;
                    if (table == "Table1" && column == "Col3") {
                        input.type = "checkbox";
                        input.checked = row.Col3;
                    } else
                        input.value = row[column] == null ? "" : row[column];
                });
                var cell = tr.insertCell();
                (row.Col1 ? ["Update", "Delete"] : ["Insert"]).forEach(function (action) {
                    var button = cell.appendChild(document.createElement("button"));
                    button.textContent = action;
                    button.onclick = function () {
                        var form = [].map.call(tr.querySelectorAll("input"), function (input) {
                            return input.name + "=" + encodeURIComponent(input.type == "checkbox" ? input.checked : input.value);
                        });
                        grid(table, action, row.Col1, form.join("&"));
                    };
                });
            });
        }

        grid("Table1", "Select");
        grid("Table2", "Select");
    </script>
</body>
</html>
