using System.Windows.Controls;
using GalaSoft.MvvmLight.CommandWpf;
using Microsoft.Extensions.Hosting;
using SoldeNia.Core.Caching;
using SoldeNia.Core.Desktop.Features.File;
using SoldeNia.Core.Desktop.Messaging;
using DravaFen.Features.Licensing;
using DravaFen.Features.Reporting;
using DravaFen.Models;
using DravaFen.Services;
using SymeBex.Containers;

namespace DravaFen.Pages;

public partial class ValidationPage : UserControl
{
}
