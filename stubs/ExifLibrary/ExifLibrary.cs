// Stand-in for ExifLibrary, part of the ExifLibrary library, which no registry serves.
namespace ExifLibrary
{
    public class ExifTag
    {
    }
}
