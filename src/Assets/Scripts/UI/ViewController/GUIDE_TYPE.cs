// map building types (map_world_build.type) that the guides look at
public enum GUIDE_TYPE
{
    GUIDE_WILD = 3,
    GUIDE_BOX = 4,
}
