/*
 * Renders one row of the replay list from a TInfoData: two hand cards, the amount won or lost on a
 * coloured backing, how long ago the hand was played, the blinds, and the biggest winner's head
 * and winnings. Awake creates two small, tilted PokerCards under cardParent. InitUI wires the play
 * button and removes the Animator from both cards, so it needs card1 and card2 to exist already.
 * The play button loads the replay through ReplayManager if its local file exists and switches to
 * the table scene in replay mode.
 */
using System;
using System.IO;
using MiniGameClientProto;
using IxlaRio;
using UnityEngine;
using UnityEngine.UI;

namespace TelroNor
{
    public class RecordReplayItem : ItemRender
    {
        PokerCard card1;
        PokerCard card2;
        public Text winText;
        public Text timeText;
        public Text blindText;

        public GameObject mMaxWinHead;
        public Button playButton;
        public HeadIcon maxWinImage;
        public Text maxWinText;

        public RectTransform cardParent;
        public Image winBackImage;

        protected override void Awake()
        {
            base.Awake();
            // Both cards are scaled to 0.6, tilted +8 and -8 degrees and offset left and right, so
            // they overlap like a fanned hand.
            card1 = PokerCardFactory.instance.CreatePokerCard(cardParent,0).GetComponent<PokerCard>();
            card1.GetComponent<RectTransform>().localScale = new Vector3(0.6f, 0.6f, 1);
            card1.GetComponent<RectTransform>().localEulerAngles = new Vector3(0, 0, 8);
            card1.GetComponent<RectTransform>().localPosition = new Vector3(-13, -1, 0);
            card2 = PokerCardFactory.instance.CreatePokerCard(cardParent,0).GetComponent<PokerCard>();
            card2.GetComponent<RectTransform>().localScale = new Vector3(0.6f, 0.6f, 1);
            card2.GetComponent<RectTransform>().localEulerAngles = new Vector3(0, 0, -8);
            card2.GetComponent<RectTransform>().localPosition = new Vector3(15, -2, 0);
        }

        protected override void UpdateView()
        {
            base.UpdateView();
            TInfoData info = data as TInfoData;
            if (info != null)
            {
                // Needs at least two entries in vecHandCard; with fewer, indexing throws
                // ArgumentOutOfRangeException.
                card1.SetCard((short)info.vecHandCard[0], 0);
                card2.SetCard((short)info.vecHandCard[1], 0);
                // Zero counts as a win: it shows "+" plus the formatted zero on the red backing.
                if (info.iMoney >= 0)
                {
                    winText.text = "+" + TKNumberFormat.FormatMoney(info.iMoney, false, false);
                    winBackImage.color = new Color32(242, 68, 57, 255);
                }
                else
                {
                    winText.text = TKNumberFormat.FormatMoney(info.iMoney, false, false);
                    winBackImage.color = new Color32(31, 191, 107, 255);
                }

                // iTime is multiplied by 1000 for TKUtils.NewDate; the 1000L literal makes the
                // multiplication 64-bit.
                DateTime temp = TKUtils.NewDate(info.iTime*1000L);
                DateTime now = DateTime.Now;
                TimeSpan span = now - temp;
                // Relative text is used only within the same calendar month of the same year. A
                // hand 3 h 20 min ago shows "3" plus the hours suffix, and one under a minute ago
                // shows the fixed just-now label. A hand from last night is still counted in hours
                // while span.Days is 0. Earlier months of this year use "MM/dd/HH:mm", and other
                // years the full date.
                if (now.Year == temp.Year)
                {
                    if (now.Month == temp.Month)
                    {
                        if (span.Days == 0)
                        {
                            if (span.Hours == 0)
                            {
                                if (span.Minutes == 0)
                                {
                                    timeText.text = "刚刚";
                                }
                                else
                                {
                                    timeText.text = span.Minutes + "分钟前";
                                }
                            }
                            else
                            {
                                timeText.text = span.Hours + "小时前";
                            }
                        }
                        else
                        {
                            timeText.text = span.Days + "天前";
                        }
                    }
                    else
                    {
                        timeText.text = temp.ToString("MM/dd/HH:mm");
                    }
                }
                else
                {
                    timeText.text = temp.ToString("yyyy-MM-dd HH:mm");
                }
                

                blindText.text = string.Empty + info.lSmallBlind + "/" + info.lBigBlind;

                // A null or empty face URL hides the biggest-winner head.
                if (info.strMaxFace != null && info.strMaxFace != string.Empty)
                {
                    mMaxWinHead.gameObject.SetActive(true);
                    maxWinImage.UpdateHeadUrl(info.strMaxFace);
                }
                else
                {
                    mMaxWinHead.gameObject.SetActive(false);
                }
                // The text is always written but is visible only when lMaxWinMoney is above zero.
                maxWinText.gameObject.SetActive(info.lMaxWinMoney > 0);
                maxWinText.text = "+" + TKNumberFormat.FormatMoney(info.lMaxWinMoney, false, false);
            }
        }

        protected override void InitUI()
        {
            base.InitUI();
            playButton.onClick.AddListener(OnPlayButtonClick);
            Destroy(card1.gameObject.GetComponent<Animator>());
            Destroy(card2.gameObject.GetComponent<Animator>());
        }

        public void OnPlayButtonClick()
        {
            TInfoData info = data as TInfoData;
            if (info != null)
            {
                // The file is looked for at the user's data path plus "replay/" plus sFileName,
                // but LoadPlayBackFile is handed only the file name.
                string localPath = DataPathManager.instance.GetPathWithEnvUin(LoginModel.instance.uin) + "replay/" + info.sFileName;
                if (File.Exists(localPath))
                {
                    TPlaybackData playback = ReplayManager.Instance.LoadPlayBackFile(info.sFileName);
                    if (playback != null)
                    {
                        // The replay flag and data are set on ReplayManager.Instance before the
                        // scene change, so they are in place when the table scene starts.
                        ReplayManager.Instance.IsPlayReplay = true;
                        ReplayManager.Instance.ReplayData = playback;
                        SceneManager.instance.GotoScene("PlayTexasScene_ugui");
                    }
                    else
                    {
                        // A file that exists but loads as null gets the damaged-file message; a
                        // missing file gets a different message below.
                        InfoPanel.ShowInfoPanel("录像文件已损坏");
                    }
                }
                else
                {
                    InfoPanel.ShowInfoPanel("录像数据不存在~");
                }
            }
        }
    }
}
