/*
 * Game zones, where values 3 and 4 are skipped and ZoneNone is -1.
 */
namespace TelroNor
{
    public enum ZoneType
    {
        ZoneNone = -1,
        ClassicLearner = 0,
        ClassicNormal = 1,
        ClassicHigh = 2,
        ZoneSNG = 5,
        ZoneMTT = 6,
        ZoneVIP = 7
    }
}
