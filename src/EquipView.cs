/*
 * Builds an equipment record from a protocol ItemView. The shared fields are copied as they are.
 * The item's extendsProperty text is evaluated as a Lua table literal, and its entries are parsed
 * into typed level, star, power, property and gem fields. The result is a snapshot: later changes
 * to the ItemView are not reflected.
 */
using System;
using SLua;
using com.GardeVan.Protocol;

public class EquipView
{
	public string id;
	public ItemType iType;
	public string templateId;
	public int num;
	private LuaTable extendsProperty;
	public EquipType type;
	public int level;
	public byte star;
	public int starExp;
	public int battlePower;
	public GrowableProperty[] growableProperties;
	public Property[] properties;
	public IntString[] gems;

	public EquipView()
	{
	}

	public EquipView(ItemView view)
	{
		id = view.id;
		iType = view.iType;
		templateId = view.templateId;
		num = view.num;
		// Prefixing "return " makes the Lua engine evaluate the stored text as an expression that
		// yields a table. If the result is not a table, the cast gives null and the first field
		// lookup throws.
		extendsProperty = XSanguoLuaEngine.Lua.doString("return " + view.extendsProperty) as LuaTable;
		type = (EquipType)int.Parse(extendsProperty["type"].ToString());
		level = int.Parse(extendsProperty["level"].ToString());
		star = byte.Parse(extendsProperty["star"].ToString());
		starExp = int.Parse(extendsProperty["starExp"].ToString());
		battlePower = int.Parse(extendsProperty["battlePower"].ToString());

		LuaTable growTable = extendsProperty["growableProperties"] as LuaTable;
		growableProperties = new GrowableProperty[growTable.length];
		for (int i = 0; i < growableProperties.Length; i++)
		{
			// Lua sequences are 1-based, so array slot i reads table index i + 1. For example,
			// slot 0 reads growTable[1].
			LuaTable entry = growTable[i + 1] as LuaTable;
			growableProperties[i] = new GrowableProperty(Convert.ToString(entry["code"]), Convert.ToInt32(entry["value"]), float.Parse(entry["grow"].ToString()));
		}

		LuaTable propTable = extendsProperty["properties"] as LuaTable;
		properties = new Property[propTable.length];
		for (int i = 0; i < properties.Length; i++)
		{
			LuaTable entry = propTable[i + 1] as LuaTable;
			properties[i] = new Property(Convert.ToString(entry["code"]), Convert.ToInt32(entry["value"]));
		}

		LuaTable gemTable = extendsProperty["gems"] as LuaTable;
		// Gems are optional. When the table is missing or empty, gems stays null rather than
		// becoming an empty array. A gem without strValue gets an empty string.
		if (gemTable != null && gemTable.length > 0)
		{
			gems = new IntString[gemTable.length];
			for (int i = 0; i < gems.Length; i++)
			{
				LuaTable entry = gemTable[i + 1] as LuaTable;
				string strValue = entry["strValue"] == null ? string.Empty : entry["strValue"].ToString();
				gems[i] = new IntString(int.Parse(entry["intValue"].ToString()), strValue);
			}
		}
	}
}
