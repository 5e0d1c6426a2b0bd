using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>
/// The battle and the daily battle. Scenes and art are not written, so each
/// test hands the engine stand-ins for them: plain objects at the paths the tables name (monster and
/// marine models with the nodes the code looks up, effects), the battle screens' prefabs, and the
/// battle scene's own objects (cameras, the node markers, the scene managers), built when the game
/// loads the scene. Everything else runs as the game joins it.
/// </summary>
public class BattleTests : GameTest
{
    /// <summary>A level without the newbie guide; its waves are generators 1, 2 and 3.</summary>
    const int LEVEL = 60000002;

    LocalGameServer mServer;

    public override void Dispose()
    {
        SceneManager.sceneLoaded -= BuildBattleScene;
        mServer?.Dispose();
        PlayerDataManager.Instance.mUserID = null;
        base.Dispose();
    }

    #region stand-ins for the scene and the art

    static GameObject Child(GameObject parent, string name)
    {
        var go = new GameObject(name);
        go.transform.SetParent(parent.transform, false);
        return go;
    }

    static void Art(IEnumerable<string> paths)
    {
        foreach (string p in paths)
            if (!string.IsNullOrEmpty(p) && Resources.Load(p) == null) Engine.AddResource(p, new GameObject(p));
    }

    /// <summary>Registers the art of the battle and the screens' prefabs, and builds the battle scene
    /// when the game loads it.</summary>
    static void PrepareBattle()
    {
        // Monster models: an animator, a skinned body and the binding nodes (ICreature.PrepareBindingNodeData).
        Engine.AddResource(R.getResourcePath(R.Animator), new RuntimeAnimatorController());
        Engine.AddResource(R.getResourcePath(R.Model.Default.Attack), new AnimationClip { length = 0.5f });
        foreach (MonsterAppearance a in MonsterAppearanceManager.Instance.MetaDataMap.Values)
        {
            var model = new GameObject(a.mModel);
            model.AddComponent<Animator>();
            Child(model, "body").AddComponent<SkinnedMeshRenderer>();
            foreach (string node in new[] { "BD_touding", "BD_tou", "BD_xiong", "BD_duanzhi" }) Child(model, node);
            Engine.AddResource(a.mModel, model);
        }
        // Marine models: the parts PlayerSkill_Marine.CreateModel and InitModelData look up.
        foreach (MarineMetaData m in MarineMetaDataManager.Instance.MetaDataMap.Values)
        {
            var model = new GameObject(m.mModel);
            GameObject body = Child(model, "model");
            Child(body, "qiangti");
            foreach (string part in new[] { "model1", "model2" })
            {
                GameObject gun = Child(body, part);
                gun.AddComponent<Animator>();
                Child(gun, "qiangkou");
            }
            Child(model, "effect").AddComponent<MarineSkill_Effect>();
            Engine.AddResource(m.mModel, model);
        }
        Art(GunsDetailMetaDataManager.Instance.MetaDataMap.Values.SelectMany(l => l.Values).Select(g => g.mGunsEffect));
        Art(SceneMetaDataManager.Instance.MetaDataMap.Values.SelectMany(s => s.mBackground.Concat(s.mScenery).Concat(s.mProspect).Append(s.mGround)));
        Art(SkillAppearanceDataManager.Instance.MetaDataMap.Values.SelectMany(l => l.Values).SelectMany(s => new[] { s.mSkillAnimation_1, s.mSkillAnimation_2, s.mSkillAnimation_3 }));
        Art(GameConfig.DEATH_EFFECT_LIST);
        Art(SkillConfigDataManager.Instance.MetaDataMap.Values.SelectMany(l => l.Values).Select(s => s.mDeadEffect));
        Art(new[] { "Scenes/Slider", "Effect/shadow" });

        // Screens.
        Prefab<UIBloodPanel>(R.getResourcePath(R.UI.MainUI.UIBloodPanel));
        Prefab<UIBloodPanel>(R.getResourcePath(R.UI.MainUI.UIBloodPanel_x));
        UIBattleResult result = Prefab<UIBattleResult>(UIBattleResult.PATH);
        result.mEffectList = Enumerable.Range(0, 3).Select(i => Child(result.gameObject, "star" + i)).ToList();
        result.mWin.gameObject.SetActive(false);
        result.mFail.gameObject.SetActive(false);
        UIBattleScene ui = Prefab<UIBattleScene>(UIBattleScene.UIPATH);
        UnityEngine.Object.DestroyImmediate(ui.mBattleResult.gameObject);
        ui.mHurtNumLab.gameObject.AddComponent<TweenAlpha>();
        ui.mViralNumLab.gameObject.AddComponent<TweenAlpha>();
        ui.mProgressEffect = new List<GameObject>();
        ui.mPausePanel.mMusicBtn.gameObject.AddComponent<UIButton>();
        ui.mPausePanel.mSoundBtn.gameObject.AddComponent<UIButton>();
        UIRoleItem role = Prefab<UIRoleItem>("Test/UIRoleItem");
        role.mSkillIcon.gameObject.AddComponent<UIButton>();
        role.mSkillIcon.gameObject.AddComponent<BoxCollider>();
        GameObject roles = Child(ui.gameObject, "Roles");
        for (int i = 0; i < GameConfig.MAX_MY_SKILL_COUNT; i++) UnityEngine.Object.Instantiate(role, roles.transform);
        ui.mRoleContainer = new List<GameObject> { roles };
        UIGoodsItem goods = Prefab<UIGoodsItem>("Test/UIGoodsItem");
        goods.gameObject.AddComponent<UIButtonID>().mID = ShopMetaDataManager.Instance.MetaDataMap.Values.First(s => s.mItemID == 1).mID;
        goods.gameObject.AddComponent<BoxCollider>();
        UnityEngine.Object.Instantiate(goods, ui.transform);

        SceneManager.sceneLoaded += BuildBattleScene;
    }

