/*
 * Static helpers shared by UI code and Lua scripts. They cover tab toggling, turning XML markup
 * into AttributedString (through the UI factory, or through a local recursive builder in which
 * link attributes are underlined), and HTML-style hex color parsing. Other helpers wrap server
 * session calls and forward results to Lua callbacks, and voice record and playback calls go to an
 * Android Java class while background music is paused and restored. The rest sort equipment lists,
 * work out relation levels, dump properties by reflection, and read or write the player's head
 * image string, which has the form "image~border".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Ice;
using CommonUI;
using CommonUI.Display;
using CommonUI.Display.Text;
using CommonUI.UI;
using CommonUI.Editor.UI;
using CommonLang;
using CommonLang.Xml;
using com.GardeVan.Protocol;
using CommonUI.Node;
using SLua;
using UnityEngine;
using System.Xml;
using System.Globalization;


public class UIUtils
{
    /// <summary>
    /// The tab whose key equals the index is selected and all others are deselected. If no key
    /// matches, every tab ends up deselected. Each value is cast to UIToggleButton to reach
    /// IsSelect.
    /// </summary>
    public static void ChangeTab(Dictionary<int, UEToggleButton> tabs, int currSelectedTabIndex)
    {
        foreach (KeyValuePair<int, UEToggleButton> kv in tabs)
        {
            if (kv.Key == currSelectedTabIndex)
            {
                ((UIToggleButton)kv.Value).IsSelect = true;
            }
            else
            {
                ((UIToggleButton)kv.Value).IsSelect = false;
            }
        }
    }

    /// <summary>
    /// 格式化Html富文本
    /// </summary>
    /// <returns>The H.</returns>
    /// <param name="xmlString">xml 字符串.</param>
    /// <param name="formatData">动态替换{0},{1}...的数据，若无替换则填null</param>
    public static AttributedString FormatHtmlText(string xmlString, params object[] formatData)
    {
        // The params array is forwarded with underline mode off, so the UIFactory decoder is used.
        return FormatHtmlText(xmlString, formatData, false);
    }

    public static AttributedString FormatHtmlText(string xmlString, object[] formatData, bool linkTagAsUnderline)
    {
        string xmlContent = xmlString;
        // With null data the markup is used as is, so literal braces survive. Otherwise {0}, {1}…
        // are replaced, and string.Format throws on any unbalanced brace before the try block is
        // reached.
        if (formatData != null)
        {
            xmlContent = string.Format(xmlString, formatData);
        }

        AttributedString attStr = new AttributedString();
        // Null or whitespace-only content returns an empty string without any XML parsing.
        if (xmlContent == null || string.IsNullOrEmpty(xmlContent.Trim()))
        {
            return attStr;
        }
        try
        {
            // Any parse or decode exception is logged together with the content, and whatever was
            // appended before it is returned.
            XmlDocument xmlDoc = XmlUtil.FromString(xmlContent);
            // Chooses the local builder, which underlines link attributes, over the shared factory
            // decoder.
            if (linkTagAsUnderline)
            {
                attStr.Append(CreateFromXML(xmlDoc));
            }
            else
            {
                attStr.Append(UIFactory.Instance.DecodeAttributedString(xmlDoc));
            }
        }
        catch (System.Exception e)
        {
            Debuger.LogError(xmlContent + e);
        }
        return attStr;
    }

    private static AttributedString CreateFromXML(XmlDocument xml)
    {
        AttributedString atext = new AttributedString();
        // Root defaults: color uint.MaxValue and size 16. Elements inherit these through
        // TextAttribute.Combine unless they override them.
        TextAttribute defaultAttr = new TextAttribute(uint.MaxValue, 16f, null, 0, 0, -1, 0, null, null, null, null, null);

        try
        {
            // Exceptions are swallowed, so text appended before a bad attribute or element stays
            // in the result and the rest is dropped.
            internalBuildXML(atext, xml.DocumentElement, defaultAttr);
        }
        catch (System.Exception)
        {

        }

        return atext;
    }

    private static void internalBuildXML(AttributedString atext, XmlElement node, TextAttribute parentAttr)
    {
        string tagName = node.Name;
        // Starts from a blank attribute, the same one CreateTA builds, so only attributes present
        // on this element override the parent after Combine.
        TextAttribute nodeAttr = new TextAttribute(0, 0f, null, 0, 0, -1, 0, null, null, null, null, null);
        foreach (XmlAttribute att in node.Attributes)
        {
            string attName = att.Name;
            switch (attName)
            {
                case "color":
                    string sColor = node.GetAttribute("color");
                    // Hex parse: "FF0000FF" becomes 0xFF0000FF, which then goes through toRGBA. A
                    // non-hex value throws and ends the whole build in CreateFromXML.
                    uint iColor = uint.Parse(sColor, NumberStyles.HexNumber);
                    nodeAttr.fontColor = CommonUI.Display.Color.toRGBA(iColor);
                    break;
                case "size":
                    // size and border are parsed as decimal integers. A bad value aborts the build
                    // in the same way as a bad color.
                    nodeAttr.fontSize = int.Parse(node.GetAttribute("size"));
                    break;
                case "face":
                    nodeAttr.fontName = node.GetAttribute("face");
                    break;
                case "border":
                    nodeAttr.borderCount = int.Parse(node.GetAttribute("border"));
                    break;
                case "bcolor":
                    string sBColor = node.GetAttribute("bcolor");
                    uint iBColor = uint.Parse(sBColor, NumberStyles.HexNumber);
                    nodeAttr.borderColor = CommonUI.Display.Color.toRGBA(iBColor);
                    break;
                case "img":
                    nodeAttr.resImage = node.GetAttribute("img");
                    break;
                case "spr":
                    nodeAttr.resSprite = node.GetAttribute("spr");
                    break;
                case "img_zoom":
                    nodeAttr.resImageZoom = ImageZoom.FromString(node.GetAttribute("img_zoom"));
                    break;
                case "link":
                    nodeAttr.link = node.GetAttribute("link");
                    // A link also forces the underline style. This is what the underline mode of
                    // FormatHtmlText relies on.
                    nodeAttr.fontStyle = CommonUI.Display.FontStyle.FontStyleUnderline;
                    break;
                case "anchor":
                    string anchorAttr = node.GetAttribute("anchor");
                    try
                    {
                        // The name is matched case-insensitively. An unknown anchor name is
                        // ignored, and the anchor keeps the blank default.
                        nodeAttr.anchor = (RichTextAnchor)(byte)Enum.Parse(typeof(RichTextAnchor), anchorAttr, true);
                    }
                    catch (System.Exception)
                    {

                    }
                    break;
                default:
                    break;
            }

            // Every attribute, recognised or not, is offered to the drawable factory. A later
            // non-null drawable replaces an earlier one, so the last matching attribute wins.
            TextDrawable drawable = TextDrawableFactory.Instance.CreateTextDrawable(att.Name, att.Value);
            if (drawable != null)
            {
                nodeAttr.drawable = drawable;
            }
        }

        // Merges the element's overrides onto the parent. If the merged attribute is not valid,
        // the parent's attribute is used unchanged.
        nodeAttr = TextAttribute.Combine(parentAttr, nodeAttr);
        if (!nodeAttr.IsValid())
        {
            nodeAttr = parentAttr;
        }

        if (node.ChildNodes.Count > 0)
        {
            foreach (XmlNode childNode in node.ChildNodes)
            {
                // Text and CDATA are appended with this element's style. Child elements recurse
                // with this style as their parent, so the output follows document order.
                if (childNode is XmlText || childNode is XmlCDataSection)
                {
                    atext.Append(childNode.Value, nodeAttr);
                }
                else if (childNode is XmlElement)
                {
                    internalBuildXML(atext, childNode as XmlElement, nodeAttr);
                }
            }
        }
        //添加换行
        if (string.Equals(tagName, "br"))
        {
            // After the children, br adds a newline and p adds a trailing space, both in the
            // element's own style.
            atext.Append("\n", nodeAttr);
        }
        else if (string.Equals(tagName, "p"))
        {
            atext.Append(" ", nodeAttr);
        }
    }


    /// <summary>
    /// 格式化Html富文本
    /// </summary>
    /// <returns>The H.</returns>
    /// <param name="xmlString">xml 字符串.</param>
    public static AttributedString FormatHtmlText(string xmlString)
    {
        // Passing null as the params array makes formatData null, so string.Format is skipped.
        return FormatHtmlText(xmlString, null);
    }

    /// <summary>
    /// 解析html颜色“FF0000” -> ff0000ff
    /// </summary>
    /// <returns>The html color RG.</returns>
    public static UInt32 ParseColorRGBAFromHtml(string htmlColor)
    {
        // Only "RRGGBB" or "#RRGGBB" lengths are accepted. Any other length returns uint.MaxValue.
        if (htmlColor.Length != 6 && htmlColor.Length != 7)
        {
            return UInt32.MaxValue;
        }
        // Example: "#FF8000" gives r=0xFF, g=0x80, b=0x00 and the fixed alpha 255, so the result
        // is 0xFF8000FF.
        int headerLen = htmlColor.StartsWith("#") ? 1 : 0;
        uint r = uint.Parse(htmlColor.Substring(headerLen + 0, 2), NumberStyles.HexNumber);
        uint g = uint.Parse(htmlColor.Substring(headerLen + 2, 2), NumberStyles.HexNumber);
        uint b = uint.Parse(htmlColor.Substring(headerLen + 4, 2), NumberStyles.HexNumber);
        uint a = 255;
        return (r << 24) | (g << 16) | (b << 8) | a;
    }

    /// <summary>
    /// 解析html颜色“FF0000FF” -> ff0000ff
    /// </summary>
    /// <returns>The html color RGA.</returns>
    public static UInt32 ParseColorARGBFromHtml(string htmlColor)
    {
        UInt32 argb = UInt32.MaxValue;
        UInt32 rawArgb = 0;
        // Parses hex in the invariant culture and runs the value through toRGBA. If parsing fails,
        // it returns uint.MaxValue.
        if (UInt32.TryParse(htmlColor, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out rawArgb))
        {
            argb = CommonUI.Display.Color.toRGBA(rawArgb);
        }
        return argb;
    }

    /// <summary>
    /// 解析html颜色“FF0000” -> FFFF0000
    /// </summary>
    /// <returns>The html color RGB.</returns>
    /// <param name="htmlColor">Html color.</param>
    public static string ParseColorHexARGBFromHtml(string htmlColor)
    {
        // Strips one leading '#' and prefixes opaque alpha: "#00FF00" becomes "FF00FF00". The
        // digits are not validated.
        string rawArgb = htmlColor;
        if (htmlColor.StartsWith("#"))
        {
            rawArgb = htmlColor.Substring(1);
        }
        rawArgb = "FF" + rawArgb;
        return rawArgb;
    }
    #region GM 测试接口

    /// <summary>
    /// GM 直接打开装备信息面板
    /// </summary>
    /// <param name="itemType">道具类型</param>
    /// <param name="id">道具唯一id EquipID或者ItemID</param>
    /// <param name="templateId">道具模板id</param>
    public static void ShowEquipInfo(int itemType, string id, string templateId)
    {
        // The item type chooses the info view. Unknown types do nothing.
        switch (itemType)
        {
            case (int)ItemType.EquipItemType:
                EquipsItemData equip = new EquipsItemData();
                equip.equipsConfig = GameConfigManager.Instance.equipConfig.GetEquipById(templateId);
                // The item's view is fetched from the chat session, and the panel opens only
                // inside the callback. Equipment is shown through a Lua class method, and props
                // through CommonItemInfoUI.
                ChatSession.viewEquip(id, (ItemView view) =>
                {
                    equip.equipView = new EquipView(view);
                    LuaSupport.CallLuaClassMethod("script.common.CommonEquipInfoView",
                    "ShowEquipData",
                    equip);
                });
                break;
            case (int)ItemType.DefaultItemType:
                PropsItemData item = new PropsItemData();
                item.propsConfig = GameConfigManager.Instance.propsConfig.GetPropsTemplateByTemplateId(templateId);
                ChatSession.viewItem(id, (ItemView view) =>
                {
                    item.itemView = view;
                    new CommonItemInfoUI(item).Show();
                });
                break;
            case (int)ItemType.FormationBuffItemType:
                // A formation buff is shown at once from config, with no server request.
                CommonFormationBuffUI buffui = new CommonFormationBuffUI(
                    GameConfigManager.Instance.formationConfig.GetFormationBuffByID(templateId));
                buffui.Show();
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// 挑战淘汰赛
    /// </summary>
    /// <param name="heroId">英雄id.</param>
    public static void challenge(string heroId, LuaFunction callbackInvisilbel, LuaFunction callbackVisible)
    {
        // When the duel report arrives, the two Lua callbacks are stored in Util's static fields
        // before resources are preloaded and combat begins, so they are already set when combat
        // starts.
        ShopSession.challenge(heroId,
                              (DuelReportView view) =>
            {
                SceneDuelView duelView = new SceneDuelView();
                duelView.report = view;

                Util.OneVsOneLocal.TriggerVisitFamousHero();
                Util.callbackInvisilbel = callbackInvisilbel;
                Util.callbackVisible = callbackVisible;

                Util.OneVsOneLocal.PreLoadRes(duelView, false, false);
                Util.OneVsOneLocal.CombatBegin(duelView, false, false);


            });
    }
    #endregion GM 测试接口

    public static void setHeadImg96(UECanvas cavRoleHead)
    {
        // The Lua module is required on every call. The result of Show(new(), vip, headImg)
        // replaces all existing children of the canvas.
        LuaTable HeroHeadClass = XSanguoLuaEngine.Lua.doString("return require('script.common.HeroHead96')") as LuaTable;
        LuaFunction func_new = HeroHeadClass["new"] as LuaFunction;
        LuaFunction func_Show = HeroHeadClass["Show"] as LuaFunction;
        DisplayNode node = (DisplayNode)func_Show.call(func_new.call(), GameDataManager.Instance.roleData.roleView.vip, GameDataManager.Instance.roleData.roleView.headImg);

        cavRoleHead.RemoveAllChildren(true);
        cavRoleHead.AddChild(node);
    }

    public static CommonUI.Display.Image RoleHeadBorder(int vip)
    {
        // Calls the global Lua function GetHeroHeadImg with the VIP level and casts its result to
        // Image.
        return (CommonUI.Display.Image)XSanguoLuaEngine.Lua.getFunction("GetHeroHeadImg").call(vip);
    }

    //快捷创建blank TextAtrr
    public static TextAttribute CreateTA()
    {
        return new TextAttribute(0, 0f, null, 0, 0, -1, 0, null, null, null, null, null);
    }

    //String 拆分成字符
    public static string[] StringLength(string str)
    {
        // Null returns null. Otherwise each UTF-16 char becomes its own string, so "ab" gives
        // ["a","b"] and a surrogate pair is split into its two halves.
        if (str == null)
            return null;
        char[] chars = str.ToCharArray();
        string[] temp = new string[chars.Length];

        for (int k = 0; k < chars.Length; k++)
        {
            temp.SetValue(chars[k].ToString(), k);
        }
        return temp;
    }

    //供lua获取字符串长度
    public static int LengthLua(string str)
    {
        // Counts UTF-16 code units, not bytes.
        return str.Length;
    }

    //供lua截取字符串
    public static string SubStringLua(string str, int beginIndex, int len)
    {
        // Zero-based start. A start or length outside the string throws.
        return str.Substring(beginIndex, len);
    }


    //碎片升星
    public static void ReqStar(string equipId, string consume, string spliter, LuaFunction callback)
    {
        // consume is split with spliter treated as a regular expression, so metacharacters such as
        // "|" have to be escaped by the caller.
        EquipSession.starUp(equipId,
                            Regex.Split(consume, spliter),
                            (EquipView equip) =>
            {
                callback.vcall(equip);
            });
    }

    //碎片回收
    public static void ReqSmelt(string equipId, LuaFunction callback)
    {
        EquipSession.smelt(equipId,
                           (ItemView[] items) =>
            {
                // The Lua callback receives the item array and a nil second argument.
                callback.vcall(items, null);
            });
    }

    //通用道具,出售
    public static void ReqSale(string itemId, int count, LuaFunction callback)
    {
        // On success the optional callback runs. Failures go to the game session's exception
        // handler.
        ItemSession.sale(itemId, 
                         count,
                         delegate()
            {
                if (callback != null)
                {
                    callback.vcall();
                }
            },
                         delegate(Ice.Exception e)
            {
                GameSession.Instance.onSessionException(e);
            });
    }

    //分频道语音初始化
    public static void InitMediaVoice(string uploadUrl)
    {
    }

    //开始录音
    public static void StartRecordMedia(string channelAndTargetId)
    {
        // Sets the shared completion handler so background music returns to the user's setting
        // afterwards, then turns music off before native recording starts.
        VoiceCallBack.GetInstance().voicePlayComplete = () =>
        {
            MusicMgr.Instance.PauseBg(SettingData.Instance.BackgroundSound);//根据游戏设置判断
        };
        MusicMgr.Instance.PauseBg(false);//传入为bool值，如果需要播放，应当是true
        using (AndroidJavaClass voiceClass = new AndroidJavaClass("com.lormevel.xsanguo.voice.MFMediaVoice"))
        {
            voiceClass.CallStatic("startRecording", channelAndTargetId);
        }
    }

    //结束录音
    public static void StopRecordMedia(bool send)
    {
        // Music is restored to the setting before native recording stops. The send flag is passed
        // on to the Java side unchanged.
        MusicMgr.Instance.PauseBg(SettingData.Instance.BackgroundSound);//根据游戏设置判断
        using (AndroidJavaClass voiceClass = new AndroidJavaClass("com.lormevel.xsanguo.voice.MFMediaVoice"))
        {
            voiceClass.CallStatic("stopRecording", send);
        }
    }

    //播放音频 filename 文件路径
    public static void PlayChatMedia(string filename)
    {
        // This uses the same music handling as StartRecordMedia, but calls the native playback
        // method with the file path.
        VoiceCallBack.GetInstance().voicePlayComplete = () =>
        {
            MusicMgr.Instance.PauseBg(SettingData.Instance.BackgroundSound);//根据游戏设置判断
        };
        MusicMgr.Instance.PauseBg(false);//传入为bool值，如果需要播放，应当是true;
        using (AndroidJavaClass voiceClass = new AndroidJavaClass("com.lormevel.xsanguo.voice.MFMediaVoice"))
        {
            voiceClass.CallStatic("startPlayVoice", filename);
        }
    }

    //结束播放音频
    public static void stopPlayVoice()
    {
        // PauseBg(false) is called only when the background-sound setting is off. When the setting
        // is on, music is left as it is here.
        if (!SettingData.Instance.BackgroundSound)
        {
            MusicMgr.Instance.PauseBg(SettingData.Instance.BackgroundSound);
        }
        using (AndroidJavaClass voiceClass = new AndroidJavaClass("com.lormevel.xsanguo.voice.MFMediaVoice"))
        {
            voiceClass.CallStatic("stopPlayVoice");
        }
    }

    //使用道具,从道具背包跳转到格斗家页面,扫荡券,挑战卷等
    public static void UseItem(string itemId, int num, LuaFunction func)
    {
        // The third argument is passed as an empty string, and the Lua callback is optional.
        ItemSession.useItem(itemId,
                            num,
                            string.Empty,
                            () =>
                            {
                                if (func != null)
                                func.vcall();
                            });
    }

	//熔炼列表排序
	public static List<EquipsItemData> SortRonglianList()
	{
		// Copies into a new list so sorting does not reorder the stored equipment. Sorting is
		// ascending by quality, then ascending by battle power: two items of the same quality with
		// power 300 and 100 come out 100 first.
		EquipsItemData[] itemsArray = new EquipsItemData[GameDataManager.Instance.equipData.items.Count];
		GameDataManager.Instance.equipData.items.CopyTo(itemsArray);
		List<EquipsItemData> list = itemsArray.ToList();
		list.Sort((EquipsItemData equip1, EquipsItemData equip2) => {
			if (equip1.equipsConfig.qColorId == equip2.equipsConfig.qColorId) {
				return equip1.equipView.battlePower - equip2.equipView.battlePower;
			} else {
				return equip1.equipsConfig.qColorId - equip2.equipsConfig.qColorId;
			}
		});
		return list;
	}

	//升星列表排序
	public static List<EquipsItemData> SortShengxingList()
	{
		List<EquipsItemData> list = new List<EquipsItemData>();
		List<EquipsItemData> unequipped = new List<EquipsItemData>();
		foreach (EquipsItemData it in GameDataManager.Instance.equipData.items) {
			// Keeps items below 5 stars with quality of at least 2. heroID 0 marks an unequipped
			// item, and equipped items are listed first.
			if (it.equipView.star < 5 && it.equipsConfig.qColorId >= 2) {
				if (it.heroID == 0) {
					unequipped.Add(it);
				} else {
					list.Add(it);
				}
			}
		}
		// Each group is sorted by quality descending, then stars ascending. Groups of 0 or 1 items
		// are not sorted.
		if (list.Count > 1) {
			list.Sort((EquipsItemData equip1, EquipsItemData equip2) => {
				if (equip2.equipsConfig.qColorId == equip1.equipsConfig.qColorId) {
					return equip1.equipView.star - equip2.equipView.star;
				} else {
					return equip2.equipsConfig.qColorId - equip1.equipsConfig.qColorId;
				}
			});
		}
		if (unequipped.Count > 1) {
			unequipped.Sort((EquipsItemData equip1, EquipsItemData equip2) => {
				if (equip2.equipsConfig.qColorId == equip1.equipsConfig.qColorId) {
					return equip1.equipView.star - equip2.equipView.star;
				} else {
					return equip2.equipsConfig.qColorId - equip1.equipsConfig.qColorId;
				}
			});
		}
		list.AddRange(unequipped);
		return list;
	}

	//升星消耗列表排序
	public static List<EquipsItemData> SortShengxingConsumeList(int quality)
	{
		List<EquipsItemData> list = new List<EquipsItemData>();
		foreach (EquipsItemData it in GameDataManager.Instance.equipData.items) {
			// Keeps only items of strictly lower quality than the argument, sorted by quality
			// ascending, then stars ascending.
			if (it.equipsConfig.qColorId < quality) {
				list.Add(it);
			}
		}
		list.Sort((EquipsItemData equip1, EquipsItemData equip2) => {
			if (equip2.equipsConfig.qColorId == equip1.equipsConfig.qColorId) {
				return equip1.equipView.star - equip2.equipView.star;
			} else {
				return equip1.equipsConfig.qColorId - equip2.equipsConfig.qColorId;
			}
		});
		return list;
	}

	//套装化列表排序
	public static List<EquipsItemData> SortTaozhuanghuaList()
	{
		List<EquipsItemData> list = new List<EquipsItemData>();
		List<EquipsItemData> unequipped = new List<EquipsItemData>();
		foreach (EquipsItemData it in GameDataManager.Instance.equipData.items) {
			// Keeps items of quality 2 or more with SetID 0. Equipped items come first, and each
			// group is sorted by battle power descending.
			if (it.equipsConfig.qColorId >= 2 && it.equipsConfig.SetID == 0) {
				if (it.heroID == 0) {
					unequipped.Add(it);
				} else {
					list.Add(it);
				}
			}
		}
		if (list.Count > 1) {
			list.Sort((EquipsItemData equip1, EquipsItemData equip2) => {
				return equip2.equipView.battlePower - equip1.equipView.battlePower;
			});
		}
		if (unequipped.Count > 1) {
			unequipped.Sort((EquipsItemData equip1, EquipsItemData equip2) => {
				return equip2.equipView.battlePower - equip1.equipView.battlePower;
			});
		}
		list.AddRange(unequipped);
		return list;
	}

	//判断动画是否存在
	public static bool ActionExist(UnityEngine.Animation animation, string animationName) {
		// The Animation indexer gives null for a clip name it does not have.
		if (animation[animationName] != null) {
			return true;
		} else {
			return false;
		}
	}

    /// <summary>
    /// Props and any unrecognised object both map to DefaultItemType.
    /// </summary>
    public static ItemType GetItemType(object obj)
    {
        if (obj is PropsItemData)
        {
            return ItemType.DefaultItemType;
        }
        else if (obj is EquipsItemData)
        {
            return ItemType.EquipItemType;
        }
        else if (obj is FormationBuffItem)
        {
            return ItemType.FormationBuffItemType;
        }
        else
        {
            return ItemType.DefaultItemType;
        }
    }
    public static int GetRelationLevel(YuanfenBuffConfig config, HeroData heroData)
    {
        // levelupRelations is converted into key→value pairs. An entry for this config returns its
        // stored value plus one, so "2" gives 3. With no entry, the level is 1 if the config's
        // Type equals the localized common_32 message, and 0 otherwise.
        foreach (KeyValuePair<int, string> kv in IceConvertHelper.ConvertIntIntPairsMulti(heroData.heroView.levelupRelations))
        {
            if (kv.Key == config.ID)
            { 
                return int.Parse(kv.Value) + 1;
            }
        }
        if (config.Type.Equals(LangManager.GetMsg(LangMsgType.CommonMsg, "common_32")))
        {
            return 1;
        }
        return 0;
    }

    public static bool isActiveRelations(HeroData hero, YuanfenBuffConfig yuanfenConfig,int classNum)
    {
        // A hero with no active relations is never active.
        if (hero.heroView.activeRelations.Length == 0)
        {
            return false;
        }
        Dictionary<int, string> activeRelations = IceConvertHelper.ConvertIntIntPairsMulti(hero.heroView.activeRelations);
        foreach (KeyValuePair<int, string> kv in activeRelations)
        { 
            // Direct match: the key equals this config's ID and the value text contains classNum's
            // digits. This is a substring test, so classNum 1 also matches "12".
            if (kv.Key == yuanfenConfig.ID && kv.Value.Contains(classNum.ToString()))
            {
                return true;
            }
            //三级元分直接显示激活
            if (GetRelationLevel(yuanfenConfig, hero) == 2)
            {
                // At level 2 the Next chain is followed one step, and the relation counts as
                // active if an entry's key is that config's ID. Each lookup uses the first result,
                // and the level is recomputed for every entry.
                var config = GameConfigManager.Instance.yuanfenConfig.GetYuanfenByUniID(yuanfenConfig.Next.ToString())[0];
                if ( kv.Key == config.ID)
                {
                    return true;
                }
            }
            if (GetRelationLevel(yuanfenConfig, hero) == 3)
            {
                // At level 3 the Next chain is followed two steps from this config.
                var config2 = GameConfigManager.Instance.yuanfenConfig.GetYuanfenByUniID(yuanfenConfig.Next.ToString())[0];
                var config3 = GameConfigManager.Instance.yuanfenConfig.GetYuanfenByUniID (config2.Next.ToString())[0];
                if ( kv.Key == config3.ID)
                {
                    return true;
                }
            }
            if (GetRelationLevel(yuanfenConfig, hero) == 4)
            {
                // At level 4 the Next chain is followed three steps.
                var config2 = GameConfigManager.Instance.yuanfenConfig.GetYuanfenByUniID(yuanfenConfig.Next.ToString())[0];
                var config3 = GameConfigManager.Instance.yuanfenConfig.GetYuanfenByUniID(config2.Next.ToString())[0];
                var config4 = GameConfigManager.Instance.yuanfenConfig.GetYuanfenByUniID(config3.Next.ToString())[0];
                if ( kv.Key == config4.ID)
                {
                    return true;
                }
            }
        }
        return false;
    }

    #region 打印属性及值，User for Console

    
    

    public static void MakeArray(LuaTable tbl)
    {
      
    }

    public static System.Text.StringBuilder GetInfoPropertys(object objInfo, LuaTable tbl)
    {
        System.Text.StringBuilder sb = new System.Text.StringBuilder();
        // A null object gives an empty builder.
        if (objInfo == null) { return sb; }
        System.Type type = objInfo.GetType();
        System.Reflection.PropertyInfo[] pInfos = type.GetProperties();
        // Generic types are handled as collections. Only a count header is written here, and each
        // item is visited with the same table. A generic type that is not a collection gets a
        // fixed notice.
        if (type.IsGenericType)
        {
            System.Collections.ICollection clt = objInfo as System.Collections.ICollection;
            if (clt != null)
            {
                sb.AppendFormat("\n集合子属性{0}", clt.Count);
                foreach (object item in clt)
                {
                    GetInfoPropertys(item, tbl);
                }
            }
            else
            {
                sb.Append("\n泛型集合为空");
            }
            return sb;
        }
        foreach (System.Reflection.PropertyInfo propertyInfo in pInfos)
        {
            string pName = propertyInfo.Name;
            string pType = propertyInfo.PropertyType.Name;
            System.Object obj = propertyInfo.GetValue(objInfo, null);

            // Value-type and string properties are logged and then overwritten with the Lua
            // table's field of the same name. Other properties recurse into their value with the
            // table's field of the same name as a sub-table.
            if (propertyInfo.PropertyType.IsValueType || propertyInfo.PropertyType.Name.StartsWith("String"))
            {
                // A null value is printed as a fixed marker instead of calling ToString.
                string value = (obj == null) ? "为空" : obj.ToString();
                sb.AppendFormat("\n属性名：{0}，属性类型：{1}，属性值：{2}", pName, pType, value);
                propertyInfo.SetValue(objInfo, tbl[pName], null);
            }
            else
            {
                string value = (obj == null) ? "为空" : obj.ToString();
                sb.AppendFormat("\n子类，属性名：{0}，属性类型：{1}，属性值：{2}", pName, pType, value);
                sb.Append("----------------------------------------------");
                GetInfoPropertys(obj, tbl[pName] as LuaTable);
            }
        }
        return sb;
    }

    public static string[] GetMineHeadImgBorder()
    {
        // Splits on '~': "h01~b02" gives ["h01","b02"]. A missing part stays null, and a null
        // headImg gives [null, null].
        string[] rs = new string[2] { null, null };
        if (GameDataManager.Instance.roleData.roleView.headImg != null)
        {
            string[] temp = GameDataManager.Instance.roleData.roleView.headImg.Split('~');
            if (temp.Length > 0)
            {
                rs[0] = temp[0];
            }
            if (temp.Length > 1)
            {
                rs[1] = temp[1];
            }
        }
        return rs;
    }

    public static void SetMineHeadImgBorder(string img, string border)
    {
        // Needs headImg to be non-null. A blank img keeps the current image, a null border keeps
        // the current border, and an empty border clears it. A null border part becomes empty when
        // joined, giving "h01~".
        string[] temp = GameDataManager.Instance.roleData.roleView.headImg.Split('~');
        string[] rs = new string[2] { temp[0], null };
        if (temp.Length > 1)
        {
            rs[1] = temp[1];
        }

        if (img != null && img.Trim().Length > 0)
        {
            rs[0] = img;
        }
        if (border != null)
        {
            rs[1] = border;
        }
        GameDataManager.Instance.roleData.roleView.headImg = rs[0] + "~" + rs[1];
    }
    #endregion
}
