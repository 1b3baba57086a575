/*
 * A sweep result form. Show loads the layout, then Init looks up the gold, experience and drop
 * canvases and enlarges the drop area to fit a drop count. GetDropContainerSize reads cavDrops, so
 * it must run after that lookup. Init needs root loaded, which is why Show calls LoadFromFile
 * before Init.
 */
using CommonUI.Editor.UI;
using com.GardeVan.Protocol;
using CommonAIClient;
using CommonUI.Display;
using CommonUI.Gemo;

namespace XSanGo.Lang
{
    public class PvESweepUI : MFUIFormBase
    {
        UELabel lblGold;
        UELabel lblExp;
        UECanvas cavDrops;
        UECanvas cavExtraDrops;
        ItemView[] mDrops;

        public PvESweepUI()
        {
        }

        public override void Init()
        {
            IsFullScreen = false;
            IsClickClose = true;
            AddOpacity();
            lblExp = root.GetUI("lbl_jingyan") as UELabel;
            lblGold = root.GetUI("lbl_yinbi") as UELabel;
            cavDrops = root.GetUI("cav_diaoluo") as UECanvas;
            cavExtraDrops = root.GetUI("cav_ewai") as UECanvas;
            float offsetY;
            // The drop count is fixed at 10 here, giving two rows. The extra height pushes the
            // elements below the drop area down and lengthens the scroll content by the same
            // amount.
            Size2D size = GetDropContainerSize(10, out offsetY);
            cavDrops.setSize(size.width, size.height);
            root.GetUI("img_wenzidi002").Y += offsetY;
            root.GetUI("lbl_ewai").Y += offsetY;
            cavExtraDrops.Y += offsetY;
            UEScrollPan scl = root.GetUI("scl_shezhi") as UEScrollPan;
            scl.ContentHeight = scl.Height + offsetY;
            // Initialize runs after ContentHeight is raised, so the scroll panel picks up the new
            // height.
            scl.Initialize();
        }

        void ShowItems()
        {
            
        }

        Size2D GetDropContainerSize(int dropNum, out float offsetY)
        {
            Size2D size = new Size2D();
            size.width = cavDrops.Width;
            // Drops are laid out in rows of five, rounded up: 10 drops give 2 rows, 7 give 2, and
            // 3 give 1.
            int row = (dropNum % 5 == 0) ? (dropNum / 5) : (dropNum / 5 + 1);
            size.height = cavDrops.Height * row;
            offsetY = 0;
            // Only rows beyond the first create an offset. For example, 2 rows of height H give a
            // height of 2H and offsetY = H, while a single row leaves offsetY at 0.
            if (row>1)
            {
                offsetY = size.height - cavDrops.Height;
            }
            return size;
        }

        protected override void OnShow()
        {
        }

        public override void Show()
        {
            LoadFromFile("/ui_edit/xml/xSanguo/guanka/ui_guanka_saodang.gui.xml", true);
            Init();
            base.Show();
        }
    }
}
