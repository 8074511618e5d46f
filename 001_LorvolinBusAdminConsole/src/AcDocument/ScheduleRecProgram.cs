using System;

namespace Lorvolin.Bus.AdminConsole.AcDocument
{
	public class ScheduleRecProgram
	{
	}
}
