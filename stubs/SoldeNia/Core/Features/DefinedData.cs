// Stand-in for SoldeNia.Core.Features.DefinedData, part of the maker's SoldeNia libraries, which no registry serves.
namespace SoldeNia.Core.Features.DefinedData
{
    public class DataDefinition
    {
    }

    public class DefinedDataRepo
    {
    }

    public interface IDataDefinitionParsingService
    {
    }
}
