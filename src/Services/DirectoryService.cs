using SoldeNia.Core.Features.MAPI;
using SoldeNia.Inspector.WPF.UI.Interfaces;

namespace DravaFen.Services
{
    /// <summary>
    /// IDirectoryService implementation backed by the local drives and directories.
    /// </summary>
    /// <seealso cref="SoldeNia.Inspector.WPF.UI.Interfaces.IDirectoryService" />
    public partial class DirectoryService
        : IDirectoryService
    {

    }
}
