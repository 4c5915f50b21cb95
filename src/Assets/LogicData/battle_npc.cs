/// <summary> config row filled by DataManager </summary>
public class battle_npc
{
    public int id;
    public int group;
    public int[] npcs = new int[6];
    public int bossGridId;
}
