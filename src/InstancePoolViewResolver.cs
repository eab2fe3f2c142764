using UnityEngine;

public class InstancePoolViewResolver : MonoBehaviour, IViewResolver
{
}
