/*
 * Creatable COM modality whose extern methods forward to the COM object. Its XML form and
 * per-language short captions cross as BSTRs and arrive as .NET strings.
 */
namespace BraroVex {
    using System;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// TypeLibrary Import Class ModalityClass
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("25A5CF42-EC2B-4BFE-BDA9-0F0F0D4AD27B")]
    [ComImport()]
    public class ModalityClass : IModality, Modality {
        
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(6)]
        public virtual extern string ToXML();
        
        [DispId(11)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetShortCaption([In()] int lLanguageID);
        
        /// <summary>
        /// The caption is passed to COM as a BSTR together with the language ID.
        /// </summary>
        [DispId(12)]
        public virtual extern void SetLocalizedShortCaption([In()] int lLanguageID, [In()] [MarshalAs(UnmanagedType.BStr)] string strCaption);
    }
}
