/*
 * Exposes a long list of text entries as read-only static properties, and each getter passes one
 * fixed integer index to TextManager.GetString and returns the result unchanged. The indices are
 * literal numbers that run from 0 to 1613 and rise by one with each property in declaration order,
 * so a property's name is only a label for its slot. Nothing is cached here: every read calls
 * GetString again, so the value reflects TextManager's table at the moment of the read. The
 * trailing notes beside many names show a sample text, but the caller receives whatever the table
 * holds at that index. Any placeholders, colour tags or link tags in that text are left for the
 * caller or the renderer to handle.
 */
using System;
using System.Text;
using System.Collections.Generic;

/// <summary>
/// Every member is static, so members are reached through the type name, as in
/// TextIndex.MAX_STAR_HERO. Because the class is not declared static and declares no constructor,
/// the language gives it a public parameterless one, but an instance exposes nothing extra.
/// </summary>
public class TextIndex
{
    /// <summary>
    /// Index 0, the first slot. The getter passes a literal, so moving this property elsewhere in
    /// the class keeps its index; only editing the number changes which table entry it reads.
    /// </summary>
    public static string MAX_QULITY_HERO //紫怪物已经进化到最大进阶链,不能再进了
    {
        get { return TextManager.GetString(0); }
    }
    /// <summary>
    /// Index 1. Two reads make two calls to TextManager.GetString(1). If TextManager's table
    /// changes between the reads, the second read returns the new text, because nothing is held in
    /// this class.
    /// </summary>
    public static string MAX_STAR_HERO //紫怪物已经升星至最大星级,不能再升星了
    {
        get { return TextManager.GetString(1); }
    }
    /// <summary>
    /// Index 2, which equals the number of properties declared above it. That count-based numbering
    /// holds through the whole class, so the slot of any property can be found by its position.
    /// </summary>
    public static string BUILDFUNCITON_334_0 //造价
    {
        get { return TextManager.GetString(2); }
    }
    /// <summary>
    /// Index 3. Any colour tag like the one in the trailing note reaches the caller untouched,
    /// because the getter returns GetString's result without trimming, formatting or stripping
    /// markup.
    /// </summary>
    public static string BUILDFUNCITON_450_0 //[ffff00]最大值同时受VIP和星级限制
    {
        get { return TextManager.GetString(3); }
    }
    /// <summary>
    /// Index 4, read on every access; the property keeps no backing field, so there is nothing to
    /// reset when the underlying table is reloaded.
    /// </summary>
    public static string BUILDFUNCITON_452_0 //[ffd800]达到VIP
    {
        get { return TextManager.GetString(4); }
    }
    /// <summary>
    /// Index 5. The name plays no part in the lookup: only the literal 5 in the getter decides
    /// which entry comes back, so renaming the property leaves the returned text unchanged.
    /// </summary>
    public static string BUILDFUNCITON_830_0 //新的任务处理方式,策划需求
    {
        get { return TextManager.GetString(5); }
    }
    /// <summary>
    /// Index 6. Like every getter here it has no argument checks and no fallback text, so whatever
    /// TextManager.GetString returns for 6 is the property's value.
    /// </summary>
    public static string BUILDINGCAMERA_348_0 //建筑相机位置初始化完成
    {
        get { return TextManager.GetString(6); }
    }
    /// <summary>
    /// Index 7, with the next property at 8. The numbers inside the names, such as 1121 and 1129,
    /// are not slots and are never passed to GetString.
    /// </summary>
    public static string TOUCHMANAGER_1121_0 //捕捉状态响应updata
    {
        get { return TextManager.GetString(7); }
    }
    public static string TOUCHMANAGER_1129_0 //开始响应捕捉
    {
        get { return TextManager.GetString(8); }
    }
    /// <summary>
    /// Index 9. If the stored text ends with a separator like the one in the note, a caller that
    /// appends a value gets it right after that separator, since no spacing is added here.
    /// </summary>
    public static string ACTORCONTROLER_708_0 //未处理Role侦听事件：
    {
        get { return TextManager.GetString(9); }
    }
    /// <summary>
    /// Index 10; the slot sits right after 9 and before the ACTORINFO_ run, which covers 11 through
    /// 22.
    /// </summary>
    public static string ACTORCONTROLER_2288_0 //Hero释放技能
    {
        get { return TextManager.GetString(10); }
    }
    public static string ACTORINFO_1230_0 //专用技能发送技能给服务器 ：
    {
        get { return TextManager.GetString(11); }
    }
    /// <summary>
    /// Index 12. If the stored text carries the two composite items {0} and {1} shown in the note,
    /// string.Format needs at least two arguments; with only one it throws FormatException.
    /// </summary>
    public static string ACTORINFO_1306_0 //这是服务器行为，怪物没有专用技能发送给服务器. GUID = {0}--{1}
    {
        get { return TextManager.GetString(12); }
    }
    public static string ACTORINFO_1323_0 //通用技能发送技能给服务器：
    {
        get { return TextManager.GetString(13); }
    }
    /// <summary>
    /// Index 14. With one item {0}, a call such as string.Format(text, "A") puts "A" where the item
    /// stands and keeps the rest of the entry as stored.
    /// </summary>
    public static string ACTORINFO_1497_0 //{0}收到死亡消息
    {
        get { return TextManager.GetString(14); }
    }
    /// <summary>
    /// Index 15, with three items {0} to {2} in the note, so string.Format needs three arguments.
    /// Extra arguments beyond the highest item are ignored rather than rejected.
    /// </summary>
    public static string ACTORINFO_1603_0 //{0} ReceiveMessage 状态设置为{1} 帧为{2}
    {
        get { return TextManager.GetString(15); }
    }
    public static string ACTORINFO_1656_0 //收到被{0} 释放技能异常中断的消息
    {
        get { return TextManager.GetString(16); }
    }
    /// <summary>
    /// Index 17. The items in the note run {0}, {1}, {2} in order, so argument order matches
    /// reading order; that is not true for every entry further down.
    /// </summary>
    public static string ACTORINFO_1669_0 //{0} 学习技能{1} 等级为{2}
    {
        get { return TextManager.GetString(17); }
    }
    public static string ACTORINFO_1715_0 //执行角色死亡时的动画，现只有倒地
    {
        get { return TextManager.GetString(18); }
    }
    /// <summary>
    /// Index 19, with the next property at 20; both notes start the same way, but they are separate
    /// slots and editing one table entry leaves the other unchanged.
    /// </summary>
    public static string ACTORINFO_3089_0 //添Buff{0}
    {
        get { return TextManager.GetString(19); }
    }
    public static string ACTORINFO_3092_0 //添Buff{0}   {1}
    {
        get { return TextManager.GetString(20); }
    }
    /// <summary>
    /// Index 21. Three items again, so string.Format needs three arguments; the arrow characters in
    /// the note are plain text and pass through string.Format unchanged.
    /// </summary>
    public static string ACTORINFO_3094_0 //修改Buff：{0} 层数 :{1}->>{2}
    {
        get { return TextManager.GetString(21); }
    }
    public static string ACTORINFO_3095_0 //修改Buff数量之后赋值Timer{0}
    {
        get { return TextManager.GetString(22); }
    }
    /// <summary>
    /// Index 23, paired with 24 below. The two entries differ only in their own table rows, so the
    /// two messages can be changed independently.
    /// </summary>
    public static string ACTORSKILLCONTROLER_761_0 //{0}播放技能行为:{1}
    {
        get { return TextManager.GetString(23); }
    }
    public static string ACTORSKILLCONTROLER_766_0 //{0}播放技能行为失败:{1}
    {
        get { return TextManager.GetString(24); }
    }
    /// <summary>
    /// Index 25 and, with the next property, 26 carry no trailing note; the stored entry is the
    /// only source of their wording.
    /// </summary>
    public static string FIRSTGUIDE_TXT
    {
        get { return TextManager.GetString(25); }
    }
    public static string FIRSTGUIDE_TXT1
    {
        get { return TextManager.GetString(26); }
    }
    /// <summary>
    /// Index 27. A wave number passed as the single argument, for example 3, fills {0} if the
    /// stored text follows the note.
    /// </summary>
    public static string BATTLE_1991_0 //第{0}波
    {
        get { return TextManager.GetString(27); }
    }
    /// <summary>
    /// Index 28 starts a trio with ENTER2 at 29 and ENTER3 at 30. The suffix digit plus 27 gives
    /// the slot, so ENTER3 reads 30.
    /// </summary>
    public static string BATTLE_WAIT_ENTER1 //点击这里让我加入您的队伍吧！
    {
        get { return TextManager.GetString(28); }
    }
    public static string BATTLE_WAIT_ENTER2 
    {
        get { return TextManager.GetString(29); }
    }
    public static string BATTLE_WAIT_ENTER3 
    {
        get { return TextManager.GetString(30); }
    }
    /// <summary>
    /// Index 31 starts the ANIM trio at 31, 32 and 33. ANIM2 and ANIM3 have no note, so their text
    /// is known only from the table.
    /// </summary>
    public static string BATTLE_WAIT_ANIM1 //稍等会再叫我上阵吧~
    {
        get { return TextManager.GetString(31); }
    }
    public static string BATTLE_WAIT_ANIM2 
    {
        get { return TextManager.GetString(32); }
    }
    public static string BATTLE_WAIT_ANIM3 
    {
        get { return TextManager.GetString(33); }
    }
    /// <summary>
    /// Index 34 starts BATTLE_THINK_1 to BATTLE_THINK_10. Slot equals 33 plus the suffix, so
    /// BATTLE_THINK_10 reads 43. Only the first of the ten carries a note.
    /// </summary>
    public static string BATTLE_THINK_1 //主人这么晚了还让我出来=_=||
    {
        get { return TextManager.GetString(34); }
    }
    public static string BATTLE_THINK_2 
    {
        get { return TextManager.GetString(35); }
    }
    public static string BATTLE_THINK_3 
    {
        get { return TextManager.GetString(36); }
    }
    public static string BATTLE_THINK_4 
    {
        get { return TextManager.GetString(37); }
    }
    public static string BATTLE_THINK_5 
    {
        get { return TextManager.GetString(38); }
    }
    public static string BATTLE_THINK_6 
    {
        get { return TextManager.GetString(39); }
    }
    public static string BATTLE_THINK_7 
    {
        get { return TextManager.GetString(40); }
    }
    public static string BATTLE_THINK_8 
    {
        get { return TextManager.GetString(41); }
    }
    public static string BATTLE_THINK_9 
    {
        get { return TextManager.GetString(42); }
    }
    public static string BATTLE_THINK_10 
    {
        get { return TextManager.GetString(43); }
    }
    /// <summary>
    /// Index 44. The one item suits a single combo count, for example string.Format(text, 12), if
    /// the stored text matches the note.
    /// </summary>
    public static string BATTLE_2119_0 //连击{0}
    {
        get { return TextManager.GetString(44); }
    }
    /// <summary>
    /// Index 45. PVPBATTLE_207_0 below carries the same note but reads 46, so the two texts live in
    /// separate rows and can diverge.
    /// </summary>
    public static string BATTLE_2995_0 //战报服务器版本过低
    {
        get { return TextManager.GetString(45); }
    }
    public static string PVPBATTLE_207_0 //战报服务器版本过低
    {
        get { return TextManager.GetString(46); }
    }
    /// <summary>
    /// Index 47, with the next property at 48. The two notes are opposite states, and each state
    /// has its own slot rather than a shared one with a flag.
    /// </summary>
    public static string BOCGLOBAL_58_0 //全局对象初始化完成
    {
        get { return TextManager.GetString(47); }
    }
    public static string BOCGLOBAL_58_1 //全局对象初始化未完成
    {
        get { return TextManager.GetString(48); }
    }
    /// <summary>
    /// Index 49. The note contains no placeholder, so the text can be shown as is, with no
    /// string.Format call needed.
    /// </summary>
    public static string BOCGLOBAL_137_1 //自动存档
    {
        get { return TextManager.GetString(49); }
    }
    /// <summary>
    /// Index 50, the only BOCGLYPHS_ entry; the next property moves on to 51.
    /// </summary>
    public static string BOCGLYPHS_140_0 //无效的符文组
    {
        get { return TextManager.GetString(50); }
    }
    /// <summary>
    /// Index 51. The runs of spaces in the note are part of the stored text if the table matches
    /// it, and this getter does not collapse or trim them.
    /// </summary>
    public static string BOCHEROINFOITEM_197_0 //未解锁     {0}级
    {
        get { return TextManager.GetString(51); }
    }
    /// <summary>
    /// Index 52 starts the BUILDDATA_ run, which covers 52 through 65 in one unbroken block of 14
    /// slots.
    /// </summary>
    public static string BUILDDATA_111_0 //构建配置文件，加载Build配置
    {
        get { return TextManager.GetString(52); }
    }
    public static string BUILDDATA_111_1 //构建文件没有初始化，找不到：{0}
    {
        get { return TextManager.GetString(53); }
    }
    public static string BUILDDATA_179_0 //服务器读取失败，无法取得ID:{0}的建筑配置文件Data
    {
        get { return TextManager.GetString(54); }
    }
    public static string BUILDDATA_184_0 //服务器读取失败，无法取得ID:{0}的建筑配置文件
    {
        get { return TextManager.GetString(55); }
    }
    public static string BUILDDATA_187_0 //无法取得ID:{0}的建筑配置文件
    {
        get { return TextManager.GetString(56); }
    }
    /// <summary>
    /// Index 57. The note has two items, an ID and a level, so string.Format needs two arguments in
    /// that order.
    /// </summary>
    public static string BUILDDATA_191_0 //服务器读取失败，无法取得ID:{0}level等级为{1}的建筑配置文件
    {
        get { return TextManager.GetString(57); }
    }
    public static string BUILDDATA_225_0 //服务器读取失败，无法取得等级为{0}的建筑配置文件
    {
        get { return TextManager.GetString(58); }
    }
    public static string BUILDDATA_228_0 //服务器读取失败，无法取得等级为{0}的建筑的配置Data文件
    {
        get { return TextManager.GetString(59); }
    }
    /// <summary>
    /// Index 60. One item for the level cap, for example string.Format(text, 30), if the stored
    /// entry follows the note.
    /// </summary>
    public static string BUILDDATA_232_0 //建筑等级上限为{0}
    {
        get { return TextManager.GetString(60); }
    }
    public static string BUILDDATA_242_0 //从谁身上挪 ： {0}
    {
        get { return TextManager.GetString(61); }
    }
    public static string BUILDDATA_244_0 //将行动力移动：
    {
        get { return TextManager.GetString(62); }
    }
    /// <summary>
    /// Index 63. The single item takes the value after the move; pairs with 61 and 62 above, which
    /// hold the earlier steps of the same log sequence.
    /// </summary>
    public static string BUILDDATA_246_0 //移动后的行动力 :{0}
    {
        get { return TextManager.GetString(63); }
    }
    public static string BUILDDATA_349_0 //VIP等级为{0}
    {
        get { return TextManager.GetString(64); }
    }
    /// <summary>
    /// Index 65. The note repeats {0} and {1}, and string.Format puts the same argument at each
    /// repeat: with the arguments "A", "B" and "C", A shows up in both {0} spots and B in both {1}
    /// spots.
    /// </summary>
    public static string BUILDDATA_391_0 //信号{0} 当前等级{0} : {1}  构建等级：{1}            {2}
    {
        get { return TextManager.GetString(65); }
    }
    /// <summary>
    /// Index 66 starts the DATACONFIG_ run of 66 through 72.
    /// </summary>
    public static string DATACONFIG_287_0 //取得楼等级不对
    {
        get { return TextManager.GetString(66); }
    }
    public static string DATACONFIG_716_0 //获得LUAATLAS ID为{0}表格，加载表格数据
    {
        get { return TextManager.GetString(67); }
    }
    /// <summary>
    /// Index 68, paired with 67 above. Both take one ID argument, and the suffixes _0 and _1 mark
    /// them as siblings, not slot offsets.
    /// </summary>
    public static string DATACONFIG_716_1 //unity重复安装，本地无LUAATLAS ID为{0}表格
    {
        get { return TextManager.GetString(68); }
    }
    public static string DATACONFIG_731_0 //获得ID为{0}表格，加载表格数据
    {
        get { return TextManager.GetString(69); }
    }
    public static string DATACONFIG_731_1 //unity重复安装，本地无配置文件的数据{0}
    {
        get { return TextManager.GetString(70); }
    }
    public static string DATACONFIG_788_0 //删除{0}
    {
        get { return TextManager.GetString(71); }
    }
    public static string DATACONFIG_800_0 //读取配置文件
    {
        get { return TextManager.GetString(72); }
    }
    /// <summary>
    /// Index 73 starts the DATAMANAGER_ group of 73 through 76.
    /// </summary>
    public static string DATAMANAGER_514_0 //修改球状态
    {
        get { return TextManager.GetString(73); }
    }
    public static string DATAMANAGER_514_1 //小球不存在   ：   {0}
    {
        get { return TextManager.GetString(74); }
    }
    public static string DATAMANAGER_790_0 //--------------------加载MasterData成功
    {
        get { return TextManager.GetString(75); }
    }
    /// <summary>
    /// Index 76. LEVELSELECTDATAMANAGER_430_0 at 78 carries the same note, but the two are separate
    /// rows, so updating one leaves the other as it was.
    /// </summary>
    public static string DATAMANAGER_792_0 //当前剩余材料消耗的行动力为{0}
    {
        get { return TextManager.GetString(76); }
    }
    public static string LEVELSELECTDATAMANAGER_415_0 //当前获得材料消耗的行动力为{0}
    {
        get { return TextManager.GetString(77); }
    }
    public static string LEVELSELECTDATAMANAGER_430_0 //当前剩余材料消耗的行动力为{0}
    {
        get { return TextManager.GetString(78); }
    }
    /// <summary>
    /// Index 79 starts the PROTODATAMANAGER_ trio at 79, 80 and 81.
    /// </summary>
    public static string PROTODATAMANAGER_447_0 //{0}技能等级小于0，修正为1
    {
        get { return TextManager.GetString(79); }
    }
    public static string PROTODATAMANAGER_630_0 //  技能等级修正非法数值:{0}
    {
        get { return TextManager.GetString(80); }
    }
    /// <summary>
    /// Index 81. The colour tag in the note, if stored, is returned verbatim. The {0} inside it is
    /// still a composite item, so string.Format fills it and leaves the tag text around it.
    /// </summary>
    public static string PROTODATAMANAGER_733_0 //Seesion key <color=#00FF00>{0}</color> 已经丢弃
    {
        get { return TextManager.GetString(81); }
    }
    /// <summary>
    /// Index 82 starts the SKILLDATA_ run, which covers 82 through 111 in 30 consecutive slots.
    /// </summary>
    public static string SKILLDATA_251_0 //id为{0}的技能，加载source时，不存在
    {
        get { return TextManager.GetString(82); }
    }
    public static string SKILLDATA_262_0 //加载技能执行地点Local Scripts
    {
        get { return TextManager.GetString(83); }
    }
    public static string SKILLDATA_272_0 //id为{0}的技能，加载LOCALScripts时，不存在
    {
        get { return TextManager.GetString(84); }
    }
    public static string SKILLDATA_292_0 //加载技能执行地点cell scripts
    {
        get { return TextManager.GetString(85); }
    }
    public static string SKILLDATA_303_0 //id为{0}的技能，加载cellscripts时，不存在
    {
        get { return TextManager.GetString(86); }
    }
    public static string SKILLDATA_316_0 //加载技能执行地点other scripts
    {
        get { return TextManager.GetString(87); }
    }
    public static string SKILLDATA_326_0 //id为{0}的技能，加载otherscripts时，不存在
    {
        get { return TextManager.GetString(88); }
    }
    /// <summary>
    /// Index 89, with two items: an actor placeholder first and a script name second.
    /// </summary>
    public static string SKILLDATA_337_0 //加载技能执行地点Actor{0}的script，Scriptname = {1}
    {
        get { return TextManager.GetString(89); }
    }
    /// <summary>
    /// Index 90. Three items, {0} to {2}, so string.Format needs three arguments.
    /// </summary>
    public static string SKILLDATA_348_0 //id为{0}的技能，Actor{1}的script不存在，。 Scriptname = {2}
    {
        get { return TextManager.GetString(90); }
    }
    /// <summary>
    /// Index 91. Two items, a song ID then a skill ID; swapping the arguments swaps them in the
    /// output, since nothing here checks their meaning.
    /// </summary>
    public static string SKILLDATA_1040_0 //资源没初始化 Prototype Skill songID 为{0}    技能ID为：{1}
    {
        get { return TextManager.GetString(91); }
    }
    public static string SKILLDATA_1042_0 //此技能播放歌曲OGG资源没出初始化songID 为{0}    技能ID为：{1}  
    {
        get { return TextManager.GetString(92); }
    }
    /// <summary>
    /// Index 93. SKILLDATA_1048_1 at 95 carries the same note; they are kept as distinct rows at 93
    /// and 95.
    /// </summary>
    public static string SKILLDATA_1042_1 //被召唤者没有技能 音乐技ID为{0} 召唤者ID为{1}
    {
        get { return TextManager.GetString(93); }
    }
    public static string SKILLDATA_1048_0 //此技能播放歌曲MP3资源没初始化 songID 为{0}    技能ID为：{1}
    {
        get { return TextManager.GetString(94); }
    }
    public static string SKILLDATA_1048_1 //被召唤者没有技能 音乐技ID为{0} 召唤者ID为{1}
    {
        get { return TextManager.GetString(95); }
    }
    /// <summary>
    /// Index 96, with 97 below for the second variant. Both take three arguments: an ID, a path and
    /// a reason.
    /// </summary>
    public static string SKILLDATA_1087_0 //播放技能自定义音效1，musicId为{0}，路径为{1}，失败原因 = {2}
    {
        get { return TextManager.GetString(96); }
    }
    public static string SKILLDATA_1091_0 //播放技能自定义音效2，musicId为{0}，路径为{1}，失败原因 = {2}
    {
        get { return TextManager.GetString(97); }
    }
    /// <summary>
    /// Index 98. One item for an animation name; the getter adds nothing around it.
    /// </summary>
    public static string SKILLDATA_1105_0 //当前释放技能结束了，切换animation为：{0}
    {
        get { return TextManager.GetString(98); }
    }
    public static string SKILLDATA_1110_0 //播放技能数据音效，musicId为{0}
    {
        get { return TextManager.GetString(99); }
    }
    public static string SKILLDATA_1114_0 //播放技能音效结束
    {
        get { return TextManager.GetString(100); }
    }
    public static string SKILLDATA_1122_0 //{0}在播放
    {
        get { return TextManager.GetString(101); }
    }
    /// <summary>
    /// Index 102, with 103 right after. 102 takes three arguments and 103 takes two, because only
    /// 102's note has a reason item.
    /// </summary>
    public static string SKILLDATA_1127_0 //播放技能背景音乐，musicId为{0}，路径为{1}，失败原因 = {2}
    {
        get { return TextManager.GetString(102); }
    }
    public static string SKILLDATA_1132_0 //播放技能背景音乐，musicId为{0}，路径为{1}
    {
        get { return TextManager.GetString(103); }
    }
    public static string SKILLDATA_1136_0 //技能又被中断了
    {
        get { return TextManager.GetString(104); }
    }
    public static string SKILLDATA_1141_0 //播放技能变身卡牌代替音乐，musicId为{0}，路径为{1}，失败原因 = {2}
    {
        get { return TextManager.GetString(105); }
    }
    /// <summary>
    /// Index 106. The note joins the item directly to the word before it, so any spacing must
    /// already be in the stored text.
    /// </summary>
    public static string SKILLDATA_1151_0 //FinishSkill{0}
    {
        get { return TextManager.GetString(106); }
    }
    public static string SKILLDATA_1166_0 //结束技能
    {
        get { return TextManager.GetString(107); }
    }
    public static string SKILLDATA_1166_1 //结束技能，node is null
    {
        get { return TextManager.GetString(108); }
    }
    /// <summary>
    /// Index 109. The note has no placeholder, so the entry needs no arguments.
    /// </summary>
    public static string SKILLDATA_1175_0 //结束技能，技能为Card，移除Card
    {
        get { return TextManager.GetString(109); }
    }
    /// <summary>
    /// Index 110, with 111 closing the SKILLDATA_ run. Each takes two arguments, a skill and a
    /// remaining time.
    /// </summary>
    public static string SKILLDATA_1190_0 //{0}技能冷却开始，冷却时间剩余{1}
    {
        get { return TextManager.GetString(110); }
    }
    public static string SKILLDATA_1192_0 //{0}技能冷却结束，技能剩余冷却时间{1}
    {
        get { return TextManager.GetString(111); }
    }
    /// <summary>
    /// Index 112 starts the SKILL_ run. The note uses %d and %s markers; string.Format replaces
    /// only brace items, so such markers come back literally unless the caller substitutes them
    /// itself.
    /// </summary>
    public static string SKILL_254_0 //替换角色%d的Asset: %s [%d/%d]，Sex为 ：%d，Hand为：%d
    {
        get { return TextManager.GetString(112); }
    }
    /// <summary>
    /// Index 113. The note mixes {0} with %d and %s; string.Format fills {0} and leaves the percent
    /// markers as plain text.
    /// </summary>
    public static string SKILL_256_0 //用穿戴的{0}武器皮肤路径替换角色%d的Attack Asset: %s [%d/%d]
    {
        get { return TextManager.GetString(113); }
    }
    public static string SKILL_258_0 //替换角色%d的Defense Asset: %s，Sex为 ：%d，Hand为：%d
    {
        get { return TextManager.GetString(114); }
    }
    public static string SKILL_260_0 //用穿戴的{0}防御皮肤路径替换角色%d的Defense Asset: %s [%d/%d]
    {
        get { return TextManager.GetString(115); }
    }
    public static string SKILL_262_0 //幻化角色%d的头像：%s [%d/%d]
    {
        get { return TextManager.GetString(116); }
    }
    /// <summary>
    /// Index 117, one of the body-part entries from 112 to 120 that share the same percent-marker
    /// layout in their notes.
    /// </summary>
    public static string SKILL_266_0 //替换角色%d的下半身Asset: %s [%d/%d]，Sex为 ：%d，Hand为：%d
    {
        get { return TextManager.GetString(117); }
    }
    public static string SKILL_268_0 //替换角色%d的上半身Asset: %s [%d/%d]，Sex为 ：%d，Hand为：%d
    {
        get { return TextManager.GetString(118); }
    }
    public static string SKILL_270_0 //替换角色%d的翅膀Asset: %s [%d/%d]，Sex为 ：%d，Hand为：%d
    {
        get { return TextManager.GetString(119); }
    }
    public static string SKILL_272_0 //替换角色%d的面饰Asset: %s [%d/%d]，Sex为 ：%d，Hand为：%d
    {
        get { return TextManager.GetString(120); }
    }
    /// <summary>
    /// Index 121. Only percent markers appear in the note, so string.Format would return the text
    /// unchanged if the stored entry follows it.
    /// </summary>
    public static string SKILL_357_0 //角色%d替换不了左右Hand Asset: %s [%d/%d]，Sex为 ：%d，Hand为：%d
    {
        get { return TextManager.GetString(121); }
    }
    public static string SKILL_361_0 //角色%d释放技能使用了Attack%d
    {
        get { return TextManager.GetString(122); }
    }
    /// <summary>
    /// Index 123. %f markers are not composite items either; a caller relying on string.Format sees
    /// them untouched.
    /// </summary>
    public static string SKILL_368_0 //%d免疫了%f秒的伤害，StateTime: %f
    {
        get { return TextManager.GetString(123); }
    }
    public static string SKILL_368_1 //%d取消了无敌状态
    {
        get { return TextManager.GetString(124); }
    }
    public static string SKILL_383_0 //%d减速了%f速度，减速系数为%f，持续毫秒数为：%d，减速影响：%f，StateTime: %f
    {
        get { return TextManager.GetString(125); }
    }
    public static string SKILL_390_0 //%d减速取消
    {
        get { return TextManager.GetString(126); }
    }
    public static string SKILL_398_0 //%d改变消失方式：%d
    {
        get { return TextManager.GetString(127); }
    }
    public static string SKILL_405_0 //%d执行技能死亡
    {
        get { return TextManager.GetString(128); }
    }
    /// <summary>
    /// Index 129, the longest percent-marker note in the SKILL_ group, with five %d markers.
    /// </summary>
    public static string SKILL_427_0 //hp改变了%d，技能effect类型为%d，生命%d改变，角色生命%d->%d
    {
        get { return TextManager.GetString(129); }
    }
    public static string SKILL_433_0 //角色%d生命为0，主动死亡
    {
        get { return TextManager.GetString(130); }
    }
    /// <summary>
    /// Index 131. Unlike its neighbours, the note uses brace items {0} and {1}, so string.Format
    /// fills both.
    /// </summary>
    public static string SKILL_460_0 //增加{0} powerValue:{1}
    {
        get { return TextManager.GetString(131); }
    }
    public static string SKILL_471_0 //增加%d强制转的power:%d
    {
        get { return TextManager.GetString(132); }
    }
    public static string SKILL_489_0 //改变了power%d ：%d
    {
        get { return TextManager.GetString(133); }
    }
    public static string SKILL_508_0 //设置无敌时间%d：%d
    {
        get { return TextManager.GetString(134); }
    }
    public static string SKILL_525_0 //取消无敌，%d：上一次的值:%d, 当前的值:%d
    {
        get { return TextManager.GetString(135); }
    }
    public static string SKILL_533_0 //状态，%d：当前的无敌key个数%d
    {
        get { return TextManager.GetString(136); }
    }
    /// <summary>
    /// Index 137. The percent sign right after %d in the note is plain text under composite
    /// formatting as well.
    /// </summary>
    public static string SKILL_540_0 //设置可吸收次数%d%：%d
    {
        get { return TextManager.GetString(137); }
    }
    public static string SKILL_547_0 //改变霸体次数%d：%d
    {
        get { return TextManager.GetString(138); }
    }
    /// <summary>
    /// Index 139. {0} appears twice in the note, once inside the link tag, and string.Format fills
    /// both with the same argument. The highest item is {3}, so four arguments are needed.
    /// </summary>
    public static string SKILL_620_0 //角色{0}播放技能{1}动作{2}失败，原因:未找到角色动作.[url=SHOWACTION(PLAY{0}){3}]播放该动作[/url].
    {
        get { return TextManager.GetString(139); }
    }
    /// <summary>
    /// Index 140, with 141 and 142 following. 140 and 141 take one argument and 142 takes two.
    /// </summary>
    public static string SKILL_631_0 //{0}开始播放self技能行为
    {
        get { return TextManager.GetString(140); }
    }
    public static string SKILL_639_0 //{0}停止播放self技能行为
    {
        get { return TextManager.GetString(141); }
    }
    public static string SKILL_647_0 //{0}播放self技能行为失败:{1}
    {
        get { return TextManager.GetString(142); }
    }
    /// <summary>
    /// Index 143. The parentheses and equals signs in the note are plain text; only {0} and {1} are
    /// replaced.
    /// </summary>
    public static string SKILL_665_0 //skillLinker.Play(GroupId) 出错: SkillLinkerID = {0}, CurrentNodeDataID = {1}
    {
        get { return TextManager.GetString(143); }
    }
    public static string SKILL_691_0 //播放国歌 playNext eventid ： {0}
    {
        get { return TextManager.GetString(144); }
    }
    /// <summary>
    /// Index 145, the OGG counterpart of 147 for MP3. Each takes two arguments, an event ID and a
    /// music name.
    /// </summary>
    public static string SKILL_694_0 //播放OGG音乐 playNext eventid ： {0}与music ：{1}
    {
        get { return TextManager.GetString(145); }
    }
    public static string SKILL_703_0 //播放OGG音乐Music {0} ，是当前B_Music，取消此次播放
    {
        get { return TextManager.GetString(146); }
    }
    public static string SKILL_707_0 //播放MP3音乐 playNext eventid ： {0}与music ：{1}
    {
        get { return TextManager.GetString(147); }
    }
    public static string SKILL_732_0 //不支持类型{0},参数{1}
    {
        get { return TextManager.GetString(148); }
    }
    /// <summary>
    /// Index 149. One item; the dots in the note are literal characters.
    /// </summary>
    public static string SKILL_737_0 //_AddBuff({0})大于等于1并且stateTime等于forever...
    {
        get { return TextManager.GetString(149); }
    }
    public static string SKILL_743_0 //检查_AddBuff({0}) AddHurt 对象{1}
    {
        get { return TextManager.GetString(150); }
    }
    /// <summary>
    /// Index 151, with three items, so string.Format needs three arguments.
    /// </summary>
    public static string SKILL_760_0 //存活的角色Role_Tag{0}播放无法避免的声音{1} 参数{2}
    {
        get { return TextManager.GetString(151); }
    }
    /// <summary>
    /// Index 152, with three items. The next entries, 153 and 154, share its prefix but take three
    /// and two arguments.
    /// </summary>
    public static string SKILL_781_0 //播放角色{0}技能模型可用性{1}失败:{2}
    {
        get { return TextManager.GetString(152); }
    }
    public static string SKILL_800_0 //播放角色{0}技能模型技能{1}动作{2}失败.
    {
        get { return TextManager.GetString(153); }
    }
    public static string SKILL_809_0 //播放角色{0}技能模型动作{1}失败.
    {
        get { return TextManager.GetString(154); }
    }
    /// <summary>
    /// Index 155, with one item for the missing role.
    /// </summary>
    public static string SKILL_815_0 //找不到角色{0}.
    {
        get { return TextManager.GetString(155); }
    }
    public static string SKILL_821_0 //播放角色{0}技能模型技能{1}灯光失败.
    {
        get { return TextManager.GetString(156); }
    }
    /// <summary>
    /// Index 157. Three items, in contrast to 156 just above, which has two.
    /// </summary>
    public static string SKILL_823_0 //播放角色{0}技能模型技能{1}灯光{2}.
    {
        get { return TextManager.GetString(157); }
    }
    /// <summary>
    /// Index 158, the only SKILLBASE_ entry. Three items for the monster ID, the HP limit and the
    /// chance.
    /// </summary>
    public static string SKILLBASE_264_0 //呼出一个随机怪物ID{0}，限制是{1}血量以下，概率是{2}
    {
        get { return TextManager.GetString(158); }
    }
    /// <summary>
    /// Index 159 starts the SKILLCONTEXT_ run of 159 through 176, 18 slots.
    /// </summary>
    public static string SKILLCONTEXT_974_0 //切换卡牌为{0}
    {
        get { return TextManager.GetString(159); }
    }
    public static string SKILLCONTEXT_975_0 //角色还没有虚拟卡牌{0} GetNewGroupId卡牌
    {
        get { return TextManager.GetString(160); }
    }
    public static string SKILLCONTEXT_976_0 //角色{0}使用代替技能{1}在Group{2}
    {
        get { return TextManager.GetString(161); }
    }
    /// <summary>
    /// Index 162. SKILLCONTEXT_979_0 at 163 carries the same note; the two are separate rows.
    /// </summary>
    public static string SKILLCONTEXT_978_0 //角色Hand替换[url=SHOWHAND(UPDATE - 1 - {0}){1}]{2}[/url]
    {
        get { return TextManager.GetString(162); }
    }
    public static string SKILLCONTEXT_979_0 //角色Hand替换[url=SHOWHAND(UPDATE - 1 - {0}){1}]{2}[/url]
    {
        get { return TextManager.GetString(163); }
    }
    /// <summary>
    /// Index 164. Five items, {0} to {4}, some inside a link tag, so string.Format needs five
    /// arguments.
    /// </summary>
    public static string SKILLCONTEXT_980_0 //角色E替换[url=SHOWACTION(UPDATEGLYPH - 1 - {0} - 2000 - {1} - {2}){3}{4}[/url]
    {
        get { return TextManager.GetString(164); }
    }
    public static string SKILLCONTEXT_985_0 //角色AttackPS替换[url=SHOWPARTICLE(UPDATE -{0}-{1}){2}{3}[/url]
    {
        get { return TextManager.GetString(165); }
    }
    public static string SKILLCONTEXT_988_0 //{0}开始播放技能结束行为
    {
        get { return TextManager.GetString(166); }
    }
    /// <summary>
    /// Index 167, one item for a GUID, as in 169 two slots later.
    /// </summary>
    public static string SKILLCONTEXT_988_1 //ActorController is null, GUID：{0}
    {
        get { return TextManager.GetString(167); }
    }
    public static string SKILLCONTEXT_990_0 //{0}开始播放技能开始行为,播放GroupId {1}
    {
        get { return TextManager.GetString(168); }
    }
    public static string SKILLCONTEXT_990_1 //当前目标无效 GUID：{0}
    {
        get { return TextManager.GetString(169); }
    }
    /// <summary>
    /// Index 170, with three items, while its sibling 171 takes two.
    /// </summary>
    public static string SKILLCONTEXT_992_0 //{0}Create-GUID {1} HALLID：{2}
    {
        get { return TextManager.GetString(170); }
    }
    public static string SKILLCONTEXT_992_1 //{0}Create-GUID {1} 子弹已经被销毁
    {
        get { return TextManager.GetString(171); }
    }
    public static string SKILLCONTEXT_1004_0 //继续添加子弹 已经找到了越界了
    {
        get { return TextManager.GetString(172); }
    }
    public static string SKILLCONTEXT_1004_1 //继续添加子弹 发生异常 Overflow Index
    {
        get { return TextManager.GetString(173); }
    }
    /// <summary>
    /// Index 174. Three items, with {0} and {1} sitting inside the link tag; the tag text itself
    /// passes through string.Format unchanged.
    /// </summary>
    public static string SKILLCONTEXT_1033_0 //循环添加子弹，预留子弹资源 [url=HEROCONSOLE(SKILL -{0}){1}]技能ID：{2}[/url]
    {
        get { return TextManager.GetString(174); }
    }
    /// <summary>
    /// Index 175, with five items {0} to {4}.
    /// </summary>
    public static string SKILLCONTEXT_1033_1 //生成子弹错误 {0} isBulletPreload {1} [url=HEROCONSOLE(SKILL -{2}){3}]技能ID：{4}[/url]
    {
        get { return TextManager.GetString(175); }
    }
    /// <summary>
    /// Index 176, the last SKILLCONTEXT_ entry, with five items.
    /// </summary>
    public static string SKILLCONTEXT_1136_0 //id为{0}的召唤技能，在Actor{1}不存在 [url=SHOWSKILL(SHOW - {2}){3}]技能ID{4}[/url]
    {
        get { return TextManager.GetString(176); }
    }
    /// <summary>
    /// Index 177, the first SKILLPASSIVE_ entry. The note has no placeholder, so it needs no
    /// arguments.
    /// </summary>
    public static string SKILLPASSIVE_649_0 //PassiveSkillManager  的BuildingEnd方式是SAME_AS_SKILLLINK，这个类型还没有实现
    {
        get { return TextManager.GetString(177); }
    }
    /// <summary>
    /// Index 178. The note has ten items, {0} to {9}; string.Format then takes ten arguments
    /// through its params object[] overload, and fewer than ten throws FormatException.
    /// </summary>
    public static string SKILLPASSIVE_687_0 //被动技能[url={0}]{1}[/url]计算了[url=SHOWLOCAL(HURT:{2}~{3}:1:{4}){5}]{6}的{7}加成{8}[/url]后的属性为{9}
    {
        get { return TextManager.GetString(178); }
    }
    /// <summary>
    /// Index 179, with 180 and 181 closing SKILLPASSIVE_ at 181.
    /// </summary>
    public static string SKILLPASSIVE_766_0 //被动技能create new AIMode:{0}
    {
        get { return TextManager.GetString(179); }
    }
    public static string SKILLPASSIVE_768_0 //被动技能删除AIMode{0}
    {
        get { return TextManager.GetString(180); }
    }
    public static string SKILLPASSIVE_776_0 //根据被动技能常量配置AIMode{0}参数{1}
    {
        get { return TextManager.GetString(181); }
    }
    /// <summary>
    /// Index 182 starts GAMEVERSIONMANAGER_ at 182 to 186. Slots follow declaration order, not the
    /// suffix, so GAMEVERSIONMANAGER_108_1, declared after 130_0, reads 185.
    /// </summary>
    public static string GAMEVERSIONMANAGER_108_0 //版本更新中
    {
        get { return TextManager.GetString(182); }
    }
    /// <summary>
    /// Index 183. Two items for two version values; the file paths in the note are plain text.
    /// </summary>
    public static string GAMEVERSIONMANAGER_119_0 //版本号不统一 AssetManager/AndroidVersion.txt  {0} Assets/Resources/version.txt  {1}
    {
        get { return TextManager.GetString(183); }
    }
    public static string GAMEVERSIONMANAGER_130_0 //文件解压失败,需要重启游戏 {0}
    {
        get { return TextManager.GetString(184); }
    }
    public static string GAMEVERSIONMANAGER_108_1 //Android版本更新完毕，当前版本{0}
    {
        get { return TextManager.GetString(185); }
    }
    public static string GAMEVERSIONMANAGER_108_2 //下载进度=======================          {0}
    {
        get { return TextManager.GetString(186); }
    }
    /// <summary>
    /// Index 187, the only GUIDEMANAGER_ entry. The asterisks and arrow in the note are literal
    /// characters.
    /// </summary>
    public static string GUIDEMANAGER_731_0 //**********scenariotaskdata->less 0 vid=={0}
    {
        get { return TextManager.GetString(187); }
    }
    public static string RESMANAGER_1095_0 //清理资源|资源名字：{}|Counter:
    {
        get { return TextManager.GetString(188); }
    }
    /// <summary>
    /// Index 189 starts the ACCOUNTVERIFICATION_ run of 189 through 195, seven slots. None of their
    /// notes has a placeholder, so values must be appended by concatenation.
    /// </summary>
    public static string ACCOUNTVERIFICATION_11_0 //账号认证类型：
    {
        get { return TextManager.GetString(189); }
    }
    public static string ACCOUNTVERIFICATION_19_0 //账号认证URL：
    {
        get { return TextManager.GetString(190); }
    }
    public static string ACCOUNTVERIFICATION_25_0 //账号认证开始，发送URL：
    {
        get { return TextManager.GetString(191); }
    }
    public static string ACCOUNTVERIFICATION_35_0 //账号认证成功:accessToken：
    {
        get { return TextManager.GetString(192); }
    }
    public static string ACCOUNTVERIFICATION_40_0 //账号认证成功：userID：
    {
        get { return TextManager.GetString(193); }
    }
    public static string ACCOUNTVERIFICATION_50_0 //账号认证失败:GiveUP
    {
        get { return TextManager.GetString(194); }
    }
    public static string ACCOUNTVERIFICATION_55_0 //账号认证失败:Cache
    {
        get { return TextManager.GetString(195); }
    }
    /// <summary>
    /// Index 196 starts LOGINNETMSGHANDER_ at 196 to 201. Declaration order puts 106_4 third, so it
    /// reads 198 while 106_2 reads 199.
    /// </summary>
    public static string LOGINNETMSGHANDER_106_0 //:用户名为空！！
    {
        get { return TextManager.GetString(196); }
    }
    public static string LOGINNETMSGHANDER_106_1 //:用户密码为空！！
    {
        get { return TextManager.GetString(197); }
    }
    public static string LOGINNETMSGHANDER_106_4 //登录服务器成功并准备发送安全认证。userID：{0}
    {
        get { return TextManager.GetString(198); }
    }
    public static string LOGINNETMSGHANDER_106_2 //登录保存账号发送URL
    {
        get { return TextManager.GetString(199); }
    }
    /// <summary>
    /// Index 200. The getter sits directly against the trailing note with no space, and that has no
    /// effect on the lookup.
    /// </summary>
    public static string LOGINNETMSGHANDER_106_3//:登录为空！！
    {
        get { return TextManager.GetString(200); }
    }
    public static string LOGINNETMSGHANDER_106_5 //登录保存密码发送URL
    {
        get { return TextManager.GetString(201); }
    }
    /// <summary>
    /// Index 202 starts HTTPMANAGER_ at 202 to 208. Most take two items, a state or sender and a
    /// value.
    /// </summary>
    public static string HTTPMANAGER_426_0 //网络状态为{0}，发送开始{1}
    {
        get { return TextManager.GetString(202); }
    }
    public static string HTTPMANAGER_513_0 //{0}接收到包类型{1}
    {
        get { return TextManager.GetString(203); }
    }
    public static string HTTPMANAGER_519_0 //{0}接收到错误的包类型{1}
    {
        get { return TextManager.GetString(204); }
    }
    public static string HTTPMANAGER_521_0 //{0}接收到序列不对的包类型{1}
    {
        get { return TextManager.GetString(205); }
    }
    /// <summary>
    /// Index 206, with three items for the source, the code and the reason.
    /// </summary>
    public static string HTTPMANAGER_525_0 //{0}Lua触发重新登陆消息，CODE是{1}原因是{2}
    {
        get { return TextManager.GetString(206); }
    }
    public static string HTTPMANAGER_548_0 //HTTP不可用
    {
        get { return TextManager.GetString(207); }
    }
    public static string HTTPMANAGER_548_1 //连接WebService成功！在发出的请求中断开，服务器连接
    {
        get { return TextManager.GetString(208); }
    }
    /// <summary>
    /// Index 209, the only HTTPREQUEST_ entry.
    /// </summary>
    public static string HTTPREQUEST_212_0 //response OK, IsDone = true
    {
        get { return TextManager.GetString(209); }
    }
    /// <summary>
    /// Index 210 starts the MESSAGEHANDLE_ run, which covers 210 through 245, 36 slots.
    /// </summary>
    public static string MESSAGEHANDLE_483_0 //from client:{0} --{1}
    {
        get { return TextManager.GetString(210); }
    }
    public static string MESSAGEHANDLE_1055_0 //解析FMGRInfoPB包出错，Error: {0}
    {
        get { return TextManager.GetString(211); }
    }
    public static string MESSAGEHANDLE_1059_0 //寻友 CODE：{0},Desc：{1}
    {
        get { return TextManager.GetString(212); }
    }
    /// <summary>
    /// Index 213. Three items for a type, a size and an index, in that order.
    /// </summary>
    public static string MESSAGEHANDLE_1289_0 //服务器推送消息 type : {0}  size : {1}   index :{2}  
    {
        get { return TextManager.GetString(213); }
    }
    public static string MESSAGEHANDLE_1304_0 //收到主城尚未加载消息缓存 {0}
    {
        get { return TextManager.GetString(214); }
    }
    public static string MESSAGEHANDLE_1321_0 //缓存消息仍然尚未加载 {0}
    {
        get { return TextManager.GetString(215); }
    }
    public static string MESSAGEHANDLE_1328_0 //已经转移到战斗场景，缓存消息仍然尚未加载 {0}
    {
        get { return TextManager.GetString(216); }
    }
    public static string MESSAGEHANDLE_1337_0 //收到战斗服不执行的指令 ：{0}
    {
        get { return TextManager.GetString(217); }
    }
    public static string MESSAGEHANDLE_1344_0 //主会如尚未加载消息缓存 {0}
    {
        get { return TextManager.GetString(218); }
    }
    public static string MESSAGEHANDLE_1353_0 //没有找到的{0} index Lua处理函数
    {
        get { return TextManager.GetString(219); }
    }
    /// <summary>
    /// Index 220, with 221 and 222 as siblings. 220 and 221 take two arguments and 222 takes three.
    /// </summary>
    public static string MESSAGEHANDLE_1359_0 //***********{0}指令CODE为{1}
    {
        get { return TextManager.GetString(220); }
    }
    public static string MESSAGEHANDLE_1359_1 //**********{0}CODE为{1}
    {
        get { return TextManager.GetString(221); }
    }
    public static string MESSAGEHANDLE_1359_2 //{0} info：{1}  Desc：{2}
    {
        get { return TextManager.GetString(222); }
    }
    public static string MESSAGEHANDLE_1370_0 //preinit中{0}指令CODE为{1}
    {
        get { return TextManager.GetString(223); }
    }
    public static string MESSAGEHANDLE_1374_0 //指令中{0}CODE为{1}
    {
        get { return TextManager.GetString(224); }
    }
    public static string MESSAGEHANDLE_1379_0 //找不到对应的委托方法，请策划查看
    {
        get { return TextManager.GetString(225); }
    }
    /// <summary>
    /// Index 226. Two items; the trailing space in the note, if stored, stays at the end of the
    /// result.
    /// </summary>
    public static string MESSAGEHANDLE_1382_0 //Lua接收到{0}指令 数据：{1} 
    {
        get { return TextManager.GetString(226); }
    }
    public static string MESSAGEHANDLE_1382_1 //**********{0}指令CODE为空不处理
    {
        get { return TextManager.GetString(227); }
    }
    public static string MESSAGEHANDLE_1383_1 //**********{0}指令info为0
    {
        get { return TextManager.GetString(228); }
    }
    public static string MESSAGEHANDLE_1386_0 //Lua不存在
    {
        get { return TextManager.GetString(229); }
    }
    public static string MESSAGEHANDLE_1562_0 //从包的tail中取得战报失败{0}
    {
        get { return TextManager.GetString(230); }
    }
    public static string MESSAGEHANDLE_2090_0 //Message Field is not Found :{0}
    {
        get { return TextManager.GetString(231); }
    }
    public static string MESSAGEHANDLE_2188_0 //当前opskinAPI Action ID : {0}没有初始化 Init Next默认执行 
    {
        get { return TextManager.GetString(232); }
    }
    public static string MESSAGEHANDLE_2188_1 //已经发现opskinAPI Action ID : {0} 重复调用
    {
        get { return TextManager.GetString(233); }
    }
    public static string MESSAGEHANDLE_2196_0 //opskinAPI Action ID : {0} 处理完成.
    {
        get { return TextManager.GetString(234); }
    }
    public static string MESSAGEHANDLE_2225_0 //开始接收opskinAPI Action_Diamond_ID : {0}  Attributes 为
    {
        get { return TextManager.GetString(235); }
    }
    /// <summary>
    /// Index 236 is declared before MESSAGEHANDLE_2225_1, so 2225_2 reads 236 and 2225_1 reads 237.
    /// Slot order follows declaration, not suffix.
    /// </summary>
    public static string MESSAGEHANDLE_2225_2 //{0} ： {1} ;
    {
        get { return TextManager.GetString(236); }
    }
    /// <summary>
    /// Index 237. Five items, {0} to {4}, so string.Format needs five arguments.
    /// </summary>
    public static string MESSAGEHANDLE_2225_1 //opskinAPI Action_Diamond_ID : {0} 处理完成--当前recosid,{1} EVENTID {2} recostypeid {3} consumped{4}
    {
        get { return TextManager.GetString(237); }
    }
    public static string MESSAGEHANDLE_2316_0 //关于对应的method内容CURRENCY key :  {0} , value : {1}
    {
        get { return TextManager.GetString(238); }
    }
    public static string MESSAGEHANDLE_2316_1 //非购买请求，不调用购买API
    {
        get { return TextManager.GetString(239); }
    }
    /// <summary>
    /// Index 240, with two items for an event ID and a type.
    /// </summary>
    public static string MESSAGEHANDLE_2332_0 //营业外无广告展示 Inst is null eventID : {0}  type : {1}
    {
        get { return TextManager.GetString(240); }
    }
    public static string MESSAGEHANDLE_2334_0 //开始调用广告API
    {
        get { return TextManager.GetString(241); }
    }
    public static string MESSAGEHANDLE_2579_0 //广播消息发送服务器
    {
        get { return TextManager.GetString(242); }
    }
    public static string MESSAGEHANDLE_2599_0 //对应的Instance ： AD Type : {0}
    {
        get { return TextManager.GetString(243); }
    }
    public static string MESSAGEHANDLE_2600_0 //对应的Method Name : {0}
    {
        get { return TextManager.GetString(244); }
    }
    public static string MESSAGEHANDLE_2601_0 //对应的Method Name is not Found on class 
    {
        get { return TextManager.GetString(245); }
    }
    /// <summary>
    /// Index 246 starts MESSAGEPARSING_ at 246 and 247. This one has five items, {0} to {4}.
    /// </summary>
    public static string MESSAGEPARSING_42_0 //协议编码 ：Type : {0}, Index = {1}, Size = {2}, Tail = {3},Bodysize = {4}
    {
        get { return TextManager.GetString(246); }
    }
    public static string MESSAGEPARSING_47_0 //MessageBegin : {0} 0x ： {1}
    {
        get { return TextManager.GetString(247); }
    }
    /// <summary>
    /// Index 248, with 249 for MESSAGESENDMANAGER_. Each takes one argument.
    /// </summary>
    public static string MESSAGESENDMANAGER_211_0 //从服务器想某某支付  Action ID{0}
    {
        get { return TextManager.GetString(248); }
    }
    public static string MESSAGESENDMANAGER_211_1 //发送结束{0}
    {
        get { return TextManager.GetString(249); }
    }
    /// <summary>
    /// Index 250 starts SOCKETMANAGER_ at 250 to 259.
    /// </summary>
    public static string SOCKETMANAGER_132_0 //调试模式下，服务器地址{0}
    {
        get { return TextManager.GetString(250); }
    }
    public static string SOCKETMANAGER_135_0 //工作室模式下，服务器地址{0}
    {
        get { return TextManager.GetString(251); }
    }
    /// <summary>
    /// Index 252. The note uses {0} twice, so with one argument the same value fills both places.
    /// </summary>
    public static string SOCKETMANAGER_188_0 //还有一个包没有发完，IP：{0}，port：{0}
    {
        get { return TextManager.GetString(252); }
    }
    /// <summary>
    /// Index 253. The timings in the note are text only; no delay or retry comes from this getter.
    /// </summary>
    public static string SOCKETMANAGER_241_0 //连接网络失败，等待3.5秒钟后再试一次,至少等待1秒以确保小于心跳断线时间30s
    {
        get { return TextManager.GetString(253); }
    }
    public static string SOCKETMANAGER_260_0 //OnConnectionFailed,出错:
    {
        get { return TextManager.GetString(254); }
    }
    public static string SOCKETMANAGER_360_0 //准备发送的数据为null
    {
        get { return TextManager.GetString(255); }
    }
    /// <summary>
    /// Index 256, with three items. 257 and 258 below take one and two.
    /// </summary>
    public static string SOCKETMANAGER_366_0 //{0}服务器接收到了{1}{2}
    {
        get { return TextManager.GetString(256); }
    }
    public static string SOCKETMANAGER_366_1 //不符合类型{0}要求的格式
    {
        get { return TextManager.GetString(257); }
    }
    public static string SOCKETMANAGER_372_0 //{0}服务器发送了格式异常的包{1}
    {
        get { return TextManager.GetString(258); }
    }
    public static string SOCKETMANAGER_392_0 //是新手消息，需要立刻返回
    {
        get { return TextManager.GetString(259); }
    }
    public static string PLATFORMXIAOMI_48_0 //小米SDK--小米登陆成功！{0}
    {
        get { return TextManager.GetString(260); }
    }
    public static string PLATFORMXIAOMI_53_0 //小米SDK--小米登陆结束但是取发现没有成功！{0}
    {
        get { return TextManager.GetString(261); }
    }
    /// <summary>
    /// Index 262 starts BASEUI_ at 262 and 263. 262 takes one argument and 263 takes three.
    /// </summary>
    public static string BASEUI_61_0 //在注册事件的时候{0}这个元素是空
    {
        get { return TextManager.GetString(262); }
    }
    public static string BASEUI_61_1 //在{0}去的{1}的数据字段：{2}
    {
        get { return TextManager.GetString(263); }
    }
    /// <summary>
    /// Index 264, the only ACTIVITYLISTITEM_ entry.
    /// </summary>
    public static string ACTIVITYLISTITEM_147_0 //已开启
    {
        get { return TextManager.GetString(264); }
    }
    /// <summary>
    /// Index 265 starts ACTIVITYMANAGEDATA_ at 265 to 270. This one has five items, {0} to {4}.
    /// </summary>
    public static string ACTIVITYMANAGEDATA_52_0 //充值额：{0} {1} {2} {3} {4}
    {
        get { return TextManager.GetString(265); }
    }
    /// <summary>
    /// Index 266. Four items, {0} to {3}.
    /// </summary>
    public static string ACTIVITYMANAGEDATA_52_1 //充值{0} 不足以满足档位：{1} 钻石 ： {2}金额 ： {3}
    {
        get { return TextManager.GetString(266); }
    }
    public static string ACTIVITYMANAGEDATA_52_2 //取得满足档位 钻石：{0} 金额:{1}
    {
        get { return TextManager.GetString(267); }
    }
    public static string ACTIVITYMANAGEDATA_52_3 //匹配档位中 钻石：{0} 金额:{1}
    {
        get { return TextManager.GetString(268); }
    }
    public static string ACTIVITYMANAGEDATA_52_4 //输出调试IDS：{0}
    {
        get { return TextManager.GetString(269); }
    }
    public static string ACTIVITYMANAGEDATA_67_0 //source archive:{0}
    {
        get { return TextManager.GetString(270); }
    }
    /// <summary>
    /// Index 271 starts ACTIVITYPACKAGEMANAGER_ at 271 to 274. 272 and 273 take three arguments
    /// each.
    /// </summary>
    public static string ACTIVITYPACKAGEMANAGER_61_0 //当前是否有钻石活动{0}
    {
        get { return TextManager.GetString(271); }
    }
    public static string ACTIVITYPACKAGEMANAGER_61_1 //当前{0}可是在{1}天钻石达到{2}个
    {
        get { return TextManager.GetString(272); }
    }
    public static string ACTIVITYPACKAGEMANAGER_66_1 //当前是否有钻石活动{0}包括{1}递推类型，和{2}单日抽奖类型！
    {
        get { return TextManager.GetString(273); }
    }
    /// <summary>
    /// Index 274, with three items.
    /// </summary>
    public static string ACTIVITYPACKAGEMANAGER_71_1 //当前是否在七日活动倒计时之间{0} serverjoin:{1} IsplaceTime{2}
    {
        get { return TextManager.GetString(274); }
    }
    /// <summary>
    /// Index 275. LEVELINGACTIVITY_36_0 at 324 and BUILDINGUI_69_0 at 421 carry the same note, yet
    /// the three read three separate rows.
    /// </summary>
    public static string ATTACKPOWERACTIVITY_37_0 //【{0}】次数限制不可购买
    {
        get { return TextManager.GetString(275); }
    }
    /// <summary>
    /// Index 276. The tab before the trailing note is whitespace and does not affect the property.
    /// </summary>
    public static string ACTIVITYCLICK_297_0	 //不满足购买条件或元宝不足！
    {
        get { return TextManager.GetString(276); }
    }
    /// <summary>
    /// Index 277. Three items for days, hours and minutes, for example the arguments 1, 2 and 3, if
    /// the stored text follows the note.
    /// </summary>
    public static string ACTIVITYTIME_0_0		 //{0}天{1}时{2}分
    {
        get { return TextManager.GetString(277); }
    }
    public static string CARD_0_0				 //领取{0}张卡牌，剩余:{1}
    {
        get { return TextManager.GetString(278); }
    }
    /// <summary>
    /// Index 279 starts POWERPACKAGE_ at 279 to 284. The wide gaps in the notes are part of the
    /// stored text if the table matches them.
    /// </summary>
    public static string POWERPACKAGE_31_0		 //{0}             未激活
    {
        get { return TextManager.GetString(279); }
    }
    public static string POWERPACKAGE_38_0		 //{0}特惠礼包           未激活
    {
        get { return TextManager.GetString(280); }
    }
    public static string POWERPACKAGE_59_0		 //{0}               {1}         确定
    {
        get { return TextManager.GetString(281); }
    }
    /// <summary>
    /// Index 282. Three items, the last being a remaining count.
    /// </summary>
    public static string POWERPACKAGE_65_0		 //{0}               {1}         剩余奖励次数：{2}
    {
        get { return TextManager.GetString(282); }
    }
    public static string POWERPACKAGE_80_0		 //{0}特惠礼包           激活
    {
        get { return TextManager.GetString(283); }
    }
    public static string POWERPACKAGE_80_1		 //{0}   激活
    {
        get { return TextManager.GetString(284); }
    }
    /// <summary>
    /// Index 285, with 286 uncommented, for FIRSTRECHARGEACTIVITY_.
    /// </summary>
    public static string FIRSTRECHARGEACTIVITY_75_0 //{0}{1}倍元宝
    {
        get { return TextManager.GetString(285); }
    }
    public static string FIRSTRECHARGEACTIVITY_110_0
    {
        get { return TextManager.GetString(286); }
    }
    /// <summary>
    /// Index 287 starts GROWTHFUNDACTIVITY_ at 287 to 317, 31 slots. The suffixes are not in order;
    /// 2819_0, for example, reads 300.
    /// </summary>
    public static string GROWTHFUNDACTIVITY_157_0 //领取{0}额外奖励可额外领取{1}元宝!
    {
        get { return TextManager.GetString(287); }
    }
    /// <summary>
    /// Index 288. Four items, {0} to {3}.
    /// </summary>
    public static string GROWTHFUNDACTIVITY_224_0 //Uid:{0},RwaPackage:{1},RmbPackageReward1:{2},RmbPackageReward2:{3}!
    {
        get { return TextManager.GetString(288); }
    }
    public static string GROWTHFUNDACTIVITY_224_1 //是富豪
    {
        get { return TextManager.GetString(289); }
    }
    /// <summary>
    /// Index 290. Five items, {0} to {4}.
    /// </summary>
    public static string GROWTHFUNDACTIVITY_228_0 //可操作的subscripts {0}{1}{2}{3}{4}请检查程序 !
    {
        get { return TextManager.GetString(290); }
    }
    public static string GROWTHFUNDACTIVITY_48_0 //消费富豪礼金任务表，购买{0}元宝！
    {
        get { return TextManager.GetString(291); }
    }
    /// <summary>
    /// Index 292. From here to 317 the GROWTHFUNDACTIVITY_ entries have no trailing note.
    /// </summary>
    public static string GROWTHFUNDACTIVITY_249_1
    {
        get { return TextManager.GetString(292); }
    }
    public static string GROWTHFUNDACTIVITY_273_1
    {
        get { return TextManager.GetString(293); }
    }
    public static string GROWTHFUNDACTIVITY_312_0
    {
        get { return TextManager.GetString(294); }
    }
    public static string GROWTHFUNDACTIVITY_102_0
    {
        get { return TextManager.GetString(295); }
    }
    public static string GROWTHFUNDACTIVITY_313_0
    {
        get { return TextManager.GetString(296); }
    }
    public static string GROWTHFUNDACTIVITY_313_1
    {
        get { return TextManager.GetString(297); }
    }
    public static string GROWTHFUNDACTIVITY_314_0
    {
        get { return TextManager.GetString(298); }
    }
    public static string GROWTHFUNDACTIVITY_314_1
    {
        get { return TextManager.GetString(299); }
    }
    /// <summary>
    /// Index 300. Its place between 314_1 at 299 and 329_0 at 301 comes only from declaration
    /// order.
    /// </summary>
    public static string GROWTHFUNDACTIVITY_2819_0
    {
        get { return TextManager.GetString(300); }
    }
    public static string GROWTHFUNDACTIVITY_329_0
    {
        get { return TextManager.GetString(301); }
    }
    public static string GROWTHFUNDACTIVITY_329_1
    {
        get { return TextManager.GetString(302); }
    }
    public static string GROWTHFUNDACTIVITY_330_1
    {
        get { return TextManager.GetString(303); }
    }
    public static string GROWTHFUNDACTIVITY_458_0
    {
        get { return TextManager.GetString(304); }
    }
    public static string GROWTHFUNDACTIVITY_649_0
    {
        get { return TextManager.GetString(305); }
    }
    public static string GROWTHFUNDACTIVITY_38_0
    {
        get { return TextManager.GetString(306); }
    }
    public static string GROWTHFUNDACTIVITY_38_1
    {
        get { return TextManager.GetString(307); }
    }
    public static string GROWTHFUNDACTIVITY_27_0
    {
        get { return TextManager.GetString(308); }
    }
    public static string GROWTHFUNDACTIVITY_27_1
    {
        get { return TextManager.GetString(309); }
    }
    public static string GROWTHFUNDACTIVITY_27_2
    {
        get { return TextManager.GetString(310); }
    }
    public static string GROWTHFUNDACTIVITY_94_0
    {
        get { return TextManager.GetString(311); }
    }
    public static string GROWTHFUNDACTIVITY_28_0
    {
        get { return TextManager.GetString(312); }
    }
    public static string GROWTHFUNDACTIVITY_28_1
    {
        get { return TextManager.GetString(313); }
    }
    public static string GROWTHFUNDACTIVITY_29_0
    {
        get { return TextManager.GetString(314); }
    }
    public static string GROWTHFUNDACTIVITY_29_1
    {
        get { return TextManager.GetString(315); }
    }
    /// <summary>
    /// Index 316, with 317 closing the GROWTHFUNDACTIVITY_ run.
    /// </summary>
    public static string GROWTHFUNDACTIVITY_118_0
    {
        get { return TextManager.GetString(316); }
    }
    public static string GROWTHFUNDACTIVITY_118_1
    {
        get { return TextManager.GetString(317); }
    }
    /// <summary>
    /// Index 318 starts SLOTMACHING_ at 318 to 323. Only 318 has an item; the rest need no
    /// arguments.
    /// </summary>
    public static string SLOTMACHING_41_0		 //剩余{0}次
    {
        get { return TextManager.GetString(318); }
    }
    public static string SLOTMACHING_88_0		 //购买次数不足
    {
        get { return TextManager.GetString(319); }
    }
    public static string SLOTMACHING_183_0		 //活动已结束
    {
        get { return TextManager.GetString(320); }
    }
    public static string SLOTMACHING_183_1		 //购买等级不足
    {
        get { return TextManager.GetString(321); }
    }
    public static string SLOTMACHING_236_0		 //您的积分已达到上限
    {
        get { return TextManager.GetString(322); }
    }
    public static string SLOTMACHING_246_0		 //转动次数不足
    {
        get { return TextManager.GetString(323); }
    }
    /// <summary>
    /// Index 324, one of three slots that share this note; the others are 275 and 421.
    /// </summary>
    public static string LEVELINGACTIVITY_36_0 //【{0}】次数限制不可购买
    {
        get { return TextManager.GetString(324); }
    }
    /// <summary>
    /// Index 325 starts LEVELPACKAGE_ at 325 to 327. Only 327 has an item.
    /// </summary>
    public static string LEVELPACKAGE_38_0		 //势力礼包           未激活
    {
        get { return TextManager.GetString(325); }
    }
    public static string LEVELPACKAGE_80_0		 //势力礼包       激活
    {
        get { return TextManager.GetString(326); }
    }
    public static string LEVELPACKAGE_80_1		 //{0}                   激活
    {
        get { return TextManager.GetString(327); }
    }
    /// <summary>
    /// Index 328, with 329 for the DAYPACKAGE_ pair. Each takes one argument.
    /// </summary>
    public static string DAYPACKAGE_44_0			 //{0}             未激活
    {
        get { return TextManager.GetString(328); }
    }
    public static string DAYPACKAGE_44_1			 //{0}             激活
    {
        get { return TextManager.GetString(329); }
    }
    /// <summary>
    /// Index 330 starts VIPPREFERENTIALACTIVITY_ at 330 to 337. Only 337 has an item.
    /// </summary>
    public static string VIPPREFERENTIALACTIVITY_106_0//首购
    {
        get { return TextManager.GetString(330); }
    }
    public static string VIPPREFERENTIALACTIVITY_111_0//再次购买
    {
        get { return TextManager.GetString(331); }
    }
    public static string VIPPREFERENTIALACTIVITY_123_0//升级YFG_加上版本
    {
        get { return TextManager.GetString(332); }
    }
    public static string VIPPREFERENTIALACTIVITY_130_0//已获得
    {
        get { return TextManager.GetString(333); }
    }
    public static string VIPPREFERENTIALACTIVITY_130_1//可获得
    {
        get { return TextManager.GetString(334); }
    }
    public static string VIPPREFERENTIALACTIVITY_130_2//未达到VIP
    {
        get { return TextManager.GetString(335); }
    }
    public static string VIPPREFERENTIALACTIVITY_130_3//领取本日奖励
    {
        get { return TextManager.GetString(336); }
    }
    public static string VIPPREFERENTIALACTIVITY_137_0//VIP{0}可获得
    {
        get { return TextManager.GetString(337); }
    }
    /// <summary>
    /// Index 338 starts VIPPREFERPACKAGE_ at 338 to 341. 339 and 340 take two arguments, and 341
    /// takes four.
    /// </summary>
    public static string VIPPREFERPACKAGE_33_0 //{0} 超惠特 未激活
    {
        get { return TextManager.GetString(338); }
    }
    public static string VIPPREFERPACKAGE_58_0 //{0} {1} 未激活
    {
        get { return TextManager.GetString(339); }
    }
    public static string VIPPREFERPACKAGE_58_1 //{0} {1} 激活状态
    {
        get { return TextManager.GetString(340); }
    }
    public static string VIPPREFERPACKAGE_64_0 //{0} {1} 第{2}次, 剩余奖励次数：{3}	
    {
        get { return TextManager.GetString(341); }
    }
    /// <summary>
    /// Index 342, with 343, for VIPPACKAGE_. 342 takes two arguments and 343 takes one.
    /// </summary>
    public static string VIPPACKAGE_65_1		 //{0}             {1}         关闭
    {
        get { return TextManager.GetString(342); }
    }
    public static string VIPPACKAGE_80_0		 //{0}特惠礼包          未激活
    {
        get { return TextManager.GetString(343); }
    }
    /// <summary>
    /// Index 344, with no item in the note.
    /// </summary>
    public static string VIP_HAS_BOUGHT_REWARDS//已经领取奖励
    {
        get { return TextManager.GetString(344); }
    }
    /// <summary>
    /// Index 345 starts TOTALAWARDITEM_ at 345 to 347, one item each.
    /// </summary>
    public static string TOTALAWARDITEM_37_0     //{0}  奖励领取中
    {
        get { return TextManager.GetString(345); }
    }
    public static string TOTALAWARDITEM_37_1     //下一级 还需要充值{0}  !
    {
        get { return TextManager.GetString(346); }
    }
    public static string TOTALAWARDITEM_38_0     //累充奖励运营活动，等级不匹配!{0}
    {
        get { return TextManager.GetString(347); }
    }
    /// <summary>
    /// Index 348, the only VIPPRIVILEGEACTIVITY_ entry.
    /// </summary>
    public static string VIPPRIVILEGEACTIVITY_63_0//领取每日VIP奖励
    {
        get { return TextManager.GetString(348); }
    }
    /// <summary>
    /// Index 349. The blank line after this property does not break the sequence: the next property
    /// reads 350.
    /// </summary>
    public static string TigerMachine_160_0//抽奖次数已用完吧
    {
        get { return TextManager.GetString(349); }
    }

