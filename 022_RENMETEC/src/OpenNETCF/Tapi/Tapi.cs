/*
 * Managed mirrors of the TAPI LINECALLSTATUS and VARSTRING structures. Each constructor passes its
 * buffer size to TapiStruct and records it in dwTotalSize, the field TAPI reads as the caller's
 * allocated size.
 */
namespace OpenNETCF.Tapi
{
	public class LINECALLSTATUS : TapiStruct
	{
		public int dwTotalSize;
		public int dwNeededSize;
		public int dwUsedSize;
		public LINECALLSTATE dwCallState;
		public int dwCallStateMode;
		public LINECALLPRIVILEGE dwCallPrivilege;
		public LINECALLFEATURE dwCallFeatures;
		public int dwDevSpecificSize;
		public int dwDevSpecificOffset;
		public LINECALLFEATURE2 dwCallFeatures2;
		public int StateEntryTimeLow;
		public int StateEntryTimeHigh;

		public LINECALLSTATUS(int size) : base(size)
		{
			dwTotalSize = size;
		}	

	}

	public class VARSTRING : TapiStruct
	{
		public int dwTotalSize;
		public int dwNeededSize;
		public int dwUsedSize;
		public int dwStringFormat;
		public int dwStringSize;
		public int dwStringOffset;

		public VARSTRING(int size) : base(size)
		{
			dwTotalSize = size;
		}
	}

}
