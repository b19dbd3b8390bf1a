<%@ Page Inherits="System.Web.Mvc.ViewPage" Language="C#" %>
<!DOCTYPE html>
<html>
<head><title>Tests</title></head>
<body>
<select id="filter"><option value="">Default</option><option>More</option><option>Fewer</option></select>
<button onclick="addRow({})">Add</button>
<button onclick="save()">Save changes</button>
<table id="Grid">
<thead><tr><th>Name</th><th>Date created</th><th>Delete</th></tr></thead>
<tbody></tbody>
</table>
<script>
var rows = document.querySelector("#Grid tbody");

function post(url, form, then) {
    fetch(url, { method: "POST", body: form }).then(function (response) {
        if (!response.ok) throw response.status;
        return response.text();
    }).then(function (text) {
        then(text ? JSON.parse(text) : null);
    }).catch(function (error) {
        alert("Error: " + error);
    });
}

function addRow(model) {
    var row = rows.insertRow(), name = document.createElement("input"), deleted = document.createElement("input");
    row.dataset.id = model.Id || "";
    row.dataset.name = name.value = model.Name || "";
    row.insertCell().appendChild(name);
    // DateCreated arrives as "/Date(ms)/".
    row.insertCell().textContent = model.DateCreated ? new Date(+/-?\d+/.exec(model.DateCreated)[0]).toLocaleString() : "";
    deleted.type = "checkbox";
    row.insertCell().appendChild(deleted);
}

function fill(models) {
    rows.innerHTML = "";
    (models || []).forEach(addRow);
}

function fillGrid(grid) {
    fill(grid.Data);
}

function save() {
    var form = new URLSearchParams(), counts = { inserted: 0, updated: 0, deleted: 0 };
    function add(prefix, id, name) {
        prefix += "[" + counts[prefix]++ + "].";
        if (id) form.append(prefix + "Id", id);
        if (name != null) form.append(prefix + "Name", name);
    }
    Array.prototype.forEach.call(rows.rows, function (row) {
        var id = row.dataset.id, name = row.cells[0].firstChild.value;
        if (row.cells[2].firstChild.checked) {
            if (id) add("deleted", id);
        } else if (!id) {
            add("inserted", "", name);
        } else if (name != row.dataset.name) {
            add("updated", id, name);
        }
    });
    post("<%= Url.Action("_SaveBatchEditing") %>", form, fillGrid);
}

document.getElementById("filter").onchange = function () {
    post("<%= Url.Action("FilterGrid") %>", new URLSearchParams({ filter: this.value }), fill);
};
post("<%= Url.Action("Select") %>", null, fillGrid);
</script>
</body>
</html>
