/*
 * Describes a COM-creatable class for one coding command: the interview, question and loop key it
 * addresses, a data type code and the data string. It holds no managed state; constructing it asks
 * COM for the object with the Guid shown, and each property access goes to that object by its
 * dispatch ID.
 */
namespace BraroVex {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// TypeLibrary Import Class CodingCommandClass
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("4C1F8B27-93D6-4E5A-B0C8-6F2E7A9D3B40")]
    [ComImport()]
    public class CodingCommandClass : ICodingCommand, CodingCommand {
        
        /// <summary>
        /// No accessor has a managed body: InternalCall with MethodCodeType.Runtime makes the
        /// runtime route each get and set to the COM object.
        /// </summary>
        [DispId(1)]
        public virtual extern int InterviewID { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
        
        [DispId(2)]
        public virtual extern int QuestionID { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
        
        /// <summary>
        /// LoopID and Data are marshalled as COM BSTRs in both directions.
        /// </summary>
        [DispId(3)]
        public virtual extern string LoopID { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [param: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
        
        [DispId(4)]
        public virtual extern short DataType { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
        
        [DispId(5)]
        public virtual extern string Data { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [param: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
    }
}
