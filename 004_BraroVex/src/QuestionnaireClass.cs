/*
 * Creatable COM questionnaire: FromXML passes an XML string in and returns a short, and ToXML
 * hands one back, with both strings crossing as BSTRs.
 */
namespace BraroVex {
    using System;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// TypeLibrary Import Class QuestionnaireClass
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("488F4F3E-D00B-4288-87AD-7F918AD7E0AF")]
    [ComImport()]
    public class QuestionnaireClass : IQuestionnaire, Questionnaire {
        
        [DispId(2)]
        public virtual extern short FromXML([In()] [MarshalAs(UnmanagedType.BStr)] string strXML);
        
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(3)]
        public virtual extern string ToXML();
    }
}
