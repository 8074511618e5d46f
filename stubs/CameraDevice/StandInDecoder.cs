// Stand-in decoder: a stand-in camera with a decoder's name. It is found by the camera search and
// answers getinfo, getsetting/setsetting and the search like the camera (see StandInCamera.cs).
namespace Stubs.CameraDevice
{
	/// <summary>
	///     Stand-in decoder.
	/// </summary>
	public class StandInDecoder : StandInCamera
	{
		public StandInDecoder(int nPort) : base(nPort)
		{
			Name = "DEC-100";
		}
	}
}
