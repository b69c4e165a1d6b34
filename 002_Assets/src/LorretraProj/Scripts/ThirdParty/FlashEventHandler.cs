/*
 * Callback signature for handlers that receive a single flash event object.
 */
namespace IxlaRio
{
    public delegate void FlashEventHandler(FlashEvent flashEvent);
}
