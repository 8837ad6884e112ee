/*
 * Listens for server-pushed NotifyBuyResult messages; nothing is sent here. Event sets the single
 * listener that the registered handler calls, replacing any earlier listener.
 */
using Net;
using Protocol;
using System;

public class NotifyBuyResultModel : BaseModel
{
	static NotifyBuyResultModel()
	{
		Type respType = typeof(NotifyBuyResult);
		if (handler == null)
		{
			handler = delegate(object data)
			{
				NotifyBuyResult obj = data as NotifyBuyResult;
				if (action != null)
				{
					action(obj);
				}
			};
		}
		AddTocHandler(respType, handler);
	}

	public static void Event(Action<NotifyBuyResult> _action)
	{
		action = _action;
	}

	private static Action<NotifyBuyResult> action;

	private static TocHandler handler;
}
