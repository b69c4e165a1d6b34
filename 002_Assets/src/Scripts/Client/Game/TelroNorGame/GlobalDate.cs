/*
 * Environment names plus client error codes: 1000 for unknown errors and 1100 to 1102 for network
 * failures.
 */
namespace TelroNor
{
    internal enum _ENV_
    {
        _DEV_ENV_,
        _TEST_ENV_,
        _OK_ENV_
    }

    internal enum GameError
    {
        UNKNOW_ERROR = 1000,
        NET_TIME_OUT = 0x44c,
        NET_IO_ERROR = 0x44d,
        NET_NOT_REACHALE = 0x44e
    }

}
