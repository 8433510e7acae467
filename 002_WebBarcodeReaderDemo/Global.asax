<%@ Application Language="C#" Inherits="WebBarcodeReaderDemo.Global" %>
