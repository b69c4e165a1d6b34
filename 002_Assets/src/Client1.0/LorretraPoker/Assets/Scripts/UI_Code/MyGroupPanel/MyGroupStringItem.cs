/*
 * Section title row: string data is copied into the text, and any other data leaves the text as it
 * was.
 */
using UnityEngine;
using UnityEngine.UI;

namespace TelroNor
{
    public class MyGroupStringItem : ItemRender
    {
        public Text text;
        
        protected override void UpdateView()
        {
            base.UpdateView();
            if ((data as string) != null)
            {
                text.text = data as string;
            }
        }
    }
}