    /// <summary>The battle scene's objects, in the battle root's local units. Monsters walk to their
    /// attack distance from x = 0 (ICreature.Move) but take the door as reached only within that distance
    /// of it (Monster.IsMonsterNearAttackNode), so the chariot stands a little right of 0, where those
    /// coming from the right (all the tables' waves) reach it. Their land is a band below the height the
    /// land guns reach (PlayerSkill_Marine, y &lt;= -9); the main camera's view covers the field.</summary>
    static BattleSceneNodeManager BuildBattleNodes()
    {
        var camera = new GameObject("Main Camera", typeof(Camera)) { tag = "MainCamera" };
        camera.GetComponent<Camera>().orthographicSize = 10 * Define.PixelConversionMeter;
        camera.transform.position = new Vector3(0, 0, -10);
        var uiRoot = new GameObject("UI Root");
        Child(uiRoot, "UICamera").AddComponent<Camera>().tag = "UICamera";

        var root = new GameObject("BattleSceneManager", typeof(BattleSceneManager));
        GameObject nodes = Child(root, "Nodes");
        Transform Node(string name, float x, float y)
        {
            Transform t = Child(nodes, name).transform;
            t.localPosition = new Vector3(x, y, 0);
            return t;
        }
        var nm = nodes.AddComponent<BattleSceneNodeManager>();
        nm.mBuildingNode = Node("Building", 0.5f, -9.5f);
        nm.mMinYNode = Node("MinY", 0, -10);
        nm.mMaxYNode = Node("MaxY", 0, -9.4f);
        nm.mMaxMonsterMoveYNode = Node("MaxMonsterMoveY", 0, -9.2f);
        nm.mMinScreenYNode = Node("MinScreenY", 0, -10);
        nm.mLeftBottomBorder = Node("LeftBottom", -18, -10);
        nm.mRightTopBorder = Node("RightTop", 18, 10);
        nm.mAttackDistanceNode = Node("AttackDistance", 0.5f, -9.5f);
        nm.mTopRoadNode = Node("TopRoad", 0, -9.2f);
        nm.mBottomRoadNode = Node("BottomRoad", 0, -10);
        nm.mAttackNodes.Add(Node("AttackNode", -16, -9.5f));
        var resources = Child(root, "Scene").AddComponent<SceneResourcesManager>();
        resources.mSceneNode = resources.transform;
        return nm;
    }

