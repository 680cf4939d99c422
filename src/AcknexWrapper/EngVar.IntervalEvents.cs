/*
 * Returns an iterator whose first step calls EngFun.sys_exit with null and then yields 0.
 */
using System.Collections.Generic;

namespace AcknexWrapper
{
	/** engine variables */
    public static partial class EngVar 
    {
		static private IEnumerable<ScheduleMethod> getIntervalEvents()
		{
			EngFun.sys_exit(null);
			yield return 0;
		}
	}
}
