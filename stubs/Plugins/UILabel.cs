// Stand-in for NGUI's UILabel: the text a widget shows (its colour is the widget's).
public class UILabel : UIWidget
{
	public string text = string.Empty;
}
