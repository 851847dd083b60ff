using SymeBex.Interfaces;

namespace DravaFen.Services
{
    /// <seealso cref="SymeBex.Interfaces.IDispatcher" />
    public partial class DVRODispatcher
        : IDispatcher
    {
    }
}
