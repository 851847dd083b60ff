// Stand-in for SoldeNia.Inspector.WPF.UI.Models, part of the maker's SoldeNia libraries, which no registry serves.
namespace SoldeNia.Inspector.WPF.UI.Models
{
    public class InspectionEvent
    {
    }
}
