/*
 * Carries the terms of a licence: expiry, maintenance period, channel count, edge streaming and
 * product code.
 */
using System;

namespace DravaFen.Models;

public class LicenseInfo
{
	public DateTime Expiration { get; set; }

	public DateTime MaintenancePeriod { get; }

	public int NumberOfChannels { get; set; }

	public bool AllowEdgeStreaming { get; set; }

	public uint ProductCode { get; set; }
}
