/*
 * Face analysis items with explicit, non-sequential numbers; R- and L-suffixed pairs get separate
 * values, e.g. ZyR 10 and ZyL 36.
 */
namespace QuanoVio.CephNex.Common.Enumeration
{
    public enum FaceAnalyseItemType
    {
        LeR =6,
        LeL=32,
        ChR=15,
        ChL=41,
        Tr=17,
        Prn=20,
        Me=26,
        ZyR=10,
        ZyL=36,
        N=19,
        HairL=44,
        HairR=43,
        EnR=4,
        EnL=30,
        ExR=7,
        ExL=33,
        Sn=21,
        Mp=23,
        Pos=25,
        G=18
    }
}
