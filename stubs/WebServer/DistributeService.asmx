<%@ WebService Language="C#" Class="DistributeService" %>
