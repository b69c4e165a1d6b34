/*
 * Builds per-environment and per-user folder paths under persistentDataPath; each getter nests on
 * the one above and creates the directory before returning it, so callers can write files
 * directly.
 */
using System.IO;
using UnityEngine;

namespace IxlaRio
{
    // 本地文件目录，都在 persistentDataPath 下、以 "/" 结尾，取用时建好
    public class DataPathManager
    {
        private static DataPathManager mInstance;

        public static DataPathManager instance
        {
            get
            {
                if (mInstance == null)
                {
                    mInstance = new DataPathManager();
                }
                return mInstance;
            }
        }

        public string GetRoot()
        {
            return Folder(Application.persistentDataPath + "/");
        }

        // 按环境分开，切换环境后不串数据
        public string GetPathWithEnv()
        {
            // With TEST_ENV (value 1) and uin 12345, GetPathWithEnvUin yields persistentDataPath +
            // "/env1/12345/".
            return Folder(GetRoot() + "env" + (int)EnvmentManager.instance.EnvType + "/");
        }

        public string GetPathWithEnvUin(long uin)
        {
            return Folder(GetPathWithEnv() + uin + "/");
        }

        public string GetPathWithEnvUinAndName(long uin, string name)
        {
            return Folder(GetPathWithEnvUin(uin) + name + "/");
        }

        public string getGameVoicePath()
        {
            return Folder(GetRoot() + "voice/");
        }

        private static string Folder(string path)
        {
            // CreateDirectory also creates missing parents and does nothing when the folder
            // exists, so repeated calls are harmless.
            Directory.CreateDirectory(path);
            return path;
        }
    }
}
