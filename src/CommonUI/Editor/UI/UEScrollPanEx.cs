/*
 * Scroll panel that adds an initialization hook, a scrolling callback and a computed content size.
 * The four-argument Initialize records the cell size, which GetContentRealSize multiplies by the
 * base row and column counts.
 */
using CommonUI.Node;
using CommonUI.Display;
using CommonUI.Gemo;
using CommonUI.UI;

namespace CommonUI.Editor.UI
{
    public class UEScrollPanEx : UEScrollPan
    {
        public UIScrollBase.UIEventHandler OnInitialize = null;

        private Size2D unitSize = new Size2D();
        public UEScrollPanEx() : base()
        {

        }

        /// <summary>
        /// The hook runs before the base initialization, so it sees the panel in its state before
        /// setup.
        /// </summary>
        public override void Initialize()
        {
            if (OnInitialize != null)
            {
                OnInitialize.Invoke(this);
            }
            base.Initialize();
        }

        public void Initialize(float unitWidth, float unitHeight, int rows, int columns)
        {
            unitSize.width = unitWidth;
            unitSize.height = unitHeight;
            base.Initialize(unitWidth, unitHeight, rows, columns);
        }

        protected override void OnScrolling()
        {
            // OnMove fires before the base scroll handling on each scroll step.
            if (OnMove != null)
            {
                OnMove(this);
            }
            base.OnScrolling();
        }

        public Rectangle2D GetViewPort()
        {
            return base.GetViewPort();
        }

        /// <summary>
        /// Valid only after the four-argument Initialize; otherwise the cell size stays zero and
        /// the result is 0 by 0. For example, 100x50 cells in 3 rows and 4 columns give 400 by 150.
        /// </summary>
        public Size2D GetContentRealSize()
        {
            Size2D size = new Size2D();

            int rows = base.GetRows();
            int columns = base.GetColumns();

            size.width = unitSize.width * columns;
            size.height = unitSize.height * rows;
            return size;
        }

        public bool isAutoScroll()
        {
            return mAutoScrolling;
        }
    }
}
