/*
 * Adds no behavior to the generated EventsSystemReadonlyViewViewBase view.
 */
using UnityEngine;
using Common;

public class EventsSystemReadonlyView : EventsSystemReadonlyViewViewBase
{

}
