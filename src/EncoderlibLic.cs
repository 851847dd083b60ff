/*
 * Declares a class with an empty constructor, a static proxy field that starts as null, and a
 * private static license string.
 */
using MPLATFORMLib;
using MLPROXYLib;

public class EncoderlibLic
{
    static private CoMLProxyClass m_objMLProxy = default(CoMLProxyClass);
    public EncoderlibLic()
    {
    }
    private static string strLicInfo="<MEDIALOOKS_ENCODER_LIBRARY_LICENSE>";
}
