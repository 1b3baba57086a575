/*
 * Declares the corner indices of the root's valid area, and the root component, a UICompment with
 * no members of its own.
 */
using CommonUI.Display;

namespace CommonUI.UI
{
    /// <summary>
    /// 根节点有效区域四个顶点标示
    /// 左上角(0,0)  右上角(1,0) 左下角(0,1) 右下角(1,1)
    /// </summary>
    public enum E_UIRootArea
    {
        E_LEFT_CORNER = 0,
        E_RIGHT_CORNER,
        E_DOWN_LEFT_CORNER,
        E_DOWN_RIGHT_CORNER,
        /// <summary>
        /// Value 4, which is the corner count.
        /// </summary>
        E_VALIDAREA_MAX        
    };

    public class UIRoot : UICompment
    {        
        public UIRoot():base()
        {                        
        }        
    }
}
