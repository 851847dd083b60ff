/*
 * Tracks sign-in state over the Graph and MSAL client helpers. IsSignedIn can be set from outside,
 * and IsSignedInChanged passes a bool to subscribers.
 */
using System;
using Microsoft.Graph;
using Microsoft.Identity.Client;
using SymeBex.Interfaces;
using SoldeNia.Core.Features.MAPI;
using System.Collections.Concurrent;
using Microsoft.AspNetCore.SignalR.Client;
using DravaFen.Services;
using DravaFen.API.Interfaces;
using GalaSoft.MvvmLight.CommandWpf;

namespace DravaFen.Features.MSAL
{
    public class SignInService
    {
        private readonly MSGraphHelper graphHelper;
        private readonly MSALClientHelper clientHelper;

        public bool IsSignedIn { get; set; }

        public event EventHandler<bool> IsSignedInChanged;
    }
}
