/*
 * Resolves integer asset ids to paths under a Unity Resources folder and loads those assets
 * through UnityEngine.Resources. Every id is a public static int on R or on one of its nested
 * classes, and the class nesting mirrors the folder part of the path. On its first call,
 * getResourcePath fills one private dictionary by pairing each id with its path string. After that
 * it answers each call with a lookup, which gives null for an id that was never registered. The
 * three Load overloads differ only in how they ask Resources.Load for the asset: untyped, filtered
 * by a System.Type, or generic. No setup call is needed, because the first lookup or load builds
 * the table; adding an asset means declaring a new id field and adding a matching Add line.
 */
using System.Collections.Generic;
using UnityEngine;
using System;

/// <summary>
/// Created by tools, please don't modify it
/// </summary>
public class R
{
	/// <summary>
	/// The six top-level ids, 100000 to 100005, name assets that sit directly in the Resources
	/// root, so their path strings have no folder part; for example, getResourcePath(100002) gives
	/// "Localization". These are static fields, not constants, and the table copies each value at
	/// the moment it is filled. A value assigned to one of these fields after the first
	/// getResourcePath call is therefore not seen by later lookups.
	/// </summary>
	public static int FacebookSettings = 100000;
	public static int JSSDKBindings = 100001;
	public static int Localization = 100002;
	/// <summary>
	/// Animator (100003) and Animator_Back (100004) keep the underscore in the path string as well.
	/// Only some entries further down, such as several under UI.MainUI, use a field-name underscore
	/// to stand for a space in the path.
	/// </summary>
	public static int Animator = 100003;
	public static int Animator_Back = 100004;
	/// <summary>
	/// Numbering continues without a gap into the nested classes. The next id, 100006, is
	/// R.Effect.shadow, and the last one declared, 101350, is
	/// R.NTools.resources.pro.icon_unversioned.
	/// </summary>
	public static int DOTweenSettings = 100005;

	/// <summary>
	/// Table from id to path, shared by every caller through getResourcePath. It stays null until
	/// the first call, is then created and filled once with 1351 entries, and is never cleared,
	/// replaced or added to afterwards. An id field that has no Add line below would always resolve
	/// to null.
	/// </summary>
	private static Dictionary<int, string> id2path;

