// Equipment and bag from the main city: the equipment list (its building, StateEquip) with a piece's panel
// (script.State.StateEquip.EquipInfoUI) and the ways on from it (strengthen, reforge, set, detail, related heroes,
// star up, smelt); the bag (its building, StateBag) with the gold exchange, an item's panel, using, opening, feeding
// exp pills, selling, where an item comes from and the info popups. The server's pushes after an operation are played
// as the start program's push command plays them.
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using CommonUI.Editor.UI;
using CommonUI.UI;
using MFUI;
using Xunit;
using static Play;

[Collection("Engine")]
public class EquipmentBagTests
{
	// The pictures of the grid's 72-point icons, in the order shown: the list's or the bag's items.
	static List<string> GridIcons()
	{
		List<string> icons = new List<string>();
		foreach (Match m in Regex.Matches(UIStage.Instance.DumpTree(), @"img_tb7272 \[/xSanguo/icons/spicon/(\w+)\.png\]"))
			icons.Add(m.Groups[1].Value);
		return icons;
	}

	// Lets a panel that slides in (half a second) reach its place before the next tap.
	static void Settle()
	{
		UnityEngine.UnityHost.RunSeconds(0.6f);
	}

	static void Command(string line)
	{
		Assert.True(Program.Command(line));
	}

	static Play ToEquipment(Play p)
	{
		p.ToCity();
		p.Tap("citynew_equip");
		return p.Expect(() => Play.State() == "StateEquip" && GridIcons().Count == 7, 300, "the equipment list");
	}

	// The bag, with the gold items' exchange offered on opening left unanswered.
	static Play ToBag(Play p)
	{
		p.ToCity();
		p.Tap("citynew_bag");
		p.Expect(() => Play.State() == "StateBag" && Shows("兑换金币"), 300, "the bag with the gold exchange");
		Settle();
		return p.Tap("btn_quxiao").Expect(() => !Shows("兑换金币"), 60, "the exchange closed");
	}

	// A piece of the list (its place in the grid) opened in its panel.
	static Play OpenPiece(Play p, int cell, string name)
	{
		Assert.True(Program.Tap("cav_tubiao7272", cell));
		p.Expect(() => Text("lbl_zhuangbeiming") == name, 60, name + "'s panel");
		Settle();
		return p;
	}

	// The list holds the gear nobody wears, the best first; a tap opens the piece's panel with its level, stars,
	// fight power and properties.
	[Fact]
	public void EquipmentListOpensAPiece()
	{
		using (Play p = new Play())
		{
			ToEquipment(p);
			Assert.Equal(new[] { "60201", "10201", "20201", "40101", "60101", "20102", "70101" }, GridIcons());
			OpenPiece(p, 3, "虎威刀");
			Assert.Equal("等级：10", Text("lbl_dengji"));
			Assert.Equal("★☆☆☆☆", Text("lbl_xingji"));
			Assert.Equal("战力：320", Text("lbl_zhanli"));
			Assert.EndsWith("+104", Text("lbl_zhushuxing01"));
			Assert.EndsWith("+17", Text("lbl_zhushuxing02"));
		}
	}

	// The tabs show the slots equiptype_compare gives them: armour (head, clothes, shoes), weapons, curios
	// (decoration, treasure, horse).
	[Fact]
	public void EquipmentTabsShowTheirSlots()
	{
		using (Play p = new Play())
		{
			ToEquipment(p);
			p.Tap("tbn_fangju").Expect(() => GridIcons().Count == 2, 60, "armour");
			Assert.Equal(new[] { "10201", "40101" }, GridIcons());
			p.Tap("tbn_wuqi").Expect(() => GridIcons().Count == 2 && GridIcons()[1] == "20102", 60, "weapons");
			Assert.Equal(new[] { "20201", "20102" }, GridIcons());
			p.Tap("tbn_qiwu").Expect(() => GridIcons().Count == 3, 60, "curios");
			Assert.Equal(new[] { "60201", "60101", "70101" }, GridIcons());
		}
	}

