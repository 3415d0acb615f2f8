/// <summary>
/// The drag script under the name that WatchVideoHandlerUtility locks.
/// </summary>
public class DragHh : Drag_Telrara
{
}
