<%@ WebHandler Language="C#" Class="UploadHandler" %>