	/// <summary>
	/// Maps one id to its Resources-relative path: it builds id2path if it does not exist yet, then
	/// reads the entry for resourceId. Any int is accepted; zero, negatives and anything outside
	/// the registered range simply miss. Example: getResourcePath(100006) returns "Effect/shadow",
	/// while getResourcePath(99999) returns null because no field holds that value.
	/// </summary>
	public static string getResourcePath(int resourceId )
    {
        // Null is the only sign that the table has not been built yet. Once the dictionary is
        // assigned, every later call skips this whole block, so the Add calls below run only on a
        // call that finds the field null.
        if (id2path == null)
        {
            // The table is assigned before it is filled, and it is created without a preset
            // capacity, so it grows as the 1351 entries are added. Dictionary.Add throws
            // ArgumentException for a key that is already present. If two fields ever held the
            // same value, the first call here would throw rather than keep one of the two paths.
            id2path = new Dictionary<int, string>();
			// Each line pairs a field's current value with a path relative to a Resources folder,
			// written without a file extension as Resources.Load expects. The id is read from the
			// field rather than written as a literal, so renumbering a field needs no change here.
			// Renaming an asset or moving it to another folder does mean editing the string. The
			// order of the Add calls has no effect on lookups.
			id2path.Add(R.FacebookSettings, "FacebookSettings");
			id2path.Add(R.JSSDKBindings, "JSSDKBindings");
			id2path.Add(R.Localization, "Localization");
			id2path.Add(R.Animator, "Animator");
			id2path.Add(R.Animator_Back, "Animator_Back");
			id2path.Add(R.DOTweenSettings, "DOTweenSettings");
			// First entry taken from a nested class. Reading R.Effect.shadow initializes the
			// Effect class's static fields no later than this read, and the same holds for each
			// nested class below. All of them are therefore initialized during the first
			// getResourcePath call. From here on, the folder part of each path repeats the class
			// nesting, so every R.Effect.changjing entry begins with "Effect/changjing/".
			id2path.Add(R.Effect.shadow, "Effect/shadow");
			// Effect.changjing entries, ids 100007 to 100010. Traced example: Car2_100_50_0_Effect
			// holds 100008, so getResourcePath(100008) returns
			// "Effect/changjing/Car2_100_50_0_Effect"; the digits and underscores of the field
			// name appear unchanged in the path.
			id2path.Add(R.Effect.changjing.Car1_100_50_0_Effect, "Effect/changjing/Car1_100_50_0_Effect");
			id2path.Add(R.Effect.changjing.Car2_100_50_0_Effect, "Effect/changjing/Car2_100_50_0_Effect");
			id2path.Add(R.Effect.changjing.Car3_100_50_0_Effect, "Effect/changjing/Car3_100_50_0_Effect");
			id2path.Add(R.Effect.changjing.Farm_House_effect_pohuai, "Effect/changjing/Farm_House_effect_pohuai");
			// Effect.DeathEffect entries, ids 100011 to 100017. The names xiaoLV_Death_Effect and
			// xiaoZI_Death_Effect appear here and again under Effect.HitEffect. They are different
			// fields, with different ids (100014 against 100062, and 100015 against 100063) and
			// different folders, so callers must qualify them by class.
			id2path.Add(R.Effect.DeathEffect.da_Death_Effect, "Effect/DeathEffect/da_Death_Effect");
			id2path.Add(R.Effect.DeathEffect.tongyong_Death_Effect, "Effect/DeathEffect/tongyong_Death_Effect");
			id2path.Add(R.Effect.DeathEffect.xiao_Death_Effect, "Effect/DeathEffect/xiao_Death_Effect");
			id2path.Add(R.Effect.DeathEffect.xiaoLV_Death_Effect, "Effect/DeathEffect/xiaoLV_Death_Effect");
			id2path.Add(R.Effect.DeathEffect.xiaoZI_Death_Effect, "Effect/DeathEffect/xiaoZI_Death_Effect");
			id2path.Add(R.Effect.DeathEffect.zhong_Death_Effect, "Effect/DeathEffect/zhong_Death_Effect");
			id2path.Add(R.Effect.DeathEffect.zuida_Death_Effect, "Effect/DeathEffect/zuida_Death_Effect");
			// Effect.GuideEffect entries, ids 100018 to 100041, all resolving into the single
			// folder "Effect/GuideEffect/". For example, xinshou_guangbao_02 is 100024 and
			// resolves to "Effect/GuideEffect/xinshou_guangbao_02".
			id2path.Add(R.Effect.GuideEffect.shengji_01_ui_effect, "Effect/GuideEffect/shengji_01_ui_effect");
			id2path.Add(R.Effect.GuideEffect.shenji_zb_ui_effect, "Effect/GuideEffect/shenji_zb_ui_effect");
			id2path.Add(R.Effect.GuideEffect.xinshou_FQ_01_ui_effect, "Effect/GuideEffect/xinshou_FQ_01_ui_effect");
			id2path.Add(R.Effect.GuideEffect.xinshou_FQ_02_ui_effect, "Effect/GuideEffect/xinshou_FQ_02_ui_effect");
			id2path.Add(R.Effect.GuideEffect.xinshou_FQ_03_ui_effect, "Effect/GuideEffect/xinshou_FQ_03_ui_effect");
			id2path.Add(R.Effect.GuideEffect.xinshou_guangbao_01, "Effect/GuideEffect/xinshou_guangbao_01");
			id2path.Add(R.Effect.GuideEffect.xinshou_guangbao_02, "Effect/GuideEffect/xinshou_guangbao_02");
			id2path.Add(R.Effect.GuideEffect.xinshou_guangtuan_01, "Effect/GuideEffect/xinshou_guangtuan_01");
			id2path.Add(R.Effect.GuideEffect.xinshou_guangtuan_02, "Effect/GuideEffect/xinshou_guangtuan_02");
			id2path.Add(R.Effect.GuideEffect.xinshou_SG_F_01_ui_effect, "Effect/GuideEffect/xinshou_SG_F_01_ui_effect");
			// xinshou_SG_F_01_ui_effect_1 keeps its trailing "_1" with an underscore in the path.
			// Effect.ui.UIPlayerLvUpPanel_1, further down, instead has a path ending in a space
			// and "1". The field name alone does not show which form the asset uses, so the string
			// here is the one to check when a load finds nothing.
			id2path.Add(R.Effect.GuideEffect.xinshou_SG_F_01_ui_effect_1, "Effect/GuideEffect/xinshou_SG_F_01_ui_effect_1");
			id2path.Add(R.Effect.GuideEffect.xinshou_SG_F_02_ui_effect, "Effect/GuideEffect/xinshou_SG_F_02_ui_effect");
			id2path.Add(R.Effect.GuideEffect.xinshou_SG_F_03_ui_effect, "Effect/GuideEffect/xinshou_SG_F_03_ui_effect");
			id2path.Add(R.Effect.GuideEffect.xinshou_SG_F_04_ui_effect, "Effect/GuideEffect/xinshou_SG_F_04_ui_effect");
			id2path.Add(R.Effect.GuideEffect.xinshou_SG_F_05_ui_effect, "Effect/GuideEffect/xinshou_SG_F_05_ui_effect");
			id2path.Add(R.Effect.GuideEffect.xinshou_SG_F_06_ui_effect, "Effect/GuideEffect/xinshou_SG_F_06_ui_effect");
			id2path.Add(R.Effect.GuideEffect.xinshou_SG_F_07_ui_effect, "Effect/GuideEffect/xinshou_SG_F_07_ui_effect");
			id2path.Add(R.Effect.GuideEffect.xinshou_SG_F_08_ui_effect, "Effect/GuideEffect/xinshou_SG_F_08_ui_effect");
			id2path.Add(R.Effect.GuideEffect.xinshou_SG_F_09_ui_effect, "Effect/GuideEffect/xinshou_SG_F_09_ui_effect");
			id2path.Add(R.Effect.GuideEffect.xinshou_SG_Y_01_ui_effect, "Effect/GuideEffect/xinshou_SG_Y_01_ui_effect");
			id2path.Add(R.Effect.GuideEffect.xinshou_SG_Y_02_ui_effect, "Effect/GuideEffect/xinshou_SG_Y_02_ui_effect");
			id2path.Add(R.Effect.GuideEffect.xinshou_shouzhi_huanren, "Effect/GuideEffect/xinshou_shouzhi_huanren");
			id2path.Add(R.Effect.GuideEffect.xinshou_shouzhi_jn, "Effect/GuideEffect/xinshou_shouzhi_jn");
			id2path.Add(R.Effect.GuideEffect.xinshou_shouzhi_tz, "Effect/GuideEffect/xinshou_shouzhi_tz");
			// Effect.GunsEffect entries, ids 100042 to 100056. The numbered suffixes are part of
			// the asset names and skip values: jujiqiang_Emission_Effect_03 is 100043 and
			// jujiqiang_Emission_Effect_05 is 100044. Adding one to the _03 id therefore reaches
			// the _05 asset, not a _04 one.
			id2path.Add(R.Effect.GunsEffect.huojianpaokaiqiang_Emission_Effect_02, "Effect/GunsEffect/huojianpaokaiqiang_Emission_Effect_02");
			id2path.Add(R.Effect.GunsEffect.jujiqiang_Emission_Effect_03, "Effect/GunsEffect/jujiqiang_Emission_Effect_03");
			id2path.Add(R.Effect.GunsEffect.jujiqiang_Emission_Effect_05, "Effect/GunsEffect/jujiqiang_Emission_Effect_05");
			id2path.Add(R.Effect.GunsEffect.LZm4jiqiang_Emission_Effect_03, "Effect/GunsEffect/LZm4jiqiang_Emission_Effect_03");
			id2path.Add(R.Effect.GunsEffect.LZm4jiqiang_Emission_Effect_04, "Effect/GunsEffect/LZm4jiqiang_Emission_Effect_04");
			id2path.Add(R.Effect.GunsEffect.LZm4jiqiang_Emission_Effect_05, "Effect/GunsEffect/LZm4jiqiang_Emission_Effect_05");
			id2path.Add(R.Effect.GunsEffect.LZm4jiqiang_Emission_Effect_06, "Effect/GunsEffect/LZm4jiqiang_Emission_Effect_06");
			id2path.Add(R.Effect.GunsEffect.sandanqiang_Emission_Effect_03, "Effect/GunsEffect/sandanqiang_Emission_Effect_03");
			id2path.Add(R.Effect.GunsEffect.sandanqiang_Emission_Effect_04, "Effect/GunsEffect/sandanqiang_Emission_Effect_04");
			id2path.Add(R.Effect.GunsEffect.sandanqiang_Emission_Effect_05, "Effect/GunsEffect/sandanqiang_Emission_Effect_05");
			id2path.Add(R.Effect.GunsEffect.sandanqiang_Emission_Effect_06, "Effect/GunsEffect/sandanqiang_Emission_Effect_06");
			id2path.Add(R.Effect.GunsEffect.zhongjiqiang_Emission_Effect_03, "Effect/GunsEffect/zhongjiqiang_Emission_Effect_03");
			id2path.Add(R.Effect.GunsEffect.zhongjiqiang_Emission_Effect_04, "Effect/GunsEffect/zhongjiqiang_Emission_Effect_04");
			id2path.Add(R.Effect.GunsEffect.zhongjiqiang_Emission_Effect_05, "Effect/GunsEffect/zhongjiqiang_Emission_Effect_05");
			id2path.Add(R.Effect.GunsEffect.zhongjiqiang_Emission_Effect_06, "Effect/GunsEffect/zhongjiqiang_Emission_Effect_06");
			// Effect.hero holds a single id, 100057, which resolves to
			// "Effect/hero/dead_hero_daocaoren".
			id2path.Add(R.Effect.hero.dead_hero_daocaoren, "Effect/hero/dead_hero_daocaoren");
			// Effect.HitEffect entries, ids 100058 to 100063. The last two reuse names from
			// Effect.DeathEffect but resolve to "Effect/HitEffect/" paths, so the same short name
			// loads a different asset depending on the class it is read from.
			id2path.Add(R.Effect.HitEffect.DMdixue_Hit_Effect, "Effect/HitEffect/DMdixue_Hit_Effect");
			id2path.Add(R.Effect.HitEffect.duanzhi_Penxue_Effect, "Effect/HitEffect/duanzhi_Penxue_Effect");
			id2path.Add(R.Effect.HitEffect.tongyong_Hit_Effect, "Effect/HitEffect/tongyong_Hit_Effect");
			id2path.Add(R.Effect.HitEffect.TY_Penxue_Hit_Effect, "Effect/HitEffect/TY_Penxue_Hit_Effect");
			id2path.Add(R.Effect.HitEffect.xiaoLV_Death_Effect, "Effect/HitEffect/xiaoLV_Death_Effect");
			id2path.Add(R.Effect.HitEffect.xiaoZI_Death_Effect, "Effect/HitEffect/xiaoZI_Death_Effect");
			// Effect.jiangshijineng entries, ids 100064 to 100081. Field names and path strings
			// are matched only by these literal strings, so if either side is renamed, the other
			// must be changed in step. For example, NC_wuya_Hit_Effect is 100078 and resolves to
			// "Effect/jiangshijineng/NC_wuya_Hit_Effect".
			id2path.Add(R.Effect.jiangshijineng.CS_benladeng_zibao_Emission_Effect, "Effect/jiangshijineng/CS_benladeng_zibao_Emission_Effect");
			id2path.Add(R.Effect.jiangshijineng.CS_jingcha_kq_Display_Effect, "Effect/jiangshijineng/CS_jingcha_kq_Display_Effect");
			id2path.Add(R.Effect.jiangshijineng.CS_jingcha_kq_Hit_Effect, "Effect/jiangshijineng/CS_jingcha_kq_Hit_Effect");
			id2path.Add(R.Effect.jiangshijineng.CS_nvhushi_jiaxue_Emission_Effect, "Effect/jiangshijineng/CS_nvhushi_jiaxue_Emission_Effect");
			id2path.Add(R.Effect.jiangshijineng.CS_nvhushi_jiaxue_Hit_Effect, "Effect/jiangshijineng/CS_nvhushi_jiaxue_Hit_Effect");
			id2path.Add(R.Effect.jiangshijineng.efffect_guaiwu_ty_baodian_Hit_Effect, "Effect/jiangshijineng/efffect_guaiwu_ty_baodian_Hit_Effect");
			id2path.Add(R.Effect.jiangshijineng.feidie_Emission_Effect_02, "Effect/jiangshijineng/feidie_Emission_Effect_02");
			id2path.Add(R.Effect.jiangshijineng.GC_youqigongren_youqi_Display_Effect, "Effect/jiangshijineng/GC_youqigongren_youqi_Display_Effect");
			id2path.Add(R.Effect.jiangshijineng.GC_youqigongren_youqi_Hit_Effect, "Effect/jiangshijineng/GC_youqigongren_youqi_Hit_Effect");
			id2path.Add(R.Effect.jiangshijineng.jiasu_Hit_Effect, "Effect/jiangshijineng/jiasu_Hit_Effect");
			id2path.Add(R.Effect.jiangshijineng.NC_dangong_gj_Display_Effect, "Effect/jiangshijineng/NC_dangong_gj_Display_Effect");
			id2path.Add(R.Effect.jiangshijineng.NC_dangong_gj_Hit_Effect, "Effect/jiangshijineng/NC_dangong_gj_Hit_Effect");
			id2path.Add(R.Effect.jiangshijineng.NC_nangua_attack_Effect, "Effect/jiangshijineng/NC_nangua_attack_Effect");
			id2path.Add(R.Effect.jiangshijineng.NC_wuya_attack_Emission_Effect, "Effect/jiangshijineng/NC_wuya_attack_Emission_Effect");
			id2path.Add(R.Effect.jiangshijineng.NC_wuya_Hit_Effect, "Effect/jiangshijineng/NC_wuya_Hit_Effect");
			id2path.Add(R.Effect.jiangshijineng.TK_kongjie_Hit_Effect, "Effect/jiangshijineng/TK_kongjie_Hit_Effect");
			id2path.Add(R.Effect.jiangshijineng.TK_yuhangyuan_Hit_Effect, "Effect/jiangshijineng/TK_yuhangyuan_Hit_Effect");
			id2path.Add(R.Effect.jiangshijineng.xingxing_Emission_Effect_01, "Effect/jiangshijineng/xingxing_Emission_Effect_01");
			// Effect.skills entries, the largest group under Effect, ids 100082 to 100153. For
			// example, baofengxue_Emission_Effect is 100089 and resolves to
			// "Effect/skills/baofengxue_Emission_Effect".
			id2path.Add(R.Effect.skills.baichui_Display_Effect, "Effect/skills/baichui_Display_Effect");
			id2path.Add(R.Effect.skills.baichui_xiaoshi_Effect, "Effect/skills/baichui_xiaoshi_Effect");
			id2path.Add(R.Effect.skills.baodian_jj_kaiqiang_Hit_Effect, "Effect/skills/baodian_jj_kaiqiang_Hit_Effect");
			id2path.Add(R.Effect.skills.baodian_sd_kaiqiang_Hit_Effect, "Effect/skills/baodian_sd_kaiqiang_Hit_Effect");
			id2path.Add(R.Effect.skills.baodian_ty_kaiqiang_Hit_Effect, "Effect/skills/baodian_ty_kaiqiang_Hit_Effect");
			id2path.Add(R.Effect.skills.baofengxue_death_Effect, "Effect/skills/baofengxue_death_Effect");
			id2path.Add(R.Effect.skills.baofengxue_dongping_Display_Effect, "Effect/skills/baofengxue_dongping_Display_Effect");
			id2path.Add(R.Effect.skills.baofengxue_Emission_Effect, "Effect/skills/baofengxue_Emission_Effect");
			id2path.Add(R.Effect.skills.cangjingkong, "Effect/skills/cangjingkong");
			id2path.Add(R.Effect.skills.cuantianhou_Display_Effect, "Effect/skills/cuantianhou_Display_Effect");
			id2path.Add(R.Effect.skills.cuantianhou_Emission_Effect, "Effect/skills/cuantianhou_Emission_Effect");
			id2path.Add(R.Effect.skills.cuantianhou_Hit_Effect, "Effect/skills/cuantianhou_Hit_Effect");
			id2path.Add(R.Effect.skills.datouzhuan_Display_Effect, "Effect/skills/datouzhuan_Display_Effect");
			id2path.Add(R.Effect.skills.datouzhuan_Emission_Effect, "Effect/skills/datouzhuan_Emission_Effect");
			id2path.Add(R.Effect.skills.dianju_dilei_Display_Effect, "Effect/skills/dianju_dilei_Display_Effect");
			id2path.Add(R.Effect.skills.dianju_dilei_R_Display_Effect, "Effect/skills/dianju_dilei_R_Display_Effect");
			id2path.Add(R.Effect.skills.dianjuL_Display_Effect, "Effect/skills/dianjuL_Display_Effect");
			id2path.Add(R.Effect.skills.dianjuR_Display_Effect, "Effect/skills/dianjuR_Display_Effect");
			id2path.Add(R.Effect.skills.dihuo_Emission_Effect, "Effect/skills/dihuo_Emission_Effect");
			id2path.Add(R.Effect.skills.dilei_Display_Effect, "Effect/skills/dilei_Display_Effect");
			id2path.Add(R.Effect.skills.dilei_Emission_Effect, "Effect/skills/dilei_Emission_Effect");
			id2path.Add(R.Effect.skills.dilei_Hit_Effec, "Effect/skills/dilei_Hit_Effec");
			id2path.Add(R.Effect.skills.effect_xuanyun_Hit_Effect, "Effect/skills/effect_xuanyun_Hit_Effect");
			id2path.Add(R.Effect.skills.gunshi_Display_Effect, "Effect/skills/gunshi_Display_Effect");
			id2path.Add(R.Effect.skills.heidongda_Display_Effect, "Effect/skills/heidongda_Display_Effect");
			id2path.Add(R.Effect.skills.heidongxiao_Display_Effect, "Effect/skills/heidongxiao_Display_Effect");
			id2path.Add(R.Effect.skills.hongwaixian_Display_Effect, "Effect/skills/hongwaixian_Display_Effect");
			id2path.Add(R.Effect.skills.huojianpaodan_Display_Effect, "Effect/skills/huojianpaodan_Display_Effect");
			id2path.Add(R.Effect.skills.huojianpaodaodan_Display_Effect, "Effect/skills/huojianpaodaodan_Display_Effect");
			id2path.Add(R.Effect.skills.huojianpaokaiqiang_Emission_Effect, "Effect/skills/huojianpaokaiqiang_Emission_Effect");
			id2path.Add(R.Effect.skills.huojiantongmiao_Display_Effect, "Effect/skills/huojiantongmiao_Display_Effect");
			id2path.Add(R.Effect.skills.jiansu_Hit_Effect, "Effect/skills/jiansu_Hit_Effect");
			id2path.Add(R.Effect.skills.jianxue_hongping_Display_Effect, "Effect/skills/jianxue_hongping_Display_Effect");
			id2path.Add(R.Effect.skills.jujiqiang_baodian_Hit_Effect_01, "Effect/skills/jujiqiang_baodian_Hit_Effect_01");
			id2path.Add(R.Effect.skills.jujiqiang_baodian_Hit_Effect_02, "Effect/skills/jujiqiang_baodian_Hit_Effect_02");
			id2path.Add(R.Effect.skills.jujiqiang_Emission_Effect, "Effect/skills/jujiqiang_Emission_Effect");
			id2path.Add(R.Effect.skills.jujiqiangmiao_Display_Effect, "Effect/skills/jujiqiangmiao_Display_Effect");
			id2path.Add(R.Effect.skills.longjuanfeng_Display_Effect, "Effect/skills/longjuanfeng_Display_Effect");
			id2path.Add(R.Effect.skills.luoshi_shitou_Display_Effect, "Effect/skills/luoshi_shitou_Display_Effect");
			id2path.Add(R.Effect.skills.luoshi_suilie_Display_Effect, "Effect/skills/luoshi_suilie_Display_Effect");
			id2path.Add(R.Effect.skills.LZjiqiang01_Emission_Effect, "Effect/skills/LZjiqiang01_Emission_Effect");
			id2path.Add(R.Effect.skills.LZjiqiang02_Emission_Effect, "Effect/skills/LZjiqiang02_Emission_Effect");
			id2path.Add(R.Effect.skills.LZjiqiang03_Emission_Effect, "Effect/skills/LZjiqiang03_Emission_Effect");
			id2path.Add(R.Effect.skills.LZjujiqiang01_Emission_Effect, "Effect/skills/LZjujiqiang01_Emission_Effect");
			id2path.Add(R.Effect.skills.LZjujiqiang03_Emission_Effect, "Effect/skills/LZjujiqiang03_Emission_Effect");
			id2path.Add(R.Effect.skills.m4jiqiang_Emission_Effect, "Effect/skills/m4jiqiang_Emission_Effect");
			id2path.Add(R.Effect.skills.m4jiqiangzhunxing_Display_Effect, "Effect/skills/m4jiqiangzhunxing_Display_Effect");
			id2path.Add(R.Effect.skills.quantao_Emission_Effect, "Effect/skills/quantao_Emission_Effect");
			id2path.Add(R.Effect.skills.sandanqiang_baodian_Hit_Effect, "Effect/skills/sandanqiang_baodian_Hit_Effect");
			id2path.Add(R.Effect.skills.sandanqiang_baodian_Hit_Effect_02, "Effect/skills/sandanqiang_baodian_Hit_Effect_02");
			id2path.Add(R.Effect.skills.sandanqiang_Emission_Effect, "Effect/skills/sandanqiang_Emission_Effect");
			id2path.Add(R.Effect.skills.sandanqiangmiao_Display_Effect, "Effect/skills/sandanqiangmiao_Display_Effect");
			id2path.Add(R.Effect.skills.shandian_death_Effect, "Effect/skills/shandian_death_Effect");
			id2path.Add(R.Effect.skills.shandian_Emission_Effect, "Effect/skills/shandian_Emission_Effect");
			id2path.Add(R.Effect.skills.shandian_Hit_Effect, "Effect/skills/shandian_Hit_Effect");
			id2path.Add(R.Effect.skills.shixue_Display_Effect, "Effect/skills/shixue_Display_Effect");
			id2path.Add(R.Effect.skills.shoulei_Display_Effect, "Effect/skills/shoulei_Display_Effect");
			id2path.Add(R.Effect.skills.shoulei_Emission_Effect, "Effect/skills/shoulei_Emission_Effect");
			id2path.Add(R.Effect.skills.shouqiang_huo_Display_Effect, "Effect/skills/shouqiang_huo_Display_Effect");
			id2path.Add(R.Effect.skills.tiaotiaoban_Emission_Effect, "Effect/skills/tiaotiaoban_Emission_Effect");
			id2path.Add(R.Effect.skills.wudi_Display_Effect, "Effect/skills/wudi_Display_Effect");
			id2path.Add(R.Effect.skills.xinhuojiantong_Hit_Effect, "Effect/skills/xinhuojiantong_Hit_Effect");
			id2path.Add(R.Effect.skills.xinhuojiantong_Hit_Effect_02, "Effect/skills/xinhuojiantong_Hit_Effect_02");
			id2path.Add(R.Effect.skills.xinhuojiantong_Hit_Effect_03, "Effect/skills/xinhuojiantong_Hit_Effect_03");
			id2path.Add(R.Effect.skills.xiuli_Display_Effect, "Effect/skills/xiuli_Display_Effect");
			id2path.Add(R.Effect.skills.yuanzidan_Display_Effect, "Effect/skills/yuanzidan_Display_Effect");
			id2path.Add(R.Effect.skills.yuanzidanXL_Display_Effect, "Effect/skills/yuanzidanXL_Display_Effect");
			id2path.Add(R.Effect.skills.zhongjiqiang_Emission_Effect, "Effect/skills/zhongjiqiang_Emission_Effect");
			id2path.Add(R.Effect.skills.zhongjiqiangmiao_Display_Effect, "Effect/skills/zhongjiqiangmiao_Display_Effect");
			id2path.Add(R.Effect.skills.zhuoshao_Hit_Effect, "Effect/skills/zhuoshao_Hit_Effect");
			id2path.Add(R.Effect.skills.zhuqiang_Display_Effect, "Effect/skills/zhuqiang_Display_Effect");
			id2path.Add(R.Effect.skills.zhuqiang_Emission_Effect, "Effect/skills/zhuqiang_Emission_Effect");
			// Effect.Test entries, ids 100154 to 100156, resolving into "Effect/Test/".
			id2path.Add(R.Effect.Test.Cube, "Effect/Test/Cube");
			id2path.Add(R.Effect.Test.rocket, "Effect/Test/rocket");
			id2path.Add(R.Effect.Test.xinbanhuojiandan2, "Effect/Test/xinbanhuojiandan2");
			// Effect.tongyong entries, ids 100157 and 100158.
			id2path.Add(R.Effect.tongyong.baoxue_01_Tongyong_Effect, "Effect/tongyong/baoxue_01_Tongyong_Effect");
			id2path.Add(R.Effect.tongyong.zixue_01_Tongyong_Effect, "Effect/tongyong/zixue_01_Tongyong_Effect");
			// Effect.ui entries, ids 100159 to 100171, under "Effect/ui/". This lower-case nested
			// class ui is distinct from R.UI.ui, whose paths start with "UI/ui/" instead.
			id2path.Add(R.Effect.ui.BD_baozha_ui_effect, "Effect/ui/BD_baozha_ui_effect");
			id2path.Add(R.Effect.ui.BD_jindutiao_ui_effect, "Effect/ui/BD_jindutiao_ui_effect");
			id2path.Add(R.Effect.ui.BD_shiguan_ui_effect, "Effect/ui/BD_shiguan_ui_effect");
			id2path.Add(R.Effect.ui.BD_shiguan_ui_effect_big, "Effect/ui/BD_shiguan_ui_effect_big");
			id2path.Add(R.Effect.ui.beijing_UINewRolePanel_effect, "Effect/ui/beijing_UINewRolePanel_effect");
			id2path.Add(R.Effect.ui.lvup_UIBattleResult_effect, "Effect/ui/lvup_UIBattleResult_effect");
			id2path.Add(R.Effect.ui.qiehuan_UIBattleResult_effect, "Effect/ui/qiehuan_UIBattleResult_effect");
			id2path.Add(R.Effect.ui.renwu_huode_ui_effect, "Effect/ui/renwu_huode_ui_effect");
			id2path.Add(R.Effect.ui.shiyong_JN_01_ui_effect, "Effect/ui/shiyong_JN_01_ui_effect");
			// Here the final underscore of the field name stands for a space, so id 100168
			// resolves to "Effect/ui/UIPlayerLvUpPanel 1". A C# identifier cannot contain a space,
			// so whenever an asset name has one, the string, not the field name, carries the exact
			// spelling.
			id2path.Add(R.Effect.ui.UIPlayerLvUpPanel_1, "Effect/ui/UIPlayerLvUpPanel 1");
			id2path.Add(R.Effect.ui.xinshou_quan_01_ui_effect, "Effect/ui/xinshou_quan_01_ui_effect");
			id2path.Add(R.Effect.ui.xinshou_quan_02_ui_effect, "Effect/ui/xinshou_quan_02_ui_effect");
			id2path.Add(R.Effect.ui.xuanzhong_JS_01_ui_effect, "Effect/ui/xuanzhong_JS_01_ui_effect");
			// MetaData entries, ids 100172 to 100209, each mapped straight into "MetaData/" with
			// no deeper folder. Loottable (100192) and LootTableMetaData (100193) are separate
			// entries with separate paths.
			id2path.Add(R.MetaData.AiConfig, "MetaData/AiConfig");
			id2path.Add(R.MetaData.AnimationMetaData, "MetaData/AnimationMetaData");
			id2path.Add(R.MetaData.AssemblyConfiguration, "MetaData/AssemblyConfiguration");
			id2path.Add(R.MetaData.BuffConfig, "MetaData/BuffConfig");
			id2path.Add(R.MetaData.BuffMetaData, "MetaData/BuffMetaData");
			id2path.Add(R.MetaData.CameraMetaData, "MetaData/CameraMetaData");
			id2path.Add(R.MetaData.CameraShakeMetaData, "MetaData/CameraShakeMetaData");
			id2path.Add(R.MetaData.ChapterMetaData, "MetaData/ChapterMetaData");
			id2path.Add(R.MetaData.ChariotMetaData, "MetaData/ChariotMetaData");
			id2path.Add(R.MetaData.CombatItemMetaData, "MetaData/CombatItemMetaData");
			id2path.Add(R.MetaData.DungeonConfig, "MetaData/DungeonConfig");
			id2path.Add(R.MetaData.EmailMetaData, "MetaData/EmailMetaData");
			id2path.Add(R.MetaData.GameConfigMetaData, "MetaData/GameConfigMetaData");
			id2path.Add(R.MetaData.GoodsMetaData, "MetaData/GoodsMetaData");
			id2path.Add(R.MetaData.GuideLevelMetaData, "MetaData/GuideLevelMetaData");
			id2path.Add(R.MetaData.GuideMetaData, "MetaData/GuideMetaData");
			id2path.Add(R.MetaData.GuideStepMetaData, "MetaData/GuideStepMetaData");
			id2path.Add(R.MetaData.GunsMetaData, "MetaData/GunsMetaData");
			id2path.Add(R.MetaData.Helpconfig, "MetaData/Helpconfig");
			id2path.Add(R.MetaData.LocalizationMetaData, "MetaData/LocalizationMetaData");
			id2path.Add(R.MetaData.Loottable, "MetaData/Loottable");
			id2path.Add(R.MetaData.LootTableMetaData, "MetaData/LootTableMetaData");
			id2path.Add(R.MetaData.MarineMetaData, "MetaData/MarineMetaData");
			// MetaData.Monster is a field (100195) resolving to "MetaData/Monster".
			// R.Model.Monster and R.Sound.Monster further down are nested classes of the same
			// name, so a reference to Monster has to be qualified to reach the intended one.
			id2path.Add(R.MetaData.Monster, "MetaData/Monster");
			id2path.Add(R.MetaData.MonsterAppearance, "MetaData/MonsterAppearance");
			id2path.Add(R.MetaData.MonsterGenerator, "MetaData/MonsterGenerator");
			id2path.Add(R.MetaData.MusicPathMetaData, "MetaData/MusicPathMetaData");
			id2path.Add(R.MetaData.PhysicalMetaData, "MetaData/PhysicalMetaData");
			id2path.Add(R.MetaData.PlatformMetaData, "MetaData/PlatformMetaData");
			id2path.Add(R.MetaData.RoleMetaData, "MetaData/RoleMetaData");
			id2path.Add(R.MetaData.SceneMetaData, "MetaData/SceneMetaData");
			id2path.Add(R.MetaData.ShopMetaData, "MetaData/ShopMetaData");
			id2path.Add(R.MetaData.SignMetaData, "MetaData/SignMetaData");
			id2path.Add(R.MetaData.SkillAppearance, "MetaData/SkillAppearance");
			id2path.Add(R.MetaData.SkillConfig, "MetaData/SkillConfig");
			id2path.Add(R.MetaData.SkillDeblocking, "MetaData/SkillDeblocking");
			id2path.Add(R.MetaData.SkillSetConfig, "MetaData/SkillSetConfig");
			id2path.Add(R.MetaData.UrlMetaData, "MetaData/UrlMetaData");
			// The Model entries start here. Each model folder gets one field per asset;
			// CS_bangqiunan covers ids 100210 to 100235. Traced example:
			// R.Model.CS_bangqiunan.Stand is 100232, found in this block as
			// "Model/CS_bangqiunan/Stand".
			id2path.Add(R.Model.CS_bangqiunan.Attack, "Model/CS_bangqiunan/Attack");
			id2path.Add(R.Model.CS_bangqiunan.Attack2, "Model/CS_bangqiunan/Attack2");
			id2path.Add(R.Model.CS_bangqiunan.Crush, "Model/CS_bangqiunan/Crush");
			id2path.Add(R.Model.CS_bangqiunan.Crush2, "Model/CS_bangqiunan/Crush2");
			id2path.Add(R.Model.CS_bangqiunan.Crush3, "Model/CS_bangqiunan/Crush3");
			// The field is CS_bangqiunan_941, but the path ends in "CS_bangqiunan". C# does not
			// allow a member to share the name of its enclosing class. Fields for assets named
			// like their folder therefore carry a numeric suffix that the path string leaves out.
			// The same pattern recurs in the folders below, for example CS_benladeng_146 and
			// GC_boss_660.
			id2path.Add(R.Model.CS_bangqiunan.CS_bangqiunan_941, "Model/CS_bangqiunan/CS_bangqiunan");
			id2path.Add(R.Model.CS_bangqiunan.Dead, "Model/CS_bangqiunan/Dead");
			id2path.Add(R.Model.CS_bangqiunan.Dead_pa, "Model/CS_bangqiunan/Dead_pa");
			id2path.Add(R.Model.CS_bangqiunan.Dead2, "Model/CS_bangqiunan/Dead2");
			id2path.Add(R.Model.CS_bangqiunan.Dead2_tang, "Model/CS_bangqiunan/Dead2_tang");
			id2path.Add(R.Model.CS_bangqiunan.Fall, "Model/CS_bangqiunan/Fall");
			id2path.Add(R.Model.CS_bangqiunan.FallDrag, "Model/CS_bangqiunan/FallDrag");
			id2path.Add(R.Model.CS_bangqiunan.FallDragHit, "Model/CS_bangqiunan/FallDragHit");
			id2path.Add(R.Model.CS_bangqiunan.Hit, "Model/CS_bangqiunan/Hit");
			id2path.Add(R.Model.CS_bangqiunan.Hit2, "Model/CS_bangqiunan/Hit2");
			id2path.Add(R.Model.CS_bangqiunan.HitBack, "Model/CS_bangqiunan/HitBack");
			id2path.Add(R.Model.CS_bangqiunan.Move, "Model/CS_bangqiunan/Move");
			id2path.Add(R.Model.CS_bangqiunan.Move2, "Model/CS_bangqiunan/Move2");
			id2path.Add(R.Model.CS_bangqiunan.Pull, "Model/CS_bangqiunan/Pull");
			id2path.Add(R.Model.CS_bangqiunan.Pullleft, "Model/CS_bangqiunan/Pullleft");
			id2path.Add(R.Model.CS_bangqiunan.Pullright, "Model/CS_bangqiunan/Pullright");
			id2path.Add(R.Model.CS_bangqiunan.SitUpStand, "Model/CS_bangqiunan/SitUpStand");
			id2path.Add(R.Model.CS_bangqiunan.Stand, "Model/CS_bangqiunan/Stand");
			id2path.Add(R.Model.CS_bangqiunan.StumpDown, "Model/CS_bangqiunan/StumpDown");
			id2path.Add(R.Model.CS_bangqiunan.StumpUp, "Model/CS_bangqiunan/StumpUp");
			id2path.Add(R.Model.CS_bangqiunan.SupporStand, "Model/CS_bangqiunan/SupporStand");
			// CS_benladeng entries, ids 100236 to 100261. It has the same 26 names in the same
			// order as CS_bangqiunan, so Stand here is 100258, exactly 26 above 100232.
			id2path.Add(R.Model.CS_benladeng.Attack, "Model/CS_benladeng/Attack");
			id2path.Add(R.Model.CS_benladeng.Attack2, "Model/CS_benladeng/Attack2");
			id2path.Add(R.Model.CS_benladeng.Crush, "Model/CS_benladeng/Crush");
			id2path.Add(R.Model.CS_benladeng.Crush2, "Model/CS_benladeng/Crush2");
			id2path.Add(R.Model.CS_benladeng.Crush3, "Model/CS_benladeng/Crush3");
			id2path.Add(R.Model.CS_benladeng.CS_benladeng_146, "Model/CS_benladeng/CS_benladeng");
			id2path.Add(R.Model.CS_benladeng.Dead, "Model/CS_benladeng/Dead");
			id2path.Add(R.Model.CS_benladeng.Dead_pa, "Model/CS_benladeng/Dead_pa");
			id2path.Add(R.Model.CS_benladeng.Dead2, "Model/CS_benladeng/Dead2");
			id2path.Add(R.Model.CS_benladeng.Dead2_tang, "Model/CS_benladeng/Dead2_tang");
			id2path.Add(R.Model.CS_benladeng.Fall, "Model/CS_benladeng/Fall");
			id2path.Add(R.Model.CS_benladeng.FallDrag, "Model/CS_benladeng/FallDrag");
			id2path.Add(R.Model.CS_benladeng.FallDragHit, "Model/CS_benladeng/FallDragHit");
			id2path.Add(R.Model.CS_benladeng.Hit, "Model/CS_benladeng/Hit");
			id2path.Add(R.Model.CS_benladeng.Hit2, "Model/CS_benladeng/Hit2");
			id2path.Add(R.Model.CS_benladeng.HitBack, "Model/CS_benladeng/HitBack");
			id2path.Add(R.Model.CS_benladeng.Move, "Model/CS_benladeng/Move");
			id2path.Add(R.Model.CS_benladeng.Move2, "Model/CS_benladeng/Move2");
			id2path.Add(R.Model.CS_benladeng.Pull, "Model/CS_benladeng/Pull");
			id2path.Add(R.Model.CS_benladeng.Pullleft, "Model/CS_benladeng/Pullleft");
			id2path.Add(R.Model.CS_benladeng.Pullright, "Model/CS_benladeng/Pullright");
			id2path.Add(R.Model.CS_benladeng.SitUpStand, "Model/CS_benladeng/SitUpStand");
			id2path.Add(R.Model.CS_benladeng.Stand, "Model/CS_benladeng/Stand");
			id2path.Add(R.Model.CS_benladeng.StumpDown, "Model/CS_benladeng/StumpDown");
			id2path.Add(R.Model.CS_benladeng.StumpUp, "Model/CS_benladeng/StumpUp");
			id2path.Add(R.Model.CS_benladeng.SupporStand, "Model/CS_benladeng/SupporStand");
			// CS_boss entries, ids 100262 to 100286. With no Move2, every name after Move sits one
			// place earlier than in the 26-name folders: Pull is 100279, 17 after Attack, while in
			// CS_bangqiunan it is 18 after. Ids therefore cannot be computed as a folder's first
			// id plus a fixed offset; always go through the named field.
			id2path.Add(R.Model.CS_boss.Attack, "Model/CS_boss/Attack");
			id2path.Add(R.Model.CS_boss.Attack2, "Model/CS_boss/Attack2");
			id2path.Add(R.Model.CS_boss.Crush, "Model/CS_boss/Crush");
			id2path.Add(R.Model.CS_boss.Crush2, "Model/CS_boss/Crush2");
			id2path.Add(R.Model.CS_boss.Crush3, "Model/CS_boss/Crush3");
			id2path.Add(R.Model.CS_boss.CS_boss_420, "Model/CS_boss/CS_boss");
			id2path.Add(R.Model.CS_boss.Dead, "Model/CS_boss/Dead");
			id2path.Add(R.Model.CS_boss.Dead_pa, "Model/CS_boss/Dead_pa");
			id2path.Add(R.Model.CS_boss.Dead2, "Model/CS_boss/Dead2");
			id2path.Add(R.Model.CS_boss.Dead2_tang, "Model/CS_boss/Dead2_tang");
			id2path.Add(R.Model.CS_boss.Fall, "Model/CS_boss/Fall");
			id2path.Add(R.Model.CS_boss.FallDrag, "Model/CS_boss/FallDrag");
			id2path.Add(R.Model.CS_boss.FallDragHit, "Model/CS_boss/FallDragHit");
			id2path.Add(R.Model.CS_boss.Hit, "Model/CS_boss/Hit");
			id2path.Add(R.Model.CS_boss.Hit2, "Model/CS_boss/Hit2");
			id2path.Add(R.Model.CS_boss.HitBack, "Model/CS_boss/HitBack");
			id2path.Add(R.Model.CS_boss.Move, "Model/CS_boss/Move");
			id2path.Add(R.Model.CS_boss.Pull, "Model/CS_boss/Pull");
			id2path.Add(R.Model.CS_boss.Pullleft, "Model/CS_boss/Pullleft");
			id2path.Add(R.Model.CS_boss.Pullright, "Model/CS_boss/Pullright");
			id2path.Add(R.Model.CS_boss.SitUpStand, "Model/CS_boss/SitUpStand");
			id2path.Add(R.Model.CS_boss.Stand, "Model/CS_boss/Stand");
			id2path.Add(R.Model.CS_boss.StumpDown, "Model/CS_boss/StumpDown");
			id2path.Add(R.Model.CS_boss.StumpUp, "Model/CS_boss/StumpUp");
			id2path.Add(R.Model.CS_boss.SupporStand, "Model/CS_boss/SupporStand");
			// CS_fengpozi entries, ids 100287 to 100312. For example, Hit is 100300 and resolves
			// to "Model/CS_fengpozi/Hit", and CS_fengpozi_929 resolves to the folder-named asset
			// "Model/CS_fengpozi/CS_fengpozi".
			id2path.Add(R.Model.CS_fengpozi.Attack, "Model/CS_fengpozi/Attack");
			id2path.Add(R.Model.CS_fengpozi.Attack2, "Model/CS_fengpozi/Attack2");
			id2path.Add(R.Model.CS_fengpozi.Crush, "Model/CS_fengpozi/Crush");
			id2path.Add(R.Model.CS_fengpozi.Crush2, "Model/CS_fengpozi/Crush2");
			id2path.Add(R.Model.CS_fengpozi.Crush3, "Model/CS_fengpozi/Crush3");
			id2path.Add(R.Model.CS_fengpozi.CS_fengpozi_929, "Model/CS_fengpozi/CS_fengpozi");
			id2path.Add(R.Model.CS_fengpozi.Dead, "Model/CS_fengpozi/Dead");
			id2path.Add(R.Model.CS_fengpozi.Dead_pa, "Model/CS_fengpozi/Dead_pa");
			id2path.Add(R.Model.CS_fengpozi.Dead2, "Model/CS_fengpozi/Dead2");
			id2path.Add(R.Model.CS_fengpozi.Dead2_tang, "Model/CS_fengpozi/Dead2_tang");
			id2path.Add(R.Model.CS_fengpozi.Fall, "Model/CS_fengpozi/Fall");
			id2path.Add(R.Model.CS_fengpozi.FallDrag, "Model/CS_fengpozi/FallDrag");
			id2path.Add(R.Model.CS_fengpozi.FallDragHit, "Model/CS_fengpozi/FallDragHit");
			id2path.Add(R.Model.CS_fengpozi.Hit, "Model/CS_fengpozi/Hit");
			id2path.Add(R.Model.CS_fengpozi.Hit2, "Model/CS_fengpozi/Hit2");
			id2path.Add(R.Model.CS_fengpozi.HitBack, "Model/CS_fengpozi/HitBack");
			id2path.Add(R.Model.CS_fengpozi.Move, "Model/CS_fengpozi/Move");
			id2path.Add(R.Model.CS_fengpozi.Move2, "Model/CS_fengpozi/Move2");
			id2path.Add(R.Model.CS_fengpozi.Pull, "Model/CS_fengpozi/Pull");
			id2path.Add(R.Model.CS_fengpozi.Pullleft, "Model/CS_fengpozi/Pullleft");
			id2path.Add(R.Model.CS_fengpozi.Pullright, "Model/CS_fengpozi/Pullright");
			id2path.Add(R.Model.CS_fengpozi.SitUpStand, "Model/CS_fengpozi/SitUpStand");
			id2path.Add(R.Model.CS_fengpozi.Stand, "Model/CS_fengpozi/Stand");
			id2path.Add(R.Model.CS_fengpozi.StumpDown, "Model/CS_fengpozi/StumpDown");
			id2path.Add(R.Model.CS_fengpozi.StumpUp, "Model/CS_fengpozi/StumpUp");
			id2path.Add(R.Model.CS_fengpozi.SupporStand, "Model/CS_fengpozi/SupporStand");
			// CS_jianmeijiaolian entries, ids 100313 to 100338. For example, Dead is 100319 and
			// resolves to "Model/CS_jianmeijiaolian/Dead".
			id2path.Add(R.Model.CS_jianmeijiaolian.Attack, "Model/CS_jianmeijiaolian/Attack");
			id2path.Add(R.Model.CS_jianmeijiaolian.Attack2, "Model/CS_jianmeijiaolian/Attack2");
			id2path.Add(R.Model.CS_jianmeijiaolian.Crush, "Model/CS_jianmeijiaolian/Crush");
			id2path.Add(R.Model.CS_jianmeijiaolian.Crush2, "Model/CS_jianmeijiaolian/Crush2");
			id2path.Add(R.Model.CS_jianmeijiaolian.Crush3, "Model/CS_jianmeijiaolian/Crush3");
			id2path.Add(R.Model.CS_jianmeijiaolian.CS_jianmeijiaolian_376, "Model/CS_jianmeijiaolian/CS_jianmeijiaolian");
			id2path.Add(R.Model.CS_jianmeijiaolian.Dead, "Model/CS_jianmeijiaolian/Dead");
			id2path.Add(R.Model.CS_jianmeijiaolian.Dead_pa, "Model/CS_jianmeijiaolian/Dead_pa");
			id2path.Add(R.Model.CS_jianmeijiaolian.Dead2, "Model/CS_jianmeijiaolian/Dead2");
			id2path.Add(R.Model.CS_jianmeijiaolian.Dead2_tang, "Model/CS_jianmeijiaolian/Dead2_tang");
			id2path.Add(R.Model.CS_jianmeijiaolian.Fall, "Model/CS_jianmeijiaolian/Fall");
			id2path.Add(R.Model.CS_jianmeijiaolian.FallDrag, "Model/CS_jianmeijiaolian/FallDrag");
			id2path.Add(R.Model.CS_jianmeijiaolian.FallDragHit, "Model/CS_jianmeijiaolian/FallDragHit");
			id2path.Add(R.Model.CS_jianmeijiaolian.Hit, "Model/CS_jianmeijiaolian/Hit");
			id2path.Add(R.Model.CS_jianmeijiaolian.Hit2, "Model/CS_jianmeijiaolian/Hit2");
			id2path.Add(R.Model.CS_jianmeijiaolian.HitBack, "Model/CS_jianmeijiaolian/HitBack");
			id2path.Add(R.Model.CS_jianmeijiaolian.Move, "Model/CS_jianmeijiaolian/Move");
			id2path.Add(R.Model.CS_jianmeijiaolian.Move2, "Model/CS_jianmeijiaolian/Move2");
			id2path.Add(R.Model.CS_jianmeijiaolian.Pull, "Model/CS_jianmeijiaolian/Pull");
			id2path.Add(R.Model.CS_jianmeijiaolian.Pullleft, "Model/CS_jianmeijiaolian/Pullleft");
			id2path.Add(R.Model.CS_jianmeijiaolian.Pullright, "Model/CS_jianmeijiaolian/Pullright");
			id2path.Add(R.Model.CS_jianmeijiaolian.SitUpStand, "Model/CS_jianmeijiaolian/SitUpStand");
			id2path.Add(R.Model.CS_jianmeijiaolian.Stand, "Model/CS_jianmeijiaolian/Stand");
			id2path.Add(R.Model.CS_jianmeijiaolian.StumpDown, "Model/CS_jianmeijiaolian/StumpDown");
			id2path.Add(R.Model.CS_jianmeijiaolian.StumpUp, "Model/CS_jianmeijiaolian/StumpUp");
			id2path.Add(R.Model.CS_jianmeijiaolian.SupporStand, "Model/CS_jianmeijiaolian/SupporStand");
			// CS_jingcha entries, ids 100339 to 100364. For example, Move is 100355 and resolves
			// to "Model/CS_jingcha/Move".
			id2path.Add(R.Model.CS_jingcha.Attack, "Model/CS_jingcha/Attack");
			id2path.Add(R.Model.CS_jingcha.Attack2, "Model/CS_jingcha/Attack2");
			id2path.Add(R.Model.CS_jingcha.Crush, "Model/CS_jingcha/Crush");
			id2path.Add(R.Model.CS_jingcha.Crush2, "Model/CS_jingcha/Crush2");
			id2path.Add(R.Model.CS_jingcha.Crush3, "Model/CS_jingcha/Crush3");
			id2path.Add(R.Model.CS_jingcha.CS_jingcha_233, "Model/CS_jingcha/CS_jingcha");
			id2path.Add(R.Model.CS_jingcha.Dead, "Model/CS_jingcha/Dead");
			id2path.Add(R.Model.CS_jingcha.Dead_pa, "Model/CS_jingcha/Dead_pa");
			id2path.Add(R.Model.CS_jingcha.Dead2, "Model/CS_jingcha/Dead2");
			id2path.Add(R.Model.CS_jingcha.Dead2_tang, "Model/CS_jingcha/Dead2_tang");
			id2path.Add(R.Model.CS_jingcha.Fall, "Model/CS_jingcha/Fall");
			id2path.Add(R.Model.CS_jingcha.FallDrag, "Model/CS_jingcha/FallDrag");
			id2path.Add(R.Model.CS_jingcha.FallDragHit, "Model/CS_jingcha/FallDragHit");
			id2path.Add(R.Model.CS_jingcha.Hit, "Model/CS_jingcha/Hit");
			id2path.Add(R.Model.CS_jingcha.Hit2, "Model/CS_jingcha/Hit2");
			id2path.Add(R.Model.CS_jingcha.HitBack, "Model/CS_jingcha/HitBack");
			id2path.Add(R.Model.CS_jingcha.Move, "Model/CS_jingcha/Move");
			id2path.Add(R.Model.CS_jingcha.Move2, "Model/CS_jingcha/Move2");
			id2path.Add(R.Model.CS_jingcha.Pull, "Model/CS_jingcha/Pull");
			id2path.Add(R.Model.CS_jingcha.Pullleft, "Model/CS_jingcha/Pullleft");
			id2path.Add(R.Model.CS_jingcha.Pullright, "Model/CS_jingcha/Pullright");
			id2path.Add(R.Model.CS_jingcha.SitUpStand, "Model/CS_jingcha/SitUpStand");
			id2path.Add(R.Model.CS_jingcha.Stand, "Model/CS_jingcha/Stand");
			id2path.Add(R.Model.CS_jingcha.StumpDown, "Model/CS_jingcha/StumpDown");
			id2path.Add(R.Model.CS_jingcha.StumpUp, "Model/CS_jingcha/StumpUp");
			id2path.Add(R.Model.CS_jingcha.SupporStand, "Model/CS_jingcha/SupporStand");
			// CS_kuangbaonanshi entries, ids 100365 to 100390. For example, Fall is 100375 and
			// resolves to "Model/CS_kuangbaonanshi/Fall".
			id2path.Add(R.Model.CS_kuangbaonanshi.Attack, "Model/CS_kuangbaonanshi/Attack");
			id2path.Add(R.Model.CS_kuangbaonanshi.Attack2, "Model/CS_kuangbaonanshi/Attack2");
			id2path.Add(R.Model.CS_kuangbaonanshi.Crush, "Model/CS_kuangbaonanshi/Crush");
			id2path.Add(R.Model.CS_kuangbaonanshi.Crush2, "Model/CS_kuangbaonanshi/Crush2");
			id2path.Add(R.Model.CS_kuangbaonanshi.Crush3, "Model/CS_kuangbaonanshi/Crush3");
			id2path.Add(R.Model.CS_kuangbaonanshi.CS_kuangbaonanshi_497, "Model/CS_kuangbaonanshi/CS_kuangbaonanshi");
			id2path.Add(R.Model.CS_kuangbaonanshi.Dead, "Model/CS_kuangbaonanshi/Dead");
			id2path.Add(R.Model.CS_kuangbaonanshi.Dead_pa, "Model/CS_kuangbaonanshi/Dead_pa");
			id2path.Add(R.Model.CS_kuangbaonanshi.Dead2, "Model/CS_kuangbaonanshi/Dead2");
			id2path.Add(R.Model.CS_kuangbaonanshi.Dead2_tang, "Model/CS_kuangbaonanshi/Dead2_tang");
			id2path.Add(R.Model.CS_kuangbaonanshi.Fall, "Model/CS_kuangbaonanshi/Fall");
			id2path.Add(R.Model.CS_kuangbaonanshi.FallDrag, "Model/CS_kuangbaonanshi/FallDrag");
			id2path.Add(R.Model.CS_kuangbaonanshi.FallDragHit, "Model/CS_kuangbaonanshi/FallDragHit");
			id2path.Add(R.Model.CS_kuangbaonanshi.Hit, "Model/CS_kuangbaonanshi/Hit");
			id2path.Add(R.Model.CS_kuangbaonanshi.Hit2, "Model/CS_kuangbaonanshi/Hit2");
			id2path.Add(R.Model.CS_kuangbaonanshi.HitBack, "Model/CS_kuangbaonanshi/HitBack");
			id2path.Add(R.Model.CS_kuangbaonanshi.Move, "Model/CS_kuangbaonanshi/Move");
			id2path.Add(R.Model.CS_kuangbaonanshi.Move2, "Model/CS_kuangbaonanshi/Move2");
			id2path.Add(R.Model.CS_kuangbaonanshi.Pull, "Model/CS_kuangbaonanshi/Pull");
			id2path.Add(R.Model.CS_kuangbaonanshi.Pullleft, "Model/CS_kuangbaonanshi/Pullleft");
			id2path.Add(R.Model.CS_kuangbaonanshi.Pullright, "Model/CS_kuangbaonanshi/Pullright");
			id2path.Add(R.Model.CS_kuangbaonanshi.SitUpStand, "Model/CS_kuangbaonanshi/SitUpStand");
			id2path.Add(R.Model.CS_kuangbaonanshi.Stand, "Model/CS_kuangbaonanshi/Stand");
			id2path.Add(R.Model.CS_kuangbaonanshi.StumpDown, "Model/CS_kuangbaonanshi/StumpDown");
			id2path.Add(R.Model.CS_kuangbaonanshi.StumpUp, "Model/CS_kuangbaonanshi/StumpUp");
			id2path.Add(R.Model.CS_kuangbaonanshi.SupporStand, "Model/CS_kuangbaonanshi/SupporStand");
			// CS_nvhushi entries, ids 100391 to 100416. For example, Attack2 is 100392 and
			// resolves to "Model/CS_nvhushi/Attack2".
			id2path.Add(R.Model.CS_nvhushi.Attack, "Model/CS_nvhushi/Attack");
			id2path.Add(R.Model.CS_nvhushi.Attack2, "Model/CS_nvhushi/Attack2");
			id2path.Add(R.Model.CS_nvhushi.Crush, "Model/CS_nvhushi/Crush");
			id2path.Add(R.Model.CS_nvhushi.Crush2, "Model/CS_nvhushi/Crush2");
			id2path.Add(R.Model.CS_nvhushi.Crush3, "Model/CS_nvhushi/Crush3");
			id2path.Add(R.Model.CS_nvhushi.CS_nvhushi_815, "Model/CS_nvhushi/CS_nvhushi");
			id2path.Add(R.Model.CS_nvhushi.Dead, "Model/CS_nvhushi/Dead");
			id2path.Add(R.Model.CS_nvhushi.Dead_pa, "Model/CS_nvhushi/Dead_pa");
			id2path.Add(R.Model.CS_nvhushi.Dead2, "Model/CS_nvhushi/Dead2");
			id2path.Add(R.Model.CS_nvhushi.Dead2_tang, "Model/CS_nvhushi/Dead2_tang");
			id2path.Add(R.Model.CS_nvhushi.Fall, "Model/CS_nvhushi/Fall");
			id2path.Add(R.Model.CS_nvhushi.FallDrag, "Model/CS_nvhushi/FallDrag");
			id2path.Add(R.Model.CS_nvhushi.FallDragHit, "Model/CS_nvhushi/FallDragHit");
			id2path.Add(R.Model.CS_nvhushi.Hit, "Model/CS_nvhushi/Hit");
			id2path.Add(R.Model.CS_nvhushi.Hit2, "Model/CS_nvhushi/Hit2");
			id2path.Add(R.Model.CS_nvhushi.HitBack, "Model/CS_nvhushi/HitBack");
			id2path.Add(R.Model.CS_nvhushi.Move, "Model/CS_nvhushi/Move");
			id2path.Add(R.Model.CS_nvhushi.Move2, "Model/CS_nvhushi/Move2");
			id2path.Add(R.Model.CS_nvhushi.Pull, "Model/CS_nvhushi/Pull");
			id2path.Add(R.Model.CS_nvhushi.Pullleft, "Model/CS_nvhushi/Pullleft");
			id2path.Add(R.Model.CS_nvhushi.Pullright, "Model/CS_nvhushi/Pullright");
			id2path.Add(R.Model.CS_nvhushi.SitUpStand, "Model/CS_nvhushi/SitUpStand");
			id2path.Add(R.Model.CS_nvhushi.Stand, "Model/CS_nvhushi/Stand");
			id2path.Add(R.Model.CS_nvhushi.StumpDown, "Model/CS_nvhushi/StumpDown");
			id2path.Add(R.Model.CS_nvhushi.StumpUp, "Model/CS_nvhushi/StumpUp");
			id2path.Add(R.Model.CS_nvhushi.SupporStand, "Model/CS_nvhushi/SupporStand");
			// CS_qiqiujiangshi entries, ids 100417 to 100445. Besides the common names, this
			// folder has CS_qiqiujiangshi_qiqiu, qq and Refresh; Refresh is 100440 and resolves to
			// "Model/CS_qiqiujiangshi/Refresh".
			id2path.Add(R.Model.CS_qiqiujiangshi.Attack, "Model/CS_qiqiujiangshi/Attack");
			id2path.Add(R.Model.CS_qiqiujiangshi.Attack2, "Model/CS_qiqiujiangshi/Attack2");
			id2path.Add(R.Model.CS_qiqiujiangshi.Crush, "Model/CS_qiqiujiangshi/Crush");
			id2path.Add(R.Model.CS_qiqiujiangshi.Crush2, "Model/CS_qiqiujiangshi/Crush2");
			id2path.Add(R.Model.CS_qiqiujiangshi.Crush3, "Model/CS_qiqiujiangshi/Crush3");
			id2path.Add(R.Model.CS_qiqiujiangshi.CS_qiqiujiangshi_401, "Model/CS_qiqiujiangshi/CS_qiqiujiangshi");
			// This name keeps its full form in the path,
			// "Model/CS_qiqiujiangshi/CS_qiqiujiangshi_qiqiu". It differs from the enclosing class
			// name and so needs no suffix; only the plain folder-named asset uses the _401 field.
			id2path.Add(R.Model.CS_qiqiujiangshi.CS_qiqiujiangshi_qiqiu, "Model/CS_qiqiujiangshi/CS_qiqiujiangshi_qiqiu");
			id2path.Add(R.Model.CS_qiqiujiangshi.Dead, "Model/CS_qiqiujiangshi/Dead");
			id2path.Add(R.Model.CS_qiqiujiangshi.Dead_pa, "Model/CS_qiqiujiangshi/Dead_pa");
			id2path.Add(R.Model.CS_qiqiujiangshi.Dead2, "Model/CS_qiqiujiangshi/Dead2");
			id2path.Add(R.Model.CS_qiqiujiangshi.Dead2_tang, "Model/CS_qiqiujiangshi/Dead2_tang");
			id2path.Add(R.Model.CS_qiqiujiangshi.Fall, "Model/CS_qiqiujiangshi/Fall");
			id2path.Add(R.Model.CS_qiqiujiangshi.FallDrag, "Model/CS_qiqiujiangshi/FallDrag");
			id2path.Add(R.Model.CS_qiqiujiangshi.FallDragHit, "Model/CS_qiqiujiangshi/FallDragHit");
			id2path.Add(R.Model.CS_qiqiujiangshi.Hit, "Model/CS_qiqiujiangshi/Hit");
			id2path.Add(R.Model.CS_qiqiujiangshi.Hit2, "Model/CS_qiqiujiangshi/Hit2");
			id2path.Add(R.Model.CS_qiqiujiangshi.HitBack, "Model/CS_qiqiujiangshi/HitBack");
			id2path.Add(R.Model.CS_qiqiujiangshi.Move, "Model/CS_qiqiujiangshi/Move");
			id2path.Add(R.Model.CS_qiqiujiangshi.Move2, "Model/CS_qiqiujiangshi/Move2");
			id2path.Add(R.Model.CS_qiqiujiangshi.Pull, "Model/CS_qiqiujiangshi/Pull");
			id2path.Add(R.Model.CS_qiqiujiangshi.Pullleft, "Model/CS_qiqiujiangshi/Pullleft");
			id2path.Add(R.Model.CS_qiqiujiangshi.Pullright, "Model/CS_qiqiujiangshi/Pullright");
			id2path.Add(R.Model.CS_qiqiujiangshi.qq, "Model/CS_qiqiujiangshi/qq");
			id2path.Add(R.Model.CS_qiqiujiangshi.Refresh, "Model/CS_qiqiujiangshi/Refresh");
			id2path.Add(R.Model.CS_qiqiujiangshi.SitUpStand, "Model/CS_qiqiujiangshi/SitUpStand");
			id2path.Add(R.Model.CS_qiqiujiangshi.Stand, "Model/CS_qiqiujiangshi/Stand");
			id2path.Add(R.Model.CS_qiqiujiangshi.StumpDown, "Model/CS_qiqiujiangshi/StumpDown");
			id2path.Add(R.Model.CS_qiqiujiangshi.StumpUp, "Model/CS_qiqiujiangshi/StumpUp");
			id2path.Add(R.Model.CS_qiqiujiangshi.SupporStand, "Model/CS_qiqiujiangshi/SupporStand");
			// Model.Default entries, ids 100446 to 100472. Default has a name set of its own
			// (Born, ClimbUp, CrushBack and others); Born is 100447 and resolves to
			// "Model/Default/Born". Its PullLeft and PullRight are capitalised differently from
			// the Pullleft and Pullright of other folders, and each string matches its own field
			// exactly.
			id2path.Add(R.Model.Default.Attack, "Model/Default/Attack");
			id2path.Add(R.Model.Default.Born, "Model/Default/Born");
			id2path.Add(R.Model.Default.ClimbUp, "Model/Default/ClimbUp");
			id2path.Add(R.Model.Default.Crush, "Model/Default/Crush");
			id2path.Add(R.Model.Default.CrushBack, "Model/Default/CrushBack");
			id2path.Add(R.Model.Default.CrushForward, "Model/Default/CrushForward");
			id2path.Add(R.Model.Default.DeadBack, "Model/Default/DeadBack");
			id2path.Add(R.Model.Default.DeadForward, "Model/Default/DeadForward");
			id2path.Add(R.Model.Default.Fall, "Model/Default/Fall");
			id2path.Add(R.Model.Default.FallLay, "Model/Default/FallLay");
			id2path.Add(R.Model.Default.FallLie, "Model/Default/FallLie");
			id2path.Add(R.Model.Default.HitBack, "Model/Default/HitBack");
			id2path.Add(R.Model.Default.HitDownBack, "Model/Default/HitDownBack");
			id2path.Add(R.Model.Default.HitDownForward, "Model/Default/HitDownForward");
			id2path.Add(R.Model.Default.Hitted01, "Model/Default/Hitted01");
			id2path.Add(R.Model.Default.Hitted02, "Model/Default/Hitted02");
			id2path.Add(R.Model.Default.Move, "Model/Default/Move");
			id2path.Add(R.Model.Default.Pull, "Model/Default/Pull");
			id2path.Add(R.Model.Default.PullClimb, "Model/Default/PullClimb");
			id2path.Add(R.Model.Default.PullHitted, "Model/Default/PullHitted");
			id2path.Add(R.Model.Default.PullLeft, "Model/Default/PullLeft");
			id2path.Add(R.Model.Default.PullRight, "Model/Default/PullRight");
			id2path.Add(R.Model.Default.Skill, "Model/Default/Skill");
			id2path.Add(R.Model.Default.Stand, "Model/Default/Stand");
			id2path.Add(R.Model.Default.StandUp, "Model/Default/StandUp");
			id2path.Add(R.Model.Default.StumpBack, "Model/Default/StumpBack");
			id2path.Add(R.Model.Default.StumpForward, "Model/Default/StumpForward");
			// GC_banyungong entries, ids 100473 to 100498. In the GC_ and NC_ folders, the
			// folder-named field is declared among the names near G or N rather than right after
			// Crush3, which changes the offsets of the names between those two positions. For
			// example, Hit is 100486, resolving to "Model/GC_banyungong/Hit".
			id2path.Add(R.Model.GC_banyungong.Attack, "Model/GC_banyungong/Attack");
			id2path.Add(R.Model.GC_banyungong.Attack2, "Model/GC_banyungong/Attack2");
			id2path.Add(R.Model.GC_banyungong.Crush, "Model/GC_banyungong/Crush");
			id2path.Add(R.Model.GC_banyungong.Crush2, "Model/GC_banyungong/Crush2");
			id2path.Add(R.Model.GC_banyungong.Crush3, "Model/GC_banyungong/Crush3");
			id2path.Add(R.Model.GC_banyungong.Dead, "Model/GC_banyungong/Dead");
			id2path.Add(R.Model.GC_banyungong.Dead_pa, "Model/GC_banyungong/Dead_pa");
			id2path.Add(R.Model.GC_banyungong.Dead2, "Model/GC_banyungong/Dead2");
			id2path.Add(R.Model.GC_banyungong.Dead2_tang, "Model/GC_banyungong/Dead2_tang");
			id2path.Add(R.Model.GC_banyungong.Fall, "Model/GC_banyungong/Fall");
			id2path.Add(R.Model.GC_banyungong.FallDrag, "Model/GC_banyungong/FallDrag");
			id2path.Add(R.Model.GC_banyungong.FallDragHit, "Model/GC_banyungong/FallDragHit");
			id2path.Add(R.Model.GC_banyungong.GC_banyungong_818, "Model/GC_banyungong/GC_banyungong");
			id2path.Add(R.Model.GC_banyungong.Hit, "Model/GC_banyungong/Hit");
			id2path.Add(R.Model.GC_banyungong.Hit2, "Model/GC_banyungong/Hit2");
			id2path.Add(R.Model.GC_banyungong.HitBack, "Model/GC_banyungong/HitBack");
			id2path.Add(R.Model.GC_banyungong.Move, "Model/GC_banyungong/Move");
			id2path.Add(R.Model.GC_banyungong.Move2, "Model/GC_banyungong/Move2");
			id2path.Add(R.Model.GC_banyungong.Pull, "Model/GC_banyungong/Pull");
			id2path.Add(R.Model.GC_banyungong.Pullleft, "Model/GC_banyungong/Pullleft");
			id2path.Add(R.Model.GC_banyungong.Pullright, "Model/GC_banyungong/Pullright");
			id2path.Add(R.Model.GC_banyungong.SitUpStand, "Model/GC_banyungong/SitUpStand");
			id2path.Add(R.Model.GC_banyungong.Stand, "Model/GC_banyungong/Stand");
			id2path.Add(R.Model.GC_banyungong.StumpDown, "Model/GC_banyungong/StumpDown");
			id2path.Add(R.Model.GC_banyungong.StumpUp, "Model/GC_banyungong/StumpUp");
			id2path.Add(R.Model.GC_banyungong.SupporStand, "Model/GC_banyungong/SupporStand");
			// GC_baogongtou entries, ids 100499 to 100524. For example, Stand is 100521 and
			// resolves to "Model/GC_baogongtou/Stand".
			id2path.Add(R.Model.GC_baogongtou.Attack, "Model/GC_baogongtou/Attack");
			id2path.Add(R.Model.GC_baogongtou.Attack2, "Model/GC_baogongtou/Attack2");
			id2path.Add(R.Model.GC_baogongtou.Crush, "Model/GC_baogongtou/Crush");
			id2path.Add(R.Model.GC_baogongtou.Crush2, "Model/GC_baogongtou/Crush2");
			id2path.Add(R.Model.GC_baogongtou.Crush3, "Model/GC_baogongtou/Crush3");
			id2path.Add(R.Model.GC_baogongtou.Dead, "Model/GC_baogongtou/Dead");
			id2path.Add(R.Model.GC_baogongtou.Dead_pa, "Model/GC_baogongtou/Dead_pa");
			id2path.Add(R.Model.GC_baogongtou.Dead2, "Model/GC_baogongtou/Dead2");
			id2path.Add(R.Model.GC_baogongtou.Dead2_tang, "Model/GC_baogongtou/Dead2_tang");
			id2path.Add(R.Model.GC_baogongtou.Fall, "Model/GC_baogongtou/Fall");
			id2path.Add(R.Model.GC_baogongtou.FallDrag, "Model/GC_baogongtou/FallDrag");
			id2path.Add(R.Model.GC_baogongtou.FallDragHit, "Model/GC_baogongtou/FallDragHit");
			id2path.Add(R.Model.GC_baogongtou.GC_baogongtou_609, "Model/GC_baogongtou/GC_baogongtou");
			id2path.Add(R.Model.GC_baogongtou.Hit, "Model/GC_baogongtou/Hit");
			id2path.Add(R.Model.GC_baogongtou.Hit2, "Model/GC_baogongtou/Hit2");
			id2path.Add(R.Model.GC_baogongtou.HitBack, "Model/GC_baogongtou/HitBack");
			id2path.Add(R.Model.GC_baogongtou.Move, "Model/GC_baogongtou/Move");
			id2path.Add(R.Model.GC_baogongtou.Move2, "Model/GC_baogongtou/Move2");
			id2path.Add(R.Model.GC_baogongtou.Pull, "Model/GC_baogongtou/Pull");
			id2path.Add(R.Model.GC_baogongtou.Pullleft, "Model/GC_baogongtou/Pullleft");
			id2path.Add(R.Model.GC_baogongtou.Pullright, "Model/GC_baogongtou/Pullright");
			id2path.Add(R.Model.GC_baogongtou.SitUpStand, "Model/GC_baogongtou/SitUpStand");
			id2path.Add(R.Model.GC_baogongtou.Stand, "Model/GC_baogongtou/Stand");
			id2path.Add(R.Model.GC_baogongtou.StumpDown, "Model/GC_baogongtou/StumpDown");
			id2path.Add(R.Model.GC_baogongtou.StumpUp, "Model/GC_baogongtou/StumpUp");
			id2path.Add(R.Model.GC_baogongtou.SupporStand, "Model/GC_baogongtou/SupporStand");
			// GC_boss entries, ids 100525 to 100549, again without Move2. For example, Pull is
			// 100542 and resolves to "Model/GC_boss/Pull".
			id2path.Add(R.Model.GC_boss.Attack, "Model/GC_boss/Attack");
			id2path.Add(R.Model.GC_boss.Attack2, "Model/GC_boss/Attack2");
			id2path.Add(R.Model.GC_boss.Crush, "Model/GC_boss/Crush");
			id2path.Add(R.Model.GC_boss.Crush2, "Model/GC_boss/Crush2");
			id2path.Add(R.Model.GC_boss.Crush3, "Model/GC_boss/Crush3");
			id2path.Add(R.Model.GC_boss.Dead, "Model/GC_boss/Dead");
			id2path.Add(R.Model.GC_boss.Dead_pa, "Model/GC_boss/Dead_pa");
			id2path.Add(R.Model.GC_boss.Dead2, "Model/GC_boss/Dead2");
			id2path.Add(R.Model.GC_boss.Dead2_tang, "Model/GC_boss/Dead2_tang");
			id2path.Add(R.Model.GC_boss.Fall, "Model/GC_boss/Fall");
			id2path.Add(R.Model.GC_boss.FallDrag, "Model/GC_boss/FallDrag");
			id2path.Add(R.Model.GC_boss.FallDragHit, "Model/GC_boss/FallDragHit");
			id2path.Add(R.Model.GC_boss.GC_boss_660, "Model/GC_boss/GC_boss");
			id2path.Add(R.Model.GC_boss.Hit, "Model/GC_boss/Hit");
			id2path.Add(R.Model.GC_boss.Hit2, "Model/GC_boss/Hit2");
			id2path.Add(R.Model.GC_boss.HitBack, "Model/GC_boss/HitBack");
			id2path.Add(R.Model.GC_boss.Move, "Model/GC_boss/Move");
			id2path.Add(R.Model.GC_boss.Pull, "Model/GC_boss/Pull");
			id2path.Add(R.Model.GC_boss.Pullleft, "Model/GC_boss/Pullleft");
			id2path.Add(R.Model.GC_boss.Pullright, "Model/GC_boss/Pullright");
			id2path.Add(R.Model.GC_boss.SitUpStand, "Model/GC_boss/SitUpStand");
			id2path.Add(R.Model.GC_boss.Stand, "Model/GC_boss/Stand");
			id2path.Add(R.Model.GC_boss.StumpDown, "Model/GC_boss/StumpDown");
			id2path.Add(R.Model.GC_boss.StumpUp, "Model/GC_boss/StumpUp");
			id2path.Add(R.Model.GC_boss.SupporStand, "Model/GC_boss/SupporStand");
			// GC_caboli entries, ids 100550 to 100578, with dl, GC_caboli_diaolan and Refresh
			// added to the common set. GC_caboli_diaolan is 100564 and keeps its full name in
			// "Model/GC_caboli/GC_caboli_diaolan".
			id2path.Add(R.Model.GC_caboli.Attack, "Model/GC_caboli/Attack");
			id2path.Add(R.Model.GC_caboli.Attack2, "Model/GC_caboli/Attack2");
			id2path.Add(R.Model.GC_caboli.Crush, "Model/GC_caboli/Crush");
			id2path.Add(R.Model.GC_caboli.Crush2, "Model/GC_caboli/Crush2");
			id2path.Add(R.Model.GC_caboli.Crush3, "Model/GC_caboli/Crush3");
			id2path.Add(R.Model.GC_caboli.Dead, "Model/GC_caboli/Dead");
			id2path.Add(R.Model.GC_caboli.Dead_pa, "Model/GC_caboli/Dead_pa");
			id2path.Add(R.Model.GC_caboli.Dead2, "Model/GC_caboli/Dead2");
			id2path.Add(R.Model.GC_caboli.Dead2_tang, "Model/GC_caboli/Dead2_tang");
			id2path.Add(R.Model.GC_caboli.dl, "Model/GC_caboli/dl");
			id2path.Add(R.Model.GC_caboli.Fall, "Model/GC_caboli/Fall");
			id2path.Add(R.Model.GC_caboli.FallDrag, "Model/GC_caboli/FallDrag");
			id2path.Add(R.Model.GC_caboli.FallDragHit, "Model/GC_caboli/FallDragHit");
			id2path.Add(R.Model.GC_caboli.GC_caboli_166, "Model/GC_caboli/GC_caboli");
			id2path.Add(R.Model.GC_caboli.GC_caboli_diaolan, "Model/GC_caboli/GC_caboli_diaolan");
			id2path.Add(R.Model.GC_caboli.Hit, "Model/GC_caboli/Hit");
			id2path.Add(R.Model.GC_caboli.Hit2, "Model/GC_caboli/Hit2");
			id2path.Add(R.Model.GC_caboli.HitBack, "Model/GC_caboli/HitBack");
			id2path.Add(R.Model.GC_caboli.Move, "Model/GC_caboli/Move");
			id2path.Add(R.Model.GC_caboli.Move2, "Model/GC_caboli/Move2");
			id2path.Add(R.Model.GC_caboli.Pull, "Model/GC_caboli/Pull");
			id2path.Add(R.Model.GC_caboli.Pullleft, "Model/GC_caboli/Pullleft");
			id2path.Add(R.Model.GC_caboli.Pullright, "Model/GC_caboli/Pullright");
			id2path.Add(R.Model.GC_caboli.Refresh, "Model/GC_caboli/Refresh");
			id2path.Add(R.Model.GC_caboli.SitUpStand, "Model/GC_caboli/SitUpStand");
			id2path.Add(R.Model.GC_caboli.Stand, "Model/GC_caboli/Stand");
			id2path.Add(R.Model.GC_caboli.StumpDown, "Model/GC_caboli/StumpDown");
			id2path.Add(R.Model.GC_caboli.StumpUp, "Model/GC_caboli/StumpUp");
			id2path.Add(R.Model.GC_caboli.SupporStand, "Model/GC_caboli/SupporStand");
			// GC_dalaoshu entries, ids 100579 to 100604. For example, SupporStand is 100604, the
			// last id of this folder, and resolves to "Model/GC_dalaoshu/SupporStand".
			id2path.Add(R.Model.GC_dalaoshu.Attack, "Model/GC_dalaoshu/Attack");
			id2path.Add(R.Model.GC_dalaoshu.Attack2, "Model/GC_dalaoshu/Attack2");
			id2path.Add(R.Model.GC_dalaoshu.Crush, "Model/GC_dalaoshu/Crush");
			id2path.Add(R.Model.GC_dalaoshu.Crush2, "Model/GC_dalaoshu/Crush2");
			id2path.Add(R.Model.GC_dalaoshu.Crush3, "Model/GC_dalaoshu/Crush3");
			id2path.Add(R.Model.GC_dalaoshu.Dead, "Model/GC_dalaoshu/Dead");
			id2path.Add(R.Model.GC_dalaoshu.Dead_pa, "Model/GC_dalaoshu/Dead_pa");
			id2path.Add(R.Model.GC_dalaoshu.Dead2, "Model/GC_dalaoshu/Dead2");
			id2path.Add(R.Model.GC_dalaoshu.Dead2_tang, "Model/GC_dalaoshu/Dead2_tang");
			id2path.Add(R.Model.GC_dalaoshu.Fall, "Model/GC_dalaoshu/Fall");
			id2path.Add(R.Model.GC_dalaoshu.FallDrag, "Model/GC_dalaoshu/FallDrag");
			id2path.Add(R.Model.GC_dalaoshu.FallDragHit, "Model/GC_dalaoshu/FallDragHit");
			id2path.Add(R.Model.GC_dalaoshu.GC_dalaoshu_224, "Model/GC_dalaoshu/GC_dalaoshu");
			id2path.Add(R.Model.GC_dalaoshu.Hit, "Model/GC_dalaoshu/Hit");
			id2path.Add(R.Model.GC_dalaoshu.Hit2, "Model/GC_dalaoshu/Hit2");
			id2path.Add(R.Model.GC_dalaoshu.HitBack, "Model/GC_dalaoshu/HitBack");
			id2path.Add(R.Model.GC_dalaoshu.Move, "Model/GC_dalaoshu/Move");
			id2path.Add(R.Model.GC_dalaoshu.Move2, "Model/GC_dalaoshu/Move2");
			id2path.Add(R.Model.GC_dalaoshu.Pull, "Model/GC_dalaoshu/Pull");
			id2path.Add(R.Model.GC_dalaoshu.Pullleft, "Model/GC_dalaoshu/Pullleft");
			id2path.Add(R.Model.GC_dalaoshu.Pullright, "Model/GC_dalaoshu/Pullright");
			id2path.Add(R.Model.GC_dalaoshu.SitUpStand, "Model/GC_dalaoshu/SitUpStand");
			id2path.Add(R.Model.GC_dalaoshu.Stand, "Model/GC_dalaoshu/Stand");
			id2path.Add(R.Model.GC_dalaoshu.StumpDown, "Model/GC_dalaoshu/StumpDown");
			id2path.Add(R.Model.GC_dalaoshu.StumpUp, "Model/GC_dalaoshu/StumpUp");
			id2path.Add(R.Model.GC_dalaoshu.SupporStand, "Model/GC_dalaoshu/SupporStand");
			// GC_putonggongren entries, ids 100605 to 100626. This folder has no Crush, Crush2,
			// Crush3 or StumpUp, so those names cannot be looked up for it through R.
			id2path.Add(R.Model.GC_putonggongren.Attack, "Model/GC_putonggongren/Attack");
			id2path.Add(R.Model.GC_putonggongren.Attack2, "Model/GC_putonggongren/Attack2");
			id2path.Add(R.Model.GC_putonggongren.Dead, "Model/GC_putonggongren/Dead");
			id2path.Add(R.Model.GC_putonggongren.Dead_pa, "Model/GC_putonggongren/Dead_pa");
			id2path.Add(R.Model.GC_putonggongren.Dead2, "Model/GC_putonggongren/Dead2");
			id2path.Add(R.Model.GC_putonggongren.Dead2_tang, "Model/GC_putonggongren/Dead2_tang");
			id2path.Add(R.Model.GC_putonggongren.Fall, "Model/GC_putonggongren/Fall");
			id2path.Add(R.Model.GC_putonggongren.FallDrag, "Model/GC_putonggongren/FallDrag");
			id2path.Add(R.Model.GC_putonggongren.FallDragHit, "Model/GC_putonggongren/FallDragHit");
			id2path.Add(R.Model.GC_putonggongren.GC_putonggongren_65, "Model/GC_putonggongren/GC_putonggongren");
			id2path.Add(R.Model.GC_putonggongren.Hit, "Model/GC_putonggongren/Hit");
			id2path.Add(R.Model.GC_putonggongren.Hit2, "Model/GC_putonggongren/Hit2");
			id2path.Add(R.Model.GC_putonggongren.HitBack, "Model/GC_putonggongren/HitBack");
			// The fields move and move2 are lower case here, and so are their path strings. id
			// 100618 resolves to exactly "Model/GC_putonggongren/move", so renaming the asset to
			// the capitalised Move used elsewhere would require changing this string too.
			id2path.Add(R.Model.GC_putonggongren.move, "Model/GC_putonggongren/move");
			id2path.Add(R.Model.GC_putonggongren.move2, "Model/GC_putonggongren/move2");
			id2path.Add(R.Model.GC_putonggongren.Pull, "Model/GC_putonggongren/Pull");
			id2path.Add(R.Model.GC_putonggongren.Pullleft, "Model/GC_putonggongren/Pullleft");
			id2path.Add(R.Model.GC_putonggongren.Pullright, "Model/GC_putonggongren/Pullright");
			id2path.Add(R.Model.GC_putonggongren.SitUpStand, "Model/GC_putonggongren/SitUpStand");
			id2path.Add(R.Model.GC_putonggongren.Stand, "Model/GC_putonggongren/Stand");
			id2path.Add(R.Model.GC_putonggongren.StumpDown, "Model/GC_putonggongren/StumpDown");
			id2path.Add(R.Model.GC_putonggongren.SupporStand, "Model/GC_putonggongren/SupporStand");
			// GC_ranqigongren entries, ids 100627 to 100650. This folder has no Attack or Attack2,
			// so its first id, 100627, belongs to Crush and resolves to
			// "Model/GC_ranqigongren/Crush".
			id2path.Add(R.Model.GC_ranqigongren.Crush, "Model/GC_ranqigongren/Crush");
			id2path.Add(R.Model.GC_ranqigongren.Crush2, "Model/GC_ranqigongren/Crush2");
			id2path.Add(R.Model.GC_ranqigongren.Crush3, "Model/GC_ranqigongren/Crush3");
			id2path.Add(R.Model.GC_ranqigongren.Dead, "Model/GC_ranqigongren/Dead");
			id2path.Add(R.Model.GC_ranqigongren.Dead_pa, "Model/GC_ranqigongren/Dead_pa");
			id2path.Add(R.Model.GC_ranqigongren.Dead2, "Model/GC_ranqigongren/Dead2");
			id2path.Add(R.Model.GC_ranqigongren.Dead2_tang, "Model/GC_ranqigongren/Dead2_tang");
			id2path.Add(R.Model.GC_ranqigongren.Fall, "Model/GC_ranqigongren/Fall");
			id2path.Add(R.Model.GC_ranqigongren.FallDrag, "Model/GC_ranqigongren/FallDrag");
			id2path.Add(R.Model.GC_ranqigongren.FallDragHit, "Model/GC_ranqigongren/FallDragHit");
			id2path.Add(R.Model.GC_ranqigongren.GC_ranqigongren_148, "Model/GC_ranqigongren/GC_ranqigongren");
			id2path.Add(R.Model.GC_ranqigongren.Hit, "Model/GC_ranqigongren/Hit");
			id2path.Add(R.Model.GC_ranqigongren.Hit2, "Model/GC_ranqigongren/Hit2");
			id2path.Add(R.Model.GC_ranqigongren.HitBack, "Model/GC_ranqigongren/HitBack");
			id2path.Add(R.Model.GC_ranqigongren.Move, "Model/GC_ranqigongren/Move");
			id2path.Add(R.Model.GC_ranqigongren.Move2, "Model/GC_ranqigongren/Move2");
			id2path.Add(R.Model.GC_ranqigongren.Pull, "Model/GC_ranqigongren/Pull");
			id2path.Add(R.Model.GC_ranqigongren.Pullleft, "Model/GC_ranqigongren/Pullleft");
			id2path.Add(R.Model.GC_ranqigongren.Pullright, "Model/GC_ranqigongren/Pullright");
			id2path.Add(R.Model.GC_ranqigongren.SitUpStand, "Model/GC_ranqigongren/SitUpStand");
			id2path.Add(R.Model.GC_ranqigongren.Stand, "Model/GC_ranqigongren/Stand");
			id2path.Add(R.Model.GC_ranqigongren.StumpDown, "Model/GC_ranqigongren/StumpDown");
			id2path.Add(R.Model.GC_ranqigongren.StumpUp, "Model/GC_ranqigongren/StumpUp");
			id2path.Add(R.Model.GC_ranqigongren.SupporStand, "Model/GC_ranqigongren/SupporStand");
			// GC_shitangshifu entries, ids 100651 to 100676. For example, HitBack is 100666 and
			// resolves to "Model/GC_shitangshifu/HitBack".
			id2path.Add(R.Model.GC_shitangshifu.Attack, "Model/GC_shitangshifu/Attack");
			id2path.Add(R.Model.GC_shitangshifu.Attack2, "Model/GC_shitangshifu/Attack2");
			id2path.Add(R.Model.GC_shitangshifu.Crush, "Model/GC_shitangshifu/Crush");
			id2path.Add(R.Model.GC_shitangshifu.Crush2, "Model/GC_shitangshifu/Crush2");
			id2path.Add(R.Model.GC_shitangshifu.Crush3, "Model/GC_shitangshifu/Crush3");
			id2path.Add(R.Model.GC_shitangshifu.Dead, "Model/GC_shitangshifu/Dead");
			id2path.Add(R.Model.GC_shitangshifu.Dead_pa, "Model/GC_shitangshifu/Dead_pa");
			id2path.Add(R.Model.GC_shitangshifu.Dead2, "Model/GC_shitangshifu/Dead2");
			id2path.Add(R.Model.GC_shitangshifu.Dead2_tang, "Model/GC_shitangshifu/Dead2_tang");
			id2path.Add(R.Model.GC_shitangshifu.Fall, "Model/GC_shitangshifu/Fall");
			id2path.Add(R.Model.GC_shitangshifu.FallDrag, "Model/GC_shitangshifu/FallDrag");
			id2path.Add(R.Model.GC_shitangshifu.FallDragHit, "Model/GC_shitangshifu/FallDragHit");
			id2path.Add(R.Model.GC_shitangshifu.GC_shitangshifu_879, "Model/GC_shitangshifu/GC_shitangshifu");
			id2path.Add(R.Model.GC_shitangshifu.Hit, "Model/GC_shitangshifu/Hit");
			id2path.Add(R.Model.GC_shitangshifu.Hit2, "Model/GC_shitangshifu/Hit2");
			id2path.Add(R.Model.GC_shitangshifu.HitBack, "Model/GC_shitangshifu/HitBack");
			id2path.Add(R.Model.GC_shitangshifu.Move, "Model/GC_shitangshifu/Move");
			id2path.Add(R.Model.GC_shitangshifu.Move2, "Model/GC_shitangshifu/Move2");
			id2path.Add(R.Model.GC_shitangshifu.Pull, "Model/GC_shitangshifu/Pull");
			id2path.Add(R.Model.GC_shitangshifu.Pullleft, "Model/GC_shitangshifu/Pullleft");
			id2path.Add(R.Model.GC_shitangshifu.Pullright, "Model/GC_shitangshifu/Pullright");
			id2path.Add(R.Model.GC_shitangshifu.SitUpStand, "Model/GC_shitangshifu/SitUpStand");
			id2path.Add(R.Model.GC_shitangshifu.Stand, "Model/GC_shitangshifu/Stand");
			id2path.Add(R.Model.GC_shitangshifu.StumpDown, "Model/GC_shitangshifu/StumpDown");
			id2path.Add(R.Model.GC_shitangshifu.StumpUp, "Model/GC_shitangshifu/StumpUp");
			id2path.Add(R.Model.GC_shitangshifu.SupporStand, "Model/GC_shitangshifu/SupporStand");
			// GC_youqigongren entries, ids 100677 to 100702. For example, Move2 is 100694 and
			// resolves to "Model/GC_youqigongren/Move2".
			id2path.Add(R.Model.GC_youqigongren.Attack, "Model/GC_youqigongren/Attack");
			id2path.Add(R.Model.GC_youqigongren.Attack2, "Model/GC_youqigongren/Attack2");
			id2path.Add(R.Model.GC_youqigongren.Crush, "Model/GC_youqigongren/Crush");
			id2path.Add(R.Model.GC_youqigongren.Crush2, "Model/GC_youqigongren/Crush2");
			id2path.Add(R.Model.GC_youqigongren.Crush3, "Model/GC_youqigongren/Crush3");
			id2path.Add(R.Model.GC_youqigongren.Dead, "Model/GC_youqigongren/Dead");
			id2path.Add(R.Model.GC_youqigongren.Dead_pa, "Model/GC_youqigongren/Dead_pa");
			id2path.Add(R.Model.GC_youqigongren.Dead2, "Model/GC_youqigongren/Dead2");
			id2path.Add(R.Model.GC_youqigongren.Dead2_tang, "Model/GC_youqigongren/Dead2_tang");
			id2path.Add(R.Model.GC_youqigongren.Fall, "Model/GC_youqigongren/Fall");
			id2path.Add(R.Model.GC_youqigongren.FallDrag, "Model/GC_youqigongren/FallDrag");
			id2path.Add(R.Model.GC_youqigongren.FallDragHit, "Model/GC_youqigongren/FallDragHit");
			id2path.Add(R.Model.GC_youqigongren.GC_youqigongren_281, "Model/GC_youqigongren/GC_youqigongren");
			id2path.Add(R.Model.GC_youqigongren.Hit, "Model/GC_youqigongren/Hit");
			id2path.Add(R.Model.GC_youqigongren.Hit2, "Model/GC_youqigongren/Hit2");
			id2path.Add(R.Model.GC_youqigongren.HitBack, "Model/GC_youqigongren/HitBack");
			id2path.Add(R.Model.GC_youqigongren.Move, "Model/GC_youqigongren/Move");
			id2path.Add(R.Model.GC_youqigongren.Move2, "Model/GC_youqigongren/Move2");
			id2path.Add(R.Model.GC_youqigongren.Pull, "Model/GC_youqigongren/Pull");
			id2path.Add(R.Model.GC_youqigongren.Pullleft, "Model/GC_youqigongren/Pullleft");
			id2path.Add(R.Model.GC_youqigongren.Pullright, "Model/GC_youqigongren/Pullright");
			id2path.Add(R.Model.GC_youqigongren.SitUpStand, "Model/GC_youqigongren/SitUpStand");
			id2path.Add(R.Model.GC_youqigongren.Stand, "Model/GC_youqigongren/Stand");
			id2path.Add(R.Model.GC_youqigongren.StumpDown, "Model/GC_youqigongren/StumpDown");
			id2path.Add(R.Model.GC_youqigongren.StumpUp, "Model/GC_youqigongren/StumpUp");
			id2path.Add(R.Model.GC_youqigongren.SupporStand, "Model/GC_youqigongren/SupporStand");
			// LZ_jiqiang entries, ids 100703 to 100705. LZ_jiqiang_393 is 100704 and resolves to
			// "Model/LZ_jiqiang/LZ_jiqiang".
			id2path.Add(R.Model.LZ_jiqiang.Attack, "Model/LZ_jiqiang/Attack");
			id2path.Add(R.Model.LZ_jiqiang.LZ_jiqiang_393, "Model/LZ_jiqiang/LZ_jiqiang");
			id2path.Add(R.Model.LZ_jiqiang.Stand, "Model/LZ_jiqiang/Stand");
			// LZ_juji entries, ids 100706 to 100714. LZ_juji_931 is 100710 and resolves to
			// "Model/LZ_juji/LZ_juji". The update, update0 and update1 names map to assets of
			// exactly those names.
			id2path.Add(R.Model.LZ_juji.Attack, "Model/LZ_juji/Attack");
			id2path.Add(R.Model.LZ_juji.Attack2, "Model/LZ_juji/Attack2");
			id2path.Add(R.Model.LZ_juji.Attack3, "Model/LZ_juji/Attack3");
			id2path.Add(R.Model.LZ_juji.Attack4, "Model/LZ_juji/Attack4");
			id2path.Add(R.Model.LZ_juji.LZ_juji_931, "Model/LZ_juji/LZ_juji");
			id2path.Add(R.Model.LZ_juji.Stand2, "Model/LZ_juji/Stand2");
			id2path.Add(R.Model.LZ_juji.update, "Model/LZ_juji/update");
			id2path.Add(R.Model.LZ_juji.update0, "Model/LZ_juji/update0");
			id2path.Add(R.Model.LZ_juji.update1, "Model/LZ_juji/update1");
			// LZ_UI_dongzuo1 entries, ids 100715 to 100721. LZ_UI_dongzuo1_725 maps to
			// "Model/LZ_UI_dongzuo1/LZ_UI_dongzuo1", while LZ_UI_dongzuo1A keeps its trailing A in
			// both field and path.
			id2path.Add(R.Model.LZ_UI_dongzuo1.daiji_1, "Model/LZ_UI_dongzuo1/daiji_1");
			id2path.Add(R.Model.LZ_UI_dongzuo1.daiji_2, "Model/LZ_UI_dongzuo1/daiji_2");
			id2path.Add(R.Model.LZ_UI_dongzuo1.daiji_3, "Model/LZ_UI_dongzuo1/daiji_3");
			id2path.Add(R.Model.LZ_UI_dongzuo1.huanhu, "Model/LZ_UI_dongzuo1/huanhu");
			id2path.Add(R.Model.LZ_UI_dongzuo1.LZ_UI_dongzuo1_725, "Model/LZ_UI_dongzuo1/LZ_UI_dongzuo1");
			id2path.Add(R.Model.LZ_UI_dongzuo1.LZ_UI_dongzuo1A, "Model/LZ_UI_dongzuo1/LZ_UI_dongzuo1A");
			id2path.Add(R.Model.LZ_UI_dongzuo1.shengli, "Model/LZ_UI_dongzuo1/shengli");
			// LZ_UI_dongzuo2 entries, ids 100722 to 100727. LZ_UI_dongzuo2_491 is 100722 and
			// resolves to "Model/LZ_UI_dongzuo2/LZ_UI_dongzuo2".
			id2path.Add(R.Model.LZ_UI_dongzuo2.LZ_UI_dongzuo2_491, "Model/LZ_UI_dongzuo2/LZ_UI_dongzuo2");
			id2path.Add(R.Model.LZ_UI_dongzuo2.LZ_UI_dongzuo2A, "Model/LZ_UI_dongzuo2/LZ_UI_dongzuo2A");
			id2path.Add(R.Model.LZ_UI_dongzuo2.LZ_UI_dongzuo2A1, "Model/LZ_UI_dongzuo2/LZ_UI_dongzuo2A1");
			id2path.Add(R.Model.LZ_UI_dongzuo2.shibai_1, "Model/LZ_UI_dongzuo2/shibai_1");
			id2path.Add(R.Model.LZ_UI_dongzuo2.shibai_2, "Model/LZ_UI_dongzuo2/shibai_2");
			id2path.Add(R.Model.LZ_UI_dongzuo2.shibai_3, "Model/LZ_UI_dongzuo2/shibai_3");
			// Model.Monster entries, ids 100728 to 100740. Each field name matches its path leaf
			// exactly; for example, Monster007 is 100734 and resolves to
			// "Model/Monster/Monster007". The digits are part of the names, and Monster001 plus 6
			// equals Monster007 only because this block happens to be contiguous and in order.
			id2path.Add(R.Model.Monster.Monster001, "Model/Monster/Monster001");
			id2path.Add(R.Model.Monster.Monster002, "Model/Monster/Monster002");
			id2path.Add(R.Model.Monster.Monster003, "Model/Monster/Monster003");
			id2path.Add(R.Model.Monster.Monster004, "Model/Monster/Monster004");
			id2path.Add(R.Model.Monster.Monster005, "Model/Monster/Monster005");
			id2path.Add(R.Model.Monster.Monster006, "Model/Monster/Monster006");
			id2path.Add(R.Model.Monster.Monster007, "Model/Monster/Monster007");
			id2path.Add(R.Model.Monster.Monster008, "Model/Monster/Monster008");
			id2path.Add(R.Model.Monster.Monster009, "Model/Monster/Monster009");
			id2path.Add(R.Model.Monster.Monster010, "Model/Monster/Monster010");
			id2path.Add(R.Model.Monster.Monster011, "Model/Monster/Monster011");
			id2path.Add(R.Model.Monster.Monster012, "Model/Monster/Monster012");
			id2path.Add(R.Model.Monster.Monster013, "Model/Monster/Monster013");
			// NC_boss entries, ids 100741 to 100765, without Move2. NC_boss_282 is 100757 and
			// resolves to "Model/NC_boss/NC_boss".
			id2path.Add(R.Model.NC_boss.Attack, "Model/NC_boss/Attack");
			id2path.Add(R.Model.NC_boss.Attack2, "Model/NC_boss/Attack2");
			id2path.Add(R.Model.NC_boss.Crush, "Model/NC_boss/Crush");
			id2path.Add(R.Model.NC_boss.Crush2, "Model/NC_boss/Crush2");
			id2path.Add(R.Model.NC_boss.Crush3, "Model/NC_boss/Crush3");
			id2path.Add(R.Model.NC_boss.Dead, "Model/NC_boss/Dead");
			id2path.Add(R.Model.NC_boss.Dead_pa, "Model/NC_boss/Dead_pa");
			id2path.Add(R.Model.NC_boss.Dead2, "Model/NC_boss/Dead2");
			id2path.Add(R.Model.NC_boss.Dead2_tang, "Model/NC_boss/Dead2_tang");
			id2path.Add(R.Model.NC_boss.Fall, "Model/NC_boss/Fall");
			id2path.Add(R.Model.NC_boss.FallDrag, "Model/NC_boss/FallDrag");
			id2path.Add(R.Model.NC_boss.FallDragHit, "Model/NC_boss/FallDragHit");
			id2path.Add(R.Model.NC_boss.Hit, "Model/NC_boss/Hit");
			id2path.Add(R.Model.NC_boss.Hit2, "Model/NC_boss/Hit2");
			id2path.Add(R.Model.NC_boss.HitBack, "Model/NC_boss/HitBack");
			id2path.Add(R.Model.NC_boss.Move, "Model/NC_boss/Move");
			id2path.Add(R.Model.NC_boss.NC_boss_282, "Model/NC_boss/NC_boss");
			id2path.Add(R.Model.NC_boss.Pull, "Model/NC_boss/Pull");
			id2path.Add(R.Model.NC_boss.Pullleft, "Model/NC_boss/Pullleft");
			id2path.Add(R.Model.NC_boss.Pullright, "Model/NC_boss/Pullright");
			id2path.Add(R.Model.NC_boss.SitUpStand, "Model/NC_boss/SitUpStand");
			id2path.Add(R.Model.NC_boss.Stand, "Model/NC_boss/Stand");
			id2path.Add(R.Model.NC_boss.StumpDown, "Model/NC_boss/StumpDown");
			id2path.Add(R.Model.NC_boss.StumpUp, "Model/NC_boss/StumpUp");
			id2path.Add(R.Model.NC_boss.SupporStand, "Model/NC_boss/SupporStand");
			// NC_cunfu entries, ids 100766 to 100795, the largest model folder. It adds
			// NC_cunfu_san, R_S, Refresh and s to the common set. NC_cunfu_837 is 100783 and
			// resolves to "Model/NC_cunfu/NC_cunfu".
			id2path.Add(R.Model.NC_cunfu.Attack, "Model/NC_cunfu/Attack");
			id2path.Add(R.Model.NC_cunfu.Attack2, "Model/NC_cunfu/Attack2");
			id2path.Add(R.Model.NC_cunfu.Crush, "Model/NC_cunfu/Crush");
			id2path.Add(R.Model.NC_cunfu.Crush2, "Model/NC_cunfu/Crush2");
			id2path.Add(R.Model.NC_cunfu.Crush3, "Model/NC_cunfu/Crush3");
			id2path.Add(R.Model.NC_cunfu.Dead, "Model/NC_cunfu/Dead");
			id2path.Add(R.Model.NC_cunfu.Dead_pa, "Model/NC_cunfu/Dead_pa");
			id2path.Add(R.Model.NC_cunfu.Dead2, "Model/NC_cunfu/Dead2");
			id2path.Add(R.Model.NC_cunfu.Dead2_tang, "Model/NC_cunfu/Dead2_tang");
			id2path.Add(R.Model.NC_cunfu.Fall, "Model/NC_cunfu/Fall");
			id2path.Add(R.Model.NC_cunfu.FallDrag, "Model/NC_cunfu/FallDrag");
			id2path.Add(R.Model.NC_cunfu.FallDragHit, "Model/NC_cunfu/FallDragHit");
			id2path.Add(R.Model.NC_cunfu.Hit, "Model/NC_cunfu/Hit");
			id2path.Add(R.Model.NC_cunfu.Hit2, "Model/NC_cunfu/Hit2");
			id2path.Add(R.Model.NC_cunfu.HitBack, "Model/NC_cunfu/HitBack");
			id2path.Add(R.Model.NC_cunfu.Move, "Model/NC_cunfu/Move");
			id2path.Add(R.Model.NC_cunfu.Move2, "Model/NC_cunfu/Move2");
			id2path.Add(R.Model.NC_cunfu.NC_cunfu_837, "Model/NC_cunfu/NC_cunfu");
			id2path.Add(R.Model.NC_cunfu.NC_cunfu_san, "Model/NC_cunfu/NC_cunfu_san");
			id2path.Add(R.Model.NC_cunfu.Pull, "Model/NC_cunfu/Pull");
			id2path.Add(R.Model.NC_cunfu.Pullleft, "Model/NC_cunfu/Pullleft");
			id2path.Add(R.Model.NC_cunfu.Pullright, "Model/NC_cunfu/Pullright");
			id2path.Add(R.Model.NC_cunfu.R_S, "Model/NC_cunfu/R_S");
			id2path.Add(R.Model.NC_cunfu.Refresh, "Model/NC_cunfu/Refresh");
			id2path.Add(R.Model.NC_cunfu.s, "Model/NC_cunfu/s");
			id2path.Add(R.Model.NC_cunfu.SitUpStand, "Model/NC_cunfu/SitUpStand");
			id2path.Add(R.Model.NC_cunfu.Stand, "Model/NC_cunfu/Stand");
			id2path.Add(R.Model.NC_cunfu.StumpDown, "Model/NC_cunfu/StumpDown");
			id2path.Add(R.Model.NC_cunfu.StumpUp, "Model/NC_cunfu/StumpUp");
			id2path.Add(R.Model.NC_cunfu.SupporStand, "Model/NC_cunfu/SupporStand");
			// NC_dangong entries, ids 100796 to 100821. NC_dangong_217 is 100813 and resolves to
			// "Model/NC_dangong/NC_dangong".
			id2path.Add(R.Model.NC_dangong.Attack, "Model/NC_dangong/Attack");
			id2path.Add(R.Model.NC_dangong.Attack2, "Model/NC_dangong/Attack2");
			id2path.Add(R.Model.NC_dangong.Crush, "Model/NC_dangong/Crush");
			id2path.Add(R.Model.NC_dangong.Crush2, "Model/NC_dangong/Crush2");
			id2path.Add(R.Model.NC_dangong.Crush3, "Model/NC_dangong/Crush3");
			id2path.Add(R.Model.NC_dangong.Dead, "Model/NC_dangong/Dead");
			id2path.Add(R.Model.NC_dangong.Dead_pa, "Model/NC_dangong/Dead_pa");
			id2path.Add(R.Model.NC_dangong.Dead2, "Model/NC_dangong/Dead2");
			id2path.Add(R.Model.NC_dangong.Dead2_tang, "Model/NC_dangong/Dead2_tang");
			id2path.Add(R.Model.NC_dangong.Fall, "Model/NC_dangong/Fall");
			id2path.Add(R.Model.NC_dangong.FallDrag, "Model/NC_dangong/FallDrag");
			id2path.Add(R.Model.NC_dangong.FallDragHit, "Model/NC_dangong/FallDragHit");
			id2path.Add(R.Model.NC_dangong.Hit, "Model/NC_dangong/Hit");
			id2path.Add(R.Model.NC_dangong.Hit2, "Model/NC_dangong/Hit2");
			id2path.Add(R.Model.NC_dangong.HitBack, "Model/NC_dangong/HitBack");
			id2path.Add(R.Model.NC_dangong.Move, "Model/NC_dangong/Move");
			id2path.Add(R.Model.NC_dangong.Move2, "Model/NC_dangong/Move2");
			id2path.Add(R.Model.NC_dangong.NC_dangong_217, "Model/NC_dangong/NC_dangong");
			id2path.Add(R.Model.NC_dangong.Pull, "Model/NC_dangong/Pull");
			id2path.Add(R.Model.NC_dangong.Pullleft, "Model/NC_dangong/Pullleft");
			id2path.Add(R.Model.NC_dangong.Pullright, "Model/NC_dangong/Pullright");
			id2path.Add(R.Model.NC_dangong.SitUpStand, "Model/NC_dangong/SitUpStand");
			id2path.Add(R.Model.NC_dangong.Stand, "Model/NC_dangong/Stand");
			id2path.Add(R.Model.NC_dangong.StumpDown, "Model/NC_dangong/StumpDown");
			id2path.Add(R.Model.NC_dangong.StumpUp, "Model/NC_dangong/StumpUp");
			id2path.Add(R.Model.NC_dangong.SupporStand, "Model/NC_dangong/SupporStand");
			// NC_daocaoren entries, ids 100822 to 100848. The extra name Skill is 100844 and
			// resolves to "Model/NC_daocaoren/Skill".
			id2path.Add(R.Model.NC_daocaoren.Attack, "Model/NC_daocaoren/Attack");
			id2path.Add(R.Model.NC_daocaoren.Attack2, "Model/NC_daocaoren/Attack2");
			id2path.Add(R.Model.NC_daocaoren.Crush, "Model/NC_daocaoren/Crush");
			id2path.Add(R.Model.NC_daocaoren.Crush2, "Model/NC_daocaoren/Crush2");
			id2path.Add(R.Model.NC_daocaoren.Crush3, "Model/NC_daocaoren/Crush3");
			id2path.Add(R.Model.NC_daocaoren.Dead, "Model/NC_daocaoren/Dead");
			id2path.Add(R.Model.NC_daocaoren.Dead_pa, "Model/NC_daocaoren/Dead_pa");
			id2path.Add(R.Model.NC_daocaoren.Dead2, "Model/NC_daocaoren/Dead2");
			id2path.Add(R.Model.NC_daocaoren.Dead2_tang, "Model/NC_daocaoren/Dead2_tang");
			id2path.Add(R.Model.NC_daocaoren.Fall, "Model/NC_daocaoren/Fall");
			id2path.Add(R.Model.NC_daocaoren.FallDrag, "Model/NC_daocaoren/FallDrag");
			id2path.Add(R.Model.NC_daocaoren.FallDragHit, "Model/NC_daocaoren/FallDragHit");
			id2path.Add(R.Model.NC_daocaoren.Hit, "Model/NC_daocaoren/Hit");
			id2path.Add(R.Model.NC_daocaoren.Hit2, "Model/NC_daocaoren/Hit2");
			id2path.Add(R.Model.NC_daocaoren.HitBack, "Model/NC_daocaoren/HitBack");
			id2path.Add(R.Model.NC_daocaoren.Move, "Model/NC_daocaoren/Move");
			id2path.Add(R.Model.NC_daocaoren.Move2, "Model/NC_daocaoren/Move2");
			id2path.Add(R.Model.NC_daocaoren.NC_daocaoren_983, "Model/NC_daocaoren/NC_daocaoren");
			id2path.Add(R.Model.NC_daocaoren.Pull, "Model/NC_daocaoren/Pull");
			id2path.Add(R.Model.NC_daocaoren.Pullleft, "Model/NC_daocaoren/Pullleft");
			id2path.Add(R.Model.NC_daocaoren.Pullright, "Model/NC_daocaoren/Pullright");
			id2path.Add(R.Model.NC_daocaoren.SitUpStand, "Model/NC_daocaoren/SitUpStand");
			id2path.Add(R.Model.NC_daocaoren.Skill, "Model/NC_daocaoren/Skill");
			id2path.Add(R.Model.NC_daocaoren.Stand, "Model/NC_daocaoren/Stand");
			id2path.Add(R.Model.NC_daocaoren.StumpDown, "Model/NC_daocaoren/StumpDown");
			id2path.Add(R.Model.NC_daocaoren.StumpUp, "Model/NC_daocaoren/StumpUp");
			id2path.Add(R.Model.NC_daocaoren.SupporStand, "Model/NC_daocaoren/SupporStand");
			// NC_nangua entries, ids 100849 to 100873. This folder has Attack but no Attack2.
			// NC_nangua_13 is 100865 and resolves to "Model/NC_nangua/NC_nangua".
			id2path.Add(R.Model.NC_nangua.Attack, "Model/NC_nangua/Attack");
			id2path.Add(R.Model.NC_nangua.Crush, "Model/NC_nangua/Crush");
			id2path.Add(R.Model.NC_nangua.Crush2, "Model/NC_nangua/Crush2");
			id2path.Add(R.Model.NC_nangua.Crush3, "Model/NC_nangua/Crush3");
			id2path.Add(R.Model.NC_nangua.Dead, "Model/NC_nangua/Dead");
			id2path.Add(R.Model.NC_nangua.Dead_pa, "Model/NC_nangua/Dead_pa");
			id2path.Add(R.Model.NC_nangua.Dead2, "Model/NC_nangua/Dead2");
			id2path.Add(R.Model.NC_nangua.Dead2_tang, "Model/NC_nangua/Dead2_tang");
			id2path.Add(R.Model.NC_nangua.Fall, "Model/NC_nangua/Fall");
			id2path.Add(R.Model.NC_nangua.FallDrag, "Model/NC_nangua/FallDrag");
			id2path.Add(R.Model.NC_nangua.FallDragHit, "Model/NC_nangua/FallDragHit");
			id2path.Add(R.Model.NC_nangua.Hit, "Model/NC_nangua/Hit");
			id2path.Add(R.Model.NC_nangua.Hit2, "Model/NC_nangua/Hit2");
			id2path.Add(R.Model.NC_nangua.HitBack, "Model/NC_nangua/HitBack");
			id2path.Add(R.Model.NC_nangua.Move, "Model/NC_nangua/Move");
			id2path.Add(R.Model.NC_nangua.Move2, "Model/NC_nangua/Move2");
			id2path.Add(R.Model.NC_nangua.NC_nangua_13, "Model/NC_nangua/NC_nangua");
			id2path.Add(R.Model.NC_nangua.Pull, "Model/NC_nangua/Pull");
			id2path.Add(R.Model.NC_nangua.Pullleft, "Model/NC_nangua/Pullleft");
			id2path.Add(R.Model.NC_nangua.Pullright, "Model/NC_nangua/Pullright");
			id2path.Add(R.Model.NC_nangua.SitUpStand, "Model/NC_nangua/SitUpStand");
			id2path.Add(R.Model.NC_nangua.Stand, "Model/NC_nangua/Stand");
			id2path.Add(R.Model.NC_nangua.StumpDown, "Model/NC_nangua/StumpDown");
			id2path.Add(R.Model.NC_nangua.StumpUp, "Model/NC_nangua/StumpUp");
			id2path.Add(R.Model.NC_nangua.SupporStand, "Model/NC_nangua/SupporStand");
			// NC_niu entries, ids 100874 to 100899. For example, Stand is 100896 and resolves to
			// "Model/NC_niu/Stand".
			id2path.Add(R.Model.NC_niu.Attack, "Model/NC_niu/Attack");
			id2path.Add(R.Model.NC_niu.Attack2, "Model/NC_niu/Attack2");
			id2path.Add(R.Model.NC_niu.Crush, "Model/NC_niu/Crush");
			id2path.Add(R.Model.NC_niu.Crush2, "Model/NC_niu/Crush2");
			id2path.Add(R.Model.NC_niu.Crush3, "Model/NC_niu/Crush3");
			id2path.Add(R.Model.NC_niu.Dead, "Model/NC_niu/Dead");
			id2path.Add(R.Model.NC_niu.Dead_pa, "Model/NC_niu/Dead_pa");
			id2path.Add(R.Model.NC_niu.Dead2, "Model/NC_niu/Dead2");
			id2path.Add(R.Model.NC_niu.Dead2_tang, "Model/NC_niu/Dead2_tang");
			id2path.Add(R.Model.NC_niu.Fall, "Model/NC_niu/Fall");
			id2path.Add(R.Model.NC_niu.FallDrag, "Model/NC_niu/FallDrag");
			id2path.Add(R.Model.NC_niu.FallDragHit, "Model/NC_niu/FallDragHit");
			id2path.Add(R.Model.NC_niu.Hit, "Model/NC_niu/Hit");
			id2path.Add(R.Model.NC_niu.Hit2, "Model/NC_niu/Hit2");
			id2path.Add(R.Model.NC_niu.HitBack, "Model/NC_niu/HitBack");
			id2path.Add(R.Model.NC_niu.Move, "Model/NC_niu/Move");
			id2path.Add(R.Model.NC_niu.Move2, "Model/NC_niu/Move2");
			id2path.Add(R.Model.NC_niu.NC_niu_830, "Model/NC_niu/NC_niu");
			id2path.Add(R.Model.NC_niu.Pull, "Model/NC_niu/Pull");
			id2path.Add(R.Model.NC_niu.Pullleft, "Model/NC_niu/Pullleft");
			id2path.Add(R.Model.NC_niu.Pullright, "Model/NC_niu/Pullright");
			id2path.Add(R.Model.NC_niu.SitUpStand, "Model/NC_niu/SitUpStand");
			id2path.Add(R.Model.NC_niu.Stand, "Model/NC_niu/Stand");
			id2path.Add(R.Model.NC_niu.StumpDown, "Model/NC_niu/StumpDown");
			id2path.Add(R.Model.NC_niu.StumpUp, "Model/NC_niu/StumpUp");
			id2path.Add(R.Model.NC_niu.SupporStand, "Model/NC_niu/SupporStand");
			// NC_nongmin entries, ids 100900 to 100925. For example, Dead2 is 100907 and resolves
			// to "Model/NC_nongmin/Dead2".
			id2path.Add(R.Model.NC_nongmin.Attack, "Model/NC_nongmin/Attack");
			id2path.Add(R.Model.NC_nongmin.Attack2, "Model/NC_nongmin/Attack2");
			id2path.Add(R.Model.NC_nongmin.Crush, "Model/NC_nongmin/Crush");
			id2path.Add(R.Model.NC_nongmin.Crush2, "Model/NC_nongmin/Crush2");
			id2path.Add(R.Model.NC_nongmin.Crush3, "Model/NC_nongmin/Crush3");
			id2path.Add(R.Model.NC_nongmin.Dead, "Model/NC_nongmin/Dead");
			id2path.Add(R.Model.NC_nongmin.Dead_pa, "Model/NC_nongmin/Dead_pa");
			id2path.Add(R.Model.NC_nongmin.Dead2, "Model/NC_nongmin/Dead2");
			id2path.Add(R.Model.NC_nongmin.Dead2_tang, "Model/NC_nongmin/Dead2_tang");
			id2path.Add(R.Model.NC_nongmin.Fall, "Model/NC_nongmin/Fall");
			id2path.Add(R.Model.NC_nongmin.FallDrag, "Model/NC_nongmin/FallDrag");
			id2path.Add(R.Model.NC_nongmin.FallDragHit, "Model/NC_nongmin/FallDragHit");
			id2path.Add(R.Model.NC_nongmin.Hit, "Model/NC_nongmin/Hit");
			id2path.Add(R.Model.NC_nongmin.Hit2, "Model/NC_nongmin/Hit2");
			id2path.Add(R.Model.NC_nongmin.HitBack, "Model/NC_nongmin/HitBack");
			id2path.Add(R.Model.NC_nongmin.Move, "Model/NC_nongmin/Move");
			id2path.Add(R.Model.NC_nongmin.Move2, "Model/NC_nongmin/Move2");
			id2path.Add(R.Model.NC_nongmin.NC_nongmin_948, "Model/NC_nongmin/NC_nongmin");
			id2path.Add(R.Model.NC_nongmin.Pull, "Model/NC_nongmin/Pull");
			id2path.Add(R.Model.NC_nongmin.Pullleft, "Model/NC_nongmin/Pullleft");
			id2path.Add(R.Model.NC_nongmin.Pullright, "Model/NC_nongmin/Pullright");
			id2path.Add(R.Model.NC_nongmin.SitUpStand, "Model/NC_nongmin/SitUpStand");
			id2path.Add(R.Model.NC_nongmin.Stand, "Model/NC_nongmin/Stand");
			id2path.Add(R.Model.NC_nongmin.StumpDown, "Model/NC_nongmin/StumpDown");
			id2path.Add(R.Model.NC_nongmin.StumpUp, "Model/NC_nongmin/StumpUp");
			id2path.Add(R.Model.NC_nongmin.SupporStand, "Model/NC_nongmin/SupporStand");
			// NC_qigai entries, ids 100926 to 100951. For example, Pullleft is 100945 and resolves
			// to "Model/NC_qigai/Pullleft".
			id2path.Add(R.Model.NC_qigai.Attack, "Model/NC_qigai/Attack");
			id2path.Add(R.Model.NC_qigai.Attack2, "Model/NC_qigai/Attack2");
			id2path.Add(R.Model.NC_qigai.Crush, "Model/NC_qigai/Crush");
			id2path.Add(R.Model.NC_qigai.Crush2, "Model/NC_qigai/Crush2");
			id2path.Add(R.Model.NC_qigai.Crush3, "Model/NC_qigai/Crush3");
			id2path.Add(R.Model.NC_qigai.Dead, "Model/NC_qigai/Dead");
			id2path.Add(R.Model.NC_qigai.Dead_pa, "Model/NC_qigai/Dead_pa");
			id2path.Add(R.Model.NC_qigai.Dead2, "Model/NC_qigai/Dead2");
			id2path.Add(R.Model.NC_qigai.Dead2_tang, "Model/NC_qigai/Dead2_tang");
			id2path.Add(R.Model.NC_qigai.Fall, "Model/NC_qigai/Fall");
			id2path.Add(R.Model.NC_qigai.FallDrag, "Model/NC_qigai/FallDrag");
			id2path.Add(R.Model.NC_qigai.FallDragHit, "Model/NC_qigai/FallDragHit");
			id2path.Add(R.Model.NC_qigai.Hit, "Model/NC_qigai/Hit");
			id2path.Add(R.Model.NC_qigai.Hit2, "Model/NC_qigai/Hit2");
			id2path.Add(R.Model.NC_qigai.HitBack, "Model/NC_qigai/HitBack");
			id2path.Add(R.Model.NC_qigai.Move, "Model/NC_qigai/Move");
			id2path.Add(R.Model.NC_qigai.Move2, "Model/NC_qigai/Move2");
			id2path.Add(R.Model.NC_qigai.NC_qigai_318, "Model/NC_qigai/NC_qigai");
			id2path.Add(R.Model.NC_qigai.Pull, "Model/NC_qigai/Pull");
			id2path.Add(R.Model.NC_qigai.Pullleft, "Model/NC_qigai/Pullleft");
			id2path.Add(R.Model.NC_qigai.Pullright, "Model/NC_qigai/Pullright");
			id2path.Add(R.Model.NC_qigai.SitUpStand, "Model/NC_qigai/SitUpStand");
			id2path.Add(R.Model.NC_qigai.Stand, "Model/NC_qigai/Stand");
			id2path.Add(R.Model.NC_qigai.StumpDown, "Model/NC_qigai/StumpDown");
			id2path.Add(R.Model.NC_qigai.StumpUp, "Model/NC_qigai/StumpUp");
			id2path.Add(R.Model.NC_qigai.SupporStand, "Model/NC_qigai/SupporStand");
			// NC_wuya entries, ids 100952 to 100962, a reduced set: Attack, Dead, Dead2, Fall,
			// Hit, Move, the folder-named field, the three Pull names and Stand. NC_wuya_556 is
			// 100958 and resolves to "Model/NC_wuya/NC_wuya".
			id2path.Add(R.Model.NC_wuya.Attack, "Model/NC_wuya/Attack");
			id2path.Add(R.Model.NC_wuya.Dead, "Model/NC_wuya/Dead");
			id2path.Add(R.Model.NC_wuya.Dead2, "Model/NC_wuya/Dead2");
			id2path.Add(R.Model.NC_wuya.Fall, "Model/NC_wuya/Fall");
			id2path.Add(R.Model.NC_wuya.Hit, "Model/NC_wuya/Hit");
			id2path.Add(R.Model.NC_wuya.Move, "Model/NC_wuya/Move");
			id2path.Add(R.Model.NC_wuya.NC_wuya_556, "Model/NC_wuya/NC_wuya");
			id2path.Add(R.Model.NC_wuya.Pull, "Model/NC_wuya/Pull");
			id2path.Add(R.Model.NC_wuya.Pullleft, "Model/NC_wuya/Pullleft");
			id2path.Add(R.Model.NC_wuya.Pullright, "Model/NC_wuya/Pullright");
			id2path.Add(R.Model.NC_wuya.Stand, "Model/NC_wuya/Stand");
			// NC_yegou entries, ids 100963 to 100988. For example, Attack is 100963, the first id
			// of this folder, and resolves to "Model/NC_yegou/Attack".
			id2path.Add(R.Model.NC_yegou.Attack, "Model/NC_yegou/Attack");
			id2path.Add(R.Model.NC_yegou.Attack2, "Model/NC_yegou/Attack2");
			id2path.Add(R.Model.NC_yegou.Crush, "Model/NC_yegou/Crush");
			id2path.Add(R.Model.NC_yegou.Crush2, "Model/NC_yegou/Crush2");
			id2path.Add(R.Model.NC_yegou.Crush3, "Model/NC_yegou/Crush3");
			id2path.Add(R.Model.NC_yegou.Dead, "Model/NC_yegou/Dead");
			id2path.Add(R.Model.NC_yegou.Dead_pa, "Model/NC_yegou/Dead_pa");
			id2path.Add(R.Model.NC_yegou.Dead2, "Model/NC_yegou/Dead2");
			id2path.Add(R.Model.NC_yegou.Dead2_tang, "Model/NC_yegou/Dead2_tang");
			id2path.Add(R.Model.NC_yegou.Fall, "Model/NC_yegou/Fall");
			id2path.Add(R.Model.NC_yegou.FallDrag, "Model/NC_yegou/FallDrag");
			id2path.Add(R.Model.NC_yegou.FallDragHit, "Model/NC_yegou/FallDragHit");
			id2path.Add(R.Model.NC_yegou.Hit, "Model/NC_yegou/Hit");
			id2path.Add(R.Model.NC_yegou.Hit2, "Model/NC_yegou/Hit2");
			id2path.Add(R.Model.NC_yegou.HitBack, "Model/NC_yegou/HitBack");
			id2path.Add(R.Model.NC_yegou.Move, "Model/NC_yegou/Move");
			id2path.Add(R.Model.NC_yegou.Move2, "Model/NC_yegou/Move2");
			id2path.Add(R.Model.NC_yegou.NC_yegou_848, "Model/NC_yegou/NC_yegou");
			id2path.Add(R.Model.NC_yegou.Pull, "Model/NC_yegou/Pull");
			id2path.Add(R.Model.NC_yegou.Pullleft, "Model/NC_yegou/Pullleft");
			id2path.Add(R.Model.NC_yegou.Pullright, "Model/NC_yegou/Pullright");
			id2path.Add(R.Model.NC_yegou.SitUpStand, "Model/NC_yegou/SitUpStand");
			id2path.Add(R.Model.NC_yegou.Stand, "Model/NC_yegou/Stand");
			id2path.Add(R.Model.NC_yegou.StumpDown, "Model/NC_yegou/StumpDown");
			id2path.Add(R.Model.NC_yegou.StumpUp, "Model/NC_yegou/StumpUp");
			id2path.Add(R.Model.NC_yegou.SupporStand, "Model/NC_yegou/SupporStand");
			// Model.skill holds two deeper folders, so these paths have three folder levels:
			// TX_CJTX (ids 100989 to 100993) and, next, TX_TTJ (100994 and 100995). The depth of
			// each path follows the depth of the class nesting; for example,
			// R.Model.skill.TX_CJTX.TX_tieban (100993) resolves to
			// "Model/skill/TX_CJTX/TX_tieban".
			id2path.Add(R.Model.skill.TX_CJTX.quantao_chufa, "Model/skill/TX_CJTX/quantao_chufa");
			id2path.Add(R.Model.skill.TX_CJTX.tieban_chufa, "Model/skill/TX_CJTX/tieban_chufa");
			id2path.Add(R.Model.skill.TX_CJTX.tieban_guanbi, "Model/skill/TX_CJTX/tieban_guanbi");
			id2path.Add(R.Model.skill.TX_CJTX.TX_quantao, "Model/skill/TX_CJTX/TX_quantao");
			id2path.Add(R.Model.skill.TX_CJTX.TX_tieban, "Model/skill/TX_CJTX/TX_tieban");
			// TX_TTJ entries: chufa is 100994, resolving to "Model/skill/TX_TTJ/chufa", and
			// TX_tuituji1 is 100995.
			id2path.Add(R.Model.skill.TX_TTJ.chufa, "Model/skill/TX_TTJ/chufa");
			id2path.Add(R.Model.skill.TX_TTJ.TX_tuituji1, "Model/skill/TX_TTJ/TX_tuituji1");
			// TK_feidie entries, ids 100996 to 101003. TK_feidie_938 is 101003 and resolves to
			// "Model/TK_feidie/TK_feidie".
			id2path.Add(R.Model.TK_feidie.Attack, "Model/TK_feidie/Attack");
			id2path.Add(R.Model.TK_feidie.Fall, "Model/TK_feidie/Fall");
			id2path.Add(R.Model.TK_feidie.Hit2, "Model/TK_feidie/Hit2");
			id2path.Add(R.Model.TK_feidie.HitBack, "Model/TK_feidie/HitBack");
			id2path.Add(R.Model.TK_feidie.Move, "Model/TK_feidie/Move");
			id2path.Add(R.Model.TK_feidie.Refresh, "Model/TK_feidie/Refresh");
			id2path.Add(R.Model.TK_feidie.Stand, "Model/TK_feidie/Stand");
			id2path.Add(R.Model.TK_feidie.TK_feidie_938, "Model/TK_feidie/TK_feidie");
			// TK_kongjie entries, ids 101004 to 101016. TK_kongjie_860 is 101016 and resolves to
			// "Model/TK_kongjie/TK_kongjie".
			id2path.Add(R.Model.TK_kongjie.Attack, "Model/TK_kongjie/Attack");
			id2path.Add(R.Model.TK_kongjie.Dead, "Model/TK_kongjie/Dead");
			id2path.Add(R.Model.TK_kongjie.Dead_pa, "Model/TK_kongjie/Dead_pa");
			id2path.Add(R.Model.TK_kongjie.Dead2, "Model/TK_kongjie/Dead2");
			id2path.Add(R.Model.TK_kongjie.Dead2_tang, "Model/TK_kongjie/Dead2_tang");
			id2path.Add(R.Model.TK_kongjie.Fall, "Model/TK_kongjie/Fall");
			id2path.Add(R.Model.TK_kongjie.Hit2, "Model/TK_kongjie/Hit2");
			id2path.Add(R.Model.TK_kongjie.HitBack, "Model/TK_kongjie/HitBack");
			id2path.Add(R.Model.TK_kongjie.Move, "Model/TK_kongjie/Move");
			id2path.Add(R.Model.TK_kongjie.SitUpStand, "Model/TK_kongjie/SitUpStand");
			id2path.Add(R.Model.TK_kongjie.Stand, "Model/TK_kongjie/Stand");
			id2path.Add(R.Model.TK_kongjie.SupporStand, "Model/TK_kongjie/SupporStand");
			id2path.Add(R.Model.TK_kongjie.TK_kongjie_860, "Model/TK_kongjie/TK_kongjie");
			// TK_xingxing entries, ids 101017 to 101029. It has the same 13 names as TK_kongjie in
			// the same order, so Attack here is 101017, exactly 13 above TK_kongjie.Attack at
			// 101004.
			id2path.Add(R.Model.TK_xingxing.Attack, "Model/TK_xingxing/Attack");
			id2path.Add(R.Model.TK_xingxing.Dead, "Model/TK_xingxing/Dead");
			id2path.Add(R.Model.TK_xingxing.Dead_pa, "Model/TK_xingxing/Dead_pa");
			id2path.Add(R.Model.TK_xingxing.Dead2, "Model/TK_xingxing/Dead2");
			id2path.Add(R.Model.TK_xingxing.Dead2_tang, "Model/TK_xingxing/Dead2_tang");
			id2path.Add(R.Model.TK_xingxing.Fall, "Model/TK_xingxing/Fall");
			id2path.Add(R.Model.TK_xingxing.Hit2, "Model/TK_xingxing/Hit2");
			id2path.Add(R.Model.TK_xingxing.HitBack, "Model/TK_xingxing/HitBack");
			id2path.Add(R.Model.TK_xingxing.Move, "Model/TK_xingxing/Move");
			id2path.Add(R.Model.TK_xingxing.SitUpStand, "Model/TK_xingxing/SitUpStand");
			id2path.Add(R.Model.TK_xingxing.Stand, "Model/TK_xingxing/Stand");
			id2path.Add(R.Model.TK_xingxing.SupporStand, "Model/TK_xingxing/SupporStand");
			id2path.Add(R.Model.TK_xingxing.TK_xingxing_484, "Model/TK_xingxing/TK_xingxing");
			// TK_yuhangyuan entries, ids 101030 to 101044. For example, Stand is 101040 and
			// resolves to "Model/TK_yuhangyuan/Stand".
			id2path.Add(R.Model.TK_yuhangyuan.Attack, "Model/TK_yuhangyuan/Attack");
			id2path.Add(R.Model.TK_yuhangyuan.Dead, "Model/TK_yuhangyuan/Dead");
			id2path.Add(R.Model.TK_yuhangyuan.Dead_pa, "Model/TK_yuhangyuan/Dead_pa");
			id2path.Add(R.Model.TK_yuhangyuan.Dead2, "Model/TK_yuhangyuan/Dead2");
			id2path.Add(R.Model.TK_yuhangyuan.Dead2_tang, "Model/TK_yuhangyuan/Dead2_tang");
			id2path.Add(R.Model.TK_yuhangyuan.Fall, "Model/TK_yuhangyuan/Fall");
			id2path.Add(R.Model.TK_yuhangyuan.Hit2, "Model/TK_yuhangyuan/Hit2");
			id2path.Add(R.Model.TK_yuhangyuan.HitBack, "Model/TK_yuhangyuan/HitBack");
			id2path.Add(R.Model.TK_yuhangyuan.Move, "Model/TK_yuhangyuan/Move");
			id2path.Add(R.Model.TK_yuhangyuan.SitUpStand, "Model/TK_yuhangyuan/SitUpStand");
			id2path.Add(R.Model.TK_yuhangyuan.Stand, "Model/TK_yuhangyuan/Stand");
			id2path.Add(R.Model.TK_yuhangyuan.SupporStand, "Model/TK_yuhangyuan/SupporStand");
			// Three assets share the folder's name stem. TK_yuhangyuan_1 and TK_yuhangyuan_2
			// resolve to names ending in a space and a digit, "TK_yuhangyuan 1" and "TK_yuhangyuan
			// 2", while TK_yuhangyuan_279 resolves to plain "TK_yuhangyuan". The part after the
			// last underscore stands for a space and digit in the first two and for nothing at all
			// in the third.
			id2path.Add(R.Model.TK_yuhangyuan.TK_yuhangyuan_1, "Model/TK_yuhangyuan/TK_yuhangyuan 1");
			id2path.Add(R.Model.TK_yuhangyuan.TK_yuhangyuan_2, "Model/TK_yuhangyuan/TK_yuhangyuan 2");
			id2path.Add(R.Model.TK_yuhangyuan.TK_yuhangyuan_279, "Model/TK_yuhangyuan/TK_yuhangyuan");
			// Model.zhujue has seven subfolders, each with its own nested class; AN comes first,
			// with ids 101045 to 101058. AN_726 resolves to "Model/zhujue/AN/AN", following the
			// same suffix rule as the model folders above.
			id2path.Add(R.Model.zhujue.AN.AN_726, "Model/zhujue/AN/AN");
			id2path.Add(R.Model.zhujue.AN.AN1, "Model/zhujue/AN/AN1");
			id2path.Add(R.Model.zhujue.AN.AN1Control, "Model/zhujue/AN/AN1Control");
			id2path.Add(R.Model.zhujue.AN.AN2, "Model/zhujue/AN/AN2");
			id2path.Add(R.Model.zhujue.AN.AN2Control, "Model/zhujue/AN/AN2Control");
			id2path.Add(R.Model.zhujue.AN.Attack0, "Model/zhujue/AN/Attack0");
			id2path.Add(R.Model.zhujue.AN.Attack1, "Model/zhujue/AN/Attack1");
			id2path.Add(R.Model.zhujue.AN.Attack2, "Model/zhujue/AN/Attack2");
			id2path.Add(R.Model.zhujue.AN.Attack3, "Model/zhujue/AN/Attack3");
			id2path.Add(R.Model.zhujue.AN.Attack4, "Model/zhujue/AN/Attack4");
			id2path.Add(R.Model.zhujue.AN.Stand, "Model/zhujue/AN/Stand");
			id2path.Add(R.Model.zhujue.AN.update, "Model/zhujue/AN/update");
			id2path.Add(R.Model.zhujue.AN.update0, "Model/zhujue/AN/update0");
			id2path.Add(R.Model.zhujue.AN.update1, "Model/zhujue/AN/update1");
			// zhujue.board entries, ids 101059 to 101064. board_110 resolves to
			// "Model/zhujue/board/board", and the other five keep their full names in the path.
			id2path.Add(R.Model.zhujue.board.board_110, "Model/zhujue/board/board");
			id2path.Add(R.Model.zhujue.board.board_chongfeng, "Model/zhujue/board/board_chongfeng");
			id2path.Add(R.Model.zhujue.board.board_huojian, "Model/zhujue/board/board_huojian");
			id2path.Add(R.Model.zhujue.board.board_juji, "Model/zhujue/board/board_juji");
			id2path.Add(R.Model.zhujue.board.board_sandan, "Model/zhujue/board/board_sandan");
			id2path.Add(R.Model.zhujue.board.board_zhongji, "Model/zhujue/board/board_zhongji");
			// zhujue.GT entries, ids 101065 to 101078. GT_210 is 101070 and resolves to
			// "Model/zhujue/GT/GT".
			id2path.Add(R.Model.zhujue.GT.Attack0, "Model/zhujue/GT/Attack0");
			id2path.Add(R.Model.zhujue.GT.Attack1, "Model/zhujue/GT/Attack1");
			id2path.Add(R.Model.zhujue.GT.Attack2, "Model/zhujue/GT/Attack2");
			id2path.Add(R.Model.zhujue.GT.Attack3, "Model/zhujue/GT/Attack3");
			id2path.Add(R.Model.zhujue.GT.Attack4, "Model/zhujue/GT/Attack4");
			id2path.Add(R.Model.zhujue.GT.GT_210, "Model/zhujue/GT/GT");
			id2path.Add(R.Model.zhujue.GT.GT1, "Model/zhujue/GT/GT1");
			id2path.Add(R.Model.zhujue.GT.GT1Control, "Model/zhujue/GT/GT1Control");
			id2path.Add(R.Model.zhujue.GT.GT2, "Model/zhujue/GT/GT2");
			id2path.Add(R.Model.zhujue.GT.GT2Control, "Model/zhujue/GT/GT2Control");
			id2path.Add(R.Model.zhujue.GT.Stand, "Model/zhujue/GT/Stand");
			id2path.Add(R.Model.zhujue.GT.update, "Model/zhujue/GT/update");
			id2path.Add(R.Model.zhujue.GT.update0, "Model/zhujue/GT/update0");
			id2path.Add(R.Model.zhujue.GT.update1, "Model/zhujue/GT/update1");
			// zhujue.LL entries, ids 101079 to 101092. LL_723 is 101084 and resolves to
			// "Model/zhujue/LL/LL". The numbered assets in this folder are loli1 and loli2, not
			// names built on the folder.
			id2path.Add(R.Model.zhujue.LL.Attack0, "Model/zhujue/LL/Attack0");
			id2path.Add(R.Model.zhujue.LL.Attack1, "Model/zhujue/LL/Attack1");
			id2path.Add(R.Model.zhujue.LL.Attack2, "Model/zhujue/LL/Attack2");
			id2path.Add(R.Model.zhujue.LL.Attack3, "Model/zhujue/LL/Attack3");
			id2path.Add(R.Model.zhujue.LL.Attack4, "Model/zhujue/LL/Attack4");
			id2path.Add(R.Model.zhujue.LL.LL_723, "Model/zhujue/LL/LL");
			id2path.Add(R.Model.zhujue.LL.LL1Control, "Model/zhujue/LL/LL1Control");
			id2path.Add(R.Model.zhujue.LL.LL2Control, "Model/zhujue/LL/LL2Control");
			id2path.Add(R.Model.zhujue.LL.loli1, "Model/zhujue/LL/loli1");
			id2path.Add(R.Model.zhujue.LL.loli2, "Model/zhujue/LL/loli2");
			id2path.Add(R.Model.zhujue.LL.Stand, "Model/zhujue/LL/Stand");
			id2path.Add(R.Model.zhujue.LL.update, "Model/zhujue/LL/update");
			id2path.Add(R.Model.zhujue.LL.update0, "Model/zhujue/LL/update0");
			id2path.Add(R.Model.zhujue.LL.update1, "Model/zhujue/LL/update1");
			// zhujue.LZ entries, ids 101093 to 101106. This class is R.Model.zhujue.LZ and is
			// separate from the R.Model.LZ_* folders above. LZ_189 is 101098 and resolves to
			// "Model/zhujue/LZ/LZ".
			id2path.Add(R.Model.zhujue.LZ.Attack0, "Model/zhujue/LZ/Attack0");
			id2path.Add(R.Model.zhujue.LZ.Attack1, "Model/zhujue/LZ/Attack1");
			id2path.Add(R.Model.zhujue.LZ.Attack2, "Model/zhujue/LZ/Attack2");
			id2path.Add(R.Model.zhujue.LZ.Attack3, "Model/zhujue/LZ/Attack3");
			id2path.Add(R.Model.zhujue.LZ.Attack4, "Model/zhujue/LZ/Attack4");
			id2path.Add(R.Model.zhujue.LZ.LZ_189, "Model/zhujue/LZ/LZ");
			id2path.Add(R.Model.zhujue.LZ.LZ1, "Model/zhujue/LZ/LZ1");
			id2path.Add(R.Model.zhujue.LZ.LZ1Control, "Model/zhujue/LZ/LZ1Control");
			id2path.Add(R.Model.zhujue.LZ.LZ2, "Model/zhujue/LZ/LZ2");
			id2path.Add(R.Model.zhujue.LZ.LZ2Control, "Model/zhujue/LZ/LZ2Control");
			id2path.Add(R.Model.zhujue.LZ.Stand, "Model/zhujue/LZ/Stand");
			id2path.Add(R.Model.zhujue.LZ.update, "Model/zhujue/LZ/update");
			id2path.Add(R.Model.zhujue.LZ.update0, "Model/zhujue/LZ/update0");
			id2path.Add(R.Model.zhujue.LZ.update1, "Model/zhujue/LZ/update1");
			// zhujue.NJ entries, ids 101107 to 101120. NJ_544 is 101112 and resolves to
			// "Model/zhujue/NJ/NJ".
			id2path.Add(R.Model.zhujue.NJ.Attack0, "Model/zhujue/NJ/Attack0");
			id2path.Add(R.Model.zhujue.NJ.Attack1, "Model/zhujue/NJ/Attack1");
			id2path.Add(R.Model.zhujue.NJ.Attack2, "Model/zhujue/NJ/Attack2");
			id2path.Add(R.Model.zhujue.NJ.Attack3, "Model/zhujue/NJ/Attack3");
			id2path.Add(R.Model.zhujue.NJ.Attack4, "Model/zhujue/NJ/Attack4");
			id2path.Add(R.Model.zhujue.NJ.NJ_544, "Model/zhujue/NJ/NJ");
			id2path.Add(R.Model.zhujue.NJ.NJ1, "Model/zhujue/NJ/NJ1");
			id2path.Add(R.Model.zhujue.NJ.NJ1Control, "Model/zhujue/NJ/NJ1Control");
			id2path.Add(R.Model.zhujue.NJ.NJ2, "Model/zhujue/NJ/NJ2");
			id2path.Add(R.Model.zhujue.NJ.NJ2Control, "Model/zhujue/NJ/NJ2Control");
			id2path.Add(R.Model.zhujue.NJ.Stand, "Model/zhujue/NJ/Stand");
			id2path.Add(R.Model.zhujue.NJ.update, "Model/zhujue/NJ/update");
			id2path.Add(R.Model.zhujue.NJ.update0, "Model/zhujue/NJ/update0");
			id2path.Add(R.Model.zhujue.NJ.update1, "Model/zhujue/NJ/update1");
			// zhujue.Tex entries, ids 101121 to 101151. There are five name stems with _wq1 to
			// _wq6 each, which makes 30 entries, plus UI_ZDCJ_paizi_zhongjiqiang. Within one stem
			// the six ids are consecutive; for example, loli_wq1 is 101139 and loli_wq6 is 101144.
			id2path.Add(R.Model.zhujue.Tex.anuo_wq1, "Model/zhujue/Tex/anuo_wq1");
			id2path.Add(R.Model.zhujue.Tex.anuo_wq2, "Model/zhujue/Tex/anuo_wq2");
			id2path.Add(R.Model.zhujue.Tex.anuo_wq3, "Model/zhujue/Tex/anuo_wq3");
			id2path.Add(R.Model.zhujue.Tex.anuo_wq4, "Model/zhujue/Tex/anuo_wq4");
			id2path.Add(R.Model.zhujue.Tex.anuo_wq5, "Model/zhujue/Tex/anuo_wq5");
			id2path.Add(R.Model.zhujue.Tex.anuo_wq6, "Model/zhujue/Tex/anuo_wq6");
			id2path.Add(R.Model.zhujue.Tex.guangtou_wq1, "Model/zhujue/Tex/guangtou_wq1");
			id2path.Add(R.Model.zhujue.Tex.guangtou_wq2, "Model/zhujue/Tex/guangtou_wq2");
			id2path.Add(R.Model.zhujue.Tex.guangtou_wq3, "Model/zhujue/Tex/guangtou_wq3");
			id2path.Add(R.Model.zhujue.Tex.guangtou_wq4, "Model/zhujue/Tex/guangtou_wq4");
			id2path.Add(R.Model.zhujue.Tex.guangtou_wq5, "Model/zhujue/Tex/guangtou_wq5");
			id2path.Add(R.Model.zhujue.Tex.guangtou_wq6, "Model/zhujue/Tex/guangtou_wq6");
			id2path.Add(R.Model.zhujue.Tex.laozhao_wq1, "Model/zhujue/Tex/laozhao_wq1");
			id2path.Add(R.Model.zhujue.Tex.laozhao_wq2, "Model/zhujue/Tex/laozhao_wq2");
			id2path.Add(R.Model.zhujue.Tex.laozhao_wq3, "Model/zhujue/Tex/laozhao_wq3");
			id2path.Add(R.Model.zhujue.Tex.laozhao_wq4, "Model/zhujue/Tex/laozhao_wq4");
			id2path.Add(R.Model.zhujue.Tex.laozhao_wq5, "Model/zhujue/Tex/laozhao_wq5");
			id2path.Add(R.Model.zhujue.Tex.laozhao_wq6, "Model/zhujue/Tex/laozhao_wq6");
			id2path.Add(R.Model.zhujue.Tex.loli_wq1, "Model/zhujue/Tex/loli_wq1");
			id2path.Add(R.Model.zhujue.Tex.loli_wq2, "Model/zhujue/Tex/loli_wq2");
			id2path.Add(R.Model.zhujue.Tex.loli_wq3, "Model/zhujue/Tex/loli_wq3");
			id2path.Add(R.Model.zhujue.Tex.loli_wq4, "Model/zhujue/Tex/loli_wq4");
			id2path.Add(R.Model.zhujue.Tex.loli_wq5, "Model/zhujue/Tex/loli_wq5");
			id2path.Add(R.Model.zhujue.Tex.loli_wq6, "Model/zhujue/Tex/loli_wq6");
			id2path.Add(R.Model.zhujue.Tex.nvjing_wq1, "Model/zhujue/Tex/nvjing_wq1");
			id2path.Add(R.Model.zhujue.Tex.nvjing_wq2, "Model/zhujue/Tex/nvjing_wq2");
			id2path.Add(R.Model.zhujue.Tex.nvjing_wq3, "Model/zhujue/Tex/nvjing_wq3");
			id2path.Add(R.Model.zhujue.Tex.nvjing_wq4, "Model/zhujue/Tex/nvjing_wq4");
			id2path.Add(R.Model.zhujue.Tex.nvjing_wq5, "Model/zhujue/Tex/nvjing_wq5");
			id2path.Add(R.Model.zhujue.Tex.nvjing_wq6, "Model/zhujue/Tex/nvjing_wq6");
			id2path.Add(R.Model.zhujue.Tex.UI_ZDCJ_paizi_zhongjiqiang, "Model/zhujue/Tex/UI_ZDCJ_paizi_zhongjiqiang");
			// Scenes entries start with Box (101152) and Slider (101153), which sit directly in
			// "Scenes/"; the nested scene folders follow.
			id2path.Add(R.Scenes.Box, "Scenes/Box");
			id2path.Add(R.Scenes.Slider, "Scenes/Slider");
			// ChengShi entries, ids 101154 and 101155. Folder capitalisation in the paths follows
			// the class names exactly: "Scenes/ChengShi/" here, "Scenes/Gongchang/" below.
			id2path.Add(R.Scenes.ChengShi.chengshi_lu, "Scenes/ChengShi/chengshi_lu");
			id2path.Add(R.Scenes.ChengShi.chengshi_zhongjing, "Scenes/ChengShi/chengshi_zhongjing");
			// Scenes.Common.Car entries, ids 101156 to 101164, two folder levels below "Scenes/".
			// The fields are declared as _0, _100, _50 for each of the three stems, so Car1_50 is
			// 101158, after Car1_100 at 101157. The number in each name belongs to the asset name
			// and does not order the ids numerically.
			id2path.Add(R.Scenes.Common.Car.Car1_0, "Scenes/Common/Car/Car1_0");
			id2path.Add(R.Scenes.Common.Car.Car1_100, "Scenes/Common/Car/Car1_100");
			id2path.Add(R.Scenes.Common.Car.Car1_50, "Scenes/Common/Car/Car1_50");
			id2path.Add(R.Scenes.Common.Car.Car2_0, "Scenes/Common/Car/Car2_0");
			id2path.Add(R.Scenes.Common.Car.Car2_100, "Scenes/Common/Car/Car2_100");
			id2path.Add(R.Scenes.Common.Car.Car2_50, "Scenes/Common/Car/Car2_50");
			id2path.Add(R.Scenes.Common.Car.Car3_0, "Scenes/Common/Car/Car3_0");
			id2path.Add(R.Scenes.Common.Car.Car3_100, "Scenes/Common/Car/Car3_100");
			id2path.Add(R.Scenes.Common.Car.Car3_50, "Scenes/Common/Car/Car3_50");
			// Gongchang entries: gongchang_lu is 101165 and gongchang_zhongjing is 101166.
			id2path.Add(R.Scenes.Gongchang.gongchang_lu, "Scenes/Gongchang/gongchang_lu");
			id2path.Add(R.Scenes.Gongchang.gongchang_zhongjing, "Scenes/Gongchang/gongchang_zhongjing");
			// GuZhen entries, ids 101167 and 101168.
			id2path.Add(R.Scenes.GuZhen.guzhen_lu, "Scenes/GuZhen/guzhen_lu");
			id2path.Add(R.Scenes.GuZhen.guzhen_zhongjing, "Scenes/GuZhen/guzhen_zhongjing");
			// NongChang entries, ids 101169 to 101171. This is the only scene folder here with a
			// third asset, nongchang_qianjing.
			id2path.Add(R.Scenes.NongChang.nongchang_lu, "Scenes/NongChang/nongchang_lu");
			id2path.Add(R.Scenes.NongChang.nongchang_qianjing, "Scenes/NongChang/nongchang_qianjing");
			id2path.Add(R.Scenes.NongChang.nongchang_zhongjing, "Scenes/NongChang/nongchang_zhongjing");
			// SenLin entries, ids 101172 and 101173.
			id2path.Add(R.Scenes.SenLin.senlin_lu, "Scenes/SenLin/senlin_lu");
			id2path.Add(R.Scenes.SenLin.senlin_zhongjing, "Scenes/SenLin/senlin_zhongjing");
			// ShaMo entries, ids 101174 and 101175.
			id2path.Add(R.Scenes.ShaMo.shamo_lu, "Scenes/ShaMo/shamo_lu");
			id2path.Add(R.Scenes.ShaMo.shamo_zhongjing, "Scenes/ShaMo/shamo_zhongjing");
			// TaiKong entries, ids 101176 and 101177, the last of the Scenes range.
			id2path.Add(R.Scenes.TaiKong.taikong_lu, "Scenes/TaiKong/taikong_lu");
			id2path.Add(R.Scenes.TaiKong.taikong_zhongjing, "Scenes/TaiKong/taikong_zhongjing");
			// R.SDK holds one id, 101178, which resolves to "SDK/GAv4".
			id2path.Add(R.SDK.GAv4, "SDK/GAv4");
			// Sound.Arms entries, ids 101179 to 101186. jujiqiang and zhongjiqiang also exist
			// under Sound.Skillmusic, with other ids (101219 and 101240) and other paths, so the
			// class prefix decides which clip is loaded.
			id2path.Add(R.Sound.Arms.huandan_jiqiang, "Sound/Arms/huandan_jiqiang");
			id2path.Add(R.Sound.Arms.huandan_jujiqiang, "Sound/Arms/huandan_jujiqiang");
			id2path.Add(R.Sound.Arms.huandan_sandanqiang, "Sound/Arms/huandan_sandanqiang");
			id2path.Add(R.Sound.Arms.huandan_zhongjiqiang, "Sound/Arms/huandan_zhongjiqiang");
			id2path.Add(R.Sound.Arms.jiqiang, "Sound/Arms/jiqiang");
			id2path.Add(R.Sound.Arms.jujiqiang, "Sound/Arms/jujiqiang");
			id2path.Add(R.Sound.Arms.sandanqiang, "Sound/Arms/sandanqiang");
			id2path.Add(R.Sound.Arms.zhongjiqiang, "Sound/Arms/zhongjiqiang");
			// Sound.Backmusic entries, ids 101187 to 101194. For example, denglu is 101189 and
			// resolves to "Sound/Backmusic/denglu".
			id2path.Add(R.Sound.Backmusic.chengshiboss, "Sound/Backmusic/chengshiboss");
			id2path.Add(R.Sound.Backmusic.chengshiguai, "Sound/Backmusic/chengshiguai");
			id2path.Add(R.Sound.Backmusic.denglu, "Sound/Backmusic/denglu");
			id2path.Add(R.Sound.Backmusic.gongchangboss, "Sound/Backmusic/gongchangboss");
			id2path.Add(R.Sound.Backmusic.gongchangguai, "Sound/Backmusic/gongchangguai");
			id2path.Add(R.Sound.Backmusic.nongchangboss, "Sound/Backmusic/nongchangboss");
			id2path.Add(R.Sound.Backmusic.nongchangguai, "Sound/Backmusic/nongchangguai");
			id2path.Add(R.Sound.Backmusic.nongchangshengliyin, "Sound/Backmusic/nongchangshengliyin");
			// Sound.Monster entries, ids 101195 to 101212, including numbered stems such as nan_1
			// to nan_8 (101197 to 101204) and nv_1 to nv_4 (101206 to 101209).
			id2path.Add(R.Sound.Monster.gou_1, "Sound/Monster/gou_1");
			id2path.Add(R.Sound.Monster.laoshu_1, "Sound/Monster/laoshu_1");
			id2path.Add(R.Sound.Monster.nan_1, "Sound/Monster/nan_1");
			id2path.Add(R.Sound.Monster.nan_2, "Sound/Monster/nan_2");
			id2path.Add(R.Sound.Monster.nan_3, "Sound/Monster/nan_3");
			id2path.Add(R.Sound.Monster.nan_4, "Sound/Monster/nan_4");
			id2path.Add(R.Sound.Monster.nan_5, "Sound/Monster/nan_5");
			id2path.Add(R.Sound.Monster.nan_6, "Sound/Monster/nan_6");
			id2path.Add(R.Sound.Monster.nan_7, "Sound/Monster/nan_7");
			id2path.Add(R.Sound.Monster.nan_8, "Sound/Monster/nan_8");
			id2path.Add(R.Sound.Monster.niu_1, "Sound/Monster/niu_1");
			id2path.Add(R.Sound.Monster.nv_1, "Sound/Monster/nv_1");
			id2path.Add(R.Sound.Monster.nv_2, "Sound/Monster/nv_2");
			id2path.Add(R.Sound.Monster.nv_3, "Sound/Monster/nv_3");
			id2path.Add(R.Sound.Monster.nv_4, "Sound/Monster/nv_4");
			id2path.Add(R.Sound.Monster.siwang_1, "Sound/Monster/siwang_1");
			id2path.Add(R.Sound.Monster.siwang_2, "Sound/Monster/siwang_2");
			id2path.Add(R.Sound.Monster.wuya_1, "Sound/Monster/wuya_1");
			// Sound.Skillmusic entries, ids 101213 to 101241. For example, Skill_LongJuanFeng is
			// 101230 and resolves to "Sound/Skillmusic/Skill_LongJuanFeng".
			id2path.Add(R.Sound.Skillmusic.anzhidilei, "Sound/Skillmusic/anzhidilei");
			id2path.Add(R.Sound.Skillmusic.baofengxue, "Sound/Skillmusic/baofengxue");
			id2path.Add(R.Sound.Skillmusic.dihuo, "Sound/Skillmusic/dihuo");
			id2path.Add(R.Sound.Skillmusic.dileibaozha, "Sound/Skillmusic/dileibaozha");
			id2path.Add(R.Sound.Skillmusic.heidongchuxian, "Sound/Skillmusic/heidongchuxian");
			id2path.Add(R.Sound.Skillmusic.heidongxiwu, "Sound/Skillmusic/heidongxiwu");
			id2path.Add(R.Sound.Skillmusic.jujiqiang, "Sound/Skillmusic/jujiqiang");
			id2path.Add(R.Sound.Skillmusic.qiaoqiaoban, "Sound/Skillmusic/qiaoqiaoban");
			id2path.Add(R.Sound.Skillmusic.Skill_BFX_bingkuai, "Sound/Skillmusic/Skill_BFX_bingkuai");
			id2path.Add(R.Sound.Skillmusic.Skill_BFX_guafeng, "Sound/Skillmusic/Skill_BFX_guafeng");
			id2path.Add(R.Sound.Skillmusic.Skill_ChanChe, "Sound/Skillmusic/Skill_ChanChe");
			id2path.Add(R.Sound.Skillmusic.Skill_DiLei_anfang, "Sound/Skillmusic/Skill_DiLei_anfang");
			id2path.Add(R.Sound.Skillmusic.Skill_DiLei_baozha, "Sound/Skillmusic/Skill_DiLei_baozha");
			id2path.Add(R.Sound.Skillmusic.Skill_HeDan_baozha, "Sound/Skillmusic/Skill_HeDan_baozha");
			id2path.Add(R.Sound.Skillmusic.Skill_HeDan_luoxia, "Sound/Skillmusic/Skill_HeDan_luoxia");
			id2path.Add(R.Sound.Skillmusic.Skill_HJYH_baozha, "Sound/Skillmusic/Skill_HJYH_baozha");
			id2path.Add(R.Sound.Skillmusic.Skill_HJYH_fangfei, "Sound/Skillmusic/Skill_HJYH_fangfei");
			id2path.Add(R.Sound.Skillmusic.Skill_LongJuanFeng, "Sound/Skillmusic/Skill_LongJuanFeng");
			id2path.Add(R.Sound.Skillmusic.Skill_LuoShi_luoxia, "Sound/Skillmusic/Skill_LuoShi_luoxia");
			id2path.Add(R.Sound.Skillmusic.Skill_LuoShi_suilie, "Sound/Skillmusic/Skill_LuoShi_suilie");
			id2path.Add(R.Sound.Skillmusic.Skill_RLWD, "Sound/Skillmusic/Skill_RLWD");
			id2path.Add(R.Sound.Skillmusic.Skill_SDFB, "Sound/Skillmusic/Skill_SDFB");
			id2path.Add(R.Sound.Skillmusic.Skill_ShiXue, "Sound/Skillmusic/Skill_ShiXue");
			id2path.Add(R.Sound.Skillmusic.Skill_XiuLi, "Sound/Skillmusic/Skill_XiuLi");
			id2path.Add(R.Sound.Skillmusic.tanhuangtanchu, "Sound/Skillmusic/tanhuangtanchu");
			id2path.Add(R.Sound.Skillmusic.zhaohuanwuya1, "Sound/Skillmusic/zhaohuanwuya1");
			id2path.Add(R.Sound.Skillmusic.zhaohuanwuya2, "Sound/Skillmusic/zhaohuanwuya2");
			id2path.Add(R.Sound.Skillmusic.zhongjiqiang, "Sound/Skillmusic/zhongjiqiang");
			id2path.Add(R.Sound.Skillmusic.zhuqiang, "Sound/Skillmusic/zhuqiang");
			// Sound.Uimusic entries, ids 101242 to 101247. For example, anniu is 101242 and
			// resolves to "Sound/Uimusic/anniu".
			id2path.Add(R.Sound.Uimusic.anniu, "Sound/Uimusic/anniu");
			id2path.Add(R.Sound.Uimusic.gongneng, "Sound/Uimusic/gongneng");
			id2path.Add(R.Sound.Uimusic.jinbihuode, "Sound/Uimusic/jinbihuode");
			id2path.Add(R.Sound.Uimusic.shengji, "Sound/Uimusic/shengji");
			id2path.Add(R.Sound.Uimusic.wupinhuode, "Sound/Uimusic/wupinhuode");
			id2path.Add(R.Sound.Uimusic.zuanshihuode, "Sound/Uimusic/zuanshihuode");
			// Sound.Zhandou entries, ids 101248 to 101256. For example, shengli is 101254; it
			// shares its name with R.Model.LZ_UI_dongzuo1.shengli (100721) but resolves to
			// "Sound/Zhandou/shengli".
			id2path.Add(R.Sound.Zhandou.baojing, "Sound/Zhandou/baojing");
			id2path.Add(R.Sound.Zhandou.beiji, "Sound/Zhandou/beiji");
			id2path.Add(R.Sound.Zhandou.daiji1, "Sound/Zhandou/daiji1");
			id2path.Add(R.Sound.Zhandou.daiji2, "Sound/Zhandou/daiji2");
			id2path.Add(R.Sound.Zhandou.daota, "Sound/Zhandou/daota");
			id2path.Add(R.Sound.Zhandou.jianjiao, "Sound/Zhandou/jianjiao");
			id2path.Add(R.Sound.Zhandou.shengli, "Sound/Zhandou/shengli");
			id2path.Add(R.Sound.Zhandou.shibai, "Sound/Zhandou/shibai");
			id2path.Add(R.Sound.Zhandou.shousun, "Sound/Zhandou/shousun");
			// UI.MainUI entries, ids 101257 to 101303. Many asset names here contain spaces, and
			// their field names replace each space with an underscore: bangzhu_che (101257)
			// resolves to "UI/MainUI/bangzhu che". Names without spaces, such as UIBloodPanel_x
			// and meiri, keep the same form in field and path.
			id2path.Add(R.UI.MainUI.bangzhu_che, "UI/MainUI/bangzhu che");
			id2path.Add(R.UI.MainUI.bangzhu_jiesuan, "UI/MainUI/bangzhu jiesuan");
			id2path.Add(R.UI.MainUI.bangzhu_jineng, "UI/MainUI/bangzhu jineng");
			id2path.Add(R.UI.MainUI.bangzhu_juese, "UI/MainUI/bangzhu juese");
			id2path.Add(R.UI.MainUI.duihuakuang, "UI/MainUI/duihuakuang");
			// This path ends with a space, "UI/MainUI/jiesuan jiemian ", which is why the field
			// name ends with an underscore. The trailing space is part of the string passed to
			// Resources.Load and must stay as long as the asset keeps that name.
			id2path.Add(R.UI.MainUI.jiesuan_jiemian_, "UI/MainUI/jiesuan jiemian ");
			id2path.Add(R.UI.MainUI.jineng_shengji, "UI/MainUI/jineng shengji");
			id2path.Add(R.UI.MainUI.jineng_xuanze, "UI/MainUI/jineng xuanze");
			id2path.Add(R.UI.MainUI.juese_shengji, "UI/MainUI/juese shengji");
			id2path.Add(R.UI.MainUI.meiri, "UI/MainUI/meiri");
			id2path.Add(R.UI.MainUI.NewPlayerPanel, "UI/MainUI/NewPlayerPanel");
			id2path.Add(R.UI.MainUI.shangcheng, "UI/MainUI/shangcheng");
			id2path.Add(R.UI.MainUI.shezhi_jiemian, "UI/MainUI/shezhi jiemian");
			id2path.Add(R.UI.MainUI.UIBattleBillboard, "UI/MainUI/UIBattleBillboard");
			id2path.Add(R.UI.MainUI.UIBattleResult, "UI/MainUI/UIBattleResult");
			id2path.Add(R.UI.MainUI.UIBattleScene, "UI/MainUI/UIBattleScene");
			id2path.Add(R.UI.MainUI.UIBattleScene_old, "UI/MainUI/UIBattleScene_old");
			id2path.Add(R.UI.MainUI.UIBloodPanel, "UI/MainUI/UIBloodPanel");
			id2path.Add(R.UI.MainUI.UIBloodPanel_x, "UI/MainUI/UIBloodPanel_x");
			id2path.Add(R.UI.MainUI.UIBuildingHUD, "UI/MainUI/UIBuildingHUD");
			id2path.Add(R.UI.MainUI.UIChariotEquipPanel, "UI/MainUI/UIChariotEquipPanel");
			id2path.Add(R.UI.MainUI.UIDailyPanel, "UI/MainUI/UIDailyPanel");
			id2path.Add(R.UI.MainUI.UIDailyResultPanel, "UI/MainUI/UIDailyResultPanel");
			id2path.Add(R.UI.MainUI.UIEquipUpgradePanel, "UI/MainUI/UIEquipUpgradePanel");
			id2path.Add(R.UI.MainUI.UIGuidePanel, "UI/MainUI/UIGuidePanel");
			id2path.Add(R.UI.MainUI.UIHelpPanel, "UI/MainUI/UIHelpPanel");
			// UILevel here is a field of MainUI (101283) that resolves to "UI/MainUI/UILevel".
			// R.UI.UILevel further down is a nested class with its own six ids under
			// "UI/UILevel/".
			id2path.Add(R.UI.MainUI.UILevel, "UI/MainUI/UILevel");
			id2path.Add(R.UI.MainUI.UILevelHelpPanel, "UI/MainUI/UILevelHelpPanel");
			id2path.Add(R.UI.MainUI.UIMailPanel, "UI/MainUI/UIMailPanel");
			id2path.Add(R.UI.MainUI.UIMessageRoot, "UI/MainUI/UIMessageRoot");
			id2path.Add(R.UI.MainUI.UINetWorkPanel, "UI/MainUI/UINetWorkPanel");
			id2path.Add(R.UI.MainUI.UINewRolePanel, "UI/MainUI/UINewRolePanel");
			id2path.Add(R.UI.MainUI.UINewRolePanel2, "UI/MainUI/UINewRolePanel2");
			id2path.Add(R.UI.MainUI.UINoticePanel, "UI/MainUI/UINoticePanel");
			id2path.Add(R.UI.MainUI.UIPlayerLvUpPanel, "UI/MainUI/UIPlayerLvUpPanel");
			id2path.Add(R.UI.MainUI.UIPlayerUpgradePanel, "UI/MainUI/UIPlayerUpgradePanel");
			id2path.Add(R.UI.MainUI.UIRoleUpgradePanel, "UI/MainUI/UIRoleUpgradePanel");
			id2path.Add(R.UI.MainUI.UISettingPanel, "UI/MainUI/UISettingPanel");
			id2path.Add(R.UI.MainUI.UIShopWindow, "UI/MainUI/UIShopWindow");
			id2path.Add(R.UI.MainUI.UISkillUpgradePanel, "UI/MainUI/UISkillUpgradePanel");
			id2path.Add(R.UI.MainUI.UIStartPanel, "UI/MainUI/UIStartPanel");
			id2path.Add(R.UI.MainUI.UIWeaponsListPanel, "UI/MainUI/UIWeaponsListPanel");
			id2path.Add(R.UI.MainUI.xinshouyindao, "UI/MainUI/xinshouyindao");
			id2path.Add(R.UI.MainUI.youxiang, "UI/MainUI/youxiang");
			id2path.Add(R.UI.MainUI.zanting_jiemian, "UI/MainUI/zanting jiemian");
			id2path.Add(R.UI.MainUI.zhanche_peibei, "UI/MainUI/zhanche peibei");
			id2path.Add(R.UI.MainUI.zhuangbei_shengji, "UI/MainUI/zhuangbei shengji");
			// UI.ui entries, ids 101304 to 101323, all starting with "UI/ui/UI_GKXX_". For
			// example, UI_GKXX_suoluetu_meiri is 101320 and resolves to
			// "UI/ui/UI_GKXX_suoluetu_meiri".
			id2path.Add(R.UI.ui.UI_GKXX_guankadatu_chengshi, "UI/ui/UI_GKXX_guankadatu_chengshi");
			id2path.Add(R.UI.ui.UI_GKXX_guankadatu_gongchang, "UI/ui/UI_GKXX_guankadatu_gongchang");
			id2path.Add(R.UI.ui.UI_GKXX_guankadatu_kongbuguzhen, "UI/ui/UI_GKXX_guankadatu_kongbuguzhen");
			id2path.Add(R.UI.ui.UI_GKXX_guankadatu_nongchang, "UI/ui/UI_GKXX_guankadatu_nongchang");
			id2path.Add(R.UI.ui.UI_GKXX_guankadatu_shamo, "UI/ui/UI_GKXX_guankadatu_shamo");
			id2path.Add(R.UI.ui.UI_GKXX_guankadatu_shulin, "UI/ui/UI_GKXX_guankadatu_shulin");
			id2path.Add(R.UI.ui.UI_GKXX_guankadatu_zhezhao, "UI/ui/UI_GKXX_guankadatu_zhezhao");
			id2path.Add(R.UI.ui.UI_GKXX_suoluetu_bossgongchang, "UI/ui/UI_GKXX_suoluetu_bossgongchang");
			id2path.Add(R.UI.ui.UI_GKXX_suoluetu_bosskongbuguzhen, "UI/ui/UI_GKXX_suoluetu_bosskongbuguzhen");
			id2path.Add(R.UI.ui.UI_GKXX_suoluetu_bossnchengshi, "UI/ui/UI_GKXX_suoluetu_bossnchengshi");
			id2path.Add(R.UI.ui.UI_GKXX_suoluetu_bossnongchang, "UI/ui/UI_GKXX_suoluetu_bossnongchang");
			id2path.Add(R.UI.ui.UI_GKXX_suoluetu_bossshamo, "UI/ui/UI_GKXX_suoluetu_bossshamo");
			id2path.Add(R.UI.ui.UI_GKXX_suoluetu_bossshulin, "UI/ui/UI_GKXX_suoluetu_bossshulin");
			id2path.Add(R.UI.ui.UI_GKXX_suoluetu_chengshi, "UI/ui/UI_GKXX_suoluetu_chengshi");
			id2path.Add(R.UI.ui.UI_GKXX_suoluetu_gongchang, "UI/ui/UI_GKXX_suoluetu_gongchang");
			id2path.Add(R.UI.ui.UI_GKXX_suoluetu_kongbuguzhen, "UI/ui/UI_GKXX_suoluetu_kongbuguzhen");
			id2path.Add(R.UI.ui.UI_GKXX_suoluetu_meiri, "UI/ui/UI_GKXX_suoluetu_meiri");
			id2path.Add(R.UI.ui.UI_GKXX_suoluetu_nongchang, "UI/ui/UI_GKXX_suoluetu_nongchang");
			id2path.Add(R.UI.ui.UI_GKXX_suoluetu_shamo, "UI/ui/UI_GKXX_suoluetu_shamo");
			id2path.Add(R.UI.ui.UI_GKXX_suoluetu_shulin, "UI/ui/UI_GKXX_suoluetu_shulin");
			// UI.UILevel entries, ids 101324 to 101329. The field names end in 501 to 506 and so
			// do the paths; unlike the model-folder suffixes, these digits are part of the asset
			// names. For example, LevelModel_503 is 101326 and resolves to
			// "UI/UILevel/LevelModel_503".
			id2path.Add(R.UI.UILevel.LevelModel_501, "UI/UILevel/LevelModel_501");
			id2path.Add(R.UI.UILevel.LevelModel_502, "UI/UILevel/LevelModel_502");
			id2path.Add(R.UI.UILevel.LevelModel_503, "UI/UILevel/LevelModel_503");
			id2path.Add(R.UI.UILevel.LevelModel_504, "UI/UILevel/LevelModel_504");
			id2path.Add(R.UI.UILevel.LevelModel_505, "UI/UILevel/LevelModel_505");
			id2path.Add(R.UI.UILevel.LevelModel_506, "UI/UILevel/LevelModel_506");
			// NTools.resources entries, with three subfolders: other (ids 101330 to 101333),
			// personal (101334 to 101342) and pro (101343 to 101350). The path keeps the
			// lower-case "resources" folder exactly as the class is named; setup_icon, for
			// example, is 101331 and resolves to "NTools/resources/other/setup_icon".
			id2path.Add(R.NTools.resources.other.setup_background, "NTools/resources/other/setup_background");
			id2path.Add(R.NTools.resources.other.setup_icon, "NTools/resources/other/setup_icon");
			id2path.Add(R.NTools.resources.other.setup_icon_small, "NTools/resources/other/setup_icon_small");
			id2path.Add(R.NTools.resources.other.setup_menu, "NTools/resources/other/setup_menu");
			// personal and pro declare mostly the same icon names, but personal also has
			// icon_loading2, giving it nine entries against eight.
			// R.NTools.resources.personal.icon_added (101334) and
			// R.NTools.resources.pro.icon_added (101343) resolve to different folders.
			id2path.Add(R.NTools.resources.personal.icon_added, "NTools/resources/personal/icon_added");
			id2path.Add(R.NTools.resources.personal.icon_deleted, "NTools/resources/personal/icon_deleted");
			id2path.Add(R.NTools.resources.personal.icon_external, "NTools/resources/personal/icon_external");
			id2path.Add(R.NTools.resources.personal.icon_loading, "NTools/resources/personal/icon_loading");
			id2path.Add(R.NTools.resources.personal.icon_loading2, "NTools/resources/personal/icon_loading2");
			id2path.Add(R.NTools.resources.personal.icon_locked, "NTools/resources/personal/icon_locked");
			id2path.Add(R.NTools.resources.personal.icon_modified, "NTools/resources/personal/icon_modified");
			id2path.Add(R.NTools.resources.personal.icon_normal, "NTools/resources/personal/icon_normal");
			id2path.Add(R.NTools.resources.personal.icon_unversioned, "NTools/resources/personal/icon_unversioned");
			id2path.Add(R.NTools.resources.pro.icon_added, "NTools/resources/pro/icon_added");
			id2path.Add(R.NTools.resources.pro.icon_deleted, "NTools/resources/pro/icon_deleted");
			id2path.Add(R.NTools.resources.pro.icon_external, "NTools/resources/pro/icon_external");
			id2path.Add(R.NTools.resources.pro.icon_loading, "NTools/resources/pro/icon_loading");
			id2path.Add(R.NTools.resources.pro.icon_locked, "NTools/resources/pro/icon_locked");
			id2path.Add(R.NTools.resources.pro.icon_modified, "NTools/resources/pro/icon_modified");
			id2path.Add(R.NTools.resources.pro.icon_normal, "NTools/resources/pro/icon_normal");
			// Last Add call: 101350, the highest id declared. The table now holds 1351 entries,
			// one for each id from 100000 upward.
			id2path.Add(R.NTools.resources.pro.icon_unversioned, "NTools/resources/pro/icon_unversioned");
		}

		// Receives the path from TryGetValue; it stays null when the id is not in the table.
		string path;
		// TryGetValue is used instead of the indexer, so an unknown id yields null rather than a
		// KeyNotFoundException. Callers, the Load overloads included, receive that null and must
		// be ready for it.
		if (!id2path.TryGetValue(resourceId, out path))
			return null;

		// For a registered id, the returned string is the one stored in the table. Strings are
		// immutable, so a caller cannot change the table through it.
		return path;
    }

