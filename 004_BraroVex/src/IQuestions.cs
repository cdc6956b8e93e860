/*
 * Declares the COM dual interface through which managed code adds, removes and enumerates
 * questions in a COM collection. Declaration order sets the vtable slot order, so the members must
 * not be reordered.
 */
namespace BraroVex {
    using System;
    using System.Runtime.InteropServices;
    using System.Collections;
    
    
    /// <summary>
    /// TypeLibrary Import Interface IQuestions
    /// </summary>
    [Guid("F435D24D-0D60-4D55-8EB7-34E447393B95")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [ComImport()]
    public interface IQuestions : System.Collections.IEnumerable {
        
        [DispId(1)]
        void Add([In()] [MarshalAs(UnmanagedType.Interface)] Question pVal);
        
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Question Remove([In()] int n);
        
        /// <summary>
        /// Dispatch ID -4 is the standard new-enum ID, so foreach receives the COM enumerator
        /// wrapped as an IEnumerator.
        /// </summary>
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        IEnumerator GetEnumerator();
    }
}
