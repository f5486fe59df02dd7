<%@ Page Language="C#" Inherits="ajax.pages.MartianService" %>
