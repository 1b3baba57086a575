// The C# services that only Lua starts, driven from the city with the Lua the missing screens would run (as typed
// into the debug console): the RPC bridge and Lua servants, chat links, voice and rich text, the guild's state, the
// auction house, the shop shell, the events' flags, achievements and level welfare, the guides' hero positions, and
// the binding layer (a Lua screen and form with grids, resources and widgets made from Lua). The data is the app's
// own (chat, auction and activity replies, Persistent/pushes, hero_pos, the Lua modules CommonEquipInfoView,
// ShowAchieveComplete and GuildSession).
using System;
using System.IO;
using System.Linq;
using CommonUI.Editor.UI;
using CommonUI.UI;
using MFUI;
using SLua;
using UnityEngine;
using Xunit;
using static Play;

[Collection("Engine")]
public class LuaServicesTests
{
    static object Lua(string code)
    {
        return XSanguoLuaEngine.Lua.doString(code);
    }

    static object Global(string name)
    {
        return XSanguoLuaEngine.Lua[name];
    }

    static Play Until(Play p, string global, int frames = 60)
    {
        return p.Expect(() => Global(global) != null, frames, global + " set by Lua");
    }

    static Play Shown(Play p, string element)
    {
        return p.Expect(() => UIStage.Instance.FindNode(element) != null, 120, element + " shown");
    }

