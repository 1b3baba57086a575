/*
 * Draws an editor canvas rotated and scaled about an anchor point. Visit wraps the base drawing in
 * a pushed transform. It translates to the anchor, optionally rotates and scales, translates back,
 * draws the children, then pops the transform. This makes children turn and grow about the anchor
 * rather than the canvas origin. The Lua helper methods are plain getters and setters over the
 * same fields.
 */
using CommonUI.Display;
using CommonUI.Node;
using CommonUI.Gemo;
using CommonUI.UI;
using CommonUI.Editor.UI;

namespace CommonUI.Editor.UI
{
    public class UECanvasEx : UECanvas, IRotateable
    {
        #region IRotateable

        /// <summary>
        /// The anchor is in the canvas's own local units. Callers, and SetAnchorPoint, change its x
        /// and y on this object in place.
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
		/// Reads only the X value but writes both axes, so after separate ScaleX and ScaleY writes
		/// this returns ScaleX alone.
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
            // Zero rotation and unit scale skip the graphics calls, and the two anchor
            // translations then cancel each other out.
            if (Rotate != 0)
            {
                g.rotate(Rotate);
            }
            if(ScaleX != 1.0f || ScaleY != 1.0f)
            {
                g.scale(ScaleX, ScaleY);
            }
            // Moves back by the anchor so the rotation and scale pivot on the anchor, e.g. an
            // anchor of (50, 20) turns content about local point (50, 20).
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