	// Strengthening raises the level (equip:levelup) and the panel follows; no gold buys a red piece's strengthening
	// (its cost is beyond any), and the server's refusal of its automatic strengthening shows once.
	[Fact]
	public void StrengthenRaisesTheLevelAndARedPieceLacksGold()
	{
		using (Play p = new Play())
		{
			OpenPiece(ToEquipment(p), 3, "虎威刀");
			p.Tap("btn_qianghua01").Expect(() => Text("lbl_dengji01") == "10", 60, "the strengthen panel");
			Settle();
			Assert.Equal("440", Text("lbl_xuyao02"));
			Assert.Equal("125,000", Text("lbl_yongyou02"));
			p.Tap("btn_qianghua").Expect(() => Text("lbl_dengji") == "等级：11", 120, "level 11");
			Assert.Equal("11", Text("lbl_dengji01"));
			Assert.Equal("480", Text("lbl_xuyao02"));
			OpenPiece(p, 1, "虎符");
			p.Tap("btn_qianghua01").Expect(() => Text("lbl_dengji01") == "1", 60, "the red piece's strengthen panel");
			Settle();
			Assert.Equal("2,147,483,647", Text("lbl_xuyao02"));
			p.Tap("btn_zidongqianghua").Expect(() => Text("lbl_tishilan") == "金币不足", 120, "not enough gold");
			Assert.Equal(1, Regex.Matches(UIStage.Instance.DumpTree(), "金币不足").Count);
			Assert.Equal("等级：1", Text("lbl_dengji"));
		}
	}

	// Reforging (equip:rebuild) rolls the growths again: the new values with how far they moved, the stones it
	// takes against those held.
	[Fact]
	public void ReforgeRollsTheGrowthsAgain()
	{
		using (Play p = new Play())
		{
			OpenPiece(ToEquipment(p), 3, "虎威刀");
			p.Tap("btn_chongzhu01").Expect(() => Text("lbl_zhi0101") == "104", 60, "the reforge panel");
			Settle();
			Assert.Equal("5", Text("lbl_xuyao02"));
			Assert.Equal("12", Text("lbl_yongyou02"));
			p.Tap("btn_chongzhu").Expect(() => Text("lbl_zhi0101") == "108", 120, "reforged");
			Assert.Equal("4", Text("lbl_zhi0102"));
			Assert.Equal("19", Text("lbl_zhi0201"));
			Assert.Equal("2", Text("lbl_zhi0202"));
			Assert.EndsWith("+108", Text("lbl_zhushuxing01"));
		}
	}

	// A set piece's set: its four pieces (the two held marked) and a block a tier, two to four pieces.
	[Fact]
	public void SetShowsItsPiecesAndTiers()
	{
		using (Play p = new Play())
		{
			OpenPiece(ToEquipment(p), 3, "虎威刀");
			p.Tap("btn_taozhuang01").Expect(() => Text("lbl_taozhuangming") == "虎威套装", 60, "the set");
			Settle();
			string tree = UIStage.Instance.DumpTree();
			foreach (string piece in new[] { "虎威盔", "虎威刀", "虎威甲", "虎威靴" })
				Assert.Contains("lbl_zhuangbeiming01 \"" + piece + "\"", tree);
			Assert.Equal(2, Regex.Matches(tree, "img_kuangtexiao").Count);
			foreach (string tier in new[] { "2件套", "3件套", "4件套" })
				Assert.Contains(tier, tree);
			Assert.Contains("lbl_shuxinga0502 \"+1200\"", tree);
		}
	}

	// The detail names the heroes whose bonds take the piece, by kingdom, and where it comes from; the related
	// heroes also open as a popup.
	[Fact]
	public void DetailAndRelatedHeroes()
	{
		using (Play p = new Play())
		{
			OpenPiece(ToEquipment(p), 3, "虎威刀");
			p.Tap("btn_xiangqing01").Expect(() => Shows("【虎威刀】的缘分武将"), 60, "the detail");
			Settle();
			Assert.Contains("神将关卡、竞技场商店", Text("tbh_laiyuan"));
			string tree = UIStage.Instance.DumpTree();
			Assert.Contains("lbl_guojia \"蜀\"", tree);
			Assert.Contains("UELabel \"赵云\"", tree);
			Assert.Contains("UELabel \"黄忠\"", tree);
			p.Tap("btn_yuanfen01").Expect(() => UIStage.Instance.FindNode("btn_guanbi") != null && Shows("EquipRelationDetail"), 60, "the related heroes");
			p.Tap("btn_guanbi").Expect(() => !Shows("EquipRelationDetail"), 60, "closed");
		}
	}

	// Star up (equip:starUp) eats a lower piece and adds a star; smelting (equip:smelt) shows what it gave and
	// closes the panel.
	[Fact]
	public void StarUpAndSmelt()
	{
		using (Play p = new Play())
		{
			OpenPiece(ToEquipment(p), 3, "虎威刀");
			p.Tap("btn_shengxing01").Expect(() => Text("lbl_xingji") == "★★☆☆☆" && Shows("升星成功"), 120, "two stars");
			Assert.Equal("战力：420", Text("lbl_zhanli"));
			OpenPiece(p, 4, "战靴");
			p.Tap("btn_ronglian01").Expect(() => Shows("重铸石 ×3"), 120, "what smelting gave");
			Assert.Null(UIStage.Instance.FindNode("lbl_zhuangbeiming"));
		}
	}

