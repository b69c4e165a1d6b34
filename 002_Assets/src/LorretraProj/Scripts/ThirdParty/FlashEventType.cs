/*
 * Kinds of flash events, which serve as the keys handlers are registered under.
 */
namespace IxlaRio
{
    public enum FlashEventType
    {
        Update,
        UpdateFinish,
        Complete,
        Swipe
    }
}
