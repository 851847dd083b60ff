using Microsoft.AspNetCore.SignalR;
using Microsoft.AspNetCore.SignalR.Client;

namespace DravaFen.Models;

/// <summary>
/// SignalR retry policy meant to keep reconnecting without limit.
/// </summary>
public class ForeverRetryPolicy : IRetryPolicy
{
	public ForeverRetryPolicy()
	{
	}
}
