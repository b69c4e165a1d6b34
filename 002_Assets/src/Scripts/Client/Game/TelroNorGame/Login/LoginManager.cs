/*
 * Login states from NOLOGIN through LOGINED to LOGOUT, numbered 0 to 4.
 */
namespace TelroNor
{
    internal enum LoginStatus
    {
        NOLOGIN,
        AUTHORIZE,
        LOGINING,
        LOGINED,
        LOGOUT
    }
}
