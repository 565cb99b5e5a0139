<%@ WebService Language="C#" Class="jalvemex.cogService" %>