    static void BuildBattleScene(Scene scene, LoadSceneMode mode)
    {
        if (scene.name != "BattleScene") return;
        BuildBattleNodes();
        new GameObject("BattleScene").AddComponent<BattleScene>();
    }

    #endregion

    /// <summary>Starts the game and the local game server, then registers and logs in a new player; the
    /// newbie guide is taken as done.</summary>
    void StartAndLogIn()
    {
        StartGame();
        AudioManager.Create();   // as InitApp.Start does; StartGame goes straight to CreateGameApp
        PrepareBattle();
        mServer = new LocalGameServer();
        PlayerDataManager.Instance.mPlayerData.mNewbieGuideID = -2;
        LogIn();
    }

    /// <summary>Asks the server to enter the level, as SmallLevelDetail does, and runs the battle scene
    /// until its count-down has started the game.</summary>
    static void EnterBattle(int level)
    {
        AppContext.PendingOpenSceneID = level;
        AppContext.IsUseLocalGameData = false;
        GlobalUIManager.Instance.C2S_EnterGame(eEnterGameType.Normal);
        RunUntil(() => BattleScene.IsGameStart);
        MakeCoroutineHost();
    }

    /// <summary>CoroutineManager makes its host object when the class is first used, in the game at a
    /// battle's first hit; a test's Engine.Reset destroys it while the class stays loaded, so each
    /// battle has it made again (its Init).</summary>
    static void MakeCoroutineHost()
    {
        typeof(CoroutineManager).GetMethod("Init", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).Invoke(null, null);
    }

    /// <summary>Runs the frames of the given game time.</summary>
    static void Run(float seconds)
    {
        for (float t = 0; t < seconds; t += Engine.FrameTime) Engine.Step();
    }

    static List<Monster> Monsters()
    {
        return CreatureManager.Instance.CreatureMap.Values.OfType<Monster>().Where(m => m != null).ToList();
    }

    /// <summary>Plays the player's part until the battle is won: each monster the waves bring is
    /// finished off through the game's own death path (ICreature.OnSuicide). The marines can't do it
    /// here: their reload ends on an animator state only the controller asset would reach. Returns the
    /// monsters killed.</summary>
    static HashSet<int> WinTheBattle()
    {
        var killed = new HashSet<int>();
        RunUntil(() =>
        {
            foreach (Monster m in Monsters()) if (!m.Dead) { killed.Add(m.InstanceID); m.OnSuicide(); }
            return BattleScene.Instance.IsGameWin;
        }, 60f);
        return killed;
    }

    [Fact]
    public void AWonBattleReportsItsResultToTheServerAndThePlayerData()
    {
        StartAndLogIn();
        PlayerData data = PlayerDataManager.Instance.mPlayerData;
        int power = data.mVitality, gold0 = data.mGold;
        EnterBattle(LEVEL);
        Assert.Equal("BattleScene", Application.loadedLevelName);

        // Every wave of the level is spawned (MonsterGenerator through MonsterAsyncLoad) and killed.
        Assert.Equal(BattleScene.Instance.mTotleMonsterCount, WinTheBattle().Count);
        Assert.Equal(BattleScene.Instance.mMaxWaveCount, BattleScene.Instance.mWaveID);
        RunUntil(() => AppContext.IsGameWin);

        // The result window wrote the server's reply into the player data; a fresh login agrees.
        Assert.True(UnityEngine.Object.FindObjectOfType<UIBattleResult>().mWin.gameObject.activeSelf);
        int stars = data.GetChapterInfo(LEVEL).mStarCount;
        int gold = data.mGold, exp = data.mChariotExp, level = data.mChariotLevel, vitality = data.mVitality;
        Assert.InRange(stars, 1, 3);
        Assert.Equal(power - SceneMetaDataManager.Instance.GetMetaData(LEVEL).mCostEnergy, vitality);
        // The win pays the level's loot, as its level detail shows it.
        Assert.Equal(gold0 + LoottableMetaDataManager.Instance.GetMetaData(SceneMetaDataManager.Instance.GetMetaData(LEVEL).mAwardID).mEntityNum, gold);
        PlayerDataManager.Instance.mUserID = null;
        UIStartPanel.Login(UIStartPanel.Passport, UIStartPanel.Password, Define.RETAILID);
        RunUntil(() => !string.IsNullOrEmpty(PlayerDataManager.Instance.mUserID));
        data = PlayerDataManager.Instance.mPlayerData;
        Assert.Equal(stars, data.GetChapterInfo(LEVEL).mStarCount);
        Assert.Equal(gold, data.mGold);
        Assert.Equal(exp, data.mChariotExp);
        Assert.Equal(level, data.mChariotLevel);
    }

