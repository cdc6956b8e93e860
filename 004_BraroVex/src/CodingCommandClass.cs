namespace BraroVex {
    using System;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// TypeLibrary Import Class CodingCommandClass
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("4C1F8B27-93D6-4E5A-B0C8-6F2E7A9D3B40")]
    [ComImport()]
    public class CodingCommandClass : ICodingCommand, CodingCommand {
    }
}
