/*
 * Holds an ExifService, a RayfinService and a System.Timers timer as read-only fields, with
 * mutable strings lat, latRef, lon and lonRef.
 */
using System.Timers;
using System.Windows;
using ExifLibrary;
using DravaFen.Services;
using Timer = System.Timers.Timer;

namespace DravaFen.Features.Rayfin;

public class ExifForwardingService
{
    private readonly ExifService exifService;

    private readonly Timer forwardingTimer;

    private readonly RayfinService rayfinService;

    private string lat;
    private string latRef;
    private string lon;
    private string lonRef;
}
