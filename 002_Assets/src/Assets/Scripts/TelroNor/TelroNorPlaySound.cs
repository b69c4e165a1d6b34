/*
 * Plays one sound effect from Resources and destroys its own GameObject when playback stops or
 * after five seconds.
 */
using UnityEngine;
using IxlaRio;

namespace TelroNor
{
    public class TelroNorPlaySound : MonoBehaviour
    {
        public AudioSource sound;
        private float playTime = 0;
        // Use this for initializations
        void Start()
        {

        }

        // Update is called once per frame
        void Update()
        {
            playTime += Time.deltaTime;
            // PlaySound must be called before the first Update; otherwise isPlaying is false and
            // the object is destroyed at once. The five-second cap also ends long or looping
            // clips.
            if (sound.isPlaying == false || playTime >= 5.0f)
            {
                GameObject.Destroy(this.gameObject);
                return;
            } 
        }

        public void PlaySound(string musicName)
        {
            //开始播放前一定要检查设置参数
            if (SysSettingModel.instance.IsEffectVolume())
            {
                // Clips are loaded by name from a Resources "Sound" folder.
                musicName = "Sound/" + musicName;

                this.sound.clip = (AudioClip)Resources.Load(musicName, typeof(AudioClip));
                this.sound.volume = 1;
                this.sound.Play();
            }
        }
    }
}
