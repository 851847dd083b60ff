// Stand-in for MLCHARGENLib, part of the COM video SDK's libraries, which no registry serves.
namespace MLCHARGENLib
{
    public class CoMLCharGenClass
    {
    }
}
