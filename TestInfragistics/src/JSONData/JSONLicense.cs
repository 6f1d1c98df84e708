/*
 * Holds a single license number string.
 */
namespace TestInfragistics.JSONData
{
    public class JSONLicense
    {
        public string numeroLicenza { get; set; }
    }
}