    [Fact]
    public void InitBattleSceneNodeMakesThePlayerFromTheChariotTableAndTheSoldierSlots()
    {
        StartGame();
        PlayerDataManager.Instance.mPlayerData = new PlayerData();
        PlayerData data = PlayerDataManager.Instance.mPlayerData;
        data.Init();
        data.mChariotLevel = 3;
        data.AddNewSoldier(100001);
        data.AddNewSoldier(100003);
        data.SetSoldierSlot(1, 100003, false);
        BattleSceneNodeManager nodes = BuildBattleNodes();
        nodes.InitBattleSceneNode(SceneMetaDataManager.Instance.GetMetaData(LEVEL).mBuildModeling);

        Player player = Player.GetPlayer;
        ChariotMetaData chariot = ChariotMetaDataManager.Instance.GetMetaData((int)eRoleAttr.Chariot, 3);
        Assert.Equal(chariot.mBlood, player.MaxHP);
        Assert.Equal(player.MaxHP, player.HP);
        Assert.Equal(chariot.mViralupper, player.MaxViral);
        // One marine for each soldier in an open slot (slot 3 stays locked), with the gun it holds.
        Assert.Equal(new[] { 100001, 100003 }, player.mMarineList.Select(m => m.mMarineData.mID));
        Assert.All(player.mMarineList, m => Assert.IsType<PlayerSkill_Marine>(m));
        Assert.Same(data.GetEquipGunData(100003), player.mMarineList[1].mGunData);

        // The chariot is the door a monster heads for, and its defence softens the monster's blow.
        var monster = new GameObject().AddComponent<Monster>();
        monster.mCreatureMetaData = MonsterMetaDataManager.Instance.GetMetaData(3);
        monster.transform.position = player.transform.position + Vector3.right;
        AttackNode door = AttackNodeManager.Instance.GetNearestAttackNode(monster);
        Assert.Equal(AttackNode.eAttackNodeType.FrontDoor, door.mAttackNodeType);
        Assert.Same(player.transform, door.mTransform);
        Assert.Equal(Mathf.Max(1f, monster.mCreatureMetaData.mAttack - chariot.mDefense), monster.GetMonsterAttack());

        // Viral is spent only when there is enough; it never passes the table's upper limit.
        int cost = SkillConfigDataManager.Instance.GetMetaData(GameConfig.DEFAULT_SKILL_ID, 1).mVirusesNum;
        Assert.False(player.OnUseViral(cost));
        Assert.Equal(0f, player.Viral);
        player.AddViral(chariot.mViralupper + cost);
        Assert.Equal(player.MaxViral, player.Viral);
        Assert.True(player.OnUseViral(cost));
        Assert.Equal(player.MaxViral - cost, player.Viral);
        Assert.False(player.OnUseViral((int)player.Viral + 1));
        Assert.Equal(player.MaxViral - cost, player.Viral);
    }

