/*
 * Holds one licence card's values as a string array that follows the order of Common.CardItem. It
 * is built either from a name-to-value map read off a card or from a CSV row, and it offers lookup
 * by item name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace LicenseCardMnager
{
    /// <summary>
    /// 免許証データ1件。SubItem は Common.CardItem の列ごとの値。
    /// </summary>
    public class CardInfo
    {
        public string[] SubItem { get; }

        //カードから読んだデータ
        public CardInfo(Dictionary<string, string> info)
        {
            SubItem = Common.CardItem.Select(x => info.TryGetValue(x, out string value) ? value : "").ToArray();
            // The "No" item is always replaced with a 17-digit local timestamp down to the
            // millisecond.
            SubItem[Array.IndexOf(Common.CardItem, "No")] = DateTime.Now.ToString("yyyyMMddHHmmssfff");
        }

        //CSV の1行
        public CardInfo(string[] items)
        {
            // Short rows are padded with "" up to the 39 items, so a 30-field row gets 9 blanks.
            // Longer rows are kept whole.
            SubItem = items.Concat(Enumerable.Repeat("", Math.Max(0, Common.CardItem.Length - items.Length))).ToArray();
        }

        public string GetItem(string name)
        {
            int index = Array.IndexOf(Common.CardItem, name);
            return index < 0 ? "" : SubItem[index];
        }

        /// <summary>
        /// 外字（私用領域の文字）を 〓 に置き換える。
        /// </summary>
        public void ConvGaiji()
        {
            for (int i = 0; i < SubItem.Length; i++)
            {
                SubItem[i] = Regex.Replace(SubItem[i], "[\uE000-\uF8FF]", "〓");
            }
        }
    }
}
