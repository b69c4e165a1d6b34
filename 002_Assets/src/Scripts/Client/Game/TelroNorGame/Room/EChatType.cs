/*
 * Marks a chat message as text or audio.
 */
namespace TelroNor
{
    public enum EChatType
    {
        e_Text,
        e_Audio
    }
}
