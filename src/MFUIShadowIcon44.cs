/*
 * A quality box built from the 4444 shadow-icon layout with an extra plus image, which is filled
 * and shown once SetJiaImage finds a matching image in the quality config.
 */
using CommonUI.UI;
using CommonUI.Node;
using CommonUI.Editor.UI;
using CommonUI.Display;
using CommonUI.Gemo;
using CommonUI.Layout;

public class MFUIShadowIcon44 : MFUIQualityBox {
    /// <summary>
    /// Keeps the visibility the layout gives it until SetJiaImage succeeds; nothing in this class
    /// hides it again.
    /// </summary>
    private UEImageBox mJia;

    public MFUIShadowIcon44() {
    }

    protected override void Init() {
        mRoot = XSanguoUIEditor.Instance.CreateFromFile("/ui_edit/xml/xSanguo/common/ui_common_touying4444.gui.xml") as UERoot;
        mRoot.X = 0;
        mRoot.Y = 0;
        mContainer = mRoot.GetUI("cav_touying4444") as UECanvas;
        mImgShadow = mRoot.GetUI("img_ty4444di") as UEImageBox;
        mImgDisplay = mRoot.GetUI("img_ty44444") as UEImageBox;
        mImgQuality = mRoot.GetUI("img_ty4444kuang") as UEImageBox;
        mImgFlag 		= mRoot.GetUI("img_ty4444suipian") 	as UEImageBox;
       mJia        = mRoot.GetUI("img_ty4444jia") as UEImageBox;
    }

    /// <summary>
    /// Looks up the image from the color, quality level and break level. On null, the current image
    /// and visibility are left unchanged.
    /// </summary>
    public void SetJiaImage(int color, int qlevel, int breakLevel) {
        Image img = GameConfigManager.Instance.qualityMapConfig.GetPlusImage(color, qlevel, breakLevel);
        
        if (img == null) {
            return;
        }
        mJia.Layout.SetImage(img);
        mJia.Visible = true;
    }
}
