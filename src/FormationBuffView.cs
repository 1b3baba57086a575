/*
 * Builds a formation buff record from an ItemView by copying its shared fields. It parses level,
 * exp and provideExp from extendsProperty, which is evaluated as a Lua table.
 */
using SLua;
using com.GardeVan.Protocol;

public class FormationBuffView
{
	public string id;
	public ItemType iType;
	public string templateId;
	public int num;
	private LuaTable extendsProperty;
	public byte level;
	public int exp;
	public int provideExp;

	public FormationBuffView()
	{
	}

	public FormationBuffView(ItemView view)
	{
		id = view.id;
		iType = view.iType;
		templateId = view.templateId;
		num = view.num;
		extendsProperty = XSanguoLuaEngine.Lua.doString("return " + view.extendsProperty) as LuaTable;
		level = byte.Parse(extendsProperty["level"].ToString());
		exp = int.Parse(extendsProperty["exp"].ToString());
		provideExp = int.Parse(extendsProperty["provideExp"].ToString());
	}

	public bool IsMaxLv()
	{
		// A level of 6 or higher counts as maxed.
		return level >= 6;
	}
}
