// Stand-in for NGUI's UILabel, not NGUI's own code: a label's text and colour. Nothing is drawn; the
// host shows the text.
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text = "";
	public Color color = Color.white;
}
