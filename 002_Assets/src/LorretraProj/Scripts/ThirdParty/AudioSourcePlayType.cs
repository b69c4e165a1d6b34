/*
 * Names the two playback modes for an audio source: looping or playing once.
 */
namespace IxlaRio
{
    public enum AudioSourcePlayType
    {
        LOOP,
        ONCE
    }
}
