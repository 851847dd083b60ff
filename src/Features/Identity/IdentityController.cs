/*
 * Holds a start time in a readonly DateTime field, which can be assigned only during construction.
 */
using Newtonsoft.Json;
using SoldeNia.Core.Interfaces;
using SymeBex.Interfaces;
using System;
using System.ComponentModel.Design;
using System.Diagnostics.Eventing.Reader;
using System.Dynamic;
using System.IO.Compression;
using System.Net.Http;
using System.Net.NetworkInformation;
using System.Text.Json.Nodes;

namespace DravaFen.Features.Identity;

public class IdentityController
{
    private readonly DateTime startTime;
}
