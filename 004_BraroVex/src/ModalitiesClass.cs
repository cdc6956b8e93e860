/*
 * Lets managed code create the COM modality collection with new, using the Guid as its class ID.
 * Each extern member is forwarded to the COM object, and since no class interface is generated,
 * callers reach it through its declared interfaces.
 */
namespace BraroVex {
    using System;
    using System.Runtime.InteropServices;
    using System.Collections;
    
    
    /// <summary>
    /// TypeLibrary Import Class ModalitiesClass
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("D5C20358-8EA0-4C11-9AE8-76F233B4E684")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ComImport()]
    public class ModalitiesClass : IModalities, Modalities, System.Collections.IEnumerable {
        
        [DispId(1)]
        public virtual extern void Add([In()] [MarshalAs(UnmanagedType.Interface)] Modality pVal);
        
        /// <summary>
        /// The removed modality comes back as a COM interface pointer wrapped for managed use.
        /// </summary>
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Modality Remove([In()] int n);
        
        /// <summary>
        /// This single method serves IModalities and IEnumerable, so foreach works on the class
        /// directly.
        /// </summary>
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
    }
}
