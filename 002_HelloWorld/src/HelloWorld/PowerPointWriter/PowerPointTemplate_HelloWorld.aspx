<%@ Page Language="C#" AutoEventWireup="true" Inherits="HelloWorld.PowerPointWriter.PowerPointTemplate_HelloWorld" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>PowerPointTemplate: Hello World</title>
</head>
<body>
    <form id="form1" runat="server">
        <h1>PowerPointTemplate: Hello World</h1>
        <p>Type a value; it replaces the marker %%=DataSource1.DataValue in templates/Hello World.pptx.</p>
        <asp:TextBox ID="DataValueBox" runat="server" Text="Hello World!" />
        <asp:Button ID="RunHelloWorld" runat="server" Text="Run" OnClick="RunHelloWorld_Click" />
        <p><asp:Label ID="ErrorLabel" runat="server" ForeColor="Red" /></p>
    </form>
</body>
</html>
