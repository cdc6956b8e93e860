/*
 * Creatable COM question collection carrying the same dispatch IDs as IQuestions. Managed calls to
 * Add, Remove and GetEnumerator are forwarded to the COM object whose class ID is the Guid above.
 */
namespace BraroVex {
    using System;
    using System.Runtime.InteropServices;
    using System.Collections;
    
    
    /// <summary>
    /// TypeLibrary Import Class QuestionsClass
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("B69A7391-5AC5-4BDF-8717-45B402FC32C1")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ComImport()]
    public class QuestionsClass : IQuestions, Questions, System.Collections.IEnumerable {
        
        [DispId(1)]
        public virtual extern void Add([In()] [MarshalAs(UnmanagedType.Interface)] Question pVal);
        
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Question Remove([In()] int n);
        
        /// <summary>
        /// This one method implements both IQuestions and IEnumerable, so foreach works on the
        /// class itself.
        /// </summary>
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
    }
}
