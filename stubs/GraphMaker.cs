// Stand-in for Graph Maker (WMG_*): a graph's y axis and its series of points, kept for the views to read back; nothing is drawn.
using System.Collections.Generic;

using UnityEngine;

public class WMG_List<T> : List<T>
{
}

public class WMG_Axis
{
	public float AxisMaxValue { get; set; }
}

public class WMG_Axis_Graph : MonoBehaviour
{
	public WMG_Axis yAxis = new WMG_Axis();
}

public class WMG_Series : MonoBehaviour
{
	public WMG_List<Vector2> pointValues = new WMG_List<Vector2>();
}
