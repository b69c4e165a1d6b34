/*
 * Plays clips loaded from Resources on this persistent object; Awake stores the newest component
 * in instance.
 */
using UnityEngine;

namespace IxlaRio
{
    // 常驻对象上的音效播放：声音文件在 Resources/Sound 下
    public class AudioSourcePlay : MonoBehaviour
    {
        public static AudioSourcePlay instance;

        void Awake()
        {
            instance = this;
        }

        public void Play(string soundName, AudioSourcePlayType playType)
        {
            // Each call adds its own AudioSource, so sounds overlap; a ONCE source is destroyed
            // after a fixed 10 seconds whatever the clip length, and any other type keeps its
            // component.
            AudioSource source = gameObject.AddComponent<AudioSource>();
            source.clip = (AudioClip)Resources.Load("Sound/" + soundName, typeof(AudioClip));
            source.loop = playType == AudioSourcePlayType.LOOP;
            source.Play();
            if (playType == AudioSourcePlayType.ONCE)
            {
                Destroy(source, 10f);
            }
        }
    }
}
