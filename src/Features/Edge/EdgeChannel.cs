/*
 * Immutable record describing one channel's network endpoint, input picture size, naming and
 * position; properties can only be set in an object initializer, so any change needs a `with`
 * copy.
 */
using System;
using System.Drawing;

namespace DravaFen.Features.Edge;

public record EdgeChannel
{
    public string Room { get; init; }
    public bool IsStreaming { get; init; }
    public string Type { get; init; }
    public string IP { get; init; }
    public Size InputReslution { get; init; }
    public string Address { get; init; }
    public int Port { get; init; }
    public string Name { get; init; }
    public string Key { get; init; }
    public int Index { get; init; }
}
