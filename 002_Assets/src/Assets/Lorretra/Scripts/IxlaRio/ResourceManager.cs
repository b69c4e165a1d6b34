/*
 * Answers texture requests synchronously with a blank texture, optionally cached per URL.
 */
using System.Collections.Generic;
using UnityEngine;

namespace IxlaRio
{
    // 网络图片（头像）加载；本机取不到网络图片，给一张空白贴图
    public class ResourceManager
    {
        public delegate void ResCallBack(string url, object res);

        private static ResourceManager mInstance;
        private Dictionary<string, Texture2D> mCache = new Dictionary<string, Texture2D>();

        public static ResourceManager instance
        {
            get
            {
                if (mInstance == null)
                {
                    mInstance = new ResourceManager();
                }
                return mInstance;
            }
        }

        public void GetResAsync(string url, ResCallBack callBack, bool bCache)
        {
            Texture2D tex;
            if (!mCache.TryGetValue(url, out tex))
            {
                // Each uncached call makes a 100x100 texture; with bCache false the same URL gets
                // a new texture each time.
                tex = new Texture2D(100, 100);
                if (bCache)
                {
                    mCache[url] = tex;
                }
            }
            // The callback runs before GetResAsync returns.
            callBack(url, tex);
        }
    }
}
