// Runs the Rayfin camera stand-in at the address given (host:port), until Enter is pressed.
using RayfinCamera;

using var camera = new RayfinCameraStandIn(args.Length > 0 ? args[0] : "127.0.0.1:8080");
Console.WriteLine("Rayfin camera stand-in listening; press Enter to stop.");
Console.ReadLine();
