/*
 * Draws an image box rotated and scaled about an anchor point. Visit pushes a transform and moves
 * to the anchor, applies rotation and scale only when they differ from the defaults, moves back,
 * draws the base image and pops. The 3D image boxes derive from this, and their setSize centers
 * this same anchor. The Lua helpers only read or write the same rotation and scale values.
 */
using CommonUI.Display;
using CommonUI.Node;
using CommonUI.Gemo;
using CommonUI.UI;

namespace CommonUI.Editor.UI
{
    public class UEImageBoxEx : UEImageBox, IRotateable
    {
        #region IRotateable

        /// <summary>
        /// Local anchor, changed in place by SetAnchorPoint and by subclasses writing its x and y
        /// directly.
        /// </summary>
        private Point2D mAnchorPoint = new Point2D(0.0f, 0.0f);
        public Point2D AnchorPoint
        {
            get{ return mAnchorPoint; }
            set{ mAnchorPoint = value; }
        }
        
		private float mRotate = 0.0f;
        public float Rotate
        {
            get{ return mRotate; }
			set{ mRotate = value; }
        }
        
		private float mScaleX = 1.0f;
		/// <summary>
		/// Returns ScaleX only; setting it overwrites both axes.
		/// </summary>
		public float Scale
		{
			get{ return mScaleX; }
			set{ mScaleX = value; mScaleY = value; }
		}
        public float ScaleX
        {
            get{ return mScaleX; }
			set{ mScaleX = value; }
        }
        
		private float mScaleY = 1.0f;
        public float ScaleY
        {
            get{ return mScaleY; }
			set{ mScaleY = value; }
        }

        public void SetAnchorPoint(float x, float y)
        {
            mAnchorPoint.x = x;
            mAnchorPoint.y = y;
        }
        
        public override void Visit(Graphics g)
        {
            g.pushTransform();
            g.translate(AnchorPoint.x, AnchorPoint.y);
            // Defaults skip the rotate and scale calls, but the push, translations and pop always
            // run.
            if (Rotate != 0)
            {
                g.rotate(Rotate);
            }
            if(ScaleX != 1.0f || ScaleY != 1.0f)
            {
                g.scale(ScaleX, ScaleY);
            }
            // Undoing the anchor move makes the anchor, not the local origin, the pivot.
            g.translate(-AnchorPoint.x, -AnchorPoint.y);
            base.Visit(g);
            g.popTransform();
        }

        #region LuaHelper
        public void SetScaleX(float value)
        {
            ScaleX = value;
        }
        public void SetScaleY(float value)
        {
            ScaleY = value;
        }
        public void SetRotate(float value)
        {
            Rotate = value;
        }
        public float GetScaleX()
        {
            return ScaleX;
        }
        public float GetScaleY()
        {
            return ScaleY;
        }
        public float GetRotate()
        {
            return Rotate;
        }
        #endregion

        #endregion


    }
}