    // A Lua action sends activity:levelWealInfo through the bridge (createOutStream, GetFacetProxy, Invoke) and its
    // callback reads the answer; luaQueueCall2's exception callback gets a user exception's note; Lua servants
    // registered as a facet of the role's callback (AddCallbackFacet) and under their own name (AddCallback) get
    // the server's pushes.
    [Fact]
    public void BridgeSendsOperationsAndLuaServantsTakePushes()
    {
        using (Play p = new Play())
        {
            p.ToCity();
            Lua(@"local g = GameSession.Instance
                function welfareCall() return g:Invoke(g:GetFacetProxy(g.role, 'activity'), 'levelWealInfo', g:createOutStream()) end
                g:luaQueueCall(welfareCall, function(s) welfare = s:readInt() .. ',' .. s:readInt() end, nil, true)
                g:AddCallbackFacet('chatCallback', function(op, s) facetPush = op .. ':' .. s:readString() end)
                g:AddCallback(function(op, s) servantPush = op .. ':' .. s:readString() end, 'luaServant')");
            Until(p, "welfare");
            Assert.Equal("5,20", Global("welfare"));

            Assert.True(Program.StandIn("server", "answer", "activity.levelWealInfo busy.txt"));
            Lua("GameSession.Instance:luaQueueCall2(welfareCall, function() failed = 'answered' end, function(e) failed = GameSession.Instance:GetExceptionTips(e) end, 2, 15)");
            Until(p, "failed");
            Assert.Equal("服务器繁忙，请稍后再试", Global("failed"));

            Assert.True(Program.StandIn("push", "chatCallback", "newMessage chatMessage.txt"));
            Assert.True(Program.StandIn("push", "luaServant", "notice chatMessage.txt"));
            Until(p, "servantPush");
            Assert.Equal("newMessage:曹孟德：来战！", Global("facetPush"));
            Assert.Equal("notice:曹孟德：来战！", Global("servantPush"));
        }
    }

    // A chat link's equipment opens CommonEquipInfoView's card with the server's view of the piece (chat:viewEquip),
    // whose confirm closes it; an item opens CommonItemInfoUI (chat:viewItem); a hero's view reaches the Lua
    // callback (chat:viewHero).
    [Fact]
    public void ChatLinksShowEquipmentItemsAndHeroes()
    {
        using (Play p = new Play())
        {
            p.ToCity();
            Lua("UIUtils.ShowEquipInfo(1, 'ce1', '20103')");
            Shown(p, "ui_chouka_huodezhuangbei");
            Assert.Equal("方天画戟(+12)", Text("lbl_zhuangbeiming"));
            Assert.Equal("12", Text("lbl_dengji02"));
            Assert.Equal("1280", Text("lbl_zhandouli02"));
            p.Tap("btn_queding").Expect(() => UIStage.Instance.FindNode("ui_chouka_huodezhuangbei") == null, 60, "card closed");

            Lua("UIUtils.ShowEquipInfo(0, 'ci1', 'med3')");
            Shown(p, "ui_common_daojujianjie");
            Assert.Equal("突破石", Text("lbl_canpianming"));
            Assert.Equal("100", Text("lbl_chushoudanjia02"));

            Lua("ChatSession.viewHero('ch1', function(h) hero = h.name .. ' ' .. h.level end)");
            Until(p, "hero");
            Assert.Equal("赵云 30", Global("hero"));
        }
    }

    // A recording kept shorter than the SDK takes is refused with its tip; a longer one is kept as a file and its
    // upload reaches the scripts' OnVoiceUploadSuc; the end of its playing reaches VoiceCallBack's stopPlay. A chat
    // message with a link (ChatRichTextLabel) opens the linked piece when its link is tapped; the clipboard keeps
    // what was copied.
    [Fact]
    public void VoiceRecordsAndPlaysAndRichTextOpensItsLink()
    {
        using (Play p = new Play())
        {
            p.ToCity();
            Lua(@"function OnVoiceUploadSuc(info) uploaded = info end
                local cb = VoiceCallBack.GetInstance()
                cb.showTip = function(t) Tip.Toast(t) end
                cb.stopPlay = function(f) played = f end
                UIUtils.InitMediaVoice('')
                UIUtils.StartRecordMedia('world|0')
                UIUtils.StopRecordMedia(true)");
            p.Expect(() => Text("lbl_tishiwenzi") == "说话时间太短", 30, "too short a recording refused");
            Assert.Null(Global("uploaded"));

            Lua("UIUtils.StartRecordMedia('world|0')");
            UnityHost.RunSeconds(1.5f);
            Lua("UIUtils.StopRecordMedia(true)");
            Until(p, "uploaded");
            string[] info = ((string)Global("uploaded")).Split(new[] { '|' }, 3);
            Assert.True(File.Exists(info[0]));
            Assert.Equal("world|0", info[2]);
            Lua("UIUtils.PlayChatMedia(uploaded:match('^(.-)|'))");
            UnityHost.RunSeconds(1f);
            Assert.Null(Global("played"));
            Until(p, "played", 60);
            Assert.Equal(info[0], Global("played"));

            Lua(@"local t = ChatRichTextLabel()
                t.Name = 'crt_liaotian'
                t.RichTextLayer:SetString(UIUtils.FormatHtmlText('<font>曹孟德：<font color=""ff9000"" link=""1,ce1,20103"">[方天画戟]</font></font>', {}, true))
                t.Bounds = CommonUI.Gemo.Rectangle2D(0, 0, t.RichTextLayer.ContentWidth, t.RichTextLayer.ContentHeight)
                t.OnTouchClick = function()
                    local k, id, tid = t:GetClickInfo().mRegion.Attribute.link:match('(%d+),(.-),(.*)')
                    UIUtils.ShowEquipInfo(tonumber(k), id, tid)
                end
                MFUI.UIStage.Instance:UILayerAddChild(t)
                ClipboardHelper.copyToClipBoard('[方天画戟]')");
            Assert.Equal("曹孟德：[方天画戟]", ((ChatRichTextLabel)UIStage.Instance.FindNode("crt_liaotian")).RichTextLayer.GetText());
            p.Tap("crt_liaotian");
            Shown(p, "ui_chouka_huodezhuangbei");
            Assert.Equal("[方天画戟]", Lua("return ClipboardHelper.getClipBoard()"));
        }
    }

    // The server's factionCopyState push reaches GameDataManager's OnGuildCopyChange with the fighter (the guild
    // dungeon's form listens); the guild's name the SDK is given comes from the Lua GuildSession: the role is in none.
    [Fact]
    public void GuildCopyPushAndGuildName()
    {
        using (Play p = new Play())
        {
            p.ToCity();
            GameDataManager.GuildCopyInfos fighter = null;
            GameDataManager.Instance.OnGuildCopyChange += info => fighter = info;
            Assert.True(Program.StandIn("push", "role", "factionCopyState factionCopyState.txt"));
            p.Expect(() => fighter != null, 10, "the guild dungeon's fighter");
            Assert.Equal("曹孟德", fighter.roleName);
            Assert.Equal(8, fighter.vipLevel);
            Assert.Equal("", Lua("return GameDataManager.Instance:GenerateUserExtraData(1).GuildName"));
        }
    }

    // The auction house's lists (all, bid on, own), an exchange, a listing, a purchase and a cancel, each answered
    // into the Lua callback with its view; a purchase of a listing already gone is told once with the server's note.
    [Fact]
    public void AuctionOperationsAnswerTheirViews()
    {
        using (Play p = new Play())
        {
            p.ToCity();
            Lua(@"auction = {}
                local function list(key) return function(v)
                    local ids = {}
                    for i = 0, #v.items - 1 do ids[#ids + 1] = v.items[i].id .. ':' .. v.items[i].seller[0].name end
                    auction[key] = v.coin .. ' ' .. table.concat(ids, ',')
                end end
                AuctionSession.getAuctionHouseItems(0, 10, 0, '', 0, list('all'))
                AuctionSession.getMyBidItems(0, 10, 0, '', 0, list('bids'))
                AuctionSession.getMySellItems(0, 10, 0, '', 0, list('sells'))
                AuctionSession.exchange(100, function(coin) auction.exchange = coin end)
                AuctionSession.sell('i3', 2, 120, 500, function() auction.sold = true end)
                AuctionSession.buy('a1', 1, function(r) auction.bought = r.coin end)");
            p.Expect(() => Lua("return auction.bought") != null, 60, "bought");
            Assert.Equal("3000 a1:曹孟德,a2:孙仲谋", Lua("return auction.all"));
            Assert.Equal("3000 a2:孙仲谋,a3:曹孟德", Lua("return auction.bids"));
            Assert.Equal("3000 s1:刘玄德,s2:刘玄德", Lua("return auction.sells"));
            Assert.Equal(3100.0, Lua("return auction.exchange"));
            Assert.Equal(true, Lua("return auction.sold"));
            Assert.Equal(1100.0, Lua("return auction.bought"));

            Lua("auction.bought = nil; AuctionSession.buy('a1', 1, function(r) auction.bought = r.coin end)");
            p.Expect(() => Text("lbl_tishiwenzi") == "该拍品已被他人买走", 30, "the note of a listing gone");
            Assert.Null(Lua("return auction.bought"));
            Lua("AuctionSession.cancelAuction('s2', function() auction.cancelled = true end)");
            p.Expect(() => true.Equals(Lua("return auction.cancelled")), 30, "cancelled");
        }
    }

    // StateShopView shows the instant-visit shell; its close and its back both return to the city.
    [Fact]
    public void ShopShellClosesAndGoesBack()
    {
        using (Play p = new Play())
        {
            p.ToCity();
            foreach (string button in new[] { "btn_guanbi", "btn_fanhui" })
            {
                Lua("ScreenViewMgr.Instance:NavTo('StateShopView')");
                p.Expect(() => Play.State() == "StateShopView", 300, "the shop shell");
                Shown(p, "cav_neirong");
                p.Tap(button).Expect(() => Play.State() == "StateMainMenu" && UIStage.Instance.FindNode("cav_neirong") == null, 300, "back in the city by " + button);
            }
        }
    }

    // The server's red dots of the events set their canDoActivity flags (the big ones without a badge), which a
    // return to the login screen clears; completed achievements (showAchieves) are told by ShowAchieveComplete's
    // toasts one after another. (The level welfare, activity:levelWealInfo, is read through the bridge:
    // BridgeSendsOperationsAndLuaServantsTakePushes.)
    [Fact]
    public void EventFlagsFollowThePushAndAchievementsAreToasted()
    {
        using (Play p = new Play())
        {
            p.ToCity();
            GameDataManager d = GameDataManager.Instance;
            Assert.True(Program.StandIn("push", "role", "showRedPointOnMajorUI activityRedPoints.txt"));
            Assert.Equal(true, Lua("local d = GameDataManager.Instance; return d.canDoActivityVIP and d.canDoActivityAdmire and d.canDoActivityBigCharge"));
            Assert.False(d.canDoActivityCharge);

            Assert.True(Program.StandIn("push", "role", "showAchieves showAchieves.txt"));
            p.Expect(() => Text("lbl_tishiwenzi") == "达成成就：初出茅庐", 30, "the first achievement");
            p.Expect(() => Text("lbl_tishiwenzi") == "达成成就：兵强马壮", 120, "the second achievement");

            Assert.True(Program.StandIn("sdk", "logout", ""));
            p.Expect(() => Play.State() == "StateLogin", 300, "back at login");
            Assert.False(d.canDoActivityVIP || d.canDoActivityAdmire);
        }
    }

    // The guides' hero placement is the first hero_pos row, read from Lua.
    [Fact]
    public void GuideHeroPositionsComeFromTheConfig()
    {
        using (Play p = new Play())
        {
            p.ToCity();
            Assert.Equal("1002 4 1001 3 1004 1", Lua("local c = GuideHeroPosConfig.QueryConfigs(); return table.concat({c.HeroID1, c.Pos1, c.HeroID2, c.Pos2, c.HeroID3, c.Pos3}, ' ')"));
            Assert.Equal("张飞", Lua("return GuideHeroPosConfig.QueryConfigs().HeroName1"));
        }
    }

    // A Lua screen registered through ScreenViewLuaProxy is entered with NavTo; it opens a Lua form
    // (MFUIFormBase.SetLuaListener: Init loads the shell's layout, OnInit fills a grid and a scroll grid from Lua
    // tables through MFUICollectionAdapterLua, OnShow); its back leaves the screen (OnExit), which closes the form
    // (OnClose, OnDispose).
    [Fact]
    public void LuaScreenOpensALuaFormWithGridsFromLuaTables()
    {
        using (Play p = new Play())
        {
            p.ToCity();
            Lua(@"calls = {}
                local function called(name) calls[#calls + 1] = name end
                ItemCell = {}
                function ItemCell:CreateItem() return MFUIShadowIcon88() end
                function ItemCell:ParseData(cell, id, i)
                    local item = GameDataManager.Instance.itemData:GetItemByTemplateId(id)
                    cell:SetItem(item)
                    cell.Num = item.itemView.num
                end
                HeroCell = {}
                function HeroCell:CreateItem() return MFUITextIcon80() end
                function HeroCell:ParseData(cell, hero, i) cell:SetDesc(hero.name, 0xffffffff); cell.Num = hero.level end
                LuaForm = {}
                function LuaForm:Init() called('Init'); self.form:LoadFromFile('/ui_edit/xml/xSanguo/huodong/ui_huodong_jishitanfang_tongyong.gui.xml') end
                function LuaForm:OnInit()
                    called('OnInit')
                    local root = self.form.root
                    root:GetUI('btn_fanhui').OnTouchClick = function() ScreenViewMgr.Instance:NavBack() end
                    local cav = root:GetUI('cav_neirong')
                    self.grid = MFUIGridLua()
                    self.grid:InitGridLua(ItemCell, {'med1', 'med2', 'med3'}, cav)
                    local pan = CommonUI.Editor.UI.UEScrollPan()
                    pan:setSize(400, 300)
                    pan.Y = 120
                    cav:AddChild(pan)
                    self.list = MFUIVScrollGridLua()
                    self.list:InitGridLua(HeroCell, {{name = '关羽', level = 15}, {name = '张飞', level = 12}}, pan)
                end
                function LuaForm:OnShow() called('OnShow') end
                function LuaForm:OnClose() called('OnClose') end
                function LuaForm:OnDispose() called('OnDispose') end
                LuaView = {}
                LuaView.__index = LuaView
                function LuaView.new() return setmetatable({}, LuaView) end
                function LuaView:OnEnter()
                    called('OnEnter ' .. self.base.name)
                    self.form = MFUIFormBase()
                    LuaForm.form = self.form
                    self.form:SetLuaListener(LuaForm)
                    self.form:Show()
                end
                function LuaView:OnExit() called('OnExit'); self.form:Close() end
                ScreenViewLayer.RegViews(ScreenViewLuaProxy('StateLuaView', LuaView))
                ScreenViewMgr.Instance:NavTo('StateLuaView')");
            p.Expect(() => Play.State() == "StateLuaView", 300, "the Lua screen");
            Shown(p, "cav_neirong");
            Assert.Equal("OnEnter StateLuaView,Init,OnInit,OnShow", Lua("return table.concat(calls, ',')"));
            Assert.Equal(new[] { "60", "20", "5" }, Nodes<MFUIShadowIcon88>().Select(i => ((UICompment)i.GetUI("lbl_tb8888shu")).DisplayText));
            Assert.Equal(new[] { "关羽", "张飞" }, Nodes<MFUITextIcon80>().Select(i => ((UICompment)i.GetUI("lbl_daojuming")).DisplayText));

            p.Tap("btn_fanhui").Expect(() => Play.State() == "StateMainMenu", 300, "back in the city");
            Assert.Equal("OnEnter StateLuaView,Init,OnInit,OnShow,OnExit,OnClose,OnDispose", Lua("return table.concat(calls, ',')"));
            Assert.Null(UIStage.Instance.FindNode("cav_neirong"));
        }
    }

    static T[] Nodes<T>() where T : CommonUI.Node.DisplayNode
    {
        return All(UIStage.Instance).OfType<T>().ToArray();
    }

    static System.Collections.Generic.IEnumerable<CommonUI.Node.DisplayNode> All(CommonUI.Node.DisplayNode node)
    {
        foreach (CommonUI.Node.DisplayNode c in node.GetChildren())
        {
            yield return c;
            foreach (CommonUI.Node.DisplayNode d in All(c))
                yield return d;
        }
    }

    // ResManLua loads a model under a Lua-given parent (pooled as an enemy's and as a constant one) and preloads
    // one, each answering its Lua callback; a UEHero3D shows a hero's model under its own camera; the scene's movie
    // player (MovieTextureCtrl) plays a clip once and tells Lua it finished.
    [Fact]
    public void ResourcesLoadForLuaCallbacks()
    {
        using (Play p = new Play())
        {
            p.ToCity();
            Lua(@"loads = {}
                hero3d = CommonUI.Editor.UI.UEHero3D()
                hero3d:setSize(300, 400)
                hero3d:Show('/res/xSanguo/model/zhaoyun.assetBundles', 0)
                MFUI.UIStage.Instance:UILayerAddChild(hero3d)
                local parent = hero3d.camera.gameObject
                ResManLua.LoadGameObject('/res/xSanguo/model/guanyu.assetBundles', function(go) loads.enemy = go.transform.parent == parent.transform end, parent)
                ResManLua.LoadGameObjectConstant('/res/xSanguo/model/zhangfei.assetBundles', function(go) loads.constant = go.transform.parent == parent.transform end, parent)
                ResManLua.PreLoadGameObject('/res/xSanguo/model/huangzhong.assetBundles', function() loads.preloaded = true end)
                MovieTextureCtrl.SetFinishCallback(function(done) loads.movie = done end)
                MovieTextureCtrl.Play('movie/opening.mp4', false, -1)");
            p.Expect(() => Lua("return loads.enemy and loads.constant and loads.preloaded and loads.movie") is true, 60, "loaded");
            Assert.NotNull(Lua("return hero3d.heroObject"));
            // the screen that shows it lets its camera go when it closes
            Lua("hero3d:RemoveFromParent(true)");
        }
    }

    // Widgets made from Lua through their bindings: the announcements' title rows (ActivityTitleCell, through
    // BroadcastUI), a shaking canvas (UECanvasEx with a ShakeAction) holding an item with its count
    // (MFUIItemNumIcon), a pressable icon (MFUIScaleIcon88) and a number in digit images (MFUIImageNum), and the
    // special confirm (ComfirmPopSpecial), whose left button answers yes.
    [Fact]
    public void WidgetsMadeFromLua()
    {
        using (Play p = new Play())
        {
            p.ToCity();
            Lua("BroadcastUI():Show()");
            p.Expect(() => Nodes<UEToggleButton>().Count(b => b.Name == "tbn_gganniu") == 2, 60, "two title rows");
            p.Tap("btn_guanbi");

            Lua(@"shaking = CommonUI.Editor.UI.UECanvasEx()
                shaking:setSize(200, 88)
                local s = CommonUI.Action.ShakeAction()
                s.TargetRotate = 10
                s.Duration = 0.1
                shaking:AddAction(s)
                MFUI.UIStage.Instance:UILayerAddChild(shaking)
                local n = MFUIItemNumIcon()
                n:SetItem(GameDataManager.Instance.itemData:GetItemByTemplateId('box1'))
                n.Num = 3
                shaking:AddChild(n)
                local sc = MFUIScaleIcon88()
                sc:SetItem(GameDataManager.Instance.itemData:GetItemByTemplateId('box2'))
                sc.Num = 2
                sc.X = 100
                shaking:AddChild(sc)
                digits = CommonUI.Editor.UI.UECanvas()
                MFUIImageNum():Show(digits, 305)");
            UnityHost.RunSeconds(0.05f);
            Assert.NotEqual(0.0, Convert.ToDouble(Lua("return shaking:GetRotate()")));
            Assert.Equal("3", Text("lbl_shuliang"));
            Assert.Equal(3.0, Lua("return #digits:GetChildren()"));

            Lua("ComfirmPopSpecial.Popup('军团', '确定要退出军团吗？', function(ok) confirmed = ok end, true, '退出', '取消')");
            Shown(p, "tbx_wenben");
            Assert.Equal("确定要退出军团吗？", Text("tbx_wenben"));
            p.Tap("btn_quxiao");
            Until(p, "confirmed");
            Assert.Equal(true, Global("confirmed"));
        }
    }

    // A tap on a cell of an MFUIGridLua (on its image) reaches the cell: the grid selects it (the Lua OnSelect) and
    // unselects the one chosen before (OnUnSelect).
    [Fact]
    public void ATapOnALuaGridsCellSelectsIt()
    {
        using (Play p = new Play())
        {
            p.ToCity();
            Lua(@"picked = {}
                Cells = {CreateItem = function() return MFUIShadowIcon88() end,
                    ParseData = function(self, cell, id) cell:SetItem(GameDataManager.Instance.itemData:GetItemByTemplateId(id)) end,
                    OnSelect = function(self, cell, i) picked[#picked + 1] = '+' .. i end,
                    OnUnSelect = function(self, cell, i) picked[#picked + 1] = '-' .. i end}
                local cav = CommonUI.Editor.UI.UECanvas()
                cav:setSize(400, 100)
                MFUI.UIStage.Instance:UILayerAddChild(cav)
                MFUIGridLua():InitGridLua(Cells, {'med1', 'med2'}, cav)");
            p.Tap("med2").Tap("med1");
            Assert.Equal("+1,-1,+0", Lua("return table.concat(picked, ',')"));
        }
    }

    // A shake that rests after its swing puts the unit back at the rotation it started from, not at 0.
    [Fact]
    public void AShakeRestsAtItsStartRotation()
    {
        UECanvasEx canvas = new UECanvasEx();
        CommonUI.Action.ShakeAction shake = new CommonUI.Action.ShakeAction { StartRotate = 5, TargetRotate = 10, Duration = 0.1f };
        shake.onStart(canvas);
        shake.onUpdate(canvas, 0.1f);
        Assert.Equal(5f, canvas.GetRotate());
    }
}
