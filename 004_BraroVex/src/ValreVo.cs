namespace BraroVex {
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/// <summary>
/// The coclass interface of the field API: the default dispatch interface and the event interface
/// under one name, created as ValreVoClass.
/// </summary>
[ComImport]
[Guid("D2129C37-2781-4E6B-B74C-2E035E67DEC6")]
[CoClass(typeof(ValreVoClass))]
public interface ValreVo : _DValreVo, _DValreVoEvents_Event {
}
}
