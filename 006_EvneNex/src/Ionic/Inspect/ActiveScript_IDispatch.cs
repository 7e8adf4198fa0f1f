/*
 * Declares the COM IDispatch interface for managed code, so a COM object can be cast to it to look
 * up member IDs by name and invoke them late-bound. InterfaceIsIUnknown supplies the IUnknown
 * slots, and the methods here must keep the IDispatch vtable order, or calls land on the wrong
 * slot.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace Ionic.Inspect
{
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("00020400-0000-0000-c000-000000000046")]  // IDispatch
    public interface ActiveScript_IDispatch
    {
        int GetTypeInfoCount();

        ITypeInfo GetTypeInfo([MarshalAs(UnmanagedType.U4)] int iTInfo,
                              [MarshalAs(UnmanagedType.U4)] int lcid);

        /// <summary>
        /// PreserveSig hands back the raw HRESULT instead of throwing, so callers must check the
        /// returned code themselves.
        /// </summary>
        [PreserveSig]
        int GetIDsOfNames(ref Guid riid,
                          [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.LPWStr)] string[] rgsNames,
                          int cNames,
                          int lcid,
                          [MarshalAs(UnmanagedType.LPArray)] int[] rgDispId);

        [PreserveSig]
        int Invoke(
                   int dispIdMember,
                   ref Guid riid,
                   [MarshalAs(UnmanagedType.U4)] Int32 lcid,
                   [MarshalAs(UnmanagedType.U4)] Int32 dwFlags,
                   ref System.Runtime.InteropServices.ComTypes.DISPPARAMS pDispParams,
                   [Out, MarshalAs(UnmanagedType.LPArray)] object[] pVarResult,
                   ref System.Runtime.InteropServices.ComTypes.EXCEPINFO pExcepInfo,
                   [Out, MarshalAs(UnmanagedType.LPArray)] IntPtr[] pArgErr
                   );
    }
}
