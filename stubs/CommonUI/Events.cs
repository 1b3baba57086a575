// Stand-in for the maker's CommonUI library (CommonUI.Events): the touch passed to DisplayNode.TouchBegin/Move/
// End/Out/Click, in stage (global) coordinates.
using CommonUI.Node;

namespace CommonUI.Events
{
	public class MFTouch
	{
		public MFTouch(int id, float globalX, float globalY, DisplayStage.TouchType type)
		{
			Id = id;
			GlobalX = globalX;
			GlobalY = globalY;
			Type = type;
		}

		public int Id { get; private set; }
		public float GlobalX { get; private set; }
		public float GlobalY { get; private set; }
		public DisplayStage.TouchType Type { get; private set; }
	}
}
