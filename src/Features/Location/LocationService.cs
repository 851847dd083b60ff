/*
 * Keeps the current location text and a queue of number pairs, with constants of 10 for the most
 * locations and 1 minute between entries.
 */
using GalaSoft.MvvmLight;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;

namespace DravaFen.Features.Location;

public class LocationService : ObservableObject
{
    private const int MaxLocations = 10;
    private const int MinutesBetweenEntries = 1;
    private readonly SymeBex.Interfaces.IDispatcher dispatcher;
    private DateTime lastEntry;
    private string location;

    public Queue<Tuple<double, double>> Locations { get; }

    public string Location => location;
}
