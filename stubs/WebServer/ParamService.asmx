<%@ WebService Language="C#" Class="ParamService" %>