	// The bag lists the items but the stamina; on opening it offers its gold items for gold, and confirming sells
	// them (item:sale), which the server's pushes take out of the bag.
	[Fact]
	public void BagOffersItsGoldItemsForGold()
	{
		using (Play p = new Play())
		{
			p.ToCity();
			p.Tap("citynew_bag");
			p.Expect(() => Play.State() == "StateBag" && Shows("兑换金币") && GridIcons().Count == 14, 300, "the bag with the gold exchange");
			Settle();
			Assert.Equal("金锭 x3\n金砖 x1\n共可兑换金币：8000", Text("tbx_wenben"));
			Assert.Equal(14, GridIcons().Count);
			Assert.DoesNotContain("med1", GridIcons());
			p.Tap("btn_queding").Expect(() => Shows("兑换成功，获得金币8000"), 120, "exchanged");
			Command("push role itemChange bag_glv1_sold.txt");
			Command("push role itemChange bag_glv2_sold.txt");
			p.Expect(() => GridIcons().Count == 12, 60, "the gold items gone");
			Assert.DoesNotContain("glv1", GridIcons());
		}
	}

	// The tabs take their kinds: the chest tab chests (types 5 and 6), the material tab materials (4 and 8).
	[Fact]
	public void BagTabsTakeTheirKinds()
	{
		using (Play p = new Play())
		{
			ToBag(p);
			p.Tap("tbn_baoxiang").Expect(() => GridIcons().Count == 2, 60, "chests");
			Assert.Equal(new[] { "box1", "box2" }, GridIcons());
			p.Tap("tbn_cailiao").Expect(() => GridIcons().Count == 1, 60, "materials");
			Assert.Equal(new[] { "ref" }, GridIcons());
		}
	}

	// Opening a chest (item:useChestItem) lists what it gave, whose arrival (the itemChange push) bubbles up; an exp
	// pill opens the heroes, and feeding one (item:useItem) shows the exp its hero got (the heroChange push).
	[Fact]
	public void ChestsOpenAndExpPillsFeedHeroes()
	{
		using (Play p = new Play())
		{
			ToBag(p);
			Assert.True(Program.Tap("cav_tubiao7272", 3));
			p.Expect(() => Text("lbl_wupinming") == "铜宝箱", 60, "the chest's panel");
			Settle();
			p.Tap("btn_shiyong").Expect(() => Shows("PropsUseChestsUI"), 120, "what the chest gave");
			Settle();
			Assert.Contains("lbl_daojuming \"突破石\"", UIStage.Instance.DumpTree());
			Assert.Contains("lbl_daojuming \"鱼鳞阵\"", UIStage.Instance.DumpTree());
			Command("push role itemChange bag_chest_med3.txt");
			p.Expect(() => Shows("突破石 ×2"), 60, "the gain's bubble");
			p.Tap("btn_queding").Expect(() => !Shows("PropsUseChestsUI"), 60, "closed");
			Assert.True(Program.Tap("cav_tubiao7272", 5));
			p.Expect(() => Text("lbl_wupinming") == "初级经验丹", 60, "the pill's panel");
			Settle();
			p.Tap("btn_shiyong").Expect(() => Play.State() == "StateBag" && Shows("PropsUseDanyaoUI") && UIStage.Instance.FindNode("btn_chiyao", 3) != null, 300, "the heroes");
			Assert.True(Program.Tap("btn_chiyao", 2));
			p.Expect(() => Shows("关羽获得经验500"), 60, "fed");
			Command("push role heroChange bag_h1_exp.txt");
			p.Expect(() => Shows("经验：800/900"), 60, "the hero's exp");
		}
	}

