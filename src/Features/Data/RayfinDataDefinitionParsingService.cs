/*
 * Data-definition parsing tied to a Rayfin RTSP input, reporting definitions through DataDefined
 * as string-to-string dictionaries.
 */
using SoldeNia.Core.Features.DefinedData;
using DravaFen.Features.Rayfin;
using System;
using System.Collections.Generic;

namespace DravaFen.Features.Data;

class RayfinDataDefinitionParsingService : IDataDefinitionParsingService
{
    private readonly RayfinRTSPInputVM rayfin;

    public event EventHandler<Dictionary<string, string>> DataDefined;

}
