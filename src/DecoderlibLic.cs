/*
 * Declares a class with an empty constructor, a static proxy field that starts as null, and a
 * private static license string.
 */
using MPLATFORMLib;
using MLPROXYLib;

public class DecoderlibLic
{
    static private CoMLProxyClass m_objMLProxy = default(CoMLProxyClass);
    public DecoderlibLic()
    {
    }
    static private string strLicInfo = "<MEDIALOOKS_DECODER_LIBRARY_LICENSE>";}
