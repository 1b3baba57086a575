/*
 * Adapter for DropItemInfo whose CreateItem returns null, supplying no item nodes.
 */
using CommonUI.Display;
using CommonUI.Gemo;
using CommonUI.Node;
using MFUI;

class TestAdapter : MFUICollectionAdapter<DropItemInfo> {

    public TestAdapter() {


    }

    public override DisplayNode CreateItem() {
        return null;
    }

}
