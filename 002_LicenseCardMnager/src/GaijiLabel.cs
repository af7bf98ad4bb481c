using System.Drawing;
using System.Windows.Forms;

namespace LicenseCardMnager
{
    /// <summary>
    /// 外字を画像で表示するラベル。文字 U+E000 + (n - 1) はカードの外字 n で、GaijiImg[n - 1] に
    /// 画像があれば、その文字の位置に行の高さで描く。
    /// </summary>
    public class GaijiLabel : Label
    {
        public Image[] GaijiImg { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (GaijiImg == null)
            {
                base.OnPaint(e);
                return;
            }

            const TextFormatFlags flags = TextFormatFlags.NoPadding | TextFormatFlags.NoPrefix;
            int lineHeight = Font.Height;
            Point pos = Point.Empty;
            string run = "";
            foreach (char c in Text + "\n")
            {
                int slot = c - '\uE000';
                bool gaiji = slot >= 0 && slot < GaijiImg.Length && GaijiImg[slot] != null;
                if (!gaiji && c != '\n' && c != '\r')
                {
                    run += c;
                    continue;
                }
                //ここまでの文字を描く
                TextRenderer.DrawText(e.Graphics, run, Font, pos, ForeColor, flags);
                pos.X += TextRenderer.MeasureText(e.Graphics, run, Font, Size.Empty, flags).Width;
                run = "";
                if (gaiji)
                {
                    e.Graphics.DrawImage(GaijiImg[slot], pos.X, pos.Y, lineHeight, lineHeight);
                    pos.X += lineHeight;
                }
                else if (c == '\n')
                {
                    pos = new Point(0, pos.Y + lineHeight);
                }
            }
        }
    }
}
