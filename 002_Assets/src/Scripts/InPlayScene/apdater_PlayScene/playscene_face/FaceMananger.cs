/*
 * Spawns emoticon prefabs over UI transforms. A normal face is looked up by name or by index into
 * a fixed list of 30 names, loaded from Resources under the NormalFace folder, laid over the
 * target and removed after 2 seconds. A magic face is one of five kinds. Each kind has up to three
 * prefab names, loaded from MagicFace, and a table of times. The first prefab flies from the
 * source to the destination, the second sits on the destination, and the third appears once the
 * flight time has passed, with an optional voice. Awake publishes the static instance and builds
 * the lookup tables.
 */
using UnityEngine;
using IxlaRio;

namespace TelroNor
{
    public class FaceMananger : MonoBehaviour
    {
        public static FaceMananger instance;

        /// <summary>
        /// Each array is indexed by slot. Slot 0 is the flying prefab, 1 sits at the destination,
        /// and 2 appears after the delay. A null or "0" entry skips that slot. PlayMagicFace reads
        /// indices 0 to 2, so each array needs at least three entries.
        /// </summary>
        public string[] BoomStr;
        public string[] CockStr;
        public string[] RoseStr;
        public string[] WaterStr;
        public string[] TomatoStr;

        /// <summary>
        /// Index 0 is the flight duration. It is also how long slot 1 lives and the delay before
        /// slot 2. Index 1 is how long slot 2 lives.
        /// </summary>
        public float[] BoomTime;
        public float[] CockTime;
        public float[] RoseTime;
        public float[] WaterTime;
        public float[] TomatoTime;
        //表情语音
        public string[] MagicFaceVoice;

        /// <summary>
        /// Both tables are indexed by kind: 0 Boom, 1 Cock, 2 Rose, 3 Water, 4 Tomato.
        /// </summary>
        public string[][] magicFaces;
        public float[][] magicFaceTimes;

        private const string NORMALTAG = "NormalFace";
        private const string MAGICTAG = "MagicFace";

        private const int COUNT = 5;

        /// <summary>
        /// The order of this list gives the index used by PlayNormalFace(int) and the position of
        /// each button in FacePanel's grid.
        /// </summary>
        private string[] m_NormalFaces;
        public string[] NormalFaces
        {
            get
            {
                return m_NormalFaces;
            }
        }

        void Awake()
        {
            instance = this;
            // Init runs in Awake, so the tables and name list exist before other components use
            // them in their Start.
            Init();
        }

        void OnDestroy()
        {
            instance = null;
        }

        protected void Init()
        {
            // These are resource names, loaded as "NormalFace/" + name.
            m_NormalFaces = new string[30]{ "bang","bishi","daku","deyi","emo",
                "fanu","haixiu","han","hanxiao","haqian","jingkong","kanren","keai","kelian","ku",
                "outu","qidao","qinqin","se","shangxiang","shuai","tiaopi","touxiao","xinsui","ye",
                "yinxiao","yun","zaijian","zhuakuang","ziya"};

            // The tables hold references to the inspector arrays, not copies.
            magicFaces = new string[COUNT][];
            magicFaces[0] = BoomStr;
            magicFaces[1] = CockStr;
            magicFaces[2] = RoseStr;
            magicFaces[3] = WaterStr;
            magicFaces[4] = TomatoStr;
            magicFaceTimes = new float[COUNT][];
            magicFaceTimes[0] = BoomTime;
            magicFaceTimes[1] = CockTime;
            magicFaceTimes[2] = RoseTime;
            magicFaceTimes[3] = WaterTime;
            magicFaceTimes[4] = TomatoTime;
        }


        public void PlayNormalFace(string faceStr, Transform target, bool bScaleAuto)
        {
            GameObject gameObj = GetNormalFaceGO(faceStr);
            RectTransform rectTrans = gameObj.GetComponent<RectTransform>();
            // A prefab without a RectTransform gets one, so it can be laid out under a UI parent.
            if (rectTrans == null)
            {
                rectTrans = gameObj.AddComponent < RectTransform > ();
            }
            // This is null when the target is not a RectTransform. It is only read when bScaleAuto
            // is true.
            RectTransform targetRecTrans = target as RectTransform;
            rectTrans.SetParent(target, false);
            rectTrans.localPosition = Vector3.zero;
            if (bScaleAuto)
            {
                // Stretches the face to fill the target. For example, a 100x80 target and a 50x40
                // face give a scale of (2, 2, 1).
                rectTrans.localScale = new Vector3(targetRecTrans.sizeDelta.x / rectTrans.sizeDelta.x, targetRecTrans.sizeDelta.y / rectTrans.sizeDelta.y, 1);
            }
            else
            {
                rectTrans.localScale = Vector3.one;
            }
            rectTrans.localEulerAngles = Vector3.zero;
            
            gameObj.SetActive(true);
            // The CanvasGroup stops the face from catching clicks meant for controls underneath.
            var canva = gameObj.AddComponent<CanvasGroup>();
            canva.blocksRaycasts = false;
            canva.interactable = false;
            // The timer is attached to the manager's object, not to the face.
            TKUtils.SetTimeout(this.gameObject, () =>
            {
                Destroy(rectTrans.gameObject);
            }, 2f);
        }

