public class HusKkaPropData
{
}
