/*
 * View model for signing in. It holds the management, stream log-in and sign-in services, a
 * dispatcher and a SignalR hub connection. It exposes read-only signed-in and stream-authenticated
 * flags, the Graph user, a list of groups as string pairs and the selected group.
 */
using GalaSoft.MvvmLight;
using Microsoft.AspNetCore.SignalR;
using Microsoft.AspNetCore.SignalR.Client;
using Microsoft.Graph;
using Microsoft.Graph.Models;
using SoldeNia.Core;
using SoldeNia.Core.Features.MAPI;
using DravaFen.Services;
using SymeBex.DVR.ViewModels;
using SymeBex.Interfaces;
using System;
using System.Collections.ObjectModel;
using GalaSoft.MvvmLight.CommandWpf;

namespace DravaFen.Features.MSAL
{
    public class SignInVM : ObservableObject
    {
        private readonly MAPIService managementService;
        private readonly StreamLogInService streamLogInService;
        private readonly IDispatcher dispatcher;
        private readonly SignInService signInService;

        private RelayCommand signInCmd;
        private RelayCommand signOutCmd;

        private bool isSignedIn;

        private Tuple<string, string> selectedGroup;

        /// <summary>
        /// This field is nullable and starts as null, so User returns null until a user is stored.
        /// </summary>
        private User? user;

        private bool isStreamAuthenticated;

        public HubConnection Hub { get; }

        public ObservableCollection<Tuple<string, string>> Groups { get; }

        public bool IsSignedIn => isSignedIn;

        /// <summary>
        /// These commands are get-only, so they can be assigned only in a constructor; the
        /// signInCmd and signOutCmd fields are separate from them.
        /// </summary>
        public RelayCommand SignOutCmd { get; }

        public RelayCommand SignInCmd { get; }

        public User User => user;

        public Tuple<string, string> SelectedGroup => selectedGroup;

        public bool IsStreamAuthenticated => isStreamAuthenticated;
    }

}