        public void PlayNormalFace(int faceIndex, Transform target, bool bScaleAuto=false)
        {
            TKLog.Debug("playNormal face:" + faceIndex);
            // The index must be 0 to 29, the range of the name list.
            string normfaceStr = m_NormalFaces[faceIndex];
            PlayNormalFace(normfaceStr, target, bScaleAuto);

        }

        public GameObject GetNormalFaceGO(string faceStr)
        {
            GameObject gameObj = Resources.Load(NORMALTAG + "/" + faceStr) as GameObject;
            var go = Instantiate(gameObj, Vector3.zero, Quaternion.identity) as GameObject;
            return (GameObject)go;
        }

        public GameObject GetMagiceFaceGO(string faceStr)
        {
            GameObject gameObj = Resources.Load(MAGICTAG + "/" + faceStr) as GameObject;
            // Unlike GetNormalFaceGO, a missing prefab returns null here instead of being passed
            // to Instantiate.
            if (gameObj != null)
            {
                var go = Instantiate(gameObj, Vector3.zero, Quaternion.identity) as GameObject;
                return (GameObject)go;
            }
            return null;
        }

        public void PlayMagicFace(Transform srcRt, Transform dstRt, int faceIndex)
        {
            if (srcRt == null || dstRt == null)
            {
                return;
            }
            // Only the upper bound is checked, so a negative index still reaches the array access.
            if (faceIndex >= magicFaces.GetLength(0))
            {
                return;
            }

            if (magicFaces[faceIndex][0] != null && magicFaces[faceIndex][0]!="0")
            {

                GameObject beginObj = GetMagiceFaceGO(magicFaces[faceIndex][0]);

                if (srcRt != null)
                {
                    // The object is first placed at the source's local origin so that it starts
                    // from the source.
                    beginObj.transform.SetParent(srcRt, false);
                }

                beginObj.transform.localPosition = Vector3.zero;
                beginObj.transform.localScale = Vector3.one;
                beginObj.transform.localEulerAngles = Vector3.zero;

                // Reparenting keeps the world position, so the tween below moves the object from
                // the source to the destination's origin.
                beginObj.transform.SetParent(dstRt);
                var canva = beginObj.AddComponent<CanvasGroup>();
                canva.blocksRaycasts = false;
                canva.interactable = false;
                iTween.MoveTo(beginObj, iTween.Hash(
                    "position", Vector3.zero,
                    "time", magicFaceTimes[faceIndex][0],
                    "islocal", true,
                    "oncomplete", TKCallback.CreateAction(() =>
                    {
                        Destroy(beginObj);
                    })));
            }
            if (magicFaces[faceIndex][1] != null && magicFaces[faceIndex][1] != "0")
            {
                GameObject enlargeJM = GetMagiceFaceGO(magicFaces[faceIndex][1]);
                if (dstRt != null)
                {
                    enlargeJM.transform.SetParent(dstRt,false);
                }
                var canvaJM = enlargeJM.AddComponent<CanvasGroup>();
                canvaJM.blocksRaycasts = false;
                canvaJM.interactable = false;
                enlargeJM.transform.localScale = Vector3.one;
                enlargeJM.transform.localPosition = Vector3.zero;
                enlargeJM.transform.localEulerAngles = Vector3.zero;
                // The destination overlay lasts as long as the flight, times[0].
                TKUtils.SetTimeout(enlargeJM, () =>
                {
                    Destroy(enlargeJM);
                }, magicFaceTimes[faceIndex][0]);
            }
            if (magicFaces[faceIndex][2] != null && magicFaces[faceIndex][2] != "0")
            {
                // Slot 2 starts when the flight ends. With times {0.5, 1.5}, the animal and voice
                // appear at 0.5 seconds and the animal is removed at 2.0 seconds.
                TKUtils.SetTimeout(() =>
                {
                    // The voice plays only when effect sound is enabled in settings.
                    if (SysSettingModel.instance.IsEffectVolume())
                    {
                        AudioSourcePlay.instance.Play(MagicFaceVoice[faceIndex], AudioSourcePlayType.ONCE);
                    }

                    GameObject animal = GetMagiceFaceGO(magicFaces[faceIndex][2]);
                    var canvaAn = animal.AddComponent<CanvasGroup>();
                    canvaAn.blocksRaycasts = false;
                    canvaAn.interactable = false;
                    animal.transform.SetParent(dstRt, false);
                    animal.transform.localPosition = Vector3.zero;
                    animal.transform.localScale = Vector3.one;
                    animal.transform.localEulerAngles = Vector3.zero;
                    TKUtils.SetTimeout(animal, () =>
                    {
                        Destroy(animal);
                    }, magicFaceTimes[faceIndex][1]);
                }, magicFaceTimes[faceIndex][0]);
            }
        }
    }
}