	/// <summary>
	/// Loads by id with no type filter. The path comes from getResourcePath and is handed to
	/// Resources.Load, and the UnityEngine.Object it returns is passed back for the caller to cast.
	/// Example: Load(R.UI.MainUI.UIStartPanel) looks up 101297 and asks for
	/// "UI/MainUI/UIStartPanel". An unregistered id sends a null path straight on, since nothing
	/// here checks the lookup result.
	/// </summary>
	public static UnityEngine.Object Load(int resourceId)
	{
        // Calling getResourcePath first also builds the table when this is the first call anywhere
        // in the program, so no separate initialisation step is needed before loading.
        return Resources.Load(getResourcePath(resourceId));
	}

	/// <summary>
	/// Same lookup as the single-argument overload. systemTypeInstance is passed on as the type
	/// Resources.Load should return for that path, and the result is still typed as
	/// UnityEngine.Object.
	/// </summary>
	public static UnityEngine.Object Load(int resourceId, Type systemTypeInstance)
	{
        // The type argument is forwarded unchanged, so a null path from an unknown id reaches
        // Resources.Load together with the type.
        return Resources.Load(getResourcePath(resourceId), systemTypeInstance);
	}

	/// <summary>
	/// Generic form: the path comes from getResourcePath as in the other overloads, and
	/// Resources.Load&lt;T&gt; returns the asset as T, so no cast is needed at the call site. T
	/// must derive from UnityEngine.Object. The parameter is named resourcesId here but takes the
	/// same ids as the other overloads; for example, Load&lt;AudioClip&gt;(R.Sound.Uimusic.anniu)
	/// looks up 101242.
	/// </summary>
	public static T Load<T>(int resourcesId) where T : UnityEngine.Object
	{
        return Resources.Load<T>(getResourcePath(resourcesId));
	}

