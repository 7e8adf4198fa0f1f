using System;
using System.Runtime.InteropServices;
using NorsaTec;

namespace LandaTro
{
	/// <summary>
	/// Builds one GDI region out of rectangles and holds its handle until Dispose.
	/// </summary>
	class WindowRegion : IDisposable
	{
		//Must manually use the coredll library

		[DllImport("coredll.dll")]
		static extern IntPtr CreateRectRgn(
			int nLeftRect,     // x-coordinate of upper-left corner
			int nTopRect,      // y-coordinate of upper-left corner
			int nRightRect,    // x-coordinate of lower-right corner
			int nBottomRect    // y-coordinate of lower-right corner
		);
		[DllImport("coredll.dll")]
		static extern int CombineRgn(
			IntPtr hrgnDest,       // handle to destination region
			IntPtr hrgnSrc1,       // handle to source region 1
			IntPtr hrgnSrc2,       // handle to source region 2
			int fnCombineMode    // how to combine the two regions
		);
		[DllImport("coredll.dll")]
		static extern bool DeleteObject(
		  IntPtr hRgn  // handle to the logical region to delete
		);
		[DllImport("coredll.dll")]
		static extern int SetWindowRgn(
			IntPtr hWnd,    // handle to window whose window region is to be set
			IntPtr hRgn,    // handle to region
			bool bRedraw   // window redraw flag
		);


		IntPtr _hRgn = IntPtr.Zero;
		public void Dispose()
		{
			if (_hRgn != IntPtr.Zero)
			{
				DeleteObject(_hRgn);
				_hRgn = IntPtr.Zero;
			}
		}
		public void AddRectangleToRegion(int iX, int iY, int iWidth, int iHeight)
		{
			if (_hRgn == IntPtr.Zero)
			{
				// Right and bottom are exclusive, so (10, 20, 100, 50) gives corners 10,20 and
				// 110,70.
				_hRgn = CreateRectRgn(iX, iY, iX + iWidth, iY + iHeight);
			}
			else
			{
				//Add on to the existing rgn
				IntPtr hTmpRgn = CreateRectRgn(iX, iY, iX + iWidth, iY + iHeight);
				//*RGN_OR
				CombineRgn(_hRgn, _hRgn, hTmpRgn, 2);
				// CombineRgn has already written the result into _hRgn, so the temporary region is
				// no longer needed.
				DeleteObject(hTmpRgn);
			}
		}
		public void  SetWindowRgn(IntPtr hWindowHandle)
		{
			// If no rectangle was added, this passes a zero handle.
			if (SetWindowRgn(hWindowHandle, _hRgn, true) != 0)
			{
				// The system now owns the region.
				_hRgn = IntPtr.Zero;
			}
	   }
    }
}
