/*
 * Turns the backlight on and off through the Windows CE power manager. setBackLightOn asks for
 * device "BKL1:" to stay at full power (D0), and setBackLightOff releases that request. The two
 * methods share one static handle. Any exceptions are caught and discarded.
 */
using System;
using System.Runtime.InteropServices;

namespace LandaTro
{
	class BacklightControl
	{
		[DllImport("coredll.dll", SetLastError = true)]
		static extern int SetPowerRequirement(
				String DeviceName,
				DevicePowerState State,
				uint dwDeviceFlags,
				string Name,
				ulong Reserved);

		[DllImport("coredll.dll", SetLastError = true)]
		static extern int ReleasePowerRequirement(int hPowerReq);

		const int POWER_NAME = 1;

		/// <summary>
		/// Zero means no request is held. A nonzero value stops setBackLightOn from stacking a
		/// second request, and setBackLightOff resets it to zero in every case.
		/// </summary>
		static int _Handle;

		enum DevicePowerState
		{
			Unspecified = -1,
			D0 = 0,   //full on
			D1 = 1,
			D2 = 2,
			D3 = 3,
			D4 = 4,  //off
		}

		public static void setBackLightOn()
		{
			try
			{
				if (_Handle == 0)
					_Handle = SetPowerRequirement("BKL1:", DevicePowerState.D0, POWER_NAME, null, 0);
			}
			catch (Exception ex)
			{
				string e = ex.Message;
			}
		}

		public static void setBackLightOff()
		{
			try
			{
				if (_Handle != 0)
					ReleasePowerRequirement(_Handle);
			}
			catch (Exception ex)
			{
				string e = ex.Message;
			}
			finally
			{
				_Handle = 0;
			}
		}
	}
}
