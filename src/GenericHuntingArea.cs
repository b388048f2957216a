// A herd of huntables in an area of its own, which the caller may constrain before Place
public class GenericHuntingArea
{
    public Area MainArea;

    private readonly string m_HuntableType;
    private readonly int m_Count;

    public GenericHuntingArea(TerrainPickerRegionType region, string strHuntableType, int count)
    {
        // The herd's area, named for the region it is in
        MainArea = new Area(region + " hunting area");
        MainArea.SetSize(RandomMap.AreaTilesToFraction(100), RandomMap.AreaTilesToFraction(100));
        MainArea.SetWarnFailure(false);
        m_HuntableType = strHuntableType;
        m_Count = count;
    }

    public void Place()
    {
        // Builds the area, and where it built, places the whole herd in it
        if (MainArea.Build())
        {
            ObjectDef herd = new ObjectDef(m_HuntableType + " herd");
            herd.AddItem(m_HuntableType, m_Count, 4.0f);
            herd.PlaceInArea(0, MainArea, 1);
        }
    }
}
