// Stand-in for Candlelight's HyperText (Candlelight.UI): a text whose rich-text links and icons are kept as written.
namespace Candlelight.UI
{
	public class HyperText : UnityEngine.UI.Text
	{
		public UnityEngine.Material QuadMaterial { get; set; }
	}
}
