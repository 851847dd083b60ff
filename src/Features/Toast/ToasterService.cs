/*
 * Holds the dispatcher, the display options for messages and the notifier for toast notifications;
 * all three fields are readonly, so only a constructor can set them.
 */
using ToastNotifications;
using ToastNotifications.Core;

using SoldeNia.Core.Desktop.Messaging.Interfaces;
using System.Windows;

using SymeBex.Interfaces;

namespace DravaFen.Features.Toast
{
    public class ToasterService
    {
        private readonly IDispatcher dispatcher;
        private readonly MessageOptions displayOptions;
        private readonly Notifier notifier;
    }
}
