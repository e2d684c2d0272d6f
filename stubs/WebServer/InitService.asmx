<%@ WebService Language="C#" Class="InitService" %>
