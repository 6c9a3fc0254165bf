<%@ Page Language="C#" Inherits="images" %>
