/*
 * Property set for a device of unknown kind, created with model number -1.
 */
using System;
using Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin;

namespace Lorvolin.Bus.AdminConsole.AcDocument
{
	/// <summary>
	///     機種の分からない機器のプロパティ。
	/// </summary>
	public class PropUnknown : SADeviceProperty
	{
		public PropUnknown() : base(eSaDeviceKinds.Unknown, -1)
		{
		}
	}
}
