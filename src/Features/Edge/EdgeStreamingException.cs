/*
 * Signals an edge streaming failure and carries only a message.
 */
using System;

namespace DravaFen.Features.Edge
{
    public class EdgeStreamingException : Exception
    {
        public EdgeStreamingException(string message) : base(message) { }
    }
}
