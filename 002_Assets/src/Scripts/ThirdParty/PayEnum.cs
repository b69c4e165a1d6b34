/*
 * Payment error kinds numbered 1 and 2, so 0 matches neither.
 */
namespace Pay
{
    internal enum PAY_ERROR_TYPE
    {
        PAY_ERROR_TYPE_MP = 1,
        PAY_ERROR_TYPE_BUY = 2
    }
}
