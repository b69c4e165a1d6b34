/*
 * UI helpers for fitting Text to a width, stripping characters the font lacks, describing a time
 * relative to now, and finding the canvas by name.
 */
using System;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

namespace IxlaRio
{
    // 界面小工具
    public class UIUtils
    {
        // 文字放不下 width 时截断加 "..."；str 为空时显示 defaultStr
        public static void SetCutText(Text text, string str, string defaultStr, float width, bool removeEmoji = true)
        {
            if (string.IsNullOrEmpty(str))
            {
                str = defaultStr ?? string.Empty;
            }
            if (removeEmoji)
            {
                str = RemoveEmoji(str);
            }
            text.text = str;
            // Drops one character per step until the text fits or one character plus "..."
            // remains; each check re-measures preferredWidth, so the cost grows with the length
            // cut.
            for (int len = str.Length - 1; len > 0 && text.preferredWidth > width; len--)
            {
                text.text = str.Substring(0, len) + "...";
            }
        }

        // 去掉 emoji（代理对和杂项符号区），字体显示不了
        public static string RemoveEmoji(string str)
        {
            if (string.IsNullOrEmpty(str))
            {
                return str;
            }
            StringBuilder builder = new StringBuilder();
            foreach (char c in str)
            {
                // Drops every UTF-16 surrogate, which removes all characters outside the BMP, plus
                // U+2600–U+27BF and the variation selector U+FE0F.
                if (!char.IsSurrogate(c) && !(c >= '\u2600' && c <= '\u27bf') && c != '\ufe0f')
                {
                    builder.Append(c);
                }
            }
            return builder.ToString();
        }

        // 时间描述：刚刚、n分钟前、n小时前、昨天、日期
        public static string DateTimeDesc(DateTime time)
        {
            DateTime now = DateTime.Now;
            TimeSpan span = now - time;
            // A time in the future gives a negative span and also reads "刚刚".
            if (span.TotalMinutes < 1)
            {
                return "刚刚";
            }
            if (span.TotalHours < 1)
            {
                return (int)span.TotalMinutes + "分钟前";
            }
            // Past an hour but still today, 3 h 40 min ago gives "3小时前"; an earlier day of this
            // year gives, for example, "03-05 14:20".
            if (time.Date == now.Date)
            {
                return (int)span.TotalHours + "小时前";
            }
            if (time.Date == now.Date.AddDays(-1))
            {
                return "昨天 " + time.ToString("HH:mm");
            }
            return time.Year == now.Year ? time.ToString("MM-dd HH:mm") : time.ToString("yyyy-MM-dd");
        }

        public static GameObject GetCanvas()
        {
            // GameObject.Find returns only an active object named "Canvas", or null when there is
            // none.
            return GameObject.Find("Canvas");
        }
    }
}
