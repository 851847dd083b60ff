using Microsoft.AspNetCore.SignalR;
using Microsoft.AspNetCore.SignalR.Client;

namespace DravaFen.Models;

/// <summary>
/// SignalR retry policy meant to keep reconnecting without limit.
/// </summary>
public class ForeverRetryPolicy : IRetryPolicy
{
	/// <summary>
	/// The wait before each new attempt to reconnect.
	/// </summary>
	private static readonly TimeSpan RetryDelay = TimeSpan.FromSeconds(5);

	public ForeverRetryPolicy()
	{
	}

	/// <summary>
	/// Gives a delay for every retry and never null, so the connection never stops retrying.
	/// </summary>
	public TimeSpan? NextRetryDelay(RetryContext retryContext)
	{
		return RetryDelay;
	}
}
