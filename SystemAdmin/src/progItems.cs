/*
 * Holds an int ImageCompression and a ScheduleRecProgram together as public fields set by the
 * constructor.
 */
using Lorvolin.Bus.AdminConsole.AcDocument;

namespace SystemAdmin
{
	public class progItems
	{
		public int ImageCompression;
		public ScheduleRecProgram SchProgram;
		public progItems(int imageCompression, ScheduleRecProgram schProgram)
		{
			ImageCompression = imageCompression;
			SchProgram = schProgram;
		}
	}
}
