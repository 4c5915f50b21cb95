/*
 * Loads the game's logic data tables at startup and keeps the parsed rows in static lookup tables
 * that the rest of the game queries. Loading is a chain driven by NotifyDataLoaded. The localized
 * strings come first, then the build and card configs, then every remaining DATA_TYPE at once, and
 * a counter decides when all of them have arrived. Tables in the common sheet format go through
 * ReadbytesFiles. For each sheet it sets a group of static file and sheet flags, creates one row
 * object per row, routes each cell to a writer chosen by those flags, and stores the finished row.
 * Other types go to their own managers or to the small fixed-layout readers at the end, while the
 * query helpers near the top look up battles, chapters, goods, reset costs and feature open levels
 * in the filled tables.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using UnityEngine;

/// <summary>
/// Mixes static tables with a few instance fields: the load counter, the timing stamps and the
/// world tree entries. The instance fields belong to the single object returned by Instance(), so
/// callers reach them through that object rather than through a type name.
/// </summary>
public class DataManager
{
    /// <summary>
    /// Each value is used two ways: as the tag passed to ResManager.LoadData, and as the index into
    /// LogicDataFilePath. The two lists therefore have to stay in the same order. COUNT sits at 73
    /// and is also the value DataLoadCount must reach before loading is reported complete, so
    /// adding a type before COUNT raises that target automatically.
    /// </summary>
    public enum DATA_TYPE
    {
        /// <summary>
        /// Value 0 and loaded first, so that string cells beginning with Str_ in every later table
        /// can be turned into localized text by TextManager while they are being read.
        /// </summary>
        AlL_STRINGS,
        BUILD_CONFIG,
        CARD_CONFIG,
        BATTLE_CONFIG,
        QUEST_CONFIG,
        SIGN_CONFIG,
        GOODS_EXP,
        SYSTEM_SETUP,
        NAME,
        GOODS_EQUIPMENT,
        COMPOSE_CONFIG,
        GOODS_ENCHANT,
        GOODS_MATERIAL,
        SHOP_CONFIG,
        GOLDHAND_CONFIG,
        DAILY_CONFIG,
        Map_WORLD,
        ROLE_LEVELUP,
        VIP_CONFIG,
        ENCHANT_CONFIG,
        ARENA_CONFIG,
        GOODS_GLYPHS,
        RES_LOOT,
        MAP_BOSS,
        HERO_LOYALTY,
        RANK_LIST,
        HELP_CONFIG,
        LUMBER_CONFIG,
        RANK_AWARD,
        LIMITLOTTERY,
        GOLDENMINER,
        SIGNAWARD,
        SIGN,
        CHAT,
        NPC_TEMPLATE,
        SKILL_CONFIG,
        BUILD_LEVELUP,
        SKILL_EFFECT_CONFIG,
        GUIDE,
        SOCIATY_CONFIG,
        SOCIATY_ICON,
        SOCIATY_LEVEL,
        SOCIATY_CONTRIBUTION,
        BUILDBASE,
        LOADING_TIPS,
        SCENE_CONFIG,
        HERO_TRIAL,
        GOODS_BOX,
        ALTAR_BASE,
        NETHER_CONFIG,
        WORLD_TREE,
        RAID_GLYPH,
        FIND_BOX,
        APP_SWITCH,
        INFINITE_TRIAL,
        GUILD_COPY,
        BUILDTECH,
        BUILDTECH_LEVELUP,
        CARD_E,
        GOODS_STR,
        TEAM_DATA,
        LUCK_DATA,
        TECH_DATA,
        TAROT_CONFIG,
        HERO_GOODS,
        GOODS_COIN,
        ARTIFACE_DATA,
        PVP3V3_DATA,
        WORLD_TREE2,
        HERO_ICONS,
        LOADING_CONFIG,
        /// <summary>
        /// No case in NotifyDataLoaded handles this type. Its load is only counted toward COUNT,
        /// and its path entry is the bare directory rather than a file.
        /// </summary>
        TEXT_DATA,
        DIAOXIANG,
        /// <summary>
        /// Not a table. The batch request loop stops just below this value, and the completion
        /// check compares the counter against it.
        /// </summary>
        COUNT
    }

    /// <summary>
    /// Feature ids read from column 0 of the app_switch config sheet by a plain integer cast. The
    /// numbering, which starts at 1, therefore has to match the numbers written in that sheet. The
    /// values key s_AppSwitch.
    /// </summary>
    public enum APP_SWITCH_TYPE
    {
        BUILD_FOOD = 1,
        TEAM_COPY,
        FRIEND_BATTLE,
        DISCAVERY,
        CITY_DEFENCE_LINE,
        STONE_SHOP,
        FAMU_ROBOT,
        FIND_BAO,
        ARENA,
        MAP_BOSS,
        TBC,
        PVP2,
        HERO_TRAIL,
        PVP_BATTLE,
        WORLD_TREE,
        INFINITE_TRAIL,
        LIANJIN,
        JUEZHUTISHI,
        CHONGSHENG,
        QUPFORMONEY,
        SHENQI,
        ZHUSHOU,
        PVP3,
        DIAOXINAG,
        TIANFU,
        /// <summary>
        /// Alias of SHENQI, sharing its value 21, so either name looks up the same s_AppSwitch
        /// entry.
        /// </summary>
        HERO_EQUIPPMENT = SHENQI,
        /// <summary>
        /// Alias of DIAOXINAG, sharing its value 24.
        /// </summary>
        HERO_TALENT = DIAOXINAG
    }

    public class DataLoadTime
    {
        public int type;
        public string url;
        public float startTime;
        public float endTime;
        public float costTime;
        public float cost2Time;
    }

    /// <summary>
    /// Strips "/Assets" from Unity's data path, leaving the folder above it. For example,
    /// C:/Game/Assets becomes C:/Game. Replace removes every occurrence of the text, not only the
    /// trailing one.
    /// </summary>
    public static string ConfigFilePath = Application.dataPath.Replace("/Assets", string.Empty);

    /// <summary>
    /// Entry i is the resource path requested for DATA_TYPE value i, so a new type needs its path
    /// inserted at the same position. Entries 0 and 71 (TEXT_DATA) are the bare directory rather
    /// than a file. The batch loop in NotifyDataLoaded reads entries 3 through 72.
    /// </summary>
    public static readonly string[] LogicDataFilePath =
    {
        "Data/LogicData/", "Data/LogicData/build_config", "Data/LogicData/cards_config", "Data/LogicData/battle_config", "Data/LogicData/quest_config",
        "Data/LogicData/sign_config", "Data/LogicData/goods_exp", "Data/LogicData/system_setup", "Data/LogicData/names", "Data/LogicData/goods_equipment",
        "Data/LogicData/compose_config", "Data/LogicData/goods_enchant", "Data/LogicData/goods_material", "Data/LogicData/shop_config",
        "Data/LogicData/attriBuy_config", "Data/LogicData/daily_config", "Data/LogicData/map_world", "Data/LogicData/role_levelup", "Data/LogicData/vip_config",
        "Data/LogicData/enchant_config", "Data/LogicData/arena_config", "Data/LogicData/goods_glyphs", "Data/LogicData/resource_loot", "Data/LogicData/map_boss",
        "Data/LogicData/hero_loyalty", "Data/LogicData/rank_list","Data/LogicData/help_config", "Data/LogicData/lumber_config", "Data/LogicData/rank_award",
        "Data/LogicData/operate_limitdraw",
        "Data/LogicData/prop_config", 
        "Data/LogicData/total_award", 
        "Data/LogicData/sign_active", 
        "Data/LogicData/chat_config", 
        "Data/LogicData/npc_template",
        "Data/LogicData/skill_config",
        "Data/LogicData/build_levelUp",
        "Data/LogicData/SkillEffect_config",
        "Data/LogicData/Guide_config",
        "Data/LogicData/guild_config",
        "Data/LogicData/guild_config_icon",
        "Data/LogicData/guild_level",
        "Data/LogicData/guild_contribution",
        "Data/LogicData/build_base",
        "Data/LogicData/loadingTips",
        "Data/LogicData/scene_config",
        "Data/LogicData/hero_trial",
        "Data/LogicData/goods_box",
        "Data/LogicData/altar_base",
        "Data/LogicData/nether_config",
        "Data/LogicData/world_tree",
        "Data/LogicData/treasure_config",
        "Data/LogicData/findbox_config",
        "Data/LogicData/app_switch",
        "Data/LogicData/endless_trial",
        "Data/LogicData/guild_copy",
        "Data/LogicData/tech_info",
        "Data/LogicData/tech_config",
        "Data/LogicData/cards_equip",
        "Data/LogicData/goods_strength",
        "Data/LogicData/team_copy",
        "Data/LogicData/guild_lucky",
        "Data/LogicData/guild_donate",
        "Data/LogicData/tarot_config",
        "Data/LogicData/goods_hero_ex",
        "Data/LogicData/goods_coin",
        "Data/LogicData/artifact_config",
        "Data/LogicData/arena_team",
        "Data/LogicData/world_tree2",
        "Data/LogicData/hero_icons",
        "Data/LogicData/loading_config",
        /// 所有url的末尾
        "Data/LogicData/",
        "Data/LogicData/statue_config"
    };
    /// <summary>
    /// Column type codes found in each sheet header. Columns marked i are read as Int32, f as
    /// Single, and s as a length-prefixed string. Columns marked n are also read as Int32, so they
    /// still take four bytes in the file.
    /// </summary>
    public static char InitType = 'i';
    public static char FloatType = 'f';
    public static char EmptyType = 'n';
    public static char StringType = 's';
    /// <summary>
    /// Next free slot in s_system_setup_icons_frame. It is incremented once per icons_frame row,
    /// and the sheet setup does not set it back to 0.
    /// </summary>
    public static int inconFrameIndex = 0;
    /// <summary>
    /// Column names of the sheet currently being read; a fresh array replaces it for every sheet.
    /// </summary>
    public static string[] FileHeadName;
    /// <summary>
    /// Column type codes of the current sheet. The cell reader uses them to decide how many bytes
    /// each cell consumes, so they must match the file exactly, or every later cell is read at the
    /// wrong position.
    /// </summary>
    private static char[] FileheadType;
    /// <summary>
    /// Battle tables, created anew when their sheet starts. s_Battle_Info is keyed by battle id,
    /// s_Battle_npc by id*10000+group, and s_Battle_reset by reset count.
    /// </summary>
    public static System.Collections.Hashtable s_Battle_Info;
    public static System.Collections.Hashtable s_Battle_npc;
    public static System.Collections.Hashtable s_chapter_info;
    public static System.Collections.Hashtable s_chapter_awards;
    public static System.Collections.Hashtable s_Battle_dialog;
    public static System.Collections.Hashtable s_Battle_reset;
    /// <summary>
    /// Row objects being filled. For the active sheet, InitClassForCurFile replaces the matching
    /// one before each row, the cell writers fill its fields, and WriteHashTableFromCurFile stores
    /// it in the sheet's table.
    /// </summary>
    public static battle_info m_battle_info;
    public static battle_npc m_battle_npc;
    public static chapter_info m_chapter_info;
    public static chapter_awards m_chapter_awards;
    public static battle_dialog m_battle_dialog;
    public static battle_reset m_battle_reset;
    public static CampaignPosInfo m_battle_pos;
    /// <summary>
    /// File and sheet flags. For the sheet being read, at most one file flag is true, together with
    /// at most one of its sheet flags. Together they choose the row factory, the cell writer and
    /// the store step.
    /// </summary>
    static bool b_union_raid = false;
    static bool b_union_raid_rewards = false;
    private static bool b_battle_config;
    private static bool b_battle_info;
    private static bool b_battle_npc;
    private static bool b_chapter_info;
    private static bool b_battle_dialog;
    private static bool b_chapter_awards;
    private static bool b_battle_reset;
    private static bool b_battle_pos;
    private static bool b_hero_loyalty;
    private static bool b_hero_loyalty_level;
    private static bool b_hero_loyalty_quality;
    private static bool b_hero_loyalty_food;

    /// <summary>
    /// Loading tip texts, rebuilt when the tips sheet starts and filled by the cell writer branch
    /// for that sheet.
    /// </summary>
    public static List<string> m_loading_tips;
    private static bool b_loading_tips;
    private static bool b_loading_tips_item;

    private static bool b_hero_trial;
    private static bool b_hero_trial_config;
    /// <summary>
    /// Current hero trial row, filled by WriteDataToHeroTrail and appended to HeroTrialUIData when
    /// the row ends.
    /// </summary>
    private static hero_trial_info m_hero_trial;

    /// <summary>
    /// Quest tables. Lines are keyed by lineId and quests by id.
    /// </summary>
    public static System.Collections.Hashtable s_quest_line;
    public static System.Collections.Hashtable s_quest_quest;
    public static quest_line m_quest_line;
    public static quest_quest m_quest_quest;
    private static bool b_quest_config;
    private static bool b_quest_line;
    private static bool b_quest_quest;
    /// <summary>
    /// All month sheets of sign_config share this table. Keys combine the day and the month as
    /// days*10000+month.
    /// </summary>
    public static System.Collections.Hashtable s_sign_config;
    public static sign_config m_sign_config;
    private static bool b_sign_config;
    /// <summary>
    /// Sized to the icons sheet's row count and indexed by iconsId-1; frames are placed in row
    /// order instead.
    /// </summary>
    public static system_setup_icons[] s_system_setup_icons;
    public static system_setup_icons_frame[] s_system_setup_icons_frame;
    public static system_setup_icons m_system_setup_icons;
    public static system_setup_icons_frame m_system_setup_icons_frame;
    public static system_setup_default_value m_system_setup_default_value;
    private static bool b_system_setup;
    private static bool b_system_setup_icons;
    private static bool b_system_setup_icons_fram;
    private static bool b_system_setup_default_value;
    /// <summary>
    /// Name parts from sheets A and B, created empty when each sheet starts.
    /// </summary>
    public static System.Collections.ArrayList name_A;
    public static System.Collections.ArrayList name_B;
    private static bool b_name;
    private static bool b_name_A;
    private static bool b_name_B;
    /// <summary>
    /// Goods row objects. Each finished row is added to the shared s_goods table through AddGoods.
    /// </summary>
    public static goods_exp m_goods_exp;
    private static bool b_goods_exp_file;
    private static bool b_goods_exp;
    public static goods_equipment m_equip;
    private static bool b_goods_equipment;
    private static bool b_equip_list;
    public static goods_box m_goodsBox;
    private static bool b_goods_box;
    private static bool b_goods_box_config;


    private static bool b_nether_config;
    private static bool b_nether_config_base;
    private static bool b_nether_config_default_reward;
    private static bool b_nether_config_reward;

    private static bool b_world_tree;
    private static bool b_world_tree_reset;
    public static WorldTreeBattleInfo m_worldTreeBattleInfo;

    private static bool b_raid_glyph;
    private static bool b_raid_glyph_config;

    private static bool b_Infinite_trial;
    private static bool b_Infinite_trial_config;


    private static bool b_app_switch;
    private static bool b_app_switch_config;
    /// <summary>
    /// Cells 0 and 1 of the app_switch config row being read. The pair is stored in s_AppSwitch
    /// when the row ends.
    /// </summary>
    private static APP_SWITCH_TYPE m_app_switch_type;
    private static int m_app_switch_level;


    private static bool b_find_box;
    private static bool b_find_box_text;
    /// <summary>
    /// Compose rules keyed by goodsId, looked up by GetComposeConfig.
    /// </summary>
    public static System.Collections.Hashtable s_compose_config_rule;
    public static compose_config_rule m_compose_config_rule;
    private static bool b_compose_config_rule;
    private static bool b_rule;
    public static goods_enchant m_pEnchant;
    private static bool b_goods_enchant;
    private static bool b_goods_enchant_list;
    /// <summary>
    /// One current row object per goods_material sheet. Each finished row is added to s_goods.
    /// </summary>
    public static goods_rare m_pRare;
    public static goods_heroship m_pHeroShip;
    public static goods_material m_pMaterail;
    public static goods_equipchip m_pEquipChip;
    public static goods_power m_pPower;
    public static goods_vip m_pVip;
    public static goods_Attr m_pAttr;
    public static goods_SkillPoint m_pSkillPoint;
    public static goods_LoyaltyFood m_pLoyaltyFood;
    public static goods_jueXing m_pJueXing;
    private static bool b_goods_material;
    private static bool b_goods_material_rare;
    private static bool b_goods_material_heroship;
    private static bool b_goods_material_material;
    private static bool b_goods_material_equipchip;
    private static bool b_goods_material_power;
    private static bool b_goods_material_vip;
    private static bool b_goods_material_attr;
    private static bool b_goods_material_skillPoint;
    private static bool b_goods_material_loyalty;
    private static bool b_goods_material_juexing;
    private static bool b_shop;
    private static bool b_shopOrder;
    public static ShopOrderInfo m_pShopOrder;
    /// <summary>
    /// Purchase price tables keyed by useNum, the number of times already bought.
    /// </summary>
    public static System.Collections.Hashtable s_goldhand_config_diamond;
    public static System.Collections.Hashtable s_power_diamond;
    public static System.Collections.Hashtable s_skill_point_diamond;
    public static goldhand_config m_goldhand_config_diamond;
    public static power_diamond m_power_diamond;
    public static skill_point_diamond m_skill_point_diamond;
    public static int s_goldhand_GameMoney;
    public static int s_goldhand_GrowValue;
    public static int s_base_config_Power;
    public static int s_base_config_SkillPoint;
    private static bool b_goldhand_config_diamond;
    private static bool b_diamond;
    private static bool b_power_diamond;
    private static bool b_skill_point_diamond;
    private static bool b_base_config;
    /// <summary>
    /// Daily tables keyed by dailyId.
    /// </summary>
    public static System.Collections.Hashtable s_daily_config_daily_award;
    public static System.Collections.Hashtable s_daily_config_daily_base;
    public static daily_award m_daily_award;
    public static daily_base m_daily_base;
    private static bool b_daily_config;
    private static bool b_daily_config_daily_award;
    private static bool b_daily_config_daily_base;
    /// <summary>
    /// Current map row objects. Finished rows go into s_pMapBuild, s_pFogs and s_pBoxs by id, or
    /// into MapPlayBuiding's list.
    /// </summary>
    public static map_world_build m_pMapBuild;
    public static map_world_fog m_pMapFog;
    public static map_world_box m_pMapBox;
    public static MapPlayBuildInfo m_pMapBuildInfo;
    private static bool b_map_world;
    private static bool b_map_world_map;
    private static bool b_map_world_function;
    private static bool b_map_world_fog_map;
    private static bool b_map_world_fog;
    private static bool b_map_world_box;
    private static bool b_map_play_build_info;
    public static map_boss m_pMapBoss;
    private static bool b_map_boss;
    private static bool b_map_boss_config;


    public static bool b_rank_list = false;
    public static bool b_rank_list_item = false;
    public static bool b_rank_list_group = false; 

    public static rank_list_item m_RankListItem;
    public static rank_list_group m_RankListGroup;

    /// <summary>
    /// Rank list items keyed by id. Groups are kept as a list in file order.
    /// </summary>
    public static System.Collections.Hashtable s_RankListItems;
    public static NList<rank_list_group> s_RankListGroups;

    /// <summary>
    /// Level-up rows keyed by level.
    /// </summary>
    public static System.Collections.Hashtable s_role_levelup;
    public static role_levelup m_role_levelup;
    private static bool b_role_levelup;
    private static bool b_role_levelup_levelup;
    /// <summary>
    /// Arrays sized to their sheet's row count and indexed by vipLevel, so levels in those sheets
    /// must lie in 0..rows-1.
    /// </summary>
    public static vip_config[] s_vip_config;
    public static vip_base[] s_vip_config_base;
    public static System.Collections.Hashtable s_vip_config_goods;
    public static System.Collections.Hashtable s_vip_config_privilege;
    public static vip_config m_vip_config;
    public static vip_base m_vip_base;
    public static vip_goods m_vip_goods;
    public static vip_privilege m_vip_privilege;
    private static bool b_vip_config;
    private static bool b_vip_config_effect;
    private static bool b_vip_config_base;
    private static bool b_vip_config_goods;
    private static bool b_vip_config_privilege;

    /// <summary>
    /// Enchant rows keyed by qualityId and read through GetEnchantData.
    /// </summary>
    public static System.Collections.Hashtable s_enchant_config_level;
    public static enchant_level m_enchant_config_level;
    private static bool b_enchant_config;
    private static bool b_enchant_config_level;

    private static bool b_arena_config;
    private static bool b_arena_config_basic;
    private static bool b_arena_config_reset;
    private static bool b_arena_config_rank_reward;

    public System.Collections.Hashtable s_goodsglyphs_goodsglyphs;
    public static goods_glyphs m_goodsglyphs_goodsglyphs;
    public static goods_glyphs_strength m_goodsglyphs_strength;
    private static bool b_googs_glyphs;
    private static bool b_goodsglyphs_goodsglyphs;
    private static bool b_goodsglyphs_strength;
    private static bool b_goodsglyphs_base;

    public static help_config_help m_help_config_help;
    private static bool b_help_config;
    private static bool b_help_config_help;

    private static bool b_res_loot_config;
    private static bool b_res_loot_basic;
    private static bool b_res_loot_res_point;
    private static bool b_res_loot_npc;


    /// <summary>
    /// Every strengthening item read by InitStrData, in file order. The same objects are also
    /// present in s_goods.
    /// </summary>
    public static System.Collections.Generic.List<goods_Strength> s_GoodStrengthList = new System.Collections.Generic.List<goods_Strength>();

    /// <summary>
    /// Single id-keyed table for goods from every goods file. A later row or file with an id that
    /// is already present replaces the earlier entry, so ids must be unique across all goods
    /// sources.
    /// </summary>
    public static System.Collections.Hashtable s_goods = new System.Collections.Hashtable();

    public static System.Collections.Hashtable s_sortGoods = new System.Collections.Hashtable();
    /// <summary>
    /// Maps an APP_SWITCH_TYPE to its open level. Cleared when the app_switch config sheet starts.
    /// </summary>
    public static System.Collections.Hashtable s_AppSwitch = new System.Collections.Hashtable();

    /// <summary>
    /// Grids for the event_map and fog_map sheets, allocated as rows × columns when each sheet
    /// starts.
    /// </summary>
    public static map_world s_pMap = new map_world();
    public static map_world_fog_map s_pFogMap = new map_world_fog_map();
    /// <summary>
    /// Number of event_map and fog_map rows already finished, which equals the index of the row
    /// currently being read.
    /// </summary>
    public static int m_map_world_offset = 0;
    public static int m_map_world_fog_map_offset = 0;
    /// <summary>
    /// Map builds, fogs and boxes keyed by id.
    /// </summary>
    public static System.Collections.Hashtable s_pMapBuild = new System.Collections.Hashtable();
    public static System.Collections.Hashtable s_pFogs = new System.Collections.Hashtable();
    public static System.Collections.Hashtable s_pBoxs = new System.Collections.Hashtable();

    public static System.Collections.Hashtable s_pMapBoss = new System.Collections.Hashtable();

    public System.Collections.Hashtable m_DataLoadTimes = new System.Collections.Hashtable();
    /// <summary>
    /// World tree entries from InitWroldTree2, keyed by tree id.
    /// </summary>
    public Dictionary<int, WorldTree2> m_WroldTreeDatas = new Dictionary<int, WorldTree2>();

    /// <summary>
    /// Counts DATA_TYPE loads that have finished, plus those deliberately skipped. Reaching COUNT
    /// ends the load.
    /// </summary>
    public int DataLoadCount = 0;
    /// <summary>
    /// realtimeSinceStartup stamps for the start and end of the whole load, and the difference
    /// between them in seconds.
    /// </summary>
    public float m_DataLoadStart;
    public float m_DataLoadEnd;
    public float m_DataLoadCost;
        
    /// <summary>
    /// Scratch values for parsing the month number out of a sign_config sheet name.
    /// </summary>
    private static string[] m_CurMonth;
    private static int m_CurMonthValue;
    /// <summary>
    /// Rows of the reset_num sheet finished so far; set to 0 when that sheet starts.
    /// </summary>
    public static int m_arena_config_reset_offset = 0;

    /// <summary>
    /// Whether two battles belong to the same chapter
    /// </summary>
    /// <param name="id1">First battle identifier.</param>
    /// <param name="id2">Second battle identifier.</param>
    public static bool IsBattlesInSameChapter(int id1, int id2)
    {
        // A battle missing from s_Battle_Info makes the answer false rather than comparing a
        // missing chapter.
        if (GetBattleInfo(id1) == null || GetBattleInfo(id2) == null)
        {
            return false;
        }
        return GetBattleInfo(id1).chapterId == GetBattleInfo(id2).chapterId;
    }
    /// <summary>
    /// 关卡信息包含隐藏的难度关卡
    /// </summary>
    /// <returns>The battle info.</returns>
    /// <param name="id">Identifier.</param>
    public static battle_info GetBattleInfo(int id)
    {
        // Hashtable's indexer yields null for an unknown key, so an unknown id returns null.
        // s_Battle_Info itself exists only after the battle_info sheet has been read.
        battle_info m = (battle_info)s_Battle_Info[id];
        if (m != null)
        {
            return m;
        }
        return null;
    }

    /// <summary>
    /// A battle is open if it already has stars. Otherwise it is open when the hero level reaches
    /// levelLimit and each of its two prerequisite battles is either absent from the table or has
    /// stars. Example: levelLimit 10, hero level 12, preBattleId1 starred, preBattleId2 not in the
    /// table → open.
    /// </summary>
    public static bool GetBattleOpen(int id)
    {
        battle_info m = GetBattleInfo(id);
        if (m == null)
        {
            return false;
        }
        if (m.star > 0)
        {
            return true;
        }
        // A prerequisite id not found in the table counts as met, so an unused prerequisite slot
        // does not block the battle.
        if (m.levelLimit <= HeroData.s_heroData.m_Level && (GetBattleInfo(m.preBattleId1) == null || GetBattleInfo(m.preBattleId1).star > 0)
            &&
            (GetBattleInfo(m.preBattleId2) == null || GetBattleInfo(m.preBattleId2).star > 0)
            )
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// 区域开启多少个关卡
    /// </summary>
    /// <returns>The chapter open count.</returns>
    /// <param name="id">Identifier.</param>
    public static int GetChapterOpenCount(int id)
    {
        // Battle ids are formed as chapter*10+i for i from 1 to 15. Counting stops at the first
        // battle that is not open. Example: chapter 2 with battles 21, 22 and 23 open and 24
        // closed returns 3. If all fifteen are open, the loop ends and 15 is returned.
        for (int i = 1; i < 16; i++)
        {
            if (!GetBattleOpen(id * 10 + i))
            {
                return i - 1;
            }
        }
        return 15;
    }

    /// <summary>
    /// Walks ids chapter*10+1 upward, at most nineteen of them, until the first id missing from
    /// s_Battle_Info. It counts those with hideBattle 0, or every one found when bAll is true.
    /// </summary>
    public static int GetChapterLevelCount(int id, bool bAll = false)
    {
        int iCount = 0;
        for (int i = 1; i < 20; i++)
        {
            battle_info m = GetBattleInfo(id * 10 + i);
            if (m == null)
            {
                // A gap in the ids ends the count, even if higher ids exist in the table.
                break;
            }
            if (m.hideBattle == 0 || bAll)
            {
                iCount++;
            }
        }
        return iCount;
    }

    /// <summary>
    /// 获得数量  通过 多少次重置一个目标
    /// </summary>
    /// <returns>The reset battle cost.</returns>
    /// <param name="time">Time.</param>
    public static int GetResetBattleCost(int time)
    {
        // Keys are resetTime values. An exact match returns that row's cost. Any other count
        // returns the highest cost in the table, so counts past the last configured row are
        // charged the maximum. Example: rows 1, 2 and 3 cost 10, 20 and 50; time 7 gives 50. An
        // empty table gives 0.
        if (s_Battle_reset.ContainsKey(time))
        {
            return ((battle_reset)s_Battle_reset[time]).resetCost;
        }
        int CostTemp = 0;
        // Keys are stored as ints by WriteHashTableFromCurFile, so the foreach cast to int holds.
        foreach (int k in s_Battle_reset.Keys)
        {
            if (((battle_reset)s_Battle_reset[k]).resetCost > CostTemp)
            {
                CostTemp = ((battle_reset)s_Battle_reset[k]).resetCost;
            }
        }
        return CostTemp;
    }

    /// <summary>
    /// Keys are boxed APP_SWITCH_TYPE values, so the enum passed in matches them. A feature with no
    /// config row reports level 0.
    /// </summary>
    public static int GetAppSwitchOpenLevel(APP_SWITCH_TYPE pType)
    {
        if (s_AppSwitch.Contains(pType))
        {
            return (int)s_AppSwitch[pType];
        }
        return 0;
    }

    private static DataManager _instance;

    /// <summary>
    /// Created on first call and kept afterwards. Every caller shares this one object and its
    /// instance fields.
    /// </summary>
    public static DataManager Instance()
    {
        if (_instance == null)
        {
            _instance = (DataManager)Activator.CreateInstance(typeof(DataManager));
            if (_instance == null)
            {
                Debug.LogError("Failed to create the instance of " + typeof(DataManager) + " as singleton!");
            }
        }
        return _instance;
    }

    /// <summary>
    /// Starts the load chain. Only the strings table is requested here; every further request is
    /// issued from NotifyDataLoaded as earlier ones finish.
    /// </summary>
    public void InitLogicDataManager()
    {
        m_DataLoadStart = Time.realtimeSinceStartup;
        ResManager.Instance().LoadData(LogicDataFilePath[0], (int)(DATA_TYPE.AlL_STRINGS));
    }

    /// <summary>
    /// Returns the entry only when the goods with that id is equipment. Any other goods type with
    /// that id gives null.
    /// </summary>
    public goods_equipment GetDataEquipList(int m_EquipID)
    {
        if (s_goods.ContainsKey(m_EquipID) && ((goods_base)s_goods[m_EquipID]).goodsType == goods_type.goods_type_equip)
        {
            return (goods_equipment)s_goods[m_EquipID];
        }
        return null;
    }

    public goods_base GetGoodsFromID(int m_ID)
    {
        if (s_goods.ContainsKey(m_ID))
        {
            return (goods_base)s_goods[m_ID];
        }
        return null;
    }

    /// <summary>
    /// Scans every goods entry for a box whose countNumber is above zero and stops at the first one
    /// found. It returns false when none is found or the table is empty.
    /// </summary>
    public bool IsHaveBox()
    {
        goods_base m_Base = null;
        foreach (DictionaryEntry de in s_goods)
        {
            m_Base = (goods_base)de.Value;
            if (m_Base.goodsType == goods_type.goods_type_box && m_Base.countNumber > 0)
            {
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// Only box, power and skill point goods count as usable; every other type returns false.
    /// </summary>
    public static bool IsGoodsCanUse(goods_type pType)
    {
        if (pType == goods_type.goods_type_box || pType == goods_type.goods_type_power || pType == goods_type.goods_type_skillPoint)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Linear filter of s_GoodStrengthList by m_StrengthPos. Each call returns a new list, which is
    /// empty when nothing matches.
    /// </summary>
    public System.Collections.Generic.List<goods_Strength> GetStrGoodsByPos(int pos)
    {
        System.Collections.Generic.List<goods_Strength> strlist = new System.Collections.Generic.List<goods_Strength>();
        for (int i = 0; i < s_GoodStrengthList.Count; i++)
        {
            if (s_GoodStrengthList[i].m_StrengthPos == pos)
            {
                strlist.Add(s_GoodStrengthList[i]);
            }
        }
        return strlist;
    }

    /// <summary>
    /// The argument is used as the qualityId key of the enchant table; null when absent.
    /// </summary>
    public enchant_level GetEnchantData(int m_EnchantLevel)
    {
        if (s_enchant_config_level.ContainsKey(m_EnchantLevel))
        {
            return (enchant_level)s_enchant_config_level[m_EnchantLevel];
        }
        return null;
    }

    /// <summary>
    /// Filters the list in place and keeps the remaining order. Ids whose goods type is outside the
    /// chosen filter are removed. Ids not found in s_goods stay in the list, and
    /// goods_type_fliter_all removes nothing.
    /// </summary>
    public static void SortGoodsListByType(List<string> OriList, goods_fliter_type fliterType = goods_fliter_type.goods_type_fliter_all)
    {
        for (int i = 0; i < OriList.Count; i++)
        {
            // Each entry must be a decimal integer; anything else makes int.Parse throw out of
            // this method.
            int m_ID = int.Parse(OriList[i]);
            goods_base m_Base = (goods_base)s_goods[m_ID];
            if (s_goods[m_ID] != null)
            {
                if (fliterType == goods_fliter_type.goods_type_fliter_equip)
                {
                    if (m_Base.goodsType != goods_type.goods_type_equip)
                    {
                        OriList.RemoveAt(i);
                        // After RemoveAt, the next item has moved into index i, so i steps back to
                        // examine it next. Example: in [5, 9, 7], removing 9 moves 7 to index 1,
                        // which is still checked.
                        i--;
                    }
                }
                else if (fliterType == goods_fliter_type.goods_type_fliter_material)
                {
                    // The material filter keeps material, enchant and JueXing goods.
                    if (m_Base.goodsType != goods_type.goods_type_material 
                        && m_Base.goodsType != goods_type.goods_type_enchant 
                        && m_Base.goodsType != goods_type.goods_type_JueXing)
                    {
                        OriList.RemoveAt(i);
                        i--;
                    }
                }
                else if (fliterType == goods_fliter_type.goods_type_fliter_exp)
                {
                    // The exp filter keeps exp, rare, power, box, vip and skill point goods.
                    if (m_Base.goodsType != goods_type.goods_type_exp && m_Base.goodsType != goods_type.goods_type_rare
                        && m_Base.goodsType != goods_type.goods_type_power && m_Base.goodsType != goods_type.goods_type_box
                        && m_Base.goodsType != goods_type.goods_type_vip && m_Base.goodsType != goods_type.goods_type_skillPoint)
                    {
                        OriList.RemoveAt(i);
                        i--;
                    }
                }
                else if (fliterType == goods_fliter_type.goods_type_fliter_patch)
                {
                    if (m_Base.goodsType != goods_type.goods_type_soul)
                    {
                        OriList.RemoveAt(i);
                        i--;
                    }
                }
                else if (fliterType == goods_fliter_type.goods_type_fliter_glyph)
                {
                    if (m_Base.goodsType != goods_type.goods_type_glyph)
                    {
                        OriList.RemoveAt(i);
                        i--;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Compose rules are keyed by goodsId; null when no rule exists for the id.
    /// </summary>
    public compose_config_rule GetComposeConfig(int m_GoodsID)
    {
        if (s_compose_config_rule.ContainsKey(m_GoodsID))
        {
            return (compose_config_rule)s_compose_config_rule[m_GoodsID];
        }
        return null;
    }


    /// <summary>
    /// Notifies the data loaded.
    /// </summary>
    /// <param name="_asset">Asset.</param>
    /// <param name="_Type">DATA_TYPE of the loaded asset.</param>
    public void NotifyDataLoaded(TextAsset _asset, int _Type)
    {
        DATA_TYPE m_Type = (DATA_TYPE)_Type;
        switch (m_Type)
        {
            case DATA_TYPE.BATTLE_CONFIG:
            case DATA_TYPE.QUEST_CONFIG:
            case DATA_TYPE.SIGN_CONFIG:
            case DATA_TYPE.GOODS_EXP:
            case DATA_TYPE.SYSTEM_SETUP:
            case DATA_TYPE.NAME:
            case DATA_TYPE.GOODS_EQUIPMENT:
            case DATA_TYPE.COMPOSE_CONFIG:
            case DATA_TYPE.GOODS_ENCHANT:
            case DATA_TYPE.GOODS_MATERIAL:
            case DATA_TYPE.SHOP_CONFIG:
            case DATA_TYPE.GOLDHAND_CONFIG:
            case DATA_TYPE.DAILY_CONFIG:
            case DATA_TYPE.Map_WORLD:
            case DATA_TYPE.ROLE_LEVELUP:
            case DATA_TYPE.VIP_CONFIG:
            case DATA_TYPE.ENCHANT_CONFIG:
            case DATA_TYPE.ARENA_CONFIG:
            case DATA_TYPE.GOODS_GLYPHS:
            case DATA_TYPE.RES_LOOT:
            case DATA_TYPE.MAP_BOSS:
            case DATA_TYPE.HERO_LOYALTY:
            case DATA_TYPE.RANK_LIST:
            case DATA_TYPE.HELP_CONFIG:
            case DATA_TYPE.LOADING_TIPS:
            case DATA_TYPE.HERO_TRIAL:
            case DATA_TYPE.GOODS_BOX:
            case DATA_TYPE.NETHER_CONFIG:
            case DATA_TYPE.WORLD_TREE:
            case DATA_TYPE.RAID_GLYPH:
            case DATA_TYPE.FIND_BOX:
            case DATA_TYPE.APP_SWITCH:
            case DATA_TYPE.INFINITE_TRIAL:
            case DATA_TYPE.GUILD_COPY:
                {
                    // These types use the common sheet format. Their asset names must match a file
                    // name tested in InitHashTableForCurFile, or their cells are read and dropped.
                    ReadbytesFiles(_asset);
                }
                break;
            case DATA_TYPE.AlL_STRINGS:
                {
                    // Fills the localized string table that ReadStringFrombytesFile consults for
                    // Str_ keys in every later table.
                    TextManager.NotifyXlsTextLoaded(_asset);
                }
                break;
            case DATA_TYPE.CARD_CONFIG:
                {
                    // Card data is needed before HERO_GOODS is parsed, because InitHeroGoodsData
                    // looks heroes up in ActorDataManager. The chain guarantees this by requesting
                    // the batch only after this type is parsed.
                    ActorDataManager.Instance().Init(_asset);
                }
                break;
            case DATA_TYPE.NPC_TEMPLATE:
                {
                    NpcDataManager.Instance().Init(_asset);
                }
                break;
            case DATA_TYPE.SKILL_CONFIG:
                {
                    SkillDataManager.Instance().Init(_asset);
                }
                break;
            case DATA_TYPE.BUILD_CONFIG:
                {
                    BuildDataManager.Instance().Init(_asset);
                }
                break;
            case DATA_TYPE.BUILD_LEVELUP:
                {
                    // BUILD_CONFIG has already been parsed by the time this batch type arrives,
                    // since BUILD_CONFIG is a chain step.
                    BuildDataManager.Instance().InitLevelUp(_asset);
                }
                break;
            case DATA_TYPE.ARTIFACE_DATA:
                {
                    ArtifaceDataManager.Instance().Init(_asset);
                }
                break;
            case DATA_TYPE.ALTAR_BASE:
                {
                    AltarManager.Instance().InitAltarCard(_asset);
                }
                break;
            case DATA_TYPE.SKILL_EFFECT_CONFIG:
                {
                    SkillEffectDataManager.Instance().InitSkillEffect(_asset);
                }
                break;
            case DATA_TYPE.GUIDE:
                {
                    GuideDataManager.Instance().Init(_asset);
                }
                break;
            case DATA_TYPE.CHAT:
                {
                    ChatDatasManager.Instance().Init(_asset);
                }
                break;
            case DATA_TYPE.SIGN:
                {
                    SignUIData.Instance().Init(_asset);
                }
                break;
            case DATA_TYPE.SIGNAWARD:
                {
                    SignUIData.Instance().InitTotalAward(_asset);
                }
                break;
            case DATA_TYPE.GOLDENMINER:
                {
                    GoldenMinerData.Instance().Init(_asset);
                }
                break;
            case DATA_TYPE.SOCIATY_CONFIG:
                {
                    SociatyDataManager.Instance().InitConfig(_asset);
                }
                break;
            case DATA_TYPE.SOCIATY_ICON:
                {
                    SociatyDataManager.Instance().InitIcon(_asset);
                }
                break;
            case DATA_TYPE.SOCIATY_LEVEL:
                {
                    SociatyDataManager.Instance().InitLevel(_asset);
                }
                break;
            case DATA_TYPE.SOCIATY_CONTRIBUTION:
                {
                    SociatyDataManager.Instance().InitContribution(_asset);
                }
                break;
            case DATA_TYPE.BUILDTECH:
                {
                    BuildDataManager.Instance().BuildTechInit(_asset);
                }
                break;
            case DATA_TYPE.BUILDTECH_LEVELUP:
                {
                    BuildDataManager.Instance().BuildTechInitLevelUp(_asset);
                }
                break;
            case DATA_TYPE.HERO_ICONS:
                {
                    HeroIconDataManager.Instance().Init(_asset);
                }
                break;
            case DATA_TYPE.LOADING_CONFIG:
                {
                    LoadingDataManger.Instance().Init(_asset);
                }
                break;
            case DATA_TYPE.BUILDBASE:
                {
                    BuildDataManager.Instance().InitBuildBase(_asset);
                }
                break;
            case DATA_TYPE.LUMBER_CONFIG:
                {
                    LumberDataManager.Instance().Init(_asset);
                }
                break;
            case DATA_TYPE.SCENE_CONFIG:
                {
                    SceneDataManager.Instance().Init(_asset);
                }
                break;
            case DATA_TYPE.RANK_AWARD:
                {
                    Rank_AwardManager.Instance().Init(_asset);
                }
                break;
            case DATA_TYPE.TAROT_CONFIG:
                {
                    TarotConfigManager.Instance().Init(_asset);
                }
                break;
            case DATA_TYPE.LIMITLOTTERY:
                {
                    LimitLotteryData.Instance().Init(_asset);
                }
                break;
            case DATA_TYPE.CARD_E:
                {
                    CardEquipDataManager.Instance().Init(_asset);
                }
                break;
            case DATA_TYPE.GOODS_STR:
                {
                    // Goods strengthening, hero goods, coin goods and world tree 2 are parsed by
                    // this class's own fixed-layout readers on the singleton.
                    DataManager.Instance().InitStrData(_asset);
                }
                break;
            case DATA_TYPE.TEAM_DATA:
                {
                    TeamDataManager.Instance().Init(_asset);
                } 
                break;
            case DATA_TYPE.LUCK_DATA:
                {
                    LuckDataManager.Instance().Init(_asset);
                } 
                break;
            case DATA_TYPE.TECH_DATA:
                {
                    TechDataManager.Instance().Init(_asset);
                }
                break;
            case DATA_TYPE.HERO_GOODS:
                {
                    DataManager.Instance().InitHeroGoodsData(_asset);
                }
                break;
            case DATA_TYPE.GOODS_COIN:
                {
                    DataManager.Instance().InitGoodsCoin(_asset);
                }
                break;
            case DATA_TYPE.PVP3V3_DATA:
                {
                    Pvp2DataManager.Instance().Init(_asset);
                }
                break;
            case DATA_TYPE.DIAOXIANG:
                {
                    DiaoXiangDataManager.Instance().Init(_asset);
                }
                break;
            case DATA_TYPE.WORLD_TREE2:
                {
                    DataManager.Instance().InitWroldTree2(_asset);
                }
                break;
        }
        // Chain step 1: strings are parsed, so BUILD_CONFIG is requested.
        if (_Type == 0)
        {
            DataLoadCount++;
            ResManager.Instance().LoadData(LogicDataFilePath[1], (int)(DATA_TYPE.BUILD_CONFIG));
        }
        else if (_Type == 1)
        {
            // Chain step 2: the build config is parsed, so CARD_CONFIG is requested.
            DataLoadCount++;
            ResManager.Instance().LoadData(LogicDataFilePath[2], (int)(DATA_TYPE.CARD_CONFIG));
        }
        else if (_Type == 2)
        {
            // Chain step 3: the card config is parsed, so every remaining type from 3 to 72 is
            // requested together. They then finish in whatever order ResManager delivers them.
            DataLoadCount++;
            for (int i = (int)DATA_TYPE.BATTLE_CONFIG; i < (int)DATA_TYPE.COUNT; i++)
            {
                // With server code version 3, HERO_ICONS and LOADING_CONFIG are not requested but
                // still counted, so the total can still reach COUNT.
                if (GameManager.s_ServerCodeVersion == 3)
                {
                    if (i == (int)DATA_TYPE.HERO_ICONS || i == (int)DATA_TYPE.LOADING_CONFIG)
                    {
                        DataLoadCount++;
                        continue;
                    }
                }
                ResManager.Instance().LoadData(LogicDataFilePath[i], i);
            }
        }
        else
        {
            // Each batch type counts once here, whether or not a case above parsed it. The three
            // chain steps plus the seventy batch types, skipped ones included, bring the counter
            // to 73, which equals COUNT.
            DataLoadCount++;
            if (DataLoadCount == (int)DATA_TYPE.COUNT)
            {
                // The shared string buffer is released once loading is over;
                // ReadStringFrombytesFile creates a new one if strings are read later.
                ReadStringBuffer = null;
                GameManager.Instance().NotifyAllDataLoaded();

                m_DataLoadEnd = Time.realtimeSinceStartup;
                // Seconds between InitLogicDataManager and the last load finishing.
                m_DataLoadCost = m_DataLoadEnd - m_DataLoadStart;
                Debug.Log(" all  time: " + m_DataLoadCost);
            }
        }
    }

    /// <summary>
    /// read bytesFiles
    /// </summary>
    /// <param name="m_FileName"></param>
    public void ReadbytesFiles(TextAsset m_FileName)
    {
        string m_CurFileName = m_FileName.name;
        MemoryStream m_ms = null;
        BinaryReader m_br = null;
        try
        {
            m_ms = new MemoryStream(m_FileName.bytes);
            // UTF-8 is used for ReadChar on the type codes; the strings themselves are decoded by
            // ReadStringFrombytesFile.
            m_br = new BinaryReader(m_ms, Encoding.UTF8);
            int m_SheetNum = m_br.ReadInt32();
            for (int i = 0; i < m_SheetNum; i++)
            {
                // Sheet names are read with needCode false, so a name starting with Str_ keeps its
                // raw text and can still be matched against sheet names.
                string m_sheetname = ReadStringFrombytesFile(m_br, false);
                int m_nrows = m_br.ReadInt32();
                int m_ncols = m_br.ReadInt32();
                // A 0×0 sheet has no header or cells in the file, so it is skipped before reading
                // column names.
                if (m_nrows == 0 && m_ncols == 0)
                {
                    ///Exception sheet
                    continue;
                }
                // The calls follow the byte layout: names, then type codes, then cells. The cell
                // reader depends on FileheadType being set by the second call.
                ReadFileHeadName(m_br, m_ncols);
                ReadFileContentsType(m_br, m_ncols);
                ReadbytesFilesContents(m_CurFileName, m_sheetname, m_br, m_nrows, m_ncols);
            }
            // goods_glyphs carries a trailer after all its sheets, holding suit attributes and
            // then suit names, read here in that order.
            if (m_CurFileName.Equals("goods_glyphs"))
            {
                #region __________________________________套装属性
                // Attribute rows are grouped. Consecutive rows with the same suit ID form one
                // suit, and within it, consecutive rows with the same piece count form one
                // attribute group. A new suit or group is created only when the value changes, so
                // a suit's rows must be contiguous in the file.
                int AttSuitCount = m_br.ReadInt16();
                // m_Suit starts at 0 as the no-suit-yet mark. The first ID read therefore has to
                // differ from 0 for m_Suit2 to be created before it is used.
                int m_Suit = 0;
                int m_AttNum = 0;
                glyphs_suit m_Suit2 = null;
                glyphs_suit_Att m_Att2 = null;
                for (int i = 0; i < AttSuitCount; i++)
                {
                    int ID = m_br.ReadInt16();
                    if (ID != m_Suit)
                    {
                        m_Suit = ID;
                        m_Suit2 = new glyphs_suit();
                        m_Suit2.ID = m_Suit;
                        // Piece-count tracking restarts for each suit, so the first group of a new
                        // suit is created even if its count equals the previous suit's last count,
                        // unless that count is 0.
                        m_AttNum = 0;
                        goods_glyphsConfigManager.GetSingleton().AddSuit(ID, m_Suit2);
                    }
                    int num = m_br.ReadByte();
                    if (num != m_AttNum)
                    {
                        m_AttNum = num;
                        m_Att2 = new glyphs_suit_Att();
                        m_Att2.count = m_AttNum;
                        m_Suit2.m_Atts.Add(m_Att2);
                    }
                    // Type 0 is a plain attribute: an Int16 attribute id, an Int32 value and a
                    // description. Any other type is a skill entry with an Int16 skill id, an
                    // Int16 property, an Int32 value, an Int16 rate and a description.
                    int m_Type = m_br.ReadByte();
                    if (m_Type == 0)
                    {
                        glyphs_Att_Att m_att = new glyphs_Att_Att();
                        m_att.m_type = m_Type;
                        m_att.m_Att = m_br.ReadInt16();
                        m_att.m_Value = m_br.ReadInt32();
                        m_att.m_des = ReadStringFrombytesFile(m_br, true);
                        m_Att2.m_realAtts.Add(m_att);
                    }
                    else
                    {
                        glyphs_Att_Skill m_att = new glyphs_Att_Skill();
                        m_att.m_type = m_Type;
                        m_att.m_SkillID = m_br.ReadInt16();
                        m_att.m_SkillPro = (GLYPHS_SKILL_PRO)m_br.ReadInt16();
                        m_att.m_Value = m_br.ReadInt32();
                        // The rate is stored in hundredths, so 250 becomes 2.5f.
                        m_att.m_Pre = m_br.ReadInt16() / 100.0f;
                        m_att.m_des = ReadStringFrombytesFile(m_br, true);
                        m_Att2.m_realAtts.Add(m_att);
                    }
                }
                #endregion
                #region ____________________________套装名字
                // Second trailer part: an Int16 count, then for each suit an Int16 id, a localized
                // name and a type byte.
                AttSuitCount = m_br.ReadInt16();
                for (int i = 0; i < AttSuitCount; i++)
                {
                    int ID = m_br.ReadInt16();
                    string S_name = ReadStringFrombytesFile(m_br, true);
                    byte type = m_br.ReadByte();
                    goods_glyphsConfigManager.GetSingleton().AddSuitName(ID, S_name, type);
                }
                #endregion
            }
            m_br.Close();
            m_ms.Close();
            m_br = null;
            m_ms = null;
        }
        catch (IOException)
        {
            // Only IOException, which includes running past the end of the data, is caught here.
            // The error is logged, and rows already stored stay in the tables.
            Debug.Log("ReadbytesFiles ERROR  " + m_FileName.name);
        }
    }

    /// <summary>
    /// Allocates a new name array for each sheet and fills it with m_ncols raw strings that are not
    /// localized.
    /// </summary>
    private static void ReadFileHeadName(BinaryReader br, int m_ncols)
    {
        FileHeadName = new string[m_ncols];
        for (int i = 0; i < m_ncols; i++)
        {
            FileHeadName[i] = ReadStringFrombytesFile(br, false);
        }
    }

    /// <summary>
    /// Reads one character per column. A code other than i, f, n or s leaves that column at '\0',
    /// and the cell reader then consumes no bytes for it.
    /// </summary>
    private static void ReadFileContentsType(BinaryReader br, int m_ncols)
    {
        FileheadType = new char[m_ncols];
        char typeChar;
        for (int i = 0; i < m_ncols; i++)
        {
            typeChar = br.ReadChar();
            if (typeChar.Equals(InitType))
            {
                FileheadType[i] = InitType;
            }
            else if (typeChar.Equals(FloatType))
            {
                FileheadType[i] = FloatType;
            }
            else if (typeChar.Equals(EmptyType))
            {
                FileheadType[i] = EmptyType;
            }
            else if (typeChar.Equals(StringType))
            {
                FileheadType[i] = StringType;
            }
        }
    }

    /// <summary>
    /// For each sheet, the flags and containers are set once. Then for each row the row object is
    /// created, every cell is read and dispatched, and the row is stored. The steps must stay in
    /// this order, because the writers fill the object made by InitClassForCurFile and the store
    /// step reads it afterwards.
    /// </summary>
    private static void ReadbytesFilesContents(string m_CurFileName, string m_sheetname, BinaryReader br, int m_nrows, int m_ncols)
    {
        string m_String = null;
        int m_Init = 0;
        float m_Float = 0f;

        InitHashTableForCurFile(m_CurFileName, m_sheetname, m_nrows, m_ncols);

        for (int i = 0; i < m_nrows; i++)
        {
            InitClassForCurFile(m_CurFileName, m_sheetname);
            // Values are reset at the start of each row but not between columns. A writer called
            // for a column therefore also receives the last string, int and float read earlier in
            // the same row.
            m_String = null;
            m_Init = 0;
            m_Float = 0;
            for (int j = 0; j < m_ncols; j++)
            {
                try
                {
                    if (FileheadType[j].Equals(StringType))
                    {
                        m_String = ReadStringFrombytesFile(br);
                    }
                    else if (FileheadType[j].Equals(InitType))
                    {
                        m_Init = br.ReadInt32();
                    }
                    else if (FileheadType[j].Equals(EmptyType))
                    {
                        // n columns still occupy four bytes and are read as integers, so the next
                        // cell starts at the right place.
                        m_Init = br.ReadInt32();
                    }
                    else if (FileheadType[j].Equals(FloatType))
                    {
                        m_Float = br.ReadSingle();
                    }

                    // Hands the cell to the writer chosen by the current flags, passing row index
                    // i and column index j.
                    CheckSheetNameWriteData(m_CurFileName, m_sheetname, i, j, FileheadType[j], m_String, m_Init, m_Float);
                }
                catch (Exception ex)
                {
                    // A failure in one cell is logged with file, sheet, row and column, and the
                    // row continues. The cell's bytes were consumed before its writer ran, so a
                    // writer failure does not shift later reads.
                    Debug.Log(ex.ToString());
                    Debug.Log("error" + m_CurFileName + " " + m_sheetname + " " + i.ToString() + " " + j.ToString());
                }
            }
            // Runs once per row, after all its columns, to store the finished row object.
            WriteHashTableFromCurFile(m_CurFileName, m_sheetname);
        }
    }

    /// <summary>
    /// Routes one cell to the writer for the active file and sheet flags. File flags are tested in
    /// a fixed order, and every file flag is cleared by InitFileAndSheetFlog before each sheet, so
    /// only the current file's branch can match.
    /// </summary>
    private static void CheckSheetNameWriteData(string m_CurFileName, string m_sheetname, int mLineIndex, int m_Index, char m_Type,
        string m_String, int m_Init, float m_Float)
    {
        if (b_battle_config)
        {
            if (b_battle_info)
            {
                LevelUIData.Instance().WriteDataToBattleInfo(mLineIndex, m_Index, FileheadType[m_Index], m_String, m_Init, m_Float);
            }
            else if (b_battle_npc)
            {
                LevelUIData.Instance().WriteDataToBattleNpc(mLineIndex, m_Index, FileheadType[m_Index], m_String, m_Init, m_Float);
            }
            else if (b_battle_pos)
            {
                CampaignUIData.Instance().WriteDataToCampaignPos(mLineIndex, m_Index, FileheadType[m_Index], m_String, m_Init, m_Float);
            }
            else if (b_chapter_info)
            {
                LevelUIData.Instance().WriteDataToChapterInfo(mLineIndex, m_Index, FileheadType[m_Index], m_String, m_Init, m_Float);
            }
            else if (b_chapter_awards)
            {
                LevelUIData.Instance().WriteDataToChapterAwards(mLineIndex, m_Index, FileheadType[m_Index], m_String, m_Init, m_Float);
            }
            else if (b_battle_dialog)
            {
                LevelUIData.Instance().WriteDataToBattleDialog(mLineIndex, m_Index, FileheadType[m_Index], m_String, m_Init, m_Float);
            }
            else if (b_battle_reset)
            {
                LevelUIData.Instance().WriteDataToBattleReset(mLineIndex, m_Index, FileheadType[m_Index], m_String, m_Init, m_Float);
            }
        }
        else if (b_quest_config)
        {
            if (b_quest_line)
            {
                LevelUIData.Instance().WriteDataToQuestLine(mLineIndex, m_Index, FileheadType[m_Index], m_String, m_Init, m_Float);
            }
            else if (b_quest_quest)
            {
                LevelUIData.Instance().WriteDataToQuestQuest(mLineIndex, m_Index, FileheadType[m_Index], m_String, m_Init, m_Float);
            }
        }
        else if (b_sign_config)
        {
            // Every sheet of sign_config reaches this writer, whatever its name, because no sheet
            // flag is checked for this file.
            MainUIData.Instance().WriteDataToSignConfig(mLineIndex, m_Index, FileheadType[m_Index], m_String, m_Init, m_Float);


        }
        else if (b_goods_exp_file)
        {
            if (b_goods_exp)
            {
                MainUIData.Instance().WriteDataToGoodsExp(mLineIndex, m_Index, FileheadType[m_Index], m_String, m_Init, m_Float);
            }
        }
        else if (b_system_setup)
        {
            if (b_system_setup_icons)
            {
                HeadUIData.Instance().WriteDataToSystemSetupIcons(mLineIndex, m_Index, FileheadType[m_Index], m_String, m_Init, m_Float);
            }
            else if (b_system_setup_icons_fram)
            {
                HeadUIData.Instance().WriteDataToSystemSetupIconsFrame(mLineIndex, m_Index, FileheadType[m_Index], m_String, m_Init, m_Float);
            }
            else if (b_system_setup_default_value)
            {
                HeadUIData.Instance().WriteDataToSystemSetupDefaultValue(mLineIndex, m_Index, FileheadType[m_Index], m_String, m_Init, m_Float);
            }
        }
        else if (b_name)
        {
            if (b_name_A)
            {
                HeadUIData.Instance().WriteDataToName_A(mLineIndex, m_Index, FileheadType[m_Index], m_String, m_Init, m_Float);
            }
            else if (b_name_B)
            {
                HeadUIData.Instance().WriteDataToName_B(mLineIndex, m_Index, FileheadType[m_Index], m_String, m_Init, m_Float);
            }
        }
        else if (b_goods_equipment)
        {
            if (b_equip_list)
            {
                LevelUIData.Instance().WriteDataToEquipList(mLineIndex, m_Index, FileheadType[m_Index], m_String, m_Init, m_Float);
            }
        }
        else if (b_compose_config_rule)
        {
            if (b_rule)
            {
                HeroUIData.Instance().WriteDataToComposeConfig(mLineIndex, m_Index, FileheadType[m_Index], m_String, m_Init, m_Float);
            }
        }
        else if (b_goods_enchant)
        {
            if (b_goods_enchant_list)
            {
                LevelUIData.Instance().WriteDataToEnchantList(mLineIndex, m_Index, FileheadType[m_Index], m_String, m_Init, m_Float);
            }
        }
        else if (b_goods_material)
        {
            if (b_goods_material_rare)
            {
                LevelUIData.Instance().WriteDataToRareList(mLineIndex, m_Index, FileheadType[m_Index], m_String, m_Init, m_Float);
            }
            else if (b_goods_material_heroship)
            {
                LevelUIData.Instance().WriteDataToHeroShipList(mLineIndex, m_Index, FileheadType[m_Index], m_String, m_Init, m_Float);
            }
            else if (b_goods_material_material)
            {
                LevelUIData.Instance().WriteDataToMaterialList(mLineIndex, m_Index, FileheadType[m_Index], m_String, m_Init, m_Float);
            }
            else if (b_goods_material_equipchip)
            {
                LevelUIData.Instance().WriteDataToEquipChipList(mLineIndex, m_Index, FileheadType[m_Index], m_String, m_Init, m_Float);
            }
            else if (b_goods_material_power)
            {
                LevelUIData.Instance().WriteDataToGoodsPowerList(mLineIndex, m_Index, FileheadType[m_Index], m_String, m_Init, m_Float);
            }
            else if (b_goods_material_vip)
            {
                LevelUIData.Instance().WriteDataToGoodsVipList(mLineIndex, m_Index, FileheadType[m_Index], m_String, m_Init, m_Float);
            }
            else if (b_goods_material_attr)
            {
                LevelUIData.Instance().WriteDataToGoodsAttrList(mLineIndex, m_Index, FileheadType[m_Index], m_String, m_Init, m_Float);
            }
            else if (b_goods_material_skillPoint)
            {
                LevelUIData.Instance().WriteDataToGoodsSkillPointList(mLineIndex, m_Index, FileheadType[m_Index], m_String, m_Init, m_Float);
            }
            else if (b_goods_material_loyalty)
            {
                LevelUIData.Instance().WriteDataToGoodsLoyaltyFoodList(mLineIndex, m_Index, FileheadType[m_Index], m_String, m_Init, m_Float);
            }
            else if (b_goods_material_juexing)
            {
                LevelUIData.Instance().WriteDataToJueXingList(mLineIndex, m_Index, FileheadType[m_Index], m_String, m_Init, m_Float);
            }
        }
        else if (b_shop)
        {
            if (b_shopOrder)
            {
                LevelUIData.Instance().WriteDataToShopOrder(mLineIndex, m_Index, FileheadType[m_Index], m_String, m_Init, m_Float);
            }
        }
        else if (b_goldhand_config_diamond)
        {
            if (b_diamond)
            {
                HeroUIData.Instance().WriteDataToGoldHand_Diamond(mLineIndex, m_Index, FileheadType[m_Index], m_String, m_Init, m_Float);
            }
            else if (b_base_config)
            {
                HeroUIData.Instance().WriteDataToGoldHand_BaseConfig(mLineIndex, m_Index, FileheadType[m_Index], m_String, m_Init, m_Float);
            }
            else if (b_power_diamond)
            {
                HeroUIData.Instance().WriteDataToPower_Diamond(mLineIndex, m_Index, FileheadType[m_Index], m_String, m_Init, m_Float);
            }
            else if (b_skill_point_diamond)
            {
                HeroUIData.Instance().WriteDataToSkill_Point_Diamond(mLineIndex, m_Index, FileheadType[m_Index], m_String, m_Init, m_Float);
            }
        }
        else if (b_daily_config)
        {
            if (b_daily_config_daily_award)
            {
                TaskNewUIData.WriteDataToDaily_config_daily_award(mLineIndex, m_Index, FileheadType[m_Index], m_String, m_Init, m_Float);
            }
            else if (b_daily_config_daily_base)
            {
                TaskNewUIData.WriteDataToDaily_config_daily_base(mLineIndex, m_Index, FileheadType[m_Index], m_String, m_Init, m_Float);
            }
        }
        else if (b_map_world)
        {
            if (b_map_world_map)
            {
                HeroUIData.Instance().WriteDataToMapWorld_Map(mLineIndex, m_Index, FileheadType[m_Index], m_String, m_Init, m_Float);
            }
            else if (b_map_world_function)
            {
                HeroUIData.Instance().WriteDataToMapWorld_Funcntion(mLineIndex, m_Index, FileheadType[m_Index], m_String, m_Init, m_Float);
            }
            else if (b_map_world_fog_map)
            {
                HeroUIData.Instance().WriteDataToMapWorld_FogMap(mLineIndex, m_Index, FileheadType[m_Index], m_String, m_Init, m_Float);
            }
            else if (b_map_world_fog)
            {
                HeroUIData.Instance().WriteDataToFog_Funcntion(mLineIndex, m_Index, FileheadType[m_Index], m_String, m_Init, m_Float);
            }
            else if (b_map_world_box)
            {
                HeroUIData.Instance().WriteDataToBox_Funcntion(mLineIndex, m_Index, FileheadType[m_Index], m_String, m_Init, m_Float);
            }
            else if (b_map_play_build_info)
            {
                MapPlayBuiding.WriteDataMapPlayBuilding(mLineIndex, m_Index, FileheadType[m_Index], m_String, m_Init, m_Float);
            }
        }
        else if (b_map_boss)
        {
            if (b_map_boss_config)
            {
                MapMonsterUIData.Instance().WriteDataToMapBoss_Funcntion(mLineIndex, m_Index, FileheadType[m_Index], m_String, m_Init, m_Float);
            }
        }
        else if (b_rank_list)
        {
            if (b_rank_list_item)
            {
                RankListUIData.Instance().WriteDataToRankListItem_Funcntion(mLineIndex, m_Index, FileheadType[m_Index], m_String, m_Init, m_Float);
            }
            else if (b_rank_list_group)
            {
                RankListUIData.Instance().WriteDataToRankListGroup_Funcntion(mLineIndex, m_Index, FileheadType[m_Index], m_String, m_Init, m_Float);
            }
        }
        else if (b_role_levelup)
        {
            if (b_role_levelup_levelup)
            {
                HeroUIData.Instance().WriteDataTolevelup(mLineIndex, m_Index, FileheadType[m_Index], m_String, m_Init, m_Float);
            }
        }
        else if (b_vip_config)
        {
            if (b_vip_config_effect)
            {
                MainUIData.Instance().WriteDataToVipConfig(mLineIndex, m_Index, FileheadType[m_Index], m_String, m_Init, m_Float);
            }
            else if (b_vip_config_base)
            {
                MainUIData.Instance().WriteDataToVipConfigBase(mLineIndex, m_Index, FileheadType[m_Index], m_String, m_Init, m_Float);
            }
            else if (b_vip_config_goods)
            {
                MainUIData.Instance().WriteDataToVipConfigGoods(mLineIndex, m_Index, FileheadType[m_Index], m_String, m_Init, m_Float);
            }
            else if (b_vip_config_privilege)
            {
                MainUIData.Instance().WriteDataToVipConfigPrivilege(mLineIndex, m_Index, FileheadType[m_Index], m_String, m_Init, m_Float);
            }
        }
        else if (b_enchant_config)
        {
            if (b_enchant_config_level)
            {
            }
        }
        else if (b_arena_config)
        {
            if (b_arena_config_basic)
            {
                ArenaUIData.Instance().WriteDataToArenaBasic(mLineIndex, m_Index, FileheadType[m_Index], m_String, m_Init, m_Float);
            }
            else if (b_arena_config_reset)
            {
                ArenaUIData.Instance().WriteDataToArenaReset(mLineIndex, m_Index, FileheadType[m_Index], m_String, m_Init, m_Float);
            }
            else if (b_arena_config_rank_reward)
            {
                ArenaUIData.Instance().WriteDataToArenaRankReward(mLineIndex, m_Index, FileheadType[m_Index], m_String, m_Init, m_Float);
            }
        }
        else if (b_googs_glyphs)
        {
            if (b_goodsglyphs_goodsglyphs)
            {
                HeroUIData.Instance().WriteDataToGoodsGlyphs(mLineIndex, m_Index, FileheadType[m_Index], m_String, m_Init, m_Float);
            }
            else if (b_goodsglyphs_strength)
            {
                HeroUIData.Instance().WriteDataToGoodsGlyphsStrength(mLineIndex, m_Index, FileheadType[m_Index], m_String, m_Init, m_Float);
            }
            else if (b_goodsglyphs_base)
            {
                HeroUIData.Instance().WriteDataToGoodsGlyphsBase(mLineIndex, m_Index, FileheadType[m_Index], m_String, m_Init, m_Float);
            }
        }
        else if (b_res_loot_config)
        {
            if (b_res_loot_basic)
            {
                ResLootUIData.WriteDataToBasic(mLineIndex, m_Index, FileheadType[m_Index], m_String, m_Init, m_Float);
            }
            else if (b_res_loot_res_point)
            {
                ResLootUIData.WriteDataToResPoint(mLineIndex, m_Index, FileheadType[m_Index], m_String, m_Init, m_Float);
            }
            else if (b_res_loot_npc)
            {
                ResLootUIData.WriteDataToResNpc(mLineIndex, m_Index, FileheadType[m_Index], m_String, m_Init, m_Float);
            }
        }
        else if (b_help_config)
        {
            if (b_help_config_help)
            {
                WriteDataToHelp(mLineIndex, m_Index, FileheadType[m_Index], m_String, m_Init, m_Float);
            }
        }
        else if (b_loading_tips)
        {
            if (b_loading_tips_item)
            {
                // Every cell of the tips sheet appends the current string, so a one-column sheet
                // yields one tip per row.
                m_loading_tips.Add(m_String);
                LoadingUIData.Instance().SetFlag(1, 0);
            }
        }
        else if (b_hero_trial)
        {
            if (b_hero_trial_config)
            {
                WriteDataToHeroTrail(mLineIndex, m_Index, FileheadType[m_Index], m_String, m_Init, m_Float);
            }
        }

        else if (b_goods_box)
        {
            if (b_goods_box_config)
            {
                LevelUIData.Instance().WriteDataToGoodsBox(mLineIndex, m_Index, FileheadType[m_Index], m_String, m_Init, m_Float);
            }
        }
        else if (b_nether_config)
        {
            if (b_nether_config_base)
            {
                TbcUIData.Instance().WriteDataToNetherConfig(mLineIndex, m_Index, FileheadType[m_Index], m_String, m_Init, m_Float);
            }
            else if (b_nether_config_default_reward)
            {
                TbcUIData.Instance().WriteDataToDefaultReward(mLineIndex, m_Index, FileheadType[m_Index], m_String, m_Init, m_Float);
            }
            else if (b_nether_config_reward)
            {
                TbcUIData.Instance().WriteDataToReward(mLineIndex, m_Index, FileheadType[m_Index], m_String, m_Init, m_Float);
            }
        }
        else if (b_world_tree)
        {
            if (b_world_tree_reset)
            {
                WorldTreeUIdata.Instance().WriteDataToWorldTree(mLineIndex, m_Index, FileheadType[m_Index], m_String, m_Init, m_Float);
            }
        }
        else if (b_raid_glyph)
        {
            if (b_raid_glyph_config)
            {
                RaidGlyphUIdata.Instance().WriteDataToRaidGlyph(mLineIndex, m_Index, FileheadType[m_Index], m_String, m_Init, m_Float);
            }
        }
        else if (b_app_switch)
        {
            if (b_app_switch_config)
            {
                // Column 0 is the feature id, cast straight to APP_SWITCH_TYPE, and column 1 is
                // its open level. Further columns are ignored.
                switch (m_Index)
                {
                    case 0:
                        m_app_switch_type = (APP_SWITCH_TYPE)m_Init;
                        break;
                    case 1:
                        m_app_switch_level = (int)m_Init;
                        break;
                }
            }
        }
        else if (b_Infinite_trial)
        {
            if (b_Infinite_trial_config)
            {
                InfiniteTrailUIdata.Instance().WriteDataToInfiniteTrail(mLineIndex, m_Index, FileheadType[m_Index], m_String, m_Init, m_Float);
            }
        }
        else if (b_find_box)
        {
            if (b_find_box_text)
            {
                MapFindBaodUIData.WriteDataToFindBox(mLineIndex, m_Index, FileheadType[m_Index], m_String, m_Init, m_Float);
            }
        }
        else if (b_hero_loyalty)
        {
            if (b_hero_loyalty_level)
            {
                BuildFoodUIData.WriteDataToHeroFoodLevelInfo(mLineIndex, m_Index, FileheadType[m_Index], m_String, m_Init, m_Float);
            }
            else if (b_hero_loyalty_quality)
            {
                BuildFoodUIData.WriteDataToHeroFoodQualityInfo(mLineIndex, m_Index, FileheadType[m_Index], m_String, m_Init, m_Float);
            }
            else if (b_hero_loyalty_food)
            {
                BuildFoodUIData.WriteDataToHeroFoodFoodInfo(mLineIndex, m_Index, FileheadType[m_Index], m_String, m_Init, m_Float);
            }
        }
        else if (b_union_raid)
        {
            if (b_union_raid_rewards)
            {
                UnionRaidUIData.WriteData(mLineIndex, m_Index, FileheadType[m_Index], m_String, m_Init, m_Float);
            }
        }
    }

    /// <summary>
    /// Shared scratch buffer for string bytes. It starts at 4096 bytes and grows to the longest
    /// string seen, and because it is static, every call uses the same array.
    /// </summary>
    static byte[] ReadStringBuffer = new byte[4096];
    /// <summary>
    /// Strings are an Int32 byte length followed by that many UTF-8 bytes. With needCode true, a
    /// value whose trimmed text starts with Str_ is treated as a key and replaced by
    /// TextManager.GetXlsString, which is why the strings table is loaded first. On an exception
    /// the error is logged, and whatever was decoded, or an empty string, is returned.
    /// </summary>
    public static string ReadStringFrombytesFile(BinaryReader br, bool needCode = true)
    {
        string m_String = string.Empty;
        try
        {
            int length = br.ReadInt32();
            // The buffer is recreated when it is null after loading finished, or too small; a
            // length of 0 gives an empty string.
            if (ReadStringBuffer == null || ReadStringBuffer.Length < length)
                ReadStringBuffer = new byte[length];
            br.Read(ReadStringBuffer, 0, length);
            m_String = UTF8Encoding.UTF8.GetString(ReadStringBuffer, 0, length);
            if (needCode && m_String.Trim().StartsWith("Str_"))
            {
                return TextManager.GetXlsString(m_String);
            }
        }
        catch (Exception e)
        {
            Debug.Log(e.ToString());
        }
        return m_String;
    }

    /// <summary>
    /// Called once per sheet, before its rows. It clears the flags, then sets the file flag and,
    /// for recognised sheet names, the sheet flag, and creates or clears the container that the
    /// sheet's rows fill. Hashtables get a capacity of rows*2. An unlisted file name leaves every
    /// file flag false, so its cells are read but not stored.
    /// </summary>
    private static void InitHashTableForCurFile(string m_CurFileName, string m_sheetname, int m_nrows, int m_ncols)
    {
        InitFileAndSheetFlog();
        if (m_CurFileName.Equals("battle_config"))
        {
            b_battle_config = true;
            if (m_sheetname.Equals("battle_info"))
            {
                b_battle_info = true;
                s_Battle_Info = new System.Collections.Hashtable(m_nrows * 2);
                // Hidden level data is cleared together with the battle table, so both start empty
                // for a new load.
                LevelUIData.CheckHideLevelData.Clear();
            }
            else if (m_sheetname.Equals("battle_npc"))
            {
                b_battle_npc = true;
                s_Battle_npc = new System.Collections.Hashtable(m_nrows * 2);
            }
            else if (m_sheetname.Equals("battle_rank"))
            {
                // The battle_rank sheet fills CampaignUIData.s_CampaignPosInfo, which is not
                // recreated here, so its rows are added to whatever that table already holds.
                b_battle_pos = true;
            }
            else if (m_sheetname.Equals("chapter_info"))
            {
                b_chapter_info = true;
                s_chapter_info = new System.Collections.Hashtable(m_nrows * 2);
            }
            else if (m_sheetname.Equals("chapter_award"))
            {
                b_chapter_awards = true;
                s_chapter_awards = new System.Collections.Hashtable(m_nrows * 2);
            }
            else if (m_sheetname.Equals("dialog"))
            {
                b_battle_dialog = true;
                s_Battle_dialog = new System.Collections.Hashtable(m_nrows * 2);
            }
            else if (m_sheetname.Equals("battle_reset"))
            {
                b_battle_reset = true;
                s_Battle_reset = new System.Collections.Hashtable(m_nrows * 2);
            }
        }
        else if (m_CurFileName.Equals("quest_config"))
        {
            b_quest_config = true;
            if (m_sheetname.Equals("line"))
            {
                b_quest_line = true;
                s_quest_line = new System.Collections.Hashtable(m_nrows * 2);
            }
            else if (m_sheetname.Equals("quest"))
            {
                b_quest_quest = true;
                s_quest_quest = new System.Collections.Hashtable(m_nrows * 2);
            }
        }
        else if (m_CurFileName.Equals("sign_config"))
        {
            // Only month_1 creates the table, sized for twelve months. The other month sheets
            // write into it, so month_1 has to come first in the file. The file flag is set for
            // every sheet name.
            if (m_sheetname.Equals("month_1"))
            {
                s_sign_config = new System.Collections.Hashtable(m_nrows * 2 * 12);
            }
            b_sign_config = true;
        }
        else if (m_CurFileName.Equals("goods_exp"))
        {
            b_goods_exp_file = true;
            if (m_sheetname.Equals("goods_exp"))
            {
                b_goods_exp = true;
            }
        }
        else if (m_CurFileName.Equals("system_setup"))
        {
            b_system_setup = true;
            if (m_sheetname.Equals("icons"))
            {
                b_system_setup_icons = true;
                // The array length equals the row count, and rows are placed at iconsId-1, so ids
                // must run from 1 to the row count.
                s_system_setup_icons = new system_setup_icons[m_nrows];
            }
            else if (m_sheetname.Equals("icons_frame"))
            {
                b_system_setup_icons_fram = true;
                // Frame rows are placed in order through inconFrameIndex rather than by an id
                // column.
                s_system_setup_icons_frame = new system_setup_icons_frame[m_nrows];
            }
            else if (m_sheetname.Equals("default_value"))
            {
                b_system_setup_default_value = true;
            }
        }
        else if (m_CurFileName.Equals("names"))
        {
            b_name = true;
            if (m_sheetname.Equals("A"))
            {
                b_name_A = true;
                name_A = new System.Collections.ArrayList();
            }
            else if (m_sheetname.Equals("B"))
            {
                b_name_B = true;
                name_B = new System.Collections.ArrayList();
            }
        }
        else if (m_CurFileName.Equals("goods_equipment"))
        {
            b_goods_equipment = true;
            if (m_sheetname.Equals("equip_list"))
            {
                b_equip_list = true;
            }
        }
        else if (m_CurFileName.Equals("compose_config"))
        {
            b_compose_config_rule = true;
            if (m_sheetname.Equals("rule"))
            {
                b_rule = true;
                s_compose_config_rule = new System.Collections.Hashtable(m_nrows * 2);
            }
        }
        else if (m_CurFileName.Equals("goods_enchant"))
        {
            b_goods_enchant = true;
            if (m_sheetname.Equals("goods_enchant"))
            {
                b_goods_enchant_list = true;
            }
        }
        else if (m_CurFileName.Equals("goods_material"))
        {
            b_goods_material = true;
            if (m_sheetname.Equals("goods_rare"))
            {
                b_goods_material_rare = true;
            }
            else if (m_sheetname.Equals("goods_herochip"))
            {
                b_goods_material_heroship = true;
            }
            else if (m_sheetname.Equals("goods_material"))
            {
                b_goods_material_material = true;
            }
            else if (m_sheetname.Equals("goods_equipchip"))
            {
                b_goods_material_equipchip = true;
            }
            else if (m_sheetname.Equals("goods_power"))
            {
                b_goods_material_power = true;
            }
            else if (m_sheetname.Equals("goods_vip"))
            {
                b_goods_material_vip = true;
            }
            else if (m_sheetname.Equals("goods_attr"))
            {
                b_goods_material_attr = true;
            }
            else if (m_sheetname.Equals("goods_skillpoint"))
            {
                b_goods_material_skillPoint = true;
            }
            else if (m_sheetname.Equals("goods_food"))
            {
                b_goods_material_loyalty = true;
            }
            else if (m_sheetname.Equals("goods_awaken"))
            {
                b_goods_material_juexing = true;
            }
        }
        else if (m_CurFileName.Equals("shop_config"))
        {
            b_shop = true;
            if (m_sheetname.Equals("shop_order"))
            {
                b_shopOrder = true;
            }
        }
        else if (m_CurFileName.Equals("attriBuy_config"))
        {
            b_goldhand_config_diamond = true;
            if (m_sheetname.Equals("gold_diamond"))
            {
                b_diamond = true;
                // Keyed by useNum when rows are stored. The base_config sheet has no table of its
                // own.
                s_goldhand_config_diamond = new System.Collections.Hashtable(m_nrows * 2);
            }
            else if (m_sheetname.Equals("base_config"))
            {
                b_base_config = true;
            }
            else if (m_sheetname.Equals("power_diamond"))
            {
                b_power_diamond = true;
                s_power_diamond = new System.Collections.Hashtable();
            }
            else if (m_sheetname.Equals("skill_point_diamond"))
            {
                b_skill_point_diamond = true;
                s_skill_point_diamond = new System.Collections.Hashtable();
            }
        }
        else if (m_CurFileName.Equals("daily_config"))
        {
            b_daily_config = true;
            if (m_sheetname.Equals("daily_award"))
            {
                b_daily_config_daily_award = true;
                s_daily_config_daily_award = new System.Collections.Hashtable(m_nrows * 2);
            }
            else if (m_sheetname.Equals("daily_base"))
            {
                s_daily_config_daily_base = new System.Collections.Hashtable(m_nrows * 2);
                b_daily_config_daily_base = true;
            }
        }
        else if (m_CurFileName.Equals("map_world"))
        {
            b_map_world = true;
            if (m_sheetname.Equals("event_map"))
            {
                b_map_world_map = true;
                // The row counter restarts at 0 for each event_map sheet, and every row gets a
                // column array of the sheet's width.
                m_map_world_offset = 0;
                s_pMap.map_world_info = new int[m_nrows][];
                for (int i = 0; i < m_nrows; i++)
                {
                    s_pMap.map_world_info[i] = new int[m_ncols];
                }
            }
            else if (m_sheetname.Equals("event"))
            {
                b_map_world_function = true;
            }
            else if (m_sheetname.Equals("fog_map"))
            {
                b_map_world_fog_map = true;
                m_map_world_fog_map_offset = 0;
                // The same layout is used for the fog grid: rows × columns, with the row counter
                // starting at 0.
                s_pFogMap.map_world_fog_map_info = new int[m_nrows][];
                for (int i = 0; i < m_nrows; i++)
                {
                    s_pFogMap.map_world_fog_map_info[i] = new int[m_ncols];
                }
            }
            else if (m_sheetname.Equals("fog"))
            {
                b_map_world_fog = true;
            }
            else if (m_sheetname.Equals("box"))
            {
                b_map_world_box = true;
            }
            else if (m_sheetname.Equals("play_event"))
            {
                b_map_play_build_info = true;
            }
        }
        else if (m_CurFileName.Equals("role_levelup"))
        {
            b_role_levelup = true;
            if (m_sheetname.Equals("levelup"))
            {
                b_role_levelup_levelup = true;
                s_role_levelup = new System.Collections.Hashtable(m_nrows * 2);
            }
        }
        else if (m_CurFileName.Equals("vip_config"))
        {
            b_vip_config = true;
            if (m_sheetname.Equals("vip_effect"))
            {
                b_vip_config_effect = true;
                // The array length equals the row count, and rows are stored at their vipLevel.
                s_vip_config = new vip_config[m_nrows];
            }
            else if (m_sheetname.Equals("vip_base"))
            {
                b_vip_config_base = true;
                s_vip_config_base = new vip_base[m_nrows];
            }
            else if (m_sheetname.Equals("vip_gift"))
            {
                b_vip_config_goods = true;
                s_vip_config_goods = new System.Collections.Hashtable();
            }
            else if (m_sheetname.Equals("privilege"))
            {
                b_vip_config_privilege = true;
                s_vip_config_privilege = new System.Collections.Hashtable();
            }
        }
        else if (m_CurFileName.Equals("enchant_config"))
        {
            b_enchant_config = true;
            if (m_sheetname.Equals("enchant_level"))
            {
                b_enchant_config_level = true;
                s_enchant_config_level = new System.Collections.Hashtable(m_nrows * 2);
            }
        }
        else if (m_CurFileName.Equals("arena_config"))
        {
            b_arena_config = true;
            if (m_sheetname.Equals("base"))
            {
                b_arena_config_basic = true;
            }
            else if (m_sheetname.Equals("reset_num"))
            {
                b_arena_config_reset = true;
                m_arena_config_reset_offset = 0;
                // One slot per reset_num row, with the offset restarting at 0.
                ArenaUIData.s_ResetInfo = new ArenaResetInfo[m_nrows];
            }
            else if (m_sheetname.Equals("best_rank_award"))
            {
                b_arena_config_rank_reward = true;
                // Rank reward rows are appended in file order to a new list.
                ArenaUIData.s_RankRewardInfo = new List<ArenaRankRewardInfo>();
            }
        }
        else if (m_CurFileName.Equals("goods_glyphs"))
        {
            b_googs_glyphs = true;
            if (m_sheetname.Equals("goods_glyphs"))
            {
                b_goodsglyphs_goodsglyphs = true;
            }
            else if (m_sheetname.Equals("strength"))
            {
                b_goodsglyphs_strength = true;
            }
            else if (m_sheetname.Equals("base"))
            {
                b_goodsglyphs_base = true;
            }
        }
        else if (m_CurFileName.Equals("resource_loot"))
        {
            b_res_loot_config = true;
            if (m_sheetname.Equals("base"))
            {
                b_res_loot_basic = true;
            }
            else if (m_sheetname.Equals("res_point"))
            {
                b_res_loot_res_point = true;
            }
            else if (m_sheetname.Equals("res_point_npc"))
            {
                b_res_loot_npc = true;
            }
        }
        else if (m_CurFileName.Equals("map_boss"))
        {
            b_map_boss = true;
            if (m_sheetname.Equals("config"))
            {
                b_map_boss_config = true;
                // The boss table is created empty and then filled by id.
                s_pMapBoss = new System.Collections.Hashtable();
            }
        }
        else if (m_CurFileName.Equals("rank_list"))
        {
            b_rank_list = true;
            if (m_sheetname.Equals("rank_list"))
            {
                b_rank_list_item = true;
                s_RankListItems = new System.Collections.Hashtable();
            }
            else if (m_sheetname.Equals("rank_group"))
            {
                b_rank_list_group = true;
                // Groups keep file order in a list; items are keyed by id.
                s_RankListGroups = new NList<rank_list_group>();
            }
        }
        else if (m_CurFileName.Equals("help_config"))
        {
            b_help_config = true;
            if (m_sheetname.Equals("help"))
            {
                b_help_config_help = true;
            }
        }
        else if (m_CurFileName.Equals("loadingTips"))
        {
            b_loading_tips = true;
            if (m_sheetname.Equals("tips"))
            {
                b_loading_tips_item = true;
                // A new list is made for each tips sheet, so tips from an earlier load are
                // dropped.
                m_loading_tips = new List<string>();
            }
        }
        else if (m_CurFileName.Equals("hero_trial"))
        {
            b_hero_trial = true;
            if (m_sheetname.Equals("config"))
            {
                b_hero_trial_config = true;
            }
        }
        else if (m_CurFileName.Equals("goods_box"))
        {
            b_goods_box = true;
            if (m_sheetname.Equals("goods_box"))
            {
                b_goods_box_config = true;
            }
        }
        else if (m_CurFileName.Equals("nether_config"))
        {
            b_nether_config = true;
            if (m_sheetname.Equals("base"))
            {
                b_nether_config_base = true;
            }
            else if (m_sheetname.Equals("normal_award"))
            {
                b_nether_config_default_reward = true;
            }
            else if (m_sheetname.Equals("award"))
            {
                b_nether_config_reward = true;
            }
        }
        else if (m_CurFileName.Equals("world_tree"))
        {
            b_world_tree = true;
            if (m_sheetname.Equals("config"))
            {
                b_world_tree_reset = true;
                // These sheets append rows to static lists owned by other classes, so the lists
                // are cleared first to avoid doubling entries on a repeat load.
                WorldTreeUIdata.s_worldTreeBattles.Clear();
            }
        }
        else if (m_CurFileName.Equals("treasure_config"))
        {
            b_raid_glyph = true;
            if (m_sheetname.Equals("lay_config"))
            {
                b_raid_glyph_config = true;
                RaidGlyphUIdata.s_LayerBattles.Clear();
            }
        }
        else if (m_CurFileName.Equals("findbox_config"))
        {
            b_find_box = true;
            if (m_sheetname.Equals("text"))
            {
                b_find_box_text = true;
                MapFindBaodUIData.s_findBoxText.Clear();
            }
        }
        else if (m_CurFileName.Equals("app_switch"))
        {
            b_app_switch = true;
            if (m_sheetname.Equals("config"))
            {
                b_app_switch_config = true;
                // Cleared so that features missing from the new config report open level 0.
                s_AppSwitch.Clear();
            }
        }
        else if (m_CurFileName.Equals("endless_trial"))
        {
            b_Infinite_trial = true;
            if (m_sheetname.Equals("lay_config"))
            {
                b_Infinite_trial_config = true;
                InfiniteTrailUIdata.s_TrialBattles.Clear();
            }
        }
        else if (m_CurFileName.Equals("hero_loyalty"))
        {
            b_hero_loyalty = true;
            if (m_sheetname.Equals("level_config"))
            {
                b_hero_loyalty_level = true;
                BuildFoodDataManager.Instance().m_FoodsLevel.Clear();
            }
            else if (m_sheetname.Equals("quality_config"))
            {
                b_hero_loyalty_quality = true;
                BuildFoodUIData.s_FoodsQuality.Clear();
            }
            else if (m_sheetname.Equals("foods_config"))
            {
                b_hero_loyalty_food = true;
                BuildFoodUIData.s_FoodsFoods.Clear();
            }
        }
        else if (m_CurFileName.Equals("guild_copy"))
        {
            b_union_raid = true;
            if (m_sheetname.Equals("hurt_rank_award"))
            {
                b_union_raid_rewards = true;
                UnionRaidUIData.s_UnionRaidHurtRankRewardsInfos.Clear();
            }
        }
    }

    /// <summary>
    /// Resets the file and sheet flags listed below before each sheet is set up, so flags left by
    /// the previous sheet or file cannot route cells of the next one.
    /// </summary>
    private static void InitFileAndSheetFlog()
    {
        b_battle_config = false;
        b_battle_info = false;
        b_battle_npc = false;
        b_battle_dialog = false;
        b_chapter_awards = false;
        b_battle_pos = false;
        b_chapter_info = false;

        b_quest_config = false;
        b_quest_line = false;
        b_quest_quest = false;

        b_sign_config = false;

        b_goods_exp_file = false;
        b_goods_exp = false;

        b_system_setup = false;
        b_system_setup_icons = false;
        b_system_setup_icons_fram = false;
        b_system_setup_default_value = false;

        b_name = false;
        b_name_A = false;
        b_name_B = false;

        b_goods_equipment = false;
        b_equip_list = false;

        b_compose_config_rule = false;
        b_rule = false;

        b_goods_enchant = false;
        b_goods_enchant_list = false;

        b_goods_material = false;
        b_goods_material_heroship = false;
        b_goods_material_material = false;
        b_goods_material_rare = false;
        b_goods_material_equipchip = false;
        b_goods_material_power = false;
        b_goods_material_vip = false;
        b_goods_material_attr = false;
        b_goods_material_skillPoint = false;
        b_goods_material_loyalty = false;
        b_goods_material_juexing = false;

        b_shop = false;
        b_shopOrder = false;

        b_goldhand_config_diamond = false;
        b_diamond = false;
        b_base_config = false;
        b_power_diamond = false;
        b_skill_point_diamond = false;

        b_daily_config = false;
        b_daily_config_daily_award = false;
        b_daily_config_daily_base = false;

        b_map_world = false;
        b_map_world_function = false;
        b_map_world_map = false;
        b_map_world_fog = false;
        b_map_world_fog_map = false;
        b_map_world_box = false;
        b_map_play_build_info = false;

        b_role_levelup = false;
        b_role_levelup_levelup = false;

        b_vip_config = false;
        b_vip_config_effect = false;
        b_vip_config_base = false;
        b_vip_config_goods = false;
        b_vip_config_privilege = false;

        b_enchant_config = false;
        b_enchant_config_level = false;

        b_arena_config = false;
        b_arena_config_basic = false;
        b_arena_config_reset = false;
        b_arena_config_rank_reward = false;

        b_res_loot_config = false;
        b_res_loot_basic = false;
        b_res_loot_res_point = false;
        b_res_loot_npc = false;

        b_googs_glyphs = false;
        b_goodsglyphs_goodsglyphs = false;
        b_goodsglyphs_strength = false;
        b_goodsglyphs_base = false;

        b_map_boss = false;
        b_map_boss_config = false;

        b_rank_list = false;
        b_rank_list_group = false;
        b_rank_list_item = false;

        b_help_config = false;
        b_help_config_help = false;

        b_loading_tips = false;
        b_loading_tips_item = false;

        b_hero_trial = false;
        b_hero_trial_config = false;


        b_goods_box = false;
        b_goods_box_config = false;

        b_nether_config = false;
        b_nether_config_base = false;
        b_nether_config_default_reward = false;
        b_nether_config_reward = false;

        b_world_tree = false;
        b_world_tree_reset = false;

        b_raid_glyph = false;
        b_raid_glyph_config = false;


        b_find_box = false;
        b_find_box_text = false;

        b_app_switch = false;
        b_app_switch_config = false;

        b_Infinite_trial = false;
        b_Infinite_trial_config = false;


        b_hero_loyalty = false;
        b_hero_loyalty_level = false;
        b_hero_loyalty_food = false;
        b_hero_loyalty_quality = false;

        b_union_raid = false;
        b_union_raid_rewards = false;
    }

    /// <summary>
    /// Creates the empty row object for the active sheet before its cells are read. Sheets with an
    /// empty branch here, such as event_map, fog_map, arena base, tips and app_switch config, have
    /// no per-row object.
    /// </summary>
    private static void InitClassForCurFile(string m_CurFileName, string m_sheetname)
    {
        if (b_battle_config)
        {
            if (b_battle_info)
            {
                // A new object per row makes each stored row a separate instance. Reusing one
                // object would make every key point to the same data.
                m_battle_info = new battle_info();
            }
            else if (b_battle_npc)
            {
                m_battle_npc = new battle_npc();
            }
            else if (b_battle_pos)
            {
                m_battle_pos = new CampaignPosInfo();
            }
            else if (b_chapter_info)
            {
                m_chapter_info = new chapter_info();
            }
            else if (b_battle_dialog)
            {
                m_battle_dialog = new battle_dialog();
            }
            else if (b_chapter_awards)
            {
                m_chapter_awards = new chapter_awards();
            }
            else if (b_battle_reset)
            {
                m_battle_reset = new battle_reset();
            }
        }
        else if (b_quest_config)
        {
            if (b_quest_line)
            {
                m_quest_line = new quest_line();
            }
            else if (b_quest_quest)
            {
                m_quest_quest = new quest_quest();
            }
        }
        else if (b_sign_config)
        {
            // Every sign_config sheet gets a new sign_config row object.
            m_sign_config = new sign_config();
        }
        else if (b_goods_exp_file)
        {
            if (b_goods_exp)
            {
                m_goods_exp = new goods_exp();
            }
        }
        else if (b_goods_enchant)
        {
            if (b_goods_enchant_list)
            {
                m_pEnchant = new goods_enchant();
            }
        }
        else if (b_goods_material)
        {
            if (b_goods_material_rare)
            {
                m_pRare = new goods_rare();
            }
            else if (b_goods_material_heroship)
            {
                m_pHeroShip = new goods_heroship();
            }
            else if (b_goods_material_material)
            {
                m_pMaterail = new goods_material();
            }
            else if (b_goods_material_equipchip)
            {
                m_pEquipChip = new goods_equipchip();
            }
            else if (b_goods_material_power)
            {
                m_pPower = new goods_power();
            }
            else if (b_goods_material_vip)
            {
                m_pVip = new goods_vip();
            }
            else if (b_goods_material_attr)
            {
                m_pAttr = new goods_Attr();
            }
            else if (b_goods_material_skillPoint)
            {
                m_pSkillPoint = new goods_SkillPoint();
            }
            else if (b_goods_material_loyalty)
            {
                m_pLoyaltyFood = new goods_LoyaltyFood();
            }
            else if (b_goods_material_juexing)
            {
                m_pJueXing = new goods_jueXing();
            }
        }
        else if (b_shop)
        {
            if (b_shopOrder)
            {
                m_pShopOrder = new ShopOrderInfo();
            }
        }
        else if (b_system_setup)
        {
            if (b_system_setup_icons)
            {
                m_system_setup_icons = new system_setup_icons();
            }
            else if (b_system_setup_icons_fram)
            {
                m_system_setup_icons_frame = new system_setup_icons_frame();
            }
            else if (b_system_setup_default_value)
            {
                m_system_setup_default_value = new system_setup_default_value();
            }
        }
        else if (b_goods_equipment)
        {
            if (b_equip_list)
            {
                m_equip = new goods_equipment();
            }
        }
        else if (b_compose_config_rule)
        {
            if (b_rule)
            {
                m_compose_config_rule = new compose_config_rule();
            }
        }
        else if (b_goldhand_config_diamond)
        {
            if (b_diamond)
            {
                m_goldhand_config_diamond = new goldhand_config();
            }
            else if (b_power_diamond)
            {
                m_power_diamond = new power_diamond();
            }
            else if (b_skill_point_diamond)
            {
                m_skill_point_diamond = new skill_point_diamond();
            }
        }
        else if (b_daily_config)
        {
            if (b_daily_config_daily_award)
            {
                m_daily_award = new daily_award();
            }
            else if (b_daily_config_daily_base)
            {
                m_daily_base = new daily_base();
            }
        }
        else if (b_map_world)
        {
            if (b_map_world_map)
            {
            }
            else if (b_map_world_function)
            {
                m_pMapBuild = new map_world_build();
            }
            else if (b_map_world_fog_map)
            {
            }
            else if (b_map_world_fog)
            {
                m_pMapFog = new map_world_fog();
            }
            else if (b_map_world_box)
            {
                m_pMapBox = new map_world_box();
            }
            else if (b_map_play_build_info)
            {
                m_pMapBuildInfo = new MapPlayBuildInfo();
            }
        }
        else if (b_role_levelup)
        {
            if (b_role_levelup_levelup)
            {
                m_role_levelup = new role_levelup();
            }
        }
        else if (b_vip_config)
        {
            if (b_vip_config_effect)
            {
                m_vip_config = new vip_config();
            }
            else if (b_vip_config_base)
            {
                m_vip_base = new vip_base();
            }
            else if (b_vip_config_goods)
            {
                m_vip_goods = new vip_goods();
            }
            else if (b_vip_config_privilege)
            {
                m_vip_privilege = new vip_privilege();
            }
        }
        else if (b_enchant_config)
        {
            if (b_enchant_config_level)
            {
                m_enchant_config_level = new enchant_level();
            }
        }
        else if (b_arena_config)
        {
            if (b_arena_config_basic)
            {
            }
            else if (b_arena_config_reset)
            {
            }
            else if (b_arena_config_rank_reward)
            {
                // Some row objects are held in static fields of the UI data classes, and the
                // writers and store step there use those fields.
                ArenaUIData.s_TmpRankRewardInfo = new ArenaRankRewardInfo();
            }
        }
        else if (b_googs_glyphs)
        {
            if (b_goodsglyphs_goodsglyphs)
            {
                m_goodsglyphs_goodsglyphs = new goods_glyphs();
            }
            else if (b_goodsglyphs_strength)
            {
                m_goodsglyphs_strength = new goods_glyphs_strength();
            }
        }
        else if (b_res_loot_config)
        {
            if (b_res_loot_basic)
            {
            }
            else if (b_res_loot_res_point)
            {
                ResLootUIData.m_TmpResPoint = new Res_Point();
            }
            else if (b_res_loot_npc)
            {
                ResLootUIData.m_TmpResNpc = new Res_Npc();
            }
        }
        else if (b_map_boss)
        {
            if (b_map_boss_config)
            {
                m_pMapBoss = new map_boss();
            }
        }
        else if (b_rank_list)
        {
            if (b_rank_list_item)
            {
                m_RankListItem = new rank_list_item();
            }
            else if (b_rank_list_group)
            {
                m_RankListGroup = new rank_list_group();
            }
        }

        else if (b_help_config)
        {
            if (b_help_config_help)
            {
                m_help_config_help = new help_config_help();
            }
        }
        else if (b_loading_tips)
        {
            if (b_loading_tips_item)
            {
            }
        }
        else if (b_hero_trial)
        {
            if (b_hero_trial_config)
            {
                m_hero_trial = new hero_trial_info();
            }
        }
        else if (b_goods_box)
        {
            if (b_goods_box_config)
            {
                m_goodsBox = new goods_box();
            }
        }
        else if (b_nether_config)
        {
            if (b_nether_config_default_reward)
            {
                TbcUIData.s_TmpTbcDefaultReward = new TbcDefaultReward();
            }
            else if (b_nether_config_reward)
            {
                TbcUIData.s_TmpTbcReward = new TbcReward();
            }
        }
        else if (b_world_tree)
        {
            if (b_world_tree_reset)
            {
                m_worldTreeBattleInfo = new WorldTreeBattleInfo();
            }
        }
        else if (b_raid_glyph)
        {
            if (b_raid_glyph_config)
            {
                RaidGlyphUIdata.s_TmpLayerBattle = new RaidGlyphBattleInfo();
            }
        }
        else if (b_app_switch)
        {
            if (b_app_switch_config)
            {
            }
        }
        else if (b_Infinite_trial)
        {
            if (b_Infinite_trial_config)
            {
                InfiniteTrailUIdata.s_TmpTrialBattle = new InfiniteTrailInfo();
            }
        }
        else if (b_hero_loyalty)
        {
            if (b_hero_loyalty_level)
            {
                // The food level row lives on BuildFoodDataManager's instance and is stored under
                // its GetMyKey value.
                BuildFoodDataManager.Instance().m_FoodLevel = new BuildHeroBuildFoodLevelInfo();
            }
            else if (b_hero_loyalty_quality)
            {
                BuildFoodUIData.m_FoodQuality = new BuildHeroBuildFoodQualityInfo();
            }
            else if (b_hero_loyalty_food)
            {
                BuildFoodUIData.m_FoodFood = new BuildHeroBuildFoodFoodInfo();
            }
        }
        else if (b_union_raid)
        {
            if (b_union_raid_rewards)
            {
                UnionRaidUIData.s_UnionRaidHurtRankRewardsInfo = new UnionRaidHurtRankeRewardsInfo();
            }
        }
    }

    /// <summary>
    /// Runs after the last cell of a row and stores the row object built for it. Keyed tables keep
    /// the last row on a duplicate key; list-backed sheets append, so duplicates are kept.
    /// </summary>
    private static void WriteHashTableFromCurFile(string m_CurFileName, string m_sheetname)
    {
        if (b_battle_config)
        {
            if (b_battle_info)
            {
                s_Battle_Info[m_battle_info.id] = m_battle_info;
            }
            else if (b_battle_npc)
            {
                // Combines battle id and group into one key. Example: id 1203, group 2 → 12030002.
                // Groups must stay below 10000 to avoid colliding with the next id.
                s_Battle_npc[m_battle_npc.id * 10000 + m_battle_npc.group] = m_battle_npc;
            }
            else if (b_battle_pos)
            {
                CampaignUIData.s_CampaignPosInfo[m_battle_pos.id] = m_battle_pos;
            }
            else if (b_chapter_info)
            {
                s_chapter_info[m_chapter_info.id] = m_chapter_info;
            }
            else if (b_chapter_awards)
            {
                s_chapter_awards[m_chapter_awards.id] = m_chapter_awards;
            }
            else if (b_battle_dialog)
            {
                s_Battle_dialog[m_battle_dialog.id] = m_battle_dialog;
            }
            else if (b_battle_reset)
            {
                // Keyed by resetTime; GetResetBattleCost reads this table.
                s_Battle_reset[m_battle_reset.resetTime] = m_battle_reset;
            }
        }
        else if (b_quest_config)
        {
            if (b_quest_line)
            {
                s_quest_line[m_quest_line.lineId] = m_quest_line;
            }
            else if (b_quest_quest)
            {
                s_quest_quest[m_quest_quest.id] = m_quest_quest;
            }
        }
        else if (b_sign_config)
        {
            // Sheet month_3 gives month 3, and a row for day 5 is stored under 5*10000+3 = 50003.
            // The sheet name must contain an underscore followed by an integer.
            m_CurMonth = m_sheetname.Split('_');
            m_CurMonthValue = int.Parse(m_CurMonth[1]);
            s_sign_config[m_sign_config.days * 10000 + m_CurMonthValue] = m_sign_config;
        }
        else if (b_goods_exp_file)
        {
            if (b_goods_exp)
            {
                AddGoods(m_goods_exp);
            }
        }
        else if (b_system_setup)
        {
            if (b_system_setup_icons)
            {
                // iconsId 1 goes to slot 0, so an id of 0 or above the row count would fall
                // outside the array.
                s_system_setup_icons[m_system_setup_icons.iconsId - 1] = m_system_setup_icons;
            }
            else if (b_system_setup_icons_fram)
            {
                s_system_setup_icons_frame[inconFrameIndex] = m_system_setup_icons_frame;
                inconFrameIndex++;
            }
            else if (b_system_setup_default_value)
            {

            }
        }
        else if (b_goods_equipment)
        {
            if (b_equip_list)
            {
                AddGoods(m_equip);
            }
        }
        else if (b_compose_config_rule)
        {
            if (b_rule)
            {
                s_compose_config_rule[m_compose_config_rule.goodsId] = m_compose_config_rule;
            }
        }
        else if (b_goods_enchant)
        {
            if (b_goods_enchant_list)
            {
                AddGoods(m_pEnchant);
            }
        }
        else if (b_goods_material)
        {
            // These are separate ifs rather than else-if. Only one sheet flag is set at a time, so
            // exactly one AddGoods runs per row.
            if (b_goods_material_rare)
            {
                AddGoods(m_pRare);
            }
            if (b_goods_material_heroship)
            {
                AddGoods(m_pHeroShip);
            }
            if (b_goods_material_material)
            {
                AddGoods(m_pMaterail);
            }
            if (b_goods_material_equipchip)
            {
                AddGoods(m_pEquipChip);
            }
            if (b_goods_material_power)
            {
                AddGoods(m_pPower);
            }
            if (b_goods_material_vip)
            {
                AddGoods(m_pVip);
            }
            if (b_goods_material_attr)
            {
                AddGoods(m_pAttr);
            }
            if (b_goods_material_skillPoint)
            {
                AddGoods(m_pSkillPoint);
            }
            if (b_goods_material_loyalty)
            {
                AddGoods(m_pLoyaltyFood);
            }
            if (b_goods_material_juexing)
            {
                AddGoods(m_pJueXing);
            }
        }
        else if (b_shop)
        {
            if (b_shopOrder)
            {
                // Shop orders are appended to ShopUIData's list in file order; that list is not
                // cleared by the sheet setup.
                ShopUIData.s_pShopOrders.Add(m_pShopOrder);
            }
        }
        else if (b_goldhand_config_diamond)
        {
            if (b_diamond)
            {
                // Keyed by useNum, the purchase count the row applies to.
                s_goldhand_config_diamond[m_goldhand_config_diamond.useNum] = m_goldhand_config_diamond;
            }
            else if (b_base_config)
            {
            }
            else if (b_power_diamond)
            {
                s_power_diamond[m_power_diamond.useNum] = m_power_diamond;
            }
            else if (b_skill_point_diamond)
            {
                s_skill_point_diamond[m_skill_point_diamond.useNum] = (m_skill_point_diamond);
            }
        }
        else if (b_daily_config)
        {
            if (b_daily_config_daily_award)
            {
                s_daily_config_daily_award[m_daily_award.dailyId] = m_daily_award;
            }
            else if (b_daily_config_daily_base)
            {
                s_daily_config_daily_base[m_daily_base.dailyId] = m_daily_base;
            }
        }
        else if (b_map_world)
        {
            if (b_map_world_map)
            {
                // Advances the row counter so the next event_map row is counted as the next row
                // index.
                m_map_world_offset++;
            }
            else if (b_map_world_function)
            {
                s_pMapBuild[m_pMapBuild.id] = m_pMapBuild;
            }
            else if (b_map_world_fog_map)
            {
                m_map_world_fog_map_offset++;
            }
            else if (b_map_world_fog)
            {
                s_pFogs[m_pMapFog.id] = m_pMapFog;
            }
            else if (b_map_world_box)
            {
                s_pBoxs[m_pMapBox.id] = m_pMapBox;
            }
            else if (b_map_play_build_info)
            {
                MapPlayBuiding.s_pBuildInfos.Add(m_pMapBuildInfo);
            }
        }
        else if (b_role_levelup)
        {
            if (b_role_levelup_levelup)
            {
                s_role_levelup[m_role_levelup.level] = m_role_levelup;
            }
        }
        else if (b_vip_config)
        {
            if (b_vip_config_effect)
            {
                // vipLevel is used directly as the array index.
                s_vip_config[m_vip_config.vipLevel] = m_vip_config;
            }
            else if (b_vip_config_base)
            {
                s_vip_config_base[m_vip_base.vipLevel] = m_vip_base;
            }
            else if (b_vip_config_goods)
            {
                s_vip_config_goods[m_vip_goods.vipLevel] = m_vip_goods;
            }
            else if (b_vip_config_privilege)
            {
                s_vip_config_privilege[m_vip_privilege.vipLevel] = m_vip_privilege;
            }
        }
        else if (b_enchant_config)
        {
            if (b_enchant_config_level)
            {
                s_enchant_config_level[m_enchant_config_level.qualityId] = m_enchant_config_level;
            }
        }
        else if (b_arena_config)
        {
            if (b_arena_config_basic)
            {
            }
            else if (b_arena_config_reset)
            {
                // Advances the reset_num row counter.
                m_arena_config_reset_offset++;
            }
            else if (b_arena_config_rank_reward)
            {
                ArenaUIData.s_RankRewardInfo.Add(ArenaUIData.s_TmpRankRewardInfo);
            }
        }
        else if (b_googs_glyphs)
        {
            if (b_goodsglyphs_goodsglyphs)
            {
                // Each glyph row and strength row is handed to goods_glyphsConfigManager as soon
                // as it is complete.
                goods_glyphsConfigManager.GetSingleton().SetData(m_goodsglyphs_goodsglyphs);
            }
            else if (b_goodsglyphs_strength)
            {
                goods_glyphsConfigManager.GetSingleton().AddStengthInfo(m_goodsglyphs_strength);
            }
        }
        else if (b_res_loot_config)
        {
            if (b_res_loot_basic)
            {
            }
            else if (b_res_loot_res_point)
            {
                // Each resource point is stored by id. A type 0 point is also added to the MyRes
                // list of the point named by its fortId, which must already be in s_ResPoints from
                // an earlier row for the cast and the list access to succeed.
                ResLootUIData.s_ResPoints[ResLootUIData.m_TmpResPoint.id] = ResLootUIData.m_TmpResPoint;
                if (ResLootUIData.m_TmpResPoint.type == 0)
                {
                    ((Res_Point)ResLootUIData.s_ResPoints[ResLootUIData.m_TmpResPoint.fortId]).MyRes.Add(ResLootUIData.m_TmpResPoint);
                }
            }
            else if (b_res_loot_npc)
            {
                ResLootUIData.s_ResNpcs[ResLootUIData.m_TmpResNpc.id] = ResLootUIData.m_TmpResNpc;
            }
        }
        else if (b_map_boss)
        {
            if (b_map_boss_config)
            {
                s_pMapBoss[m_pMapBoss.id] = m_pMapBoss;
            }
        }
        else if (b_rank_list)
        {
            if (b_rank_list_item)
            {
                s_RankListItems[m_RankListItem.id] = m_RankListItem;
            }
            else if (b_rank_list_group)
            {
                // Groups are appended, so their order is the order of rows in the sheet.
                s_RankListGroups.Add(m_RankListGroup);
            }
        }
        else if (b_help_config)
        {
            if (b_help_config_help)
            {
                help_configManager.GetSingleton().SetData(m_help_config_help);
            }
        }
        else if (b_loading_tips)
        {
            if (b_loading_tips_item)
            {
            }
        }
        else if (b_hero_trial)
        {
            if (b_hero_trial_config)
            {
                // Trials are appended to HeroTrialUIData's list in file order; that list is not
                // cleared by the sheet setup.
                HeroTrialUIData.Instance().m_HeroTrialInfos.Add(m_hero_trial);
            }
        }
        else if (b_goods_box)
        {
            if (b_goods_box_config)
            {
                AddGoods(m_goodsBox);
            }
        }
        else if (b_nether_config)
        {
            if (b_nether_config_base)
            {
            }
            else if (b_nether_config_default_reward)
            {
                TbcUIData.s_TbcDefaultRewards.Add(TbcUIData.s_TmpTbcDefaultReward);
            }
            else if (b_nether_config_reward)
            {
                // Rewards are keyed by awardID, while default rewards are appended as a list.
                TbcUIData.s_TbcRewards[TbcUIData.s_TmpTbcReward.awardID] = TbcUIData.s_TmpTbcReward;
            }
        }
        else if (b_world_tree)
        {
            if (b_world_tree_reset)
            {
                WorldTreeUIdata.s_worldTreeBattles.Add(m_worldTreeBattleInfo);
            }
        }
        else if (b_raid_glyph)
        {
            if (b_raid_glyph_config)
            {
                RaidGlyphUIdata.s_LayerBattles.Add(RaidGlyphUIdata.s_TmpLayerBattle);
            }
        }
        else if (b_app_switch)
        {
            if (b_app_switch_config)
            {
                // One entry per feature; a repeated feature id keeps the last row's level.
                s_AppSwitch[m_app_switch_type] = m_app_switch_level;
            }
        }
        else if (b_Infinite_trial)
        {
            if (b_Infinite_trial_config)
            {
                InfiniteTrailUIdata.s_TrialBattles.Add(InfiniteTrailUIdata.s_TmpTrialBattle);

            }
        }
        else if (b_hero_loyalty)
        {
            if (b_hero_loyalty_level)
            {
                // Keyed by the row's own GetMyKey value, so rows with equal keys replace one
                // another.
                BuildFoodDataManager.Instance().m_FoodsLevel[BuildFoodDataManager.Instance().m_FoodLevel.GetMyKey()] = BuildFoodDataManager.Instance().m_FoodLevel;
            }
            else if (b_hero_loyalty_quality)
            {
                BuildFoodUIData.s_FoodsQuality.Add(BuildFoodUIData.m_FoodQuality);
            }
            else if (b_hero_loyalty_food)
            {
                BuildFoodUIData.s_FoodsFoods.Add(BuildFoodUIData.m_FoodFood);
            }
        }
        else if (b_union_raid)
        {
            if (b_union_raid_rewards)
            {
                // Only rows with type 1 are kept; other rows are read and then dropped.
                if (UnionRaidUIData.s_UnionRaidHurtRankRewardsInfo.type == 1)
                {
                    UnionRaidUIData.s_UnionRaidHurtRankRewardsInfos.Add(UnionRaidUIData.s_UnionRaidHurtRankRewardsInfo);
                }
            }
        }
    }

    /// <summary>
    /// Fills the current help row: column 0 is the id, column 1 the description and column 2 the
    /// title. Other columns are ignored, and the finished row is handed to help_configManager by
    /// the store step.
    /// </summary>
    public static void WriteDataToHelp(int mLineIndex, int m_Index, char m_Type, string m_String, int m_Init, float m_Float)
    {
        switch (m_Index)
        {
            case 0:
                m_help_config_help.helpId = m_Init;
                break;
            case 1:
                m_help_config_help.description = m_String;
                break;
            case 2:
                m_help_config_help.title = m_String;
                break;
        }
    }

    /// <summary>
    /// Fills the current hero trial row by column index. Columns 5, 7, 8 and 9 hold comma-separated
    /// integers. Example: "1,3,5" in column 5 adds 1, 3 and 5 to weekTerm.
    /// </summary>
    public static void WriteDataToHeroTrail(int mLineIndex, int m_Index, char m_Type, string m_String, int m_Init, float m_Float)
    {
        switch (m_Index)
        {
            case 0:
                m_hero_trial.id = m_Init;
                break;
            case 1:
                m_hero_trial.name = m_String;
                break;
            case 2:
                m_hero_trial.panelIcon = m_Init;
                break;
            case 3:
                m_hero_trial.race = m_Init;
                break;
            case 4:
                m_hero_trial.dayDareNum = m_Init;
                break;
            case 5:
                {
                    // An empty string here splits into one empty item, and int.Parse throws.
                    // ReadbytesFilesContents logs this and goes on to the next column.
                    string[] temp = m_String.Split(',');
                    foreach (string m in temp)
                    {
                        m_hero_trial.weekTerm.Add(int.Parse(m));
                    }
                }
                break;
            case 6:
                m_hero_trial.classID = m_Init;
                break;
            case 7:
                {
                    string[] temp = m_String.Split(',');
                    foreach (string m in temp)
                    {
                        m_hero_trial.battleID.Add(int.Parse(m));
                    }
                }
                break;
            case 8:
                {
                    string[] temp = m_String.Split(',');
                    // Empty text is skipped here, so no icons are added for that row.
                    if (temp.Length > 0 && temp[0].Length > 0)
                    {
                        foreach (string m in temp)
                        {
                            m_hero_trial.icons.Add(int.Parse(m));
                        }
                    }
                }
                break;
            case 9:
                {
                    string[] temp = m_String.Split(',');
                    // As with icons, empty text leaves showGoodsId untouched.
                    if (temp.Length > 0 && temp[0].Length > 0)
                    {
                        foreach (string m in temp)
                        {
                            m_hero_trial.showGoodsId.Add(int.Parse(m));
                        }
                    }
                }
                break;
            case 10:
                m_hero_trial.desc = m_String;
                break;
            case 11:
                m_hero_trial.instruction = m_String;
                break;
        }
    }

    /// <summary>
    /// Stores by id in s_goods, replacing any goods with the same id. The object is stored by
    /// reference, so fields set after this call are visible through s_goods.
    /// </summary>
    public static void AddGoods(goods_base _G)
    {
        int goodsId = _G.id;
        s_goods[goodsId] = _G;
    }

    /// <summary>
    /// Reads the strengthening-item file, which has its own fixed layout instead of the sheet
    /// format: an Int16 record count, then each record's fields in the order read below. Each
    /// record is added to s_goods and s_GoodStrengthList before its fields are read; this works
    /// because both hold the same object.
    /// </summary>
    public void InitStrData(TextAsset _Txt)
    {
        MemoryStream m_ms = null;
        BinaryReader m_br = null;
        try
        {
            m_ms = new MemoryStream(_Txt.bytes);
            // The BinaryReader uses its default UTF-8 encoding; strings are read through
            // ReadStringFrombytesFile, so Str_ keys are localized.
            m_br = new BinaryReader(m_ms);
            int count = m_br.ReadInt16();
            for (int index = 0; index < count; index++)
            {
                goods_Strength _G = new goods_Strength();
                short m_id = m_br.ReadInt16();
                _G.id = m_id;
                AddGoods(_G);
                s_GoodStrengthList.Add(_G);
                _G.name = ReadStringFrombytesFile(m_br);
                _G.imageId = m_br.ReadInt16();
                _G.desc = ReadStringFrombytesFile(m_br);
                _G.recycleAttriType = m_br.ReadByte();
                _G.recycleAttriValue = m_br.ReadInt32();
                _G.qualityType = m_br.ReadByte();
                _G.lvLimit = m_br.ReadByte();
                string m_s = ReadStringFrombytesFile(m_br);
                // gainChapterIDs stays null for an empty list. "4,7" gives [4, 7].
                _G.gainChapterIDs = null;
                if (!System.String.IsNullOrEmpty(m_s))
                {
                    string[] _base = m_s.Split(',');
                    if (_base != null && _base.Length > 0)
                    {
                        // A leading empty item, as in text starting with a comma, also leaves the
                        // array null.
                        if (_base[0].Length != 0)
                        {
                            _G.gainChapterIDs = new int[_base.Length];
                            for (int j = 0; j < _base.Length; j++)
                            {
                                _G.gainChapterIDs[j] = int.Parse(_base[j]);
                            }
                        }
                    }
                }
                _G.gainDesc = ReadStringFrombytesFile(m_br);
                // The strengthening position is read last but one; GetStrGoodsByPos filters on it.
                _G.m_StrengthPos = m_br.ReadByte();
                _G.m_CastMoney = m_br.ReadInt32();
                _G.m_Exp = m_br.ReadInt16();
            }
            m_br.Close();
            m_ms.Close();
            m_br = null;
            m_ms = null;
        }
        catch (IOException)
        {
            // Only IOException is caught; records read before the failure stay in both tables.
            Debug.Log("Read Skill bytesFiles ERROR");
        }
    }


    /// <summary>
    /// Builds hero goods from records of an Int16 goods id, an Int16 hero id and a star byte. Name,
    /// description, icon, range and score are copied from the actor data that CARD_CONFIG loaded
    /// earlier in the chain.
    /// </summary>
    public void InitHeroGoodsData(TextAsset _Txt)
    {
        MemoryStream m_ms = null;
        BinaryReader m_br = null;
        try
        {
            m_ms = new MemoryStream(_Txt.bytes);
            m_br = new BinaryReader(m_ms);
            int count = m_br.ReadInt16();
            for (int index = 0; index < count; index++)
            {
                goods_Hero _G = new goods_Hero();
                short id = m_br.ReadInt16();
                short iHeroID = m_br.ReadInt16();
                byte star = m_br.ReadByte();
                // Hero ids must exist in ActorDataManager, because the actor's fields are read
                // right after.
                var actorData = ActorDataManager.Instance().GetActorData(iHeroID);
                _G.id = id;
                AddGoods(_G);
                _G.name = actorData.m_Name;
                _G.m_HeroID = actorData.m_ID;
                _G.desc = actorData.m_Des;
                _G.goodsType = goods_type.goods_type_hero;
                _G.m_Star = star;
                _G.imageId = actorData.m_Icon;
                _G.m_range = actorData.m_Range;
                _G.m_Score = actorData.m_Score;
                // Quality is derived from the actor class: 5 for UnitClass.Hero, and 4 for any
                // other class.
                if (actorData.m_Class == UnitClass.Hero)
                {
                    _G.qualityType = 5;
                }
                else
                {
                    _G.qualityType = 4;
                }
                // The second call stores the same object under the same id, so the entry is
                // unchanged.
                AddGoods(_G);
            }
            m_br.Close();
            m_ms.Close();
            m_br = null;
            m_ms = null;
        }
        catch (IOException)
        {
            Debug.Log("Read Skill bytesFiles ERROR");
        }
    }

    /// <summary>
    /// 解析英雄侠气值数据
    /// </summary>
    /// <param name="_Txt"></param>
    public void InitGoodsCoin(TextAsset _Txt)
    {
        MemoryStream m_ms = null;
        BinaryReader m_br = null;
        try
        {
            m_ms = new MemoryStream(_Txt.bytes);
            m_br = new BinaryReader(m_ms);
            int count = m_br.ReadInt16();
            for (int index = 0; index < count; index++)
            {
                goods_base _G = new goods_base();
                int id = m_br.ReadInt32();
                string desc = ReadStringFrombytesFile(m_br);
                _G.id = id;
                _G.imageId = id / 100000;
                _G.name = UtilTools.GetValueName(_G.imageId);
                _G.gainDesc = desc;
                _G.goodsType = goods_type.goods_type_coin;
                AddGoods(_G);
            }

            m_br.Close();
            m_ms.Close();
            m_br = null;
            m_ms = null;
        }
        catch (IOException)
        {
            Debug.Log("Read Skill bytesFiles ERROR");
        }
    }


    /// <summary>
    /// 解析帮派寻宝箱子
    /// </summary>
    /// <param name="_Txt"></param>
    public void InitWroldTree2(TextAsset _Txt)
    {
        MemoryStream m_ms = null;
        BinaryReader m_br = null;
        try
        {
            m_ms = new MemoryStream(_Txt.bytes);
            m_br = new BinaryReader(m_ms);
            int count = m_br.ReadInt16();
            for (int index = 0; index < count; index++)
            {
                int treeID = m_br.ReadInt16();//mWorldTree has key
                WorldTree2 tempData = new WorldTree2();
                tempData.m_Limit = m_br.ReadInt16();
                tempData.m_Tips= ReadStringFrombytesFile(m_br);
                m_WroldTreeDatas[treeID] = tempData;
            }

            m_br.Close();
            m_ms.Close();
            m_br = null;
            m_ms = null;
        }
        catch (IOException)
        {
            Debug.Log("Read Skill bytesFiles ERROR");
        }
    }

    /// <summary>
    /// Returns null when the id was not in the world tree 2 data.
    /// </summary>
    public WorldTree2 GetWorldTreeData(int _ID)
    {
        if (m_WroldTreeDatas.ContainsKey(_ID))
            return m_WroldTreeDatas[_ID];
        else
        {
            return null;
        }
    }

}
