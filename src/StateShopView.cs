/*
 * Screen state that creates and shows a new shop form on entry and closes it on exit.
 */
using UnityEngine;
using CommonUI;
using CommonUI.Node;
using CommonUI.Layout;
using CommonUI.Action;
using CommonUI.Display;
using CommonUI.Events;
using CommonUI.Gemo;
using CommonUI.UI;
using CommonUI.Editor.UI;
internal class StateShopView : StateGameBase {

	private ShopViewUI shopViewUI;
	
	public StateShopView() : base() {

	}

	public override void OnEnter()
	{
		shopViewUI = new ShopViewUI();
		shopViewUI.Show();
	}

	public override void OnExit()
	{
		if(shopViewUI != null){
			shopViewUI.Close();
		}
	}
}
