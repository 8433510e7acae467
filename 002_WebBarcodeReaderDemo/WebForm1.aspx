<%@ Page Language="C#" AutoEventWireup="false" Inherits="WebBarcodeReaderDemo.WebForm1" %>
<!DOCTYPE html>
<html>
<head>
	<title>Web barcode reader demo</title>
</head>
<body>
	<form id="Form1" method="post" enctype="multipart/form-data" runat="server">
		<input type="file" name="File1" />
		<input type="submit" value="Read barcodes" />
		<br />
		<asp:TextBox id="TextBox1" runat="server" TextMode="MultiLine" Rows="25" Columns="100" />
	</form>
</body>
</html>
