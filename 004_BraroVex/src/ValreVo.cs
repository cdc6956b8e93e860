namespace BraroVex {
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/// <summary>
/// This collection is a dual interface, and the methods are bound by DispId.
/// </summary>
[ComImport]
[Guid("AC84939E-B5F9-4309-A3AC-7CA96110DBA4")]
[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
public interface IModalities : System.Collections.IEnumerable {
    
    [DispId(1)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    void Add([In, MarshalAs(UnmanagedType.Interface)] Modality pVal);
    
    /// <summary>
    /// Remove returns the removed Modality, and its index n is passed as an int.
    /// </summary>
    [DispId(2)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [return: MarshalAs(UnmanagedType.Interface)]
    Modality Remove([In] int n);
    
    /// <summary>
    /// DispId -4 is DISPID_NEWENUM. The custom marshaler wraps the server's IEnumVARIANT so that
    /// foreach works; without it enumeration fails.
    /// </summary>
    [DispId(-4)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    new System.Collections.IEnumerator GetEnumerator();
}

[ComImport]
[Guid("0661D46C-CCA8-4642-83DC-219886C9B073")]
[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
public interface IModality {
    
    [DispId(6)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string ToXML();
    
    [DispId(11)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string GetShortCaption([In] int lLanguageID);
    
    [DispId(12)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    void SetLocalizedShortCaption([In] int lLanguageID, [In, MarshalAs(UnmanagedType.BStr)] string strCaption);
}

[ComImport]
[Guid("6D8AAA40-D316-4A70-B3D7-E27D266A4D51")]
[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
public interface IQuestion {
    
    /// <summary>
    /// The result comes back as an int rather than a bool, so the caller compares it with zero.
    /// </summary>
    [DispId(11)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    int HasModalities();

    [DispId(13)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string ToXML();
}

[ComImport]
[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
[Guid("FEEC1928-2109-4DD7-9334-423A90FB1A67")]
public interface IQuestionnaire {
    
    /// <summary>
    /// FromXML returns a status short instead of throwing, so a parse failure is seen only in the
    /// returned value.
    /// </summary>
    [DispId(2)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [return: MarshalAs(UnmanagedType.I2)]
    short FromXML([In, MarshalAs(UnmanagedType.BStr)] string strXML);
    
    [DispId(3)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string ToXML();
}
}
