<%@ Page Language="C#" AutoEventWireup="true" Inherits="HelloWorld.Default" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>Hello World</title>
</head>
<body>
    <form id="form1" runat="server">
        <h1>Hello World</h1>
        <ul>
            <li><a href="PowerPointWriter/PowerPointTemplate_HelloWorld.aspx">PowerPointTemplate: Hello World</a></li>
        </ul>
    </form>
</body>
</html>
