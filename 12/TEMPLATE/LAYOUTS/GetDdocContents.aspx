<%@ Page Language="C#" Inherits="wssDigiDoc.GetDdocContentsPage" %>
