/// <summary>
/// Codes are grouped by hundreds: 10xx account, 11xx battle, 12xx shop, 13xx skills, 14xx items and
/// guns, 15xx mail, 16xx guide and ads.
/// </summary>
public enum ActionType
{
	Regist						= 1002,		//注册
	Login						= 1004,		//登陆

	EnterBattle					= 1101,		//进入关卡
	BattleResult				= 1102,		//战斗结果
    EnterDailyBattle            = 1103,     //进入每日关卡
    DailyBattleResult           = 1104,     //每日关卡结算结果

	ShopList					= 1201,		//商城列表
	BuyItem						= 1202,		//购买物品
	Order						= 1203,		//订单流水

	SkillLevelUp				= 1301,		//技能升级
	UnlockSkillPosition			= 1302,		//解锁技能栏

	UseItem						= 1401,		//使用道具
	BuyUseItem					= 1402,		//购买并使用道具
	BuyPower					= 1403,		//购买体力
	UpgradeGun					= 1404,		//枪械升级
    EquipGun                    = 1405,     //枪械装备
    Gift                        = 1406,     //礼包码
    UpgradeEquip                = 1407,     //围墙大门升级
	
	MailList					= 1501,		//获取邮件列表
	GetMailAttach				= 1502,		//领取邮件附件
	
	Guide						= 1601,		//新手引导
	AdvertReward				= 1602,		//每日首次看广告,发放奖励
}
