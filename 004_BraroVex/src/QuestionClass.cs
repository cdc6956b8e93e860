/*
 * Creatable COM question object whose extern methods run in the COM server, returning an int from
 * HasModalities and an XML string marshaled from a BSTR.
 */
namespace BraroVex {
    using System;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// TypeLibrary Import Class QuestionClass
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("368E5064-78F3-4C81-9FB2-73599A272BA9")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ComImport()]
    public class QuestionClass : IQuestion, Question {
        
        [DispId(11)]
        public virtual extern int HasModalities();
        
        [DispId(13)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string ToXML();
    }
}
