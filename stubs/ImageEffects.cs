// Stand-in for Unity's standard image effects (UnityStandardAssets.ImageEffects): the colour correction holds its saturation.
namespace UnityStandardAssets.ImageEffects
{
	public class ColorCorrectionCurves : UnityEngine.MonoBehaviour
	{
		public float saturation { get; set; } = 1;
	}
}
