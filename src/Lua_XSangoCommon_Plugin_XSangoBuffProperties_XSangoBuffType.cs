/*
 * Exposes the XSangoBuffType enum to Lua as named integer constants, which scripts pass to the
 * BuffType property of XSangoBuffProperties. The values fall into two ranges, 100 to 127 and 201
 * to 235, and within each range they are mostly consecutive. Lua sees only the names listed here.
 */
using System;
using LuaInterface;
using SLua;
public class Lua_XSangoCommon_Plugin_XSangoBuffProperties_XSangoBuffType : LuaObject{
	public Lua_XSangoCommon_Plugin_XSangoBuffProperties_XSangoBuffType()
	{
	}
	static public void reg(IntPtr l) {
		getEnumTable(l,"XSangoCommon.Plugin.XSangoBuffProperties.XSangoBuffType");
		// eNONE is 100, not 0, so comparing a buff type with zero in Lua will never match "no
		// buff".
		addMember(l,100,"eNONE");
		addMember(l,101,"eVERTIGO");
		addMember(l,102,"eLOCK");
		addMember(l,103,"eFROZEN");
		addMember(l,104,"eSLEEP");
		addMember(l,105,"eNOSIGHT");
		addMember(l,106,"eNOMAGIC");
		addMember(l,107,"eNOCONTROL");
		addMember(l,108,"eBLEED");
		addMember(l,109,"ePOSION");
		addMember(l,110,"eFLAME");
		addMember(l,111,"eSCOFF");
		// The numbering skips from 111 to 113 here. Only the listed integers have Lua names.
		addMember(l,113,"eHIDE");
		addMember(l,114,"eNOMOVE");
		addMember(l,115,"eNOPOWER");
		addMember(l,116,"eHPLOCK");
		addMember(l,117,"eNOPUSH");
		addMember(l,118,"eINVINCIBLE");
		addMember(l,119,"eIMP");
		addMember(l,120,"eIMM");
		addMember(l,121,"eREC");
		addMember(l,122,"eSHP");
		addMember(l,123,"eSHM");
		addMember(l,124,"eIMC");
		addMember(l,125,"eRPD");
		addMember(l,126,"eRMD");
		addMember(l,127,"ExtraReduceDamage");
		// The second range begins at 201 and skips 209 between eDODGE and eATK_SPEED.
		addMember(l,201,"ePOWER");
		addMember(l,202,"eMAGIC");
		addMember(l,203,"eHPMAX");
		addMember(l,204,"eARMOR");
		addMember(l,205,"eRESIST");
		addMember(l,206,"eCRIT");
		addMember(l,207,"eCRIT_RESIST");
		addMember(l,208,"eDODGE");
		addMember(l,210,"eATK_SPEED");
		addMember(l,211,"eMOVE_SPEED");
		addMember(l,212,"eMP_SLOW");
		addMember(l,213,"eREC_HP_STAGE");
		addMember(l,214,"eABSORB_HP");
		addMember(l,215,"eSTEALMP");
		addMember(l,216,"eRPA");
		addMember(l,217,"eKRMP");
		addMember(l,218,"eMARK");
		addMember(l,219,"eHURT_PORO");
		addMember(l,220,"eDEF_PORO");
		addMember(l,221,"eEXPAND");
		addMember(l,222,"eMAGIC_HURT_PORO");
		addMember(l,223,"eMAGIC_DEF_PORO");
		addMember(l,224,"eHEAL_PORO");
		addMember(l,225,"eCURE_PORO");
		addMember(l,226,"ePURGE");
		addMember(l,227,"eEXILE");
		addMember(l,228,"eDead_Dmg");
		addMember(l,229,"eMPMax_Reduce");
		addMember(l,230,"ChangeBuffLifetime");
		addMember(l,231,"DeadAwardMP");
		addMember(l,232,"IsLaunchSkillAwardMP");
		addMember(l,233,"ImmuneDamage");
		addMember(l,234,"EmptyControl");
		addMember(l,235,"Fear");
		LuaDLL.lua_pop(l, 1);
	}
}
