/*
 * Player seat and session states, numbered from sGetOut at 0 to sMTT at 10.
 */
namespace TelroNor
{
    public enum USER_STATUS
    {
        sGetOut,
        sFree,
        sSit,
        sReady,
        sPlaying,
        sOffLine,
        sLookOn,
        sEntering,
        sSignUp,
        sWait,
        sMTT
    }
}
