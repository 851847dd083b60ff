/*
 * NoDevice is 0, the enum's default; the other kinds count 1 to 5.
 */
namespace DravaFen.Features.Rayfin;

public enum AuxDeviceTypes
{
	NoDevice =0,
	AquoreaMk3,
	TTLLaser,
	TTLLaserNMEA,
	KongsbergPanTilt,
	STRMultiSenseTTL
}
