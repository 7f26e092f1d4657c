/*
 * A Panel whose window region is clipped to a rounded rectangle at run time. The region is rebuilt
 * from the client rectangle on every size change and is not applied in the designer.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System;

namespace LogArchive
{
    //丸角四角のパネルを作る
    class RoundedPanel : Panel
    {
        protected override void OnSizeChanged(EventArgs e)
        {
            if (this.DesignMode == false)
            {
                //サイズ変更後のサイズを取得する
                Rectangle rc = this.ClientRectangle;
                //幅と高さを取得する
                int width = 40;
                int height = 40;

                //パスオブジェクトを作成する
                using (GraphicsPath path = new GraphicsPath())
                {
                    // The arcs are added clockwise from the top-right corner, each inside a
                    // 40-by-40 box, so every corner has a 20-pixel radius, and the path joins them
                    // with straight edges. For example, a 200x100 client area puts the top-right
                    // box at x 160, y 0.
                    path.StartFigure();
                    path.AddArc(rc.Right - width, rc.Top, width, height, 270, 90);
                    path.AddArc(rc.Right - width, rc.Bottom - height, width, height, 0, 90);
                    path.AddArc(rc.Left, rc.Bottom - height, width, height, 90, 90);
                    path.AddArc(rc.Left, rc.Top, width, height, 180, 90);
                    path.CloseFigure();
                    //画像をパネルのリージョンに設定する
                    this.Region = new Region(path);
                }
            }
            base.OnSizeChanged(e);
        }
    }
}
