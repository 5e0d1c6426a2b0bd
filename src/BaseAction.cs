/// <summary>
/// Abstract GameAction subclass whose constructor only forwards the action type upward.
/// </summary>
public abstract class BaseAction: GameAction
{
	protected BaseAction(ActionType actionId) : base(actionId)
	{
	}
}
