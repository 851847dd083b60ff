using System.Collections.Generic;

namespace DravaFen.Features.Rayfin;

public class RayfinState
{
    /// <summary>
    /// The reference is readonly but entries stay mutable; keys and values are strings only.
    /// </summary>
    private readonly Dictionary<string, string> dict;
}