    [Fact]
    public void AMonsterAtTheFrontDoorHurtsThePlayerUnlessPausedLetsGoWhenItDiesAndCanFellIt()
    {
        StartAndLogIn();
        EnterBattle(LEVEL);
        Player player = Player.GetPlayer;
        RunUntil(() => player.HP < player.MaxHP, 30f);

        // The monsters of the first wave (all of one kind) locked the nearest node they may: the door.
        AttackNode door = AttackNodeManager.Instance.GetNearestNode(player);
        Assert.Equal(AttackNode.eAttackNodeType.FrontDoor, door.mAttackNodeType);
        List<Monster> attackers = Monsters().Where(m => door.mLockedMonsterID.Contains(m.InstanceID)).ToList();
        Assert.NotEmpty(attackers);
        float hit = Mathf.Max(1f, attackers[0].mCreatureMetaData.mAttack - player.mChariotMetaData.mDefense);
        Assert.Equal(0f, (player.MaxHP - player.HP) % hit);

        // Paused, the battle stands still; resumed, the monsters hit again.
        UIBattleScene ui = BattleScene.Instance.UIBattleScene;
        ui.OpenPausePanel();
        Run(1f);
        float hp = player.HP, runTime = BattleScene.Instance.RunTime;
        List<Vector3> positions = attackers.Select(m => m.transform.position).ToList();
        Run(3f);
        Assert.Equal(hp, player.HP);
        Assert.Equal(runTime, BattleScene.Instance.RunTime);
        Assert.Equal(positions, attackers.Select(m => m.transform.position));
        ui.HidePausePanel();
        RunUntil(() => player.HP < hp, 10f);

        // A server error's dialog pauses the battle too; its button resumes it.
        GlobalUIManager.Instance.ShowMessage(200510);
        Assert.True(BattleScene.IsPause);
        UIMessageWindow.Instance.OnBtnClick();
        Assert.False(BattleScene.IsPause);

        // A monster that dies lets go of the door.
        int id = attackers[0].InstanceID;
        attackers[0].OnSuicide();
        Assert.DoesNotContain(id, door.mLockedMonsterID);

        // One blow from falling, the chariot is lost and the battle ends on the fail window.
        player.HP = hit;
        RunUntil(() => player.Dead, 10f);
        RunUntil(() => UnityEngine.Object.FindObjectOfType<UIBattleResult>() != null);
        UIBattleResult window = UnityEngine.Object.FindObjectOfType<UIBattleResult>();
        Assert.True(window.mFail.gameObject.activeSelf);
        Assert.False(window.mWin.gameObject.activeSelf);
    }

    [Fact]
    public void AHealOverTimeBuffHealsOnceATickForEachTimeItIsOnAndStopsWhenItEnds()
    {
        StartAndLogIn();
        EnterBattle(LEVEL);
        Player player = Player.GetPlayer;
        player.IsInvincible = true;   // no monster's blow moves its HP, only the heals
        // Battle buffs that heal 1% of max HP: every second for 2.5 seconds (mode 2), or once (mode 1).
        const int OVER_TIME = 9001, ONCE = 9002;
        foreach (int id in new[] { OVER_TIME, ONCE })
            BuffConfigDataManager.Instance.MetaDataMap[id] = new BuffConfigMetaData
            {
                mID = id, mBuffType = BuffConfigMetaData.eBuffType.RecoverHP, mBuffParameter_1 = 0.01f,
                mBuffParameter_2 = id == OVER_TIME ? 2 : 1, mBuffParameter_3 = 1f, mBuffDuration = 2.5f,
                mBuffClassify = BuffConfigMetaData.eBuffClassify.Battle_Buff,
            };
        float Heals(Action apply)
        {
            player.HP = player.MaxHP / 2;
            apply();
            Run(0.9f);
            return (player.HP - player.MaxHP / 2) / (player.MaxHP * 0.01f);
        }

        // Put on twice, each tick heals once for each time it is on.
        Assert.Equal(2f, Heals(() => { player.AddBuff(OVER_TIME); player.AddBuff(OVER_TIME); }), 3);
        // Once it has run out, its ticks stop: a one-off heal put on then heals just once.
        Run(2.5f);
        Assert.Equal(1f, Heals(() => player.AddBuff(ONCE)), 3);
    }

