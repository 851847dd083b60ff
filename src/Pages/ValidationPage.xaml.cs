using System.Windows.Controls;
using GalaSoft.MvvmLight.CommandWpf;
using Microsoft.Extensions.Hosting;
using SoldeNia.Core.Desktop.Messaging;
using DravaFen.Models;
using DravaFen.Services;

namespace DravaFen.Pages;

public partial class ValidationPage : UserControl
{
}
