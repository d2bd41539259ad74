/*
 * Holds an activity flag and 256 lift records, which Report fills.
 */
namespace ReportRuby
{
    class cUMS
    {
        public bool Active;
        public cPKL[] PKL=new cPKL[256];
    }
}