	// Selling starts at all held; minus stops at one (selling none is not offered); the sale (item:sale) and its
	// pushes show the smaller stack.
	[Fact]
	public void SellingStopsAtOneAndSells()
	{
		using (Play p = new Play())
		{
			ToBag(p);
			Assert.True(Program.Tap("cav_tubiao7272", 6));
			p.Expect(() => Text("lbl_wupinming") == "中级经验丹", 60, "the pill's panel");
			Settle();
			p.Tap("btn_chushou").Expect(() => Text("lbl_maichu") == "3", 60, "the sell popup");
			Settle();
			Assert.Equal("1200", Text("lbl_huode02"));
			p.Tap("btn_jian").Tap("btn_jian");
			Assert.Equal("1", Text("lbl_maichu"));
			Assert.Equal("400", Text("lbl_huode02"));
			Assert.False(((UETextButton)UIStage.Instance.FindNode("btn_jian")).Enable);
			p.Tap("btn_queren");
			Command("push role itemChange bag_sold_exp2.txt");
			p.Expect(() => Text("lbl_yongyou") == "2", 120, "the stack after the sale");
		}
	}

	// Where a material comes from (its detail's rows), and the info popups of what a chest gave: an item's and a
	// formation buff's.
	[Fact]
	public void SourcesAndInfoPopups()
	{
		using (Play p = new Play())
		{
			ToBag(p);
			p.Tap("tbn_cailiao").Expect(() => GridIcons().Count == 1, 60, "materials");
			Assert.True(Program.Tap("cav_tubiao7272", 1));
			p.Expect(() => Text("lbl_wupinming") == "重铸石", 60, "the stone's panel");
			Settle();
			p.Tap("tbn_xiangqing").Expect(() => UIStage.Instance.FindNode("lbl_laiyuan", 3) != null, 60, "its sources");
			Settle();
			Assert.Equal("竞技场商店", UIStage.Instance.FindNode("lbl_laiyuan", 2) is UELabel l ? l.Text : null);
			p.Tap("tbn_baoxiang").Expect(() => GridIcons().Count == 2, 60, "chests");
			Assert.True(Program.Tap("cav_tubiao7272", 1));
			p.Expect(() => Text("lbl_wupinming") == "铜宝箱", 60, "the chest's panel");
			Settle();
			p.Tap("btn_shiyong").Expect(() => Shows("PropsUseChestsUI"), 120, "what the chest gave");
			Settle();
			Assert.True(Program.Tap("cav_daojudi", 1));
			p.Expect(() => Text("lbl_canpianming") == "突破石", 60, "the item's info");
			Settle();
			Assert.Equal("5", Text("lbl_yongyou02"));
			p.Tap("btn_queding").Expect(() => Text("lbl_canpianming") == null, 60, "closed");
			Assert.True(Program.Tap("cav_daojudi", 3));
			p.Expect(() => Text("lbl_zhenfaming") == "鱼鳞阵", 60, "the buff's info");
			Assert.Equal("1", Text("lbl_dengji02"));
			Assert.Equal("前军：护甲+15", Text("tbh_zhenfaxiaoguo01"));
			Assert.Contains("前排武将防御提升", Text("tbx_jianjie"));
		}
	}

	// Strengthen and star up answer about the piece asked for: after 虎威刀's star, 虎威盔 rises to its own level and
	// star with its own properties (equip:levelup, equip:starUp by the piece's id).
	[Fact]
	public void StrengthenAndStarUpAnswerThePieceAskedFor()
	{
		using (Play p = new Play())
		{
			OpenPiece(ToEquipment(p), 3, "虎威刀");
			p.Tap("btn_shengxing01").Expect(() => Text("lbl_xingji") == "★★☆☆☆", 120, "虎威刀's two stars");
			OpenPiece(p, 2, "虎威盔");
			p.Tap("btn_shengxing01").Expect(() => Text("lbl_xingji") == "★☆☆☆☆", 120, "虎威盔's star");
			Assert.Equal("虎威盔", Text("lbl_zhuangbeiming"));
			Assert.Equal("生命：+539", Text("lbl_zhushuxing01"));
			p.Tap("btn_qianghua01");
			Settle();
			p.Tap("btn_qianghua").Expect(() => Text("lbl_dengji") == "等级：4", 120, "虎威盔's level");
			Assert.Equal("生命：+540", Text("lbl_zhushuxing01"));
		}
	}

	// A list's cell (CellNode of a CellPool, as the bag's and the equipment list's) set unselected is no longer
	// selected, and its pool then has no selected cell.
	[Fact]
	public void ACellSetUnselectedIsNoLongerSelected()
	{
		UIScrollPan pan = new UIScrollPan();
		pan.Initialize(72, 72, 2, 4);
		CellPool pool = new CellPool(pan);
		CellNode cell = pool.Get<CellNode>(5);
		cell.SetSelected(true);
		Assert.True(cell.IsSelected());
		cell.SetSelected(false);
		Assert.False(cell.IsSelected());
		Assert.Equal(-1, pool.selectedIndex);
	}
}
