// Stand-in for SoldeNia.Core.Desktop.CommonServiceLocator, part of the maker's SoldeNia
// libraries, which no registry serves.
namespace SoldeNia.Core.Desktop.CommonServiceLocator
{
    /// <summary>
    /// Resolves services from the container that the program hands to the common service
    /// locator.
    /// </summary>
    public static class GlobalCommonServiceLocator
    {
        public static T Resolve<T>() => global::CommonServiceLocator.ServiceLocator.Current.GetInstance<T>();
    }
}
