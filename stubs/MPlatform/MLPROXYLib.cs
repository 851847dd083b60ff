// Stand-in for the video SDK's COM library MLPROXYLib (the licence proxy). The SDK is not served
// and there is no COM here: the program only keeps a reference to the proxy class.
namespace MLPROXYLib
{
    public class CoMLProxyClass
    {
    }
}
