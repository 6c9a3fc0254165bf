<%@ Page Language="C#" Inherits="server" %>
