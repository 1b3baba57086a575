/*
 * Declares UILabel, a UICompment subclass with a text-label API covering anchor, colour, font size
 * and style, border settings, measuring, drawing into a Graphics and a Text property. As written,
 * the setters keep none of their arguments, the size getters return 0 and Text reads as an empty
 * string.
 */
using CommonUI.Display;
namespace CommonUI.UI
{
    /// <summary>
    /// 控件类
    /// </summary>
    public class UILabel : UICompment
    {
        public UILabel(): base()
        {
        }

        public void SetTextAnchor(Anchor anchor)
        {

        }

        public void SetTextColor(uint color)
        {

        }

        public void SetFontSize(int size)
        {

        }

        public int GetFontSize()
        {
            return 0;
        
        }

        public void SetBorderTimes(int nTimes)
        {

        }

        public void SetBorderColor(uint nColor)
        {

        }

        public void SetFontStyle(FontStyle style)
        {

        }
        //获取最近一次绘制行高
        public float GetContentHeight()
        {
            return 0f;
        }

        //获取最近一次绘制的内容宽
        public float GetContentWidth()
        {
            return 0f;
        }
        //释放所有数据
        public void Dispose()
        {

        }

        public void Draw(Graphics g)
        {

        }

        public string Text
        {
            get
            {
                return "";
            }
            set
            {
            }
        }

        public void ParseTextToImage(string text)
        {

        }
    }
}
