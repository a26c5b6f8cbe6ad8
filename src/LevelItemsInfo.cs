public class LevelItemsInfo
{
}
