<%@ Page Language="C#" Inherits="ajax.Ex01_Data" %>
