/*
 * Stores the sound, vibration and effect switches as strings in one dictionary. The dictionary is
 * loaded from a file when the singleton is first created and rewritten in full on every setter
 * call. Each getter returns true when its key is missing or empty, so with no saved file all three
 * start enabled.
 */
using System;
using System.Collections.Generic;
using IxlaRio;

namespace TelroNor
{
    /// <summary>
    /// 系统设置数据
    /// </summary>
    public class SysSettingModel : BaseModel
    {
        private bool initialized=false;

        private static SysSettingModel _instance;
        
        static public SysSettingModel instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new SysSettingModel();
                }
                return _instance;
            }
        }
        
        protected override void DestroyInstance()
        {
            _instance = null;
        }

        private string SYSSETTING_CONFIG = "syssettingconf.telronor";  
        /// <summary>
        /// Values are written with bool.ToString(), which gives "True" or "False", the text the
        /// getters parse back.
        /// </summary>
        private Dictionary<string, string> sysSettingDic=new Dictionary<string, string>();
        private string key_sound="sound";
        private string key_vibrate="vibrate";
        private string key_effect="effect";    //音效背景设置
        
        private SysSettingModel()
        {
            LoadSysSettingConfig();
        }
        
        public void SetIsEffectVolume(bool v){
            sysSettingDic[key_effect]=v.ToString();
            SaveSysSetttingConfig();
        }
        
        /// <summary>
        /// Any stored text other than a case-insensitive true or false makes bool.Parse throw
        /// FormatException.
        /// </summary>
        public bool IsEffectVolume(){
            bool isEffect=true;
            if(sysSettingDic.ContainsKey(key_effect))
            {
                string str=sysSettingDic[key_effect];
                if (!String.IsNullOrEmpty(str))
                {
                    isEffect=bool.Parse(str); 
                }
            }
            return isEffect;
        }
        public void SetIsSound(bool v)
        {
            sysSettingDic[key_sound]=v.ToString();
            SaveSysSetttingConfig();
        }
        
        public bool IsSound(){
            bool isSound=true;
            if(sysSettingDic.ContainsKey(key_sound))
            {
                string str=sysSettingDic[key_sound];
                if(!String.IsNullOrEmpty(str))
                {
                    isSound=bool.Parse(str);
                }
            }
            return isSound;
        }
        
        public void SetIsVibrate(bool v){
            sysSettingDic[key_vibrate]=v.ToString();
            SaveSysSetttingConfig();
        }
        
        public bool IsVibrate()
        {
            bool isVibrate=true;
            if(sysSettingDic.ContainsKey(key_vibrate))
            {
                string str=sysSettingDic[key_vibrate];
                if(!String.IsNullOrEmpty(str))
                {
                    isVibrate=bool.Parse(str);
                }
            }
            return isVibrate;
        }
        
		/// <summary>
		/// Rewrites the whole dictionary, not just the key that changed.
		/// </summary>
		public void SaveSysSetttingConfig()
		{
            string strFilePath = DataPathManager.instance.GetPathWithEnv() + SYSSETTING_CONFIG;
			TKUtils.SaveDictToFile(sysSettingDic, strFilePath);
		}
		
		/// <summary>
		/// Fills the existing dictionary from the file. It is called from the constructor before
		/// any getter can run.
		/// </summary>
		public void LoadSysSettingConfig()
		{
            string strFilePath = DataPathManager.instance.GetPathWithEnv() + SYSSETTING_CONFIG;
			TKUtils.LoadDictFromFile(sysSettingDic, strFilePath);
		}
    }
}