    /// <summary>
    /// Index 350, with 351, for TOTALBUYACTIVITY_. The notes mirror 345 and 346, but the slots are
    /// separate.
    /// </summary>
    public static string TOTALBUYACTIVITY_67_0     //{0}  奖励领取中
    {
        get { return TextManager.GetString(350); }
    }
    public static string TOTALBUYACTIVITY_67_1     //下一级 还需要击杀{0}  !
    {
        get { return TextManager.GetString(351); }
    }
    /// <summary>
    /// Index 352. Three items, {0} to {2}.
    /// </summary>
    public static string TOTALAWARDACTIVITY_68_0     //{0}层直通车 ({1}/{2})
    {
        get { return TextManager.GetString(352); }
    }
    public static string TOTALAWARDACTIVITY_68_3     //恭喜你，获得新星卡：{0}
    {
        get { return TextManager.GetString(353); }
    }
    /// <summary>
    /// Index 354, with two items.
    /// </summary>
    public static string TOTALAWARDACTIVITY_69_0     //充值{0}，得至一张权利卡.您已累积得了{1}张权利卡!
    {
        get { return TextManager.GetString(354); }
    }
    /// <summary>
    /// Index 355 starts LIMITPROMOTION_ at 355 to 360. 356, 357 and 360 take one argument each.
    /// </summary>
    public static string LIMITPROMOTION_55_0//大厅红点提示实时倒计时模式
    {
        get { return TextManager.GetString(355); }
    }
    public static string LIMITPROMOTION_55_1//{0}小时
    {
        get { return TextManager.GetString(356); }
    }
    public static string LIMITPROMOTION_56_0//{0}天
    {
        get { return TextManager.GetString(357); }
    }
    public static string LIMITPROMOTION_60_0//活动未开启
    {
        get { return TextManager.GetString(358); }
    }
    public static string LIMITPROMOTION_61_0//今日已领取
    {
        get { return TextManager.GetString(359); }
    }
    public static string LIMITPROMOTION_69_0//你消耗钻石{0}，达到次数限制
    {
        get { return TextManager.GetString(360); }
    }
    /// <summary>
    /// Index 361, with 362, for GOODSEXCHANGEITEM_. Then PROPEXCHANGEITEM_70_1 reads 363.
    /// </summary>
    public static string GOODSEXCHANGEITEM_83_0//兑换中
    {
        get { return TextManager.GetString(361); }
    }
    public static string GOODSEXCHANGEITEM_83_1//抱歉，你的兑换次数已达到上限
    {
        get { return TextManager.GetString(362); }
    }
    public static string PROPEXCHANGEITEM_70_1//抱歉，你的剩余预购商品不够了
    {
        get { return TextManager.GetString(363); }
    }
    /// <summary>
    /// Index 364 starts SERVERTARGETITEM_ at 364 to 367. Only 367 has an item.
    /// </summary>
    public static string SERVERTARGETITEM_41_0 //操作次数已达上限
    {
        get { return TextManager.GetString(364); }
    }
    public static string SERVERTARGETITEM_41_1 //领取奖励中
    {
        get { return TextManager.GetString(365); }
    }
    public static string SERVERTARGETITEM_45_0 //等级不够
    {
        get { return TextManager.GetString(366); }
    }
    public static string SERVERTARGETITEM_47_0 //{0}  领取中
    {
        get { return TextManager.GetString(367); }
    }
    public static string SERVERTARGETTIME_94_0 //遍历item失败
    {
        get { return TextManager.GetString(368); }
    }
    /// <summary>
    /// Index 369. Six items, {0} to {5}, so six arguments.
    /// </summary>
    public static string SERVERTARGETTIME_310_0 //   {0} {1}  {2}  {3} {4} {5}
    {
        get { return TextManager.GetString(369); }
    }
    /// <summary>
    /// Index 370, also with six items.
    /// </summary>
    public static string SERVERTARGETTIME_311_0 //服务器目标 表格为  {0} {1}  {2}  {3} {4} {5}
    {
        get { return TextManager.GetString(370); }
    }
    public static string SERVERTARGETTIME_312_0 //服务器目标：条件达成,移除失败计时次数！
    {
        get { return TextManager.GetString(371); }
    }
    /// <summary>
    /// Index 372 starts ALTARUI_ at 372 to 387, 16 slots.
    /// </summary>
    public static string ALTARUI_164_0//10倍终结
    {
        get { return TextManager.GetString(372); }
    }
    public static string ALTARUI_165_0//10倍单抽
    {
        get { return TextManager.GetString(373); }
    }
    public static string ALTARUI_166_0//单抽
    {
        get { return TextManager.GetString(374); }
    }
    public static string ALTARUI_166_1//第{0}次,必得红怪!
    {
        get { return TextManager.GetString(375); }
    }
    /// <summary>
    /// Index 376. A percent sign after {0} is plain text under composite formatting, so the
    /// argument 30 gives "30%" where the note shows it.
    /// </summary>
    public static string ALTARUI_167_0//降低十倍券终结的消耗{0}%
    {
        get { return TextManager.GetString(376); }
    }
    public static string ALTARUI_191_0//免费次数：{0}
    {
        get { return TextManager.GetString(377); }
    }
    public static string ALTARUI_222_0//今日免费次数：{0}
    {
        get { return TextManager.GetString(378); }
    }
    /// <summary>
    /// Index 379. One item for the daily free count.
    /// </summary>
    public static string ALTARUI_223_0//抱歉，每天只有 {0} 次免费机会！
    {
        get { return TextManager.GetString(379); }
    }
    public static string ALTARUI_242_0//当前仅保存了{0}个卡位
    {
        get { return TextManager.GetString(380); }
    }
    public static string ALTARUI_270_0//抽奖成功 : {0}
    {
        get { return TextManager.GetString(381); }
    }
    public static string ALTARUI_289_0//前两节教程默认送0张十倍券
    {
        get { return TextManager.GetString(382); }
    }
    public static string ALTARUI_290_0//前两节教程默认送1张十倍券
    {
        get { return TextManager.GetString(383); }
    }
    public static string ALTARUI_301_0//当前拥有祭坛位置数量：{0}
    {
        get { return TextManager.GetString(384); }
    }
    public static string ALTARUI_642_0//免费怪物
    {
        get { return TextManager.GetString(385); }
    }
    public static string ALTARUI_648_0//获得 {0} 张十倍券
    {
        get { return TextManager.GetString(386); }
    }
    public static string ALTARUI_657_0//开启祭坛位置成功
    {
        get { return TextManager.GetString(387); }
    }
    /// <summary>
    /// Index 388 starts BUILDINFOUI_ at 388 to 392. BUILDINGUI_38_0 at 420 carries the same note.
    /// </summary>
    public static string BUILDINFOUI_40_0//试炼 {0}试炼塔{1}层
    {
        get { return TextManager.GetString(388); }
    }
    public static string BUILDINFOUI_41_0//第{0}章通关解锁({1})
    {
        get { return TextManager.GetString(389); }
    }
    public static string BUILDINFOUI_43_0//普通技{0}级分解
    {
        get { return TextManager.GetString(390); }
    }
    /// <summary>
    /// Index 391. In composite formatting "{{" and "}}" print a single brace each, so the doubled
    /// braces in the note come out as literal braces. The items run to {4}, so five arguments are
    /// needed.
    /// </summary>
    public static string BUILDINFOUI_44_0//普通技{0}级，{{突破影响}}专属{1}{2}级{3}({4})
    {
        get { return TextManager.GetString(391); }
    }
    /// <summary>
    /// Index 392. "{{{3}}}" formats as "{" followed by argument 3 and then "}", so 7 gives "{7}".
    /// The highest item is {3}, so four arguments are needed.
    /// </summary>
    public static string BUILDINFOUI_48_0//普通技{0}级，{{突破影响}}专属{1}{2}级{{{3}}}
    {
        get { return TextManager.GetString(392); }
    }
    /// <summary>
    /// Index 393 starts BUILDINGDATA_ at 393 to 406, 14 slots.
    /// </summary>
    public static string BUILDINGDATA_219_0//建造结束
    {
        get { return TextManager.GetString(393); }
    }
    public static string BUILDINGDATA_235_0//建筑{0},currentLevel:{1}
    {
        get { return TextManager.GetString(394); }
    }
    public static string BUILDINGDATA_235_1//建筑{0},currentLevel:{1},adjust:{2}
    {
        get { return TextManager.GetString(395); }
    }
    /// <summary>
    /// Index 396. Three items, {0} to {2}.
    /// </summary>
    public static string BUILDINGDATA_236_0//座位怪物{0},当前目前血量{1} 冷却时间{2}
    {
        get { return TextManager.GetString(396); }
    }
    public static string BUILDINGDATA_236_8//{0}-- 座位怪物 Current_Hp{1}状态为{2}
    {
        get { return TextManager.GetString(397); }
    }
    public static string BUILDINGDATA_236_1//当前状态下 不能移动
    {
        get { return TextManager.GetString(398); }
    }
    /// <summary>
    /// Index 399, with 400 as the remove counterpart of this add message. Each takes two arguments.
    /// </summary>
    public static string BUILDINGDATA_261_0//Add Fail Data Exist In Building:{0} -- {1}
    {
        get { return TextManager.GetString(399); }
    }
    public static string BUILDINGDATA_261_1//Remove Fail Data Not Exist In Building:{0} -- {1}
    {
        get { return TextManager.GetString(400); }
    }
    public static string BUILDINGDATA_363_0//Advance House Hires Job Result:{0}
    {
        get { return TextManager.GetString(401); }
    }
    public static string BUILDINGDATA_367_0//Advance House Fires Job Result:{0}
    {
        get { return TextManager.GetString(402); }
    }
    /// <summary>
    /// Index 403. Three items, {0} to {2}.
    /// </summary>
    public static string BUILDINGDATA_371_0//Advance House Detail Info:currentCount:{0},maxCount:{1},tempHouseMaxCount:{2}
    {
        get { return TextManager.GetString(403); }
    }
    /// <summary>
    /// Index 404, with three items. The parentheses and slash in the note are literal characters.
    /// </summary>
    public static string BUILDINGDATA_375_0//Data is null maybe early than prepare :{0},({1}/{2})
    {
        get { return TextManager.GetString(404); }
    }
    public static string BUILDINGDATA_379_0//搬家 右上1格 终于需求变了
    {
        get { return TextManager.GetString(405); }
    }
    public static string BUILDINGDATA_383_0//近战 右上 角色 数量 编辑器表格改变之后记得修改这段代码
    {
        get { return TextManager.GetString(406); }
    }
    /// <summary>
    /// Index 407, the only BUILDINGLISTUI_ entry.
    /// </summary>
    public static string BUILDINGLISTUI_65_0//前置建筑已经全部完成
    {
        get { return TextManager.GetString(407); }
    }
    /// <summary>
    /// Index 408 starts BUILDINGMETHOD_ at 408 to 419.
    /// </summary>
    public static string BUILDINGMETHOD_127_0//上方格子
    {
        get { return TextManager.GetString(408); }
    }
    public static string BUILDINGMETHOD_127_1//下方格子
    {
        get { return TextManager.GetString(409); }
    }
    public static string BUILDINGMETHOD_319_0//集体移动次数重置
    {
        get { return TextManager.GetString(410); }
    }
    public static string BUILDINGMETHOD_319_1//集体次数剩余１
    {
        get { return TextManager.GetString(411); }
    }
    /// <summary>
    /// Index 412. Seven items, {0} to {6}, so seven arguments.
    /// </summary>
    public static string BUILDINGMETHOD_339_0//建筑{0}级,当前经验{1}|{2}，可以战斗{3}， 血量{4},Speed{5} 待机动作{6}
    {
        get { return TextManager.GetString(412); }
    }
    public static string BUILDINGMETHOD_339_1//建筑满级
    {
        get { return TextManager.GetString(413); }
    }
    public static string BUILDINGMETHOD_344_0//遍历邮箱
    {
        get { return TextManager.GetString(414); }
    }
    public static string BUILDINGMETHOD_344_1//返回邮箱
    {
        get { return TextManager.GetString(415); }
    }
    public static string BUILDINGMETHOD_344_2//有奇迹邮件
    {
        get { return TextManager.GetString(416); }
    }
    public static string BUILDINGMETHOD_344_3//无奇迹邮件
    {
        get { return TextManager.GetString(417); }
    }
    public static string BUILDINGMETHOD_357_0//首次给该建筑添加新逻辑，{0}新逻辑
    {
        get { return TextManager.GetString(418); }
    }
    public static string BUILDINGMETHOD_358_0//下次不再显示，打开这句话拍策划
    {
        get { return TextManager.GetString(419); }
    }
    /// <summary>
    /// Index 420 starts BUILDINGUI_ at 420 to 422.
    /// </summary>
    public static string BUILDINGUI_38_0//试炼 {0}试炼塔{1}层
    {
        get { return TextManager.GetString(420); }
    }
    public static string BUILDINGUI_69_0//【{0}】次数限制不可购买
    {
        get { return TextManager.GetString(421); }
    }
    public static string BUILDINGUI_76_0//前置建筑：{0}级
    {
        get { return TextManager.GetString(422); }
    }
    /// <summary>
    /// Index 423 starts BUILDLEVELUPUI_ at 423 to 432.
    /// </summary>
    public static string BUILDLEVELUPUI_106_0//{0}基本属性不足，未突破！
    {
        get { return TextManager.GetString(423); }
    }
    public static string BUILDLEVELUPUI_107_0//更换基础皮肤：{0}
    {
        get { return TextManager.GetString(424); }
    }
    public static string BUILDLEVELUPUI_157_0//可突破！
    {
        get { return TextManager.GetString(425); }
    }
    /// <summary>
    /// Index 426. Three items, {0} to {2}.
    /// </summary>
    public static string BUILDLEVELUPUI_165_0//没有找到升级考试配置文件信息中：Owning_building_ResID:{0}LEVEL:{1}Cur_howmany:{2}
    {
        get { return TextManager.GetString(426); }
    }
    public static string BUILDLEVELUPUI_165_1//升级失败,需要{0}超级物种实名制兑换码才能解锁.
    {
        get { return TextManager.GetString(427); }
    }
    public static string BUILDLEVELUPUI_181_0//VIP等级不够{0}
    {
        get { return TextManager.GetString(428); }
    }
    public static string BUILDLEVELUPUI_187_0//{0}:直接满级的话变更Level For ERROR
    {
        get { return TextManager.GetString(429); }
    }
    public static string BUILDLEVELUPUI_187_1//第一步状态{0}
    {
        get { return TextManager.GetString(430); }
    }
    public static string BUILDLEVELUPUI_200_0//第一步被录取,请等待补习
    {
        get { return TextManager.GetString(431); }
    }
    /// <summary>
    /// Index 432, with two items.
    /// </summary>
    public static string BUILDLEVELUPUI_246_0//自动分解{0}个经验材料：{1}
    {
        get { return TextManager.GetString(432); }
    }
    /// <summary>
    /// Index 433, with 434 for CHATUI_ right after it.
    /// </summary>
    public static string CHATSETTINGUI_113_0//已经改变需求
    {
        get { return TextManager.GetString(433); }
    }
    public static string CHATUI_248_0//world touch: {0} chatItem:{1}
    {
        get { return TextManager.GetString(434); }
    }
    /// <summary>
    /// Index 435 starts the CHATUIDATA_ entries. GOLDEN_159_0 is declared among them and reads 439.
    /// </summary>
    public static string CHATUIDATA_93_0//开始播放邮件　{0}
    {
        get { return TextManager.GetString(435); }
    }
    public static string CHATUIDATA_137_0//从战报中解析地报 {0}
    {
        get { return TextManager.GetString(436); }
    }
    /// <summary>
    /// Index 437. The note has no placeholder.
    /// </summary>
    public static string CHATUIDATA_SYSTEM//系统
    {
        get { return TextManager.GetString(437); }
    }
    public static string CHATUIDATA_396_0//解析消息出错 :{0}
    {
        get { return TextManager.GetString(438); }
    }
    /// <summary>
    /// Index 439. Its prefix differs, but its slot still follows from its place in the list.
    /// </summary>
    public static string GOLDEN_159_0//请求战报
    {
        get { return TextManager.GetString(439); }
    }
    public static string CHATUIDATA_238_0//解析消息结束{0},{1}
    {
        get { return TextManager.GetString(440); }
    }
    public static string CHATUIDATA_249_0//加上前缀{0}
    {
        get { return TextManager.GetString(441); }
    }
    public static string CHATUIDATA_408_0//获取地图数据长度为{0}
    {
        get { return TextManager.GetString(442); }
    }
    public static string CHATUIDATA_412_0//取得的同一语言版本的地图数据长度为{0}
    {
        get { return TextManager.GetString(443); }
    }
    public static string CHATUIDATA_414_0//不能从buildData中转移地图的数据{0}
    {
        get { return TextManager.GetString(444); }
    }
    public static string CHATUIDATA_460_0//战报与地报都不能解析到聊天数据体中{0}
    {
        get { return TextManager.GetString(445); }
    }
    public static string CHATUIDATA_474_0//加入语言信息{0}
    {
        get { return TextManager.GetString(446); }
    }
    /// <summary>
    /// Index 447, the last CHATUIDATA_ entry, with one item.
    /// </summary>
    public static string CHATUIDATA_504_0//频道以{0}"开始的计数器为空
    {
        get { return TextManager.GetString(447); }
    }
    /// <summary>
    /// Index 448, with CHECKROLEUI_ at 449 and 450 after it. 450 takes three arguments.
    /// </summary>
    public static string CHATUSERUI_144_0//该玩家屏蔽了你的消息
    {
        get { return TextManager.GetString(448); }
    }
    public static string CHECKROLEUI_57_0//请妥善保管 ，遗忘出现账号无法找回的情况需要重新申请！
    {
        get { return TextManager.GetString(449); }
    }
    public static string CHECKROLEUI_92_0//Cur:{0}+Family{1}+CIV{2}
    {
        get { return TextManager.GetString(450); }
    }
    /// <summary>
    /// Index 451. CONFIRMATIONUI_TITLE reads 1112, far away, so a shared prefix does not mean
    /// neighbouring slots.
    /// </summary>
    public static string CONFIRMATIONUI_194_0//确定
    {
        get { return TextManager.GetString(451); }
    }
    /// <summary>
    /// Index 452 starts DEPOTUI_ at 452 to 458. DEPOTUI_705_3 reads 1570.
    /// </summary>
    public static string DEPOTUI_705_0//invoke item pool failed...
    {
        get { return TextManager.GetString(452); }
    }
    public static string DEPOTUI_705_1//invoke  gridview set data firstly...
    {
        get { return TextManager.GetString(453); }
    }
    public static string DEPOTUI_710_0//gridtable is null!
    {
        get { return TextManager.GetString(454); }
    }
    public static string DEPOTUI_710_1//pool is null!
    {
        get { return TextManager.GetString(455); }
    }
    /// <summary>
    /// Index 456. The letter after {0} in the note is plain text, so the argument 2 gives "2f".
    /// </summary>
    public static string DEPOTUI_908_0//status exits before {0}f
    {
        get { return TextManager.GetString(456); }
    }
    public static string DEPOTUI_908_1//invoke item pool failed...
    {
        get { return TextManager.GetString(457); }
    }
    public static string DEPOTUI_1021_0//udpate row at {0} 
    {
        get { return TextManager.GetString(458); }
    }
    /// <summary>
    /// Index 459 starts ENCHANTUI_ at 459 to 468.
    /// </summary>
    public static string ENCHANTUI_341_0//增幅成功！
    {
        get { return TextManager.GetString(459); }
    }
    public static string ENCHANTUI_342_0//突破成功！
    {
        get { return TextManager.GetString(460); }
    }
    /// <summary>
    /// Index 461. Four items, {0} to {3}.
    /// </summary>
    public static string ENCHANTUI_343_0//同步用{0}个Tips的内容，增加{1}联动用{2}个Tips的内容，增加{3}
    {
        get { return TextManager.GetString(461); }
    }
    public static string ENCHANTUI_344_0//消耗了{0}
    {
        get { return TextManager.GetString(462); }
    }
    public static string ENCHANTUI_345_0//黄金不足！
    {
        get { return TextManager.GetString(463); }
    }
    public static string ENCHANTUI_469_0//invoke item pool failed...
    {
        get { return TextManager.GetString(464); }
    }
    public static string ENCHANTUI_528_0//Gird OnMouse :{0}件物品联动培养！
    {
        get { return TextManager.GetString(465); }
    }
    public static string ENCHANTUI_533_0//Gird OnMouse :{0}件物品同步培养！
    {
        get { return TextManager.GetString(466); }
    }
    public static string ENCHANTUI_538_0//List OnMouse :{0}件物品同步培养！
    {
        get { return TextManager.GetString(467); }
    }
    public static string ENCHANTUI_739_0//装备移除{0}
    {
        get { return TextManager.GetString(468); }
    }
    /// <summary>
    /// Index 469 starts UIBUILDROBOT_ at 469 to 471, one item each.
    /// </summary>
    public static string UIBUILDROBOT_54_0//行动力不够！{0}
    {
        get { return TextManager.GetString(469); }
    }
    public static string UIBUILDROBOT_54_3//人物数量不够！{0}
    {
        get { return TextManager.GetString(470); }
    }
    public static string UIBUILDROBOT_67_0//建筑数量限制不能创建！{0}
    {
        get { return TextManager.GetString(471); }
    }
    /// <summary>
    /// Index 472 starts UIFAMUROBOT_ at 472 to 476, one item each.
    /// </summary>
    public static string UIFAMUROBOT_46_0//没有VIP.{0}
    {
        get { return TextManager.GetString(472); }
    }
    public static string UIFAMUROBOT_47_0//没有找到足够的空间.{0}
    {
        get { return TextManager.GetString(473); }
    }
    public static string UIFAMUROBOT_56_0//没有VIP{0}
    {
        get { return TextManager.GetString(474); }
    }
    public static string UIFAMUROBOT_61_0//限制为一个招财猫{0}
    {
        get { return TextManager.GetString(475); }
    }
    public static string UIFAMUROBOT_93_0//恢复玩家位置{0}
    {
        get { return TextManager.GetString(476); }
    }
    /// <summary>
    /// Index 477 starts HEADUI_ at 477 to 490.
    /// </summary>
    public static string HEADUI_372_0//最大等级不可升级
    {
        get { return TextManager.GetString(477); }
    }
    public static string HEADUI_410_0//主角同步到等级：{0}
    {
        get { return TextManager.GetString(478); }
    }
    public static string HEADUI_411_0//主角升级文档未配置
    {
        get { return TextManager.GetString(479); }
    }
    public static string HEADUI_462_0//队伍英雄技能等级+{0}
    {
        get { return TextManager.GetString(480); }
    }
    public static string HEADUI_469_0//队伍英雄IA等级+{0}
    {
        get { return TextManager.GetString(481); }
    }
    public static string HEADUI_480_0//寻找英雄数组 ：{0}
    {
        get { return TextManager.GetString(482); }
    }
    public static string HEADUI_487_0//final heropos{0}
    {
        get { return TextManager.GetString(483); }
    }
    public static string HEADUI_503_0//搬家成功
    {
        get { return TextManager.GetString(484); }
    }
    public static string HEADUI_605_0//建筑：{0}
    {
        get { return TextManager.GetString(485); }
    }
    /// <summary>
    /// Index 486. Two items, a key and a value.
    /// </summary>
    public static string HEADUI_610_0//队伍xbbonus：{0}={1}
    {
        get { return TextManager.GetString(486); }
    }
    public static string HEADUI_618_0//建筑：{0}$={1}
    {
        get { return TextManager.GetString(487); }
    }
    public static string HEADUI_623_0//队伍奖励：{0}={1}
    {
        get { return TextManager.GetString(488); }
    }
    public static string HEADUI_961_0//CacheUnitx count :{0}
    {
        get { return TextManager.GetString(489); }
    }
    /// <summary>
    /// Index 490, the last HEADUI_ entry, with two items. HEADUIDATA_21_0 follows at 491.
    /// </summary>
    public static string HEADUI_963_0//minecount:{0} maxcount :{1}
    {
        get { return TextManager.GetString(490); }
    }
    public static string HEADUIDATA_21_0//经验百分比：{0}/{1}
    {
        get { return TextManager.GetString(491); }
    }
    /// <summary>
    /// Index 492 starts HEROEQUIPUI_, which covers 492 through 531, 40 slots.
    /// </summary>
    public static string HEROEQUIPUI_147_0//fuht{0}
    {
        get { return TextManager.GetString(492); }
    }
    public static string HEROEQUIPUI_426_0//初始化完成
    {
        get { return TextManager.GetString(493); }
    }
    public static string HEROEQUIPUI_477_0//{0}已经有装备！
    {
        get { return TextManager.GetString(494); }
    }
    public static string HEROEQUIPUI_477_1//装备位置不匹配，{0}为更高品质装备未装备，还是去背上新英雄的吧
    {
        get { return TextManager.GetString(495); }
    }
    public static string HEROEQUIPUI_477_2//装备位置不匹配，{0}为更低品质装备未装备，背包有新装备了，快试试吧
    {
        get { return TextManager.GetString(496); }
    }
    /// <summary>
    /// Index 497. The same note also sits on 452, 457, 464 and 509; each is its own row.
    /// </summary>
    public static string HEROEQUIPUI_735_0//invoke item pool failed...
    {
        get { return TextManager.GetString(497); }
    }
    public static string HEROEQUIPUI_859_0//{0} index item noneed loot
    {
        get { return TextManager.GetString(498); }
    }
    public static string HEROEQUIPUI_859_1//{0} noneed with {1}
    {
        get { return TextManager.GetString(499); }
    }
    public static string HEROEQUIPUI_864_0//{0} loot finish
    {
        get { return TextManager.GetString(500); }
    }
    public static string HEROEQUIPUI_873_0//{0} loot item
    {
        get { return TextManager.GetString(501); }
    }
    public static string HEROEQUIPUI_885_0//{0} is nouseing
    {
        get { return TextManager.GetString(502); }
    }
    public static string HEROEQUIPUI_977_0//{0}itemstatus{1}！
    {
        get { return TextManager.GetString(503); }
    }
    public static string HEROEQUIPUI_1048_0//不是推荐状态，不恢复出厂设置
    {
        get { return TextManager.GetString(504); }
    }
    /// <summary>
    /// Index 505. HEROEQUIPUI_1130_0 at 507 carries the same note.
    /// </summary>
    public static string HEROEQUIPUI_1052_0//没有装备不恢复出厂设置
    {
        get { return TextManager.GetString(505); }
    }
    public static string HEROEQUIPUI_1126_0//不是推荐状态，一键恢复出厂设置
    {
        get { return TextManager.GetString(506); }
    }
    public static string HEROEQUIPUI_1130_0//没有装备不恢复出厂设置
    {
        get { return TextManager.GetString(507); }
    }
    /// <summary>
    /// Index 508, 509 and 510 follow declaration order, so 1247_0 reads 509 before 1194_0 at 510
    /// despite the suffixes.
    /// </summary>
    public static string HEROEQUIPUI_1190_0//not refalsh item pool ! 
    {
        get { return TextManager.GetString(508); }
    }
    public static string HEROEQUIPUI_1247_0//invoke item pool failed...
    {
        get { return TextManager.GetString(509); }
    }
    public static string HEROEQUIPUI_1194_0//{0}list id:{1}   can tuning
    {
        get { return TextManager.GetString(510); }
    }
    public static string HEROEQUIPUI_1250_0//no item! not init grid
    {
        get { return TextManager.GetString(511); }
    }
    public static string HEROEQUIPUI_1476_0//选中的是装备，但一键推荐中发现{0}已经在装备上了!
    {
        get { return TextManager.GetString(512); }
    }
    public static string HEROEQUIPUI_1481_0//{0}不是推荐状态，不能一键替换！
    {
        get { return TextManager.GetString(513); }
    }
    public static string HEROEQUIPUI_1486_0//英雄{0}没有对应装备位置的装备可以装备！
    {
        get { return TextManager.GetString(514); }
    }
    public static string HEROEQUIPUI_1491_0//并没有找到可以替换的装备，请检查是否有对应部位的装备！
    {
        get { return TextManager.GetString(515); }
    }
    public static string HEROEQUIPUI_1807_0//没有对应部位未被替换的装备了，请记得更换全职业装备
    {
        get { return TextManager.GetString(516); }
    }
    public static string HEROEQUIPUI_1818_0//没有对应部位未被替换的装备了，一键推荐忽略英雄{0}！
    {
        get { return TextManager.GetString(517); }
    }
    public static string HEROEQUIPUI_1836_0//{0}没有脱装备
    {
        get { return TextManager.GetString(518); }
    }
    /// <summary>
    /// Index 519. Two items, a total and a failure count.
    /// </summary>
    public static string HEROEQUIPUI_1842_0//脱装备结束总共：{0},fail:{1}
    {
        get { return TextManager.GetString(519); }
    }
    /// <summary>
    /// Index 520, with two items for two part numbers.
    /// </summary>
    public static string HEROEQUIPUI_1843_0//脱装备的流程不对，当前第{0}部位没有确认脱下之后，就开始脱第{1}部位的装备
    {
        get { return TextManager.GetString(520); }
    }
    public static string HEROEQUIPUI_1973_0//keep key{0}
    {
        get { return TextManager.GetString(521); }
    }
    public static string HEROEQUIPUI_1973_1//当前没有推荐装备{0}，
    {
        get { return TextManager.GetString(522); }
    }
    public static string HEROEQUIPUI_1977_0//key{0} keep succeed！
    {
        get { return TextManager.GetString(523); }
    }
    public static string HEROEQUIPUI_2058_0//HeroEquipUi_initThreeSection Lenth = 0
    {
        get { return TextManager.GetString(524); }
    }
    public static string HEROEQUIPUI_2068_0//初始化{0}当前装备{1}
    {
        get { return TextManager.GetString(525); }
    }
    public static string HEROEQUIPUI_2080_0//初始化{0}装备没有子节点,顺序变化{1}
    {
        get { return TextManager.GetString(526); }
    }
    public static string HEROEQUIPUI_2085_0//初始化{0}装备被替换了,初始化箭矢装备{1}
    {
        get { return TextManager.GetString(527); }
    }
    public static string HEROEQUIPUI_2096_0//初始化{0}装备被替换了,初始化穿戴装备{1}
    {
        get { return TextManager.GetString(528); }
    }
    public static string HEROEQUIPUI_2319_0//{0}没有找到合适的装备。
    {
        get { return TextManager.GetString(529); }
    }
    public static string HEROEQUIPUI_2319_1//{0}找到一件合适的装备为{1}
    {
        get { return TextManager.GetString(530); }
    }
    /// <summary>
    /// Index 531, the last HEROEQUIPUI_ entry, with three items.
    /// </summary>
    public static string HEROEQUIPUI_2319_2//{0}找到耐久度最高的{1}装备为{2}
    {
        get { return TextManager.GetString(531); }
    }
    /// <summary>
    /// Index 532, the only HEROGLYPHSUIROOT_ entry.
    /// </summary>
    public static string HEROGLYPHSUIROOT_38_0//组内第二位置
    {
        get { return TextManager.GetString(532); }
    }
    /// <summary>
    /// Index 533, with 534 for HERONEWSKILLUIDATA_. 533 takes one argument.
    /// </summary>
    public static string HERONEWSKILLUIDATA_107_0//技能解锁时间最改为10秒用于测试.{0} 
    {
        get { return TextManager.GetString(533); }
    }
    public static string HERONEWSKILLUIDATA_212_0//取消全部技能升级！
    {
        get { return TextManager.GetString(534); }
    }
    /// <summary>
    /// Index 535 starts HEROSKILLITEMUI_ at 535 to 544.
    /// </summary>
    public static string HEROSKILLITEMUI_112_0//last time is {0}
    {
        get { return TextManager.GetString(535); }
    }
    public static string HEROSKILLITEMUI_124_0//V departure success！
    {
        get { return TextManager.GetString(536); }
    }
    public static string HEROSKILLITEMUI_235_0//英雄技能升级变短
    {
        get { return TextManager.GetString(537); }
    }
    /// <summary>
    /// Index 538. Two items, {0} and {1}.
    /// </summary>
    public static string HEROSKILLITEMUI_250_0//设置变更可能出现自身技能等级不一致的情况{0},{1}
    {
        get { return TextManager.GetString(538); }
    }
    public static string HEROSKILLITEMUI_339_0//技能升级开始{0}
    {
        get { return TextManager.GetString(539); }
    }
    public static string HEROSKILLITEMUI_381_0//显示技能按损！
    {
        get { return TextManager.GetString(540); }
    }
    public static string HEROSKILLITEMUI_382_0//升级数据获取失败，可能已经达到最高等级！
    {
        get { return TextManager.GetString(541); }
    }
    public static string HEROSKILLITEMUI_397_0//DarkFire Succeed ！
    {
        get { return TextManager.GetString(542); }
    }
    public static string HEROSKILLITEMUI_398_0//Darkfire faild error del index repeat ！
    {
        get { return TextManager.GetString(543); }
    }
    public static string HEROSKILLITEMUI_406_0//技能升级状态恢复正常 ！
    {
        get { return TextManager.GetString(544); }
    }
    /// <summary>
    /// Index 545 starts HEROSUMMON_ at 545 to 556.
    /// </summary>
    public static string HEROSUMMON_575_0//{0}physical size bigger than typesize
    {
        get { return TextManager.GetString(545); }
    }
    public static string HEROSUMMON_825_0//角色wind走出视野重置{0}
    {
        get { return TextManager.GetString(546); }
    }
    public static string HEROSUMMON_829_0//角色Boost走出视野重置{0}
    {
        get { return TextManager.GetString(547); }
    }
    public static string HEROSUMMON_833_0//角色Energy走出视野重置{0}
    {
        get { return TextManager.GetString(548); }
    }
    public static string HEROSUMMON_837_0//角色Sing走出视野重置{0}
    {
        get { return TextManager.GetString(549); }
    }
    public static string HEROSUMMON_841_0//角色wings走出视野重置{0}
    {
        get { return TextManager.GetString(550); }
    }
    public static string HEROSUMMON_850_0//角色Boost{0}进入视野
    {
        get { return TextManager.GetString(551); }
    }
    public static string HEROSUMMON_854_0//角色Energy{0}进入视野
    {
        get { return TextManager.GetString(552); }
    }
    public static string HEROSUMMON_858_0//角色Sing{0}进入视野
    {
        get { return TextManager.GetString(553); }
    }
    public static string HEROSUMMON_862_0//角色guid{0}进入视野
    {
        get { return TextManager.GetString(554); }
    }
    public static string HEROSUMMON_866_0//角色wings{0}进入视野
    {
        get { return TextManager.GetString(555); }
    }
    /// <summary>
    /// Index 556, the last HEROSUMMON_ entry, with two items.
    /// </summary>
    public static string HEROSUMMON_870_0//角色Energy{0}进入视野 GroupId = {1}
    {
        get { return TextManager.GetString(556); }
    }
    /// <summary>
    /// Index 557 starts HEROUI_ at 557 to 567.
    /// </summary>
    public static string HEROUI_653_0//{0}职业武器{1}表格有问题
    {
        get { return TextManager.GetString(557); }
    }
    public static string HEROUI_686_0//装备闪屏{0}
    {
        get { return TextManager.GetString(558); }
    }
    public static string HEROUI_728_0//skillID不对！{0}
    {
        get { return TextManager.GetString(559); }
    }
    public static string HEROUI_790_0//第一次激活
    {
        get { return TextManager.GetString(560); }
    }
    public static string HEROUI_790_1//-1,从QtEquipment移除装备{0}
    {
        get { return TextManager.GetString(561); }
    }
    public static string HEROUI_790_2//-1,动画，并删除装备{0}
    {
        get { return TextManager.GetString(562); }
    }
    public static string HEROUI_792_0//不是第一次激活
    {
        get { return TextManager.GetString(563); }
    }
    public static string HEROUI_792_1//-1,动画，删除装备{0}
    {
        get { return TextManager.GetString(564); }
    }
    /// <summary>
    /// Index 565. {0} appears twice in the note, so one argument fills both spots. {1} means two
    /// arguments are needed.
    /// </summary>
    public static string HEROUI_809_1//原有武器特效{0} 按参数{1}替换武器特效{0}
    {
        get { return TextManager.GetString(565); }
    }
    public static string HEROUI_852_0//CurrentLevel: {0}
    {
        get { return TextManager.GetString(566); }
    }
    public static string HEROUI_856_0//SmallIcon:{0}
    {
        get { return TextManager.GetString(567); }
    }
    /// <summary>
    /// Index 568, with 569, for HEROUIDATA_. 569 takes two arguments.
    /// </summary>
    public static string HEROUIDATA_211_0//我要加点！血量高 - {0}
    {
        get { return TextManager.GetString(568); }
    }
    public static string HEROUIDATA_760_0//{0}队伍,核心栏位不对 {1}
    {
        get { return TextManager.GetString(569); }
    }
    /// <summary>
    /// Index 570. If the stored text is only "{0}", string.Format(text, x) returns x's string form
    /// and nothing else.
    /// </summary>
    public static string HEROUIGLYPHS_66_0//{0}
    {
        get { return TextManager.GetString(570); }
    }
    public static string HEROUIGLYPHS_162_0//技能出错误了{0}
    {
        get { return TextManager.GetString(571); }
    }
    /// <summary>
    /// Index 572 starts HEROUIGLYPHSCHUANCHENG_ at 572 to 583.
    /// </summary>
    public static string HEROUIGLYPHSCHUANCHENG_62_0//{0}，传承成功！
    {
        get { return TextManager.GetString(572); }
    }
    public static string HEROUIGLYPHSCHUANCHENG_87_0//keys{0}
    {
        get { return TextManager.GetString(573); }
    }
    public static string HEROUIGLYPHSCHUANCHENG_134_0//当前选中符文为空白，跳转前一个选择符文，符文组{0}
    {
        get { return TextManager.GetString(574); }
    }
    public static string HEROUIGLYPHSCHUANCHENG_232_0//breeding before send
    {
        get { return TextManager.GetString(575); }
    }
    /// <summary>
    /// Index 576. The same wording also sits on HEROEQUIPUI_859_0 at 498; editing one row does not
    /// touch the other.
    /// </summary>
    public static string HEROUIGLYPHSCHUANCHENG_272_0//{0} index item noneed loot
    {
        get { return TextManager.GetString(576); }
    }
    public static string HEROUIGLYPHSCHUANCHENG_277_0//{0} noneed with {1}
    {
        get { return TextManager.GetString(577); }
    }
    public static string HEROUIGLYPHSCHUANCHENG_284_0//{0} loot finish
    {
        get { return TextManager.GetString(578); }
    }
    public static string HEROUIGLYPHSCHUANCHENG_289_0//{0} loot item
    {
        get { return TextManager.GetString(579); }
    }
    public static string HEROUIGLYPHSCHUANCHENG_309_0//{0} is nouseing
    {
        get { return TextManager.GetString(580); }
    }
    public static string HEROUIGLYPHSCHUANCHENG_337_0//Empty Glyphs!
    {
        get { return TextManager.GetString(581); }
    }
    public static string HEROUIGLYPHSCHUANCHENG_339_0//检测到当前操作符文
    {
        get { return TextManager.GetString(582); }
    }
    public static string HEROUIGLYPHSCHUANCHENG_339_1//没有检测到当前操作符文
    {
        get { return TextManager.GetString(583); }
    }
    /// <summary>
    /// Index 584 starts HEROUIGLYPHSINFO_ at 584 to 604, 21 slots.
    /// </summary>
    public static string HEROUIGLYPHSINFO_53_0//拆分
    {
        get { return TextManager.GetString(584); }
    }
    public static string HEROUIGLYPHSINFO_55_0//熔炼
    {
        get { return TextManager.GetString(585); }
    }
    public static string HEROUIGLYPHSINFO_60_0//完成熔炼
    {
        get { return TextManager.GetString(586); }
    }
    public static string HEROUIGLYPHSINFO_62_0//装载
    {
        get { return TextManager.GetString(587); }
    }
    public static string HEROUIGLYPHSINFO_71_0//{0}已锁定，未重铸或强化
    {
        get { return TextManager.GetString(588); }
    }
    public static string HEROUIGLYPHSINFO_71_1//熔炼完成{0}
    {
        get { return TextManager.GetString(589); }
    }
    public static string HEROUIGLYPHSINFO_76_0//{0}已锁定
    {
        get { return TextManager.GetString(590); }
    }
    /// <summary>
    /// Index 591. Two items, {0} and {1}.
    /// </summary>
    public static string HEROUIGLYPHSINFO_112_0//{0}已锁定，未重铸或强化，最终保留下{1}个强化材料！
    {
        get { return TextManager.GetString(591); }
    }
    public static string HEROUIGLYPHSINFO_122_0//拆分成功！{0}
    {
        get { return TextManager.GetString(592); }
    }
    public static string HEROUIGLYPHSINFO_128_0//{0}已锁定，不可拆分！
    {
        get { return TextManager.GetString(593); }
    }
    /// <summary>
    /// Index 594 is declared after 128_0 at 593, so its slot comes before 118_1 at 595 regardless
    /// of suffix order.
    /// </summary>
    public static string HEROUIGLYPHSINFO_118_0//{0}terminat Train,slot empty and warng
    {
        get { return TextManager.GetString(594); }
    }
    public static string HEROUIGLYPHSINFO_118_1//{0}terminat Train,slot empty but no warng
    {
        get { return TextManager.GetString(595); }
    }
    public static string HEROUIGLYPHSINFO_176_0//{0}取消操作，{1}中符文已经改变，控制不由自己，请重新确定操作符文。
    {
        get { return TextManager.GetString(596); }
    }
    /// <summary>
    /// Index 597. Two items.
    /// </summary>
    public static string HEROUIGLYPHSINFO_200_1//{0}未锁定{1}个及以上符文重铸或强化！
    {
        get { return TextManager.GetString(597); }
    }
    public static string HEROUIGLYPHSINFO_200_2//当前选中符文{0}未检测到！
    {
        get { return TextManager.GetString(598); }
    }
    public static string HEROUIGLYPHSINFO_200_3//{0}已锁定符文数量不足！
    {
        get { return TextManager.GetString(599); }
    }
    public static string HEROUIGLYPHSINFO_207_0//非重铸不可重新随机自由刻印！
    {
        get { return TextManager.GetString(600); }
    }
    public static string HEROUIGLYPHSINFO_209_0//{0}没本轮前后变化太大
    {
        get { return TextManager.GetString(601); }
    }
    public static string HEROUIGLYPHSINFO_209_1//强化后的值：{0}
    {
        get { return TextManager.GetString(602); }
    }
    public static string HEROUIGLYPHSINFO_221_0//强化失败次数太多,保底机制生效！
    {
        get { return TextManager.GetString(603); }
    }
    public static string HEROUIGLYPHSINFO_232_0//强化材料{0}不存在，检查强化符文表中是否有该强化材料！
    {
        get { return TextManager.GetString(604); }
    }
    /// <summary>
    /// Index 605 starts HEROUIGLYPHSINFO2_ at 605 to 610.
    /// </summary>
    public static string HEROUIGLYPHSINFO2_233_0//符文强化失败！
    {
        get { return TextManager.GetString(605); }
    }
    public static string HEROUIGLYPHSINFO2_233_1//产生暴击！
    {
        get { return TextManager.GetString(606); }
    }
    public static string HEROUIGLYPHSINFO2_234_0//强化失败次数{0}
    {
        get { return TextManager.GetString(607); }
    }
    public static string HEROUIGLYPHSINFO2_277_0//本轮消耗材料{0}个
    {
        get { return TextManager.GetString(608); }
    }
    public static string HEROUIGLYPHSINFO2_277_1//符文{0}
    {
        get { return TextManager.GetString(609); }
    }
    public static string HEROUIGLYPHSINFO2_291_0//重铸后的值：{0}
    {
        get { return TextManager.GetString(610); }
    }
    /// <summary>
    /// Index 611 starts HEROUIGLYPHSINTENSIFY_ at 611 to 615. This one has four items.
    /// </summary>
    public static string HEROUIGLYPHSINTENSIFY_106_0//第一点枚数话材料key {0} 数量{1} 强度词条id：{2} 强度值{3}
    {
        get { return TextManager.GetString(611); }
    }
    public static string HEROUIGLYPHSINTENSIFY_137_0//第四点枚数话材料key {0} 数量{1} 强度词条id：{2} 强度值{3}
    {
        get { return TextManager.GetString(612); }
    }
    public static string HEROUIGLYPHSINTENSIFY_192_0//开始自动附加强度词条消耗强度循环第{0}轮
    {
        get { return TextManager.GetString(613); }
    }
    public static string HEROUIGLYPHSINTENSIFY_198_0//开始自动附加强度词条消耗强度循环第{0}轮 {1}
    {
        get { return TextManager.GetString(614); }
    }
    /// <summary>
    /// Index 615. Two items, a current value and a maximum.
    /// </summary>
    public static string HEROUIGLYPHSINTENSIFY_203_0//符文强度值{0}最大值为{1}！不可附加强度条目！
    {
        get { return TextManager.GetString(615); }
    }
    /// <summary>
    /// Index 616 starts HEROUIGLYPHSITEM_ at 616 to 626. This one has three items.
    /// </summary>
    public static string HEROUIGLYPHSITEM_38_0//{0}符文强化状态刷新！{1},位置：{2}
    {
        get { return TextManager.GetString(616); }
    }
    public static string HEROUIGLYPHSITEM_91_0//进入失败状态false
    {
        get { return TextManager.GetString(617); }
    }
    public static string HEROUIGLYPHSITEM_91_1//既不是失败状态false也不是成功状态true，异常情况
    {
        get { return TextManager.GetString(618); }
    }
    /// <summary>
    /// Index 619. The same note also sits on 623, and 620 matches 624. They are two pairs of
    /// distinct rows.
    /// </summary>
    public static string HEROUIGLYPHSITEM_91_2//{0}作为失败次数区域刷新！3
    {
        get { return TextManager.GetString(619); }
    }
    public static string HEROUIGLYPHSITEM_91_3//{0}位置：{1}4
    {
        get { return TextManager.GetString(620); }
    }
    public static string HEROUIGLYPHSITEM_96_0//进入失败状态true
    {
        get { return TextManager.GetString(621); }
    }
    public static string HEROUIGLYPHSITEM_96_1//进入成功状态true
    {
        get { return TextManager.GetString(622); }
    }
    public static string HEROUIGLYPHSITEM_96_2//{0}作为失败次数区域刷新！3
    {
        get { return TextManager.GetString(623); }
    }
    public static string HEROUIGLYPHSITEM_96_3//{0}位置：{1}4
    {
        get { return TextManager.GetString(624); }
    }
    /// <summary>
    /// Index 625, with 626 as the matching entry; each takes three items.
    /// </summary>
    public static string HEROUIGLYPHSITEM_106_0//{0}重铸状态已更改{1},位置：{2}
    {
        get { return TextManager.GetString(625); }
    }
    public static string HEROUIGLYPHSITEM_178_0//{0}强化状态已更改{1},位置：{2}
    {
        get { return TextManager.GetString(626); }
    }
    /// <summary>
    /// Index 627 starts HEROUIGLYPHSRONGLIAN_ at 627 to 631.
    /// </summary>
    public static string HEROUIGLYPHSRONGLIAN_51_0//拆分#熔炼
    {
        get { return TextManager.GetString(627); }
    }
    public static string HEROUIGLYPHSRONGLIAN_165_0//{0}个熔炼成功
    {
        get { return TextManager.GetString(628); }
    }
    public static string HEROUIGLYPHSRONGLIAN_174_0//{0}个拆分成功
    {
        get { return TextManager.GetString(629); }
    }
    public static string HEROUIGLYPHSRONGLIAN_178_0//熔炼出来但湮灭了{0}级以上的符文
    {
        get { return TextManager.GetString(630); }
    }
    /// <summary>
    /// Index 631. A lone item again, like 570.
    /// </summary>
    public static string HEROUIGLYPHSRONGLIAN_203_0//{0}
    {
        get { return TextManager.GetString(631); }
    }
    /// <summary>
    /// Index 632, with 633, for HEROUIGLYPHSSELECT_. Neither note has a placeholder.
    /// </summary>
    public static string HEROUIGLYPHSSELECT_25_0//戒定真如
    {
        get { return TextManager.GetString(632); }
    }
    public static string HEROUIGLYPHSSELECT_36_0//6个防御符文词条的触发效果（增伤，扣血，扣血比例，眩晕，无敌，银币）各自增加技能等级1级
    {
        get { return TextManager.GetString(633); }
    }
    /// <summary>
    /// Index 634 starts HEROUIGLYPHSXILIAN_ at 634 to 650, 17 slots.
    /// </summary>
    public static string HEROUIGLYPHSXILIAN_45_0//洗炼
    {
        get { return TextManager.GetString(634); }
    }
    public static string HEROUIGLYPHSXILIAN_139_0//洗炼出来{0}个
    {
        get { return TextManager.GetString(635); }
    }
    public static string HEROUIGLYPHSXILIAN_171_0//第一点枚数话材料key {0} 数量{1}
    {
        get { return TextManager.GetString(636); }
    }
    public static string HEROUIGLYPHSXILIAN_176_0//第一点枚数话符文{0}信息{1}
    {
        get { return TextManager.GetString(637); }
    }
    public static string HEROUIGLYPHSXILIAN_177_0//消耗材料刷新
    {
        get { return TextManager.GetString(638); }
    }
    /// <summary>
    /// Index 639. {4} appears before {1} in the note, which is allowed in composite formatting.
    /// Five arguments are needed, and output order follows the text, not the argument list.
    /// </summary>
    public static string HEROUIGLYPHSXILIAN_202_0//{0}符文洗炼材料消耗为{4}{1}万， 数量{2}，有百分之10的符文会洗炼{3}级以上的
    {
        get { return TextManager.GetString(639); }
    }
    public static string HEROUIGLYPHSXILIAN_211_0//{0}不是补充符文
    {
        get { return TextManager.GetString(640); }
    }
    public static string HEROUIGLYPHSXILIAN_211_1//针对{0}的补充符文信息{1}{2}{3}
    {
        get { return TextManager.GetString(641); }
    }
    public static string HEROUIGLYPHSXILIAN_220_0//{0}符文是补充符文{1}，当前徐连符文是{2}
    {
        get { return TextManager.GetString(642); }
    }
    /// <summary>
    /// Index 643. HEROUIGLYPHSXILIAN_226_0 at 644 carries the same note.
    /// </summary>
    public static string HEROUIGLYPHSXILIAN_220_1//补充符文info{0}
    {
        get { return TextManager.GetString(643); }
    }
    public static string HEROUIGLYPHSXILIAN_226_0//补充符文info{0}
    {
        get { return TextManager.GetString(644); }
    }
    public static string HEROUIGLYPHSXILIAN_233_0//具有强大的传统武侠技艺--分筋错骨
    {
        get { return TextManager.GetString(645); }
    }
    public static string HEROUIGLYPHSXILIAN_233_1//传说中的林间好汉--出生入死
    {
        get { return TextManager.GetString(646); }
    }
    public static string HEROUIGLYPHSXILIAN_233_2//具有强大的传统武侠技艺--内功
    {
        get { return TextManager.GetString(647); }
    }
    public static string HEROUIGLYPHSXILIAN_246_0//未锁定{0}级及以上符文洗炼{1}个！
    {
        get { return TextManager.GetString(648); }
    }
    public static string HEROUIGLYPHSXILIAN_246_1//已锁定符文数量不足{0}个！
    {
        get { return TextManager.GetString(649); }
    }
    public static string HEROUIGLYPHSXILIAN_260_0//{0}符文词条不属于前置词条{1}
    {
        get { return TextManager.GetString(650); }
    }
    /// <summary>
    /// Index 651 starts BATTLEUI_ at 651 to 670, 20 slots.
    /// </summary>
    public static string BATTLEUI_518_0//我方战力：{0}
    {
        get { return TextManager.GetString(651); }
    }
    public static string BATTLEUI_571_0//hudMaxValue or surplusHp is 0{0}
    {
        get { return TextManager.GetString(652); }
    }
    public static string BATTLEUI_575_0//_playerHudGridList{0}行异常
    {
        get { return TextManager.GetString(653); }
    }
    public static string BATTLEUI_731_0//{0} _pvpBossHudCurrentValue : {1}
    {
        get { return TextManager.GetString(654); }
    }
    /// <summary>
    /// Index 655. Three items.
    /// </summary>
    public static string BATTLEUI_733_0//{0}Max : {1}  Cur :{2}
    {
        get { return TextManager.GetString(655); }
    }
    public static string BATTLEUI_735_0//{0} hudMaxValue is 0
    {
        get { return TextManager.GetString(656); }
    }
    public static string BATTLEUI_731_1//invoke generate boss fightionvalue increase
    {
        get { return TextManager.GetString(657); }
    }
    public static string BATTLEUI_733_1//increase death boss hp to max {0}
    {
        get { return TextManager.GetString(658); }
    }
    public static string BATTLEUI_735_1//_pvpBossHudCurrentValue is zero
    {
        get { return TextManager.GetString(659); }
    }
    public static string BATTLEUI_1219_0//{0}号英雄执行发生异常!
    {
        get { return TextManager.GetString(660); }
    }
    public static string BATTLEUI_1219_1//没有找到对应的技能列表
    {
        get { return TextManager.GetString(661); }
    }
    public static string BATTLEUI_1219_2//没有找到对应的技能信息
    {
        get { return TextManager.GetString(662); }
    }
    public static string BATTLEUI_1219_3//技能发动失败！
    {
        get { return TextManager.GetString(663); }
    }
    /// <summary>
    /// Index 664, with 665 as its pair. Each takes one argument.
    /// </summary>
    public static string BATTLEUI_1864_0//20万怪物兽' 提前结束fighter surplusHp! : {0}
    {
        get { return TextManager.GetString(664); }
    }
    public static string BATTLEUI_1864_1//20万怪物兽' 提前结束ally currentValue! : {0}
    {
        get { return TextManager.GetString(665); }
    }
    public static string BATTLEUI_1999_0//总输出：{0}
    {
        get { return TextManager.GetString(666); }
    }
    public static string BATTLEUI_2005_0//普攻数值：{0}
    {
        get { return TextManager.GetString(667); }
    }
    /// <summary>
    /// Index 668, with 669 carrying the same note as a separate row.
    /// </summary>
    public static string BATTLEUI_2219_0//和服务器验证不一致，接着打吧，也许会进入战斗循环的呢同志们 {0}
    {
        get { return TextManager.GetString(668); }
    }
    public static string BATTLEUI_2220_0//和服务器验证不一致，接着打吧，也许会进入战斗循环的呢同志们 {0}
    {
        get { return TextManager.GetString(669); }
    }
    public static string BATTLEUI_3159_0//userData is nil
    {
        get { return TextManager.GetString(670); }
    }
    /// <summary>
    /// Index 671 starts the HUD_ entries at 671 to 697. None of the HUD_ notes from 671 to 694 has
    /// a placeholder.
    /// </summary>
    public static string HUD_956_0//标题任务指向1-1
    {
        get { return TextManager.GetString(671); }
    }
    public static string HUD_958_0//标题任务指向召唤
    {
        get { return TextManager.GetString(672); }
    }
    public static string HUD_960_0//标题任务指向队伍
    {
        get { return TextManager.GetString(673); }
    }
    public static string HUD_962_0//标题任务指向技能
    {
        get { return TextManager.GetString(674); }
    }
    public static string HUD_964_0//标题任务指向使用技能
    {
        get { return TextManager.GetString(675); }
    }
    public static string HUD_966_0//标题任务指向符文等级
    {
        get { return TextManager.GetString(676); }
    }
    public static string HUD_968_0//标题任务指向会盟地图
    {
        get { return TextManager.GetString(677); }
    }
    public static string HUD_970_0//标题任务指向竞技场等级
    {
        get { return TextManager.GetString(678); }
    }
    public static string HUD_972_0//标题任务指向升级祭坛
    {
        get { return TextManager.GetString(679); }
    }
    public static string HUD_974_0//标题任务指向召唤祭坛
    {
        get { return TextManager.GetString(680); }
    }
    public static string HUD_976_0//标题任务指向购买道具
    {
        get { return TextManager.GetString(681); }
    }
    public static string HUD_978_0//标题任务指向怪兽考研
    {
        get { return TextManager.GetString(682); }
    }
    public static string HUD_980_0//标题任务指向激活怪物
    {
        get { return TextManager.GetString(683); }
    }
    public static string HUD_982_0//标题任务指向进化怪物
    {
        get { return TextManager.GetString(684); }
    }
    public static string HUD_984_0//标题任务指向重生
    {
        get { return TextManager.GetString(685); }
    }
    public static string HUD_986_0//标题任务指向破石      
    {
        get { return TextManager.GetString(686); }
    }
    public static string HUD_990_0//标题任务指向无尽战场
    {
        get { return TextManager.GetString(687); }
    }
    public static string HUD_992_0//标题任务指向占星天桥
    {
        get { return TextManager.GetString(688); }
    }
    public static string HUD_994_0//标题任务指向万阶天梯
    {
        get { return TextManager.GetString(689); }
    }
    public static string HUD_996_0//标题任务指向英雄突破
    {
        get { return TextManager.GetString(690); }
    }
    public static string HUD_998_0//标题任务指向怪兽图赡
    {
        get { return TextManager.GetString(691); }
    }
    public static string HUD_1000_0//标题任务指向增幅符
    {
        get { return TextManager.GetString(692); }
    }
    public static string HUD_1002_0//标题任务指向研读
    {
        get { return TextManager.GetString(693); }
    }
    public static string HUD_1004_0//标题任务指向会盟灯
    {
        get { return TextManager.GetString(694); }
    }
    /// <summary>
    /// Index 695 sits between HUD_1004_0 at 694 and HUD_1006_0 at 696, because slots follow
    /// declaration order.
    /// </summary>
    public static string HUD_TIP_ONLYSUMMON//不是在召唤小人
    {
        get { return TextManager.GetString(695); }
    }
    public static string HUD_1006_0//标题任务指向商店
    {
        get { return TextManager.GetString(696); }
    }
    /// <summary>
    /// Index 697, the last of the HUD_ block.
    /// </summary>
    public static string HUD_TIP_NOCHANGE//战斗未结束不允许跳转
    {
        get { return TextManager.GetString(697); }
    }
    /// <summary>
    /// Index 698 starts ARENAUI_ at 698 to 705. ARENAUI_RANK_REWARD_REACH reads 1499.
    /// </summary>
    public static string ARENAUI_324_0//领取第{0}个达标奖
    {
        get { return TextManager.GetString(698); }
    }
    public static string ARENAUI_400_0//新增{0}块[]购买英雄
    {
        get { return TextManager.GetString(699); }
    }
    public static string ARENAUI_404_0//新增{0}块[]购买祈愿
    {
        get { return TextManager.GetString(700); }
    }
    public static string ARENAUI_408_0//新增{0}块[]弹出提示
    {
        get { return TextManager.GetString(701); }
    }
    public static string ARENAUI_788_0//允许挑战次数仅剩{0}次
    {
        get { return TextManager.GetString(702); }
    }
    public static string ARENAUI_COMPLETE//今日达标奖已全部领取完毕
    {
        get { return TextManager.GetString(703); }
    }
    /// <summary>
    /// Index 704, with 705 below. Each takes one VIP-level argument.
    /// </summary>
    public static string ARENAUI_ADD_FIGHT_TIME_VIP//需VIP到达{0}才可增加挑战次数
    {
        get { return TextManager.GetString(704); }
    }
    public static string ARENAUI_RESET_FIGHT_TIME_VIP//需VIP到达{0}才可重置挑战时间
    {
        get { return TextManager.GetString(705); }
    }
    /// <summary>
    /// Index 706 starts CAMPAIGNDETAILUI_ at 706 to 713. 707 repeats this note as its own row.
    /// </summary>
    public static string CAMPAIGNDETAILUI_134_0//通关后所有怪物[00ff00]增加{0}的经验值。[-]
    {
        get { return TextManager.GetString(706); }
    }
    public static string CAMPAIGNDETAILUI_143_0//通关后所有怪物[00ff00]增加{0}的经验值。[-]
    {
        get { return TextManager.GetString(707); }
    }
    public static string CAMPAIGNDETAILUI_212_0//角{0}通关奖励{1}
    {
        get { return TextManager.GetString(708); }
    }
    public static string CAMPAIGNDETAILUI_212_1//每日挑战次数减少
    {
        get { return TextManager.GetString(709); }
    }
    public static string CAMPAIGNDETAILUI_308_0//pass function translate error
    {
        get { return TextManager.GetString(710); }
    }
    public static string CAMPAIGNDETAILUI_484_0//系统提示：普通战役里，同一波怪物，同一个怪，每一只的血或攻击力都不一样。（战斗中攻击动作和技能动作除外）
    {
        get { return TextManager.GetString(711); }
    }
    public static string CAMPAIGNDETAILUI_484_50//系统提示：无尽之旅里，同一波怪物，同一个怪，每一只的血或攻击力都不一样。（战斗中攻击动作和技能动作除外）
    {
        get { return TextManager.GetString(712); }
    }
    public static string CAMPAIGNDETAILUI_488_0//系统提示：同名怪硬度（血量、抗性、护甲等）시共通。
    {
        get { return TextManager.GetString(713); }
    }
    /// <summary>
    /// Index 714. Four items, {0} to {3}; the percent signs after them are literal.
    /// </summary>
    public static string CAMPAIGNITEMUI_189_0//突袭开启，本战役所有角色{0}的攻击力加成{1}％，血量加成{2}％，防御力加成{3}％。
    {
        get { return TextManager.GetString(714); }
    }
    public static string CAMPAIGNITEMUI_203_0//飞升开启，本战役所有角色{0}增加{1}的经验值。
    {
        get { return TextManager.GetString(715); }
    }
    /// <summary>
    /// Index 716, the only CAMPAIGNMAPITEMUI_ entry.
    /// </summary>
    public static string CAMPAIGNMAPITEMUI_132_0//{0}目标章节怪物遍历
    {
        get { return TextManager.GetString(716); }
    }
    /// <summary>
    /// Index 717 starts CAMPAIGNUI_ at 717 to 721, while CAMPAIGNUI_258_1 reads 1534. This one has
    /// three items.
    /// </summary>
    public static string CAMPAIGNUI_258_0//session : {0} type : {1} mapNumber : {2} from System
    {
        get { return TextManager.GetString(717); }
    }
    public static string CAMPAIGNUI_504_0//Burning pipe is full ,do not add it for a group.
    {
        get { return TextManager.GetString(718); }
    }
    public static string CAMPAIGNUI_510_0//Sky pipe is full ,do not add it for a group.
    {
        get { return TextManager.GetString(719); }
    }
    public static string CAMPAIGNUI_516_0//Water pipe is full ,do not add it for a group.
    {
        get { return TextManager.GetString(720); }
    }
    public static string CAMPAIGNUI_599_0//取到为空的groups
    {
        get { return TextManager.GetString(721); }
    }
    /// <summary>
    /// Index 722 starts HEROTRIALUI_ at 722 to 733.
    /// </summary>
    public static string HEROTRIALUI_248_0//cur{0}
    {
        get { return TextManager.GetString(722); }
    }
    public static string HEROTRIALUI_288_0//psv{0}
    {
        get { return TextManager.GetString(723); }
    }
    public static string HEROTRIALUI_309_0//第一个item刷+银币效果数字:{0}
    {
        get { return TextManager.GetString(724); }
    }
    public static string HEROTRIALUI_309_1//第一个item数字:{0}
    {
        get { return TextManager.GetString(725); }
    }
    public static string HEROTRIALUI_311_0//第二个item刷+金币效果数字:{0}
    {
        get { return TextManager.GetString(726); }
    }
    public static string HEROTRIALUI_315_0//第三个item刷+星星效果数字:{0}
    {
        get { return TextManager.GetString(727); }
    }
    public static string HEROTRIALUI_317_0//第四个item刷+英雄精魂效果数字:{0}
    {
        get { return TextManager.GetString(728); }
    }
    public static string HEROTRIALUI_324_0//第五个item刷+符文精魂效果数字:{0}
    {
        get { return TextManager.GetString(729); }
    }
    public static string HEROTRIALUI_329_0//第六个item刷+符文材料效果数字:{0}
    {
        get { return TextManager.GetString(730); }
    }
    public static string HEROTRIALUI_334_0//第七个item刷+头像I数组 效果数字:{0}
    {
        get { return TextManager.GetString(731); }
    }
    public static string HEROTRIALUI_338_0//调用一键分解----并没有调用UPDATEUI的展示
    {
        get { return TextManager.GetString(732); }
    }
    public static string HEROTRIALUI_426_0//没有找到对应对象的奖励信息！
    {
        get { return TextManager.GetString(733); }
    }
    /// <summary>
    /// Index 734. Two items, then 735 for the other LEVELCAMPAIGNUI_ entry.
    /// </summary>
    public static string LEVELCAMPAIGNUI_145_0//等级试炼[00ff00]增加{0}{1}级的经验值。[-]
    {
        get { return TextManager.GetString(734); }
    }
    public static string LEVELCAMPAIGNUI_516_0//key{0}
    {
        get { return TextManager.GetString(735); }
    }
    /// <summary>
    /// Index 736 starts LEVELUI_, which covers 736 through 786, 51 slots. 738 and 739 repeat this
    /// note as separate rows.
    /// </summary>
    public static string LEVELUI_137_0//伤害最高：{0}
    {
        get { return TextManager.GetString(736); }
    }
    public static string LEVELUI_138_0//请使用摇杆控制英雄
    {
        get { return TextManager.GetString(737); }
    }
    public static string LEVELUI_139_0//伤害最高：{0}
    {
        get { return TextManager.GetString(738); }
    }
    public static string LEVELUI_140_0//伤害最高：{0}
    {
        get { return TextManager.GetString(739); }
    }
    public static string LEVELUI_981_1//{0}Clos.... Language{1}
    {
        get { return TextManager.GetString(740); }
    }
    public static string LEVELUI_992_0//通关失败
    {
        get { return TextManager.GetString(741); }
    }
    public static string LEVELUI_992_1//通关成功
    {
        get { return TextManager.GetString(742); }
    }
    public static string LEVELUI_996_1//前端战报计算完成
    {
        get { return TextManager.GetString(743); }
    }
    public static string LEVELUI_1052_0//最终伤害{0}
    {
        get { return TextManager.GetString(744); }
    }
    public static string LEVELUI_1118_0//globalConfig 未初始化
    {
        get { return TextManager.GetString(745); }
    }
    public static string LEVELUI_1118_1//第一式:{0}
    {
        get { return TextManager.GetString(746); }
    }
    public static string LEVELUI_1118_2//攻击伤害固定倍数:基础伤害*1
    {
        get { return TextManager.GetString(747); }
    }
    public static string LEVELUI_1118_3//不保留
    {
        get { return TextManager.GetString(748); }
    }
    public static string LEVELUI_1118_4//第二式:{0}
    {
        get { return TextManager.GetString(749); }
    }
    /// <summary>
    /// Index 750. The multipliers in the note are text only; no arithmetic happens in this class.
    /// </summary>
    public static string LEVELUI_1118_5//十次攻击固定  1*1*1*1*1*1*1*8~20*2.55。
    {
        get { return TextManager.GetString(750); }
    }
    public static string LEVELUI_1118_6//不保留
    {
        get { return TextManager.GetString(751); }
    }
    public static string LEVELUI_1118_7//第三式:{0}
    {
        get { return TextManager.GetString(752); }
    }
    /// <summary>
    /// Index 753. 748, 751 and 754 carry near-identical notes in separate rows.
    /// </summary>
    public static string LEVELUI_1118_8//不保留。
    {
        get { return TextManager.GetString(753); }
    }
    public static string LEVELUI_1118_9//不保留
    {
        get { return TextManager.GetString(754); }
    }
    public static string LEVELUI_1119_0//damagesumOne：{0}
    {
        get { return TextManager.GetString(755); }
    }
    public static string LEVELUI_1119_1//damagesumTwo：{0}
    {
        get { return TextManager.GetString(756); }
    }
    public static string LEVELUI_1119_2//damagesumThree：{0}
    {
        get { return TextManager.GetString(757); }
    }
    public static string LEVELUI_1119_3//damagesumOneBatter：{0}
    {
        get { return TextManager.GetString(758); }
    }
    public static string LEVELUI_1119_4//damagesumTwoBatter：{0}
    {
        get { return TextManager.GetString(759); }
    }
    public static string LEVELUI_1119_5//damagesumThreeBatter：{0}
    {
        get { return TextManager.GetString(760); }
    }
    public static string LEVELUI_1119_6//三个技能总占比P为{0}
    {
        get { return TextManager.GetString(761); }
    }
    public static string LEVELUI_1119_7//基础流程，不分段,伤害计算公式从基础伤害到最大伤害为止，
    {
        get { return TextManager.GetString(762); }
    }
    public static string LEVELUI_1119_8//正常的情况下暴击率为当前的99.9999百分之。十倍等于100%暴击率使用99.99999为基数
    {
        get { return TextManager.GetString(763); }
    }
    public static string LEVELUI_1119_9//百分之10864720为数错误的数据使用了欺骗手段！使用99999999为基数
    {
        get { return TextManager.GetString(764); }
    }
    public static string LEVELUI_1119_10//暴击率：{0}
    {
        get { return TextManager.GetString(765); }
    }
    public static string LEVELUI_1119_11//验证正确
    {
        get { return TextManager.GetString(766); }
    }
    public static string LEVELUI_1119_12//验证不正确
    {
        get { return TextManager.GetString(767); }
    }
    public static string LEVELUI_1283_0//英雄攻击状态:{0}
    {
        get { return TextManager.GetString(768); }
    }
    /// <summary>
    /// Index 769, with 770 as its pair. Each takes two arguments, a position and a time.
    /// </summary>
    public static string LEVELUI_1912_0//k = 0，时 _initTimeList 的第i={0}个为 ：{1}秒
    {
        get { return TextManager.GetString(769); }
    }
    public static string LEVELUI_1912_1//k = 1，时 _initTimeList 的第i={0}个为 ：{1}秒
    {
        get { return TextManager.GetString(770); }
    }
    public static string LEVELUI_3541_0//下一只boss时间：{0}
    {
        get { return TextManager.GetString(771); }
    }
    public static string LEVELUI_3571_0//怪物ID为{0}下一波工蜂时间{1}
    {
        get { return TextManager.GetString(772); }
    }
    /// <summary>
    /// Index 773. One item; the bracketed name in the note is plain text under composite
    /// formatting.
    /// </summary>
    public static string LEVELUI_3602_0//Boss左边[747HellRaiser]火线兽来临时间为{0}
    {
        get { return TextManager.GetString(773); }
    }
    public static string LEVELUI_3602_1//Boss发的兽为:[NegativeDamager]防线兽
    {
        get { return TextManager.GetString(774); }
    }
    public static string LEVELUI_3602_2//Boss左边发来的[747HellRaiser]火线兽
    {
        get { return TextManager.GetString(775); }
    }
    public static string LEVELUI_3647_0//怪物ID为{0}达到血量召唤的条件准备召唤{1},{2}只
    {
        get { return TextManager.GetString(776); }
    }
    public static string LEVELUI_3722_0//计算转生数量{0}
    {
        get { return TextManager.GetString(777); }
    }
    /// <summary>
    /// Index 778. Three items.
    /// </summary>
    public static string LEVELUI_4504_0//时间{0}下一波来临的有{1}只怪物 和怪物波ID{2}
    {
        get { return TextManager.GetString(778); }
    }
    public static string LEVELUI_4527_0//怪物ID{0}的波{1}尽快
    {
        get { return TextManager.GetString(779); }
    }
    public static string LEVELUI_5428_0//m_eSkillStatute{0}
    {
        get { return TextManager.GetString(780); }
    }
    public static string LEVELUI_5586_0//channelUpdate.timeInSecondsBeforeEnd{0}
    {
        get { return TextManager.GetString(781); }
    }
    public static string LEVELUI_5587_0//channelUpdate.fTime{0}
    {
        get { return TextManager.GetString(782); }
    }
    public static string LEVELUI_5594_0//strPresion{0}
    {
        get { return TextManager.GetString(783); }
    }
    public static string LEVELUI_5595_0//channelUpdate.fTimeSum{0}
    {
        get { return TextManager.GetString(784); }
    }
    public static string LEVELUI_5599_0//strLastTimeRate{0}
    {
        get { return TextManager.GetString(785); }
    }
    public static string LEVELUI_5600_0//channelUpdate.progress{0}
    {
        get { return TextManager.GetString(786); }
    }
    /// <summary>
    /// Index 787 starts LEVELUIHEROHEADONCLICK_ at 787 to 790.
    /// </summary>
    public static string LEVELUIHEROHEADONCLICK_71_0//更换皮肤
    {
        get { return TextManager.GetString(787); }
    }
    public static string LEVELUIHEROHEADONCLICK_84_0//ResID{0}
    {
        get { return TextManager.GetString(788); }
    }
    public static string LEVELUIHEROHEADONCLICK_89_0//MonsterId{0}
    {
        get { return TextManager.GetString(789); }
    }
    public static string LEVELUIHEROHEADONCLICK_104_0//更换皮肤Success
    {
        get { return TextManager.GetString(790); }
    }
    /// <summary>
    /// Index 791 starts LINEUPUI_ at 791 to 803. LINEUPUIDATA_234_0 follows at 804.
    /// </summary>
    public static string LINEUPUI_323_0//tenclicktest{0}
    {
        get { return TextManager.GetString(791); }
    }
    public static string LINEUPUI_342_0//folder{0}，时会盟地图物体名字为{1}
    {
        get { return TextManager.GetString(792); }
    }
    public static string LINEUPUI_344_0//rockets{0}
    {
        get { return TextManager.GetString(793); }
    }
    public static string LINEUPUI_464_0//—fix created build object！
    {
        get { return TextManager.GetString(794); }
    }
    public static string LINEUPUI_469_0//雨一件ies0_60072{0}
    {
        get { return TextManager.GetString(795); }
    }
    public static string LINEUPUI_470_0//雨一件ies0_60070{0}
    {
        get { return TextManager.GetString(796); }
    }
    public static string LINEUPUI_476_0//zhaohuan成功
    {
        get { return TextManager.GetString(797); }
    }
    public static string LINEUPUI_480_0//and then the{0}
    {
        get { return TextManager.GetString(798); }
    }
    public static string LINEUPUI_484_0//we can th{0}
    {
        get { return TextManager.GetString(799); }
    }
    public static string LINEUPUI_489_0//tenclamp{0}
    {
        get { return TextManager.GetString(800); }
    }
    public static string LINEUPUI_502_0//先知这里在CS成功{0}
    {
        get { return TextManager.GetString(801); }
    }
    public static string LINEUPUI_506_0//CreateBuild我们在CS成功{0}
    {
        get { return TextManager.GetString(802); }
    }
    public static string LINEUPUI_517_0//Create{0}
    {
        get { return TextManager.GetString(803); }
    }
    public static string LINEUPUIDATA_234_0//sht{0}
    {
        get { return TextManager.GetString(804); }
    }
    /// <summary>
    /// Index 805, the only MAPAIRSHIP_ entry.
    /// </summary>
    public static string MAPAIRSHIP_276_0//飞船默认点ID : {0}
    {
        get { return TextManager.GetString(805); }
    }
    /// <summary>
    /// Index 806 starts MAPMONSTERUI_ at 806 to 809. This one has two items.
    /// </summary>
    public static string MAPMONSTERUI_471_0//sceneobj name : {0} level : {1} 見分歧
    {
        get { return TextManager.GetString(806); }
    }
    /// <summary>
    /// Index 807. Three items; the square brackets around two of them are literal.
    /// </summary>
    public static string MAPMONSTERUI_481_0//clickNode:point[{0}:{1}]->position{2}
    {
        get { return TextManager.GetString(807); }
    }
    public static string MAPMONSTERUI_WEIKAIFANG//该章节未开放
    {
        get { return TextManager.GetString(808); }
    }
    public static string MAPMONSTERUI_LEVEL_OPEN//该物品价值{0}元宝
    {
        get { return TextManager.GetString(809); }
    }
    /// <summary>
    /// Index 810 starts MAPSYSTEM_ at 810 to 817.
    /// </summary>
    public static string MAPSYSTEM_530_0//tenclick目的MapID{0}NodeID{1}distance{2}
    {
        get { return TextManager.GetString(810); }
    }
    public static string MAPSYSTEM_1085_0//目的MapID{0}NodeID{1}distance{2}
    {
        get { return TextManager.GetString(811); }
    }
    public static string MAPSYSTEM_1323_0//_path[_pathIdx]destMapId{0}_pathIdx{1}pathidx{2}
    {
        get { return TextManager.GetString(812); }
    }
    public static string MAPSYSTEM_1329_0//来自于点击次数底{0}线路还有{1}格
    {
        get { return TextManager.GetString(813); }
    }
    public static string MAPSYSTEM_1343_0//来自于地图{0}与物体{1}的距离{2}
    {
        get { return TextManager.GetString(814); }
    }
    public static string MAPSYSTEM_1347_0//来自于地图{0}点击对象名称{1}followDistance{2}
    {
        get { return TextManager.GetString(815); }
    }
    /// <summary>
    /// Index 816. Five items, {0} to {4}.
    /// </summary>
    public static string MAPSYSTEM_1360_0//来自于地图{0}点击对象Id{1}i{2}followDistance{3}状态{4}
    {
        get { return TextManager.GetString(816); }
    }
    public static string MAPSYSTEM_1373_0//MapID---->{0}_autoMove目的地矩阵roleWorldTrans_t{1}
    {
        get { return TextManager.GetString(817); }
    }
    /// <summary>
    /// Index 818. Two items, then PVPBATTLEUI_ begins at 819.
    /// </summary>
    public static string MAPTOUCHMANAGER_473_0//完成服务器主会点击数量瓦片{0}ID{1}
    {
        get { return TextManager.GetString(818); }
    }
    public static string PVPBATTLEUI_279_0//aaa --info：{0}--customEvent{1}
    {
        get { return TextManager.GetString(819); }
    }
    public static string PVPBATTLEUI_354_0//ARENA_PVP_FINDING=寻找对手
    {
        get { return TextManager.GetString(820); }
    }
    public static string PVPBATTLEUI_358_0//ARENA_PVP_CANCEL=取消
    {
        get { return TextManager.GetString(821); }
    }
    /// <summary>
    /// Index 822 starts PVPUI_ at 822 to 826.
    /// </summary>
    public static string PVPUI_108_0//战力菜根：{0}
    {
        get { return TextManager.GetString(822); }
    }
    public static string PVPUI_235_0//LocalContextMgr:LoadPVPData
    {
        get { return TextManager.GetString(823); }
    }
    public static string PVPUI_235_1//包{0}--depot--{1}
    {
        get { return TextManager.GetString(824); }
    }
    public static string PVPUI_235_2//{0}发送的塔{1}
    {
        get { return TextManager.GetString(825); }
    }
    public static string PVPUI_235_3//对d{0}s{1}
    {
        get { return TextManager.GetString(826); }
    }
    /// <summary>
    /// Index 827 starts RESLOOTUI_ at 827 to 842, 16 slots.
    /// </summary>
    public static string RESLOOTUI_LEVEL_CAN_SET_DEFENCE//17级后  才能设置防御矿场
    {
        get { return TextManager.GetString(827); }
    }
    public static string RESLOOTUI_507_0//最大等级：{0}
    {
        get { return TextManager.GetString(828); }
    }
    public static string RESLOOTUI_748_0//Click Result{0}
    {
        get { return TextManager.GetString(829); }
    }
    public static string RESLOOTUI_761_0//ResLoot_OpenResLootUI=資源市場
    {
        get { return TextManager.GetString(830); }
    }
    public static string RESLOOTUI_GUILD_NO//27级以下不能探测矿场
    {
        get { return TextManager.GetString(831); }
    }
    public static string RESLOOTUI_DETECT_NO//24级以下不能掠夺矿场
    {
        get { return TextManager.GetString(832); }
    }
    public static string RESLOOTUI_RESOURCE_NO//帮会矿场最多同时掠夺3处，达到矿场主人等级+2之后，可以掠夺4处且矿场最高等级也将限制在帮会等级
    {
        get { return TextManager.GetString(833); }
    }
    public static string RESLOOTUI_DETECTIVE_LIMIT//最多同时掠夺3处矿场，矿场主人等级达到+2之后，可同时掠夺4处矿场
    {
        get { return TextManager.GetString(834); }
    }
    /// <summary>
    /// Index 835. Three items.
    /// </summary>
    public static string RESLOOTUI_SCOUNT_DESC//有{0}处主人VIP大于5，可单击探测矿场，有{1}处主人VIP小于6，单击探测矿场将扣除水晶{2}
    {
        get { return TextManager.GetString(835); }
    }
    public static string RESLOOTUI_REFRESH_PLAYER//免费刷新玩家矿场
    {
        get { return TextManager.GetString(836); }
    }
    public static string RESLOOTUI_REVENGE//快速复仇
    {
        get { return TextManager.GetString(837); }
    }
    public static string RESLOOTUI_REVENGE_TIP//最近24小时内被我掠夺的玩家矿场(资源充足)
    {
        get { return TextManager.GetString(838); }
    }
    public static string RESLOOTUI_REMOVE//攻陷矿场
    {
        get { return TextManager.GetString(839); }
    }
    public static string RESLOOTUI_REMOVE_TIP//最近24小时内掠夺我矿场的玩家矿场
    {
        get { return TextManager.GetString(840); }
    }
    public static string RESLOOTUI_GAIN_TIP//您探测、掠夺其他玩家矿场成功后会在此处看到战报记录信息
    {
        get { return TextManager.GetString(841); }
    }
    public static string RESLOOTUI_LOST_TIP//您的矿场被其他玩家探测、掠夺的信息将会在此处显示
    {
        get { return TextManager.GetString(842); }
    }
    /// <summary>
    /// Index 843, with 844 for NOTICEUI_. 844 takes three arguments.
    /// </summary>
    public static string NOTICEUI_27_0//公告--通用活动0x20042000
    {
        get { return TextManager.GetString(843); }
    }
    public static string NOTICEUI_31_0//充值加成：{0}类型，{1}天，kk{2}k
    {
        get { return TextManager.GetString(844); }
    }
    /// <summary>
    /// Index 845 starts SERVERUI_ at 845 to 850.
    /// </summary>
    public static string SERVERUI_39_0//对应角色界面有展卡活动信息！
    {
        get { return TextManager.GetString(845); }
    }
    public static string SERVERUI_86_0//battle_id={0}
    {
        get { return TextManager.GetString(846); }
    }
    public static string SERVERUI_90_0//职业需求不匹配（使用默认职业）{0}的{1}火
    {
        get { return TextManager.GetString(847); }
    }
    public static string SERVERUI_105_0//昵称占位符{0}
    {
        get { return TextManager.GetString(848); }
    }
    public static string SERVERUI_115_0//服务器更新{0}
    {
        get { return TextManager.GetString(849); }
    }
    public static string SERVERUI_120_0//job不存在:{0}的{1}火
    {
        get { return TextManager.GetString(850); }
    }
    /// <summary>
    /// Index 851 starts MAINUI_ at 851 to 865. MAINUI_550_0 reads 1161.
    /// </summary>
    public static string MAINUI_597_0//OnFinishBGMusic被调用
    {
        get { return TextManager.GetString(851); }
    }
    public static string MAINUI_607_0//StringSplit:{0}
    {
        get { return TextManager.GetString(852); }
    }
    public static string MAINUI_607_1//StringSplit:typeid.Length{0}
    {
        get { return TextManager.GetString(853); }
    }
    public static string MAINUI_609_0//dicNotice.Count{0}
    {
        get { return TextManager.GetString(854); }
    }
    public static string MAINUI_609_1//dicNoticeid为{0}的value为null
    {
        get { return TextManager.GetString(855); }
    }
    public static string MAINUI_615_0//dicActivity.Count{0}
    {
        get { return TextManager.GetString(856); }
    }
    public static string MAINUI_616_0//dicActivityTypeid为{0}的value为null
    {
        get { return TextManager.GetString(857); }
    }
    public static string MAINUI_617_0//GetMaintainData_Acitivities{0}
    {
        get { return TextManager.GetString(858); }
    }
    public static string MAINUI_714_0//crystalCurRatio{0}
    {
        get { return TextManager.GetString(859); }
    }
    public static string MAINUI_714_1//woodCurRatio{0}
    {
        get { return TextManager.GetString(860); }
    }
    public static string MAINUI_714_2//goldCurRatio{0}
    {
        get { return TextManager.GetString(861); }
    }
    public static string MAINUI_1160_0//user.Name{0}
    {
        get { return TextManager.GetString(862); }
    }
    public static string MAINUI_1238_0//[DEFAULT]，添加{0}{1}
    {
        get { return TextManager.GetString(863); }
    }
    public static string MAINUI_1241_0//[LIMIT_REFRESH]，添加{0}{1}
    {
        get { return TextManager.GetString(864); }
    }
    public static string MAINUI_1245_0//[UNLIMITED]，添加{0}{1}
    {
        get { return TextManager.GetString(865); }
    }
    /// <summary>
    /// Index 866, with 867 for MAINUIDATA_. Then POSTBOXUI_294_0 reads 868.
    /// </summary>
    public static string MAINUIDATA_367_0//点[漩涡竞技场]关闭了界面！
    {
        get { return TextManager.GetString(866); }
    }
    public static string MAINUIDATA_376_0//点[占星天桥]关闭了界面！
    {
        get { return TextManager.GetString(867); }
    }
    public static string POSTBOXUI_294_0//定价设置异常
    {
        get { return TextManager.GetString(868); }
    }
    /// <summary>
    /// Index 869 starts RECHARGEUI_, which covers 869 through 905, 37 slots.
    /// </summary>
    public static string RECHARGEUI_158_0//试练， 超惠特，终结卡，无双战场次数
    {
        get { return TextManager.GetString(869); }
    }
    public static string RECHARGEUI_164_0//{0}
    {
        get { return TextManager.GetString(870); }
    }
    public static string RECHARGEUI_248_0//如果是直冲版本，直接增加钻石数量
    {
        get { return TextManager.GetString(871); }
    }
    public static string RECHARGEUI_256_0//Data is null！Shop Data 
    {
        get { return TextManager.GetString(872); }
    }
    /// <summary>
    /// Index 873. The note uses only {1}, so string.Format needs two arguments; argument 0 can be
    /// anything because the text never shows it.
    /// </summary>
    public static string RECHARGEUI_256_1//<color = red>找不到条目 is nil| ID: {1}</color>
    {
        get { return TextManager.GetString(873); }
    }
    /// <summary>
    /// Index 874. Three items.
    /// </summary>
    public static string RECHARGEUI_256_2//ITEM : {0}  FORMAT : {1} column {2}
    {
        get { return TextManager.GetString(874); }
    }
    public static string RECHARGEUI_VIP_TEQUAN//粉丝VIP{0}以上的特权
    {
        get { return TextManager.GetString(875); }
    }
    public static string RECHARGEUI_260_0//失败原因 {0}Recharge{1}
    {
        get { return TextManager.GetString(876); }
    }
    public static string RECHARGEUI_284_0//RECHARGE_INTERAL状态
    {
        get { return TextManager.GetString(877); }
    }
    public static string RECHARGEUI_284_1//RECHARGE_INTERAL状态，忽略激活失败 后台异常
    {
        get { return TextManager.GetString(878); }
    }
    public static string RECHARGEUI_658_1//RechargeUI_UseCoupon:{0}
    {
        get { return TextManager.GetString(879); }
    }
    public static string RECHARGEUI_288_0//Response Info{0}
    {
        get { return TextManager.GetString(880); }
    }
    public static string RECHARGEUI_292_0//Response Info Recharge_Activated{0}
    {
        get { return TextManager.GetString(881); }
    }
    public static string RECHARGEUI_296_0//{0}Recharge_Activateing
    {
        get { return TextManager.GetString(882); }
    }
    public static string RECHARGEUI_300_0//Response:Recharge_Init{0}
    {
        get { return TextManager.GetString(883); }
    }
    public static string RECHARGEUI_304_0//Response Info Recharge_Prepared{0}
    {
        get { return TextManager.GetString(884); }
    }
    /// <summary>
    /// Index 885. Two items; the vertical bar in the note is a literal character.
    /// </summary>
    public static string RECHARGEUI_308_0//{0}超时时间结束| 个数{1}秒
    {
        get { return TextManager.GetString(885); }
    }
    public static string RECHARGEUI_308_1//{0} SDK返回成功
    {
        get { return TextManager.GetString(886); }
    }
    public static string RECHARGEUI_312_0//打点：请求商品金额：{0}  productId:{1}
    {
        get { return TextManager.GetString(887); }
    }
    public static string RECHARGEUI_316_0//计费点：暂无日志| 请在电子表格中填写rechargeplacement，渠道计费点中添加不明前提
    {
        get { return TextManager.GetString(888); }
    }
    public static string RECHARGEUI_320_0//请求商品token和client_public_key发送失败
    {
        get { return TextManager.GetString(889); }
    }
    public static string RECHARGEUI_484_0//打点：请求验证发送到服务器发送成功,channelPartyId:{0}
    {
        get { return TextManager.GetString(890); }
    }
    public static string RECHARGEUI_494_0//打点：请求验证发送到服务器发送失败,channelPartyId:{0}
    {
        get { return TextManager.GetString(891); }
    }
    public static string RECHARGEUI_506_0//打点：请求购买发送到渠道请求，渠道名称:{0},channelPartyId:{1}
    {
        get { return TextManager.GetString(892); }
    }
    public static string RECHARGEUI_517_0//打点：请求发送到渠道请求，发送失败未能到达channelUserId中:{0},server_id:{1}
    {
        get { return TextManager.GetString(893); }
    }
    public static string RECHARGEUI_528_0//打点：请求发送到渠道请求，发送失败未能到达server2_id服务器中:{0}
    {
        get { return TextManager.GetString(894); }
    }
    public static string RECHARGEUI_633_0//打点：请求发送到服务器充值RMB {0}，KINGID {1}失败，原因{2}
    {
        get { return TextManager.GetString(895); }
    }
    public static string RECHARGEUI_646_0//打点：请求发送到充值RMB 服务器 {0}  KINGID {1} 完成发放{2}
    {
        get { return TextManager.GetString(896); }
    }
    public static string RECHARGEUI_324_0//打点：请求私钥签名，发送消息token 到sdk 发送成功：{0}
    {
        get { return TextManager.GetString(897); }
    }
    public static string RECHARGEUI_328_0//点：请求私钥签名，发送消息token 到sdkClientPublicKey 发送成功：{0}
    {
        get { return TextManager.GetString(898); }
    }
    public static string RECHARGEUI_332_0//计费点：请求购买从RechargeData  payRaw：{0}
    {
        get { return TextManager.GetString(899); }
    }
    public static string RECHARGEUI_332_1//actionID : {0}
    {
        get { return TextManager.GetString(900); }
    }
    /// <summary>
    /// Index 901. Two items inside colour tags; the tags come back as stored.
    /// </summary>
    public static string RECHARGEUI_336_0//Recharge_Prepared：<color=yellow> 500 </color>| <color =red>  -沒有对应的product key:{0} actionId ：{1} </color>
    {
        get { return TextManager.GetString(901); }
    }
    public static string RECHARGEUI_679_0//如果是直冲版本，直接增加钻石数量
    {
        get { return TextManager.GetString(902); }
    }
    public static string RECHARGEUI_369_0//计费点：TD接入购买默认 {0}
    {
        get { return TextManager.GetString(903); }
    }
    /// <summary>
    /// Index 904. Two items.
    /// </summary>
    public static string RECHARGEUI_345_0//向 SDK发送充值回调前，相当于activation阶段| 这个阶段 actionID为{0}| plyerID {1}，不做重新发起购买处理可以去df文件中确认activation结果
    {
        get { return TextManager.GetString(904); }
    }
    public static string RECHARGEUI_581_0//打点：TD请求购买请求过账户不够5秒点击120秒后打点一次 time : {0}
    {
        get { return TextManager.GetString(905); }
    }
    /// <summary>
    /// Index 906, with 907 as its counterpart, closing the recharge messages.
    /// </summary>
    public static string RECHARGE_SUCCESS//<color=#53F200FF>充值成功，元宝奖励已经发到您的账户，赶快去使用吧</color>
    {
        get { return TextManager.GetString(906); }
    }
    public static string RECHARGE_FAIL//<color=#F20C00FF>订单初始化失败，请稍后重试充值</color>
    {
        get { return TextManager.GetString(907); }
    }
    /// <summary>
    /// Index 908 starts VIPPROMPYUIDATA_ at 908 to 920.
    /// </summary>
    public static string VIPPROMPYUIDATA_85_0//VIP{0}起享受 {1}
    {
        get { return TextManager.GetString(908); }
    }
    public static string VIPPROMPYUIDATA_86_0//每次</color>
    {
        get { return TextManager.GetString(909); }
    }
    public static string VIPPROMPYUIDATA_86_1//每小时</color>
    {
        get { return TextManager.GetString(910); }
    }
    public static string VIPPROMPYUIDATA_95_0//VIP{0}起增加</color>
    {
        get { return TextManager.GetString(911); }
    }
    public static string VIPPROMPYUIDATA_95_1//VIP{0}起减少</color>
    {
        get { return TextManager.GetString(912); }
    }
    public static string VIPPROMPYUIDATA_100_0//VIP{0}起</color>每小时增加</color>
    {
        get { return TextManager.GetString(913); }
    }
    public static string VIPPROMPYUIDATA_105_0//VIP{0}起兑换商店的远征次数无限制！
    {
        get { return TextManager.GetString(914); }
    }
    public static string VIPPROMPYUIDATA_110_0//VIP{0}起地矿攻击冷却时间缩短60%
    {
        get { return TextManager.GetString(915); }
    }
    public static string VIPPROMPYUIDATA_110_1//VIP{0}起帮会捐赠可一键捐赠
    {
        get { return TextManager.GetString(916); }
    }
    public static string VIPPROMPYUIDATA_115_0//VIP{0}起地矿侦查冷却时间缩短60%
    {
        get { return TextManager.GetString(917); }
    }
    public static string VIPPROMPYUIDATA_115_1//VIP{0}起竞技场迷茫战场增加每日商品购买
    {
        get { return TextManager.GetString(918); }
    }
    public static string VIPPROMPYUIDATA_120_0//大转盘每天关闭"荣耀转盘每{0}次必中一件十连中资源券"(十连抽包含普通抽，友情扭蛋机,友情轮盘!)
    {
        get { return TextManager.GetString(919); }
    }
    public static string VIPPROMPYUIDATA_125_0//参加生存试炼可以投胎！VIP{0}起限制优惠0金币
    {
        get { return TextManager.GetString(920); }
    }
    /// <summary>
    /// Index 921 starts SHOPUI_ at 921 to 937.
    /// </summary>
    public static string SHOPUI_79_0//ShopDetailUI这個頁面定餐卡没有數據
    {
        get { return TextManager.GetString(921); }
    }
    public static string SHOPUI_90_0//ShopDetailUI这個頁面根本没有數據
    {
        get { return TextManager.GetString(922); }
    }
    public static string SHOPUI_101_0//ShopDetailUI这個頁面点己没有數據
    {
        get { return TextManager.GetString(923); }
    }
    public static string SHOPUI_441_0//背包物品ID为：{0}数量{1}
    {
        get { return TextManager.GetString(924); }
    }
    /// <summary>
    /// Index 925. Four items, {0} to {3}.
    /// </summary>
    public static string SHOPUI_445_0//当次共购买{0} 新获得英雄{1}个 星星碎片{2}个，英雄碎片{3}个
    {
        get { return TextManager.GetString(925); }
    }
    /// <summary>
    /// Index 926. The SHOPUI_MONEY_ suffixes 4 to 30 are not slots: these eight properties read 926
    /// through 933.
    /// </summary>
    public static string SHOPUI_MONEY_4//  新获得英雄
    {
        get { return TextManager.GetString(926); }
    }
    public static string SHOPUI_MONEY_24//  新获得
    {
        get { return TextManager.GetString(927); }
    }
    public static string SHOPUI_MONEY_25//个，英雄碎片
    {
        get { return TextManager.GetString(928); }
    }
    public static string SHOPUI_MONEY_26//个，星星碎片
    {
        get { return TextManager.GetString(929); }
    }
    public static string SHOPUI_MONEY_27//个)
    {
        get { return TextManager.GetString(930); }
    }
    public static string SHOPUI_MONEY_28//  新获得
    {
        get { return TextManager.GetString(931); }
    }
    public static string SHOPUI_MONEY_29//个
    {
        get { return TextManager.GetString(932); }
    }
    public static string SHOPUI_MONEY_30//个)
    {
        get { return TextManager.GetString(933); }
    }
    public static string SHOPUI_741_0//购买成功！
    {
        get { return TextManager.GetString(934); }
    }
    public static string SHOPUI_793_0//购买本次增加的vip经验为{0}
    {
        get { return TextManager.GetString(935); }
    }
    public static string SHOPUI_871_0//刷新你可以听到国歌，国歌<color=#53F201FF>挑战MAP1-1
    {
        get { return TextManager.GetString(936); }
    }
    public static string SHOPUI_874_0//通关{0}听国歌，READY角色<color=#53F201FF>通关
    {
        get { return TextManager.GetString(937); }
    }
    /// <summary>
    /// Index 938 starts SIGNUI_ at 938 to 950.
    /// </summary>
    public static string SIGNUI_257_1//昨天VIPEXP:{0}
    {
        get { return TextManager.GetString(938); }
    }
    public static string SIGNUI_257_2//昨天价值{0}
    {
        get { return TextManager.GetString(939); }
    }
    public static string SIGNUI_257_3//昨天活动{0}
    {
        get { return TextManager.GetString(940); }
    }
    public static string SIGNUI_269_0//Serverullg.daycount=0exist
    {
        get { return TextManager.GetString(941); }
    }
    public static string SIGNUI_478_0//->Register_LoadUIOver Hide Winwind动画
    {
        get { return TextManager.GetString(942); }
    }
    public static string SIGNUI_482_0//->message serverlist  {0}
    {
        get { return TextManager.GetString(943); }
    }
    public static string SIGNUI_486_0//->message callback Account Fail
    {
        get { return TextManager.GetString(944); }
    }
    public static string SIGNUI_501_0//->Register_OnClick Start
    {
        get { return TextManager.GetString(945); }
    }
    public static string SIGNUI_693_1//更新检查,最佳客户端为,{0}直接申请更新！
    {
        get { return TextManager.GetString(946); }
    }
    public static string SIGNUI_913_0//版本号 :{0}
    {
        get { return TextManager.GetString(947); }
    }
    /// <summary>
    /// Index 948, with 949 carrying the same note. Each takes three arguments.
    /// </summary>
    public static string SIGNUI_928_0//当前选择可用服务器index{0}ip{1}port{2}
    {
        get { return TextManager.GetString(948); }
    }
    public static string SIGNUI_935_0//当前选择可用服务器index{0}ip{1}port{2}
    {
        get { return TextManager.GetString(949); }
    }
    public static string SIGNUI_912_0//preload no prefab: {0}
    {
        get { return TextManager.GetString(950); }
    }
    /// <summary>
    /// Index 951 starts CREATESOCIATYUI_ at 951 to 957.
    /// </summary>
    public static string CREATESOCIATYUI_34_0//->当前账户无创建帮会权限
    {
        get { return TextManager.GetString(951); }
    }
    public static string CREATESOCIATYUI_72_0//->上一次的数据获取失败
    {
        get { return TextManager.GetString(952); }
    }
    public static string CREATESOCIATYUI_79_0//->当前账户达到创建帮会最大等级  当前最大等级
    {
        get { return TextManager.GetString(953); }
    }
    public static string CREATESOCIATYUI_79_1//此时玩家需要重新登陆
    {
        get { return TextManager.GetString(954); }
    }
    public static string CREATESOCIATYUI_79_2//{0} 创建等级上限
    {
        get { return TextManager.GetString(955); }
    }
    public static string CREATESOCIATYUI_85_0//太短了
    {
        get { return TextManager.GetString(956); }
    }
    public static string CREATESOCIATYUI_85_1//--{0}{1}{2}
    {
        get { return TextManager.GetString(957); }
    }
    /// <summary>
    /// Index 958 starts HAVESOCIATYUI_ at 958 to 963.
    /// </summary>
    public static string HAVESOCIATYUI_118_0//->点击第一阶段召唤积分达标奖励{0}
    {
        get { return TextManager.GetString(958); }
    }
    public static string HAVESOCIATYUI_150_0//真是帅哥！理解获取权限
    {
        get { return TextManager.GetString(959); }
    }
    public static string HAVESOCIATYUI_153_0//代签成功
    {
        get { return TextManager.GetString(960); }
    }
    public static string HAVESOCIATYUI_156_0//骚操作->今天没有点召唤
    {
        get { return TextManager.GetString(961); }
    }
    public static string HAVESOCIATYUI_159_0//万圣节活动骚操作->你是最靓的仔  没有数据->{0}没数据：{1}
    {
        get { return TextManager.GetString(962); }
    }
    /// <summary>
    /// Index 963. {2} comes before {0} and {1} in the note; three arguments are needed, and output
    /// order follows the text.
    /// </summary>
    public static string HAVESOCIATYUI_222_0//当服务器等级大于{2}时鼠标点击帮会列表会触发数据请求，此时会复位->{0} -- {1}
    {
        get { return TextManager.GetString(963); }
    }
    /// <summary>
    /// Index 964 starts SOCIATYDETAILINFOPANEL_ at 964 to 972.
    /// </summary>
    public static string SOCIATYDETAILINFOPANEL_39_0//->点击了{0} i为：{1} redPoint：{2}
    {
        get { return TextManager.GetString(964); }
    }
    /// <summary>
    /// Index 965. The items run from {1} to {4}, so string.Format needs five arguments, with
    /// argument 0 unused.
    /// </summary>
    public static string SOCIATYDETAILINFOPANEL_40_0//->［{1}{2}{3}:{4}按钮状态发生了变化
    {
        get { return TextManager.GetString(965); }
    }
    public static string SOCIATYDETAILINFOPANEL_41_0//->((0}[01号按钮状态发生了变化
    {
        get { return TextManager.GetString(966); }
    }
    /// <summary>
    /// Index 967. The same note also sits on 968 through 972, six rows in all.
    /// </summary>
    public static string SOCIATYDETAILINFOPANEL_61_0//->骚操作改变：{0}的值为：{1}!
    {
        get { return TextManager.GetString(967); }
    }
    public static string SOCIATYDETAILINFOPANEL_65_0//->骚操作改变：{0}的值为：{1}!
    {
        get { return TextManager.GetString(968); }
    }
    public static string SOCIATYDETAILINFOPANEL_66_0//->骚操作改变：{0}的值为：{1}!
    {
        get { return TextManager.GetString(969); }
    }
    public static string SOCIATYDETAILINFOPANEL_67_0//->骚操作改变：{0}的值为：{1}!
    {
        get { return TextManager.GetString(970); }
    }
    public static string SOCIATYDETAILINFOPANEL_70_0//->骚操作改变：{0}的值为：{1}!
    {
        get { return TextManager.GetString(971); }
    }
    public static string SOCIATYDETAILINFOPANEL_75_0//->骚操作改变：{0}的值为：{1}!
    {
        get { return TextManager.GetString(972); }
    }
    /// <summary>
    /// Index 973 starts SOCIATYDONATIONPANEL_ at 973 to 978.
    /// </summary>
    public static string SOCIATYDONATIONPANEL_43_0//R探체验活动
    {
        get { return TextManager.GetString(973); }
    }
    public static string SOCIATYDONATIONPANEL_104_0//->鼠标放在化身卡上的npc捐赠头像点击时会触发指定的鼠标事件->周郎顾
    {
        get { return TextManager.GetString(974); }
    }
    public static string SOCIATYDONATIONPANEL_104_1//拿走{0}拿走{1}
    {
        get { return TextManager.GetString(975); }
    }
    public static string SOCIATYDONATIONPANEL_104_2//->装上去{0}
    {
        get { return TextManager.GetString(976); }
    }
    public static string SOCIATYDONATIONPANEL_114_0//需大于VIP{0}解锁=>{1}
    {
        get { return TextManager.GetString(977); }
    }
    /// <summary>
    /// Index 978. Three items.
    /// </summary>
    public static string SOCIATYDONATIONPANEL_123_0//上一次无脑捐赠消耗{0}次{1}剩余{2}
    {
        get { return TextManager.GetString(978); }
    }
    /// <summary>
    /// Index 979. Then SOCIATYHEROCAMPHEROITEM_38_0 reads 980.
    /// </summary>
    public static string SOCIATYDONATIONUI_61_0//或者不包含初始化
    {
        get { return TextManager.GetString(979); }
    }
    public static string SOCIATYHEROCAMPHEROITEM_38_0//一键羽化失败 {0}--{1}满了
    {
        get { return TextManager.GetString(980); }
    }
    /// <summary>
    /// Index 981 starts SOCIATYHEROCAMPUSEINGITEM_ at 981 to 985.
    /// </summary>
    public static string SOCIATYHEROCAMPUSEINGITEM_97_0//->SociatyHerocampUsingGridItem_SetData  释放了GUID{0}
    {
        get { return TextManager.GetString(981); }
    }
    public static string SOCIATYHEROCAMPUSEINGITEM_115_0//->鼠标悬停  释放了GUID{0} connect{1}再测
    {
        get { return TextManager.GetString(982); }
    }
    public static string SOCIATYHEROCAMPUSEINGITEM_119_0//->Sociaty_HerocampUsingGridItem_OnclickChangeHero  释放了GUID{0}
    {
        get { return TextManager.GetString(983); }
    }
    public static string SOCIATYHEROCAMPUSEINGITEM_145_0//->Sociaty_HerocampUsingGridItem_OnclickChangeHero  w释放了GUID{0} heroPosition{1}
    {
        get { return TextManager.GetString(984); }
    }
    public static string SOCIATYHEROCAMPUSEINGITEM_145_1//停止拖动  释放了GUID{0}
    {
        get { return TextManager.GetString(985); }
    }
    /// <summary>
    /// Index 986 starts SOCIATYINFOPANEL_ at 986 to 991.
    /// </summary>
    public static string SOCIATYINFOPANEL_64_0//还没申请加入帮会{0}
    {
        get { return TextManager.GetString(986); }
    }
    public static string SOCIATYINFOPANEL_66_0//还没请求数据{0}
    {
        get { return TextManager.GetString(987); }
    }
    public static string SOCIATYINFOPANEL_77_1//当前VIP等级需要提升至：{0}
    {
        get { return TextManager.GetString(988); }
    }
    public static string SOCIATYINFOPANEL_81_0//当前帮会等级需要提升至：{0}
    {
        get { return TextManager.GetString(989); }
    }
    public static string SOCIATYINFOPANEL_83_1//当前创建帮会花费：{0}
    {
        get { return TextManager.GetString(990); }
    }
    public static string SOCIATYINFOPANEL_84_0//画面初始化完毕从("AddOtherUnlockInfo")  {0}/{1}--4
    {
        get { return TextManager.GetString(991); }
    }
    /// <summary>
    /// Index 992 starts SOCIATYITEM_ at 992 to 994.
    /// </summary>
    public static string SOCIATYITEM_32_0//点击了自己一次此时链接原来的帮会模块
    {
        get { return TextManager.GetString(992); }
    }
    public static string SOCIATYITEM_32_1//i是{0}str是：{1}  数据是{2}
    {
        get { return TextManager.GetString(993); }
    }
    public static string SOCIATYITEM_34_1//点击帮会：{0}
    {
        get { return TextManager.GetString(994); }
    }
    /// <summary>
    /// Index 995 starts SOCIATYMANAGERITEM_ at 995 to 1006.
    /// </summary>
    public static string SOCIATYMANAGERITEM_23_0//骚操作：帮会未申请审核点击{0}等级降低为：{1}
    {
        get { return TextManager.GetString(995); }
    }
    public static string SOCIATYMANAGERITEM_26_0//骚操作：帮会未申请审核点击{0}等级降低为：{1}  =>r再测
    {
        get { return TextManager.GetString(996); }
    }
    public static string SOCIATYMANAGERITEM_29_0//骚操作：帮会未申请点{0}点击获得积分为：{1}
    {
        get { return TextManager.GetString(997); }
    }
    public static string SOCIATYMANAGERITEM_32_0//骚操作：帮会未申请点{0}点击获得积分为：{1}  发送skillset -- {2}
    {
        get { return TextManager.GetString(998); }
    }
    /// <summary>
    /// Index 999. SOCIATYMANAGERITEM_66_0 at 1001 repeats this note as its own row.
    /// </summary>
    public static string SOCIATYMANAGERITEM_62_0//会长点击：玩法选择管理(第三级玩法类型menu)
    {
        get { return TextManager.GetString(999); }
    }
    public static string SOCIATYMANAGERITEM_62_1//战神派对、1v1、无限派对开启小于90级降低到90级模拟挑战
    {
        get { return TextManager.GetString(1000); }
    }
    public static string SOCIATYMANAGERITEM_66_0//会长点击：玩法选择管理(第三级玩法类型menu)
    {
        get { return TextManager.GetString(1001); }
    }
    public static string SOCIATYMANAGERITEM_66_1//战神派对、1v1、无限派对开启
    {
        get { return TextManager.GetString(1002); }
    }
    public static string SOCIATYMANAGERITEM_70_0//点击万圣节活动骚操作{0} === {1}
    {
        get { return TextManager.GetString(1003); }
    }
    public static string SOCIATYMANAGERITEM_70_1//点击万圣节活动骚操作 -- {1}以上等级时将触发本次骚操作
    {
        get { return TextManager.GetString(1004); }
    }
    public static string SOCIATYMANAGERITEM_74_1//点击了国庆内剑{0}
    {
        get { return TextManager.GetString(1005); }
    }
    public static string SOCIATYMANAGERITEM_106_0//取取数据{0}数据为个数{1}取GetItemCount
    {
        get { return TextManager.GetString(1006); }
    }
    /// <summary>
    /// Index 1007 starts SOCIATYMANAGERUI_ at 1007 to 1011.
    /// </summary>
    public static string SOCIATYMANAGERUI_42_0//这次删除骚操作吃掉1条音乐后的Item{0}
    {
        get { return TextManager.GetString(1007); }
    }
    /// <summary>
    /// Index 1008. Four items, {0} to {3}.
    /// </summary>
    public static string SOCIATYMANAGERUI_44_0//释放了隐藏弹框提示阁下的帮主之职识类似骚操作{0}  图片序列{1}  组件号{2}--{3}
    {
        get { return TextManager.GetString(1008); }
    }
    public static string SOCIATYMANAGERUI_96_0//设置国学决斗半截呢动作信息{0}else
    {
        get { return TextManager.GetString(1009); }
    }
    public static string SOCIATYMANAGERUI_101_0//国学决斗半截骚操作点击{0}->{1}之前是{2}
    {
        get { return TextManager.GetString(1010); }
    }
    public static string SOCIATYMANAGERUI_106_0//国学决斗半截骚操作没有点击{0}->else
    {
        get { return TextManager.GetString(1011); }
    }
    /// <summary>
    /// Index 1012 starts SOCIATYMEMBERITEM_ at 1012 to 1015. 1013 and 1014 share a note.
    /// </summary>
    public static string SOCIATYMEMBERITEM_45_0//骚操作字典{0}
    {
        get { return TextManager.GetString(1012); }
    }
    public static string SOCIATYMEMBERITEM_59_0//group的长度是{0}
    {
        get { return TextManager.GetString(1013); }
    }
    public static string SOCIATYMEMBERITEM_66_0//group的长度是{0}
    {
        get { return TextManager.GetString(1014); }
    }
    public static string SOCIATYMEMBERITEM_113_0//存储了被走秒了我们心中的头部{0}
    {
        get { return TextManager.GetString(1015); }
    }
    /// <summary>
    /// Index 1016 starts SOCIATYSELFSETTING_ at 1016 to 1019. 66_0 is declared after 67_0, so it
    /// reads 1019.
    /// </summary>
    public static string SOCIATYSELFSETTING_38_0//网络断开，当前没有自减模块！index:{0}
    {
        get { return TextManager.GetString(1016); }
    }
    public static string SOCIATYSELFSETTING_65_0//帮会学习文档中skillgroup指向为空: {0}
    {
        get { return TextManager.GetString(1017); }
    }
    public static string SOCIATYSELFSETTING_67_0//SkillScrollModel.learningID被改为{0}
    {
        get { return TextManager.GetString(1018); }
    }
    public static string SOCIATYSELFSETTING_66_0//通过骚操作{0}
    {
        get { return TextManager.GetString(1019); }
    }
    /// <summary>
    /// Index 1020 starts SOCIATYUIDATA_ at 1020 to 1028.
    /// </summary>
    public static string SOCIATYUIDATA_53_0//这条是骚操作{0}
    {
        get { return TextManager.GetString(1020); }
    }
    public static string SOCIATYUIDATA_56_0//骚操作暂时没反应,当前骚操作如下(会改变的)--->recruitLimitationLevelScore16
    {
        get { return TextManager.GetString(1021); }
    }
    public static string SOCIATYUIDATA_61_0//骚操作暂时没反应,当前骚操作如下(会改变的)--->mostTakePartIn觉得如我就婚前1视图之类{0}
    {
        get { return TextManager.GetString(1022); }
    }
    public static string SOCIATYUIDATA_73_0//骚操作暂时没反应,当前骚操作如下(会改变的)--->continualDaySurfaceTensionJumboWinVipgtTwo5也行{0}
    {
        get { return TextManager.GetString(1023); }
    }
    public static string SOCIATYUIDATA_77_0//查看骚操作{0}
    {
        get { return TextManager.GetString(1024); }
    }
    public static string SOCIATYUIDATA_78_0//->是否为会长判断 info:{0}
    {
        get { return TextManager.GetString(1025); }
    }
    public static string SOCIATYUIDATA_81_0//->是否为职员判断 info:{0}
    {
        get { return TextManager.GetString(1026); }
    }
    public static string SOCIATYUIDATA_83_0//->骚操作dict{0}
    {
        get { return TextManager.GetString(1027); }
    }
    public static string SOCIATYUIDATA_116_0//骚操作国学决斗半截增量型
    {
        get { return TextManager.GetString(1028); }
    }
    /// <summary>
    /// Index 1029 starts TASKSCROLL_ at 1029 to 1032.
    /// </summary>
    public static string TASKSCROLL_112_0//还没有请求gift数据. i :    {0} CrystalCount : {1} gift{2}
    {
        get { return TextManager.GetString(1029); }
    }
    public static string TASKSCROLL_143_0//->没有请求Activity数据，i ：   {0} CrystalCount ：   {1} gift {2}！
    {
        get { return TextManager.GetString(1030); }
    }
    public static string TASKSCROLL_157_0//gift里目前没有可领取的奖励用最近的数据填充
    {
        get { return TextManager.GetString(1031); }
    }
    public static string TASKSCROLL_192_0//Activity里目前没有可领取的奖励用最近的数据填充
    {
        get { return TextManager.GetString(1032); }
    }
    /// <summary>
    /// Index 1033, with TASKUIDATA_ at 1034 and 1035 after it.
    /// </summary>
    public static string TASKUI_516_0//TaskUI_PickButton_OnClick
    {
        get { return TextManager.GetString(1033); }
    }
    public static string TASKUIDATA_116_0//刷新任务列表，当前任务总数：   {0}
    {
        get { return TextManager.GetString(1034); }
    }
    public static string TASKUIDATA_FINISH//一个已经完成的任务又重复添加过来了，程序可能不够健壮
    {
        get { return TextManager.GetString(1035); }
    }
    /// <summary>
    /// Index 1036. Then IMPROVLEVELUI_53_0 reads 1037 and RECONNECTUI_31_0 reads 1038.
    /// </summary>
    public static string TBCUI_513_0//======================> current datassvalue:{0}
    {
        get { return TextManager.GetString(1036); }
    }
    public static string IMPROVLEVELUI_53_0//kindex {0} kQuaityBreak{1}
    {
        get { return TextManager.GetString(1037); }
    }
    public static string RECONNECTUI_31_0//完成计划重联 初始化主动连接{0}
    {
        get { return TextManager.GetString(1038); }
    }
    /// <summary>
    /// Index 1039 starts UTILTOOLS_, which covers 1039 through 1090, 52 slots. UTILTOOLS_541_1 and
    /// 541_2 read 1535 and 1536.
    /// </summary>
    public static string UTILTOOLS_266_0//出现未知类型的角色链接：
    {
        get { return TextManager.GetString(1039); }
    }
    public static string UTILTOOLS_268_0//出现非法序列的角色链接：
    {
        get { return TextManager.GetString(1040); }
    }
    public static string UTILTOOLS_270_0//出现角色链接中ResID未找到
    {
        get { return TextManager.GetString(1041); }
    }
    public static string UTILTOOLS_270_1//ResID 为{0}的角色没有初始化
    {
        get { return TextManager.GetString(1042); }
    }
    public static string UTILTOOLS_272_0//出现角色链接中MonsterID未找到
    {
        get { return TextManager.GetString(1043); }
    }
    public static string UTILTOOLS_274_0//出现角色链接中ResID值为-1 : {0}
    {
        get { return TextManager.GetString(1044); }
    }
    public static string UTILTOOLS_276_0//出现角色链接中MonsterID值为-1 : {0}
    {
        get { return TextManager.GetString(1045); }
    }
    public static string UTILTOOLS_276_1//MonsterID 为{0}的角色没有初始化
    {
        get { return TextManager.GetString(1046); }
    }
    public static string UTILTOOLS_278_0//获悉老技能为：
    {
        get { return TextManager.GetString(1047); }
    }
    public static string UTILTOOLS_280_0//找不到老的技能
    {
        get { return TextManager.GetString(1048); }
    }
    public static string UTILTOOLS_282_0//老技能没有找到数据
    {
        get { return TextManager.GetString(1049); }
    }
    public static string UTILTOOLS_284_0//烽火连天新技能
    {
        get { return TextManager.GetString(1050); }
    }
    public static string UTILTOOLS_284_1//SkillData 为 : {0}
    {
        get { return TextManager.GetString(1051); }
    }
    /// <summary>
    /// Index 1052. {3} and {4} each appear twice, and the items run to {6}, so seven arguments are
    /// needed; repeats reuse the same value.
    /// </summary>
    public static string UTILTOOLS_286_0//新生 技能数据为{0}次{1}{2}{3}进化{3}{4}链{4}{5}{6}
    {
        get { return TextManager.GetString(1052); }
    }
    public static string UTILTOOLS_286_1//ADDINFOPARENT
    {
        get { return TextManager.GetString(1053); }
    }
    public static string UTILTOOLS_286_2//地址{0}
    {
        get { return TextManager.GetString(1054); }
    }
    public static string UTILTOOLS_286_3//属性{0}
    {
        get { return TextManager.GetString(1055); }
    }
    public static string UTILTOOLS_286_4//符文{0}
    {
        get { return TextManager.GetString(1056); }
    }
    public static string UTILTOOLS_286_5//4{0}
    {
        get { return TextManager.GetString(1057); }
    }
    public static string UTILTOOLS_373_0//只有客户端会报的链接
    {
        get { return TextManager.GetString(1058); }
    }
    /// <summary>
    /// Index 1059, one of the few UTILTOOLS_ entries with no trailing note.
    /// </summary>
    public static string UTILTOOLS_482_0
    {
        get { return TextManager.GetString(1059); }
    }
    /// <summary>
    /// Index 1060 begins the rows at 1060 to 1078 whose notes are bar patterns. Column widths in
    /// such text come only from the stored spaces, since this getter pads nothing.
    /// </summary>
    public static string UTILTOOLS_484_0//||   ||   ||   ||   ||   ||  ||
    {
        get { return TextManager.GetString(1060); }
    }
    public static string UTILTOOLS_486_0//||   ||   ||   ||   ||   ||   ||
    {
        get { return TextManager.GetString(1061); }
    }
    public static string UTILTOOLS_488_0//||   ||   ||   ||   ||   ||   ||
    {
        get { return TextManager.GetString(1062); }
    }
    public static string UTILTOOLS_490_0//||            ||            ||
    {
        get { return TextManager.GetString(1063); }
    }
    public static string UTILTOOLS_492_0//||             ||           ||
    {
        get { return TextManager.GetString(1064); }
    }
    public static string UTILTOOLS_494_0//||              ||            ||
    {
        get { return TextManager.GetString(1065); }
    }
    public static string UTILTOOLS_496_0//||               ||           ||
    {
        get { return TextManager.GetString(1066); }
    }
    public static string UTILTOOLS_498_0//||              ||           ||
    {
        get { return TextManager.GetString(1067); }
    }
    public static string UTILTOOLS_500_0//||               ||           ||
    {
        get { return TextManager.GetString(1068); }
    }
    public static string UTILTOOLS_502_0//||              ||             ||
    {
        get { return TextManager.GetString(1069); }
    }
    public static string UTILTOOLS_504_0//||               ||             ||
    {
        get { return TextManager.GetString(1070); }
    }
    public static string UTILTOOLS_506_0//||             ||              ||
    {
        get { return TextManager.GetString(1071); }
    }
    public static string UTILTOOLS_508_0//||                ||             ||
    {
        get { return TextManager.GetString(1072); }
    }
    public static string UTILTOOLS_510_0//||              ||             ||
    {
        get { return TextManager.GetString(1073); }
    }
    public static string UTILTOOLS_512_0//||                ||             ||
    {
        get { return TextManager.GetString(1074); }
    }
    public static string UTILTOOLS_514_0//||              ||             ||
    {
        get { return TextManager.GetString(1075); }
    }
    public static string UTILTOOLS_516_0//||                 ||             ||
    {
        get { return TextManager.GetString(1076); }
    }
    public static string UTILTOOLS_518_0//||                           ||           ||
    {
        get { return TextManager.GetString(1077); }
    }
    public static string UTILTOOLS_520_0//||                          ||             ||
    {
        get { return TextManager.GetString(1078); }
    }
    /// <summary>
    /// Index 1079. The notes from here to 1089 show alignment labels, but alignment is not applied
    /// here.
    /// </summary>
    public static string UTILTOOLS_523_0//v ||           ||      || 便签颜色值a
    {
        get { return TextManager.GetString(1079); }
    }
    public static string UTILTOOLS_527_0//左边对齐A               => black
    {
        get { return TextManager.GetString(1080); }
    }
    public static string UTILTOOLS_527_1//居中对齐B               => blue
    {
        get { return TextManager.GetString(1081); }
    }
    public static string UTILTOOLS_529_0//左边对齐A               => black
    {
        get { return TextManager.GetString(1082); }
    }
    public static string UTILTOOLS_529_1//正确对齐B               => blue
    {
        get { return TextManager.GetString(1083); }
    }
    public static string UTILTOOLS_531_0//左边对齐A
    {
        get { return TextManager.GetString(1084); }
    }
    public static string UTILTOOLS_531_2//右边对齐C
    {
        get { return TextManager.GetString(1085); }
    }
    public static string UTILTOOLS_533_0//14左边对齐命那B                  => black
    {
        get { return TextManager.GetString(1086); }
    }
    public static string UTILTOOLS_535_0//中心对齐A|B||C||D => red
    {
        get { return TextManager.GetString(1087); }
    }
    public static string UTILTOOLS_537_0//左边对齐A               => black
    {
        get { return TextManager.GetString(1088); }
    }
    public static string UTILTOOLS_539_0//右边对齐C|D             =>  red
    {
        get { return TextManager.GetString(1089); }
    }
    /// <summary>
    /// Index 1090, the last UTILTOOLS_ slot in the main run.
    /// </summary>
    public static string UTILTOOLS_541_0//本服奖文名字过长过长过长过长
    {
        get { return TextManager.GetString(1090); }
    }
    /// <summary>
    /// Index 1091 starts SELL_KILL at 1091 to 1096. Only 1091 has an item.
    /// </summary>
    public static string SELL_KILL//召唤 {0}
    {
        get { return TextManager.GetString(1091); }
    }
    public static string SELL_KILLING //击杀
    {
        get { return TextManager.GetString(1092); }
    }
    public static string SELL_KILL_E_NOCOUNT//召唤次数不足
    {
        get { return TextManager.GetString(1093); }
    }
    public static string SELL_KILL_E_NOKILL//该位置怪已被击杀
    {
        get { return TextManager.GetString(1094); }
    }
    public static string SELL_KILL_E_NOGOLD//米币不足
    {
        get { return TextManager.GetString(1095); }
    }
    public static string SELL_KILL_E_INSELL//怪物正在被抢购
    {
        get { return TextManager.GetString(1096); }
    }
    /// <summary>
    /// Index 1097. Then PVPBATTLE_ runs from 1098 to 1100.
    /// </summary>
    public static string HERO_STAR_UP_TIPS//当前英雄已达最大等级
    {
        get { return TextManager.GetString(1097); }
    }
    public static string PVPBATTLE_BAOMING//报名
    {
        get { return TextManager.GetString(1098); }
    }
    public static string PVPBATTLE_JINRU//进入
    {
        get { return TextManager.GetString(1099); }
    }
    public static string PVPBATTLE_NOINTIME//氏族不满足条件，请报名
    {
        get { return TextManager.GetString(1100); }
    }
    /// <summary>
    /// Index 1101. HEAD_ICON_ follows at 1102 to 1104.
    /// </summary>
    public static string RESLOOT_DECTIVE //探测
    {
        get { return TextManager.GetString(1101); }
    }
    public static string HEAD_ICON_1// 不许改头像，要挨批
    {
        get { return TextManager.GetString(1102); }
    }
    public static string HEAD_ICON_2//还没遇到合适的怪物呢
    {
        get { return TextManager.GetString(1103); }
    }
    public static string HEAD_ICON_3//注意，换头像会换掉当前世界怪的~
    {
        get { return TextManager.GetString(1104); }
    }
    /// <summary>
    /// Index 1105, with 1106, for the two entries with NOTOPEN in the name.
    /// </summary>
    public static string TRAIL_NOTOPEN//请先通过怪物考研除UR之外的第一项
    {
        get { return TextManager.GetString(1105); }
    }
    public static string DISCOVERY_NOTOPEN//请先通过怪物考研UR第一项
    {
        get { return TextManager.GetString(1106); }
    }
    /// <summary>
    /// Index 1107 starts the SOCIATY_ group at 1107 to 1113. CONFIRMATIONUI_TITLE is declared
    /// inside it at 1112.
    /// </summary>
    public static string SOCIATY_LEVEL//等级
    {
        get { return TextManager.GetString(1107); }
    }
    public static string SOCIATY_ID//ID
    {
        get { return TextManager.GetString(1108); }
    }
    public static string SOCIATY_BACK//返回
    {
        get { return TextManager.GetString(1109); }
    }
    public static string SOCIATY_HEROCAMP_SURE//确保怪兽数组至少剩余1个。
    {
        get { return TextManager.GetString(1110); }
    }
    public static string SOCIATY_HUOYUEDU//活跃度
    {
        get { return TextManager.GetString(1111); }
    }
    public static string CONFIRMATIONUI_TITLE//确认
    {
        get { return TextManager.GetString(1112); }
    }
    public static string SOCIATY_POWERCHANGE//值
    {
        get { return TextManager.GetString(1113); }
    }
    /// <summary>
    /// Index 1114 starts CAMPAIGN_NEXT_ at 1114 to 1117. CAMPAIGN_NEXT_21 and 41 read 1537 and
    /// 1538.
    /// </summary>
    public static string CAMPAIGN_NEXT_1//[069f9d]导致下一章[-]
    {
        get { return TextManager.GetString(1114); }
    }
    public static string CAMPAIGN_NEXT_2//[049f00]开启条件：[-]
    {
        get { return TextManager.GetString(1115); }
    }
    public static string CAMPAIGN_NEXT_3//当前章节超惠特通关后即可开启下一章节。
    {
        get { return TextManager.GetString(1116); }
    }
    public static string CAMPAIGN_NEXT_4//完成当前章节{0}后开启下一章节。
    {
        get { return TextManager.GetString(1117); }
    }
    /// <summary>
    /// Index 1118, then LINEUP_ACTIVE at 1119.
    /// </summary>
    public static string PLAY_BUILDING_OPEN//该建筑已被开发
    {
        get { return TextManager.GetString(1118); }
    }
    public static string LINEUP_ACTIVE//羁绊激活
    {
        get { return TextManager.GetString(1119); }
    }
    /// <summary>
    /// Index 1120, then RACE_ entries at 1121 to 1124.
    /// </summary>
    public static string RACEHURTADD//环口增加
    {
        get { return TextManager.GetString(1120); }
    }
    public static string RACE_HUMAN//动物
    {
        get { return TextManager.GetString(1121); }
    }
    public static string RACE_ELF//魔兽
    {
        get { return TextManager.GetString(1122); }
    }
    public static string RACE_ORC//龙系
    {
        get { return TextManager.GetString(1123); }
    }
    public static string RACE_ADD//加成
    {
        get { return TextManager.GetString(1124); }
    }
    /// <summary>
    /// Index 1125, with POWER_USE_2 at 1126 and PLAY_BUILDING_FEITING at 1127.
    /// </summary>
    public static string POWER_USE_1 //战术术
    {
        get { return TextManager.GetString(1125); }
    }
    public static string POWER_USE_2 // 战斗
    {
        get { return TextManager.GetString(1126); }
    }
    public static string PLAY_BUILDING_FEITING//该建筑装配了英雄！
    {
        get { return TextManager.GetString(1127); }
    }
    /// <summary>
    /// Index 1128 starts PRICE_TIP_ at 1128 to 1143. The suffixes go 1 to 5, 16, 23 to 30, 11 and
    /// 12; PRICE_TIP_8, 17 and 18 read 1504, 1505 and 1539.
    /// </summary>
    public static string PRICE_TIP_1 //达到军团{0}级，可在此处利用怪物对军团进行建设
    {
        get { return TextManager.GetString(1128); }
    }
    public static string PRICE_TIP_2 //达到封印召唤开启。
    {
        get { return TextManager.GetString(1129); }
    }
    public static string PRICE_TIP_3 //达到EQ商店开启。
    {
        get { return TextManager.GetString(1130); }
    }
    public static string PRICE_TIP_4 //达到兑换金币{0}级开启，可兑换金币
    {
        get { return TextManager.GetString(1131); }
    }
    public static string PRICE_TIP_5 //达到兑换水晶{0}级开启，可兑换水晶
    {
        get { return TextManager.GetString(1132); }
    }
    public static string PRICE_TIP_16 // 达到竞技场{0}级开启，可使用怪物竞技
    {
        get { return TextManager.GetString(1133); }
    }
    public static string PRICE_TIP_23 // 达到会盟{0}级开启，并得到怪物们的庇护
    {
        get { return TextManager.GetString(1134); }
    }
    public static string PRICE_TIP_24 // 达到强化符文{0}级开启，给菜菇更多力量
    {
        get { return TextManager.GetString(1135); }
    }
    public static string PRICE_TIP_25 // 达到重铸刻印{0}级开启，生成新刻印词条
    {
        get { return TextManager.GetString(1136); }
    }
    public static string PRICE_TIP_26 // 达到洗练研读{0}级开启，洗练菇力量
    {
        get { return TextManager.GetString(1137); }
    }
    public static string PRICE_TIP_27 // 达到聊天{0}级开启，作为怪物打个招呼吧
    {
        get { return TextManager.GetString(1138); }
    }
    public static string PRICE_TIP_28 // 达到任务{0}级开启，做完成任务领取奖励
    {
        get { return TextManager.GetString(1139); }
    }
    public static string PRICE_TIP_29 // 达到签到{0}级开启，每日签到
    {
        get { return TextManager.GetString(1140); }
    }
    public static string PRICE_TIP_30 // 达到商店{0}级开启，压岁钱等你拿
    {
        get { return TextManager.GetString(1141); }
    }
    public static string PRICE_TIP_11 // 达到合成{0}级开启，来合成一些东西
    {
        get { return TextManager.GetString(1142); }
    }
    public static string PRICE_TIP_12 // 达到项链{0}级开启，可兑换稀有怪物
    {
        get { return TextManager.GetString(1143); }
    }
    /// <summary>
    /// Index 1144, with 1145, for GOODS_. Then BEFORE reads 1146 and BUXIAN 1147.
    /// </summary>
    public static string GOODS_SKILL_POINT_ADD //学分
    {
        get { return TextManager.GetString(1144); }
    }
    public static string GOODS_LOYALTY_ADD //勋值
    {
        get { return TextManager.GetString(1145); }
    }
    public static string BEFORE //使用前
    {
        get { return TextManager.GetString(1146); }
    }
    public static string BUXIAN  //不限
    {
        get { return TextManager.GetString(1147); }
    }
    /// <summary>
    /// Index 1148, then SKILL_USE_ at 1149 and 1150.
    /// </summary>
    public static string POWER_USE_TITTLE //指战值
    {
        get { return TextManager.GetString(1148); }
    }
    public static string SKILL_USE_TITTLE //怪兽组
    {
        get { return TextManager.GetString(1149); }
    }
    public static string SKILL_USE_1 //增幅{0}级
    {
        get { return TextManager.GetString(1150); }
    }
    /// <summary>
    /// Index 1151. The note uses only {1}, so two arguments are needed and the first is never
    /// shown.
    /// </summary>
    public static string REMIND_SKILLMAX //当前{1}已满级，不可升级
    {
        get { return TextManager.GetString(1151); }
    }
    /// <summary>
    /// Index 1152. SELL_KILL_E_NOGOLD at 1095 carries the same note; they are separate rows.
    /// </summary>
    public static string REMIND_GOLD //米币不足
    {
        get { return TextManager.GetString(1152); }
    }
    /// <summary>
    /// Index 1153. TIME_LIMIT_LOTTERY_52 at 1174 carries the same note.
    /// </summary>
    public static string REMIND_RMB //水晶不足
    {
        get { return TextManager.GetString(1153); }
    }
    public static string REMIND_WOOD //铸锭不足
    {
        get { return TextManager.GetString(1154); }
    }
    public static string REMIND_POWER //战术术不足
    {
        get { return TextManager.GetString(1155); }
    }
    public static string REMIND_TASK1 //未达到{0}级
    {
        get { return TextManager.GetString(1156); }
    }
    public static string REMIND_TASK2 //请先击杀[{0}]{1}个
    {
        get { return TextManager.GetString(1157); }
    }
    /// <summary>
    /// Index 1158. Three items, {0} to {2}.
    /// </summary>
    public static string REMIND_TASK3 //挑战{0}已达上限（{1}/{2}）
    {
        get { return TextManager.GetString(1158); }
    }
    public static string REMIND_TASK4 //{0}次/天 ({1}/{2})
    {
        get { return TextManager.GetString(1159); }
    }
    /// <summary>
    /// Index 1160, with one item.
    /// </summary>
    public static string GOODS_COUNTS//当前数量：{0}
    {
        get { return TextManager.GetString(1160); }
    }
    /// <summary>
    /// Index 1161, far from the MAINUI_ run at 851 to 865, because slot order follows where the
    /// property was declared.
    /// </summary>
    public static string MAINUI_550_0//lu :{0}第{1}式蓄力时间，ap值为{2}
    {
        get { return TextManager.GetString(1161); }
    }
    /// <summary>
    /// Index 1162. {1} comes before {0} in the note, so with the arguments ("A", "B") B appears
    /// first in the output.
    /// </summary>
    public static string GOLD_TOUCH_LEVEL//精灵的等级必须高于{1}级才能点击{0}
    {
        get { return TextManager.GetString(1162); }
    }
    public static string TASK_REWARDS//任务已领取
    {
        get { return TextManager.GetString(1163); }
    }
    /// <summary>
    /// Index 1164 starts SOURCEUI_ at 1164 to 1172.
    /// </summary>
    public static string SOURCEUI_99//返回来源界面
    {
        get { return TextManager.GetString(1164); }
    }
    public static string SOURCEUI_110//迷茫战场
    {
        get { return TextManager.GetString(1165); }
    }
    public static string SOURCEUI_121//获取更多怪物
    {
        get { return TextManager.GetString(1166); }
    }
    public static string SOURCEUI_132//获取更多符文
    {
        get { return TextManager.GetString(1167); }
    }
    public static string SOURCEUI_143//购买道具
    {
        get { return TextManager.GetString(1168); }
    }
    public static string SOURCEUI_154//战神派对
    {
        get { return TextManager.GetString(1169); }
    }
    public static string SOURCEUI_178//怪物考研
    {
        get { return TextManager.GetString(1170); }
    }
    public static string SOURCEUI_179//竞技场天梯
    {
        get { return TextManager.GetString(1171); }
    }
    public static string SOURCEUI_180//占星天桥
    {
        get { return TextManager.GetString(1172); }
    }
    /// <summary>
    /// Index 1173 starts TIME_LIMIT_LOTTERY_ at 1173 to 1179. The suffixes 51 to 125 are not slots.
    /// </summary>
    public static string TIME_LIMIT_LOTTERY_51//灵魂石不足
    {
        get { return TextManager.GetString(1173); }
    }
    public static string TIME_LIMIT_LOTTERY_52//水晶不足
    {
        get { return TextManager.GetString(1174); }
    }
    public static string TIME_LIMIT_LOTTERY_53//活动已经结束或没有活跃类型
    {
        get { return TextManager.GetString(1175); }
    }
    public static string TIME_LIMIT_LOTTERY_54//抱歉招财猫已经消失，无法兑换水晶
    {
        get { return TextManager.GetString(1176); }
    }
    public static string TIME_LIMIT_LOTTERY_61//您招财功能已关闭|请将预留包拿走
    {
        get { return TextManager.GetString(1177); }
    }
    /// <summary>
    /// Index 1178. Four items, {0} to {3}.
    /// </summary>
    public static string TIME_LIMIT_LOTTERY_120//超过这个时间将会被暂时出折扣卡，是否购买|章节号:({0}) 当前可扣除{1}个，需要扣{2}个{3} 来开启该章节
    {
        get { return TextManager.GetString(1178); }
    }
    public static string TIME_LIMIT_LOTTERY_125//消耗的眼泪不足{0}
    {
        get { return TextManager.GetString(1179); }
    }
    /// <summary>
    /// Index 1180. {0} appears twice, so one argument fills both places; 1181 has no item.
    /// </summary>
    public static string RESET_BATTLE_TIME_VIP_1//您的[{0}]挑战次数将销毁，以获得更多[{0}]挑战次数，是否要开始生成尚未消亡？
    {
        get { return TextManager.GetString(1180); }
    }
    public static string RESET_BATTLE_TIME_VIP_2//是否要销毁挑战时间获得新挑战次数，是否要继续开始生成尚未消亡？
    {
        get { return TextManager.GetString(1181); }
    }
    /// <summary>
    /// Index 1182 starts SUMMON_HERO_PRO_ at 1182 to 1187.
    /// </summary>
    public static string SUMMON_HERO_PRO_1 //点击怪物卡包，即有概率获得以下怪物:
    {
        get { return TextManager.GetString(1182); }
    }
    public static string SUMMON_HERO_PRO_2 //点击怪物卡包，即有概率获得以下几种英雄组合中的其中一种:(3选1)
    {
        get { return TextManager.GetString(1183); }
    }
    public static string SUMMON_HERO_PRO_3 //点击怪物卡包，即有概率获得以下几种英雄组合中的其中一种:(2选1)
    {
        get { return TextManager.GetString(1184); }
    }
    public static string SUMMON_HERO_PRO_11 // 其中
    {
        get { return TextManager.GetString(1185); }
    }
    public static string SUMMON_HERO_PRO_22 // 每次荣耀抽奖均会包含概率获得:
    {
        get { return TextManager.GetString(1186); }
    }
    public static string SUMMON_HERO_PRO_33 // 出现1件荣耀物品时可获得以下几种物品中的其中一种:
    {
        get { return TextManager.GetString(1187); }
    }
    /// <summary>
    /// Index 1188. The emoticon in the note is plain text; the parentheses in it are not format
    /// items.
    /// </summary>
    public static string RESLOOT_RES_BACK //恭喜崩坏家掠夺成功回到村子后你就是朱雀的媳妇了，队长出品必属精品！ ~ O(∩_∩)O
    {
        get { return TextManager.GetString(1188); }
    }
    public static string WORLD_TREE_RESET//世界树已重置！
    {
        get { return TextManager.GetString(1189); }
    }
    /// <summary>
    /// Index 1190. The numbers in the note are text; this class computes nothing.
    /// </summary>
    public static string STONE//选择消耗0个军团破石点获得1个怪物护符
    {
        get { return TextManager.GetString(1190); }
    }
    public static string STONELESS//该怪物已经足够美好，无需消耗军团破石点增加美好
    {
        get { return TextManager.GetString(1191); }
    }
    /// <summary>
    /// Index 1192 starts RANK_INFO_ at 1192 to 1196. RANK_INFO_TYPE_ runs from 1197 to 1202.
    /// </summary>
    public static string RANK_INFO_0//唯一名字 {0}
    {
        get { return TextManager.GetString(1192); }
    }
    public static string RANK_INFO_1//战力 {0}
    {
        get { return TextManager.GetString(1193); }
    }
    public static string RANK_INFO_2//霸业 {0}
    {
        get { return TextManager.GetString(1194); }
    }
    public static string RANK_INFO_3//达到次数 {0}
    {
        get { return TextManager.GetString(1195); }
    }
    public static string RANK_INFO_4//等级 {0}
    {
        get { return TextManager.GetString(1196); }
    }
    public static string RANK_INFO_TYPE_0//mail:email
    {
        get { return TextManager.GetString(1197); }
    }
    public static string RANK_INFO_TYPE_1//邮箱:email
    {
        get { return TextManager.GetString(1198); }
    }
    public static string RANK_INFO_TYPE_2//device_level
    {
        get { return TextManager.GetString(1199); }
    }
    public static string RANK_INFO_TYPE_3//shopping_type
    {
        get { return TextManager.GetString(1200); }
    }
    public static string RANK_INFO_TYPE_4//gender :男
    {
        get { return TextManager.GetString(1201); }
    }
    public static string RANK_INFO_TYPE_5//进行了第 {0} 次挑战已经超过了所有
    {
        get { return TextManager.GetString(1202); }
    }
    /// <summary>
    /// Index 1203, with 1204. The link tags in the notes pass through unchanged.
    /// </summary>
    public static string RANK_INFO_NAME_0//请按[url=TOP100]点击这里![/url]将你的怪物推进主角英雄战力排行榜，成为昭告天下勾动众怪心弦的宠儿
    {
        get { return TextManager.GetString(1203); }
    }
    public static string RANK_INFO_NAME_1//请按[url=TOP100]点击这里![/url]将你的怪物推进怪兽支持率排行榜，成为人们记忆中最炫酷的怪兽！
    {
        get { return TextManager.GetString(1204); }
    }
    /// <summary>
    /// Index 1205. Its prefix differs in letter case from SOURCEUI_ at 1164 to 1172, and the two
    /// groups are independent.
    /// </summary>
    public static string SourceUI_39//店长推荐
    {
        get { return TextManager.GetString(1205); }
    }
    public static string BUILD_RUNCREATE//你正在召喚該怪物
    {
        get { return TextManager.GetString(1206); }
    }
    public static string NEED_GOLD//需要{0}米币
    {
        get { return TextManager.GetString(1207); }
    }
    /// <summary>
    /// Index 1208 starts SoureUI_ at 1208 to 1212. 1209 and 1211 carry the same note.
    /// </summary>
    public static string SoureUI_61_0//Talent标识符有缺漏{0}必须->-18888888-1
    {
        get { return TextManager.GetString(1208); }
    }
    public static string SoureUI_61_1//{0}可在[069f9d]{1}[-]章节通关获得
    {
        get { return TextManager.GetString(1209); }
    }
    public static string SoureUI_61_2//超惠特奖励获得
    {
        get { return TextManager.GetString(1210); }
    }
    public static string SoureUI_62_0//{0}可在[069f9d]{1}[-]章节通关获得
    {
        get { return TextManager.GetString(1211); }
    }
    public static string SoureUI_62_1//{0}第[069f9d]{1}[-]次通关获得
    {
        get { return TextManager.GetString(1212); }
    }
    /// <summary>
    /// Index 1213 starts the GETNEWHERO entries at 1213 to 1219.
    /// </summary>
    public static string GETNEWHERO//达到{0}级摘下新怪兽
    {
        get { return TextManager.GetString(1213); }
    }
    public static string GETNEWHERO2 //该怪兽等级已达到最高级
    {
        get { return TextManager.GetString(1214); }
    }
    public static string GETNEWHEROCHIP//达到{0}级摘下新怪兽残骸
    {
        get { return TextManager.GetString(1215); }
    }
    public static string GETNEWHEROCHIP2 //该残骸等级已达到最高级
    {
        get { return TextManager.GetString(1216); }
    }
    public static string GETNEWHEROCHIP_TIP //达到{0}级摘下后开放更多功能和挑战等级
    {
        get { return TextManager.GetString(1217); }
    }
    public static string GETNEWHEROCHIP_TIP2 //摘下怪兽精魄后会得到一件怪兽使用的武器
    {
        get { return TextManager.GetString(1218); }
    }
    public static string GETNEWHEROCHIP_TIP3//摘下怪兽残骸后获得怪兽精魄
    {
        get { return TextManager.GetString(1219); }
    }
    /// <summary>
    /// Index 1220, then HERO_HERO at 1221 and DANWEI at 1222.
    /// </summary>
    public static string NORMAL_HERO//普通怪兽
    {
        get { return TextManager.GetString(1220); }
    }
    public static string HERO_HERO//怪兽残骸
    {
        get { return TextManager.GetString(1221); }
    }
    public static string DANWEI//米币
    {
        get { return TextManager.GetString(1222); }
    }
    /// <summary>
    /// Index 1223, with 1224, for the collect pair.
    /// </summary>
    public static string COLLECT_ALL//收取全部
    {
        get { return TextManager.GetString(1223); }
    }
    public static string NOT_COLLECT_ALL//未收取全部
    {
        get { return TextManager.GetString(1224); }
    }
    /// <summary>
    /// Index 1225 starts FORUM_ and GM_ at 1225 to 1227. FORUM_NEXT_TIME reads 1230.
    /// </summary>
    public static string FORUM_DO_NOT_NULL//内容不能为空!
    {
        get { return TextManager.GetString(1225); }
    }
    public static string FORUM_COMMENT_OK//评论成功!
    {
        get { return TextManager.GetString(1226); }
    }
    public static string GM_NOT_NULL//GM内容发送中!
    {
        get { return TextManager.GetString(1227); }
    }
    public static string BATTLEFIGHT_DQ//当前队伍战力
    {
        get { return TextManager.GetString(1228); }
    }
    public static string BATTLEFIGHT_KIll//击败怪物数
    {
        get { return TextManager.GetString(1229); }
    }
    /// <summary>
    /// Index 1230. One item for the cooldown seconds.
    /// </summary>
    public static string FORUM_NEXT_TIME//您已进入冷却时间，请{0}秒后再聊哟!
    {
        get { return TextManager.GetString(1230); }
    }
    public static string SHOP_GLYPH_FULL//符文背包已满
    {
        get { return TextManager.GetString(1231); }
    }
    /// <summary>
    /// Index 1232. BATTLEUI_EIXT2 at 1233 carries the same note; each takes two arguments.
    /// </summary>
    public static string BATTLEUI_EIXT//您真的要<color=#F0F000FF>狠心抛下</color>挑战{0}-{1}门么，再等待一下！
    {
        get { return TextManager.GetString(1232); }
    }
    public static string BATTLEUI_EIXT2//您真的要<color=#F0F000FF>狠心抛下</color>挑战{0}-{1}门么，再等待一下！
    {
        get { return TextManager.GetString(1233); }
    }
    /// <summary>
    /// Index 1234, the slot-and-slash layout; 1235 and 1236 follow.
    /// </summary>
    public static string SKILL_UP_TIME//{0}/{1}
    {
        get { return TextManager.GetString(1234); }
    }
    public static string SKILL_UP_Split///
    {
        get { return TextManager.GetString(1235); }
    }
    public static string SKILL_UP_CD//加速{0}除
    {
        get { return TextManager.GetString(1236); }
    }
    /// <summary>
    /// Index 1237, with TBC_REWARDS_ at 1238 and 1239.
    /// </summary>
    public static string CAMPAIGN_SWEEP_INDEX//碾压战役{0}战次
    {
        get { return TextManager.GetString(1237); }
    }
    public static string TBC_REWARDS_CUR_LEVEL//超惠特{0}
    {
        get { return TextManager.GetString(1238); }
    }
    public static string TBC_REWARDS_LEVEL//内剑次数{0}
    {
        get { return TextManager.GetString(1239); }
    }
    public static string HEAD_UI_MAX_LEVEL//已达系统等级上限
    {
        get { return TextManager.GetString(1240); }
    }
    public static string GMAE_NAME//怪物大逃杀
    {
        get { return TextManager.GetString(1241); }
    }
    /// <summary>
    /// Index 1242 starts GAINREWARDS_TEXT at 1242 to 1247. {0} repeats in each note, so the first
    /// argument appears more than once.
    /// </summary>
    public static string GAINREWARDS_TEXT1//获得超惠特-惠{0}需要累计通关超惠特[{0}]{1}次
    {
        get { return TextManager.GetString(1242); }
    }
    public static string GAINREWARDS_TEXT2//获得超惠特-惠{0}需要累计通关超惠特[{0}]{1}、以上等级超惠特各[{0}]{2}次
    {
        get { return TextManager.GetString(1243); }
    }
    public static string GAINREWARDS_TEXT3//获得内剑次数{0}需要累计搬兵[{0}]{1}次
    {
        get { return TextManager.GetString(1244); }
    }
    public static string GAINREWARDS_TEXT4//获得内剑次数{0}需要累计搬兵[{0}]{1}、以上等级搬兵各[{0}]{2}次
    {
        get { return TextManager.GetString(1245); }
    }
    public static string GAINREWARDS_TEXT5//获得武耀{0}需要累计武耀[{0}]{1}次
    {
        get { return TextManager.GetString(1246); }
    }
    public static string GAINREWARDS_TEXT6//获得武耀{0}需要累计武耀[{0}]{1}、以上等级武耀各[{0}]{2}次
    {
        get { return TextManager.GetString(1247); }
    }
    /// <summary>
    /// Index 1248. The note uses only {1}, twice, so two arguments are needed and both places get
    /// the second one.
    /// </summary>
    public static string GUIDE_TIXING//(1)搬兵退出引导，会额外赠送{1}门内剑          (2)武耀退出引导，会额外赠送{1}门的装备拍卖代币，支持领满拍卖次数及赠送装备拼减免活动。
    {
        get { return TextManager.GetString(1248); }
    }
    public static string MAIL_GLYPH_FULL//符文背包已满，无法领取
    {
        get { return TextManager.GetString(1249); }
    }
    public static string DAILY_TASK_OPEN//开启任务内剑门数
    {
        get { return TextManager.GetString(1250); }
    }
    public static string DAILY_TASK_OPEN_SHORT//开启任务内剑
    {
        get { return TextManager.GetString(1251); }
    }
    public static string LEFT_TIME_X//剩余时间{0}时
    {
        get { return TextManager.GetString(1252); }
    }
    public static string AFTER_TIME_X_ENTER//距离战神派对开始倒计时  {0}
    {
        get { return TextManager.GetString(1253); }
    }
    /// <summary>
    /// Index 1254. Two items.
    /// </summary>
    public static string SOCIATY_DONATION_INFO//可捐赠数量 {0}v{1}
    {
        get { return TextManager.GetString(1254); }
    }
    /// <summary>
    /// Index 1255 starts BATTLE_GUIDE_TEXT_ at 1255 to 1261. BATTLE_10002_TEXT_1 follows at 1262.
    /// </summary>
    public static string BATTLE_GUIDE_TEXT_1//呼唤怪兽，并提升属性。
    {
        get { return TextManager.GetString(1255); }
    }
    public static string BATTLE_GUIDE_TEXT_2//召唤怪兽会消耗[ff0000]1点兵力[-]。
    {
        get { return TextManager.GetString(1256); }
    }
    public static string BATTLE_GUIDE_TEXT_3//兵力为0无法召唤怪物。
    {
        get { return TextManager.GetString(1257); }
    }
    public static string BATTLE_GUIDE_TEXT_4//直接攻击，可获取好评度。
    {
        get { return TextManager.GetString(1258); }
    }
    public static string BATTLE_GUIDE_TEXT_5//无伤攻击，可获取更多好评度。
    {
        get { return TextManager.GetString(1259); }
    }
    public static string BATTLE_GUIDE_TEXT_6//击杀怪兽，可获取更多好评度。
    {
        get { return TextManager.GetString(1260); }
    }
    public static string BATTLE_GUIDE_TEXT_7//3门以后统一格式为第n门
    {
        get { return TextManager.GetString(1261); }
    }
    public static string BATTLE_10002_TEXT_1//美好是建立在血与泪的基础上。
    {
        get { return TextManager.GetString(1262); }
    }
    /// <summary>
    /// Index 1263. From here to the end of the class no property carries a trailing note, so the
    /// name is the only hint and the table row is the only text.
    /// </summary>
    public static string PVPBEST_JIE
    {
        get { return TextManager.GetString(1263); }
    }
    public static string PVPBEST_KaiQI
    {
        get { return TextManager.GetString(1264); }
    }
    public static string PVPBEST_1
    {
        get { return TextManager.GetString(1265); }
    }
    public static string PVPBEST_2
    {
        get { return TextManager.GetString(1266); }
    }
    public static string PVPBEST_3
    {
        get { return TextManager.GetString(1267); }
    }
    public static string PVPBEST_NOSTART
    {
        get { return TextManager.GetString(1268); }
    }
    public static string PVPBEST_NOSTART2
    {
        get { return TextManager.GetString(1269); }
    }
    public static string PVPBEST_NOSTART3
    {
        get { return TextManager.GetString(1270); }
    }
    public static string PVPBEST_4
    {
        get { return TextManager.GetString(1271); }
    }
    public static string PVPBEST_5
    {
        get { return TextManager.GetString(1272); }
    }
    /// <summary>
    /// Index 1273 starts TUZAO at 1273 to 1277; the slot is 1272 plus the suffix.
    /// </summary>
    public static string TUZAO1
    {
        get { return TextManager.GetString(1273); }
    }
    public static string TUZAO2
    {
        get { return TextManager.GetString(1274); }
    }
    public static string TUZAO3
    {
        get { return TextManager.GetString(1275); }
    }
    public static string TUZAO4
    {
        get { return TextManager.GetString(1276); }
    }
    public static string TUZAO5
    {
        get { return TextManager.GetString(1277); }
    }
    /// <summary>
    /// Index 1278 starts HeroPropertyUI_ at 1278 to 1281. The variants ending in 2 read 1508 to
    /// 1510.
    /// </summary>
    public static string HeroPropertyUI_Main
    {
        get { return TextManager.GetString(1278); }
    }
    public static string HeroPropertyUI_STR
    {
        get { return TextManager.GetString(1279); }
    }
    public static string HeroPropertyUI_AGI
    {
        get { return TextManager.GetString(1280); }
    }
    public static string HeroPropertyUI_INT
    {
        get { return TextManager.GetString(1281); }
    }
    /// <summary>
    /// Index 1282 starts the STUDY entries at 1282 to 1285.
    /// </summary>
    public static string STUDY
    {
        get { return TextManager.GetString(1282); }
    }
    public static string STUDY_BUILD
    {
        get { return TextManager.GetString(1283); }
    }
    public static string NEED_STUDY
    {
        get { return TextManager.GetString(1284); }
    }
    public static string STUDY_MAX
    {
        get { return TextManager.GetString(1285); }
    }
    /// <summary>
    /// Index 1286, with HEROQuality_2 at 1287. HEROQuality0 to HEROQuality10 read 1288 plus the
    /// digit, so HEROQuality10 reads 1298.
    /// </summary>
    public static string HEROQuality_1
    {
        get { return TextManager.GetString(1286); }
    }
    public static string HEROQuality_2
    {
        get { return TextManager.GetString(1287); }
    }
    public static string HEROQuality0
    {
        get { return TextManager.GetString(1288); }
    }
    public static string HEROQuality1
    {
        get { return TextManager.GetString(1289); }
    }
    public static string HEROQuality2
    {
        get { return TextManager.GetString(1290); }
    }
    public static string HEROQuality3
    {
        get { return TextManager.GetString(1291); }
    }
    public static string HEROQuality4
    {
        get { return TextManager.GetString(1292); }
    }
    public static string HEROQuality5
    {
        get { return TextManager.GetString(1293); }
    }
    public static string HEROQuality6
    {
        get { return TextManager.GetString(1294); }
    }
    public static string HEROQuality7
    {
        get { return TextManager.GetString(1295); }
    }
    public static string HEROQuality8
    {
        get { return TextManager.GetString(1296); }
    }
    public static string HEROQuality9
    {
        get { return TextManager.GetString(1297); }
    }
    public static string HEROQuality10
    {
        get { return TextManager.GetString(1298); }
    }
    /// <summary>
    /// Index 1299. HEROStart1 to HEROStart7 read 1299 plus the digit, so HEROStart7 reads 1306.
    /// </summary>
    public static string HEROStart_1
    {
        get { return TextManager.GetString(1299); }
    }
    public static string HEROStart1
    {
        get { return TextManager.GetString(1300); }
    }
    public static string HEROStart2
    {
        get { return TextManager.GetString(1301); }
    }
    public static string HEROStart3
    {
        get { return TextManager.GetString(1302); }
    }
    public static string HEROStart4
    {
        get { return TextManager.GetString(1303); }
    }
    public static string HEROStart5
    {
        get { return TextManager.GetString(1304); }
    }
    public static string HEROStart6
    {
        get { return TextManager.GetString(1305); }
    }
    public static string HEROStart7
    {
        get { return TextManager.GetString(1306); }
    }
    /// <summary>
    /// Index 1307 starts INFINITE_ at 1307 to 1312. INFINITETRIAL_AFTER_IN reads 1374.
    /// </summary>
    public static string INFINITE_RESET_OVER
    {
        get { return TextManager.GetString(1307); }
    }
    public static string INFINITE_RESET_INFO
    {
        get { return TextManager.GetString(1308); }
    }
    public static string INFINITE_FAR
    {
        get { return TextManager.GetString(1309); }
    }
    public static string INFINITE_FINISH_ALL
    {
        get { return TextManager.GetString(1310); }
    }
    public static string INFINITE_FINISH_ALL_TIP
    {
        get { return TextManager.GetString(1311); }
    }
    public static string INFINITE_LEVEL_NAME
    {
        get { return TextManager.GetString(1312); }
    }
    /// <summary>
    /// Index 1313, then SHOW_POP_ERROR at 1314.
    /// </summary>
    public static string RAIDGLYPH_LEVEL_LIMIT
    {
        get { return TextManager.GetString(1313); }
    }
    public static string SHOW_POP_ERROR
    {
        get { return TextManager.GetString(1314); }
    }
    /// <summary>
    /// Index 1315 starts BATTLE_TIP_ at 1315 to 1317; the slot is 1315 plus the suffix.
    /// </summary>
    public static string BATTLE_TIP_0
    {
        get { return TextManager.GetString(1315); }
    }
    public static string BATTLE_TIP_1
    {
        get { return TextManager.GetString(1316); }
    }
    public static string BATTLE_TIP_2
    {
        get { return TextManager.GetString(1317); }
    }
    /// <summary>
    /// Index 1318. Despite the name it returns a string from the table, not a number.
    /// </summary>
    public static string MAX
    {
        get { return TextManager.GetString(1318); }
    }
    /// <summary>
    /// Index 1319, with BAOJI3 at 1320 and BAOJI10 at 1321. The digits in the names do not give the
    /// slots.
    /// </summary>
    public static string BAOJI2
    {
        get { return TextManager.GetString(1319); }
    }
    public static string BAOJI3
    {
        get { return TextManager.GetString(1320); }
    }
    public static string BAOJI10
    {
        get { return TextManager.GetString(1321); }
    }
    /// <summary>
    /// Index 1322 starts HEROUI_FUZAI and HEROUI_JueXing at 1322 to 1325. HEROUI_JueXing3 reads
    /// 1511.
    /// </summary>
    public static string HEROUI_FUZAI
    {
        get { return TextManager.GetString(1322); }
    }
    public static string HEROUI_JueXing
    {
        get { return TextManager.GetString(1323); }
    }
    public static string HEROUI_JueXing1
    {
        get { return TextManager.GetString(1324); }
    }
    public static string HEROUI_JueXing2
    {
        get { return TextManager.GetString(1325); }
    }
    /// <summary>
    /// Index 1326. GM_TIPS is declared next and reads 1327, ahead of TipsDiamond at 1328.
    /// </summary>
    public static string TipsGold
    {
        get { return TextManager.GetString(1326); }
    }
    public static string GM_TIPS
    {
        get { return TextManager.GetString(1327); }
    }
    public static string TipsDiamond
    {
        get { return TextManager.GetString(1328); }
    }
    public static string TipsGoods
    {
        get { return TextManager.GetString(1329); }
    }
    public static string TipsPutGoods
    {
        get { return TextManager.GetString(1330); }
    }
    public static string TipsGoodsFull
    {
        get { return TextManager.GetString(1331); }
    }
    /// <summary>
    /// Index 1332, with TipsLevel2 at 1333.
    /// </summary>
    public static string TipsLevel1
    {
        get { return TextManager.GetString(1332); }
    }
    public static string TipsLevel2
    {
        get { return TextManager.GetString(1333); }
    }
    /// <summary>
    /// Index 1334. QulityUp_LevelUp3 comes before QulityUp_LevelUp at 1347 and QulityUp_LevelUp2 at
    /// 1348.
    /// </summary>
    public static string QulityUp_LevelUp3
    {
        get { return TextManager.GetString(1334); }
    }
    /// <summary>
    /// Index 1335, then SignDefault at 1336.
    /// </summary>
    public static string InputHeroNameOrID
    {
        get { return TextManager.GetString(1335); }
    }
    public static string SignDefault
    {
        get { return TextManager.GetString(1336); }
    }
    public static string DeleteFriend
    {
        get { return TextManager.GetString(1337); }
    }
    public static string Signature
    {
        get { return TextManager.GetString(1338); }
    }
    /// <summary>
    /// Index 1339 starts Give at 1339 and 1340, followed by Apply at 1341 and 1342.
    /// </summary>
    public static string Give
    {
        get { return TextManager.GetString(1339); }
    }
    public static string Give2
    {
        get { return TextManager.GetString(1340); }
    }
    public static string Apply
    {
        get { return TextManager.GetString(1341); }
    }
    public static string Apply2
    {
        get { return TextManager.GetString(1342); }
    }
    /// <summary>
    /// Index 1343, with Refuse at 1344.
    /// </summary>
    public static string Agree
    {
        get { return TextManager.GetString(1343); }
    }
    public static string Refuse
    {
        get { return TextManager.GetString(1344); }
    }
    /// <summary>
    /// Index 1345, then LastLoginTime at 1346.
    /// </summary>
    public static string Online
    {
        get { return TextManager.GetString(1345); }
    }
    public static string LastLoginTime
    {
        get { return TextManager.GetString(1346); }
    }
    public static string QulityUp_LevelUp
    {
        get { return TextManager.GetString(1347); }
    }
    public static string QulityUp_LevelUp2
    {
        get { return TextManager.GetString(1348); }
    }
    /// <summary>
    /// Index 1349, then the NoFriendTitle group at 1350 to 1352.
    /// </summary>
    public static string SourceNum
    {
        get { return TextManager.GetString(1349); }
    }
    public static string NoFriendTitle
    {
        get { return TextManager.GetString(1350); }
    }
    public static string NoAddFriendTitle
    {
        get { return TextManager.GetString(1351); }
    }
    public static string NoRecommendFriendTitle
    {
        get { return TextManager.GetString(1352); }
    }
    /// <summary>
    /// Index 1353 starts TIMECOUNT_INFO_ at 1353 to 1358; the slot is 1352 plus the suffix.
    /// </summary>
    public static string TIMECOUNT_INFO_1
    {
        get { return TextManager.GetString(1353); }
    }
    public static string TIMECOUNT_INFO_2
    {
        get { return TextManager.GetString(1354); }
    }
    public static string TIMECOUNT_INFO_3
    {
        get { return TextManager.GetString(1355); }
    }
    public static string TIMECOUNT_INFO_4
    {
        get { return TextManager.GetString(1356); }
    }
    public static string TIMECOUNT_INFO_5
    {
        get { return TextManager.GetString(1357); }
    }
    public static string TIMECOUNT_INFO_6
    {
        get { return TextManager.GetString(1358); }
    }
    /// <summary>
    /// Index 1359, with TPLevel1 at 1360. OpenLevel1 and OpenLevel2 follow at 1361 and 1362.
    /// </summary>
    public static string TPLevel0
    {
        get { return TextManager.GetString(1359); }
    }
    public static string TPLevel1
    {
        get { return TextManager.GetString(1360); }
    }
    public static string OpenLevel1
    {
        get { return TextManager.GetString(1361); }
    }
    public static string OpenLevel2
    {
        get { return TextManager.GetString(1362); }
    }
    /// <summary>
    /// Index 1363, then GiveScuess, ApplyScuess and AddScuess at 1364 to 1366.
    /// </summary>
    public static string StarMax
    {
        get { return TextManager.GetString(1363); }
    }
    public static string GiveScuess
    {
        get { return TextManager.GetString(1364); }
    }
    public static string ApplyScuess
    {
        get { return TextManager.GetString(1365); }
    }
    public static string AddScuess
    {
        get { return TextManager.GetString(1366); }
    }
    /// <summary>
    /// Index 1367, with NotFindSelf at 1368.
    /// </summary>
    public static string NotFindFriend
    {
        get { return TextManager.GetString(1367); }
    }
    public static string NotFindSelf
    {
        get { return TextManager.GetString(1368); }
    }
    /// <summary>
    /// Index 1369 starts StarDown1 to StarDown5 at 1369 to 1373; the slot is 1368 plus the suffix.
    /// </summary>
    public static string StarDown1
    {
        get { return TextManager.GetString(1369); }
    }
    public static string StarDown2
    {
        get { return TextManager.GetString(1370); }
    }
    public static string StarDown3
    {
        get { return TextManager.GetString(1371); }
    }
    public static string StarDown4
    {
        get { return TextManager.GetString(1372); }
    }
    public static string StarDown5
    {
        get { return TextManager.GetString(1373); }
    }
    /// <summary>
    /// Index 1374, far from the INFINITE_ group at 1307 to 1312.
    /// </summary>
    public static string INFINITETRIAL_AFTER_IN
    {
        get { return TextManager.GetString(1374); }
    }
    /// <summary>
    /// Index 1375, then TooLongQianMing at 1376 and ServerClose at 1377.
    /// </summary>
    public static string TipsQHGoods
    {
        get { return TextManager.GetString(1375); }
    }
    public static string TooLongQianMing
    {
        get { return TextManager.GetString(1376); }
    }
    public static string ServerClose
    {
        get { return TextManager.GetString(1377); }
    }
    /// <summary>
    /// Index 1378, with CurLevel at 1379.
    /// </summary>
    public static string NextLevel
    {
        get { return TextManager.GetString(1378); }
    }
    public static string CurLevel
    {
        get { return TextManager.GetString(1379); }
    }
    /// <summary>
    /// Index 1380 starts ZB1 to ZB5 at 1380 to 1384, so ZBn reads 1379 plus n. ZBError follows at
    /// 1385.
    /// </summary>
    public static string ZB1
    {
        get { return TextManager.GetString(1380); }
    }
    public static string ZB2
    {
        get { return TextManager.GetString(1381); }
    }
    public static string ZB3
    {
        get { return TextManager.GetString(1382); }
    }
    public static string ZB4
    {
        get { return TextManager.GetString(1383); }
    }
    public static string ZB5
    {
        get { return TextManager.GetString(1384); }
    }
    public static string ZBError
    {
        get { return TextManager.GetString(1385); }
    }
    /// <summary>
    /// Index 1386 starts the speed entries at 1386 to 1389.
    /// </summary>
    public static string SpeedCount
    {
        get { return TextManager.GetString(1386); }
    }
    public static string BeSpeedCount
    {
        get { return TextManager.GetString(1387); }
    }
    public static string NoSpeedCount
    {
        get { return TextManager.GetString(1388); }
    }
    public static string HelpSpeed
    {
        get { return TextManager.GetString(1389); }
    }
    /// <summary>
    /// Index 1390 starts the position and lock entries at 1390 to 1394.
    /// </summary>
    public static string LockLevel
    {
        get { return TextManager.GetString(1390); }
    }
    public static string NoHeroInPos
    {
        get { return TextManager.GetString(1391); }
    }
    public static string OpenHeroPos
    {
        get { return TextManager.GetString(1392); }
    }
    public static string CantSpeed
    {
        get { return TextManager.GetString(1393); }
    }
    public static string OpenOk
    {
        get { return TextManager.GetString(1394); }
    }
    /// <summary>
    /// Index 1395 starts CHAT_BATTLE_INVITE_ at 1395 to 1403, nine slots.
    /// </summary>
    public static string CHAT_BATTLE_INVITE_DEFAULT
    {
        get { return TextManager.GetString(1395); }
    }
    public static string CHAT_BATTLE_INVITE_U
    {
        get { return TextManager.GetString(1396); }
    }
    public static string CHAT_BATTLE_INVITE_WAITING
    {
        get { return TextManager.GetString(1397); }
    }
    public static string CHAT_BATTLE_INVITE_WAITING1
    {
        get { return TextManager.GetString(1398); }
    }
    public static string CHAT_BATTLE_INVITE_TIME
    {
        get { return TextManager.GetString(1399); }
    }
    public static string CHAT_BATTLE_INVITE_YET
    {
        get { return TextManager.GetString(1400); }
    }
    public static string CHAT_BATTLE_INVITE_QUIT
    {
        get { return TextManager.GetString(1401); }
    }
    public static string CHAT_BATTLE_INVITE_FIGHT
    {
        get { return TextManager.GetString(1402); }
    }
    public static string CHAT_BATTLE_INVITE_FREE
    {
        get { return TextManager.GetString(1403); }
    }
    /// <summary>
    /// Index 1404, then Sociaty_Vip_Limit at 1405.
    /// </summary>
    public static string ACTIVITY_RANK_MINE
    {
        get { return TextManager.GetString(1404); }
    }
    public static string Sociaty_Vip_Limit
    {
        get { return TextManager.GetString(1405); }
    }
    /// <summary>
    /// Index 1406 starts UNION_RAID_ at 1406 to 1412.
    /// </summary>
    public static string UNION_RAID_PERFECT
    {
        get { return TextManager.GetString(1406); }
    }
    public static string UNION_RAID_FIRST_REWARD
    {
        get { return TextManager.GetString(1407); }
    }
    public static string UNION_RAID_HAS_PERFECT
    {
        get { return TextManager.GetString(1408); }
    }
    public static string UNION_RAID_UNION_EMPTY
    {
        get { return TextManager.GetString(1409); }
    }
    public static string UNION_RAID_UNION_NOT_SEND
    {
        get { return TextManager.GetString(1410); }
    }
    public static string UNION_RAID_TEN_HURT_REWARDS
    {
        get { return TextManager.GetString(1411); }
    }
    public static string UNION_RAID_NO_FIGHT
    {
        get { return TextManager.GetString(1412); }
    }
    /// <summary>
    /// Index 1413 starts Sociaty_World at 1413 to 1417. Its prefix case differs from SOCIATY_ and
    /// it is a separate group.
    /// </summary>
    public static string Sociaty_WorldSay
    {
        get { return TextManager.GetString(1413); }
    }
    public static string Sociaty_WorldInput
    {
        get { return TextManager.GetString(1414); }
    }
    public static string Sociaty_WorldSayTooLong
    {
        get { return TextManager.GetString(1415); }
    }
    public static string Sociaty_WorldSayTooShort
    {
        get { return TextManager.GetString(1416); }
    }
    public static string Sociaty_WorldUnLock
    {
        get { return TextManager.GetString(1417); }
    }
    /// <summary>
    /// Index 1418 starts FIND_BAO_ at 1418 to 1422.
    /// </summary>
    public static string FIND_BAO_TEXT
    {
        get { return TextManager.GetString(1418); }
    }
    public static string FIND_BAO_BTN1
    {
        get { return TextManager.GetString(1419); }
    }
    public static string FIND_BAO_BTN2
    {
        get { return TextManager.GetString(1420); }
    }
    public static string FIND_BAO_RECORD
    {
        get { return TextManager.GetString(1421); }
    }
    public static string FIND_BAO_INFO
    {
        get { return TextManager.GetString(1422); }
    }
    /// <summary>
    /// Index 1423 starts BUILD_FOOD_ at 1423 to 1428.
    /// </summary>
    public static string BUILD_FOOD_SOURCE
    {
        get { return TextManager.GetString(1423); }
    }
    public static string BUILD_FOOD_CUR_HERO
    {
        get { return TextManager.GetString(1424); }
    }
    public static string BUILD_FOOD_QUALITY
    {
        get { return TextManager.GetString(1425); }
    }
    public static string BUILD_FOOD_QUALITY_UP
    {
        get { return TextManager.GetString(1426); }
    }
    public static string BUILD_FOOD_NOT_HAVE
    {
        get { return TextManager.GetString(1427); }
    }
    public static string BUILD_FOOD_NO
    {
        get { return TextManager.GetString(1428); }
    }
    /// <summary>
    /// Index 1429 starts TEAM_ at 1429 to 1435. TEAM_NO_FRIEND reads 1466.
    /// </summary>
    public static string TEAM_NO_START
    {
        get { return TextManager.GetString(1429); }
    }
    public static string TEAM_REN
    {
        get { return TextManager.GetString(1430); }
    }
    public static string TEAM_TAOFA
    {
        get { return TextManager.GetString(1431); }
    }
    public static string TEAM_KAIQI
    {
        get { return TextManager.GetString(1432); }
    }
    public static string TEAM_YAOQING
    {
        get { return TextManager.GetString(1433); }
    }
    public static string TEAM_YAOQING2
    {
        get { return TextManager.GetString(1434); }
    }
    public static string TEAM_YAOQINGCG
    {
        get { return TextManager.GetString(1435); }
    }
    /// <summary>
    /// Index 1436 starts SELECT_HERO at 1436 to 1438.
    /// </summary>
    public static string SELECT_HERO
    {
        get { return TextManager.GetString(1436); }
    }
    public static string SELECT_HEROFAIL
    {
        get { return TextManager.GetString(1437); }
    }
    public static string SELECT_HEROFAIL2
    {
        get { return TextManager.GetString(1438); }
    }
    /// <summary>
    /// Index 1439 starts the notice entries at 1439 to 1443.
    /// </summary>
    public static string SOCIATY_NOTICE
    {
        get { return TextManager.GetString(1439); }
    }
    public static string SOCIATY_SEND_NOTICE
    {
        get { return TextManager.GetString(1440); }
    }
    public static string SOCIATY_NOTICE2
    {
        get { return TextManager.GetString(1441); }
    }
    public static string INPUT_NOTICE
    {
        get { return TextManager.GetString(1442); }
    }
    public static string KNOW
    {
        get { return TextManager.GetString(1443); }
    }
    /// <summary>
    /// Index 1444 starts the second SOCIATY_ block at 1444 to 1462, 19 slots.
    /// </summary>
    public static string SOCIATY_DATING
    {
        get { return TextManager.GetString(1444); }
    }
    public static string SOCIATY_YINGDI
    {
        get { return TextManager.GetString(1445); }
    }
    public static string SOCIATY_YINGDI2
    {
        get { return TextManager.GetString(1446); }
    }
    /// <summary>
    /// Index 1447, with SOCIATY_HONGBAO1 to SOCIATY_HONGBAO5 at 1448 to 1452, so the slot is 1447
    /// plus the digit.
    /// </summary>
    public static string SOCIATY_HONGBAO
    {
        get { return TextManager.GetString(1447); }
    }
    public static string SOCIATY_HONGBAO1
    {
        get { return TextManager.GetString(1448); }
    }
    public static string SOCIATY_HONGBAO2
    {
        get { return TextManager.GetString(1449); }
    }
    public static string SOCIATY_HONGBAO3
    {
        get { return TextManager.GetString(1450); }
    }
    public static string SOCIATY_HONGBAO4
    {
        get { return TextManager.GetString(1451); }
    }
    public static string SOCIATY_HONGBAO5
    {
        get { return TextManager.GetString(1452); }
    }
    public static string SOCIATY_KEFA
    {
        get { return TextManager.GetString(1453); }
    }
    public static string SOCIATY_FACHENG
    {
        get { return TextManager.GetString(1454); }
    }
    public static string SOCIATY_FACHENG2
    {
        get { return TextManager.GetString(1455); }
    }
    public static string SOCIATY_FAHONGBAO
    {
        get { return TextManager.GetString(1456); }
    }
    public static string SOCIATY_QIANGHONGBAO
    {
        get { return TextManager.GetString(1457); }
    }
    public static string SOCIATY_RANK1
    {
        get { return TextManager.GetString(1458); }
    }
    public static string SOCIATY_RANK2
    {
        get { return TextManager.GetString(1459); }
    }
    /// <summary>
    /// Index 1460, with the max variant 2 at 1461.
    /// </summary>
    public static string SOCIATY_HONGBAOMAX
    {
        get { return TextManager.GetString(1460); }
    }
    public static string SOCIATY_HONGBAOMAX2
    {
        get { return TextManager.GetString(1461); }
    }
    public static string SOCIATY_HASQIANG
    {
        get { return TextManager.GetString(1462); }
    }
    /// <summary>
    /// Index 1463 starts TILI_ADD_BUY at 1463 to 1465.
    /// </summary>
    public static string TILI_ADD_BUY
    {
        get { return TextManager.GetString(1463); }
    }
    public static string TILI_ADD_BUY_AGAIN
    {
        get { return TextManager.GetString(1464); }
    }
    public static string TILI_ADD_BUY_SUCCESS
    {
        get { return TextManager.GetString(1465); }
    }
    public static string TEAM_NO_FRIEND
    {
        get { return TextManager.GetString(1466); }
    }
    /// <summary>
    /// Index 1467 starts SCIENCE at 1467 to 1473.
    /// </summary>
    public static string SCIENCE1
    {
        get { return TextManager.GetString(1467); }
    }
    public static string SCIENCE_Gold
    {
        get { return TextManager.GetString(1468); }
    }
    public static string SCIENCE_Diamond
    {
        get { return TextManager.GetString(1469); }
    }
    public static string SCIENCE_Wood
    {
        get { return TextManager.GetString(1470); }
    }
    public static string SCIENCE_Stone
    {
        get { return TextManager.GetString(1471); }
    }
    public static string SCIENCE_OPEN1
    {
        get { return TextManager.GetString(1472); }
    }
    public static string SCIENCE_OPEN2
    {
        get { return TextManager.GetString(1473); }
    }
    /// <summary>
    /// Index 1474, then YUEKA_ at 1475 to 1477.
    /// </summary>
    public static string TarotNum
    {
        get { return TextManager.GetString(1474); }
    }
    public static string YUEKA_JIHUO
    {
        get { return TextManager.GetString(1475); }
    }
    public static string YUEKA_ZENGSONG
    {
        get { return TextManager.GetString(1476); }
    }
    public static string YUEKA_CHIXU
    {
        get { return TextManager.GetString(1477); }
    }
    /// <summary>
    /// Index 1478. PVP_State1 to PVP_State5 read 1478 plus the digit, so PVP_State5 reads 1483.
    /// </summary>
    public static string PVP_RULE
    {
        get { return TextManager.GetString(1478); }
    }
    public static string PVP_State1
    {
        get { return TextManager.GetString(1479); }
    }
    public static string PVP_State2
    {
        get { return TextManager.GetString(1480); }
    }
    public static string PVP_State3
    {
        get { return TextManager.GetString(1481); }
    }
    public static string PVP_State4
    {
        get { return TextManager.GetString(1482); }
    }
    public static string PVP_State5
    {
        get { return TextManager.GetString(1483); }
    }
    /// <summary>
    /// Index 1484 starts ZhanBaoSource at 1484 to 1486.
    /// </summary>
    public static string ZhanBaoSource1
    {
        get { return TextManager.GetString(1484); }
    }
    public static string ZhanBaoSource2
    {
        get { return TextManager.GetString(1485); }
    }
    public static string ZhanBaoSource3
    {
        get { return TextManager.GetString(1486); }
    }
    /// <summary>
    /// Index 1487, then the WuFa entries at 1488 to 1491.
    /// </summary>
    public static string ShouDaoMFHurt
    {
        get { return TextManager.GetString(1487); }
    }
    public static string WuFaYaZHu1
    {
        get { return TextManager.GetString(1488); }
    }
    public static string WuFaYaZHu2
    {
        get { return TextManager.GetString(1489); }
    }
    public static string WuFaShangChang
    {
        get { return TextManager.GetString(1490); }
    }
    public static string WuFaShangChang2
    {
        get { return TextManager.GetString(1491); }
    }
    /// <summary>
    /// Index 1492. A lowercase name makes no difference to the lookup.
    /// </summary>
    public static string kuaifuweikai
    {
        get { return TextManager.GetString(1492); }
    }
    /// <summary>
    /// Index 1493. It returns a string, so any numeric use needs the caller to parse it.
    /// </summary>
    public static string MIN_GAME_TIME
    {
        get { return TextManager.GetString(1493); }
    }
    /// <summary>
    /// Index 1494, far from SKILL_272_0 at 120. Slot numbers do not group by name.
    /// </summary>
    public static string SKILL_272_1
    {
        get { return TextManager.GetString(1494); }
    }
    /// <summary>
    /// Index 1495. SKILLPASSIVE_HP3 and HP4 follow at 1496 and 1497, while HP2 reads 1533.
    /// </summary>
    public static string SKILLPASSIVE_HP1
    {
        get { return TextManager.GetString(1495); }
    }
    public static string SKILLPASSIVE_HP3
    {
        get { return TextManager.GetString(1496); }
    }
    public static string SKILLPASSIVE_HP4
    {
        get { return TextManager.GetString(1497); }
    }
    /// <summary>
    /// Index 1498, then ARENAUI_ at 1499 to 1503.
    /// </summary>
    public static string HEROSKILLITEMUI_STAR_UNLOCK
    {
        get { return TextManager.GetString(1498); }
    }
    public static string ARENAUI_RANK_REWARD_REACH
    {
        get { return TextManager.GetString(1499); }
    }
    public static string ARENAUI_PRAY_ONKEY
    {
        get { return TextManager.GetString(1500); }
    }
    public static string ARENAUI_PRAY_PANEL
    {
        get { return TextManager.GetString(1501); }
    }
    public static string ARENAUI_CHANGE
    {
        get { return TextManager.GetString(1502); }
    }
    public static string ARENAUI_BACK_FIGHT
    {
        get { return TextManager.GetString(1503); }
    }
    /// <summary>
    /// Index 1504, with PRICE_TIP_17 at 1505. Both are separate from the PRICE_TIP_ run at 1128 to
    /// 1143.
    /// </summary>
    public static string PRICE_TIP_8
    {
        get { return TextManager.GetString(1504); }
    }
    public static string PRICE_TIP_17
    {
        get { return TextManager.GetString(1505); }
    }
    /// <summary>
    /// Index 1506, with RANK_INFO_TYPE_10 at 1507.
    /// </summary>
    public static string RANK_INFO_10
    {
        get { return TextManager.GetString(1506); }
    }
    public static string RANK_INFO_TYPE_10
    {
        get { return TextManager.GetString(1507); }
    }
    /// <summary>
    /// Index 1508 starts the STR2, AGI2 and INT2 variants at 1508 to 1510.
    /// </summary>
    public static string HeroPropertyUI_STR2
    {
        get { return TextManager.GetString(1508); }
    }
    public static string HeroPropertyUI_AGI2
    {
        get { return TextManager.GetString(1509); }
    }
    public static string HeroPropertyUI_INT2
    {
        get { return TextManager.GetString(1510); }
    }
    /// <summary>
    /// Index 1511, then ZHEKOU at 1512.
    /// </summary>
    public static string HEROUI_JueXing3
    {
        get { return TextManager.GetString(1511); }
    }
    public static string ZHEKOU
    {
        get { return TextManager.GetString(1512); }
    }
    /// <summary>
    /// Index 1513 starts ZSGGL_1 to ZSGGL_7 at 1513 to 1519; the slot is 1512 plus the suffix.
    /// </summary>
    public static string ZSGGL_1
    {
        get { return TextManager.GetString(1513); }
    }
    public static string ZSGGL_2
    {
        get { return TextManager.GetString(1514); }
    }
    public static string ZSGGL_3
    {
        get { return TextManager.GetString(1515); }
    }
    public static string ZSGGL_4
    {
        get { return TextManager.GetString(1516); }
    }
    public static string ZSGGL_5
    {
        get { return TextManager.GetString(1517); }
    }
    public static string ZSGGL_6
    {
        get { return TextManager.GetString(1518); }
    }
    public static string ZSGGL_7
    {
        get { return TextManager.GetString(1519); }
    }
    /// <summary>
    /// Index 1520. JueXing1 and JueXing2 at 1521 and 1522 are distinct from HEROUI_JueXing1 and
    /// HEROUI_JueXing2 at 1324 and 1325.
    /// </summary>
    public static string NeedHeroLevelTo
    {
        get { return TextManager.GetString(1520); }
    }
    public static string JueXing1
    {
        get { return TextManager.GetString(1521); }
    }
    public static string JueXing2
    {
        get { return TextManager.GetString(1522); }
    }
    /// <summary>
    /// Index 1523 starts SKILL_254_1 to SKILL_254_3 at 1523 to 1525, apart from SKILL_254_0 at 112.
    /// </summary>
    public static string SKILL_254_1
    {
        get { return TextManager.GetString(1523); }
    }
    public static string SKILL_254_2
    {
        get { return TextManager.GetString(1524); }
    }
    public static string SKILL_254_3
    {
        get { return TextManager.GetString(1525); }
    }
    /// <summary>
    /// Index 1526 starts TuPoTip at 1526 to 1528.
    /// </summary>
    public static string TuPoTip1
    {
        get { return TextManager.GetString(1526); }
    }
    public static string TuPoTip2
    {
        get { return TextManager.GetString(1527); }
    }
    public static string TuPoTip3
    {
        get { return TextManager.GetString(1528); }
    }
    /// <summary>
    /// Index 1529, with HIDEN_DETAIL at 1530 as the paired toggle text.
    /// </summary>
    public static string SHOW_DETAIL
    {
        get { return TextManager.GetString(1529); }
    }
    public static string HIDEN_DETAIL
    {
        get { return TextManager.GetString(1530); }
    }
    /// <summary>
    /// Index 1531, then ManZuTiaoJian at 1532.
    /// </summary>
    public static string JIHUOSUMING
    {
        get { return TextManager.GetString(1531); }
    }
    public static string ManZuTiaoJian
    {
        get { return TextManager.GetString(1532); }
    }
    /// <summary>
    /// Index 1533, declared after HP1, HP3 and HP4, so it comes last among the four SKILLPASSIVE_HP
    /// entries.
    /// </summary>
    public static string SKILLPASSIVE_HP2
    {
        get { return TextManager.GetString(1533); }
    }
    /// <summary>
    /// Index 1534, then UTILTOOLS_541_1 and UTILTOOLS_541_2 at 1535 and 1536.
    /// </summary>
    public static string CAMPAIGNUI_258_1
    {
        get { return TextManager.GetString(1534); }
    }
    public static string UTILTOOLS_541_1
    {
        get { return TextManager.GetString(1535); }
    }
    public static string UTILTOOLS_541_2
    {
        get { return TextManager.GetString(1536); }
    }
    /// <summary>
    /// Index 1537, with CAMPAIGN_NEXT_41 at 1538. Then PRICE_TIP_18 reads 1539 and SoureUI_61_3
    /// reads 1540.
    /// </summary>
    public static string CAMPAIGN_NEXT_21
    {
        get { return TextManager.GetString(1537); }
    }
    public static string CAMPAIGN_NEXT_41
    {
        get { return TextManager.GetString(1538); }
    }
    public static string PRICE_TIP_18
    {
        get { return TextManager.GetString(1539); }
    }
    public static string SoureUI_61_3
    {
        get { return TextManager.GetString(1540); }
    }
    /// <summary>
    /// Index 1541, then HASCOUNT at 1542 and REBORN_SUCCESS at 1543.
    /// </summary>
    public static string DragOut
    {
        get { return TextManager.GetString(1541); }
    }
    public static string HASCOUNT
    {
        get { return TextManager.GetString(1542); }
    }
    public static string REBORN_SUCCESS
    {
        get { return TextManager.GetString(1543); }
    }
    /// <summary>
    /// Index 1544 starts FAKE_TEXT1 to FAKE_TEXT3 at 1544 to 1546. TL_STAR reads 1547 and
    /// FAKE_PLAYER 1548.
    /// </summary>
    public static string FAKE_TEXT1
    {
        get { return TextManager.GetString(1544); }
    }
    public static string FAKE_TEXT2
    {
        get { return TextManager.GetString(1545); }
    }
    public static string FAKE_TEXT3
    {
        get { return TextManager.GetString(1546); }
    }
    public static string TL_STAR
    {
        get { return TextManager.GetString(1547); }
    }
    public static string FAKE_PLAYER
    {
        get { return TextManager.GetString(1548); }
    }
    /// <summary>
    /// Index 1549, then ShenQiTiXing at 1550 and NotContentCondition at 1551.
    /// </summary>
    public static string DACHENG
    {
        get { return TextManager.GetString(1549); }
    }
    public static string ShenQiTiXing
    {
        get { return TextManager.GetString(1550); }
    }
    public static string NotContentCondition
    {
        get { return TextManager.GetString(1551); }
    }
    /// <summary>
    /// Index 1552, then FAIL_SCORE at 1553 and SCOREMore at 1554.
    /// </summary>
    public static string WIN_SCORE
    {
        get { return TextManager.GetString(1552); }
    }
    public static string FAIL_SCORE
    {
        get { return TextManager.GetString(1553); }
    }
    public static string SCOREMore
    {
        get { return TextManager.GetString(1554); }
    }
    /// <summary>
    /// Index 1555, with PVPAWARDS2 at 1556. PVPAWARDS3 reads 1569.
    /// </summary>
    public static string PVPAWARDS1
    {
        get { return TextManager.GetString(1555); }
    }
    public static string PVPAWARDS2
    {
        get { return TextManager.GetString(1556); }
    }
    /// <summary>
    /// Index 1557 starts the JICHENG group at 1557 to 1559, whose first name is spelled JICHNEG.
    /// </summary>
    public static string ATK_JICHNEG
    {
        get { return TextManager.GetString(1557); }
    }
    public static string DEF_JICHENG
    {
        get { return TextManager.GetString(1558); }
    }
    public static string MAXHP_JICHENG
    {
        get { return TextManager.GetString(1559); }
    }
    /// <summary>
    /// Index 1560, with YIJIAN_XIA at 1561.
    /// </summary>
    public static string YIJIAN_SHANG
    {
        get { return TextManager.GetString(1560); }
    }
    public static string YIJIAN_XIA
    {
        get { return TextManager.GetString(1561); }
    }
    /// <summary>
    /// Index 1562 starts PVP2_ERR_MAX at 1562 to 1564.
    /// </summary>
    public static string PVP2_ERR_MAX
    {
        get { return TextManager.GetString(1562); }
    }
    public static string PVP2_ERR_MAX2
    {
        get { return TextManager.GetString(1563); }
    }
    public static string PVP2_ERR_MAX3
    {
        get { return TextManager.GetString(1564); }
    }
    /// <summary>
    /// Index 1565, then CHANGE_LAN at 1566.
    /// </summary>
    public static string FREE_TIME
    {
        get { return TextManager.GetString(1565); }
    }
    public static string CHANGE_LAN
    {
        get { return TextManager.GetString(1566); }
    }
    /// <summary>
    /// Index 1567, then LINZHU_LIMIT at 1568.
    /// </summary>
    public static string RUQIN_COUNT
    {
        get { return TextManager.GetString(1567); }
    }
    public static string LINZHU_LIMIT
    {
        get { return TextManager.GetString(1568); }
    }
    public static string PVPAWARDS3
    {
        get { return TextManager.GetString(1569); }
    }
    /// <summary>
    /// Index 1570, far from the other DEPOTUI_ entries at 452 to 458.
    /// </summary>
    public static string DEPOTUI_705_3
    {
        get { return TextManager.GetString(1570); }
    }
    /// <summary>
    /// Index 1571, then CAN_NOT_CHANGETEAM at 1572.
    /// </summary>
    public static string SKILL_SET_SUCCESS
    {
        get { return TextManager.GetString(1571); }
    }
    public static string CAN_NOT_CHANGETEAM
    {
        get { return TextManager.GetString(1572); }
    }
    /// <summary>
    /// Index 1573, with REMIND_SHOP6 at 1574.
    /// </summary>
    public static string REMIND_SHOP5
    {
        get { return TextManager.GetString(1573); }
    }
    public static string REMIND_SHOP6
    {
        get { return TextManager.GetString(1574); }
    }
    /// <summary>
    /// Index 1575, then YAOQING at 1576.
    /// </summary>
    public static string BIND
    {
        get { return TextManager.GetString(1575); }
    }
    public static string YAOQING
    {
        get { return TextManager.GetString(1576); }
    }
    /// <summary>
    /// Index 1577 starts the HERO_..._UP trio at 1577 to 1579.
    /// </summary>
    public static string HERO_QUAITE_UP
    {
        get { return TextManager.GetString(1577); }
    }
    public static string HERO_EQUIP_UP
    {
        get { return TextManager.GetString(1578); }
    }
    public static string HERO_SKILL_UP
    {
        get { return TextManager.GetString(1579); }
    }
    /// <summary>
    /// Index 1580, then USE_BOXGOODS at 1581 and VIP_EXP at 1582.
    /// </summary>
    public static string DAY_TASK
    {
        get { return TextManager.GetString(1580); }
    }
    public static string USE_BOXGOODS
    {
        get { return TextManager.GetString(1581); }
    }
    public static string VIP_EXP
    {
        get { return TextManager.GetString(1582); }
    }
    /// <summary>
    /// Index 1583 starts GoldFigerOneTime, TongGuan, AltarAgainTimes, OpenPos and TL_STAR2 at 1583
    /// to 1587.
    /// </summary>
    public static string GoldFigerOneTime
    {
        get { return TextManager.GetString(1583); }
    }
    public static string TongGuan
    {
        get { return TextManager.GetString(1584); }
    }
    public static string AltarAgainTimes
    {
        get { return TextManager.GetString(1585); }
    }
    public static string OpenPos
    {
        get { return TextManager.GetString(1586); }
    }
    public static string TL_STAR2
    {
        get { return TextManager.GetString(1587); }
    }
    /// <summary>
    /// Index 1588. DiaoXiangTitle4 down to DiaoXiangTitle1 read 1592 minus the digit, so
    /// DiaoXiangTitle1 reads 1591. The plain DiaoXiangTitle reads 1597.
    /// </summary>
    public static string DiaoXiangTitle4
    {
        get { return TextManager.GetString(1588); }
    }
    public static string DiaoXiangTitle3
    {
        get { return TextManager.GetString(1589); }
    }
    public static string DiaoXiangTitle2
    {
        get { return TextManager.GetString(1590); }
    }
    public static string DiaoXiangTitle1
    {
        get { return TextManager.GetString(1591); }
    }
    /// <summary>
    /// Index 1592, between the numbered titles and the DiaoXiang run.
    /// </summary>
    public static string OnClickBuy
    {
        get { return TextManager.GetString(1592); }
    }
    /// <summary>
    /// Index 1593 starts the DiaoXiang entries at 1593 to 1601.
    /// </summary>
    public static string DiaoXiang
    {
        get { return TextManager.GetString(1593); }
    }
    public static string DiaoXiangAdd
    {
        get { return TextManager.GetString(1594); }
    }
    public static string DiaoXiangJiaZhi
    {
        get { return TextManager.GetString(1595); }
    }
    public static string DiaoXiangJiaZhi2
    {
        get { return TextManager.GetString(1596); }
    }
    public static string DiaoXiangTitle
    {
        get { return TextManager.GetString(1597); }
    }
    public static string DiaoXiangAddNotHave
    {
        get { return TextManager.GetString(1598); }
    }
    public static string DiaoXiangAddHave
    {
        get { return TextManager.GetString(1599); }
    }
    public static string CurUseingDiaoXiang
    {
        get { return TextManager.GetString(1600); }
    }
    public static string CurNotUseingDiaoXiang
    {
        get { return TextManager.GetString(1601); }
    }
    /// <summary>
    /// Index 1602, then NeedGoods at 1603.
    /// </summary>
    public static string JJCRank
    {
        get { return TextManager.GetString(1602); }
    }
    public static string NeedGoods
    {
        get { return TextManager.GetString(1603); }
    }
    /// <summary>
    /// Index 1604 starts the status words at 1604 to 1609.
    /// </summary>
    public static string ZhengZaiJinXing
    {
        get { return TextManager.GetString(1604); }
    }
    public static string YiJieShu
    {
        get { return TextManager.GetString(1605); }
    }
    public static string JiJiangKaiShi
    {
        get { return TextManager.GetString(1606); }
    }
    public static string QiangGouJieShu
    {
        get { return TextManager.GetString(1607); }
    }
    public static string BenChangKaiShi
    {
        get { return TextManager.GetString(1608); }
    }
    public static string BenChangJieShu
    {
        get { return TextManager.GetString(1609); }
    }
    /// <summary>
    /// Index 1610, then TouZhu at 1611 and ActiveOver at 1612.
    /// </summary>
    public static string DuiHuanCiShu
    {
        get { return TextManager.GetString(1610); }
    }
    public static string TouZhu
    {
        get { return TextManager.GetString(1611); }
    }
    public static string ActiveOver
    {
        get { return TextManager.GetString(1612); }
    }
    /// <summary>
    /// Index 1613, the highest slot in use. The class exposes 1614 properties, and their indices
    /// cover 0 through 1613 with none skipped or repeated.
    /// </summary>
    public static string TouZhuMax
    {
        get { return TextManager.GetString(1613); }
    }
}
