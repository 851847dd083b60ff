using System.Collections.Generic;
using System.Globalization;

namespace DravaFen.Features.Rayfin;

/// <summary>
/// The camera's state as it reports it: named values, all text.
/// </summary>
public class RayfinState
{
    /// <summary>
    /// The reference is readonly but entries stay mutable; keys and values are strings only.
    /// </summary>
    private readonly Dictionary<string, string> dict;

    public RayfinState(Dictionary<string, string> dict)
    {
        this.dict = dict;
    }

    /// <summary>
    /// Hands the named value, parsed, to apply; a value the camera did not report is skipped.
    /// </summary>
    public void Read<T>(string key, Action<T> apply) where T : IParsable<T>
    {
        if (dict.TryGetValue(key, out var text) && T.TryParse(text, CultureInfo.InvariantCulture, out var value))
        {
            apply(value);
        }
    }
}
