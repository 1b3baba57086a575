-- Exchanging the bag's gold items (ids "glv…") for gold, as BagViewUI asks on opening:
--   local form = ExchangeGoldConfirm:ShowList(items, gold)   -- items: the PropsItemData list; gold: their worth
-- A confirm popup lists them and the gold they bring; confirming sells each (item:sale), then the popup
-- closes. It returns the form, whose close the bag waits for.
local ExchangeGoldConfirm = {}

local LAYOUT = "/ui_edit/xml/xSanguo/tanchuang/ui_tanchuang_duoxuan.gui.xml"

function ExchangeGoldConfirm:ShowList(items, gold)
	local form = MFUIFormBase()
	form.IsFullScreen = false
	local listener = {}
	function listener.Init(l)
		form:AddOpacity()
		form:LoadFromFile(LAYOUT, true)
	end
	function listener.OnInit(l)
		local root = form.root
		root:GetUI("lbl_tishilan").Text = LangManager.Get("gold_exchange_title")
		root:GetUI("cav_tishi").Visible = false
		local lines = {}
		for i = 0, #items - 1 do
			local item = items[i]
			lines[#lines + 1] = item.propsConfig.Name .. " x" .. item.itemView.num
		end
		lines[#lines + 1] = LangManager.Get("gold_exchange_total") .. gold
		root:GetUI("tbx_wenben").RichTextLayer:SetString(UIUtils.FormatHtmlText(
			"<font size='24' color='ffeeeb9e'>" .. table.concat(lines, "<br/>") .. "</font>"))
		local function close(sender)
			form:Close()
		end
		root:GetUI("btn_guanbi").OnTouchClick = close
		root:GetUI("btn_quxiao").OnTouchClick = close
		root:GetUI("btn_queding").OnTouchClick = function(sender)
			local left = #items
			for i = 0, #items - 1 do
				local item = items[i]
				UIUtils.ReqSale(item.itemView.id, item.itemView.num, function()
					left = left - 1
					if left == 0 then
						Tip.Toast(LangManager.Get("gold_exchange_done") .. gold)
						form:Close()
					end
				end)
			end
		end
	end
	form:SetLuaListener(listener)
	form:Show()
	return form
end

return ExchangeGoldConfirm