    [Fact]
    public void TheMarineThatPlayerSkillFactoryMakesShootsTheNearestMonster()
    {
        StartAndLogIn();
        EnterBattle(LEVEL);
        var marine = Assert.IsType<PlayerSkill_Marine>(Assert.Single(Player.GetPlayer.mMarineList));

        // Two monsters born by the generator's own single spawn: one near the chariot, one far right.
        MonsterAsyncLoad generator = BattleScene.Instance.mMonsterGenerator;
        foreach (float x in new[] { 0.6f, 0.97f })
        {
            int count = Monsters().Count;
            generator.StartCoroutine(generator.CreateMonster(new GeneratorMonsterData { mMonsterID = 1, mMonsterCount = 1, mBornPositionX = x }, 0f, null));
            RunUntil(() => Monsters().Count > count);
        }
        Monster near = Monsters().OrderBy(m => m.transform.position.x).First();
        Monster far = Monsters().OrderBy(m => m.transform.position.x).Last();

        RunUntil(() => near.HP < near.MaxHP, 10f);
        Assert.Equal(far.MaxHP, far.HP);
        // A shot is the gun's attack less the monster's armour, doubled by the skill's rate on a lucky one.
        float shot = Mathf.Max(1f, marine.mGunData.mAttack - near.mCreatureMetaData.mAc);
        float rate = SkillConfigDataManager.Instance.GetMetaData(marine.mGunData.mGunSkillID, 1).mSkillHurtRate;
        Assert.Contains(near.MaxHP - near.HP, new[] { shot, shot * rate });

        // A state the monster's animator was never given, as a drag's pull, still calls back.
        bool pulled = false;
        far.PlayAnimation(IAnimation.eAnimationStateName.PullLeft, 0.1f, () => pulled = true);
        RunUntil(() => pulled, 1f);

        // Two kinds started in the same frame are both born, each in its own kind's model (marked here).
        var born = new List<ICreature>();
        foreach (int id in new[] { 1, 2 })
        {
            Child((GameObject)Resources.Load(MonsterAppearanceManager.Instance.GetMetaData(MonsterMetaDataManager.Instance.GetMetaData(id).mPictureID).mModel), "kind" + id);
            generator.StartCoroutine(generator.CreateMonster(new GeneratorMonsterData { mMonsterID = id, mMonsterCount = 1, mBornPositionX = 0.97f }, 0f, born.Add));
        }
        RunUntil(() => born.Count == 2);
        Assert.All(born, c => Assert.NotNull(c.transform.Find("kind" + c.mCreatureMetaData.mID)));
    }

    [Fact]
    public void AnItemIsUsedFromStockThenBoughtThroughTheServer()
    {
        StartAndLogIn();
        EnterBattle(LEVEL);
        PlayerData data = PlayerDataManager.Instance.mPlayerData;
        UIBattleScene ui = BattleScene.Instance.UIBattleScene;
        UIGoodsItem item = ui.GetComponentInChildren<UIGoodsItem>();
        int itemID = item.mMetaData.mItemID;
        int stock = data.GetGoodsCount(itemID);
        Assert.True(stock > 0);

        // Each use spends one through Message_UseItem and starts the item's cool-down.
        for (int left = stock - 1; left >= 0; left--)
        {
            ui.OnUseItem(item);
            RunUntil(() => data.GetGoodsCount(itemID) == left);
        }
        Assert.True(item.mCDSprite.fillAmount > 0f);

        // With none left, the player is asked to buy one at the shop's price; the battle waits.
        int gold = data.mGold;
        ui.OnUseItem(item);
        Assert.True(BattleScene.IsPause);
        UIMessageWindow.Instance.OnSureBtnClick();
        Assert.False(BattleScene.IsPause);
        RunUntil(() => data.mGold == gold - item.mMetaData.mPrice);
        Assert.Equal(0, data.GetGoodsCount(itemID));

        // Without the money for it, nothing is bought and the shop is offered instead.
        data.mGold = 0;
        ui.OnUseItem(item);
        Assert.True(BattleScene.IsPause);
        UIMessageWindow.Instance.OnCancleBtnClick();
        Assert.False(BattleScene.IsPause);
        Run(1f);
        Assert.Equal(0, data.mGold);

        // Switched off and on again, the item button takes clicks again.
        ui.SetButtonEnable(false);
        Assert.False(item.GetComponent<BoxCollider>().enabled);
        ui.SetButtonEnable(true);
        Assert.True(item.GetComponent<BoxCollider>().enabled);
    }

    /// <summary>Keeps the monster under what the skill drops until it has landed.</summary>
    static void StandUnder(Monster monster, IPlayerSkill skill)
    {
        RunUntil(() => skill.transform.childCount > 0);
        Transform drop = skill.transform.GetChild(0);
        RunUntil(() =>
        {
            if (drop == null) return true;
            monster.transform.localPosition = new Vector3(drop.localPosition.x, monster.transform.localPosition.y, 0);
            return false;
        });
    }

