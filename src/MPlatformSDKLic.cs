/*
 * Declares a class with an empty constructor, a static proxy field that starts as null, and a
 * private static license string.
 */
using MPLATFORMLib;
using MLPROXYLib;

public class MPlatformSDKLic
{
    static private CoMLProxyClass m_objMLProxy = default(CoMLProxyClass);
    public MPlatformSDKLic()
    {
    }
    static private string strLicInfo="<MEDIALOOKS_MPLATFORM_SDK_LICENSE>";
}