	/// <summary>
	/// Ids for assets under "Effect/". shadow sits in that folder itself, and eleven nested classes
	/// cover its subfolders, ids 100006 through 100171 in all.
	/// </summary>
	public class Effect
	{
		/// <summary>
		/// 100006, resolving to "Effect/shadow".
		/// </summary>
		public static int shadow = 100006;
		/// <summary>
		/// Four fields, numbered straight after Effect.shadow in declaration order.
		/// </summary>
		public class changjing
		{
			public static int Car1_100_50_0_Effect = 100007;
			public static int Car2_100_50_0_Effect = 100008;
			public static int Car3_100_50_0_Effect = 100009;
			public static int Farm_House_effect_pohuai = 100010;
		}
		/// <summary>
		/// Seven fields; two of these names recur in Effect.HitEffect with other values.
		/// </summary>
		public class DeathEffect
		{
			public static int da_Death_Effect = 100011;
			public static int tongyong_Death_Effect = 100012;
			public static int xiao_Death_Effect = 100013;
			public static int xiaoLV_Death_Effect = 100014;
			public static int xiaoZI_Death_Effect = 100015;
			public static int zhong_Death_Effect = 100016;
			public static int zuida_Death_Effect = 100017;
		}
		/// <summary>
		/// 24 fields, the most under Effect after skills, all loaded from one flat folder.
		/// </summary>
		public class GuideEffect
		{
			public static int shengji_01_ui_effect = 100018;
			public static int shenji_zb_ui_effect = 100019;
			public static int xinshou_FQ_01_ui_effect = 100020;
			public static int xinshou_FQ_02_ui_effect = 100021;
			public static int xinshou_FQ_03_ui_effect = 100022;
			public static int xinshou_guangbao_01 = 100023;
			public static int xinshou_guangbao_02 = 100024;
			public static int xinshou_guangtuan_01 = 100025;
			public static int xinshou_guangtuan_02 = 100026;
			public static int xinshou_SG_F_01_ui_effect = 100027;
			public static int xinshou_SG_F_01_ui_effect_1 = 100028;
			public static int xinshou_SG_F_02_ui_effect = 100029;
			public static int xinshou_SG_F_03_ui_effect = 100030;
			public static int xinshou_SG_F_04_ui_effect = 100031;
			public static int xinshou_SG_F_05_ui_effect = 100032;
			public static int xinshou_SG_F_06_ui_effect = 100033;
			public static int xinshou_SG_F_07_ui_effect = 100034;
			public static int xinshou_SG_F_08_ui_effect = 100035;
			public static int xinshou_SG_F_09_ui_effect = 100036;
			public static int xinshou_SG_Y_01_ui_effect = 100037;
			public static int xinshou_SG_Y_02_ui_effect = 100038;
			public static int xinshou_shouzhi_huanren = 100039;
			public static int xinshou_shouzhi_jn = 100040;
			public static int xinshou_shouzhi_tz = 100041;
		}
		/// <summary>
		/// 15 fields. The numbered suffixes are part of the asset names and skip values, so they
		/// are not offsets.
		/// </summary>
		public class GunsEffect
		{
			public static int huojianpaokaiqiang_Emission_Effect_02 = 100042;
			public static int jujiqiang_Emission_Effect_03 = 100043;
			public static int jujiqiang_Emission_Effect_05 = 100044;
			public static int LZm4jiqiang_Emission_Effect_03 = 100045;
			public static int LZm4jiqiang_Emission_Effect_04 = 100046;
			public static int LZm4jiqiang_Emission_Effect_05 = 100047;
			public static int LZm4jiqiang_Emission_Effect_06 = 100048;
			public static int sandanqiang_Emission_Effect_03 = 100049;
			public static int sandanqiang_Emission_Effect_04 = 100050;
			public static int sandanqiang_Emission_Effect_05 = 100051;
			public static int sandanqiang_Emission_Effect_06 = 100052;
			public static int zhongjiqiang_Emission_Effect_03 = 100053;
			public static int zhongjiqiang_Emission_Effect_04 = 100054;
			public static int zhongjiqiang_Emission_Effect_05 = 100055;
			public static int zhongjiqiang_Emission_Effect_06 = 100056;
		}
		/// <summary>
		/// A single field; the class serves only to give the path its "hero" folder.
		/// </summary>
		public class hero
		{
			public static int dead_hero_daocaoren = 100057;
		}
		/// <summary>
		/// Six fields. xiaoLV_Death_Effect and xiaoZI_Death_Effect here are not the DeathEffect
		/// fields of the same names.
		/// </summary>
		public class HitEffect
		{
			public static int DMdixue_Hit_Effect = 100058;
			public static int duanzhi_Penxue_Effect = 100059;
			public static int tongyong_Hit_Effect = 100060;
			public static int TY_Penxue_Hit_Effect = 100061;
			public static int xiaoLV_Death_Effect = 100062;
			public static int xiaoZI_Death_Effect = 100063;
		}
		/// <summary>
		/// 18 fields, one per asset in "Effect/jiangshijineng/".
		/// </summary>
		public class jiangshijineng
		{
			public static int CS_benladeng_zibao_Emission_Effect = 100064;
			public static int CS_jingcha_kq_Display_Effect = 100065;
			public static int CS_jingcha_kq_Hit_Effect = 100066;
			public static int CS_nvhushi_jiaxue_Emission_Effect = 100067;
			public static int CS_nvhushi_jiaxue_Hit_Effect = 100068;
			public static int efffect_guaiwu_ty_baodian_Hit_Effect = 100069;
			public static int feidie_Emission_Effect_02 = 100070;
			public static int GC_youqigongren_youqi_Display_Effect = 100071;
			public static int GC_youqigongren_youqi_Hit_Effect = 100072;
			public static int jiasu_Hit_Effect = 100073;
			public static int NC_dangong_gj_Display_Effect = 100074;
			public static int NC_dangong_gj_Hit_Effect = 100075;
			public static int NC_nangua_attack_Effect = 100076;
			public static int NC_wuya_attack_Emission_Effect = 100077;
			public static int NC_wuya_Hit_Effect = 100078;
			public static int TK_kongjie_Hit_Effect = 100079;
			public static int TK_yuhangyuan_Hit_Effect = 100080;
			public static int xingxing_Emission_Effect_01 = 100081;
		}
		/// <summary>
		/// 72 fields, the largest class under Effect.
		/// </summary>
		public class skills
		{
			public static int baichui_Display_Effect = 100082;
			public static int baichui_xiaoshi_Effect = 100083;
			public static int baodian_jj_kaiqiang_Hit_Effect = 100084;
			public static int baodian_sd_kaiqiang_Hit_Effect = 100085;
			public static int baodian_ty_kaiqiang_Hit_Effect = 100086;
			public static int baofengxue_death_Effect = 100087;
			public static int baofengxue_dongping_Display_Effect = 100088;
			public static int baofengxue_Emission_Effect = 100089;
			public static int cangjingkong = 100090;
			public static int cuantianhou_Display_Effect = 100091;
			public static int cuantianhou_Emission_Effect = 100092;
			public static int cuantianhou_Hit_Effect = 100093;
			public static int datouzhuan_Display_Effect = 100094;
			public static int datouzhuan_Emission_Effect = 100095;
			public static int dianju_dilei_Display_Effect = 100096;
			public static int dianju_dilei_R_Display_Effect = 100097;
			public static int dianjuL_Display_Effect = 100098;
			public static int dianjuR_Display_Effect = 100099;
			public static int dihuo_Emission_Effect = 100100;
			public static int dilei_Display_Effect = 100101;
			public static int dilei_Emission_Effect = 100102;
			public static int dilei_Hit_Effec = 100103;
			public static int effect_xuanyun_Hit_Effect = 100104;
			public static int gunshi_Display_Effect = 100105;
			public static int heidongda_Display_Effect = 100106;
			public static int heidongxiao_Display_Effect = 100107;
			public static int hongwaixian_Display_Effect = 100108;
			public static int huojianpaodan_Display_Effect = 100109;
			public static int huojianpaodaodan_Display_Effect = 100110;
			public static int huojianpaokaiqiang_Emission_Effect = 100111;
			public static int huojiantongmiao_Display_Effect = 100112;
			public static int jiansu_Hit_Effect = 100113;
			public static int jianxue_hongping_Display_Effect = 100114;
			public static int jujiqiang_baodian_Hit_Effect_01 = 100115;
			public static int jujiqiang_baodian_Hit_Effect_02 = 100116;
			public static int jujiqiang_Emission_Effect = 100117;
			public static int jujiqiangmiao_Display_Effect = 100118;
			public static int longjuanfeng_Display_Effect = 100119;
			public static int luoshi_shitou_Display_Effect = 100120;
			public static int luoshi_suilie_Display_Effect = 100121;
			public static int LZjiqiang01_Emission_Effect = 100122;
			public static int LZjiqiang02_Emission_Effect = 100123;
			public static int LZjiqiang03_Emission_Effect = 100124;
			public static int LZjujiqiang01_Emission_Effect = 100125;
			public static int LZjujiqiang03_Emission_Effect = 100126;
			public static int m4jiqiang_Emission_Effect = 100127;
			public static int m4jiqiangzhunxing_Display_Effect = 100128;
			public static int quantao_Emission_Effect = 100129;
			public static int sandanqiang_baodian_Hit_Effect = 100130;
			public static int sandanqiang_baodian_Hit_Effect_02 = 100131;
			public static int sandanqiang_Emission_Effect = 100132;
			public static int sandanqiangmiao_Display_Effect = 100133;
			public static int shandian_death_Effect = 100134;
			public static int shandian_Emission_Effect = 100135;
			public static int shandian_Hit_Effect = 100136;
			public static int shixue_Display_Effect = 100137;
			public static int shoulei_Display_Effect = 100138;
			public static int shoulei_Emission_Effect = 100139;
			public static int shouqiang_huo_Display_Effect = 100140;
			public static int tiaotiaoban_Emission_Effect = 100141;
			public static int wudi_Display_Effect = 100142;
			public static int xinhuojiantong_Hit_Effect = 100143;
			public static int xinhuojiantong_Hit_Effect_02 = 100144;
			public static int xinhuojiantong_Hit_Effect_03 = 100145;
			public static int xiuli_Display_Effect = 100146;
			public static int yuanzidan_Display_Effect = 100147;
			public static int yuanzidanXL_Display_Effect = 100148;
			public static int zhongjiqiang_Emission_Effect = 100149;
			public static int zhongjiqiangmiao_Display_Effect = 100150;
			public static int zhuoshao_Hit_Effect = 100151;
			public static int zhuqiang_Display_Effect = 100152;
			public static int zhuqiang_Emission_Effect = 100153;
		}
		/// <summary>
		/// Three fields, one per asset in "Effect/Test/".
		/// </summary>
		public class Test
		{
			public static int Cube = 100154;
			public static int rocket = 100155;
			public static int xinbanhuojiandan2 = 100156;
		}
		/// <summary>
		/// Two fields.
		/// </summary>
		public class tongyong
		{
			public static int baoxue_01_Tongyong_Effect = 100157;
			public static int zixue_01_Tongyong_Effect = 100158;
		}
		/// <summary>
		/// 13 fields. This lower-case class ui is unrelated to R.UI and closes the Effect id range.
		/// </summary>
		public class ui
		{
			public static int BD_baozha_ui_effect = 100159;
			public static int BD_jindutiao_ui_effect = 100160;
			public static int BD_shiguan_ui_effect = 100161;
			public static int BD_shiguan_ui_effect_big = 100162;
			public static int beijing_UINewRolePanel_effect = 100163;
			public static int lvup_UIBattleResult_effect = 100164;
			public static int qiehuan_UIBattleResult_effect = 100165;
			public static int renwu_huode_ui_effect = 100166;
			public static int shiyong_JN_01_ui_effect = 100167;
			public static int UIPlayerLvUpPanel_1 = 100168;
			public static int xinshou_quan_01_ui_effect = 100169;
			public static int xinshou_quan_02_ui_effect = 100170;
			public static int xuanzhong_JS_01_ui_effect = 100171;
		}
	}
	/// <summary>
	/// 38 fields and no nested classes, so every path has a single folder level.
	/// </summary>
	public class MetaData
	{
		public static int AiConfig = 100172;
		public static int AnimationMetaData = 100173;
		public static int AssemblyConfiguration = 100174;
		public static int BuffConfig = 100175;
		public static int BuffMetaData = 100176;
		public static int CameraMetaData = 100177;
		public static int CameraShakeMetaData = 100178;
		public static int ChapterMetaData = 100179;
		public static int ChariotMetaData = 100180;
		public static int CombatItemMetaData = 100181;
		public static int DungeonConfig = 100182;
		public static int EmailMetaData = 100183;
		public static int GameConfigMetaData = 100184;
		public static int GoodsMetaData = 100185;
		public static int GuideLevelMetaData = 100186;
		public static int GuideMetaData = 100187;
		public static int GuideStepMetaData = 100188;
		public static int GunsMetaData = 100189;
		public static int Helpconfig = 100190;
		public static int LocalizationMetaData = 100191;
		public static int Loottable = 100192;
		public static int LootTableMetaData = 100193;
		public static int MarineMetaData = 100194;
		public static int Monster = 100195;
		public static int MonsterAppearance = 100196;
		public static int MonsterGenerator = 100197;
		public static int MusicPathMetaData = 100198;
		public static int PhysicalMetaData = 100199;
		public static int PlatformMetaData = 100200;
		public static int RoleMetaData = 100201;
		public static int SceneMetaData = 100202;
		public static int ShopMetaData = 100203;
		public static int SignMetaData = 100204;
		public static int SkillAppearance = 100205;
		public static int SkillConfig = 100206;
		public static int SkillDeblocking = 100207;
		public static int SkillSetConfig = 100208;
		public static int UrlMetaData = 100209;
	}
	/// <summary>
	/// Model holds ids 100210 to 101151 in nested classes, one per model folder, plus skill and
	/// zhujue, which each hold further subfolders. Most folders share a common set of names, so the
	/// same short name (Stand, Attack and so on) appears in many classes with a different id in
	/// each.
	/// </summary>
	public class Model
	{
		/// <summary>
		/// 26 fields. This name set is the one most other model folders repeat with small
		/// differences, which makes it the reference for comparing counts and offsets.
		/// </summary>
		public class CS_bangqiunan
		{
			public static int Attack = 100210;
			public static int Attack2 = 100211;
			public static int Crush = 100212;
			public static int Crush2 = 100213;
			public static int Crush3 = 100214;
			public static int CS_bangqiunan_941 = 100215;
			public static int Dead = 100216;
			public static int Dead_pa = 100217;
			public static int Dead2 = 100218;
			public static int Dead2_tang = 100219;
			public static int Fall = 100220;
			public static int FallDrag = 100221;
			public static int FallDragHit = 100222;
			public static int Hit = 100223;
			public static int Hit2 = 100224;
			public static int HitBack = 100225;
			public static int Move = 100226;
			public static int Move2 = 100227;
			public static int Pull = 100228;
			public static int Pullleft = 100229;
			public static int Pullright = 100230;
			public static int SitUpStand = 100231;
			public static int Stand = 100232;
			public static int StumpDown = 100233;
			public static int StumpUp = 100234;
			public static int SupporStand = 100235;
		}
		/// <summary>
		/// The same 26 names as CS_bangqiunan, so each id is 26 above its counterpart there.
		/// </summary>
		public class CS_benladeng
		{
			public static int Attack = 100236;
			public static int Attack2 = 100237;
			public static int Crush = 100238;
			public static int Crush2 = 100239;
			public static int Crush3 = 100240;
			public static int CS_benladeng_146 = 100241;
			public static int Dead = 100242;
			public static int Dead_pa = 100243;
			public static int Dead2 = 100244;
			public static int Dead2_tang = 100245;
			public static int Fall = 100246;
			public static int FallDrag = 100247;
			public static int FallDragHit = 100248;
			public static int Hit = 100249;
			public static int Hit2 = 100250;
			public static int HitBack = 100251;
			public static int Move = 100252;
			public static int Move2 = 100253;
			public static int Pull = 100254;
			public static int Pullleft = 100255;
			public static int Pullright = 100256;
			public static int SitUpStand = 100257;
			public static int Stand = 100258;
			public static int StumpDown = 100259;
			public static int StumpUp = 100260;
			public static int SupporStand = 100261;
		}
		/// <summary>
		/// 25 fields: the common set without Move2.
		/// </summary>
		public class CS_boss
		{
			public static int Attack = 100262;
			public static int Attack2 = 100263;
			public static int Crush = 100264;
			public static int Crush2 = 100265;
			public static int Crush3 = 100266;
			public static int CS_boss_420 = 100267;
			public static int Dead = 100268;
			public static int Dead_pa = 100269;
			public static int Dead2 = 100270;
			public static int Dead2_tang = 100271;
			public static int Fall = 100272;
			public static int FallDrag = 100273;
			public static int FallDragHit = 100274;
			public static int Hit = 100275;
			public static int Hit2 = 100276;
			public static int HitBack = 100277;
			public static int Move = 100278;
			public static int Pull = 100279;
			public static int Pullleft = 100280;
			public static int Pullright = 100281;
			public static int SitUpStand = 100282;
			public static int Stand = 100283;
			public static int StumpDown = 100284;
			public static int StumpUp = 100285;
			public static int SupporStand = 100286;
		}
		/// <summary>
		/// The same 26 names as CS_bangqiunan; the folder-named field carries the suffix _929.
		/// </summary>
		public class CS_fengpozi
		{
			public static int Attack = 100287;
			public static int Attack2 = 100288;
			public static int Crush = 100289;
			public static int Crush2 = 100290;
			public static int Crush3 = 100291;
			public static int CS_fengpozi_929 = 100292;
			public static int Dead = 100293;
			public static int Dead_pa = 100294;
			public static int Dead2 = 100295;
			public static int Dead2_tang = 100296;
			public static int Fall = 100297;
			public static int FallDrag = 100298;
			public static int FallDragHit = 100299;
			public static int Hit = 100300;
			public static int Hit2 = 100301;
			public static int HitBack = 100302;
			public static int Move = 100303;
			public static int Move2 = 100304;
			public static int Pull = 100305;
			public static int Pullleft = 100306;
			public static int Pullright = 100307;
			public static int SitUpStand = 100308;
			public static int Stand = 100309;
			public static int StumpDown = 100310;
			public static int StumpUp = 100311;
			public static int SupporStand = 100312;
		}
		/// <summary>
		/// Common set of 26; the folder-named field is CS_jianmeijiaolian_376.
		/// </summary>
		public class CS_jianmeijiaolian
		{
			public static int Attack = 100313;
			public static int Attack2 = 100314;
			public static int Crush = 100315;
			public static int Crush2 = 100316;
			public static int Crush3 = 100317;
			public static int CS_jianmeijiaolian_376 = 100318;
			public static int Dead = 100319;
			public static int Dead_pa = 100320;
			public static int Dead2 = 100321;
			public static int Dead2_tang = 100322;
			public static int Fall = 100323;
			public static int FallDrag = 100324;
			public static int FallDragHit = 100325;
			public static int Hit = 100326;
			public static int Hit2 = 100327;
			public static int HitBack = 100328;
			public static int Move = 100329;
			public static int Move2 = 100330;
			public static int Pull = 100331;
			public static int Pullleft = 100332;
			public static int Pullright = 100333;
			public static int SitUpStand = 100334;
			public static int Stand = 100335;
			public static int StumpDown = 100336;
			public static int StumpUp = 100337;
			public static int SupporStand = 100338;
		}
		/// <summary>
		/// Common set of 26; the folder-named field is CS_jingcha_233.
		/// </summary>
		public class CS_jingcha
		{
			public static int Attack = 100339;
			public static int Attack2 = 100340;
			public static int Crush = 100341;
			public static int Crush2 = 100342;
			public static int Crush3 = 100343;
			public static int CS_jingcha_233 = 100344;
			public static int Dead = 100345;
			public static int Dead_pa = 100346;
			public static int Dead2 = 100347;
			public static int Dead2_tang = 100348;
			public static int Fall = 100349;
			public static int FallDrag = 100350;
			public static int FallDragHit = 100351;
			public static int Hit = 100352;
			public static int Hit2 = 100353;
			public static int HitBack = 100354;
			public static int Move = 100355;
			public static int Move2 = 100356;
			public static int Pull = 100357;
			public static int Pullleft = 100358;
			public static int Pullright = 100359;
			public static int SitUpStand = 100360;
			public static int Stand = 100361;
			public static int StumpDown = 100362;
			public static int StumpUp = 100363;
			public static int SupporStand = 100364;
		}
		/// <summary>
		/// Common set of 26; the folder-named field is CS_kuangbaonanshi_497.
		/// </summary>
		public class CS_kuangbaonanshi
		{
			public static int Attack = 100365;
			public static int Attack2 = 100366;
			public static int Crush = 100367;
			public static int Crush2 = 100368;
			public static int Crush3 = 100369;
			public static int CS_kuangbaonanshi_497 = 100370;
			public static int Dead = 100371;
			public static int Dead_pa = 100372;
			public static int Dead2 = 100373;
			public static int Dead2_tang = 100374;
			public static int Fall = 100375;
			public static int FallDrag = 100376;
			public static int FallDragHit = 100377;
			public static int Hit = 100378;
			public static int Hit2 = 100379;
			public static int HitBack = 100380;
			public static int Move = 100381;
			public static int Move2 = 100382;
			public static int Pull = 100383;
			public static int Pullleft = 100384;
			public static int Pullright = 100385;
			public static int SitUpStand = 100386;
			public static int Stand = 100387;
			public static int StumpDown = 100388;
			public static int StumpUp = 100389;
			public static int SupporStand = 100390;
		}
		/// <summary>
		/// Common set of 26; the folder-named field is CS_nvhushi_815.
		/// </summary>
		public class CS_nvhushi
		{
			public static int Attack = 100391;
			public static int Attack2 = 100392;
			public static int Crush = 100393;
			public static int Crush2 = 100394;
			public static int Crush3 = 100395;
			public static int CS_nvhushi_815 = 100396;
			public static int Dead = 100397;
			public static int Dead_pa = 100398;
			public static int Dead2 = 100399;
			public static int Dead2_tang = 100400;
			public static int Fall = 100401;
			public static int FallDrag = 100402;
			public static int FallDragHit = 100403;
			public static int Hit = 100404;
			public static int Hit2 = 100405;
			public static int HitBack = 100406;
			public static int Move = 100407;
			public static int Move2 = 100408;
			public static int Pull = 100409;
			public static int Pullleft = 100410;
			public static int Pullright = 100411;
			public static int SitUpStand = 100412;
			public static int Stand = 100413;
			public static int StumpDown = 100414;
			public static int StumpUp = 100415;
			public static int SupporStand = 100416;
		}
		/// <summary>
		/// 29 fields: the common set plus CS_qiqiujiangshi_qiqiu, qq and Refresh.
		/// </summary>
		public class CS_qiqiujiangshi
		{
			public static int Attack = 100417;
			public static int Attack2 = 100418;
			public static int Crush = 100419;
			public static int Crush2 = 100420;
			public static int Crush3 = 100421;
			public static int CS_qiqiujiangshi_401 = 100422;
			public static int CS_qiqiujiangshi_qiqiu = 100423;
			public static int Dead = 100424;
			public static int Dead_pa = 100425;
			public static int Dead2 = 100426;
			public static int Dead2_tang = 100427;
			public static int Fall = 100428;
			public static int FallDrag = 100429;
			public static int FallDragHit = 100430;
			public static int Hit = 100431;
			public static int Hit2 = 100432;
			public static int HitBack = 100433;
			public static int Move = 100434;
			public static int Move2 = 100435;
			public static int Pull = 100436;
			public static int Pullleft = 100437;
			public static int Pullright = 100438;
			public static int qq = 100439;
			public static int Refresh = 100440;
			public static int SitUpStand = 100441;
			public static int Stand = 100442;
			public static int StumpDown = 100443;
			public static int StumpUp = 100444;
			public static int SupporStand = 100445;
		}
		/// <summary>
		/// 27 fields, with a name set not shared by the other folders.
		/// </summary>
		public class Default
		{
			public static int Attack = 100446;
			public static int Born = 100447;
			public static int ClimbUp = 100448;
			public static int Crush = 100449;
			public static int CrushBack = 100450;
			public static int CrushForward = 100451;
			public static int DeadBack = 100452;
			public static int DeadForward = 100453;
			public static int Fall = 100454;
			public static int FallLay = 100455;
			public static int FallLie = 100456;
			public static int HitBack = 100457;
			public static int HitDownBack = 100458;
			public static int HitDownForward = 100459;
			public static int Hitted01 = 100460;
			public static int Hitted02 = 100461;
			public static int Move = 100462;
			public static int Pull = 100463;
			public static int PullClimb = 100464;
			public static int PullHitted = 100465;
			public static int PullLeft = 100466;
			public static int PullRight = 100467;
			public static int Skill = 100468;
			public static int Stand = 100469;
			public static int StandUp = 100470;
			public static int StumpBack = 100471;
			public static int StumpForward = 100472;
		}
		/// <summary>
		/// The common 26 names, but GC_banyungong_818 is declared after FallDragHit. Names from Hit
		/// onward have the same offsets as in CS_bangqiunan, while Dead through FallDragHit sit one
		/// place earlier.
		/// </summary>
		public class GC_banyungong
		{
			public static int Attack = 100473;
			public static int Attack2 = 100474;
			public static int Crush = 100475;
			public static int Crush2 = 100476;
			public static int Crush3 = 100477;
			public static int Dead = 100478;
			public static int Dead_pa = 100479;
			public static int Dead2 = 100480;
			public static int Dead2_tang = 100481;
			public static int Fall = 100482;
			public static int FallDrag = 100483;
			public static int FallDragHit = 100484;
			public static int GC_banyungong_818 = 100485;
			public static int Hit = 100486;
			public static int Hit2 = 100487;
			public static int HitBack = 100488;
			public static int Move = 100489;
			public static int Move2 = 100490;
			public static int Pull = 100491;
			public static int Pullleft = 100492;
			public static int Pullright = 100493;
			public static int SitUpStand = 100494;
			public static int Stand = 100495;
			public static int StumpDown = 100496;
			public static int StumpUp = 100497;
			public static int SupporStand = 100498;
		}
		/// <summary>
		/// Common set of 26 in the GC_ order; the folder-named field is GC_baogongtou_609.
		/// </summary>
		public class GC_baogongtou
		{
			public static int Attack = 100499;
			public static int Attack2 = 100500;
			public static int Crush = 100501;
			public static int Crush2 = 100502;
			public static int Crush3 = 100503;
			public static int Dead = 100504;
			public static int Dead_pa = 100505;
			public static int Dead2 = 100506;
			public static int Dead2_tang = 100507;
			public static int Fall = 100508;
			public static int FallDrag = 100509;
			public static int FallDragHit = 100510;
			public static int GC_baogongtou_609 = 100511;
			public static int Hit = 100512;
			public static int Hit2 = 100513;
			public static int HitBack = 100514;
			public static int Move = 100515;
			public static int Move2 = 100516;
			public static int Pull = 100517;
			public static int Pullleft = 100518;
			public static int Pullright = 100519;
			public static int SitUpStand = 100520;
			public static int Stand = 100521;
			public static int StumpDown = 100522;
			public static int StumpUp = 100523;
			public static int SupporStand = 100524;
		}
		/// <summary>
		/// 25 fields: the GC_ order without Move2.
		/// </summary>
		public class GC_boss
		{
			public static int Attack = 100525;
			public static int Attack2 = 100526;
			public static int Crush = 100527;
			public static int Crush2 = 100528;
			public static int Crush3 = 100529;
			public static int Dead = 100530;
			public static int Dead_pa = 100531;
			public static int Dead2 = 100532;
			public static int Dead2_tang = 100533;
			public static int Fall = 100534;
			public static int FallDrag = 100535;
			public static int FallDragHit = 100536;
			public static int GC_boss_660 = 100537;
			public static int Hit = 100538;
			public static int Hit2 = 100539;
			public static int HitBack = 100540;
			public static int Move = 100541;
			public static int Pull = 100542;
			public static int Pullleft = 100543;
			public static int Pullright = 100544;
			public static int SitUpStand = 100545;
			public static int Stand = 100546;
			public static int StumpDown = 100547;
			public static int StumpUp = 100548;
			public static int SupporStand = 100549;
		}
		/// <summary>
		/// 29 fields: the common set plus dl, GC_caboli_diaolan and Refresh.
		/// </summary>
		public class GC_caboli
		{
			public static int Attack = 100550;
			public static int Attack2 = 100551;
			public static int Crush = 100552;
			public static int Crush2 = 100553;
			public static int Crush3 = 100554;
			public static int Dead = 100555;
			public static int Dead_pa = 100556;
			public static int Dead2 = 100557;
			public static int Dead2_tang = 100558;
			public static int dl = 100559;
			public static int Fall = 100560;
			public static int FallDrag = 100561;
			public static int FallDragHit = 100562;
			public static int GC_caboli_166 = 100563;
			public static int GC_caboli_diaolan = 100564;
			public static int Hit = 100565;
			public static int Hit2 = 100566;
			public static int HitBack = 100567;
			public static int Move = 100568;
			public static int Move2 = 100569;
			public static int Pull = 100570;
			public static int Pullleft = 100571;
			public static int Pullright = 100572;
			public static int Refresh = 100573;
			public static int SitUpStand = 100574;
			public static int Stand = 100575;
			public static int StumpDown = 100576;
			public static int StumpUp = 100577;
			public static int SupporStand = 100578;
		}
		/// <summary>
		/// Common set of 26 in the GC_ order; the folder-named field is GC_dalaoshu_224.
		/// </summary>
		public class GC_dalaoshu
		{
			public static int Attack = 100579;
			public static int Attack2 = 100580;
			public static int Crush = 100581;
			public static int Crush2 = 100582;
			public static int Crush3 = 100583;
			public static int Dead = 100584;
			public static int Dead_pa = 100585;
			public static int Dead2 = 100586;
			public static int Dead2_tang = 100587;
			public static int Fall = 100588;
			public static int FallDrag = 100589;
			public static int FallDragHit = 100590;
			public static int GC_dalaoshu_224 = 100591;
			public static int Hit = 100592;
			public static int Hit2 = 100593;
			public static int HitBack = 100594;
			public static int Move = 100595;
			public static int Move2 = 100596;
			public static int Pull = 100597;
			public static int Pullleft = 100598;
			public static int Pullright = 100599;
			public static int SitUpStand = 100600;
			public static int Stand = 100601;
			public static int StumpDown = 100602;
			public static int StumpUp = 100603;
			public static int SupporStand = 100604;
		}
		/// <summary>
		/// 22 fields: no Crush, Crush2, Crush3 or StumpUp, and move and move2 written in lower
		/// case.
		/// </summary>
		public class GC_putonggongren
		{
			public static int Attack = 100605;
			public static int Attack2 = 100606;
			public static int Dead = 100607;
			public static int Dead_pa = 100608;
			public static int Dead2 = 100609;
			public static int Dead2_tang = 100610;
			public static int Fall = 100611;
			public static int FallDrag = 100612;
			public static int FallDragHit = 100613;
			public static int GC_putonggongren_65 = 100614;
			public static int Hit = 100615;
			public static int Hit2 = 100616;
			public static int HitBack = 100617;
			public static int move = 100618;
			public static int move2 = 100619;
			public static int Pull = 100620;
			public static int Pullleft = 100621;
			public static int Pullright = 100622;
			public static int SitUpStand = 100623;
			public static int Stand = 100624;
			public static int StumpDown = 100625;
			public static int SupporStand = 100626;
		}
		/// <summary>
		/// 24 fields: the common set without Attack and Attack2.
		/// </summary>
		public class GC_ranqigongren
		{
			public static int Crush = 100627;
			public static int Crush2 = 100628;
			public static int Crush3 = 100629;
			public static int Dead = 100630;
			public static int Dead_pa = 100631;
			public static int Dead2 = 100632;
			public static int Dead2_tang = 100633;
			public static int Fall = 100634;
			public static int FallDrag = 100635;
			public static int FallDragHit = 100636;
			public static int GC_ranqigongren_148 = 100637;
			public static int Hit = 100638;
			public static int Hit2 = 100639;
			public static int HitBack = 100640;
			public static int Move = 100641;
			public static int Move2 = 100642;
			public static int Pull = 100643;
			public static int Pullleft = 100644;
			public static int Pullright = 100645;
			public static int SitUpStand = 100646;
			public static int Stand = 100647;
			public static int StumpDown = 100648;
			public static int StumpUp = 100649;
			public static int SupporStand = 100650;
		}
		/// <summary>
		/// Common set of 26 in the GC_ order; the folder-named field is GC_shitangshifu_879.
		/// </summary>
		public class GC_shitangshifu
		{
			public static int Attack = 100651;
			public static int Attack2 = 100652;
			public static int Crush = 100653;
			public static int Crush2 = 100654;
			public static int Crush3 = 100655;
			public static int Dead = 100656;
			public static int Dead_pa = 100657;
			public static int Dead2 = 100658;
			public static int Dead2_tang = 100659;
			public static int Fall = 100660;
			public static int FallDrag = 100661;
			public static int FallDragHit = 100662;
			public static int GC_shitangshifu_879 = 100663;
			public static int Hit = 100664;
			public static int Hit2 = 100665;
			public static int HitBack = 100666;
			public static int Move = 100667;
			public static int Move2 = 100668;
			public static int Pull = 100669;
			public static int Pullleft = 100670;
			public static int Pullright = 100671;
			public static int SitUpStand = 100672;
			public static int Stand = 100673;
			public static int StumpDown = 100674;
			public static int StumpUp = 100675;
			public static int SupporStand = 100676;
		}
		/// <summary>
		/// Common set of 26 in the GC_ order; the folder-named field is GC_youqigongren_281.
		/// </summary>
		public class GC_youqigongren
		{
			public static int Attack = 100677;
			public static int Attack2 = 100678;
			public static int Crush = 100679;
			public static int Crush2 = 100680;
			public static int Crush3 = 100681;
			public static int Dead = 100682;
			public static int Dead_pa = 100683;
			public static int Dead2 = 100684;
			public static int Dead2_tang = 100685;
			public static int Fall = 100686;
			public static int FallDrag = 100687;
			public static int FallDragHit = 100688;
			public static int GC_youqigongren_281 = 100689;
			public static int Hit = 100690;
			public static int Hit2 = 100691;
			public static int HitBack = 100692;
			public static int Move = 100693;
			public static int Move2 = 100694;
			public static int Pull = 100695;
			public static int Pullleft = 100696;
			public static int Pullright = 100697;
			public static int SitUpStand = 100698;
			public static int Stand = 100699;
			public static int StumpDown = 100700;
			public static int StumpUp = 100701;
			public static int SupporStand = 100702;
		}
		/// <summary>
		/// Three fields.
		/// </summary>
		public class LZ_jiqiang
		{
			public static int Attack = 100703;
			public static int LZ_jiqiang_393 = 100704;
			public static int Stand = 100705;
		}
		/// <summary>
		/// Nine fields, with Stand2 and no Stand.
		/// </summary>
		public class LZ_juji
		{
			public static int Attack = 100706;
			public static int Attack2 = 100707;
			public static int Attack3 = 100708;
			public static int Attack4 = 100709;
			public static int LZ_juji_931 = 100710;
			public static int Stand2 = 100711;
			public static int update = 100712;
			public static int update0 = 100713;
			public static int update1 = 100714;
		}
		/// <summary>
		/// Seven fields.
		/// </summary>
		public class LZ_UI_dongzuo1
		{
			public static int daiji_1 = 100715;
			public static int daiji_2 = 100716;
			public static int daiji_3 = 100717;
			public static int huanhu = 100718;
			public static int LZ_UI_dongzuo1_725 = 100719;
			public static int LZ_UI_dongzuo1A = 100720;
			public static int shengli = 100721;
		}
		/// <summary>
		/// Six fields.
		/// </summary>
		public class LZ_UI_dongzuo2
		{
			public static int LZ_UI_dongzuo2_491 = 100722;
			public static int LZ_UI_dongzuo2A = 100723;
			public static int LZ_UI_dongzuo2A1 = 100724;
			public static int shibai_1 = 100725;
			public static int shibai_2 = 100726;
			public static int shibai_3 = 100727;
		}
		/// <summary>
		/// 13 fields, one per numbered asset. This nested class shares its name with
		/// R.Sound.Monster and with the field R.MetaData.Monster.
		/// </summary>
		public class Monster
		{
			public static int Monster001 = 100728;
			public static int Monster002 = 100729;
			public static int Monster003 = 100730;
			public static int Monster004 = 100731;
			public static int Monster005 = 100732;
			public static int Monster006 = 100733;
			public static int Monster007 = 100734;
			public static int Monster008 = 100735;
			public static int Monster009 = 100736;
			public static int Monster010 = 100737;
			public static int Monster011 = 100738;
			public static int Monster012 = 100739;
			public static int Monster013 = 100740;
		}
		/// <summary>
		/// 25 fields in the N order, without Move2.
		/// </summary>
		public class NC_boss
		{
			public static int Attack = 100741;
			public static int Attack2 = 100742;
			public static int Crush = 100743;
			public static int Crush2 = 100744;
			public static int Crush3 = 100745;
			public static int Dead = 100746;
			public static int Dead_pa = 100747;
			public static int Dead2 = 100748;
			public static int Dead2_tang = 100749;
			public static int Fall = 100750;
			public static int FallDrag = 100751;
			public static int FallDragHit = 100752;
			public static int Hit = 100753;
			public static int Hit2 = 100754;
			public static int HitBack = 100755;
			public static int Move = 100756;
			public static int NC_boss_282 = 100757;
			public static int Pull = 100758;
			public static int Pullleft = 100759;
			public static int Pullright = 100760;
			public static int SitUpStand = 100761;
			public static int Stand = 100762;
			public static int StumpDown = 100763;
			public static int StumpUp = 100764;
			public static int SupporStand = 100765;
		}
		/// <summary>
		/// 30 fields, the most of any model folder.
		/// </summary>
		public class NC_cunfu
		{
			public static int Attack = 100766;
			public static int Attack2 = 100767;
			public static int Crush = 100768;
			public static int Crush2 = 100769;
			public static int Crush3 = 100770;
			public static int Dead = 100771;
			public static int Dead_pa = 100772;
			public static int Dead2 = 100773;
			public static int Dead2_tang = 100774;
			public static int Fall = 100775;
			public static int FallDrag = 100776;
			public static int FallDragHit = 100777;
			public static int Hit = 100778;
			public static int Hit2 = 100779;
			public static int HitBack = 100780;
			public static int Move = 100781;
			public static int Move2 = 100782;
			public static int NC_cunfu_837 = 100783;
			public static int NC_cunfu_san = 100784;
			public static int Pull = 100785;
			public static int Pullleft = 100786;
			public static int Pullright = 100787;
			public static int R_S = 100788;
			public static int Refresh = 100789;
			public static int s = 100790;
			public static int SitUpStand = 100791;
			public static int Stand = 100792;
			public static int StumpDown = 100793;
			public static int StumpUp = 100794;
			public static int SupporStand = 100795;
		}
		/// <summary>
		/// Common set of 26 in the N order; the folder-named field is NC_dangong_217.
		/// </summary>
		public class NC_dangong
		{
			public static int Attack = 100796;
			public static int Attack2 = 100797;
			public static int Crush = 100798;
			public static int Crush2 = 100799;
			public static int Crush3 = 100800;
			public static int Dead = 100801;
			public static int Dead_pa = 100802;
			public static int Dead2 = 100803;
			public static int Dead2_tang = 100804;
			public static int Fall = 100805;
			public static int FallDrag = 100806;
			public static int FallDragHit = 100807;
			public static int Hit = 100808;
			public static int Hit2 = 100809;
			public static int HitBack = 100810;
			public static int Move = 100811;
			public static int Move2 = 100812;
			public static int NC_dangong_217 = 100813;
			public static int Pull = 100814;
			public static int Pullleft = 100815;
			public static int Pullright = 100816;
			public static int SitUpStand = 100817;
			public static int Stand = 100818;
			public static int StumpDown = 100819;
			public static int StumpUp = 100820;
			public static int SupporStand = 100821;
		}
		/// <summary>
		/// 27 fields: the common set plus Skill.
		/// </summary>
		public class NC_daocaoren
		{
			public static int Attack = 100822;
			public static int Attack2 = 100823;
			public static int Crush = 100824;
			public static int Crush2 = 100825;
			public static int Crush3 = 100826;
			public static int Dead = 100827;
			public static int Dead_pa = 100828;
			public static int Dead2 = 100829;
			public static int Dead2_tang = 100830;
			public static int Fall = 100831;
			public static int FallDrag = 100832;
			public static int FallDragHit = 100833;
			public static int Hit = 100834;
			public static int Hit2 = 100835;
			public static int HitBack = 100836;
			public static int Move = 100837;
			public static int Move2 = 100838;
			public static int NC_daocaoren_983 = 100839;
			public static int Pull = 100840;
			public static int Pullleft = 100841;
			public static int Pullright = 100842;
			public static int SitUpStand = 100843;
			public static int Skill = 100844;
			public static int Stand = 100845;
			public static int StumpDown = 100846;
			public static int StumpUp = 100847;
			public static int SupporStand = 100848;
		}
		/// <summary>
		/// 25 fields: the common set without Attack2.
		/// </summary>
		public class NC_nangua
		{
			public static int Attack = 100849;
			public static int Crush = 100850;
			public static int Crush2 = 100851;
			public static int Crush3 = 100852;
			public static int Dead = 100853;
			public static int Dead_pa = 100854;
			public static int Dead2 = 100855;
			public static int Dead2_tang = 100856;
			public static int Fall = 100857;
			public static int FallDrag = 100858;
			public static int FallDragHit = 100859;
			public static int Hit = 100860;
			public static int Hit2 = 100861;
			public static int HitBack = 100862;
			public static int Move = 100863;
			public static int Move2 = 100864;
			public static int NC_nangua_13 = 100865;
			public static int Pull = 100866;
			public static int Pullleft = 100867;
			public static int Pullright = 100868;
			public static int SitUpStand = 100869;
			public static int Stand = 100870;
			public static int StumpDown = 100871;
			public static int StumpUp = 100872;
			public static int SupporStand = 100873;
		}
		/// <summary>
		/// Common set of 26; the folder-named field is NC_niu_830.
		/// </summary>
		public class NC_niu
		{
			public static int Attack = 100874;
			public static int Attack2 = 100875;
			public static int Crush = 100876;
			public static int Crush2 = 100877;
			public static int Crush3 = 100878;
			public static int Dead = 100879;
			public static int Dead_pa = 100880;
			public static int Dead2 = 100881;
			public static int Dead2_tang = 100882;
			public static int Fall = 100883;
			public static int FallDrag = 100884;
			public static int FallDragHit = 100885;
			public static int Hit = 100886;
			public static int Hit2 = 100887;
			public static int HitBack = 100888;
			public static int Move = 100889;
			public static int Move2 = 100890;
			public static int NC_niu_830 = 100891;
			public static int Pull = 100892;
			public static int Pullleft = 100893;
			public static int Pullright = 100894;
			public static int SitUpStand = 100895;
			public static int Stand = 100896;
			public static int StumpDown = 100897;
			public static int StumpUp = 100898;
			public static int SupporStand = 100899;
		}
		/// <summary>
		/// Common set of 26; the folder-named field is NC_nongmin_948.
		/// </summary>
		public class NC_nongmin
		{
			public static int Attack = 100900;
			public static int Attack2 = 100901;
			public static int Crush = 100902;
			public static int Crush2 = 100903;
			public static int Crush3 = 100904;
			public static int Dead = 100905;
			public static int Dead_pa = 100906;
			public static int Dead2 = 100907;
			public static int Dead2_tang = 100908;
			public static int Fall = 100909;
			public static int FallDrag = 100910;
			public static int FallDragHit = 100911;
			public static int Hit = 100912;
			public static int Hit2 = 100913;
			public static int HitBack = 100914;
			public static int Move = 100915;
			public static int Move2 = 100916;
			public static int NC_nongmin_948 = 100917;
			public static int Pull = 100918;
			public static int Pullleft = 100919;
			public static int Pullright = 100920;
			public static int SitUpStand = 100921;
			public static int Stand = 100922;
			public static int StumpDown = 100923;
			public static int StumpUp = 100924;
			public static int SupporStand = 100925;
		}
		/// <summary>
		/// Common set of 26; the folder-named field is NC_qigai_318.
		/// </summary>
		public class NC_qigai
		{
			public static int Attack = 100926;
			public static int Attack2 = 100927;
			public static int Crush = 100928;
			public static int Crush2 = 100929;
			public static int Crush3 = 100930;
			public static int Dead = 100931;
			public static int Dead_pa = 100932;
			public static int Dead2 = 100933;
			public static int Dead2_tang = 100934;
			public static int Fall = 100935;
			public static int FallDrag = 100936;
			public static int FallDragHit = 100937;
			public static int Hit = 100938;
			public static int Hit2 = 100939;
			public static int HitBack = 100940;
			public static int Move = 100941;
			public static int Move2 = 100942;
			public static int NC_qigai_318 = 100943;
			public static int Pull = 100944;
			public static int Pullleft = 100945;
			public static int Pullright = 100946;
			public static int SitUpStand = 100947;
			public static int Stand = 100948;
			public static int StumpDown = 100949;
			public static int StumpUp = 100950;
			public static int SupporStand = 100951;
		}
		/// <summary>
		/// 11 fields, a reduced set without the Crush, FallDrag, Hit2, HitBack and stand-up names.
		/// </summary>
		public class NC_wuya
		{
			public static int Attack = 100952;
			public static int Dead = 100953;
			public static int Dead2 = 100954;
			public static int Fall = 100955;
			public static int Hit = 100956;
			public static int Move = 100957;
			public static int NC_wuya_556 = 100958;
			public static int Pull = 100959;
			public static int Pullleft = 100960;
			public static int Pullright = 100961;
			public static int Stand = 100962;
		}
		/// <summary>
		/// Common set of 26; the folder-named field is NC_yegou_848.
		/// </summary>
		public class NC_yegou
		{
			public static int Attack = 100963;
			public static int Attack2 = 100964;
			public static int Crush = 100965;
			public static int Crush2 = 100966;
			public static int Crush3 = 100967;
			public static int Dead = 100968;
			public static int Dead_pa = 100969;
			public static int Dead2 = 100970;
			public static int Dead2_tang = 100971;
			public static int Fall = 100972;
			public static int FallDrag = 100973;
			public static int FallDragHit = 100974;
			public static int Hit = 100975;
			public static int Hit2 = 100976;
			public static int HitBack = 100977;
			public static int Move = 100978;
			public static int Move2 = 100979;
			public static int NC_yegou_848 = 100980;
			public static int Pull = 100981;
			public static int Pullleft = 100982;
			public static int Pullright = 100983;
			public static int SitUpStand = 100984;
			public static int Stand = 100985;
			public static int StumpDown = 100986;
			public static int StumpUp = 100987;
			public static int SupporStand = 100988;
		}
		/// <summary>
		/// Holds no ids itself, only two nested classes, so every path below it has the form
		/// "Model/skill/&lt;subfolder&gt;/&lt;name&gt;".
		/// </summary>
		public class skill
		{
			/// <summary>
			/// Five fields.
			/// </summary>
			public class TX_CJTX
			{
				public static int quantao_chufa = 100989;
				public static int tieban_chufa = 100990;
				public static int tieban_guanbi = 100991;
				public static int TX_quantao = 100992;
				public static int TX_tieban = 100993;
			}
			/// <summary>
			/// Two fields.
			/// </summary>
			public class TX_TTJ
			{
				public static int chufa = 100994;
				public static int TX_tuituji1 = 100995;
			}
		}
		/// <summary>
		/// Eight fields.
		/// </summary>
		public class TK_feidie
		{
			public static int Attack = 100996;
			public static int Fall = 100997;
			public static int Hit2 = 100998;
			public static int HitBack = 100999;
			public static int Move = 101000;
			public static int Refresh = 101001;
			public static int Stand = 101002;
			public static int TK_feidie_938 = 101003;
		}
		/// <summary>
		/// 13 fields.
		/// </summary>
		public class TK_kongjie
		{
			public static int Attack = 101004;
			public static int Dead = 101005;
			public static int Dead_pa = 101006;
			public static int Dead2 = 101007;
			public static int Dead2_tang = 101008;
			public static int Fall = 101009;
			public static int Hit2 = 101010;
			public static int HitBack = 101011;
			public static int Move = 101012;
			public static int SitUpStand = 101013;
			public static int Stand = 101014;
			public static int SupporStand = 101015;
			public static int TK_kongjie_860 = 101016;
		}
		/// <summary>
		/// 13 fields, the same names as TK_kongjie in the same order.
		/// </summary>
		public class TK_xingxing
		{
			public static int Attack = 101017;
			public static int Dead = 101018;
			public static int Dead_pa = 101019;
			public static int Dead2 = 101020;
			public static int Dead2_tang = 101021;
			public static int Fall = 101022;
			public static int Hit2 = 101023;
			public static int HitBack = 101024;
			public static int Move = 101025;
			public static int SitUpStand = 101026;
			public static int Stand = 101027;
			public static int SupporStand = 101028;
			public static int TK_xingxing_484 = 101029;
		}
		/// <summary>
		/// 15 fields: the TK_kongjie names with three folder-named variants.
		/// </summary>
		public class TK_yuhangyuan
		{
			public static int Attack = 101030;
			public static int Dead = 101031;
			public static int Dead_pa = 101032;
			public static int Dead2 = 101033;
			public static int Dead2_tang = 101034;
			public static int Fall = 101035;
			public static int Hit2 = 101036;
			public static int HitBack = 101037;
			public static int Move = 101038;
			public static int SitUpStand = 101039;
			public static int Stand = 101040;
			public static int SupporStand = 101041;
			public static int TK_yuhangyuan_1 = 101042;
			public static int TK_yuhangyuan_2 = 101043;
			public static int TK_yuhangyuan_279 = 101044;
		}
		/// <summary>
		/// Holds no ids itself; its seven nested classes give one subfolder each under
		/// "Model/zhujue/".
		/// </summary>
		public class zhujue
		{
			/// <summary>
			/// 14 fields.
			/// </summary>
			public class AN
			{
				public static int AN_726 = 101045;
				public static int AN1 = 101046;
				public static int AN1Control = 101047;
				public static int AN2 = 101048;
				public static int AN2Control = 101049;
				public static int Attack0 = 101050;
				public static int Attack1 = 101051;
				public static int Attack2 = 101052;
				public static int Attack3 = 101053;
				public static int Attack4 = 101054;
				public static int Stand = 101055;
				public static int update = 101056;
				public static int update0 = 101057;
				public static int update1 = 101058;
			}
			/// <summary>
			/// Six fields.
			/// </summary>
			public class board
			{
				public static int board_110 = 101059;
				public static int board_chongfeng = 101060;
				public static int board_huojian = 101061;
				public static int board_juji = 101062;
				public static int board_sandan = 101063;
				public static int board_zhongji = 101064;
			}
			/// <summary>
			/// 14 fields, laid out like AN.
			/// </summary>
			public class GT
			{
				public static int Attack0 = 101065;
				public static int Attack1 = 101066;
				public static int Attack2 = 101067;
				public static int Attack3 = 101068;
				public static int Attack4 = 101069;
				public static int GT_210 = 101070;
				public static int GT1 = 101071;
				public static int GT1Control = 101072;
				public static int GT2 = 101073;
				public static int GT2Control = 101074;
				public static int Stand = 101075;
				public static int update = 101076;
				public static int update0 = 101077;
				public static int update1 = 101078;
			}
			/// <summary>
			/// 14 fields.
			/// </summary>
			public class LL
			{
				public static int Attack0 = 101079;
				public static int Attack1 = 101080;
				public static int Attack2 = 101081;
				public static int Attack3 = 101082;
				public static int Attack4 = 101083;
				public static int LL_723 = 101084;
				public static int LL1Control = 101085;
				public static int LL2Control = 101086;
				public static int loli1 = 101087;
				public static int loli2 = 101088;
				public static int Stand = 101089;
				public static int update = 101090;
				public static int update0 = 101091;
				public static int update1 = 101092;
			}
			/// <summary>
			/// 14 fields.
			/// </summary>
			public class LZ
			{
				public static int Attack0 = 101093;
				public static int Attack1 = 101094;
				public static int Attack2 = 101095;
				public static int Attack3 = 101096;
				public static int Attack4 = 101097;
				public static int LZ_189 = 101098;
				public static int LZ1 = 101099;
				public static int LZ1Control = 101100;
				public static int LZ2 = 101101;
				public static int LZ2Control = 101102;
				public static int Stand = 101103;
				public static int update = 101104;
				public static int update0 = 101105;
				public static int update1 = 101106;
			}
			/// <summary>
			/// 14 fields.
			/// </summary>
			public class NJ
			{
				public static int Attack0 = 101107;
				public static int Attack1 = 101108;
				public static int Attack2 = 101109;
				public static int Attack3 = 101110;
				public static int Attack4 = 101111;
				public static int NJ_544 = 101112;
				public static int NJ1 = 101113;
				public static int NJ1Control = 101114;
				public static int NJ2 = 101115;
				public static int NJ2Control = 101116;
				public static int Stand = 101117;
				public static int update = 101118;
				public static int update0 = 101119;
				public static int update1 = 101120;
			}
			/// <summary>
			/// 31 fields, the last of the Model range.
			/// </summary>
			public class Tex
			{
				public static int anuo_wq1 = 101121;
				public static int anuo_wq2 = 101122;
				public static int anuo_wq3 = 101123;
				public static int anuo_wq4 = 101124;
				public static int anuo_wq5 = 101125;
				public static int anuo_wq6 = 101126;
				public static int guangtou_wq1 = 101127;
				public static int guangtou_wq2 = 101128;
				public static int guangtou_wq3 = 101129;
				public static int guangtou_wq4 = 101130;
				public static int guangtou_wq5 = 101131;
				public static int guangtou_wq6 = 101132;
				public static int laozhao_wq1 = 101133;
				public static int laozhao_wq2 = 101134;
				public static int laozhao_wq3 = 101135;
				public static int laozhao_wq4 = 101136;
				public static int laozhao_wq5 = 101137;
				public static int laozhao_wq6 = 101138;
				public static int loli_wq1 = 101139;
				public static int loli_wq2 = 101140;
				public static int loli_wq3 = 101141;
				public static int loli_wq4 = 101142;
				public static int loli_wq5 = 101143;
				public static int loli_wq6 = 101144;
				public static int nvjing_wq1 = 101145;
				public static int nvjing_wq2 = 101146;
				public static int nvjing_wq3 = 101147;
				public static int nvjing_wq4 = 101148;
				public static int nvjing_wq5 = 101149;
				public static int nvjing_wq6 = 101150;
				public static int UI_ZDCJ_paizi_zhongjiqiang = 101151;
			}
		}
	}
	/// <summary>
	/// Two fields for assets directly in "Scenes/" and seven nested classes for its subfolders, ids
	/// 101152 to 101177 in all.
	/// </summary>
	public class Scenes
	{
		public static int Box = 101152;
		public static int Slider = 101153;
		public class ChengShi
		{
			public static int chengshi_lu = 101154;
			public static int chengshi_zhongjing = 101155;
		}
		/// <summary>
		/// Holds no ids itself, only Car, which gives paths two folder levels below "Scenes/".
		/// </summary>
		public class Common
		{
			/// <summary>
			/// Nine fields.
			/// </summary>
			public class Car
			{
				public static int Car1_0 = 101156;
				public static int Car1_100 = 101157;
				public static int Car1_50 = 101158;
				public static int Car2_0 = 101159;
				public static int Car2_100 = 101160;
				public static int Car2_50 = 101161;
				public static int Car3_0 = 101162;
				public static int Car3_100 = 101163;
				public static int Car3_50 = 101164;
			}
		}
		public class Gongchang
		{
			public static int gongchang_lu = 101165;
			public static int gongchang_zhongjing = 101166;
		}
		public class GuZhen
		{
			public static int guzhen_lu = 101167;
			public static int guzhen_zhongjing = 101168;
		}
		/// <summary>
		/// Three fields, one more than the other scene folders.
		/// </summary>
		public class NongChang
		{
			public static int nongchang_lu = 101169;
			public static int nongchang_qianjing = 101170;
			public static int nongchang_zhongjing = 101171;
		}
		public class SenLin
		{
			public static int senlin_lu = 101172;
			public static int senlin_zhongjing = 101173;
		}
		public class ShaMo
		{
			public static int shamo_lu = 101174;
			public static int shamo_zhongjing = 101175;
		}
		public class TaiKong
		{
			public static int taikong_lu = 101176;
			public static int taikong_zhongjing = 101177;
		}
	}
	/// <summary>
	/// A single field.
	/// </summary>
	public class SDK
	{
		public static int GAv4 = 101178;
	}
	/// <summary>
	/// Six nested classes, ids 101179 to 101256, all with paths beginning "Sound/".
	/// </summary>
	public class Sound
	{
		/// <summary>
		/// Eight fields.
		/// </summary>
		public class Arms
		{
			public static int huandan_jiqiang = 101179;
			public static int huandan_jujiqiang = 101180;
			public static int huandan_sandanqiang = 101181;
			public static int huandan_zhongjiqiang = 101182;
			public static int jiqiang = 101183;
			public static int jujiqiang = 101184;
			public static int sandanqiang = 101185;
			public static int zhongjiqiang = 101186;
		}
		/// <summary>
		/// Eight fields.
		/// </summary>
		public class Backmusic
		{
			public static int chengshiboss = 101187;
			public static int chengshiguai = 101188;
			public static int denglu = 101189;
			public static int gongchangboss = 101190;
			public static int gongchangguai = 101191;
			public static int nongchangboss = 101192;
			public static int nongchangguai = 101193;
			public static int nongchangshengliyin = 101194;
		}
		/// <summary>
		/// 18 fields; this class shares its name with R.Model.Monster.
		/// </summary>
		public class Monster
		{
			public static int gou_1 = 101195;
			public static int laoshu_1 = 101196;
			public static int nan_1 = 101197;
			public static int nan_2 = 101198;
			public static int nan_3 = 101199;
			public static int nan_4 = 101200;
			public static int nan_5 = 101201;
			public static int nan_6 = 101202;
			public static int nan_7 = 101203;
			public static int nan_8 = 101204;
			public static int niu_1 = 101205;
			public static int nv_1 = 101206;
			public static int nv_2 = 101207;
			public static int nv_3 = 101208;
			public static int nv_4 = 101209;
			public static int siwang_1 = 101210;
			public static int siwang_2 = 101211;
			public static int wuya_1 = 101212;
		}
		/// <summary>
		/// 29 fields.
		/// </summary>
		public class Skillmusic
		{
			public static int anzhidilei = 101213;
			public static int baofengxue = 101214;
			public static int dihuo = 101215;
			public static int dileibaozha = 101216;
			public static int heidongchuxian = 101217;
			public static int heidongxiwu = 101218;
			public static int jujiqiang = 101219;
			public static int qiaoqiaoban = 101220;
			public static int Skill_BFX_bingkuai = 101221;
			public static int Skill_BFX_guafeng = 101222;
			public static int Skill_ChanChe = 101223;
			public static int Skill_DiLei_anfang = 101224;
			public static int Skill_DiLei_baozha = 101225;
			public static int Skill_HeDan_baozha = 101226;
			public static int Skill_HeDan_luoxia = 101227;
			public static int Skill_HJYH_baozha = 101228;
			public static int Skill_HJYH_fangfei = 101229;
			public static int Skill_LongJuanFeng = 101230;
			public static int Skill_LuoShi_luoxia = 101231;
			public static int Skill_LuoShi_suilie = 101232;
			public static int Skill_RLWD = 101233;
			public static int Skill_SDFB = 101234;
			public static int Skill_ShiXue = 101235;
			public static int Skill_XiuLi = 101236;
			public static int tanhuangtanchu = 101237;
			public static int zhaohuanwuya1 = 101238;
			public static int zhaohuanwuya2 = 101239;
			public static int zhongjiqiang = 101240;
			public static int zhuqiang = 101241;
		}
		/// <summary>
		/// Six fields.
		/// </summary>
		public class Uimusic
		{
			public static int anniu = 101242;
			public static int gongneng = 101243;
			public static int jinbihuode = 101244;
			public static int shengji = 101245;
			public static int wupinhuode = 101246;
			public static int zuanshihuode = 101247;
		}
		/// <summary>
		/// Nine fields.
		/// </summary>
		public class Zhandou
		{
			public static int baojing = 101248;
			public static int beiji = 101249;
			public static int daiji1 = 101250;
			public static int daiji2 = 101251;
			public static int daota = 101252;
			public static int jianjiao = 101253;
			public static int shengli = 101254;
			public static int shibai = 101255;
			public static int shousun = 101256;
		}
	}
	/// <summary>
	/// Three nested classes, ids 101257 to 101329, all with paths beginning "UI/".
	/// </summary>
	public class UI
	{
		/// <summary>
		/// 47 fields; many stand for asset names that contain spaces.
		/// </summary>
		public class MainUI
		{
			public static int bangzhu_che = 101257;
			public static int bangzhu_jiesuan = 101258;
			public static int bangzhu_jineng = 101259;
			public static int bangzhu_juese = 101260;
			public static int duihuakuang = 101261;
			public static int jiesuan_jiemian_ = 101262;
			public static int jineng_shengji = 101263;
			public static int jineng_xuanze = 101264;
			public static int juese_shengji = 101265;
			public static int meiri = 101266;
			public static int NewPlayerPanel = 101267;
			public static int shangcheng = 101268;
			public static int shezhi_jiemian = 101269;
			public static int UIBattleBillboard = 101270;
			public static int UIBattleResult = 101271;
			public static int UIBattleScene = 101272;
			public static int UIBattleScene_old = 101273;
			public static int UIBloodPanel = 101274;
			public static int UIBloodPanel_x = 101275;
			public static int UIBuildingHUD = 101276;
			public static int UIChariotEquipPanel = 101277;
			public static int UIDailyPanel = 101278;
			public static int UIDailyResultPanel = 101279;
			public static int UIEquipUpgradePanel = 101280;
			public static int UIGuidePanel = 101281;
			public static int UIHelpPanel = 101282;
			public static int UILevel = 101283;
			public static int UILevelHelpPanel = 101284;
			public static int UIMailPanel = 101285;
			public static int UIMessageRoot = 101286;
			public static int UINetWorkPanel = 101287;
			public static int UINewRolePanel = 101288;
			public static int UINewRolePanel2 = 101289;
			public static int UINoticePanel = 101290;
			public static int UIPlayerLvUpPanel = 101291;
			public static int UIPlayerUpgradePanel = 101292;
			public static int UIRoleUpgradePanel = 101293;
			public static int UISettingPanel = 101294;
			public static int UIShopWindow = 101295;
			public static int UISkillUpgradePanel = 101296;
			public static int UIStartPanel = 101297;
			public static int UIWeaponsListPanel = 101298;
			public static int xinshouyindao = 101299;
			public static int youxiang = 101300;
			public static int zanting_jiemian = 101301;
			public static int zhanche_peibei = 101302;
			public static int zhuangbei_shengji = 101303;
		}
		/// <summary>
		/// 20 fields.
		/// </summary>
		public class ui
		{
			public static int UI_GKXX_guankadatu_chengshi = 101304;
			public static int UI_GKXX_guankadatu_gongchang = 101305;
			public static int UI_GKXX_guankadatu_kongbuguzhen = 101306;
			public static int UI_GKXX_guankadatu_nongchang = 101307;
			public static int UI_GKXX_guankadatu_shamo = 101308;
			public static int UI_GKXX_guankadatu_shulin = 101309;
			public static int UI_GKXX_guankadatu_zhezhao = 101310;
			public static int UI_GKXX_suoluetu_bossgongchang = 101311;
			public static int UI_GKXX_suoluetu_bosskongbuguzhen = 101312;
			public static int UI_GKXX_suoluetu_bossnchengshi = 101313;
			public static int UI_GKXX_suoluetu_bossnongchang = 101314;
			public static int UI_GKXX_suoluetu_bossshamo = 101315;
			public static int UI_GKXX_suoluetu_bossshulin = 101316;
			public static int UI_GKXX_suoluetu_chengshi = 101317;
			public static int UI_GKXX_suoluetu_gongchang = 101318;
			public static int UI_GKXX_suoluetu_kongbuguzhen = 101319;
			public static int UI_GKXX_suoluetu_meiri = 101320;
			public static int UI_GKXX_suoluetu_nongchang = 101321;
			public static int UI_GKXX_suoluetu_shamo = 101322;
			public static int UI_GKXX_suoluetu_shulin = 101323;
		}
		/// <summary>
		/// Six fields. This class is not the field R.UI.MainUI.UILevel.
		/// </summary>
		public class UILevel
		{
			public static int LevelModel_501 = 101324;
			public static int LevelModel_502 = 101325;
			public static int LevelModel_503 = 101326;
			public static int LevelModel_504 = 101327;
			public static int LevelModel_505 = 101328;
			public static int LevelModel_506 = 101329;
		}
	}
	/// <summary>
	/// Holds only the nested resources class, ids 101330 to 101350.
	/// </summary>
	public class NTools
	{
		/// <summary>
		/// Three subfolder classes and no ids of its own.
		/// </summary>
		public class resources
		{
			/// <summary>
			/// Four fields.
			/// </summary>
			public class other
			{
				public static int setup_background = 101330;
				public static int setup_icon = 101331;
				public static int setup_icon_small = 101332;
				public static int setup_menu = 101333;
			}
			/// <summary>
			/// Nine fields, one more than pro.
			/// </summary>
			public class personal
			{
				public static int icon_added = 101334;
				public static int icon_deleted = 101335;
				public static int icon_external = 101336;
				public static int icon_loading = 101337;
				public static int icon_loading2 = 101338;
				public static int icon_locked = 101339;
				public static int icon_modified = 101340;
				public static int icon_normal = 101341;
				public static int icon_unversioned = 101342;
			}
			/// <summary>
			/// Eight fields, the last ids declared in R.
			/// </summary>
			public class pro
			{
				public static int icon_added = 101343;
				public static int icon_deleted = 101344;
				public static int icon_external = 101345;
				public static int icon_loading = 101346;
				public static int icon_locked = 101347;
				public static int icon_modified = 101348;
				public static int icon_normal = 101349;
				public static int icon_unversioned = 101350;
			}
		}
	}
}