    [Fact]
    public void TheBombAsSkillAndAsItemHitsTheMonsterUnderItAndAKillLeavesTheField()
    {
        StartAndLogIn();
        PlayerData data = PlayerDataManager.Instance.mPlayerData;
        data.SetSoldierSlot(0, 0, false);   // no marine: only the skill and the item hurt
        EnterBattle(LEVEL);
        UIBattleScene ui = BattleScene.Instance.UIBattleScene;
        RunUntil(() => Monsters().Count > 0);
        Monster monster = Monsters()[0];
        MakeCoroutineHost();   // after the monster, as at the game's first hit

        // Skill 1, the bomb, falls and bursts on the monster under it.
        ui.OnUseSkill(0);
        RunUntil(() => UnityEngine.Object.FindObjectOfType<PlayerSkill_Bomb>() != null);
        PlayerSkill_Bomb bomb = UnityEngine.Object.FindObjectOfType<PlayerSkill_Bomb>();
        float damage = bomb.CalcSkillDamage(Player.GetPlayer, monster, SkillConfigDataManager.Instance.GetMetaData(data.GetSkillID(0), 1).mSkillHurt);
        StandUnder(monster, bomb);
        RunUntil(() => monster.HP < monster.MaxHP, 5f);
        Assert.Equal(monster.MaxHP - damage, monster.HP);

        // The same bomb as an item: when it kills the monster, the monster leaves the field and is counted,
        // as is any other that both bombs hit (the wave's monsters may be born together).
        monster.HP = 1;
        int id = monster.InstanceID, killed = BattleScene.Instance.mKilledMonsterCount;
        List<int> ids = Monsters().Select(m => m.InstanceID).ToList();
        Engine.Run(Mathf.CeilToInt(3f / Engine.FrameTime), false);   // the first bomb's skill ends
        ui.OnUseItem(ui.GetComponentInChildren<UIGoodsItem>());
        RunUntil(() => UnityEngine.Object.FindObjectOfType<PlayerSkill_Bomb>() != null);
        StandUnder(monster, UnityEngine.Object.FindObjectOfType<PlayerSkill_Bomb>());
        RunUntil(() => !CreatureManager.Instance.CreatureMap.ContainsKey(id), 5f);
        Engine.Step();   // a second monster dying in the same frame leaves the map one frame later
        Assert.Equal(killed + ids.Count(i => !CreatureManager.Instance.CreatureMap.ContainsKey(i)), BattleScene.Instance.mKilledMonsterCount);
    }

    [Fact]
    public void LoadingFillsEveryMonstersPoolBeforeTheBattleScene()
    {
        StartGame();
        AppContext.PendingOpenSceneID = LEVEL;
        Dictionary<int, int> counts = PrepareLoadingData.CalcMonsterDataInScene(LEVEL);
        var loading = Prefab<LoadingScene>("Test/Loading");
        loading = UnityEngine.Object.Instantiate(loading);

        // MB_CreatureManager makes one creature a frame and calls back for each; the battle scene is
        // asked for only after the last, with the slider full.
        int made = -1;
        Action<Scene, LoadSceneMode> loaded = (scene, mode) =>
            made = CreatureManager.Instance.GetComponentsInChildren<MB_CreatureManager>().Sum(p => p.transform.childCount);
        SceneManager.sceneLoaded += loaded;
        RunUntil(() => Application.loadedLevelName == "BattleScene");
        SceneManager.sceneLoaded -= loaded;
        Assert.Equal(counts.Values.Sum(), made);
        Assert.Equal(1f, loading.mSlider.fillAmount);

        foreach (KeyValuePair<int, int> kind in counts)
        {
            for (int i = 0; i < kind.Value; i++)
            {
                MB_CreatureObjectList popped = CreatureManager.Instance.PopFreeCreature(kind.Key);
                Assert.NotNull(popped.mMonster);
                Assert.True(popped.mObject.activeSelf);
            }
            Assert.Null(CreatureManager.Instance.PopFreeCreature(kind.Key));
        }
    }

