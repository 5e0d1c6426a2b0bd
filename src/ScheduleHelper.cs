/*
 * Wraps Unity's name-based Invoke scheduling on a MonoBehaviour so a method runs later,
 * repeatedly, or is cancelled; each helper returns early, or false, when the component is null or
 * destroyed.
 */
using UnityEngine;

public static class ScheduleHelper
{
	public static void CancelScheduleOperation (MonoBehaviour component, string methodName)
	{
		if (component == null)
		{
			return;
		}

		if (component.IsInvoking (methodName))
		{
			component.CancelInvoke(methodName);
		}
	}

	public static void CancelAllScheduleOperation (MonoBehaviour component)
	{
		if (component == null)
		{
			return;
		}

		component.CancelInvoke ();
	}

	public static bool ScheduleRepeateOperation(MonoBehaviour component, string methodName, float secDelay, float secInterval)
	{
		if (component == null)
		{
			return false;
		}

		component.InvokeRepeating(methodName, secDelay, secInterval);

		return true;
	}

	public static bool ScheduleOperation(MonoBehaviour component, string methodName, float secDelay)
	{
		if (component == null)
		{
			return false;
		}

		component.Invoke(methodName, secDelay);

		return true;
	}

	/// <summary>
	/// Cancels any pending call of the same method first, so calling this repeatedly leaves one
	/// pending invocation instead of stacking several.
	/// </summary>
	public static bool ScheduleOnlyOperation(MonoBehaviour component, string methodName, float secDelay)
	{
		if (component == null)
		{
			return false;
		}

		CancelScheduleOperation (component, methodName);
		
		component.Invoke(methodName, secDelay);

		return true;
	}
}
