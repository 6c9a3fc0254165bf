<%@ Page Language="C#" Inherits="_Default" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8">
<title>Alexa</title>
<script>
function check2(m) {
    document.getElementById("m").value = m;
    var x = new XMLHttpRequest();
    x.onload = function () { document.getElementById("result").innerHTML = x.responseText; };
    x.open("GET", "server.aspx?m=" + encodeURIComponent(m));
    x.send();
}
</script>
</head>
<body>
<input id="m" type="text">
<button type="button" onclick="check2(document.getElementById('m').value)">Alexa</button>
<div id="result"></div>
</body>
</html>
