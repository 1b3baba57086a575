/*
 * Registers a fixed list of C# types with a Lua state by calling each wrapper class's static reg
 * in turn. Each reg builds a type table for one class, adds its wrapped members and creates its
 * metatable, optionally naming a parent type. Bind takes only the raw Lua state pointer and keeps
 * no state of its own. The call order matters wherever a wrapper names another type in this list
 * as its parent.
 */
namespace SLua
{
	using System;
	/// <summary>
	/// SLua's LuaBinder attribute marks this class so the library can find it and call Bind.
	/// </summary>
	[LuaBinder(3)]
	public class BindCustom
	{
		/// <summary>
		/// Every reg receives the same state pointer and returns nothing. Bind catches no
		/// exceptions, so a throw inside one reg stops every call after it.
		/// </summary>
		public static void Bind(IntPtr l) {
			// Calls run strictly top to bottom. global:: makes each Lua_ name resolve from the
			// root namespace rather than from a same-named type inside SLua, where this class
			// lives.
			global::Lua_MFUIFormManager.reg(l);
			global::Lua_Formation3DManager.reg(l);
			global::Lua_FormationDetail.reg(l);
			global::Lua_CommonUI_Node_DisplayNode.reg(l);
			global::Lua_CommonUI_Action_ActionNode.reg(l);
			global::Lua_CommonUI_UI_UICompment.reg(l);
			// MFUIFormBase is registered here, ahead of BroadcastUI and BattlePrepareHeroBriefUI
			// further down. Both of their reg methods pass typeof(MFUIFormBase) as the parent
			// type, so keep this line above them.
			global::Lua_MFUIFormBase.reg(l);
			global::Lua_PlayerUI.reg(l);
			global::Lua_HeroViewUI.reg(l);
			global::Lua_UnityLocalBattle.reg(l);
			global::Lua_UnityBaseBattle.reg(l);
			global::Lua_TroopsPVEBattle.reg(l);
			global::Lua_StoryPvEBattle.reg(l);
			global::Lua_TimePvEBattle.reg(l);
			global::Lua_UnityPVPBattle.reg(l);
			// BroadcastUI comes after MFUIFormBase, the parent its reg names.
			global::Lua_BroadcastUI.reg(l);
			global::Lua_ClipboardHelper.reg(l);
			global::Lua_ScreenView.reg(l);
			global::Lua_ScreenViewLayer.reg(l);
			global::Lua_ScreenViewMgr.reg(l);
			global::Lua_ScreenViewLua.reg(l);
			global::Lua_ScreenViewLuaProxy.reg(l);
			global::Lua_LoginSession.reg(l);
			global::Lua_GameSession.reg(l);
			global::Lua_GameSession_State.reg(l);
			global::Lua_VersionInfo.reg(l);
			global::Lua_UnitySingleton.reg(l);
			global::Lua_Scheduler.reg(l);
			global::Lua_GameDataManager.reg(l);
			global::Lua_GameConfigManager.reg(l);
			global::Lua_LangManager.reg(l);
			global::Lua_LangMsgType.reg(l);
			global::Lua_Constants.reg(l);
			global::Lua_PropsType.reg(l);
			global::Lua_PropsConfig.reg(l);
			global::Lua_EquipConfig.reg(l);
			global::Lua_HeroConfig.reg(l);
			global::Lua_HeroConfigManager.reg(l);
			global::Lua_QualityMapConfigManager.reg(l);
			global::Lua_FormationConfigManager.reg(l);
			global::Lua_PropsConfigManager.reg(l);
			global::Lua_PveConfigManager.reg(l);
			global::Lua_LuaEvent.reg(l);
			global::Lua_HeroMonsterConfig.reg(l);
			global::Lua_HeroMonsterTemplateConfig.reg(l);
			global::Lua_ItemData.reg(l);
			global::Lua_PropsItemData.reg(l);
			// The name Lua uses is whatever each reg passes to getTypeTable, not this class name.
			// For example, Lua_XSangoCommon_Zone_XSangoUnit_StateGuard registers the dotted form.
			global::Lua_com_GardeVan_Protocol_QualityColor.reg(l);
			global::Lua_com_GardeVan_Protocol_ItemType.reg(l);
			global::Lua_Ice_OutputStream.reg(l);
			global::Lua_com_GardeVan_Protocol_BattleChallengeResultView.reg(l);
			global::Lua_EquipView.reg(l);
			global::Lua_com_GardeVan_Protocol_FightMovieView.reg(l);
			global::Lua_PvEData.reg(l);
			global::Lua_PvESession.reg(l);
			global::Lua_PvPSession.reg(l);
			global::Lua_FactionSession.reg(l);
			global::Lua_PillageSession.reg(l);
			global::Lua_NorthBattleSession.reg(l);
			global::Lua_MonthBattleSession.reg(l);
			global::Lua_ItemSession.reg(l);
			global::Lua_ChatSession.reg(l);
			// AuctionSession's reg installs its seven static request wrappers and constructor and
			// names no parent type, so it depends on no earlier line.
			global::Lua_AuctionSession.reg(l);
			global::Lua_HeroSession.reg(l);
			global::Lua_CrossBattleSessionExt.reg(l);
			global::Lua_HeroData.reg(l);
			global::Lua_com_GardeVan_Protocol_MonthBattleMovieView.reg(l);
			global::Lua_UIUtils.reg(l);
			global::Lua_LoaderUtils.reg(l);
			global::Lua_RedDotManager.reg(l);
			global::Lua_LuaSupport.reg(l);
			global::Lua_CommonUI_Editor_UIEditor.reg(l);
			global::Lua_XSanguoUIEditor.reg(l);
			global::Lua_ComfirmPop.reg(l);
			global::Lua_VoiceCallBack.reg(l);
			global::Lua_DropItemInfo.reg(l);
			global::Lua_ResManLua.reg(l);
			global::Lua_StringUtils.reg(l);
			global::Lua_MusicMgr.reg(l);
			global::Lua_MFUIExt.reg(l);
			global::Lua_CommonAI_Zone_TemplateManager.reg(l);
			global::Lua_CommonAI_Zone_UnitInfo.reg(l);
			global::Lua_RecruitEquipInfoUI.reg(l);
			global::Lua_MFUIHeroCard.reg(l);
			global::Lua_MFUIQualityBox.reg(l);
			global::Lua_MFUIShadowIcon44.reg(l);
			global::Lua_MFUIShadowIcon88.reg(l);
			global::Lua_MFUIClickableQualityBox.reg(l);
			global::Lua_MFUIHeroIcon.reg(l);
			global::Lua_MFUIMyHeroIcon108.reg(l);
			global::Lua_MFUIShadowIcon108.reg(l);
			global::Lua_MFUIStars.reg(l);
			global::Lua_MFUIIcon88.reg(l);
			global::Lua_MFUIIcon72.reg(l);
			global::Lua_MFUIImageNum.reg(l);
			global::Lua_MFUITextIcon80.reg(l);
			global::Lua_MFUIScaleIcon88.reg(l);
			global::Lua_MFUIIcon108.reg(l);
			global::Lua_MFUIItemNumIcon.reg(l);
			global::Lua_MFUIGridLua.reg(l);
			global::Lua_MFUIVScrollGridLua.reg(l);
			global::Lua_MFUIShadowIcon64.reg(l);
			global::Lua_CommonUI_UI_UICanvas.reg(l);
			global::Lua_CommonUI_Editor_UI_UECanvas.reg(l);
			global::Lua_MFUIFlyText.reg(l);
			global::Lua_Tip.reg(l);
			global::Lua_MFUI_Loading.reg(l);
			global::Lua_MFUISclAnnounce.reg(l);
			global::Lua_CommonItemInfoUI.reg(l);
			global::Lua_ComfirmPopSpecial.reg(l);
			global::Lua_CommonFormationBuffUI.reg(l);
			// BattlePrepareHeroBriefUI also names MFUIFormBase as its parent, which is registered
			// well above.
			global::Lua_BattlePrepareHeroBriefUI.reg(l);
			global::Lua_HelperConfig.reg(l);
			global::Lua_EquipsItemData.reg(l);
			global::Lua_NotifyConfigManager.reg(l);
			global::Lua_HeroViewCell.reg(l);
			global::Lua_FormLayer.reg(l);
			global::Lua_SkillTip.reg(l);
			global::Lua_MFSDKWrapper.reg(l);
			// DictParam must stay before AppConfig on the next line, because AppConfig's reg gives
			// typeof(DictParam) as its parent type.
			global::Lua_DictParam.reg(l);
			// AppConfig's reg adds only the Instance getter, so Lua reaches the singleton as
			// AppConfig.Instance.
			global::Lua_AppConfig.reg(l);
			global::Lua_GuideUtil.reg(l);
			global::Lua_GuideHeroPosConfig.reg(l);
			global::Lua_Constants_PvEDifficultyType.reg(l);
			global::Lua_HeroSoulAcquire.reg(l);
			global::Lua_MFUIIcon58.reg(l);
			global::Lua_PvEStageData.reg(l);
			global::Lua_HeroInfoUI.reg(l);
			global::Lua_PvEDropItemTip.reg(l);
			global::Lua_StateCrossBattleMono.reg(l);
			global::Lua_MovieTextureCtrl.reg(l);
			global::Lua_FormationBreakConfig.reg(l);
			global::Lua_CommonUI_Gemo_Rectangle2D.reg(l);
			global::Lua_CommonUI_Gemo_Point2D.reg(l);
			global::Lua_CommonUI_Cell_CPJResource.reg(l);
			global::Lua_CommonUI_Action_Transitions.reg(l);
			global::Lua_CommonUI_Action_ActionBase.reg(l);
			global::Lua_CommonUI_Action_ScaleAction.reg(l);
			global::Lua_CommonUI_Action_MoveAction.reg(l);
			global::Lua_CommonUI_Action_FadeAction.reg(l);
			global::Lua_CommonUI_Action_ProgressAction.reg(l);
			global::Lua_MoveRoundAction.reg(l);
			global::Lua_CommonUI_Action_RotateAction.reg(l);
			global::Lua_CommonUI_Action_ScaleActionEx.reg(l);
			global::Lua_CommonUI_Action_DelayAction.reg(l);
			global::Lua_CommonUI_Action_ShakeAction.reg(l);
			global::Lua_CommonUI_UI_UIRoot.reg(l);
			global::Lua_CommonUI_UI_UIImageBox.reg(l);
			global::Lua_CommonUI_UI_UITextButton.reg(l);
			global::Lua_CommonUI_UI_UILabel.reg(l);
			global::Lua_CommonUI_UI_UIScrollBase.reg(l);
			global::Lua_CommonUI_UI_UIScrollPan.reg(l);
			global::Lua_CommonUI_UI_UITextInput.reg(l);
			global::Lua_CommonUI_UI_UITextBox.reg(l);
			global::Lua_CommonUI_UI_UITextBoxHtml.reg(l);
			global::Lua_CommonUI_UI_UIGauge.reg(l);
			global::Lua_CommonUI_Editor_UI_UETextBoxHtml.reg(l);
			global::Lua_CommonUI_Editor_UI_UETextBox.reg(l);
			global::Lua_CommonUI_Editor_UI_UETextInput.reg(l);
			global::Lua_CommonUI_Editor_UI_UEScrollPan.reg(l);
			global::Lua_CommonUI_Editor_UI_UELabel.reg(l);
			global::Lua_CommonUI_Editor_UI_UETextButton.reg(l);
			global::Lua_CommonUI_Editor_UI_UEImageBox.reg(l);
			global::Lua_CommonUI_Editor_UI_UERoot.reg(l);
			global::Lua_CommonUI_Editor_UI_UEGauge.reg(l);
			global::Lua_CommonUI_Editor_UI_UEScrollPanEx.reg(l);
			global::Lua_CommonUI_Editor_UI_UECanvasEx.reg(l);
			global::Lua_CommonUI_Editor_UI_UEImageBoxEx.reg(l);
			global::Lua_CommonUI_Editor_UI_UEImageBox3dEffect.reg(l);
			global::Lua_CommonUI_Editor_UI_UEHero3D.reg(l);
			global::Lua_CommonUI_Editor_UI_UEImageCrossBattle3d.reg(l);
			global::Lua_CommonUI_Editor_UI_UECanvasClip.reg(l);
			global::Lua_CommonUI_Editor_UI_ScrollBar.reg(l);
			global::Lua_CommonUI_Editor_UI_ScrollEdgeBar.reg(l);
			global::Lua_CommonUI_UI_ChatRichTextField.reg(l);
			global::Lua_ChatRichTextLabel.reg(l);
			global::Lua_CommonUI_Node_DisplayStage_TouchType.reg(l);
			global::Lua_CommonUI_Display_Anchor.reg(l);
			global::Lua_CommonUI_Tool_AnchorTool.reg(l);
			global::Lua_CommonUI_Display_Text_RichTextLayer.reg(l);
			global::Lua_CommonUI_Display_Text_AttributedString.reg(l);
			global::Lua_CommonUI_Display_Text_TextAttribute.reg(l);
			global::Lua_CommonUI_Display_Text_RichTextAnchor.reg(l);
			global::Lua_CommonUI_Display_FontStyle.reg(l);
			global::Lua_CommonUI_UI_UITextInput_KeyBoardType.reg(l);
			global::Lua_CommonUI_Layout_UILayout.reg(l);
			global::Lua_CommonUI_Layout_UILayoutStyle.reg(l);
			global::Lua_CommonUI_Layout_UILayoutStyle_Style.reg(l);
			global::Lua_MFUI_UIStage.reg(l);
			global::Lua_CommonUI_UI_UIDynamicScrollPan.reg(l);
			global::Lua_UETutoialSystem.reg(l);
			global::Lua_MFUIEvents_OnTouchClick.reg(l);
			global::Lua_MFUIEvents_OnTouchBegin.reg(l);
			global::Lua_MFUIEvents_OnTouchEnd.reg(l);
			global::Lua_MFUIEvents_OnTouchMove.reg(l);
			global::Lua_MFUIEvents_OnTouchOut.reg(l);
			global::Lua_MFUIEvents_OnLongTouch.reg(l);
			global::Lua_MFUIEvents_OnInputFinish.reg(l);
			global::Lua_MFUIEvents_OnInputValidator.reg(l);
			global::Lua_MFUIEvents_OnMove.reg(l);
			global::Lua_MFUIEvents_OnStop.reg(l);
			global::Lua_MFUIEvents_OnChildEnterBounds.reg(l);
			global::Lua_MFUIEvents_OnChildExitBounds.reg(l);
			global::Lua_MFUIEvents_ActionFinishCallBack.reg(l);
			global::Lua_CommonUI_UI_UIScrollBase_ScrollPosition.reg(l);
			global::Lua_com_GardeVan_Protocol_HeroView.reg(l);
			global::Lua_TabUIHeroValue.reg(l);
			global::Lua_XSanguoUnitDimic.reg(l);
			global::Lua_MFUIMyHeroIcon.reg(l);
			global::Lua_PropertyCompareUtil.reg(l);
			global::Lua_UIEffects.reg(l);
			global::Lua_ColorUtil.reg(l);
			global::Lua_FormationBuffItem.reg(l);
			global::Lua_FormationData.reg(l);
			global::Lua_Formation.reg(l);
			global::Lua_com_GardeVan_Protocol_AuctionHouseView.reg(l);
			global::Lua_com_XSanGo_Protocol_AuctionHouseItemView.reg(l);
			global::Lua_com_GardeVan_Protocol_AuctionRoleView.reg(l);
			global::Lua_com_GardeVan_Protocol_ItemView.reg(l);
			global::Lua_ObjectPoolMgr.reg(l);
			global::Lua_RoleData.reg(l);
			global::Lua_ZhenfaUI.reg(l);
			global::Lua_EquipQianghua.reg(l);
			global::Lua_EquipChongzhu01.reg(l);
			global::Lua_EquipGengHuanList.reg(l);
			global::Lua_EquipTaozhuang.reg(l);
			global::Lua_EquipXiangqing.reg(l);
			global::Lua_EquipRelationDetail.reg(l);
			global::Lua_RoleSession.reg(l);
			// The list ends here. Nothing else in Bind discovers wrappers, so each new wrapper
			// must be added as its own line.
			global::Lua_StateMainLoading.reg(l);
		}
	}
}
