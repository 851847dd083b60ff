using com.wibu.cps.rt;
using Xunit;

namespace DravaFen.Tests;

/// <summary>
/// The runtime's buffer verifier on small buffers laid out by hand: a table starts with the
/// distance back to its vtable, which holds its own size, the table's size and each field's place.
/// </summary>
public class BufferVerifierTests
{
    /// <summary>
    /// A table at 12 whose vtable at 4 places field 0 at 16 and field 1 at 20.
    /// </summary>
    private static readonly (int, int, int)[] Table = [(4, 8, 2), (6, 12, 2), (8, 4, 2), (10, 8, 2), (12, 8, 4)];

    private static BufferVerifier Verifier(int length, params (int Pos, int Value, int Size)[] values)
    {
        var bytes = new byte[length];
        foreach (var (pos, value, size) in values)
        {
            BitConverter.GetBytes(value).AsSpan(0, size).CopyTo(bytes.AsSpan(pos));
        }
        return new BufferVerifier(new yuzHwYNkyQD9xVaR(bytes), null);
    }

    [Fact]
    public void UnionsAreReadFromTheirTypeFields()
    {
        var seen = new List<(byte, uint)>();
        apn record = (verifier, type, pos) =>
        {
            seen.Add((type, pos));
            return true;
        };
        // Type 3 at 16; the value's offset at 20 points at 24.
        Assert.True(Verifier(28, [.. Table, (16, 3, 1), (20, 4, 4)]).VerifyUnion(12, 4, 6, record, true));
        // Types 5 and 6 in a byte vector at 24; the values' offsets at 36 and 40 both point at 44.
        var vector = Verifier(48, [.. Table, (16, 8, 4), (20, 12, 4), (24, 2, 4), (28, 5, 1), (29, 6, 1), (32, 2, 4), (36, 8, 4), (40, 4, 4)]);
        Assert.True(vector.VerifyUnionVector(12, 4, 6, record, true));
        Assert.Equal(new List<(byte, uint)> { (3, 24), (5, 44), (6, 44) }, seen);
    }

    [Fact]
    public void FarVTablesAreReadAndANestedBufferNeedsAValidOffset()
    {
        // A table at 32776 whose vtable at 32768 places a 4-byte field at 32780.
        var far = Verifier(32784, (32768, 6, 2), (32770, 8, 2), (32772, 4, 2), (32776, 8, 4));
        Assert.True(far.VerifyField(32776, 4, 4, 4, true));
        // The nested buffer's offset is 0, which points back at itself.
        Assert.False(Verifier(28, Table).VerifyNestedBuffer(12, 4, null, true));
    }
}
