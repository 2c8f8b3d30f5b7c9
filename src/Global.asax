<%@ Application Inherits="onlineCinemaTicketBooking.MvcApplication" Language="C#" %>