    [Fact]
    public void ADailyBattleUsesTheDaysTryAndGivesItsReward()
    {
        StartAndLogIn();
        Prefab<UIDailyPanel>(R.getResourcePath(R.UI.MainUI.UIDailyPanel));
        Prefab<UIDailyResultPanel>(R.getResourcePath(R.UI.MainUI.UIDailyResultPanel));
        PlayerData data = PlayerDataManager.Instance.mPlayerData;
        int tries = data.mDailyDataInfo.mTryCount;
        Message_Login.ItemStruct reward = data.GetCurrentDailyInfo().RewardList[0];
        int stock = data.GetGoodsCount(reward.mItemID);

        // The day's item is open; entering it asks the server (Message_EnterDailyBattle) for the day's level.
        UIDailyPanel panel = GameObjectHelper.Create<UIDailyPanel>(R.UI.MainUI.UIDailyPanel);
        panel.Init();
        UIDailyItem today = panel.mItemGrid.GetComponentsInChildren<UIDailyItem>().Single(i => !i.mIsLock);
        panel.EnterGame(today);
        RunUntil(() => BattleScene.IsGameStart);
        MakeCoroutineHost();
        Assert.Equal(data.GetCurrentDailyInfo().ScreenName, AppContext.PendingOpenSceneID);

        // Won, the battle reports through Message_DailyBattleResult; the result panel books the try and the reward.
        WinTheBattle();
        RunUntil(() => UnityEngine.Object.FindObjectOfType<UIDailyResultPanel>() != null);
        Assert.Equal(tries - 1, data.mDailyDataInfo.mTryCount);
        Assert.Equal(stock + reward.mItemNum, data.GetGoodsCount(reward.mItemID));

        // With no try left the day shows as won and can't be entered again.
        panel = GameObjectHelper.Create<UIDailyPanel>(R.UI.MainUI.UIDailyPanel);
        panel.Init();
        Assert.All(panel.mItemGrid.GetComponentsInChildren<UIDailyItem>(), i => Assert.True(i.mIsLock));
    }

    [Fact]
    public void CreatureBakerMergesAKindsMonstersIntoOneMeshAndParksTheHiddenOnes()
    {
        StartAndLogIn();
        EnterBattle(LEVEL);
        RunUntil(() => Monsters().Count >= 2, 20f);
        List<Monster> monsters = Monsters().Take(2).ToList();
        int kind = monsters[0].mCreatureMetaData.mID;

        // One baker node a monster kind under the pool.
        MonsterPool pool = new GameObject("MonsterPool").AddComponent<MonsterPool>();
        CreatureBaker baker = CreatureBaker.GetCreatureBaker(MonsterPool.Instance, kind);
        Assert.Same(baker, CreatureBaker.GetCreatureBaker(pool, kind));
        Assert.Same(pool.transform, baker.transform.parent);

        // Baked, the monsters' own renderers give way to one skinned renderer with the atlas material;
        // they keep animating off screen.
        foreach (Monster m in monsters) baker.AddMonster(m.gameObject);
        baker.Bake();
        MB3_MeshBaker meshBaker = baker.GetComponent<MB3_MeshBaker>();
        Renderer combined = Assert.IsType<SkinnedMeshRenderer>(meshBaker.meshCombiner.targetRenderer);
        Assert.True(combined.enabled);
        Assert.Same(baker.GetComponent<MB3_TextureBaker>().resultMaterial, combined.sharedMaterial);
        Assert.All(monsters, m => Assert.False(m.GetComponentInChildren<Renderer>().enabled));
        Assert.All(monsters, m => Assert.Equal(AnimatorCullingMode.AlwaysAnimate, m.GetComponent<Animator>().cullingMode));

        // The combined mesh goes under the pool and follows the main camera (CreatureBakerManager).
        Engine.Step();
        Transform result = combined.transform.parent;
        Assert.Same(pool.transform, result.parent);
        Assert.Equal(Camera.main.transform.position, result.position);

        // A monster that is hidden is parked where pooled models wait; a shown one is handed out.
        monsters[1].gameObject.SetActive(false);
        Engine.Step();
        Assert.Equal(CreatureModelPool.PosRestSpace, monsters[1].transform.position);
        Monster popped = baker.PopMonster();
        Assert.Same(monsters[0], popped);
        Assert.Null(popped.transform.parent);

        // Cleared, the combined object is gone.
        baker.ClearBaker();
        Engine.Step();
        Assert.True(result == null);
    }
}
